/*
 * Shows the journal lines of one account for one chosen day in a grid and keeps summary totals
 * below it. When the form is shown, a settings row is read and the account, currency and rate
 * controls are set and wired. On load, the grid's query text is rewritten, and date and account
 * changes are hooked to a refresh. Each refresh queries rows filtered by account and day, can put
 * a read-only year-balance row on top, and then recomputes the totals from whatever rows the grid
 * holds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;

using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;

using Dalratra.Controls.VSControls;

using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;


namespace Dalratra.Forms.DataEntry.Accounting {
    public partial class FrmDailyEntries : Dalratra.Forms.InheritsDalratra.DataForm {
        // The entry type this form is opened on: DatabaseVoids sets it when it opens the form.
        public string OP_ID = "";
        // Whether the grid saved by itself when the last edit began (set from the auto-save box; read by nothing).
        private bool autoSaveChecked;
        private void OnValueChanged(object c, EventArgs e) {
            RefreshGridData();
        }

        private void RefreshGridData() {
            // BuildAccountTable returns null for an account value that fails its checks, and that
            // null is passed on to ShowGridData unchanged.
            DataTable table = BuildAccountTable();
            XtrGridTools.ShowGridData(EntriesGrid, table);
            if (ShowBalanceCheckBox.Checked) {
                double valuesYearBalance = DatabaseValues.AccountBalance(AccountSearch.Value, CurrencySearch.Value, RateNumber.Value, 0, eDate.DateValue);
                // The balance row is inserted after the grid is filled, so it sits at index 0
                // above the entries, which the writes below rely on.
                iGRow balanceRow = EntriesGrid.Rows.Insert(0);
                balanceRow.Selectable = iGBool.False;
                balanceRow.ReadOnly = iGBool.True;
                iGCell detailsCell = balanceRow.Cells["Details"];
                iGCell debitCell = balanceRow.Cells["Debit"];
                string balanceText = ProgramLanguage.Term("Year Balance");
                debitCell.Value = balanceText;
                detailsCell.Value = balanceText;
                EntriesGrid.InShow = true;
                // A positive balance goes to Debit. Zero or negative goes to Credit with its sign
                // kept, so -250 shows as -250 under Credit, and Debit then keeps the label text.
                if (valuesYearBalance > 0) EntriesGrid["Debit", 0] = valuesYearBalance;
                else EntriesGrid["Credit", 0] = valuesYearBalance;
                EntriesGrid.InShow = false;
            }
            // Totals are recomputed on every refresh, including when the account check left the
            // grid without data.
            SetTotals();
        }
        
        private void OnFormLoad(object c, EventArgs e) {
            XtrGridTools.CheckShowStatement(EntriesGrid);
            EntriesGrid.RecordGuideField = "QueryId";

            Text = DatabaseValues.EntryName(OP_ID);
            string statement = EntriesGrid.ShowStatement;
            // The marker is searched for in an upper-cased copy, so its case in the statement does
            // not matter. If the marker is absent, IndexOf gives -1 and Substring throws, so the
            // statement must contain it.
            statement = statement.Substring(0, statement.ToUpper().IndexOf(" WHERE Q82.BRANCHID=")) + " Where Q82.BranchId=" + statement.Substring(statement.ToUpper().IndexOf(" WHERE Q82.BRANCHID="));
            // Here the search is also case-insensitive, but the spacing must match exactly,
            // including the double space before WHERE. Without a match this line throws, just as
            // the line above does.
            statement = statement.Substring(0, statement.ToUpper().IndexOf("WHEN EXISTS(SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES  WHERE TABLE_SCHEMA='SAMPLEDB' AND TABLE_NAME='Q52')")) + "WHEN EXISTS(SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES  WHERE TABLE_SCHEMA='SampleDb' AND TABLE_NAME='Q52')  THEN Convert(Nvarchar (Max),  CashFlowBox)+'\\'+Convert(Nvarchar (Max),  CashFlowLine)  ELSE '-  ' END)) Child(Balance)," + statement.Substring(statement.ToUpper().IndexOf("WHEN EXISTS(SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES  WHERE TABLE_SCHEMA='SAMPLEDB' AND TABLE_NAME='Q52')"));
            EntriesGrid.ShowStatement = statement;

            EntriesGrid.NewRowAdded += OnNewRowAdded;

            // When AllowCurrency is set, the currency picker is shown and the FromCurrencyRate
            // column is locked. Otherwise the library helper takes over those columns.
            if (DataReader.GetBoolean("AllowCurrency"))
            {
                CurrencySearch.Visible = true;
                EntriesGrid.Cols["FromCurrencyRate"].CellStyle.ReadOnly = iGBool.True;
            }
            else Dalratra.Controls.ControlsLibraries.AddAccountCurrencyGridLoc(this, EntriesGrid, "Details", "FromCurrencyRate", "CurrencyRate", CurrencySearch,  DataDateControl);
            
            // The handlers are attached before the date is set to today, so that assignment
            // reaches OnValueChanged if it raises ValueChanged.
            eDate.ValueChanged += OnValueChanged;
            AccountSearch.ValueChanged += OnValueChanged;
            eDate.Value = DateTime.Now.Date;
        }
        
        private void OnNewRowAdded(XtrEnterDataGrid sender, RowEventArgs e) { }

        private void InitializeFormData() {
            // OP_ID is written straight into the select list. Only the first row is read, and the
            // result of Read() is not checked.
            DataReader = Functions.GetTBReader("Select " + OP_ID + " SourceTable, Setting from SystemSettings", DataAccessingType.ApplicationReference);
            DataReader.Read();
            CurrencyRateLocker c = new CurrencyRateLocker(RateNumber, CurrencySearch, null);

            AccountSearch.Value = DataReader["MainCurrency"].ToString();
            CurrencySearch.Value = DataReader["CaashCurrency"].ToString();
            // These handlers are attached after the two values above are assigned, so those
            // assignments do not run OnCurrencyChanged or OnRateChanged.
            RateNumber.ValueChanged += OnRateChanged;
            CurrencySearch.ValueChanged += OnCurrencyChanged;
            EntriesGrid.ActiveNewRowEvent = true;
        }

        private void OnRateChanged(object c, EventArgs e) {
            // Editing is allowed only while the rate is above zero.
            EntriesGrid.ReadOnly = !(RateNumber.Value > 0);
        }

        private void OnCurrencyChanged(object c, EventArgs e) {
            // A currency value that reads as zero or less locks the grid. The refresh then
            // recomputes the totals for the new currency.
            EntriesGrid.ReadOnly = CurrencySearch.Value.Val() <= 0;
            RefreshGridData();
        }
        
        private void OnFormShown(object c, EventArgs e) {
            InitializeFormData();
            PrepareGrid();
        }

        private DataTable BuildAccountTable() {
            // Values below 5 are rejected first. A value such as "12.5" passes this check but
            // fails the integer parse below and also returns null.
            if (AccountSearch.Value.Val() < 5) return null;
            long accountId;
            if (!long.TryParse(AccountSearch.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out accountId)) return null;
            // Re-printing the parsed number with the invariant culture puts only digits into the
            // SQL text.
            string accountText = accountId.ToString(CultureInfo.InvariantCulture);
             // A positive DateValue adds the half-open range [DateValue, DateValue + 1), for
             // example 45000 to below 45001. A DateValue of zero or less drops the date filter.
             return Functions.GetTable(EntriesGrid.ShowStatement + " WHERE Q52.AccountId = " + accountText + " AND   MainCashId=" + accountText + " " + (eDate.DateValue > 0 ? " AND   Q41.XDate >= " + eDate.DateValue.ToString() + " AND Q41.XDate < " + (eDate.DateValue + 1).ToString() : "") + " ORDER BY Q41.XDate,Code", DataAccessingType.MainData);
        }

        public void SetTotals() {
            string[] Format = DatabaseProperties.ValuesFormat.Split('.');
            int Decimals = 0;

            // Decimals is the numeric value of the text after the first dot, not its length. A
            // format with no dot gives 0.
            if (Format.Length > 1) Decimals = (int)Format[1].Val();
            double Rate = RateNumber.Value, baseD = 0, baseC = 0, d = 0, c = 0;
            string currency = CurrencySearch.Value;

            // With a rate of zero or less the loop is skipped, so every total below is set to 0.
            if (Rate > 0) {
                for (int i = 0; i < EntriesGrid.Rows.Count; i++) {
                    // Only rows whose Debit plus Credit is above zero and whose Details has text
                    // are counted.
                    if (Functions.CNumber(EntriesGrid.Cells[i, "Debit"].Value) + Functions.CNumber(EntriesGrid.Cells[i, "Credit"].Value) > 0 && !Functions.NoText(EntriesGrid.Cells[i, "Details"].Text)) {
                        if (Functions.NoText(EntriesGrid.Cells[i, "CurrencyRate"].Value)) {
                            // A row with no CurrencyRate is scaled up by the rate. With Rate 4, a
                            // Debit of 100 adds 400 to d. Each term is rounded before it is
                            // summed.
                            d += (Functions.CNumber(EntriesGrid.Cells[i, "Debit"].Value) * Rate).Round(Decimals);
                            c += (Functions.CNumber(EntriesGrid.Cells[i, "Credit"].Value) * Rate).Round(Decimals);
                        } else {
                            d += Functions.CNumber(EntriesGrid.Cells[i, "Debit"].Value).Round(Decimals);
                            c += Functions.CNumber(EntriesGrid.Cells[i, "Credit"].Value).Round(Decimals);
                        }
                        if ( !Functions.NoText(EntriesGrid.Cells[i, "FromCurrencyRate"].Value) && currency == Functions.CString(EntriesGrid.Cells[i, "FromCurrencyRate"].Value)  ){
                            // A row whose FromCurrencyRate equals the selected currency is scaled
                            // down instead. With Rate 4, a Debit of 100 adds 25 to baseD.
                            baseD += (Functions.CNumber(EntriesGrid.Cells[i, "Debit"].Value) / Rate).Round(Decimals);
                            baseC += (Functions.CNumber(EntriesGrid.Cells[i, "Credit"].Value) / Rate).Round(Decimals);
                        } else {
                            baseD += Functions.CNumber(EntriesGrid.Cells[i, "Debit"].Value).Round(Decimals);
                            baseC += Functions.CNumber(EntriesGrid.Cells[i, "Credit"].Value).Round(Decimals);
                        }
                    }
                }
            }
            DebitNumber.Value = baseC;
            CreditNumber.Value = baseD;
            // AmountNumber is baseD minus baseC, and BalanceTotal is d minus c.
            AmountNumber.Value = baseD - baseC;
            BalanceTotal.Value = d - c;
            gridLocker.SetTotals();
        }

        private void OnBeforeCommitEdit(object c, iGBeforeCommitEditEventArgs e) {
            // This handler only copies the checkbox state into the field when an edit is about to
            // commit.
            autoSaveChecked = AutoSaveCheckBox.Checked;
        }

        private void UpdateSelectionStatus(object c, EventArgs e) {
            double ParentValue = 0;
            // A sum is shown only when more than one cell is selected. With one cell or none, the
            // label is cleared.
            if (EntriesGrid.SelectedCells.Count > 1) {
                // Each cell's value is turned to text and then to a number, so cells holding 10
                // and 5.5 add up to 15.5 before formatting.
                foreach (iGCell ite in EntriesGrid.SelectedCells) ParentValue += ite.Value.CString().Val();

                StatusLabel.Text = Dalratra.Classes.ProgramLanguage.Term("Sum") + ": " + ParentValue.ToString(DatabaseProperties.ValuesFormat);
                return;
            }
            StatusLabel.Text = "";
        }

        private void OnRefreshClick(object c, EventArgs e) {
            RefreshGridData();
        }

        private void OnBeforeRowCancel(object c, CancelRowEventArgs e) {
            // Cancelling the row is blocked whenever the shared check says changes are not allowed
            // for this grid at the chosen date.
            e.Cancel = !Dalratra.Classes.PublicMessages.ChangesAllowedForAccountsGrid(EntriesGrid, "Details", "Debit", "Credit", eDate.Value, "XDate");
        }
    }
}
