/*
 * Sets up the pay-cheque entry form on top of FrmCheque and fills an empty reference or notes box
 * with a generated cheque description. The constructor runs InitializeComponent first, sets
 * FormKey and Tag, then hooks both text boxes' TextChanged events to ProcessMyCenters.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Cheques
{
    /// <summary>
    /// Summary description for frmPayCheque.
    /// </summary>
    public class FrmPayCheque : FrmCheque
    {
        private System.ComponentModel.IContainer components = null;
    
        public FrmPayCheque()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            FormKey = "وثيقة_صرف_شيك";
            SrhCntrAccount.Word = "الخزائن/المصارف المشهرة";
            SrhCntrAccount.IsNeeded = true;
            // Tag takes the FormKey value, replacing the caption that InitializeComponent put in
            // Tag.
            Tag = FormKey;
            // This last assignment leaves the counter-account search optional once construction
            // ends.
            SrhCntrAccount.IsNeeded = false;
            ReferenceText.TextChanged += new EventHandler(ReferenceText_TextChanged);
            Notes.TextChanged += new EventHandler(Notes_TextChanged);
        }

        private void Notes_TextChanged(Object c, EventArgs e)
        {
            ProcessMyCenters(Notes);
        }

        private void ReferenceText_TextChanged(Object c, EventArgs e)
        {
            ProcessMyCenters(ReferenceText);
        }

        private void ProcessMyCenters(Elegant.Ui.TextBox c)
        {
            // Only an empty or whitespace-only box is filled, so typed text is kept; since S
            // always begins with fixed text, the TextChanged raised by c.Text = S finds the box
            // non-empty and stops.
            if (c.Text.Trim().Length == 0)
            {
                String S = "";
                if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
                {
                    S = "إصدار شيك على حساب " + Dalratra.Classes.DatabaseValues.AccountName(SrhAccount.Value) + " " + NmbValue.Number.ToString() + " مصرف السحب:";
                    // A typed bank name wins; when TxBnkName is empty the name of the account
                    // chosen in SrhCntrAccount is used instead.
                    if (TxBnkName.Text.Length > 0) S = S + TxBnkName.Text; else S = S + Dalratra.Classes.DatabaseValues.AccountName(SrhCntrAccount.Value);
                    // The text ends with numericControl3's number and the IssueDate value in
                    // DatabaseProperties.DateFormat.
                    S = S + " مستحق الدفع في:" + numericControl3.Number.ToString() + " " + IssueDate.Deneme.Value.ToString(Dalratra.DatabaseProperties.DateFormat);
                }
                else
                {
                    S = "إصدار شيك على حساب " + Dalratra.Classes.DatabaseValues.AccountName(SrhAccount.Value) + " " + NmbValue.Number.ToString() + " مصرف السحب:";
                    if (TxBnkName.Text.Length > 0) S = S + TxBnkName.Text; else S = S + Dalratra.Classes.DatabaseValues.AccountName(SrhCntrAccount.Value);
                    S = S + " مستحق الدفع في:" + numericControl3.Number.ToString() + " " + IssueDate.Deneme.Value.ToString(Dalratra.DatabaseProperties.DateFormat);
                }
                c.Text = S;
            }
        }

        /// <summary>
        /// Wired to DataRecordNew in InitializeComponent; it leaves the arguments untouched, so a
        /// new record is not cancelled here.
        /// </summary>
        private void FrmPayCheque_DataRecordNew(Object c, System.ComponentModel.CancelEventArgs e)
        {
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // base.Dispose runs after the designer container is released.
            base.Dispose( disposing );
        }
		
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmPayCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0x308, 0x18a);
            this.MyDataSource = "وثيقة_صرف_شيك";
            this.Tag = "وثيقة صرف شيك";
            this.Text = "وثيقة صرف شيك";
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.FrmPayCheque_DataRecordNew);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
