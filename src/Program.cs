/*
 * Runs the main window's message loop on an STA thread until the window closes.
 */
using System;
using System.Windows.Forms;

namespace EMLConverterWizard
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainWindow());
        }
    }
}
