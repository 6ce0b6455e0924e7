/*
 * Runs the CheckSetting form as the main window until it closes.
 */
using System;
using System.Windows.Forms;
namespace IPInstaller_V2
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new CheckSetting());
        }
    }
}
