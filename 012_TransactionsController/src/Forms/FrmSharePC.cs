/*
 * Lets the user register this computer under a share name by running the stored procedure
 * dbo.Prc003 when OK is pressed. Load fills both the share name and PC name boxes with the
 * machine's computer name. The OK handler first needs a service id of at least 1. It then runs one
 * command built from that id, the share name, the computer name, the PcTools.GetHardNumber()
 * result and the notes. It records in Rt whether the command ran, and ShowMe returns Rt.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TransactionsController.Classes;
using TransactionsController.Controls;

namespace TransactionsController.Forms
{
    public partial class FrmSharePC : FrmOKCancel
    {
        /// <summary>
        /// Starts false, becomes true only after the command runs without throwing, and is set back
        /// to false when it throws.
        /// </summary>
        bool Rt = false;
        public FrmSharePC()
        {
            InitializeComponent();
        }

        private void FrmSharePC_OKEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int sp= ServiceTools.MySpID;
            // An id below 1 (for example 0) stops the OK with a message before any database call.
            if (sp < 1)
            {
                Functions.MsgBox("Service Closed");
                e.Cancel = true;
                return;
            }
            try
            {
                // Each text value has its single quotes doubled so it stays inside its N'...'
                // literal; a share name Bob's PC is sent as N'Bob''s PC'.
                PublicTools.ExcuteThis("exec dbo.Prc003 "+ServiceTools.MySpID+",N'"+TShareName.Text.Replace("'", "''")+"',N'"+SystemInformation.ComputerName.Replace("'", "''")+"',N'"+Convert.ToString(PcTools.GetHardNumber()).Replace("'", "''")+"',N'"+TNotes.Text.Replace("'", "''") +"'");
                Rt = true;
            }
            catch (Exception er)
            {
                e.Cancel = true;
                // The text copied here and shown below does not double quotes, so it matches the
                // command that ran only when no field contains a quote.
                Clipboard.SetText("exec dbo.Prc003 " + ServiceTools.MySpID + ",N'" + TShareName.Text + "',N'" + SystemInformation.ComputerName + "',N'" + PcTools.GetHardNumber() + "',N'" + TNotes.Text + "'");
                Functions.MsgBox(er .Message + " \n exec dbo.Prc003 " + ServiceTools.MySpID + ",N'" + TShareName.Text + "',N'" + SystemInformation.ComputerName + "',N'" + PcTools.GetHardNumber() + "',N'" + TNotes.Text + "'");
                Rt = false;
            }
          
         
             
        }

        public bool ShowMe()
        {
            ShowMe(true);
            return Rt;
        }

        private void FrmSharePC_Load(object sender, EventArgs e)
        {
            // The command reads SystemInformation.ComputerName directly, not TPC, so TPC only
            // displays it.
            TShareName.Text=TPC.Text=SystemInformation .ComputerName ;
        }
    }
}
