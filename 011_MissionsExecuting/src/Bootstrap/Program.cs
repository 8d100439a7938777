using System;
using System.Windows.Forms;

using StaticClasses;
using MissionsExecuting;
using MissionsExecuting.Classes;

namespace Bootstrap

{
    /// <summary> 

    /// Главный класс для запуска приложения. 

    /// </summary> 

    static class Program

    {

        /// <summary> 

        /// Главная точка входа для приложения. 

        /// </summary> 

        [STAThread]

        static void Main()

        {

            // Both calls must run before any window is created; Run then blocks until MainForm
            // closes.
            Application.EnableVisualStyles();

            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());

        }

    }

}
