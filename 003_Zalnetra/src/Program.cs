using System;
using System.Windows.Forms;
using Skybound.Gecko;

namespace Zalnetra
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Xpcom.Initialize(Application.StartupPath);
            // Begin the application by calling the main form, and passing a string array of commandline arguments
            Application.Run(new MainForm(args));
        }
    }
}
