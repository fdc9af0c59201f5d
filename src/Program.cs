using System;
using System.Windows.Forms;

namespace DaliController
{
    static class Program
    {
        /// <summary>
        /// Opens the main window on the gateway's serial port: the first command-line argument
        /// names it, COM1 when none is given.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new DaliForm(args.Length > 0 ? args[0] : "COM1"));
        }
    }
}
