/*
 * Dialog that exposes a season title box and a round count box to its caller.
 */
using System.Windows.Forms;

namespace rFactorParcer
{
    // Диалог создания нового сезона
    public partial class AddNewSeasonForm : Form
    {
        public AddNewSeasonForm()
        {
            InitializeComponent();
        }
    }
}
