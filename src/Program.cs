using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace rFactorParcer
{
    static class Program
    {
        // Числа в логах читаются с заменой "." на ",", поэтому программа работает в русской культуре.
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
