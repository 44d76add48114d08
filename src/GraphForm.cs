using System.Windows.Forms;

namespace rFactorParcer
{
    // Окно графика (время на круге, позиции, отрывы)
    public partial class GraphForm : Form
    {
        public GraphForm()
        {
            InitializeComponent();
        }
    }
}
