/*
 * Starts the program on a single-threaded apartment thread and runs MainForm as the main window
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace HotKeyApp
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
