/*
 * Starts the Windows Forms application. A first argument of 1 runs FormAppData; otherwise Form1
 * runs.
 */
using System;
using System.Windows.Forms;

namespace CalbeNix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string [] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Hooked before either form runs, so UI-thread exceptions from both reach
            // EzOrder.Form1.ShowThreadException.
            Application.ThreadException += EzOrder.Form1.ShowThreadException;
            if (args.Length > 0 && args[0] == "1")
            {
                Application.Run(new FormAppData());
                return;
            }
            Application.Run(new Form1());
        }
    }
}
