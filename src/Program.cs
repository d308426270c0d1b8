/*
 * Starts the desktop program with FrmMain as its main window.
 */
using System;
using System.Windows.Forms;

namespace ZalteTro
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
