/*
 * Changes the current password through a dialog with old, new and confirmation fields. On Accept,
 * once the base readiness check passes, a mismatch between the two new entries marks both and
 * keeps the dialog open without touching the database. Otherwise the old and new values are both
 * sent to Prc013. Rt becomes true only when a row comes back with a value in its first column, and
 * ShowMe returns Rt once the dialog ends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TransactionsController.Classes;

namespace TransactionsController.Forms
{
    public class FrmChangePass : TransactionsController.Controls.FrmOKCancel
    {
        private TransactionsController.Controls.SbTextBox TxPass;
        private TransactionsController.Controls.SbLabel sbLabel2;
        private TransactionsController.Controls.SbTextBox TNewPass;
        private TransactionsController.Controls.SbLabel sbLabel1;
        private TransactionsController.Controls.SbTextBox TNewPass2;
        private TransactionsController.Controls.SbLabel sbLabel3;
        private bool Rt = false;
        private IContainer components = null;
        public FrmChangePass()
        {
            InitializeComponent();
        }
        public bool ShowMe()
        {
            ShowMeDialog("");
            return Rt;
        }
        private void FrmChangePass_OKEvent(object sender, CancelEventArgs e)
        {
            if (TNewPass.Text != TNewPass2.Text)
            {
                ShowError(TNewPass);
                ShowError(TNewPass2);
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Single quotes are doubled so each value stays inside its quoted literal,
                    // e.g. O'Neil is sent as 'O''Neil'.
                    DataReader MyTable = PublicTools.GetTable("exec dbo.Prc013 '" + TxPass.Text.Replace("'", "''") + "','" + TNewPass.Text.Replace("'", "''") + "'");
                    if (MyTable.Read())
                    {
                        // An empty first column, no row at all, or any exception is reported as a
                        // wrong old password and cancels the close.
                        if (Functions.NoValue(MyTable[0]))
                        {
                            Functions.MsgBox("Old Password is Not True");
                            e.Cancel = true;
                        }
                        else
                        {
                            Functions.MsgBox("Other Users Needs To Set The New Password");
                            Rt = true;
                        }
                    }
                    else
                    {
                        Functions.MsgBox("Old Password is Not True");
                        e.Cancel = true;
                    }
                }
                catch
                {
                    Functions.MsgBox("Old Password is Not True");
                    e.Cancel = true;
                }
            }
        }
        private void TxPass_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 in the old password box shows the current time as HH:mm:ss.
            if (e.KeyCode == Keys.F3)
                Functions.MsgBox(DateTime.Now.ToString("HH:mm:ss"));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            TxPass = new TransactionsController.Controls.SbTextBox();
            sbLabel2 = new TransactionsController.Controls.SbLabel();
            TNewPass = new TransactionsController.Controls.SbTextBox();
            sbLabel1 = new TransactionsController.Controls.SbLabel();
            TNewPass2 = new TransactionsController.Controls.SbTextBox();
            sbLabel3 = new TransactionsController.Controls.SbLabel();
            SuspendLayout();
            BtOK.Location = new System.Drawing.Point(223, 182);
            BtCancel.Location = new System.Drawing.Point(131, 182);
            TxPass.IsNeeded = false;
            TxPass.Location = new System.Drawing.Point(48, 32);
            TxPass.Name = "TxPass";
            TxPass.PasswordChar = '*';
            TxPass.Size = new System.Drawing.Size(257, 20);
            TxPass.TabIndex = 5;
            TxPass.KeyDown += new KeyEventHandler(TxPass_KeyDown);
            sbLabel2.Location = new System.Drawing.Point(12, 9);
            sbLabel2.Name = "sbLabel2";
            sbLabel2.Size = new System.Drawing.Size(262, 20);
            sbLabel2.TabIndex = 4;
            sbLabel2.Text = "Old Password";
            sbLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            sbLabel2.Word = "Old Password";
            TNewPass.IsNeeded = false;
            TNewPass.Location = new System.Drawing.Point(48, 87);
            TNewPass.Name = "TNewPass";
            TNewPass.PasswordChar = '*';
            TNewPass.Size = new System.Drawing.Size(257, 20);
            TNewPass.TabIndex = 7;
            sbLabel1.Location = new System.Drawing.Point(12, 64);
            sbLabel1.Name = "sbLabel1";
            sbLabel1.Size = new System.Drawing.Size(262, 20);
            sbLabel1.TabIndex = 6;
            sbLabel1.Text = "New Password";
            sbLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            sbLabel1.Word = "New Password";
            TNewPass2.IsNeeded = false;
            TNewPass2.Location = new System.Drawing.Point(48, 150);
            TNewPass2.Name = "TNewPass2";
            TNewPass2.PasswordChar = '*';
            TNewPass2.Size = new System.Drawing.Size(257, 20);
            TNewPass2.TabIndex = 9;
            sbLabel3.Location = new System.Drawing.Point(12, 127);
            sbLabel3.Name = "sbLabel3";
            sbLabel3.Size = new System.Drawing.Size(262, 20);
            sbLabel3.TabIndex = 8;
            sbLabel3.Text = "Confirm New Password";
            sbLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            sbLabel3.Word = "Confirm New Password";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(317, 214);
            Controls.Add(TNewPass2);
            Controls.Add(sbLabel3);
            Controls.Add(TNewPass);
            Controls.Add(sbLabel1);
            Controls.Add(TxPass);
            Controls.Add(sbLabel2);
            Name = "FrmChangePass";
            Text = "Change Password";
            Word = "Change Password";
            OKEvent += new CancelEventHandler(FrmChangePass_OKEvent);
            Controls.SetChildIndex(BtOK, 0);
            Controls.SetChildIndex(BtCancel, 0);
            Controls.SetChildIndex(sbLabel2, 0);
            Controls.SetChildIndex(TxPass, 0);
            Controls.SetChildIndex(sbLabel1, 0);
            Controls.SetChildIndex(TNewPass, 0);
            Controls.SetChildIndex(sbLabel3, 0);
            Controls.SetChildIndex(TNewPass2, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
