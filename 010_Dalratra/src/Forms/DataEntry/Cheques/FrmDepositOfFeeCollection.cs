/*
 * Builds the fee-collection cheque deposit form on top of FrmCheque. The constructor sets the form
 * key, adjusts the layout, makes the counter account required and hooks Notes changes, and Load
 * prepares the supplier search. An emptied narration is rebuilt from the bank name, two numeric
 * fields and account names.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
namespace Dalratra.Forms.DataEntry.Cheques
{
    public partial class FrmDepositOfFeeCollection : FrmCheque
    {
        /// <summary>
        /// Depost of Cheque in Bank Account
        /// </summary>
        public FrmDepositOfFeeCollection()
        {
            InitializeComponent();
            FormKey = "Feecoll";
            // Runs after FormKey is assigned, so the form's Name becomes "Feecoll".
            this.Name = this.FormKey;
            this.DisableSearches();

            // Modifying Layout
            ChequeEntryForm.FirstPartWidth -= 25;
            // Width moves from the first part to the second, and the form grows by the same 25 to
            // fit.
            ChequeEntryForm.SecondPartWidth += 25;
            Width += 25;
            ChkDeposit.Checked = true;
            SrhCntrAccount.IsNeeded = true;
            this.Notes.TextChanged += new EventHandler(Notes_TextChanged);
        }

        void Notes_TextChanged(object sender, EventArgs e)
        {
            this.ChangeNarration(Notes);
        }

        private void ChangeNarration(Elegant.Ui.TextBox txtNarration)
        {
            // Only blank narrations are regenerated. Assigning Text below raises TextChanged
            // again, but the text is then non-blank, so it returns.
            if (txtNarration.Text.Trim().Length != 0)
                return;

            string narration = "";
            if (ProgramLanguage.IsSecondLang)
            {
                narration = string.Concat(new string[] {
                    "", TxBnkName.Text,
                    "", numericControl3.Number.ToString(),
                    "", NmbValue.Number.ToString(),
                    "", DatabaseValues.AccountName(SrhAccount.Value),
                    "" });
            }
            else
            {
                narration = string.Concat(new string[] {
                    "", TxBnkName.Text,
                    "", numericControl3.Number.ToString(),
                    "", NmbValue.Number.ToString(),
                    "", DatabaseValues.AccountName(SrhAccount.Value),
                    "" });
            }

            // A typed reference replaces the counter account name.
            if (ReferenceText2.Text.Length > 0)
                narration += ReferenceText2.Text;
            else
                narration += DatabaseValues.AccountName(SrhCntrAccount.Value);

            txtNarration.Text = narration;
        }

        private void FrmDepositOfFeeCollection_Load(object sender, EventArgs e)
        {
            this.SetupSearch(SrhSupplier);
        }
    }
}
