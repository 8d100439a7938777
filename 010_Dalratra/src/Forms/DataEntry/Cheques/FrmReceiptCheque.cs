/*
 * Sets up the receipt-cheque entry form on top of FrmCheque, adding a source-account picker and a
 * radio button to the inherited panel. The constructor must run InitializeComponent before it
 * touches those controls, then hooks Notes and ReferenceText to one handler that fills a blank box
 * with a generated cheque description. When a record is shown, the radio button is checked only if
 * no Cheques row matches the current guide. A new record gets the default cheques box account as
 * its source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Cheques
{
    /// <summary>
    /// Summary description for frmReceiptCheque.
    /// </summary>
    public class FrmReceiptCheque : FrmCheque
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Required source-account picker; DataRecordNew presets it for each new record.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch EnMyCentersAccount;
        private Dalratra.Controls.Ribbon.ObdavoRadioButton rbCheckOnSpesificDate;
    
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.EnMyCentersAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.rbCheckOnSpesificDate = new Dalratra.Controls.Ribbon.ObdavoRadioButton();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.EnMyCentersAccount);
            this.obdavoPanel1.Controls.Add(this.rbCheckOnSpesificDate);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhCntrAccount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.TxBnkName, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.EnMyCentersAccount, 0);
            // 
            // EnMyCentersAccount
            // 
            this.EnMyCentersAccount.AlwaysSearch = false;
            this.EnMyCentersAccount.AutoSave = true;
            this.EnMyCentersAccount.ClearOnNew = true;
            this.EnMyCentersAccount.DefaultKey = "";
            this.EnMyCentersAccount.Description = "حساب المصدر:";
            this.EnMyCentersAccount.IsNeeded = true;
            this.EnMyCentersAccount.IsNeededMessage = "يجب اختيار حساب المصدر";
            this.EnMyCentersAccount.Location = new System.Drawing.Point(25, 157);
            this.EnMyCentersAccount.Name = "EnMyCentersAccount";
            this.EnMyCentersAccount.OrderByColumn = "";
            this.EnMyCentersAccount.ReturnFields = "القيمة";
            this.EnMyCentersAccount.SaveInField = "المبلغ";
            this.EnMyCentersAccount.SearchFor = SearchControlType.Accounts;
            this.EnMyCentersAccount.SearchIDField = "الحساب";
            this.EnMyCentersAccount.SearchinFields = "القيمة";
            this.EnMyCentersAccount.SearchSource = "دليل الحسابات";
            this.EnMyCentersAccount.Size = new System.Drawing.Size(260, 21);
            this.EnMyCentersAccount.SplitterDistance = 66;
            this.EnMyCentersAccount.TabIndex = 155;
            this.EnMyCentersAccount.Value = "";
            this.EnMyCentersAccount.Word = "اختيار من الحسابات";
            // 
            // rbCheckOnSpesificDate
            // 
            this.rbCheckOnSpesificDate.Location = new System.Drawing.Point(25, 184);
            this.rbCheckOnSpesificDate.Name = "rbCheckOnSpesificDate";
            this.rbCheckOnSpesificDate.Size = new System.Drawing.Size(260, 21);
            this.rbCheckOnSpesificDate.TabIndex = 156;
            // 
            // FrmReceiptCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 394);
            this.MyDataSource = "وثيقة_قبض_شيك";
            this.Tag = "وثيقة قبض شيك";
            this.Text = "وثيقة قبض شيك";
            this.Load += new System.EventHandler(this.FrmReceiptCheque_Load);
            this.RecordShown += new System.EventHandler(this.FrmReceiptCheque_RecordShown);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.FrmReceiptCheque_DataRecordNew);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        public FrmReceiptCheque()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            FormKey = "وثيقة_قبض_شيك";
            Tag = FormKey;
            SrhCntrAccount.IsNeeded = false;
            // Checked by default until RecordShown recomputes it for the displayed record.
            rbCheckOnSpesificDate.Checked = true;
            Notes.TextChanged += new EventHandler(DescriptionText_TextChanged);
            ReferenceText.TextChanged += new EventHandler(DescriptionText_TextChanged);
        }

        private void ProcessMyCenters(Elegant.Ui.TextBox c)
        {
            // Only a blank box is filled, so the TextChanged raised by c.Text = S finds text and
            // stops.
            if (c.Text.Trim().Length == 0)
            {
                string S = "";
                // Unlike the pay form, TxBnkName is used as is, with no fallback to SrhCntrAccount
                // when it is empty.
                if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
                    S = "تحرير شيك على حساب " + Dalratra.Classes.DatabaseValues.AccountName(SrhAccount.Value) + " " + NmbValue.Number.ToString() + " مصرف السحب:" + TxBnkName.Text + " مستحق الدفع في:" + numericControl3.Number.ToString() + " " + IssueDate.Deneme.Value.ToString(DatabaseProperties.DateFormat);
                else
                    S = "تحرير شيك على حساب " + Dalratra.Classes.DatabaseValues.AccountName(SrhAccount.Value) + " " + NmbValue.Number.ToString() + " مصرف السحب:" + TxBnkName.Text + " مستحق الدفع في:" + numericControl3.Number.ToString() + " " + IssueDate.Deneme.Value.ToString(DatabaseProperties.DateFormat);
                c.Text = S;
            }
        }

        private void DescriptionText_TextChanged(Object c, EventArgs e)
        {
            // The cast holds because only Notes and ReferenceText are subscribed to this handler.
            ProcessMyCenters((Elegant.Ui.TextBox)c);
        }

        private void FrmReceiptCheque_RecordShown(Object c, EventArgs e)
        {
            // Counts Cheques rows whose guide equals CurrentGuide, with single quotes doubled to
            // keep the value one SQL literal; a count of 0 checks the button, a count of 2 clears
            // it.
            rbCheckOnSpesificDate.Checked = Functions.GetNumber("select COUNT(*) from Cheques where الدليل = '" + (CurrentGuide + "").Replace("'", "''") + "'", DataAccessingType.Fast) == 0;
        }

        private void FrmReceiptCheque_Load(Object c, EventArgs e)
        {
        }

        private void FrmReceiptCheque_DataRecordNew(Object c, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on each new record, so the source account starts from
            // DatabaseProperties.DefaultChequesBoxAccount.
            EnMyCentersAccount.Value = DatabaseProperties.DefaultChequesBoxAccount;
        }
    }
}
