using System;
using System.Windows.Forms;

namespace SolteBex
{
    static class Program
    {
        /// <summary>
        /// The program's start: one main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
