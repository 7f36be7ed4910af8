/*
 * Starts the UI thread with visual styles and runs FormMain until it closes.
 */
using System;
using System.Windows.Forms;

namespace DORTATEC.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FormMain());
        }
    }
}
