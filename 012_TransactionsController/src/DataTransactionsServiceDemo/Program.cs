using System;
using System.Windows.Forms;
using TransactionsController.Classes;

namespace DataTransactionsServiceDemo
{
    public static class Program
    {
        public static FrmMain MainForm = null;
        /// <summary>
        /// Set once the first-run wizard has been opened in this run.
        /// </summary>
        public static bool ProgrmStarted = false;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Voids.InitializeProgram();
            MainForm = new FrmMain();
            ProgramProperties.ResetPublicSelected();
            Application.Run(MainForm);
        }
    }
}
