/*
 * Starts the launcher on a single-threaded apartment thread, shows the settings form until it
 * closes, then disposes it.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace MultiLauncher
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Makes localized resources, such as the quality labels, follow the user's regional
            // culture.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (LauncherMain launch = new LauncherMain())
            {
                Application.Run(launch);
            }
        }
    }
}
