/*
 * Runs a window that starts, pauses and stops one of three services, chosen in a combo box, and
 * mostly lives in the system tray. On its first tick, the timer reads the state of all three
 * services, prepares the tray menu and minimizes the window. Minimizing hides the window to the
 * tray. Closing the window is turned into minimizing, unless the exit path has set AllowClose
 * first. The combo index maps to a SelectedService value, which the Start, Pause and Stop buttons
 * pass to ServiceTools.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TransactionsController.Classes;


namespace DataTransactionsServiceDemo
{
    /// <summary>
    /// Summary description for FrmMain.
    /// </summary>
    public partial class FrmMain : TransactionsController.Controls.SpForm
    {
        /// <summary>
        /// Stays false so that FormClosing cancels a close; only TsExit_Click sets it to true, just
        /// before it calls Application.Exit.
        /// </summary>
        private bool AllowClose = false;

        public FrmMain()
        {
            InitializeComponent();
           
            BtPuse.Image = Pics.Puse;
            BtStart.Image = Pics.Play;
            BtStop.Image = Pics.Stop;
            BtClose.Image = Pics.Pic031;
            CmbTp.AddItem("Data Accessing Service");
            CmbTp.AddItem("Jobs Executing Service");
            CmbTp.AddItem("Verification Service");
            CmbTp.SelectedIndex = 0;
            // The handler is attached after index 0 is set, so this first selection does not call
            // ResetPublicSelected.
            CmbTp.SelectedIndexChanged += new EventHandler(CmbTp_SelectedIndexChanged);
            this.VisibleChanged += new EventHandler(FrmMain_VisibleChanged);
        }
        void FrmMain_VisibleChanged(object sender, EventArgs e)
        {
            // Only becoming visible resets the selection; hiding to the tray does not.
            if (this.Visible)
                ProgramProperties.ResetPublicSelected();
        }
        void CmbTp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProgramProperties.ResetPublicSelected();
        }
        private void BtClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private bool CloseMe()
        {
            return AllowClose;
        }
        private void FrmMain_SizeChanged(object sender, System.EventArgs e)
        {
            
                // Minimizing hides the window and its taskbar button, so the tray icon becomes the
                // way back; any other window state shows both again.
                if (WindowState == FormWindowState.Minimized)
                {
                    if (!GeneralTools.ForceClosingApp)
                    {
                        ShowInTaskbar = Visible = false;
                    }
                    else
                    {
                        // With forced closing on, a dongle check decides: with a dongle the
                        // management command runs; without one, and with no service running, a
                        // message is shown and the application exits.
                        if (EnterClass.DongleExist())
                        {
                            Voids.RunCommand(CommandType.ServicesManagment);
                        }
                        
                        else
                        {
                            if (GeneralTools.NoneServiceRunning)
                            {
                                {
                                    Functions.MsgBox("Activation Not Fount , Cannot Continue");
                                    TsExit_Click(null, null);
                                }
                            }
                        }
                        // Reached after the dongle branch as well, leaving only the tray icon
                        // visible.
                        Visible = ShowInTaskbar = false; Ntf.Visible = true;
                    }
                }
                else
                    ShowInTaskbar = Visible = true;
        }

        private void BtStart_Click(object sender, EventArgs e)
        {
            ServiceTools.SetServiceState(MStatuse.Open,SelectedService);
        }
        private void BtPuse_Click(object sender, EventArgs e)
        {
            ServiceTools.SetServiceState(MStatuse.Puse, SelectedService);
        }
        private void BtStop_Click(object sender, EventArgs e)
        {
            ServiceTools.SetServiceState(MStatuse.Closed, SelectedService);
        }
        private void FrmMain_TextChanged(object sender, EventArgs e)
        {
            // Keeps the tray icon's tooltip the same as the window title, for example "Statuse :
            // Stopped".
            Ntf.Text = this.Text;
        }
        private void TsOpen_Click(object sender, EventArgs e)
        {
            ShowThis();
        }
        private void ShowThis()
        {
            this.Visible = true;
            // Restoring to Normal also raises SizeChanged, whose non-minimized branch puts the
            // window back in the taskbar.
            WindowState = FormWindowState.Normal;
            Show(); Activate();
        }
        private void TsExit_Click(object sender, EventArgs e)
        {
            // Must come before Application.Exit so that FrmMain_FormClosing lets the close go
            // ahead instead of cancelling it.
            AllowClose = true;
            Application.Exit();
        }
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CloseMe())
            {
                // Cancelling and then minimizing turns the close button into hide-to-tray, through
                // FrmMain_SizeChanged.
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void Ntf_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowThis();
        }

        private void Tmr_Tick(object sender, EventArgs e)
        {
            // The body runs only while ProgramLoaded is false; the timer is disabled first so that
            // the 2000 ms interval cannot fire it again while the work is in progress.
            if (!ProgramProperties.ProgramLoaded)
            {
                Tmr.Enabled = false;
                ProgramProperties.DBAccessingStatuse = ServiceTools.GetServiceState(SelectedService.DataAccessing);
                ProgramProperties.JobsStatuse = ServiceTools.GetServiceState(SelectedService.JobExcuting);
                ProgramProperties.HelperState = ServiceTools.GetServiceState(SelectedService.ServicesHelper);
                Ctx.PrepareMe();
                
                TPc.Visible = true ;
                // Blocks the UI thread for one second, then minimizes, which sends the window to
                // the tray.
                System.Threading.Thread.Sleep(1000);
                WindowState  = FormWindowState.Minimized;
                ServiceTools.ShowTip();
                ProgramProperties.ProgramLoaded = true;
            }
        }

        public void ShowTipInfo(string Txt, ToolTipIcon IcnTp)
        {
            // Shows a balloon for 2000 ms with a translated title.
            Ntf.ShowBalloonTip(2000, TransactionsController.Translator.Term("Attention......."), Txt, IcnTp);
        }

        private void MnManagment_Click(object sender, EventArgs e)
        {
            Voids.RunCommand(CommandType.ServicesManagment);
        }

        public SelectedService SelectedService 
        {
            get 
            { 
                 // Index 1 maps to JobExcuting and index 2 to ServicesHelper; index 0 or any other
                 // value, including -1 when nothing is selected, falls back to DataAccessing.
                 switch(CmbTp.SelectedIndex)
                 {
                    case 1 : return SelectedService.JobExcuting ;
                    case 2 : return SelectedService.ServicesHelper ;
                    default: return SelectedService.DataAccessing ;
                }
                       
            }
            set 
            {
                // Any value other than the three listed leaves the current selection unchanged.
                switch (value)
                {
                    case SelectedService.JobExcuting: CmbTp.SelectedIndex = 1; break;
                    case SelectedService.ServicesHelper: CmbTp.SelectedIndex = 2; break;
                    case SelectedService.DataAccessing: CmbTp.SelectedIndex = 0; break;
                }
            
            
            }
        
        }

        private void BtClose_Click_1(object sender, EventArgs e)
        {
            // Uses the exit path, so this button ends the application instead of minimizing it.
            TsExit_Click(null,null) ;
        }

        private void BtMain_Click(object sender, EventArgs e)
        {
            Voids.RunCommand(CommandType.ServicesManagment);
        }
    }
}
