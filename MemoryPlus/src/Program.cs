/*
 * Starts the Windows Forms application: turns on visual styles, then runs the main form built from
 * the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace MemoryPlus
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmMain frm = new FrmMain(args);
            Application.Run (frm);
        }
    }
}
