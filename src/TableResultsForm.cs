using System.Windows.Forms;

namespace rFactorParcer
{
    // Окно таблицы (лучшие круги, результаты гонки)
    public partial class TableResultsForm : Form
    {
        public TableResultsForm()
        {
            InitializeComponent();
        }
    }
}
