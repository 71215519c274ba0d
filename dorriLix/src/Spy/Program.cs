/*
 * Starts the Spy's window with visual styles turned on and runs the message loop until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Spy
{
    static class Program
    {
        /// <summary>
        /// Starts the Spy.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
