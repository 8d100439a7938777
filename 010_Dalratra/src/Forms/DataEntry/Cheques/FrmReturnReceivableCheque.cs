/*
 * Enters a returned receivable cheque on top of the shared cheque form, saving into the cbpaymnt
 * source. The constructor reshapes the inherited layout and locks the counter account so that only
 * code fills it. When the user picks a returned cheque, three single-value queries built from
 * localized statement parts fill the cheque number, the debited account and the counter account.
 * When Notes gains focus while it is empty, a description is built from the bank name, the amounts
 * and those filled values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Cheques
{
    public class FrmReturnReceivableCheque : FrmCheque
    {
        private System.ComponentModel.IContainer components;
        internal Dalratra.Controls.EnterData.EnterTextData TxCheqNbr;
        private Dalratra.Controls.EnterData.EnterBySearch SrhDebitedAccount;
        private Dalratra.Controls.EnterData.EnterBySearch SrhReturnedCheque;
        private Dalratra.Controls.EnterData.EnterCheckButton ChkShowNewAsDefault;
        // The form's words and the parts of its statements, by key (HLocalFormControls).
        private HLanguagesList localControlsLang = new HLanguagesList();
        private HLanguagesList localControlsQ = new HLanguagesList();

        public FrmReturnReceivableCheque()
        {
            HLanguagesList langList = new HLanguagesList();

            components = null;
            // This must run first, since every later step in the constructor reads controls that
            // it creates.
            InitializeComponent();
            FormKey = langList.GetValue(HAlerts.Alert_EnterReturnedCheque);
            Name = FormKey;
            DisableSearches();
            // Moves the related entry form 25 to the right, narrows it by 25 and widens the whole
            // form by 25, so its right edge stays where it was. For example, Left 10 and Width 400
            // become Left 35 and Width 375, and the right edge stays at 410.
            Dalratra.Controls.EnterData.EnterRelatedForm rlTmp = ChequeEntryForm;
            rlTmp.Width = rlTmp.Width - 25;
            rlTmp = ChequeEntryForm;
            rlTmp.Left = rlTmp.Left + 25;
            Width = Width + 25;
            ChkShowNewAsDefault.Checked = true;
            SrhCntrAccount.IsNeeded = true;
            Notes.Enter += new EventHandler(Notes_Enter);
            // The field is required but disabled, so the user cannot type it;
            // SrhReturnedCheque_ValueChanged sets it instead.
            SrhCntrAccount.Enabled = false;
            SrhCntrAccount.Word = localControlsLang.GetValue(HLocalFormControls.Word_ReturnedFrom);
        }

        private void Notes_Enter(object sender, EventArgs e)
        {
            FillName(Notes);
        }

        /// <summary>
        /// Writes a description only when the box is empty or holds only whitespace, so text the
        /// user typed is never overwritten. Both branches build the same sentence and differ only
        /// in the closing part: Desc_ConFM for the second language and Desc_ConMT otherwise. The
        /// cheque number is used when present, and otherwise the counter account's name.
        /// </summary>
        private void FillName(Elegant.Ui.TextBox Txt)
        {
            if (Txt.Text.Trim().Length == 0)
            {
                string Desc = "";
                if (ProgramLanguage.IsSecondLang)
                {
                    Desc = localControlsLang.GetValue(HLocalFormControls.Desc_Returned) + TxBnkName.Text
                        + localControlsLang.GetValue(HLocalFormControls.Desc_Number) + numericControl3.Number
                        + localControlsLang.GetValue(HLocalFormControls.Desc_Of) + NmbValue.Number + localControlsLang.GetValue(HLocalFormControls.Desc_ConFM);
                    if (TxCheqNbr.Text.Length > 0)
                        Desc += TxCheqNbr.Text;
                    else
                        Desc += DatabaseValues.AccountName(SrhCntrAccount.Value);
                    Desc += localControlsLang.GetValue(HLocalFormControls.Desc_To) + DatabaseValues.AccountName(SrhAccount.Value);
                }
                else
                {
                    Desc = localControlsLang.GetValue(HLocalFormControls.Desc_Returned) + TxBnkName.Text
                    + localControlsLang.GetValue(HLocalFormControls.Desc_Number) + numericControl3.Number
                    + localControlsLang.GetValue(HLocalFormControls.Desc_Of) + NmbValue.Number + localControlsLang.GetValue(HLocalFormControls.Desc_ConMT);
                    if (TxCheqNbr.Text.Length > 0)
                        Desc += TxCheqNbr.Text;
                    else
                        Desc += DatabaseValues.AccountName(SrhCntrAccount.Value);
                    Desc += localControlsLang.GetValue(HLocalFormControls.Desc_To) + DatabaseValues.AccountName(SrhAccount.Value);
                }
                Txt.Text = Desc;
            }
        }

        private void FrmReturnReceivableCheque_Load(object sender, EventArgs e)
        {
            ConfigureSearch(SrhReturnedCheque, "", "", "");
            // The handler is attached after ConfigureSearch, so nothing that call does to the
            // search runs the lookups.
            SrhReturnedCheque.ValueChanged += new EventHandler(SrhReturnedCheque_ValueChanged);
        }

        /// <summary>
        /// Each query is a prefix, the escaped cheque key and a suffix. The first two queries share
        /// the LLQ_Returned2 suffix. The results overwrite all three fields on every selection
        /// change.
        /// </summary>
        private void SrhReturnedCheque_ValueChanged(object sender, EventArgs e)
        {
            TxCheqNbr.Text = Functions.GetString(localControlsQ.GetValue(HLocalFormControls.LLQ_Returned1) + EscapeSql(SrhReturnedCheque.Value) + localControlsQ.GetValue(HLocalFormControls.LLQ_Returned2), DataAccessingType.Single);
            SrhDebitedAccount.Value = Functions.GetString(localControlsQ.GetValue(HLocalFormControls.LLQ_Returned3) + EscapeSql(SrhReturnedCheque.Value) + localControlsQ.GetValue(HLocalFormControls.LLQ_Returned2), DataAccessingType.Single);
            SrhCntrAccount.Value = Functions.GetString(localControlsQ.GetValue(HLocalFormControls.LLQ_Returned4) + EscapeSql(SrhReturnedCheque.Value) + localControlsQ.GetValue(HLocalFormControls.LLQ_Returned5), DataAccessingType.Single);
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; for example,
            // a'b becomes a''b. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the added controls. TxCheqNbr and SrhDebitedAccount start disabled, so only the
        /// returned-cheque lookup fills them. Each SaveInField names the column that a control's
        /// value is saved to.
        /// </summary>
        private void InitializeComponent()
        {
            this.TxCheqNbr = new Dalratra.Controls.EnterData.EnterTextData();
            this.SrhDebitedAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.SrhReturnedCheque = new Dalratra.Controls.EnterData.EnterBySearch();
            this.ChkShowNewAsDefault = new Dalratra.Controls.EnterData.EnterCheckButton();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.TxCheqNbr);
            this.obdavoPanel1.Controls.Add(this.SrhDebitedAccount);
            this.obdavoPanel1.Controls.Add(this.SrhReturnedCheque);
            this.obdavoPanel1.Controls.Add(this.ChkShowNewAsDefault);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhReturnedCheque, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhDebitedAccount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.TxCheqNbr, 0);
            // 
            // TxCheqNbr
            // 
            this.TxCheqNbr.CaptionLenght = 18;
            this.TxCheqNbr.CaptionWidth = 125;
            this.TxCheqNbr.Enabled = false;
            this.TxCheqNbr.EntryCode = "";
            this.TxCheqNbr.IsNeeded = false;
            this.TxCheqNbr.IsUnique = false;
            this.TxCheqNbr.KeyTip = "";
            this.TxCheqNbr.Location = new System.Drawing.Point(330, 181);
            this.TxCheqNbr.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxCheqNbr.Name = "TxCheqNbr";
            this.TxCheqNbr.PassChar = '\0';
            this.TxCheqNbr.SaveInField = "cchq_rcpt";
            this.TxCheqNbr.Size = new System.Drawing.Size(260, 21);
            this.TxCheqNbr.TabIndex = 73;
            this.TxCheqNbr.TextEditorWidth = 155;
            this.TxCheqNbr.Value = "";
            this.TxCheqNbr.Word = "Cheque Number";
            // 
            // SrhDebitedAccount
            // 
            this.SrhDebitedAccount.AlwaysSearch = false;
            this.SrhDebitedAccount.AutoSave = true;
            this.SrhDebitedAccount.ClearOnNew = true;
            this.SrhDebitedAccount.DefaultKey = "";
            this.SrhDebitedAccount.Enabled = false;
            this.SrhDebitedAccount.EntryCode = "";
            this.SrhDebitedAccount.IsNeeded = true;
            this.SrhDebitedAccount.KeyTip = "";
            this.SrhDebitedAccount.Location = new System.Drawing.Point(25, 181);
            this.SrhDebitedAccount.Name = "SrhCntrAccount";
            this.SrhDebitedAccount.OrderByColumn = "";
            this.SrhDebitedAccount.ReturnFields = "joft_code";
            this.SrhDebitedAccount.SaveInField = "cgl_accnt";
            this.SrhDebitedAccount.SearchFor = SearchControlType.Accounts;
            this.SrhDebitedAccount.SearchIDField = "joft_code";
            this.SrhDebitedAccount.SearchinFields = "joft_code";
            this.SrhDebitedAccount.SearchSource = "view_cgjoft";
            this.SrhDebitedAccount.Size = new System.Drawing.Size(260, 21);
            this.SrhDebitedAccount.TabIndex = 72;
            this.SrhDebitedAccount.TextEditorWidth = 155;
            this.SrhDebitedAccount.Value = "";
            this.SrhDebitedAccount.Word = "Debited";
            // 
            // SrhReturnedCheque
            // 
            this.SrhReturnedCheque.AlwaysSearch = false;
            this.SrhReturnedCheque.AutoSave = true;
            this.SrhReturnedCheque.ClearOnNew = true;
            this.SrhReturnedCheque.DefaultKey = "";
            this.SrhReturnedCheque.EntryCode = "";
            this.SrhReturnedCheque.IsNeeded = false;
            this.SrhReturnedCheque.KeyTip = "";
            this.SrhReturnedCheque.Location = new System.Drawing.Point(25, 154);
            this.SrhReturnedCheque.Name = "SrhReturnedCheque";
            this.SrhReturnedCheque.OrderByColumn = "";
            this.SrhReturnedCheque.ReturnFields = "cchqnmbr";
            this.SrhReturnedCheque.SaveInField = "center_pymnt";
            this.SrhReturnedCheque.SearchFor = SearchControlType.EntriesPosted;
            this.SrhReturnedCheque.SearchIDField = "cpymnt_nmbr";
            this.SrhReturnedCheque.SearchinFields = "cchqnmbr";
            this.SrhReturnedCheque.SearchSource = "StandardView";
            this.SrhReturnedCheque.Size = new System.Drawing.Size(260, 21);
            this.SrhReturnedCheque.TabIndex = 71;
            this.SrhReturnedCheque.TextEditorWidth = 155;
            this.SrhReturnedCheque.Value = "";
            this.SrhReturnedCheque.Word = "Returned Cheque";
            // 
            // ChkShowNewAsDefault
            // 
            this.ChkShowNewAsDefault.Location = new System.Drawing.Point(330, 208);
            this.ChkShowNewAsDefault.Name = "ChkShowNewAsDefault";
            this.ChkShowNewAsDefault.Size = new System.Drawing.Size(163, 33);
            this.ChkShowNewAsDefault.TabIndex = 74;
            // 
            // FrmReturnReceivableCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MyDataSource = "cbpaymnt";
            this.Name = "FrmReturnReceivableCheque";
            this.Text = "FrmReturnReceivableCheque";
            this.Load += new System.EventHandler(this.FrmReturnReceivableCheque_Load);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
