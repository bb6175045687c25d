/*
 * Asks any other running WebFillerLite process to close its main window, then shows StartForm with
 * the command-line arguments.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Dalnelio.WebFillerLite.Start
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Process runningInstanceOfWebFiller = GetRunningInstanceOfWebFiller();
            if (runningInstanceOfWebFiller != null)
            {
                // This only sends a close request to the main window, and it does not wait for the
                // other process to exit before the form below starts.
                runningInstanceOfWebFiller.CloseMainWindow();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new StartForm(args));
        }


        public static Process GetRunningInstanceOfWebFiller()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName("WebFillerLite");

            foreach(Process process in processes)
            {
                // Ignore current process
                if (process.Id == current.Id)
                    continue;

                // Returns the first match other than this process, so only one other instance is
                // asked to close.
                return process;
            }

            return null;
        }

    }
}
