/*
 * Sets visual styles and the default text rendering, then runs PSR100 as the main window on this
 * STA thread.
 */
using System;
using System.Windows.Forms;

namespace Portable_Sat_Rotor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PSR100());
        }
    }
}
