/*
 * Entry point: turns on visual styles, makes controls draw text with GDI by default, then runs
 * frmMain until that form closes.
 */
using System;
using System.Windows.Forms;

namespace ObleTix {
    static class Program {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
