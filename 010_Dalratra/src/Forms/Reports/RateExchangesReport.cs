/*
 * A currency balance report. It builds a query that returns one aliased column per currency, fills
 * the report grid with one row per distinct detail code and one cell per currency, and adds a
 * button that opens a journal entry and pre-fills it from the grid. The Currencies property reads
 * the currency codes once and adds a report field for each code. Grid cells, query aliases and
 * journal lines are all keyed by the same cached list and its order. Column setup happens in
 * OnFormReady, grid filling in ReportLoading, and date controls are hidden on Load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataXtra;


namespace Dalratra.Forms.Reports
{
    public partial class RateExchangesReport : FinalReport
    {
        /// <summary>
        /// Cached currency codes. It is filled on the first read of Currencies and never cleared,
        /// so its order fixes both the query aliases and the grid columns.
        /// </summary>
        private List<string> currencies;
        public RateExchangesReport()
        {
            components = null;
            currencies = new List<string>();
            InitializeComponent();
        }
        private void CreateJournalClick(object c, EventArgs e)
        {
            var Journal = (JournalEntry)DatabaseVoids.RunCommand("journalentry");
            var amount = 0.0;
            // Counterpart account code for the first line of each pair when no cost center is
            // chosen.
            var currency = DatabaseProperties.DefaultCurrency;
            var rowIndex = 0;
            // The rows are filled when the journal raises DataRecordNew, not when the button is
            // clicked. Only the first new record is filled.
            bool filled = false;
            Journal.DataRecordNew += delegate(object fsender, EventArgs fe)
                {
                    if (filled) return;
                    filled = true;
                    // Starts at -1 so the first increment before writing lands on grid row 0.
                    rowIndex = -1;
                    for (int reportRow = 0; reportRow < this.ReportGrid.Details.Rows.Count; reportRow++)
                    {
                        if (HasRemain(reportRow))
                        {
                            amount = 0;
                            if (rowIndex > Journal.EntryGrid.Rows.Count - 1) Journal.EntryGrid.Rows.Add();
                            for (int currencyIndex = 0; currencyIndex < Currencies.Count; currencyIndex++)
                            {
                                // Example: a cell of 500 for currency USD gives one line with
                                // Debit and CurrencyDebit 500 and Rate 1. It then gives a USD line
                                // with Credit 500, CurrencyCredit 0.0001 and Rate 500 / 0.0001 =
                                // 5,000,000. A cell of -200 swaps the sides.
                                amount = Functions.CNumber(this.ReportGrid.Details.Cells[reportRow, Currencies[currencyIndex]].Value);
                                if (amount != 0)
                                {
                                    rowIndex++;
                                    // Grows the entry grid until the target row exists,
                                    // renumbering rows after each addition.
                                    while (!(rowIndex < Journal.EntryGrid.Rows.Count)) { Journal.EntryGrid.Rows.Add(); Journal.EntryGrid.SetRowsNumbers(); }
                                    // With no cost center, Code takes the default currency and
                                    // Details_Code takes the detail key. With a cost center, the
                                    // cost center goes in Details_Code and the detail key goes in
                                    // Code.
                                    if (srchCostCenter.IsEmpty)
                                    {
                                        Journal.EntryGrid["Code", rowIndex] = currency;
                                        Journal.EntryGrid["Details_Code", rowIndex] = this.ReportGrid.Details.Rows[reportRow].Key;
                                    }
                                    else
                                    {
                                        Journal.EntryGrid["Details_Code", rowIndex] = srchCostCenter.Value;
                                        Journal.EntryGrid["Code", rowIndex] = this.ReportGrid.Details.Rows[reportRow].Key;

                                    }
                                    if (amount > 0)
                                    {
                                        Journal.EntryGrid["CurrencyDebit", rowIndex] = amount;
                                        Journal.EntryGrid["Debit", rowIndex] = amount;
                                    }
                                    else
                                    {
                                        Journal.EntryGrid["CurrencyCredit", rowIndex] = amount * -1;
                                        Journal.EntryGrid["Credit", rowIndex] = amount * -1;
                                    }
                                    Journal.EntryGrid["Rate", rowIndex] = 1;
                                    rowIndex++;
                                    while (!(rowIndex < Journal.EntryGrid.Rows.Count)) { Journal.EntryGrid.Rows.Add(); Journal.EntryGrid.SetRowsNumbers(); }
                                    Journal.EntryGrid["Details_Code", rowIndex] = this.ReportGrid.Details.Rows[reportRow].Key;
                                    Journal.EntryGrid["Code", rowIndex] = Currencies[currencyIndex];
                                    if (amount > 0)
                                    {
                                        Journal.EntryGrid["CurrencyCredit", rowIndex] = 0.0001;
                                        Journal.EntryGrid["Credit", rowIndex] = amount;
                                    }
                                    else
                                    {
                                        Journal.EntryGrid["CurrencyDebit", rowIndex] = 0.0001;
                                        Journal.EntryGrid["Debit", rowIndex] = amount * -1;
                                    }
                                    Journal.EntryGrid["Rate", rowIndex] = Math.Abs(amount) / 0.0001;
                                }
                            }
                            // rowIndex already points at the last written line, so this increment
                            // plus the one before the next write leaves one unfilled row between
                            // report rows.
                            rowIndex++;
                        }
                    }

                    // Totals are recomputed once, after every line has been written.
                    Journal.SetTotals();
                };
        }

        /// <summary>
        /// Returns true as soon as any currency cell in report row c converts to a non-zero number.
        /// </summary>
        private bool HasRemain(int c)
        {
            foreach (string current in Currencies)
            {
                if (Dalratra.Classes.Functions.CNumber(this.ReportGrid.Details.Cells[c, current].Value) != 0.0)
                {
                    return true;
                }
            }
            return false;
        }
        private List<string> Currencies
        {
            get
            {
                // The load runs only while the list is empty, so a currency table with no rows is
                // queried again on every read.
                if (this.currencies.Count < 1)
                {
                    TBReader r = Functions.GetTBReader("SELECT A.* FROM Currency018 as A", DataAccessingType.DataReader);
                    while (r.Read())
                    {
                        this.currencies.Add(r.GetString("Code"));
                        // Each currency code also becomes a grid column key, which is how
                        // ReportLoading, HasRemain and CreateJournalClick address cells by code.
                        this.AddField(r.GetString("Code"), r.GetString("Name"), true, DatabaseProperties.ValuesFormat);
                    }
                }
                return this.currencies;
            }
        }
        private void ReportLoading(object c, EventArgs e)
        {
            var reader = Functions.GetTBReader(this.BuildQuery(), DataAccessingType.DataTable);
            var dataView = new DataView(reader.Data);
            // One output row per distinct combination of these four columns, which becomes one
            // grid row.
            var details = Classes.Tools.SelectDistinct(dataView, true, new string[]{
				"Details_Code",
				"Details_Type",
				"Card003_Descp",
				"Descp"
			});
            for (int i = 0; i < details.Rows.Count; i++)
            {
                TenTec.Windows.iGridLib.iGRow newRow = this.ReportGrid.Details.Rows.Add();
                newRow.Key = details.Rows[i]["Details_Code"].ToString();
                newRow.Cells["Descp"].Value = details.Rows[i]["Descp"];
                newRow.Cells["Card003_Descp"].Value = details.Rows[i]["Card003_Descp"];
                newRow.Cells["Card003_Type"].Value = details.Rows[i]["Details_Type"];
                for (int j = 0; j < this.Currencies.Count; j++)
                {
                    // Narrows the full result to one detail code and one currency. Only the first
                    // matching row's value is used.
                    dataView.RowFilter = string.Concat(new string[]
					{
						"Details_Code = ",
                        details.Rows[i]["Details_Code"].ToString(),
						" AND Currency='",
                        this.Currencies[j],
						"'"
					});
                    DataTable dataTable = dataView.ToTable();
                    if (dataTable.Rows.Count > 0)
                    {
                        // Alias index j matches index i in BuildQuery because both loops walk the
                        // same cached list in the same order.
                        newRow.Cells[this.Currencies[j]].Value = dataTable.Rows[0]["Indexing_Value" + j.ToString()];
                    }
                }
            }
        }
        private string BuildQuery()
        {
            string str = "SELECT B.*,C.*,C.Date as persianDate";
            for (int i = 0; i < this.Currencies.Count; i++)
            {
                // Example: with balance type "Normal" and currencies USD, EUR this appends ",
                // B.Currency_Normal_USD AS Indexing_Value0, B.Currency_Normal_EUR AS
                // Indexing_Value1".
                str = str + ", B.Currency_" + this.cmbBalanceType.Value + "_" + this.Currencies[i] + " AS Indexing_Value" + i.ToString();
            }
            // Joins the three tables on their codes. The "(1 = 1" lets ExtraConditions append
            // fragments that start with AND.
            return str + " FROM Card003 as A, Journal042 AS C, Details044 As B WHERE C.Code = B.Father AND A.Code = B.Code AND (1 = 1" + this.ExtraConditions() + ")";
        }
        private string ExtraConditions()
        {
            // An empty string adds nothing, so the query has no filter beyond the joins.
            string str = "";
            return str;
        }
        private void OnFormReady(object c, EventArgs e)
        {
            // Only the fixed fields are added here. Currency columns are added when Currencies is
            // first read.
            this.ReportGrid.Details.Cols.Clear();

            this.AddField("Descp", true);
            this.AddField("Card003_Type", "شرح", false);
            this.AddField("Card003_Descp", "کد تفصیل", false);
            // These value members become part of the column names built in BuildQuery.
            this.cmbBalanceType.AddItem("Normal", "تراز ارزها بدون در نظر گرفتن تغییر قیمت");
            this.cmbBalanceType.AddItem("HighPrice", "تراز ارزها با در نظر گرفتن تغییر قیمت کمتر/بیشتر");
            this.cmbBalanceType.AddItem("LowPrice", "تراز ارز/ارزها با در نظر گرفتن تغییر قیمت بالاتر");
            this.cmbBalanceType.SelectedIndex = 0;
            this.cmbBalanceType.IsNeeded = false;
            this.AddRpButton("Currency", "کارت ارز جدید", Dalratra.Classes.ProgramIcons.CardsAccount).Click += new System.EventHandler(this.CreateJournalClick);
        }
        private void HideDateOptions(object c, EventArgs e)
        {
            // The chained assignment sets all three controls to not visible.
            this.CurrencySearch2.Visible = (this.ClosingDate.Visible = (this.FromDate2.Visible = false));
        }
    }
}
