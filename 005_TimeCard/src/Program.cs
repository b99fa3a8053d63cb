/*
 * Starts the WinForms application on an STA thread, routing unhandled UI-thread exceptions to a
 * handler, and runs Form1 as the main form.
 */
using System;
using System.Windows.Forms;

namespace TimeCard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += EzOrder.Form1.ShowThreadException;
            Application.Run(new Form1());
        }
    }
}
