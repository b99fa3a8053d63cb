/*
 * Starts one of three windows as the application's main form, picked by the first command-line
 * argument, after the usual Windows Forms setup.
 */
using System;
using System.Windows.Forms;

namespace ZendeTo
{
    static class Program
    {
        /// <summary>
        /// No argument opens the licence helper; "1" opens the help window, "2" the update-package maker.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Attached before any Run, so unhandled exceptions on the UI thread of whichever
            // window opens go to the one shared handler.
            Application.ThreadException += EzOrder.Form1.ShowThreadException;
            if (args.Length > 0 && args[0] == "1")
            {
                Application.Run(new FormHelp());
                return;
            }
            if (args.Length > 0 && args[0] == "2")
            {
                Application.Run(new FormUpdate());
                return;
            }
            Application.Run(new FormEzOrder());
        }
    }
}
