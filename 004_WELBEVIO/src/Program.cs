/*
 * Starts the application. If locking is on, it runs a security test first. A named mutex lets only
 * one instance run. The app then shows MainForm and, when that form closes with an application
 * type and a successful extraction, runs Form1 with that type.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELBEVIO
{
    internal static class Program
    {
        /// <summary>
        /// Defaults to true, so the security test runs unless a ComputerLock setting turns it off.
        /// </summary>
        private static bool _computerLock = true;

        [STAThread]
        private static void Main()
        {
            if (ConfigurationManager.AppSettings.AllKeys.Contains("ComputerLock"))
            {
                // Convert.ToBoolean throws on any value other than true or false, ignoring case.
                _computerLock = Convert.ToBoolean(ConfigurationManager.AppSettings["ComputerLock"]);
            }
            // A negative result ends Main before any window opens.
            if (_computerLock && Security.TestSecurity() < 0)
            {
                return;
            }

            bool createdNew;
            // The mutex is named after the product name, and createdNew is false when another
            // process already holds it.
            using (Mutex mutex = new Mutex(true, Application.ProductName, out createdNew))
            {
                if (createdNew)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    MainForm mainForm = new MainForm();
                    if (mainForm.Start())
                    {
                        Application.Run(mainForm);
                        // This runs only after MainForm's message loop ends, and only if the type
                        // is not the enum default and extraction succeeded.
                        if (mainForm.ApplicationType != default(ApplicationType) && mainForm.ExtractSuccess)
                        {
                            Form1 form1 = new Form1() { ApplicationType = mainForm.ApplicationType };
                            if (form1.Start())
                            {
                                Application.Run(form1);
                            }
                        }
                    }
                }
                else
                {
                    // The second instance shows a notice, waits one second, then exits with code
                    // 1.
                    MessageBox.Show("应用程序已经在运行中...");
                    Thread.Sleep(1000);
                    Environment.Exit(1);
                }
            }
        }
    }
}
