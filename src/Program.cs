/*
 * Runs the main window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Shotput
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new Hauptformular());
        }
    }
}
