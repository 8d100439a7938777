/*
 * Starts the program: marks it as Mini_Xtra, exits early when the run or dongle checks say so,
 * shows the about form, applies a theme, wires the Ready, Shutdown and language-loaded handlers,
 * starts a helper process, loads the program and runs the message loop on MainForm. The static
 * form fields let other code reach the shared forms, and RaiseReady and RaiseShutdown fire the
 * custom events through their two backing delegates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Controls.Forms;
using Dalratra.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Methods;
using Dalratra.Forms.Tools;


namespace Launcher
{
    /// <summary>
    /// Program entry point and shared forms
    /// </summary>
    static partial class ProgramEntry
    {
        #region MiniXtra Forms
        /// <summary>
        /// Main form
        /// </summary>
        public static FrmMain MainForm;

        /// <summary>
        /// About form shown while the program starts
        /// </summary>
        public static EmptyForm AboutForm;

        /// <summary>
        /// Main page form
        /// </summary>
        public static FrmMainPage MainPage;

        /// <summary>
        /// Software information form
        /// </summary>
        public static InformationsForm InfoDialog;
        #endregion

        #region Static ThreadHandlers

        /// <summary>
        /// Backing delegates for the custom events; each stays null until a handler is added.
        /// </summary>
        static EventHandler readyHandlers; static EventHandler shutdownHandlers;

        /// <summary>
        /// Raised by RaiseReady
        /// </summary>
        public static event EventHandler Ready
        {
            // Delegate.Combine returns a new delegate, so the field is replaced rather than
            // changed in place; Delegate.Remove returns null once the last handler is removed.
            add { readyHandlers = (EventHandler)Delegate.Combine(readyHandlers, value); }
            remove { readyHandlers = (EventHandler)Delegate.Remove(readyHandlers, value); }
        }
        /// <summary>
        /// Raised by RaiseShutdown
        /// </summary>
        public static event EventHandler Shutdown
        {
            add { shutdownHandlers = (EventHandler)Delegate.Combine(shutdownHandlers, value); }
            remove { shutdownHandlers = (EventHandler)Delegate.Remove(shutdownHandlers, value); }
        }
        #endregion

        #region MainMethods
        /// <summary>
        /// The main entry point of the program
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Set first so any later code reading Statics.ProgramType, including
            // MnForm.ProgramType, sees Mini_Xtra.
            Statics.ProgramType = TypeProgram.Mini_Xtra;
            if (!InitializingTools.AllowRunProgram()) return;

            AboutForm = Statics.GetAboutForm();

            AboutForm.ShowMe();

            // Exceptions from theming or the dongle check are swallowed and start-up continues;
            // the return runs only when DnxExist and CanOpenWithoutDongle are both false.
            try
            {
                SlotHolder47.ApplyTheme(Elegant.Ui.EmbeddedTheme.LightOrange, SlotHolder47.LoadEmbeddedTheme);
                if (!Dalratra.Classes.DatabaseValues.DnxExist())
                    if (!Dalratra.Classes.ProgramProperties.CanOpenWithoutDongle)
                        return;
            }
            catch (Exception)
            {
            }

            // One handler is added to each event here, before the message loop starts.
            Ready += ElapsedEventHandler;
            Shutdown += End_Loading_Work;

            Statics.LanguageLoaded += new EventHandler(OnLanguageLoaded);

            //Processes
            try
            {
                // A failure to start this process is ignored and loading continues.
                Voids.RunApp(ProgramProperties.MyLocation + Statics.CryEncKey3Times("Ab0rJd5"));
            }
            catch { }

            Voids.LoadProgram();
            // Nothing else runs the main window: the program lives as long as it is open.
            Application.Run(MainForm);
        }

        private static void End_Loading_Work(object sender, EventArgs e)
        {
        }

        #endregion

        #region INHerited Statics

        private static void OnLanguageLoaded(object sender, EventArgs e)
        {
        }
        #endregion

        #region Threaders
        private static void ElapsedEventHandler(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region Events
        public static void RaiseShutdown()
        {
            // Calls the subscribed handlers in order with a null sender; Main subscribes
            // End_Loading_Work at start-up.
            shutdownHandlers.Invoke(null, new EventArgs());
        }

        public static void RaiseReady()
        {
            // Same pattern as RaiseShutdown; Main subscribes ElapsedEventHandler at start-up.
            readyHandlers.Invoke(null, new EventArgs());
        }
        #endregion
    }
}
