/*
 * Starts the app: enables visual styles, sets text rendering, then runs Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace AS81_DTU_debugger
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
