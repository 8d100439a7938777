/*
 * Deposit-cheque entry form built on FrmCheque. Its constructor disables searches, makes the
 * counter account required and hooks Notes so that an empty note gets a generated summary when
 * focused. When the entry search value changes, it looks up TransData for a PartNo 2 row with that
 * record ID and, if one exists, shows a message and stops; otherwise it loads the cheque through
 * ShowCheque in "Depo" mode.
 */
using System;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Elegant.Ui;

namespace Dalratra.Forms.DataEntry.Cheques
{
    public partial class FrmDepositCheque : Dalratra.Forms.DataEntry.Cheques.FrmCheque
    {
        public FrmDepositCheque()
        {
            InitializeComponent();
            base.FormKey = StringTable.StringLookup.GetString2(932774);
            this.Name = FormKey;
            DisableSearches();
            this.SrhCntrAccount.IsNeeded = true;
            // AC only writes when Notes is blank, so text the user typed is never replaced.
            Notes.Enter += delegate (object c, EventArgs e) { AC(Notes); };
        }
        private void AC(Elegant.Ui.TextBox c)
        {
            if (c.Text.Trim().Length == 0)
            {
                string str = "";
                // The summary joins both amounts, both account names and the bank name; the two
                // branches differ only in separators.
                if (ProgramLanguage.IsSecondLang)
                    str = Convert.ToDouble(numericControl3.Number) + ", ,"
                    + Convert.ToDouble(NmbValue.Number) + ",,"
                    + DatabaseValues.AccountName(SrhAccount.Value) + "\r\n"
                    + ",," + DatabaseValues.AccountName(SrhCntrAccount.Value) + ",,"
                    + TxBnkName.Text;
                else
                    str = Convert.ToDouble(numericControl3.Number) + ",,"
                    + Convert.ToDouble(NmbValue.Number) + ", , "
                    + DatabaseValues.AccountName(SrhAccount.Value) + "\r\n"
                    + ",,, " + DatabaseValues.AccountName(SrhCntrAccount.Value) + ",,"
                    + TxBnkName.Text + " ,";
                c.Text = str;
            }
        }
        private void EnterBySearch1_ValueChanged(object c, EventArgs e)
        {
            // Skipping while a record is shown stops the load itself from triggering another load.
            if (InShowRecord)
                return;
            if (EnterBySearch1.Value.Length > 0 && !InShowRecord)
            {
                long recordId;
                // Non-numeric or empty values skip the duplicate check and still reach ShowCheque.
                if (long.TryParse(EnterBySearch1.Value, out recordId)
                    && Dalratra.Classes.Functions.GetNumber("select * from TransData where RecordID=" + recordId + " and PartNo=2", DataAccessingType.ODBC) > 0)
                {
                    Dalratra.Classes.Functions.MsgBox("هذا الشيك تم تنفيذ الايداع له سابقاً,يمكن استعادة الشيك بحالته السابقة او حذفه");
                    return;
                }
            }
            ShowCheque(EnterBySearch1.Value, "Depo");
        }
    }
}
