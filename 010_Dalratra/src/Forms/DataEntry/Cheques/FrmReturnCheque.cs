/*
 * Provides the return-cheque data entry form, built on the shared cheque form. InitializeComponent
 * adds a contra-account search control, and the constructor then sets the translated form key and
 * name, disables searches and makes the inherited contra-account search required. Whenever the
 * notes box becomes blank, its text-changed handler refills it with a narration built from the
 * cheque fields and both account names.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Forms.DataEntry.Cheques
{
    public class FrmReturnCheque : FrmCheque
    {
        #region Data Members
        private System.ComponentModel.IContainer components = null;
        private EnterBySearch SrhContraAccount;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Constructor for Return Cheque Form
        /// </summary>
        public FrmReturnCheque()
        {
            InitializeComponent();
            FormKey = Translator.Term(Translator.TermKeys.Return_Cheque);
            // Runs after InitializeComponent, so the translated key replaces the name assigned
            // there.
            Name = FormKey;
            DisableSearches();
            SrhCntrAccount.IsNeeded = true;
            Notes.TextChanged += new EventHandler(ser_TextChanged);
        } 
        #endregion
        #region Events & Methods

        // Automatic set Narrarion
        void ser_TextChanged(object sender, EventArgs e)
        {
            Narration(Notes);
        }

        private void Narration(Elegant.Ui.TextBox sender)
        {
            // Only empty or whitespace-only notes are replaced, so text the user typed stays
            // untouched.
            if (sender.Text.Trim().Length == 0)
            {
                string Narr = "";
                if (ProgramLanguage.IsSecondLang)
                {
                    // Uses the same fields in the same order as the English branch; each account
                    // name is looked up from its search control's value.
                    Narr = string.Concat(new string[] { "تم استرجاع الشيك ", numericControl3.Number.ToString(), " الى حساب ", NmbValue.Number.ToString(), " خصم من حساب: ", DatabaseValues.AccountName(SrhAccount.Value), " الى حساب: ", DatabaseValues.AccountName(SrhCntrAccount.Value), " من بنك: ", TxBnkName.Text });
                }
                else
                {
                    Narr = string.Concat(new string[] { "Returned Check ", numericControl3.Number.ToString(), " In Account: ", NmbValue.Number.ToString(), " Debited From Account: ", DatabaseValues.AccountName(SrhAccount.Value), " 2 Account: ", DatabaseValues.AccountName(SrhCntrAccount.Value), " From Bank: ", TxBnkName.Text });
                }
                // This raises TextChanged again, but the text is now non-empty, so the handler
                // stops there.
                sender.Text = Narr;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region GUI
        /// <summary>
        /// Set Form Controls and their layout
        /// </summary>
        private void InitializeComponent()
        {
            SrhContraAccount = new EnterBySearch();
            obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            SuspendLayout();
            // Second account
            obdavoPanel1.Controls.Add(SrhContraAccount);
            obdavoPanel1.Controls.SetChildIndex(MySec, 0);
            obdavoPanel1.Controls.SetChildIndex(SrhCntrAccount, 0);
            obdavoPanel1.Controls.SetChildIndex(TxBnkName, 0);
            obdavoPanel1.Controls.SetChildIndex(SrhContraAccount, 0);
            SrhContraAccount.AlwaysSearch = false;
            SrhContraAccount.AutoSave = true;
            SrhContraAccount.ClearOnNew = true;
            SrhContraAccount.DefaultKey = "";
            SrhContraAccount.DefaultValue = "";
            SrhContraAccount.IsNeeded = false;
            SrhContraAccount.Location = new Point(25, 157);
            SrhContraAccount.Name = "SrhCntrAccount";
            SrhContraAccount.OrderByColumn = "";
            SrhContraAccount.RelatedLabel = null;
            SrhContraAccount.ReturnFields = "Acc_No;Acc_Name;Acc_Max";
            SrhContraAccount.SaveInField = "RVC_CNTR_ACC_NO";
            SrhContraAccount.SearchFor = SearchControlType.Accounts;
            SrhContraAccount.SearchIDField = "Acc_No";
            SrhContraAccount.SearchinFields = "Acc_NO;Acc_Name";
            SrhContraAccount.SearchSource = "ACCOUNTS";
            SrhContraAccount.Size = new Size(260, 21);
            SrhContraAccount.MarginLeft = 69;
            SrhContraAccount.MarginRight = 155;
            SrhContraAccount.Value = "";
            SrhContraAccount.Word = "Contra Account";
            // Information
            AutoScaleDimensions = new SizeF((float)6.0, (float)13.0);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(776, 394);
            MyDataSource = "RETURN_CHEQUE";
            Name = "FrmSafeEntry";
            Text = "FrmSafeEntry";
            Controls.SetChildIndex(obdavoPanel1, 0);
            obdavoPanel1.ResumeLayout(false);
            obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
