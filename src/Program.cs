/*
 * Runs MainForm on a single-threaded apartment thread until the form closes.
 */
using System;
using System.Windows.Forms;

namespace eX_Mars_Cube
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
