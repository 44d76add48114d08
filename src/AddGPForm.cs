/*
 * Dialog that collects a race log path and a round number; the "..." button can fill the path from
 * a file picker.
 */
using System;
using System.Windows.Forms;

namespace rFactorParcer
{
    // Диалог загрузки результатов гран-при в этап сезона
    public partial class AddGPForm : Form
    {
        public AddGPForm()
        {
            InitializeComponent();
        }

        // Выбрать лог гонки
        private void Browsebutton_Click(object sender, EventArgs e)
        {
            // Cleared first so that a cancelled picker leaves it empty and any path already typed
            // is kept.
            OFD.FileName = "";
            OFD.Filter = "Файлы логов rFactor|*.xml";
            OFD.ShowDialog();
            if (OFD.FileName != "")
            {
                racepath_textBox.Text = OFD.FileName;
            }
        }
    }
}
