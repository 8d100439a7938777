/*
 * Builds a report that lists accounts with a figure for each currency, recomputes each figure from
 * the account's own-currency figure and the stored rates, and shows the difference for each
 * currency; it can then turn those differences into a bond entry. ReportWillBeLoad reads the
 * currency list, adds three columns per currency and fills Values with each code and its rate.
 * GetMainAccountsValuesAndAdjustRateToGrids then opens one ledger reader per currency, built by
 * QueryExch and QueryState, plus one account reader, and a 50 ms timer writes one account row per
 * tick through WriteMainAccountValuesToGrid. RunRateExchanges reads the difference columns back
 * from the grid, so it works on whatever rows the last load left. Values, Reader and GetDataTimer
 * are the state these steps share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Tools;


namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Report form whose fixed columns are added in FormReady and whose per-currency columns are
    /// added on each load, so the grid's column keys depend on the currency codes read at that
    /// time.
    /// </summary>
    public class RpRateExchanges : FinalReport
    {
        /// <summary>
        /// Drives the row-by-row fill; it is created on the first load and reused, and it is
        /// stopped before each new load and when the form closes.
        /// </summary>
        private Timer GetDataTimer;
        /// <summary>
        /// Account reader for the current load; each timer tick advances it by one row, and
        /// WriteMainAccountValuesToGrid reads that current row.
        /// </summary>
        private TBReader Reader;
        /// <summary>
        /// One entry per currency: Text is the upper-cased code used as a column key, Number is the
        /// rate read on load, and Object is the ledger reader built by QueryExch. It stays null
        /// until FormReady runs.
        /// </summary>
        private List<StringDoubleObject> Values;
        private IContainer components;
        private XtrSearchData AccountSearch;
        private ObdavoLabel AccountLabel;
        private ObdavoLabel BranchLabel;
        private ObdavoLabel ProjectLabel;
        private ObdavoLabel CostCenterLabel;
        private XtrSearchData BranchSearch;
        private XtrSearchData ProjectSearch;
        private XtrSearchData CostCenterSearch;
        private ObdavoLabel ExchangeAccountLabel;
        /// <summary>
        /// Account that receives the offsetting lines of the generated entry; RunRateExchanges will
        /// not build an entry while it is empty.
        /// </summary>
        private XtrSearchData ExchangeAccountSearch;

        /// <summary>
        /// Adds two context-menu items to the report grid; both act on the Key of the first
        /// selected row, which WriteMainAccountValuesToGrid sets from the account reader.
        /// </summary>
        public RpRateExchanges()
            : base()
        {
            this.GetDataTimer = null;
            this.Reader = null;

            this.Values = null;
            this.components = null;

            this.InitializeComponent();

            this.ReportGrid.AddMenu(StringTable.StringTable.GetString2(700848), StringTable.StringTable.GetString2(145542)).Click += new EventHandler(this.runRateExchangesToolStripMenuItem_Click);
            this.ReportGrid.AddMenu(StringTable.StringTable.GetString2(234662), StringTable.StringTable.GetString2(343724)).Click += new EventHandler(this.runRateExchangesChequesToolStripMenuItem_Click);
        }

        /// <summary>
        /// Runs a command for the selected row's key; does nothing when no row is selected, the
        /// grid has no columns, or the key is empty.
        /// </summary>
        private void runRateExchangesChequesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ReportGrid.Details.SelectedRows.Count > 0 && this.ReportGrid.Details.Cols.Count > 0)
            {
                int fNo = this.ReportGrid.Details.SelectedRows[0].Index;
                if (!Functions.NoText(this.ReportGrid.Details.Rows[fNo].Key))
                    DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(486882), 0, Functions.CString(this.ReportGrid.Details.Rows[fNo].Key), "");
            }
        }

        /// <summary>
        /// Same guard as the other menu handler, but opens the key through ICardType.AllAccounts.
        /// </summary>
        private void runRateExchangesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ReportGrid.Details.SelectedRows.Count > 0 && this.ReportGrid.Details.Cols.Count > 0)
            {
                int fNo = this.ReportGrid.Details.SelectedRows[0].Index;
                if (!Functions.NoText(this.ReportGrid.Details.Rows[fNo].Key))
                    DatabaseVoids.RunCommand(ICardType.AllAccounts, Functions.CString(this.ReportGrid.Details.Rows[fNo].Key));
            }
        }

        /// <summary>
        /// Adds the run button, the four fixed columns and eight option check boxes whose keys are
        /// later read through this[...]. It also removes the base form's second currency search,
        /// sort combo and amount field from their parents so they are not shown.
        /// </summary>
        private void RpRateExchanges_FormReady(object sender, EventArgs e)
        {
            this.AddRpButton(StringTable.StringTable.GetString2(1015634), StringTable.StringTable.GetString2(161382)).Click += new EventHandler(this.RunRateExchanges);

            this.AddField(StringTable.StringTable.GetString2(12554), true);
            this.AddField(StringTable.StringTable.GetString2(12572), StringTable.StringTable.GetString2(302492), false);
            this.AddField(StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(180100), false);
            this.AddField(StringTable.StringTable.GetString2(24432), StringTable.StringTable.GetString2(59092), true);

            // Created here rather than in the constructor; ReportWillBeLoad only clears it, so a
            // load before this handler runs would meet a null list.
            this.Values = new List<StringDoubleObject>();

            this.CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(235720), true);
            this.CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(235762), false);
            this.CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596), true);
            this.CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1015662), StringTable.StringTable.GetString2(1015734), false);
            this.CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1015814), StringTable.StringTable.GetString2(1015866), true);
            this.CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1015924), StringTable.StringTable.GetString2(1015982), true);
            this.CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1016048), StringTable.StringTable.GetString2(1016098), false);
            this.CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1016158), StringTable.StringTable.GetString2(62464), false);

            // The search button is a separate child of the same parent, so it is removed on its
            // own before the search box.
            this.CurrencySearch2.Parent.Controls.Remove(this.CurrencySearch2.searchButton);
            this.CurrencySearch2.Parent.Controls.Remove(this.CurrencySearch2);
            this.SortCombo.Parent.Controls.Remove(this.SortCombo);
            this.AmountField.Parent.Controls.Remove(this.AmountField);
        }

        /// <summary>
        /// Turns the difference columns into a bond entry. Without an exchange account it expands
        /// the options panel and shows a tip on that field. Otherwise it asks the user to pick from
        /// a list read from the database, opens a bond for that choice and fills it when the bond
        /// raises DataRecordNew.
        /// </summary>
        private void RunRateExchanges(object sender, EventArgs e)
        {
            if (this.ExchangeAccountSearch.IsEmpty)
            {
                TabPanel.IsExpand = true;
                TbConsts.IsExpand = true;
                ShowTip(ExchangeAccountSearch, Term(StringTable.StringTable.GetString2(29066)));
            }
            else
            {
                List<StringAndObject> list4 = new List<StringAndObject>();
                // Each row gives a text and value pair for the combo in the input box.
                TBReader reader = Functions.GetTBReader(StringTable.StringTable.GetString2(1016182), DataAccessingType.FillReader);
                while (reader.Read())
                    list4.Add(new StringAndObject(reader.GetString(StringTable.StringTable.GetString2(133820)), reader.GetString(StringTable.StringTable.GetString2(6330))));

                StringAndBool resultBox = Functions.InpuBox(StringTable.StringTable.GetString2(1016372), StringTable.StringTable.GetString2(1016394), "", Dalratra.Forms.Tools.Messages.ValueType.Combo, list4);
                // A cancelled input box opens nothing.
                if (resultBox.BoolValue)
                {
                    object obj2 = DatabaseVoids.RunCommand(CommandType.Bond, resultBox.StringValue, null);
                    // Any result from RunCommand other than an EntryBond is ignored.
                    if (obj2 is EntryBond)
                    {
                        EntryBond ifm = (EntryBond)obj2;
                        ifm.ExtraToSave[StringTable.StringTable.GetString2(14038)] = StringTable.StringTable.GetString2(672070);
                        // The handler stays attached, so this flag limits filling to the first
                        // DataRecordNew; later new records are left empty.
                        bool filled = false;
                        ifm.DataRecordNew += delegate(object fsender, EventArgs fe)
                        {
                            if (filled) return;
                            filled = true;
                            // When this option is on, the offsets are gathered into one total line
                            // at the end instead of one line after each amount.
                            bool IsSer = this[StringTable.StringTable.GetString2(1016158)];
                            ifm.InDate.Value = this.ClosingDate.Value;
                            string currencyStr = "";
                            int i = 0;
                            double Amount = 0D;
                            double totalAmount = 0D;

                            bool a = false;
                            bool Debit = false;
                            // Example for one currency whose rows differ by +3 and -5: the +3 row
                            // goes into the first amount column, the -5 row goes as 5 into the
                            // second, and totalAmount ends at -2.
                            foreach (StringDoubleObject sd in this.Values)
                            {
                                currencyStr = sd.Text + StringTable.StringTable.GetString2(1021052);
                                foreach (iGRow irow in this.ReportGrid.Details.Rows)
                                {
                                    a = false;
                                    // Rounded to five places before the sign test, so a difference
                                    // smaller in size than 0.000005 counts as zero and produces no
                                    // line.
                                    Amount = Math.Round(Functions.CNumber(irow.Cells[currencyStr].Value), 5);
                                    // Summed with its sign before the negation below, so
                                    // totalAmount is the net of all rows across all currencies.
                                    totalAmount += Amount;

                                    // A zero difference writes nothing and does not advance i.
                                    if (Amount > 0D)
                                    {
                                        Debit = false;
                                        ifm.EntryGrid[StringTable.StringTable.GetString2(12530), i] = Amount;
                                        a = true;
                                    }
                                    else if (Amount < 0D)
                                    {
                                        Debit = true;
                                        Amount *= -1;
                                        ifm.EntryGrid[StringTable.StringTable.GetString2(12492), i] = Amount;
                                        a = true;
                                    }

                                    if (a == true)
                                    {
                                        ifm.EntryGrid[StringTable.StringTable.GetString2(11784), i] = sd.Text;
                                        // Every generated line, source and offset alike, carries
                                        // this same rate value.
                                        ifm.EntryGrid[StringTable.StringTable.GetString2(31012), i] = 0.0000000001;
                                        ifm.EntryGrid[StringTable.StringTable.GetString2(83526), i] = irow.Key;
                                        ifm.EntryGrid[StringTable.StringTable.GetString2(13206), i] = Term(StringTable.StringTable.GetString2(540080));
                                        ++i;
                                        // Keeps at least ten spare rows ahead of i by adding 25 at
                                        // a time, which also covers the offset line written next
                                        // at the new i.
                                        if (ifm.EntryGrid.Rows.Count < (i + 10))
                                        {
                                            iGRowCollection rows = ifm.EntryGrid.Rows;
                                            rows.Count = rows.Count + 25;
                                            ifm.EntryGrid.RefreshGrid();
                                        }
                                        // Per-line mode: the same amount goes into the opposite
                                        // column, in the default currency, against the exchange
                                        // account, right after its source line.
                                        if (!IsSer)
                                        {
                                            if (Debit)
                                                ifm.EntryGrid[StringTable.StringTable.GetString2(12530), i] = Amount;
                                            else
                                                ifm.EntryGrid[StringTable.StringTable.GetString2(12492), i] = Amount;

                                            ifm.EntryGrid[StringTable.StringTable.GetString2(11784), i] = DatabaseProperties.DefaultCurrency;
                                            ifm.EntryGrid[StringTable.StringTable.GetString2(31012), i] = 0.0000000001;
                                            ifm.EntryGrid[StringTable.StringTable.GetString2(83526), i] = this.ExchangeAccountSearch.Value;
                                            ifm.EntryGrid[StringTable.StringTable.GetString2(13206), i] = Term(StringTable.StringTable.GetString2(540080));
                                            ++i;
                                        }
                                    }
                                }
                            }
                            // Total mode: a net of -2 is written as 2 in the first amount column,
                            // and a positive net goes into the second, matching the sides the
                            // per-line offsets use. A net of zero adds no line, and this line does
                            // not advance i.
                            if (IsSer && totalAmount != 0)
                            {
                                if (totalAmount < 0D)
                                {
                                    totalAmount *= -1;
                                    ifm.EntryGrid[StringTable.StringTable.GetString2(12530), i] = totalAmount;
                                }
                                else
                                {
                                    ifm.EntryGrid[StringTable.StringTable.GetString2(12492), i] = totalAmount;
                                }
                                ifm.EntryGrid[StringTable.StringTable.GetString2(11784), i] = DatabaseProperties.DefaultCurrency;
                                ifm.EntryGrid[StringTable.StringTable.GetString2(31012), i] = 0.0000000001;
                                ifm.EntryGrid[StringTable.StringTable.GetString2(83526), i] = this.ExchangeAccountSearch.Value;
                                ifm.EntryGrid[StringTable.StringTable.GetString2(13206), i] = Term(StringTable.StringTable.GetString2(540080));
                            }
                            // Recomputes the entry's totals once all lines are written.
                            ifm.SetTotals();
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Builds the rate part of the ledger query for currency c. For the default currency, or
        /// when RateByDate is off, the rate read now is put into the text in the invariant culture,
        /// so 1.25 is written as "1.25" whatever the user's decimal separator. Otherwise c is
        /// placed in the query twice instead of a fixed rate.
        /// </summary>
        private string QueryState(string c)
        {
            bool isDC = Functions.IsEqualString(c, DatabaseProperties.DefaultCurrency);
            string str;

            double l1 = DatabaseValues.CurrencyRate(c);
            str = l1.ToString(System.Globalization.CultureInfo.InvariantCulture);

            string Query;
            if (isDC || !this.RateByDate)
            {
                Query = StringTable.StringTable.GetString2(1016416) + c + StringTable.StringTable.GetString2(1016486) + str.Trim() + StringTable.StringTable.GetString2(701296);
            }
            else
            {
                Query = StringTable.StringTable.GetString2(1016416) + c + StringTable.StringTable.GetString2(1016660) + c + StringTable.StringTable.GetString2(1016858);
            }
            // Both forms of the query get the same wrapping text.
            Query = StringTable.StringTable.GetString2(5004) + Query + StringTable.StringTable.GetString2(701714);
            return Query;
        }

        /// <summary>
        /// Builds the ledger query for currency c. It first builds a filter string q from up to
        /// five conditions, each wrapped in the same opening and closing text. It then combines
        /// QueryState(c), c and q into the final query, using c and q twice each. Empty searches
        /// add nothing, so with no filters q is empty.
        /// </summary>
        private string QueryExch(string c)
        {
            string q = "";
            // BuildCondition comes from the base form; an empty result is skipped.
            string q2 = this.BuildCondition(StringTable.StringTable.GetString2(311664));
            if (!Functions.NoText(q2))
                q = q + StringTable.StringTable.GetString2(19388) + q2 + StringTable.StringTable.GetString2(8254);

            q2 = this.BuildCostCenterCondition(StringTable.StringTable.GetString2(311694));
            if (!Functions.NoText(q2))
                q = q + StringTable.StringTable.GetString2(19388) + q2 + StringTable.StringTable.GetString2(8254);

            if (!CostCenterSearch.IsEmpty)
                q = q + StringTable.StringTable.GetString2(19388) + DatabaseValues.CostCenterCondition(CostCenterSearch.Value, StringTable.StringTable.GetString2(311828)) + StringTable.StringTable.GetString2(8254);

            if (!ProjectSearch.IsEmpty)
                q = q + StringTable.StringTable.GetString2(19388) + DatabaseValues.CostCenterCondition(ProjectSearch.Value, StringTable.StringTable.GetString2(311918)) + StringTable.StringTable.GetString2(8254);

            if (!BranchSearch.IsEmpty)
                q = q + StringTable.StringTable.GetString2(19388) + DatabaseValues.CostCenterCondition(BranchSearch.Value, StringTable.StringTable.GetString2(311996)) + StringTable.StringTable.GetString2(8254);

            string ifsdasdasfa = "";
            ifsdasdasfa = StringTable.StringTable.GetString2(1016918) + this.QueryState(c) + StringTable.StringTable.GetString2(1018212) + c + StringTable.StringTable.GetString2(1378) + q + StringTable.StringTable.GetString2(1018624) + c + StringTable.StringTable.GetString2(1378) + q + StringTable.StringTable.GetString2(1019380);
            return ifsdasdasfa;
        }

        /// <summary>
        /// Runs before each load. For each currency read, it adds three columns keyed by the
        /// upper-cased code, the code plus one suffix, and the code plus another. It records the
        /// code with its rate, passing the closing date, and then starts the account fill.
        /// </summary>
        private void RpRateExchanges_ReportWillBeLoad(object sender, CancelEventArgs e)
        {
            TBReader rdr = Functions.GetTBReader(StringTable.StringTable.GetString2(1021078), DataAccessingType.FillReader);
            // Cleared on each load so readers and rates from an earlier load are dropped.
            this.Values.Clear();
            while (rdr.Read())
            {
                this.AddField(rdr.GetString(StringTable.StringTable.GetString2(6330)).ToUpper(), rdr.GetString(StringTable.StringTable.GetString2(12672)) + StringTable.StringTable.GetString2(15314) + Term(StringTable.StringTable.GetString2(1021146)), true, false, DatabaseProperties.ValuesFormat);
                this.AddField(rdr.GetString(StringTable.StringTable.GetString2(6330)).ToUpper() + StringTable.StringTable.GetString2(1021032), rdr.GetString(StringTable.StringTable.GetString2(12672)) + StringTable.StringTable.GetString2(15314) + Term(StringTable.StringTable.GetString2(449980)), true, false, DatabaseProperties.ValuesFormat);
                this.AddField(rdr.GetString(StringTable.StringTable.GetString2(6330)).ToUpper() + StringTable.StringTable.GetString2(1021052), rdr.GetString(StringTable.StringTable.GetString2(12672)) + StringTable.StringTable.GetString2(15314) + Term(StringTable.StringTable.GetString2(1021180)), true, false, DatabaseProperties.ValuesFormat);
                // The reader slot is left null here and filled in
                // GetMainAccountsValuesAndAdjustRateToGrids; Number becomes HalfC or the divisor
                // in WriteMainAccountValuesToGrid.
                this.Values.Add(new StringDoubleObject(rdr.GetString(StringTable.StringTable.GetString2(6330)).ToUpper(), DatabaseValues.CurrencyRate(rdr.GetString(StringTable.StringTable.GetString2(6330)), "", (int)this.ClosingDate.DateValue), null));
            }
            this.GetMainAccountsValuesAndAdjustRateToGrids();
        }

        /// <summary>
        /// Prepares one ledger reader per currency and the account reader, then hands the account
        /// rows to the timer. If the account reader has no rows, it returns before showing the
        /// progress bar or starting the timer.
        /// </summary>
        private void GetMainAccountsValuesAndAdjustRateToGrids()
        {
            if (this.GetDataTimer == null)
            {
                this.GetDataTimer = new Timer();
                this.GetDataTimer.Tick += new EventHandler(this.GetDataTimer_Tick);
                this.GetDataTimer.Interval = 50;
            }
            // Stopped so an unfinished fill from an earlier load does not keep running; it
            // restarts below only when the new account reader has rows.
            this.GetDataTimer.Stop();

            for (int i = 0; i < this.Values.Count; i++)
            {
                StringDoubleObject sdo = this.Values[i];
                string query = this.QueryExch(sdo.Text);
                sdo.Object = Functions.GetTBReader(query, DataAccessingType.Default);
                // Written back into the list so the new reader holds even if StringDoubleObject is
                // a value type.
                this.Values[i] = sdo;
            }
            // Each enabled account filter is passed through WrapWithWildcards into Qm, which then
            // goes between the fixed parts of the account query.
            string Qm = "";
            if (!this.AccountSearch.IsEmpty)
                this.WrapWithWildcards(ref Qm, DatabaseValues.AccountCondition(this.AccountSearch.Value, StringTable.StringTable.GetString2(1019762)));
            if (this[StringTable.StringTable.GetString2(1015662)])
                this.WrapWithWildcards(ref Qm, StringTable.StringTable.GetString2(1019794));
            if (this[StringTable.StringTable.GetString2(1015814)])
                this.WrapWithWildcards(ref Qm, StringTable.StringTable.GetString2(1019856) + DatabaseProperties.DefaultCurrency + StringTable.StringTable.GetString2(1378));

            // Reader stays open across timer ticks; its Count sets the progress bar maximum.
            this.Reader = Functions.GetTBReader(StringTable.StringTable.GetString2(1019900) + Qm + StringTable.StringTable.GetString2(1020780), DataAccessingType.Default);
            if (this.Reader.Count == 0) return;
            this.LoadingProgressBar.Visible = true;
            this.LoadingProgressBar.Value = 0;
            this.LoadingProgressBar.Maximum = this.Reader.Count;
            this.GetDataTimer.Start();
        }

        /// <summary>
        /// Writes one account row every 50 ms so the form stays responsive between rows, and stops
        /// the timer once the reader has no more rows.
        /// </summary>
        private void GetDataTimer_Tick(object sender, EventArgs e)
        {
            if (!this.Reader.Read())
            {
                this.GetDataTimer.Stop();
                return;
            }
            this.WriteMainAccountValuesToGrid();
        }

        /// <summary>
        /// Adds a grid row for the current account. For the currency that equals the account row's
        /// currency column, the ledger figure fills both value cells, the difference is set to 0,
        /// and the cells are highlighted. Other currencies get their ledger figure and are
        /// recomputed after the loop.
        /// </summary>
        private void WriteMainAccountValuesToGrid()
        {
            iGRow row = this.ReportGrid.Details.Rows.Add();
            row.Key = this.Reader.GetString(StringTable.StringTable.GetString2(6330));
            row.Cells[StringTable.StringTable.GetString2(12572)].Value = this.Reader[StringTable.StringTable.GetString2(49420)];
            row.Cells[StringTable.StringTable.GetString2(12598)].Value = this.Reader[StringTable.StringTable.GetString2(12598)];
            row.Cells[StringTable.StringTable.GetString2(12554)].Value = this.Reader[StringTable.StringTable.GetString2(719456)];
            row.Cells[StringTable.StringTable.GetString2(24432)].Value = this.Reader[StringTable.StringTable.GetString2(1020946)];

            iGRowCellCollection cells = row.Cells;
            List<StringAndDouble> others = new List<StringAndDouble>();

            double HalfD = 0D;
            double HalfC = 0D;
            TBReader reader;
            TBReader ledger;
            double Amount;
            bool b;
            Color c;
            // Only entries whose reader was built are read; a currency with no ledger row for this
            // account leaves its cells empty.
            foreach (StringDoubleObject sd in this.Values)
            {
                if (sd.Object is TBReader)
                {
                    reader = (TBReader)sd.Object;
                    // Narrows the currency's reader to the current account's key.
                    ledger = reader.GetTBReader(StringTable.StringTable.GetString2(186942) + this.Reader.GetString(StringTable.StringTable.GetString2(6330)) + StringTable.StringTable.GetString2(1378));
                    if (ledger.Read())
                    {
                        if (Functions.IsEqualString(sd.Text, this.Reader[StringTable.StringTable.GetString2(1020988)]))
                        {
                            cells[sd.Text + StringTable.StringTable.GetString2(1021032)].Value = ledger[StringTable.StringTable.GetString2(33276)];
                            HalfC = sd.Number;
                            HalfD = ledger.GetDouble(StringTable.StringTable.GetString2(33276));
                            cells[sd.Text].Value = HalfD;
                            cells[sd.Text + StringTable.StringTable.GetString2(1021052)].Value = 0;
                            cells[sd.Text + StringTable.StringTable.GetString2(1021052)].BackColor = c = SystemColors.Info;
                            cells[sd.Text].BackColor = c;
                            cells[sd.Text + StringTable.StringTable.GetString2(1021032)].BackColor = c;
                        }
                        else if (!this[StringTable.StringTable.GetString2(1015924)] || Functions.IsEqualString(DatabaseProperties.DefaultCurrency, sd.Text))
                        {
                            cells[sd.Text + StringTable.StringTable.GetString2(1021032)].Value = ledger[StringTable.StringTable.GetString2(33276)];
                            others.Add(new StringAndDouble(sd.Text, sd.Number));
                        }
                    }
                }
            }
            // Runs after the loop so HalfC and HalfD are known whatever order the currencies come
            // in. Example: an own-currency rate of 1.5 and a figure of 200 give 300. Another
            // currency with rate 2 is then expected at 150, and a ledger figure of 160 leaves a
            // difference of 10. If no currency matched, HalfC and HalfD stay 0 and each difference
            // equals the ledger figure.
            Amount = 0D;
            // b starts from an option, and any difference that is not zero at three decimals
            // clears it. With the option on, a row whose differences are all zero is removed.
            b = this[StringTable.StringTable.GetString2(1016048)];
            foreach (StringAndDouble sd in others)
            {
                Amount = HalfC * HalfD / sd.Value;
                cells[sd.Txt].Value = Amount;
                cells[sd.Txt + StringTable.StringTable.GetString2(1021052)].Value = Functions.CNumber(cells[sd.Txt + StringTable.StringTable.GetString2(1021032)].Value) - Amount;

                // Rounded to three places, so a difference of 0.0004 counts as zero and is not
                // highlighted.
                if (Math.Round(Functions.CNumber(cells[sd.Txt + StringTable.StringTable.GetString2(1021052)].Value), 3) != 0D)
                {
                    b = false;
                    cells[sd.Txt + StringTable.StringTable.GetString2(1021052)].BackColor = c = Color.MistyRose;
                    cells[sd.Txt].BackColor = c;
                    cells[sd.Txt + StringTable.StringTable.GetString2(1021032)].BackColor = c;
                }
            }
            if (b)
                this.ReportGrid.Details.Rows.RemoveAt(row.Index);
            // Advanced for removed rows too, so the bar still reaches Reader.Count.
            this.LoadingProgressBar.Value++;
        }

        /// <summary>
        /// Stops the timer so no tick writes rows after the form has closed.
        /// </summary>
        private void RpRateExchanges_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.StopTimer();
        }

        /// <summary>
        /// Does nothing when no load has created the timer yet.
        /// </summary>
        private void StopTimer()
        {
            if (this.GetDataTimer != null)
                this.GetDataTimer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the exchange account, account, cost centre, project and branch searches with
        /// their labels inside TbConsts, and styles the inherited panels. It also wires FormReady,
        /// ReportWillBeLoad and FormClosed to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.AccountSearch = new XtrSearchData();
            this.AccountLabel = new ObdavoLabel();
            this.CostCenterSearch = new XtrSearchData();
            this.CostCenterLabel = new ObdavoLabel();
            this.ProjectSearch = new XtrSearchData();
            this.ProjectLabel = new ObdavoLabel();
            this.BranchSearch = new XtrSearchData();
            this.BranchLabel = new ObdavoLabel();
            this.ExchangeAccountLabel = new ObdavoLabel();
            this.ExchangeAccountSearch = new XtrSearchData();
            this.TbConsts.SuspendLayout();
            ((ISupportInitialize)this.TbReport).BeginInit();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.ExchangeAccountLabel);
            this.TbConsts.Controls.Add(this.ExchangeAccountSearch);
            this.TbConsts.Controls.Add(this.BranchLabel);
            this.TbConsts.Controls.Add(this.ProjectLabel);
            this.TbConsts.Controls.Add(this.CostCenterLabel);
            this.TbConsts.Controls.Add(this.BranchSearch);
            this.TbConsts.Controls.Add(this.AccountLabel);
            this.TbConsts.Controls.Add(this.ProjectSearch);
            this.TbConsts.Controls.Add(this.CostCenterSearch);
            this.TbConsts.Controls.Add(this.AccountSearch);
            this.TbConsts.CustomColors.BackColor = SystemColors.Window;
            this.TbConsts.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            this.TbConsts.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionText = SystemColors.ControlText;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = SystemColors.Control;
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            this.TbConsts.Size = new Size(286, 438);
            this.TbConsts.Controls.SetChildIndex(this.AccountSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.CostCenterSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.ProjectSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.AccountLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.BranchSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.CostCenterLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.ProjectLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.BranchLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.ExchangeAccountSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.ExchangeAccountLabel, 0);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.CustomColors.BackColor = SystemColors.Window;
            this.TbMoreOptions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionText = SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = SystemColors.Control;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new Point(0, 151);
            this.OptionsGroup.Size = new Size(804, 629);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = SystemColors.Window;
            this.TbConditions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            this.TbConditions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionText = SystemColors.ControlText;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = SystemColors.Control;
            this.TbConditions.Size = new Size(286, 385);
            // 
            // ChkPrintOptions
            // 
            this.ChkPrintOptions.Size = new Size(271, 0);
            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = SystemColors.Window;
            this.GrOthers.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            this.GrOthers.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionText = SystemColors.ControlText;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.InnerBorderColor = SystemColors.Control;
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new Size(804, 607);
            // 
            // Preview
            // 
            this.Preview.Location = new Point(4, 159);
            this.Preview.Size = new Size(796, 619);
            // 
            // GrExlExport
            // 
            this.GrExlExport.Size = new Size(848, 688);
            // 
            // ChkFields
            // 
            this.ChkFields.Size = new Size(284, 0);
            // 
            // AccountSearch
            // 
            this.AccountSearch.ClearOnNew = true;
            this.AccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.AccountSearch.DefaultValue = "";
            this.AccountSearch.Guid = StringTable.StringTable.GetString2(1021216);
            this.AccountSearch.IsNeeded = false;
            this.AccountSearch.IsUnique = false;
            this.AccountSearch.KeyField = "";
            this.AccountSearch.Location = new Point(11, 108);
            this.AccountSearch.MaxLength = 256;
            this.AccountSearch.Name = StringTable.StringTable.GetString2(89806);
            this.AccountSearch.RelatedLabel = null;
            this.AccountSearch.SaveInField = "";
            this.AccountSearch.SearchAutoType = ICardType.AllAccounts;
            this.AccountSearch.SearchCondition = "";
            this.AccountSearch.SearchType = SearchType.Normal;
            this.AccountSearch.Size = new Size(229, 21);
            this.AccountSearch.TabIndex = 32;
            this.AccountSearch.Text = StringTable.StringTable.GetString2(8186);
            this.AccountSearch.TextBoxWidth = 223;
            this.AccountSearch.Value = "";
            this.AccountSearch.ValueEquation = "";
            this.AccountSearch.Word = "";
            // 
            // AccountLabel
            // 
            this.AccountLabel.Guid = StringTable.StringTable.GetString2(1021292);
            this.AccountLabel.Location = new Point(7, 92);
            this.AccountLabel.Name = StringTable.StringTable.GetString2(44392);
            this.AccountLabel.Size = new Size(177, 14);
            this.AccountLabel.TabIndex = 33;
            this.AccountLabel.Text = StringTable.StringTable.GetString2(12554);
            this.AccountLabel.Word = StringTable.StringTable.GetString2(12554);
            // 
            // CostCenterSearch
            // 
            this.CostCenterSearch.ClearOnNew = true;
            this.CostCenterSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.CostCenterSearch.DefaultValue = "";
            this.CostCenterSearch.Guid = StringTable.StringTable.GetString2(1021368);
            this.CostCenterSearch.IsNeeded = false;
            this.CostCenterSearch.IsUnique = false;
            this.CostCenterSearch.KeyField = "";
            this.CostCenterSearch.Location = new Point(11, 147);
            this.CostCenterSearch.MaxLength = 256;
            this.CostCenterSearch.Name = StringTable.StringTable.GetString2(32724);
            this.CostCenterSearch.RelatedLabel = this.CostCenterLabel;
            this.CostCenterSearch.SaveInField = "";
            this.CostCenterSearch.SearchAutoType = ICardType.CostCenters;
            this.CostCenterSearch.SearchCondition = "";
            this.CostCenterSearch.SearchType = SearchType.Normal;
            this.CostCenterSearch.Size = new Size(229, 21);
            this.CostCenterSearch.TabIndex = 32;
            this.CostCenterSearch.Text = StringTable.StringTable.GetString2(8186);
            this.CostCenterSearch.TextBoxWidth = 223;
            this.CostCenterSearch.Value = "";
            this.CostCenterSearch.ValueEquation = "";
            this.CostCenterSearch.Word = "";
            // 
            // CostCenterLabel
            // 
            this.CostCenterLabel.Guid = StringTable.StringTable.GetString2(1021444);
            this.CostCenterLabel.Location = new Point(7, 131);
            this.CostCenterLabel.Name = StringTable.StringTable.GetString2(54748);
            this.CostCenterLabel.Size = new Size(177, 14);
            this.CostCenterLabel.TabIndex = 33;
            this.CostCenterLabel.Text = StringTable.StringTable.GetString2(32698);
            this.CostCenterLabel.Word = StringTable.StringTable.GetString2(32698);
            // 
            // ProjectSearch
            // 
            this.ProjectSearch.ClearOnNew = true;
            this.ProjectSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.ProjectSearch.DefaultValue = "";
            this.ProjectSearch.Guid = StringTable.StringTable.GetString2(1021520);
            this.ProjectSearch.IsNeeded = false;
            this.ProjectSearch.IsUnique = false;
            this.ProjectSearch.KeyField = "";
            this.ProjectSearch.Location = new Point(11, 186);
            this.ProjectSearch.MaxLength = 256;
            this.ProjectSearch.Name = StringTable.StringTable.GetString2(48308);
            this.ProjectSearch.RelatedLabel = this.ProjectLabel;
            this.ProjectSearch.SaveInField = "";
            this.ProjectSearch.SearchAutoType = ICardType.Projects;
            this.ProjectSearch.SearchCondition = "";
            this.ProjectSearch.SearchType = SearchType.Normal;
            this.ProjectSearch.Size = new Size(229, 21);
            this.ProjectSearch.TabIndex = 32;
            this.ProjectSearch.Text = StringTable.StringTable.GetString2(8186);
            this.ProjectSearch.TextBoxWidth = 223;
            this.ProjectSearch.Value = "";
            this.ProjectSearch.ValueEquation = "";
            this.ProjectSearch.Word = "";
            // 
            // ProjectLabel
            // 
            this.ProjectLabel.Guid = StringTable.StringTable.GetString2(1021596);
            this.ProjectLabel.Location = new Point(7, 170);
            this.ProjectLabel.Name = StringTable.StringTable.GetString2(55036);
            this.ProjectLabel.Size = new Size(177, 14);
            this.ProjectLabel.TabIndex = 33;
            this.ProjectLabel.Text = StringTable.StringTable.GetString2(36596);
            this.ProjectLabel.Word = StringTable.StringTable.GetString2(36596);
            // 
            // BranchSearch
            // 
            this.BranchSearch.ClearOnNew = true;
            this.BranchSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.BranchSearch.DefaultValue = "";
            this.BranchSearch.Guid = StringTable.StringTable.GetString2(1021672);
            this.BranchSearch.IsNeeded = false;
            this.BranchSearch.IsUnique = false;
            this.BranchSearch.KeyField = "";
            this.BranchSearch.Location = new Point(11, 225);
            this.BranchSearch.MaxLength = 256;
            this.BranchSearch.Name = StringTable.StringTable.GetString2(48210);
            this.BranchSearch.RelatedLabel = this.BranchLabel;
            this.BranchSearch.SaveInField = "";
            this.BranchSearch.SearchAutoType = ICardType.Branches;
            this.BranchSearch.SearchCondition = "";
            this.BranchSearch.SearchType = SearchType.Normal;
            this.BranchSearch.Size = new Size(229, 21);
            this.BranchSearch.TabIndex = 32;
            this.BranchSearch.Text = StringTable.StringTable.GetString2(8186);
            this.BranchSearch.TextBoxWidth = 223;
            this.BranchSearch.Value = "";
            this.BranchSearch.ValueEquation = "";
            this.BranchSearch.Word = "";
            // 
            // BranchLabel
            // 
            this.BranchLabel.Guid = StringTable.StringTable.GetString2(1021748);
            this.BranchLabel.Location = new Point(7, 209);
            this.BranchLabel.Name = StringTable.StringTable.GetString2(54484);
            this.BranchLabel.Size = new Size(177, 14);
            this.BranchLabel.TabIndex = 33;
            this.BranchLabel.Text = StringTable.StringTable.GetString2(36484);
            this.BranchLabel.Word = StringTable.StringTable.GetString2(36484);
            // 
            // ExchangeAccountLabel
            // 
            this.ExchangeAccountLabel.Guid = StringTable.StringTable.GetString2(1021824);
            this.ExchangeAccountLabel.Location = new Point(7, 34);
            this.ExchangeAccountLabel.Name = StringTable.StringTable.GetString2(56976);
            this.ExchangeAccountLabel.Size = new Size(177, 14);
            this.ExchangeAccountLabel.TabIndex = 35;
            this.ExchangeAccountLabel.Text = StringTable.StringTable.GetString2(65976);
            this.ExchangeAccountLabel.Word = StringTable.StringTable.GetString2(65976);
            // 
            // ExchangeAccountSearch
            // 
            this.ExchangeAccountSearch.ClearOnNew = true;
            this.ExchangeAccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.ExchangeAccountSearch.DefaultValue = "";
            this.ExchangeAccountSearch.Guid = StringTable.StringTable.GetString2(1021900);
            this.ExchangeAccountSearch.IsNeeded = false;
            this.ExchangeAccountSearch.IsUnique = false;
            this.ExchangeAccountSearch.KeyField = "";
            this.ExchangeAccountSearch.Location = new Point(11, 50);
            this.ExchangeAccountSearch.MaxLength = 256;
            this.ExchangeAccountSearch.Name = StringTable.StringTable.GetString2(1021976);
            this.ExchangeAccountSearch.RelatedLabel = this.ExchangeAccountLabel;
            this.ExchangeAccountSearch.SaveInField = "";
            this.ExchangeAccountSearch.SearchAutoType = ICardType.NormalAccounts;
            this.ExchangeAccountSearch.SearchCondition = "";
            this.ExchangeAccountSearch.SearchType = SearchType.Normal;
            this.ExchangeAccountSearch.Size = new Size(229, 21);
            this.ExchangeAccountSearch.TabIndex = 34;
            this.ExchangeAccountSearch.Text = StringTable.StringTable.GetString2(8186);
            this.ExchangeAccountSearch.TextBoxWidth = 223;
            this.ExchangeAccountSearch.Value = "";
            this.ExchangeAccountSearch.ValueEquation = "";
            this.ExchangeAccountSearch.Word = "";
            // 
            // RpRateExchanges
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(804, 780);
            this.LoadBills = false;
            this.LoadEnteries = false;
            this.Text = StringTable.StringTable.GetString2(1021992);
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = StringTable.StringTable.GetString2(285596);
            this.FormClosed += new FormClosedEventHandler(this.RpRateExchanges_FormClosed);
            this.FormReady += new EventHandler(this.RpRateExchanges_FormReady);
            this.ReportWillBeLoad += new CancelEventHandler(this.RpRateExchanges_ReportWillBeLoad);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            ((ISupportInitialize)this.TbReport).EndInit();
            this.ResumeLayout(false);
        }

        // The cost-centre piece QueryExch adds before the CostCenterSearch condition; nothing shows which choice it reads, so it gives no condition.
        private string BuildCostCenterCondition(string field)
        {
            return "";
        }
    }
}
