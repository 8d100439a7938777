/*
 * Runs a reconciliation form for one account. The caller opens it through ShowMe, which builds the
 * grid columns, fills the account, caption and date fields and hooks the events. After the form
 * loads, and whenever the account changes, LoadBalances fills the balances grid for that account
 * and date, and State reloads the list of stored rows. Saving inserts one record per balance row
 * and cancelling deletes the selected stored row; both then call State. Both loaders use the two
 * format strings that ShowMe reads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Classes;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public partial class FrmReconciliation : XtrForm
    {
        /// <summary>
        /// Date and number formats for every grid cell. They are set in ShowMe before any loader
        /// can run, because the loaders are only hooked up there.
        /// </summary>
        private string dateFormat = "";
        private string valuesFormat = "";

        public FrmReconciliation()
        {
            InitializeComponent();

            // Images
            btnCancel.Image = ProgramResource.BtCancel;
            btnSave.Image = ProgramResource.BtSave2;
        }
        /// <summary>
        /// Uses a translated default caption and today's date, then hands off to the full overload.
        /// </summary>
        public void ShowMe(ICardType Tp,string AcID)
        {
            ShowMe(Tp, AcID, Translator.Term("MAKSED_OPERATIONS"), Functions.Now().Date);
        }
        /// <summary>
        /// Call this once per form: each call adds the columns and event handlers again. State and
        /// LoadBalances find cells by the column keys added here, so a renamed key must be renamed
        /// in both places.
        /// </summary>
        public void ShowMe(ICardType Tp, string AcID, string Cpt, DateTime Tm)
        {
            gridView.Cols.Add("ss_code()", Translator.Term("ss_code()"), 150);
            gridView.Cols.Add("ss_nam_ac_ss", Translator.Term("ss_nam_ac_ss"), 150);
            // The "cu_cod" key holds the date, which State formats with dateFormat and sorts on.
            gridView.Cols.Add("cu_cod", Translator.Term("DATE"), 100);
            gridView.Cols.Add("balance", Translator.Term("balance"), 150);
            gridView.Cols.Add("mloc", Translator.Term("DIFFERENCE"), 150);
            gridView.Cols.Add("dt", Translator.Term("dt"), 200);
            dateFormat = DatabaseProperties.DateFormat;
            valuesFormat = DatabaseProperties.ValuesFormat;
            
            if (Tp == ICardType.NormalAccounts)
            {
                cmbSS_CODE.Word = "NORMAL_ACCOUNTS";
            }
            // A main account is not put into the picker. The picker stays empty, so LoadBalances
            // shows an error and State returns early.
            if (!DatabaseValues.IsMainAccount(AcID))
                cmbSS_CODE.Value = AcID;
            txtDescription.Text = Cpt;
            txtDate.Value = Tm;

            FormLoaded += new System.EventHandler(this.FrmReconciliation_FormLoaded);
            gridView.CurRowChanged += new System.EventHandler(this.gridView_CurRowChanged);
            gridBalances.Cols.Add("ss_code()", Translator.Term("ss_code()"), 150);
            gridBalances.Cols.Add("balance", Translator.Term("BALANCES"), 150);
            gridBalances.Cols.Add("mloc", Translator.Term("DIFFERENCE"), 150);
            cmbSS_CODE.ValueChanged += new System.EventHandler(this.cmbSS_CODE_ValueChanged);
            ShowMe();
            
        }
        private void gridView_CurRowChanged(object sender, System.EventArgs e)
        {
            // Cancel deletes the current row, so it is enabled only while a row is current.
            btnCancel.Enabled = gridView.CurRow != null;
        }
        private void FrmReconciliation_FormLoaded(object sender, System.EventArgs e)
        {
            LoadBalances();
            State();
        }
        /// <summary>
        /// Clears the rows and the sort first, so an early return leaves an empty list. It disables
        /// cancel at the end because no row is current after a reload.
        /// </summary>
        private void State()
        {
            gridView.SortObject.Clear();
            gridView.Rows.Clear();

            // Values shorter than five characters, including empty, count as no account.
            if (cmbSS_CODE.Value.Length < 5) return;

            // The account value goes through SqlText, so a'b becomes 'a''b'.
            string c = "SELECT ss_code()," + cmbSS_CODE.SaveInField + ",ss_nam_ac_ss," + SqlText(cmbSS_CODE.Value) + ",'x',''";

            TBReader Reader = Functions.GetTBReader(c, DataAccessingType.ReadOnly);

            // Sizing the rows to the reader's count keeps indexing by CurrentRowIndex in range.
            gridView.Rows.Count = Reader.Rows.Count;

            while (Reader.Read())
            {
                gridView.Rows[Reader.CurrentRowIndex].Key = Reader["ID"].ToString();
                gridView.Cells[Reader.CurrentRowIndex, "ss_code()"].Value = Reader["SS_CODE"];
                gridView.Cells[Reader.CurrentRowIndex, "ss_nam_ac_ss"].Value = Reader["ss_nam_ac_ss"];
                iGCell Cell3 = gridView.Cells[Reader.CurrentRowIndex, "cu_cod"];
                DateTime DavDate = Functions.CDate(Reader["cu_cod"]);
                Cell3.Value = DavDate.ToString(dateFormat);
                iGCell Cell4 = gridView.Cells[Reader.CurrentRowIndex, "balance"];
                double DavCur = Functions.CNumber(Reader["balance"]);
                Cell4.Value = DavCur.ToString(valuesFormat);

                iGCell Cell5 = gridView.Cells[Reader.CurrentRowIndex, "mloc"];
                DavCur = Functions.CNumber(Reader["mloc"]);
                Cell5.Value = DavCur.ToString(valuesFormat);
                gridView.Cells[Reader.CurrentRowIndex, "dt"].Value = Reader["dt"];
            }
            gridView.SortObject.Add("cu_cod");
            gridView.Sort();
            btnCancel.Enabled = false;
        }
        /// <summary>
        /// Checks the account first, then the date, and shows an error for the first one that is
        /// missing. Otherwise it adds one row per reader row, keyed by AccountNumber.
        /// </summary>
        private void LoadBalances()
        {
            if (Functions.NoText(cmbSS_CODE.Value))
            {
                ShowError(cmbSS_CODE);
            }
            else if (Functions.NoNumber(txtDate.DateValue))
            {
                ShowError(txtDate);
            }
            else
            {
                TBReader Reader = DatabaseValues.AccountCurrenciesBalance(cmbSS_CODE.Value, 0, txtDate.DateValue, false);
                double Balancedd = 0;
                gridBalances.Rows.Clear();
                while (Reader.Read())
                {
                    iGRow row = gridBalances.Rows.Add();
                    row.Key = Functions.CString(Reader["AccountNumber"]);
                    row.Cells["ss_code()"].Value = Functions.CString(Reader["SS_CODE"]);
                    // The balance uses that row's currency rate and passes the date value plus one
                    // as the end point.
                    Balancedd = DatabaseValues.AccountBalance(cmbSS_CODE.Value, Functions.CString(Reader["AccountNumber"]), DatabaseValues.CurrencyRate((Functions.CString(Reader["AccountNumber"]))), 0, txtDate.DateValue + 1);
                    row.Cells["balance"].Value = Balancedd.ToString(valuesFormat);
                    // AuxValue keeps the raw double, and btnSave_Click writes this rather than the
                    // formatted text.
                    row.Cells["balance"].AuxValue = Balancedd;
                    // Credit minus debit: 500 credit and 200 debit gives 300. The leading plus
                    // only marks the sign.
                    Balancedd = +Functions.CNumber(Reader["LocalCreditor"]) - Functions.CNumber(Reader["LocalDebit"]);
                    row.Cells["mloc"].Value = Balancedd.ToString(valuesFormat);
                    row.Cells["mloc"].AuxValue = Balancedd;
                }
            }
        }
        private void btnView_Click(object sender, System.EventArgs e)
        {
            LoadBalances();
        }
        private void btnSave_Click(object sender, System.EventArgs e)
        {

            // Checks in order for balance rows, the account and the date, and reports only the
            // first failure.
            if (gridBalances.Rows.Count < 1)
            {
                Functions.MsgBox("NO_DATA");
            }
            else if (Functions.NoText(cmbSS_CODE.Value))
            {
                ShowError(cmbSS_CODE);
            }
            else if (Functions.NoNumber(txtDate.DateValue))
            {
                ShowError(txtDate);
            }
            else
            {
                // Each balance row becomes a separate insert carrying the row key and both
                // AuxValue numbers.
                foreach (iGRow row in gridBalances.Rows)
                {
                    string Fields = "PERIODICAL_OPERATION_ID," + cmbSS_CODE.SaveInField + ",VALUES";
                    string Values = string.Concat(new string[]
                    {
                        "1378,", Functions.CString(row.Key), ",", SqlText(cmbSS_CODE.Value), ",",
                        SqlText(txtDescription.Text), "4984,", txtDate.DateValue.ToString(), ",5004,",
                        Functions.CString(row.Cells["balance"].AuxValue), ",5004,",
                        Functions.CString(row.Cells["mloc"].AuxValue),
                        Functions.NoText(txtEffect.Text) ? "5360," : "5010" + SqlText(txtEffect.Text) + "1378,"
                    });
                    Dalratra.Classes.Functions.InsertValues(87, Fields, Values, true);
                }
                // Reloads the stored list so the new records show.
                State();
            }
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (gridView.CurRow != null)
            {
                if (Functions.BooleanMessege("CONFIRM_DELETE"))
                {
                    // The key is the ID that State copied from the reader.
                    Functions.ExcuteThis("DELETE FROM PERIODICAL_OPERATIONS WHERE ID = " + Functions.CString(gridView.CurRow.Key));
                }
            }
            // Runs even when nothing was deleted or the confirmation was declined.
            State();
        }
        private void cmbSS_CODE_ValueChanged(object sender, System.EventArgs e)
        {
            // Refreshes balances first, then the stored list.
            LoadBalances();
            State();
        }
        /// <summary>
        /// Wraps the value in single quotes and doubles any quotes inside it. A null value comes
        /// back as null, and string concatenation treats it as empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : "'" + value.Replace("'", "''") + "'";
        }
    }
}
