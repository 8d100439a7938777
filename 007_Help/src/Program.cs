/*
 * Starts the help viewer: it keeps an optional first command-line argument as a page to open at
 * once, loads program data, then creates, prepares and runs the main form.
 */
using System;
using System.Windows.Forms;
using Help.Classes;
using Help.SpControls;

namespace Help
{
    static class Program
    {  
        /// <summary>
        /// Other code reaches the main form here, for example to prepare it again on a language
        /// change or to parent MDI children.
        /// </summary>
        public static MainForm FrmMain;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                if (args != null && args.Length > 0)
                    Statcics.QuickLaunchLink = args[0];
            }
            catch { }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Voids.LoadProgram();
            FrmMain = new MainForm();
            FrmMain.PrepareMe();
            Application.Run(FrmMain);
        }
    }
}
