using System;
using System.IO;
using System.Windows.Forms;

namespace UIDeskStudio
{
    static class Program
    {
        /// <summary>
        /// Starts the Studio on the project folder given as first argument, else on the current
        /// folder.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
            Application.EnableVisualStyles();
            Application.Run(new MainForm(folder));
        }
    }
}
