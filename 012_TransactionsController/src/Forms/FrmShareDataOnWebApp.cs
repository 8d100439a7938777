/*
 * Chooses the database shared with the web application and keeps the choice under the registry
 * section WebDatabase. When shown, the form reloads the saved name and, if there is one, decodes
 * the stored connection with RePassCode keyed by that name. Select Database replaces both values
 * through FrmShareData. Accept writes the name and the PassCode-encoded connection back and sets
 * Rt, which ShowMe returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TransactionsController.Classes;

namespace TransactionsController.Forms
{
    public class FrmShareDataOnWebApp : TransactionsController.Controls.FrmOKCancel
    {
        private bool Rt = false;
        private TransactionsController.Controls.SbButton BtSetDB;
        private TransactionsController.Controls.SbLabel LpDb;
        private TransactionsController.Controls.SbLabel sbLabel2;
        private IContainer components = null;
        /// <summary>
        /// Holds the connection in the form given to PassCode and returned by RePassCode; it stays
        /// empty until a database is loaded or picked.
        /// </summary>
        private string cCnn = "";
        public FrmShareDataOnWebApp()
        {
            InitializeComponent();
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
            BtSetDB = new TransactionsController.Controls.SbButton();
            LpDb = new TransactionsController.Controls.SbLabel();
            sbLabel2 = new TransactionsController.Controls.SbLabel();
            SuspendLayout();
            BtOK.Location = new System.Drawing.Point(357, 72);
            BtCancel.Location = new System.Drawing.Point(265, 72);
            BtSetDB.Location = new System.Drawing.Point(322, 12);
            BtSetDB.Name = "BtSetDB";
            BtSetDB.Size = new System.Drawing.Size(120, 22);
            BtSetDB.TabIndex = 8;
            BtSetDB.Text = "Select Database";
            BtSetDB.UseVisualStyleBackColor = true;
            BtSetDB.Word = "Select Database";
            BtSetDB.Click += new EventHandler(BtSetDB_Click);
            LpDb.BorderStyle = BorderStyle.FixedSingle;
            LpDb.Location = new System.Drawing.Point(96, 12);
            LpDb.Name = "LpDb";
            LpDb.Size = new System.Drawing.Size(220, 22);
            LpDb.TabIndex = 10;
            LpDb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LpDb.Word = "";
            sbLabel2.Location = new System.Drawing.Point(3, 12);
            sbLabel2.Name = "sbLabel2";
            sbLabel2.Size = new System.Drawing.Size(87, 22);
            sbLabel2.TabIndex = 9;
            sbLabel2.Text = "Database";
            sbLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            sbLabel2.Word = "Database";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(449, 102);
            Controls.Add(LpDb);
            Controls.Add(sbLabel2);
            Controls.Add(BtSetDB);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmShareDataOnWebApp";
            Text = "Share Database For Web Application";
            Word = "Share Database For Web Application";
            Shown += new EventHandler(FrmShareDataOnWebApp_Shown);
            OKEvent += new CancelEventHandler(FrmShareDataOnWebApp_OKEvent);
            Controls.SetChildIndex(BtSetDB, 0);
            Controls.SetChildIndex(BtOK, 0);
            Controls.SetChildIndex(BtCancel, 0);
            Controls.SetChildIndex(sbLabel2, 0);
            Controls.SetChildIndex(LpDb, 0);
            ResumeLayout(false);
        }
        public bool ShowMe()
        {
            ShowMe(true);
            return Rt;
        }
        private void BtSetDB_Click(object sender, EventArgs e)
        {

            TowStringsIntBoolean oo = new FrmShareData().ShowMe("", false, false);
            // A false Boolean, e.g. when the picker was cancelled, leaves the previous name and
            // connection in place.
            if (oo.Boolean)
            {
                LpDb.Text=oo.Value1;
                cCnn=oo.Value2;
            }
          
        }
        private void FrmShareDataOnWebApp_OKEvent(object sender, CancelEventArgs e)
        {
            if (LpDb.Text.Length > 0)
            {
                ProgramProperties.SingleSetFromRegestry("WebDatabase", new StringAndObject("Selected Database", LpDb.Text));
                ProgramProperties.SingleSetFromRegestry("WebDatabase", new StringAndObject("Connection", ServiceTools.PassCode(LpDb.Text, this.cCnn)));
                Rt = true;
            }
            else
            {
                 // With no database chosen, the label is flagged and the dialog stays open.
                 ShowError(LpDb);
                      e.Cancel=true;
            }
        }
       
        private void FrmShareDataOnWebApp_Shown(object sender, EventArgs e)
        {
            LpDb.Text = Functions.CString(ProgramProperties.SingleGetFromRegestry("WebDatabase",  "Selected Database"));
            if (LpDb.Text.Length > 0)
                cCnn = ServiceTools.RePassCode(LpDb.Text, Functions.CString(ProgramProperties.SingleGetFromRegestry("WebDatabase", "Connection")));
        }
    }
}
