/*
 * Enables visual styles, makes new controls draw text with GDI-based TextRenderer, then runs Form1
 * on the STA main thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace EnergyDetect
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
