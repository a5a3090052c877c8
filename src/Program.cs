/*
 * Starts the WinForms app: enables visual styles, sets GDI text rendering as the default, then
 * runs DorneVoForm's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace DorneVo
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DorneVoForm());
        }
    }
}
