using System.Windows.Forms;

namespace rFactorParcer
{
    // Окно ожидания, пока обрабатывается лог
    public partial class WaitForm : Form
    {
        public WaitForm()
        {
            InitializeComponent();
        }
    }
}
