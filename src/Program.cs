/*
 * Entry point: turns on visual styles and GDI text rendering, then runs the main editor form until
 * it closes.
 */
using System;
using System.Windows.Forms;


namespace Nobu13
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
            Application.Run(new FrmNobu13());
        }
    }
}
