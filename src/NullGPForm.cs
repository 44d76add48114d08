using System.Windows.Forms;

namespace rFactorParcer
{
    // Диалог выбора этапа для обнуления
    public partial class NullGPForm : Form
    {
        public NullGPForm()
        {
            InitializeComponent();
        }
    }
}
