/*
 * Program-wide helpers. They apply the right-to-left setting and language preparation to a control
 * tree, set the thread culture and event hooks at start, and open forms by numeric command behind
 * a dongle check. They also track which form to bring forward: mActiveForm prefers the management
 * form opened by command 0 and falls back to SetFrmForActive. SetActiveForm makes that form
 * TopMost, and a 100 ms timer then activates it once and clears TopMost.
 */
using System;
using TransactionsController.Classes;
using System.Windows.Forms;

namespace TransactionsController.Classes
{
    public static class Voids
    {
        /// <summary>
        /// Only SbToolStripItem items are prepared; other items are left unchanged.
        /// </summary>
        public static void PrepareForLanguage(ToolStripItem Cr)
        {
            if (Cr is Controls.SbToolStripItem)
                ((Controls.SbToolStripItem)Cr).PrepareMe();
        }
        /// <summary>
        /// Sets RightToLeft on every control, calls PrepareMe for the first matching custom type,
        /// then recurses into the children, so calling it on a form covers the whole form. Only the
        /// first matching type's PrepareMe runs.
        /// </summary>
        public static void PrepareForLanguage(Control Cr)
        {
            Cr.RightToLeft = ProgramProperties.ProgramRightToLeft;
            if (Cr is Controls.SbLabel)
            {
                ((Controls.SbLabel)Cr).PrepareMe();
            }
            else if (Cr is Controls.SbButton)
                ((Controls.SbButton)Cr).PrepareMe();
            else if (Cr is Controls.SbGroupBox)
                ((Controls.SbGroupBox)Cr).PrepareMe();
            else if (Cr is Controls.SbContextMenuStrip)
                ((Controls.SbContextMenuStrip)Cr).PrepareMe();
            else if (Cr is Controls.SbSplitContainer)
                ((Controls.SbSplitContainer)Cr).PrepareMe();
            else if (Cr is Controls.SbTreeView)
                ((Controls.SbTreeView)Cr).PrepareMe();
            else if (Cr is Controls.SbTabPage)
                ((Controls.SbTabPage)Cr).PrepareMe();
            else if (Cr is Controls.SbTabControl)
                ((Controls.SbTabControl)Cr).PrepareMe();
            else if (Cr is Controls.SbCheckBox)
                ((Controls.SbCheckBox)Cr).PrepareMe();
            else if (Cr is Controls.SbRadioButton)
                ((Controls.SbRadioButton)Cr).PrepareMe();
            else if (Cr is Controls.SbToolStrip)
                ((Controls.SbToolStrip)Cr).PrepareMe();
            else if (Cr is Controls.TabStrip)
                ((Controls.TabStrip)Cr).PrepareMe();
            else if (Cr is Controls.SpListView)
                ((Controls.SpListView)Cr).PrepareMe();
            else if (Cr is Controls.SbTimeBox)
                ((Controls.SbTimeBox)Cr).PrepareMe();
            foreach (Control Ctr in Cr.Controls)
                PrepareForLanguage(Ctr);
        }

        /// <summary>
        /// Clones the culture before editing it, because the current culture object may be
        /// read-only. Forcing '.' as decimal and ',' as group separator makes number formatting and
        /// parsing on this thread independent of regional settings; other threads are not changed.
        /// </summary>
        public static void InitializeProgram()
        {
            System.Globalization.CultureInfo MCultura = 
                (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();

            MCultura.NumberFormat.NumberDecimalSeparator = ".";
            MCultura.NumberFormat.NumberGroupSeparator = ",";

            System.Threading.Thread.CurrentThread.CurrentCulture = MCultura;

            // Gives both events a subscriber, so raising them without a null check does not fail
            // once this has run. The handlers themselves do nothing.
            ServiceTools.ServiceStateChanged += new EventHandler(ServiceTools_ServiceStateChanged);
            SQLServersTools.SQLServersChanged += new EventHandler(SQLServersTools_SQLServersChanged);
            
        }
        static void SQLServersTools_SQLServersChanged(object sender, EventArgs e)
        {
        }

        static void ServiceTools_ServiceStateChanged(object sender, EventArgs e)
        {
        }

        public static bool RunCommand(int Cmd)
        {
            return RunCommand(Cmd, "");
        }
        
        /// <summary>
        /// Every command first requires the dongle. Commands 2 to 6 return the form's ShowMe
        /// result, while the rest and unknown numbers return true. Only commands 1 and 8 use Vl1.
        /// </summary>
        public static bool RunCommand(int Cmd, string Vl1)
        {
            if (!EnterClass.DongleExist())
            {
                Functions.MsgBox("Activation Not Fount , Cannot Continue");
                return false;
            }
            switch (Cmd)
            {
                case 0:
                    // A single FrmManagment instance is reused while it exists. The FormClosed
                    // handler nulls it so the next call creates a new one, and the handler is
                    // attached again on each call.
                    if (_frm001 == null)
                        _frm001 = new Forms.FrmManagment();
                    _frm001.ShowMe();
                    _frm001.FormClosed += new FormClosedEventHandler(_frm001_FormClosed);
                    break;
                case 1:
                    new Forms.FrmSQLServer().ShowMe(true, Vl1);
                    break;
                case 2:
                    return new Forms.FrmSharePC().ShowMe();
                case 3:
                    return new Forms.FrmChangePass().ShowMe();
                case 4:
                    return new Forms.FrmJobsBuilder().ShowMe();
                case 5:
                    return new Forms.FrmViewEvents().ShowMe();
                case 6:
                    return new Forms.FrmShareDataOnWebApp().ShowMe();
                case 7:
                    new Forms.FrmOptions().ShowMe();
                    break;
                case 8:
                    new Forms.FrmConnectToDevice().ShowMe(Vl1);
                    break;
            }
            return true;
        }

        static void _frm001_FormClosed(object sender, FormClosedEventArgs e)
        {
            _frm001 = null;
        }
        public static Forms.FrmManagment _frm001 = null;
        /// <summary>
        /// Returns the management form when it exists and is visible. SetFrmForActive is consulted
        /// only when no management form exists, so a hidden management form yields null.
        /// </summary>
        public static Controls.SpForm mActiveForm
        {
            get
            {
                if ( _frm001 != null )
                {
                    if (_frm001.Visible)
                        return _frm001;
                }
                else if ( SetFrmForActive  != null )
                {
                    if (SetFrmForActive.Visible)
                    {
                        return SetFrmForActive;
                    }
                }
                return null ;
            }
        }
        public static Controls.SpForm SetFrmForActive = null;
        static Timer mTmr = null;
        /// <summary>
        /// Does nothing when no form qualifies. The timer is created once and reused on later
        /// calls.
        /// </summary>
        public static void SetActiveForm()
        {
            if (mActiveForm  == null)
                return;
            if (mTmr == null)
            {
                mTmr = new Timer();
                mTmr.Interval = 100;
                mTmr.Tick += new EventHandler(mTmr_Tick);
            }
            mActiveForm.TopMost = true;
            mTmr.Start();
        }

        /// <summary>
        /// Stops the timer first so the activation runs once per SetActiveForm call. It then
        /// activates the form and clears TopMost so the form stops staying above other windows.
        /// </summary>
        static void mTmr_Tick(object sender, EventArgs e)
        {
            if (mActiveForm != null)
            {
                FormReturned();
                mActiveForm.Activate();
                mActiveForm.TopMost = false;
            }
        }
        private static void FormReturned()
        {
            mTmr.Stop();
        }

        public static bool StartServiceJobComlated = false;
    }
}
