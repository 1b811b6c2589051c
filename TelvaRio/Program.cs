/*
 * Runs the main window FrmMain on the UI thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace TelvaRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmMain());
        }
    }
}
