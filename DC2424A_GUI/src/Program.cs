using System;
using System.Windows.Forms;

namespace DC2424A_GUI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The serial port is the first argument, else
        /// the PortName setting.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm(args.Length > 0 ? args[0] : Properties.Settings.Default.PortName));
        }
    }
}
