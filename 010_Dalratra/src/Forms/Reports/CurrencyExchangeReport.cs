/*
 * Builds a currency exchange report. It lays out a grid of grouped column bands, then fetches the
 * selected currency's transactions through ReportQuery and ReportCondition. Each transaction
 * becomes one row carrying the running currency balance; each sale row also gets four
 * cost-and-profit valuations. FormReady builds the columns and then the field choices that toggle
 * each three-column band, and the ReportWillBeLoadInThread handler runs MakeReport. The shared
 * LoadingFile flag stops the checkbox handler and the column-visibility handler from re-triggering
 * each other. Two grid menu items run database commands for the key of the first selected row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Report form derived from FinalReport. It adds cost center and account filters to the
    /// constants tab, and its report grid holds the bought, sold, balance and valuation bands.
    /// </summary>
    public class CurrencyExchangeReport : FinalReport
    {

        /// <summary>
        /// Designer container; it stays null unless assigned, and Dispose only releases it when it
        /// is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Optional cost center filter. When it has a value, ReportCondition adds it to the query.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData EdtCostCenter;
        private Dalratra.Controls.Ribbon.ObdavoLabel ObdavoLabel4;
        private Dalratra.Controls.Ribbon.ObdavoLabel ObdavoLabel1;
        /// <summary>
        /// Account filter, marked IsNeeded. When it has a value, it adds a query condition and a
        /// report header line.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData EdtAccountCode;

        /// <summary>
        /// Re-entrancy guard shared by Details_ColVisibleChanged and ChkFields_ItemChecked. While
        /// either handler is changing the other's state, the other returns at once.
        /// </summary>
        bool LoadingFile;

        /// <summary>
        /// The flag and container are reset before InitializeComponent, because InitializeComponent
        /// wires the form events that later use them.
        /// </summary>
        public CurrencyExchangeReport()
        {
            LoadingFile = false;
            components = null;
            InitializeComponent();

            InstanceHolder67.Apply(ValidatorHolder.Get(ReportGrid.Details, ValidatorHolder.Primary), false, InstanceHolder67.Slot01);
            InstanceHolder67.Apply(ReportGrid, true, InstanceHolder67.Slot04);
            // Both grid menu items act only on the first selected row's key; see the two handlers
            // below.
            ReportGrid.AddMenu(Strings.GetString2(234662), Strings.GetString2(234682)).Click += new EventHandler(Fill_Data_Handler);
            ReportGrid.AddMenu(Strings.GetString2(234720), Strings.GetString2(234740)).Click += new EventHandler(Mvd_Handler);
        }

        /// <summary>
        /// Menu handler that tries two lookups for the selected row's key. It runs one command when
        /// the first lookup finds a value, and otherwise a second command using a value and name
        /// resolved by the fallback lookups.
        /// </summary>
        private void Mvd_Handler(object c, EventArgs e)
        {
            // Nothing happens when no row is selected or the columns have not been defined yet;
            // only SelectedRows[0] is used.
            if (ReportGrid.Details.SelectedRows.Count > 0 && ReportGrid.Details.Cols.Count > 0)
            {
                // The spacer and total rows appended by MakeReport are given no key.
                if (!Functions.NoText(ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Key))
                {
                    string Code1 = Functions.CString(ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Key);
                    string Zone = "";
                    if (Code1.Length > 0)
                    {
                        // The key is escaped by SqlValue before being placed in the query text. A
                        // non-empty result is passed as the command's last argument.
                        Zone = Functions.GetString(string.Concat(Strings.GetString2(234788), SqlValue(Code1), Strings.GetString2(1378)), DataAccessingType.TelerikOpenAccessQuery);
                        if (Zone.Length > 0)
                            DatabaseVoids.RunCommand(Strings.GetString2(234884), 0, "", Zone);
                        else
                        {
                            // Fallback lookup, used only when the first lookup returned an empty
                            // string; if it is also empty, nothing runs.
                            Zone = Functions.GetString(string.Concat(Strings.GetString2(234910), SqlValue(Code1), Strings.GetString2(1378)), DataAccessingType.TelerikOpenAccessQuery);
                            if (Zone.Length > 0)
                            {
                                // Resolves a name for the fallback value, which the second command
                                // receives as its third argument next to the value itself.
                                string zoneName = Functions.GetString(string.Concat(Strings.GetString2(235006), SqlValue(Zone), Strings.GetString2(1378)), DataAccessingType.TelerikOpenAccessQuery);
                                DatabaseVoids.RunCommand(Strings.GetString2(27440), 0, zoneName, Zone);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Menu handler that runs a single command with the selected row's key as its third
        /// argument and an empty last argument.
        /// </summary>
        private void Fill_Data_Handler(object c, EventArgs e)
        {
            if (ReportGrid.Details.SelectedRows.Count > 0 && ReportGrid.Details.Cols.Count > 0)
            {
                if (!Functions.NoText(ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Key))
                {
                    DatabaseVoids.RunCommand(Strings.GetString2(235102), 0, Functions.CString(ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Key), "");
                }
            }
        }

        /// <summary>
        /// Defines the report columns in a fixed order that the header spans below rely on by
        /// index. Index 0 is the date, 1-3 bought, 5-7 sold, 9 balance, 10-12, 14-16, 18-20 and
        /// 22-24 the four valuation bands, and 26-27 the trailing fields. Indices 4, 8, 13, 17, 21
        /// and 25 are hidden separators. Inserting or removing a column shifts every index used in
        /// the header code.
        /// </summary>
        private void DefineDetailsDataSource()
        {
            // Clearing first keeps a repeated call from duplicating columns.
            ReportGrid.Details.Cols.Clear();
            ReportGrid.Details.DefaultCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
            AddField(Strings.GetString2(31606), Strings.GetString2(31606), true, DatabaseProperties.DateFormat);
            ReportGrid.AddCol(Strings.GetString2(65866), Translator.Term(Strings.GetString2(65866)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235130), Translator.Term(Strings.GetString2(90522)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235154), Translator.Term(Strings.GetString2(12134)), 85, DatabaseProperties.ValuesFormat);
            // Hidden separator column; it still takes a column index, which is why the next band
            // starts at 5.
            ReportGrid.Details.Cols.Add(Strings.GetString2(235178), Strings.GetString2(235178)).Visible = false;
            ReportGrid.AddCol(Strings.GetString2(65880), Translator.Term(Strings.GetString2(65880)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235186), Translator.Term(Strings.GetString2(90522)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235212), Translator.Term(Strings.GetString2(12134)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.Details.Cols.Add(Strings.GetString2(235238), Strings.GetString2(235238)).Visible = false;
            AddField(Strings.GetString2(33276), Strings.GetString2(33276), true, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(191494), Translator.Term(Strings.GetString2(90522)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235246), Translator.Term(Strings.GetString2(12134)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235282), Translator.Term(Strings.GetString2(235318)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.Details.Cols.Add(Strings.GetString2(235334), Strings.GetString2(235334)).Visible = false;
            ReportGrid.AddCol(Strings.GetString2(235342), Translator.Term(Strings.GetString2(90522)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235354), Translator.Term(Strings.GetString2(12134)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235376), Translator.Term(Strings.GetString2(235318)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.Details.Cols.Add(Strings.GetString2(235398), Strings.GetString2(235398)).Visible = false;
            ReportGrid.AddCol(Strings.GetString2(12098), Translator.Term(Strings.GetString2(90522)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235406), Translator.Term(Strings.GetString2(12134)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(Strings.GetString2(235434), Translator.Term(Strings.GetString2(235318)), 85, DatabaseProperties.ValuesFormat);
            ReportGrid.Details.Cols.Add(Strings.GetString2(235462), Strings.GetString2(235462)).Visible = false;
            // The fixed-rate band starts hidden, matching the unchecked state its field choice
            // reads in FillFieldChoices.
            ReportGrid.AddCol(Strings.GetString2(235470), Translator.Term(Strings.GetString2(90522)), 85, DatabaseProperties.ValuesFormat).Visible = false;
            ReportGrid.AddCol(Strings.GetString2(235498), Translator.Term(Strings.GetString2(12134)), 85, DatabaseProperties.ValuesFormat).Visible = false;
            ReportGrid.AddCol(Strings.GetString2(235536), Translator.Term(Strings.GetString2(235318)), 85, DatabaseProperties.ValuesFormat).Visible = false;
            ReportGrid.Details.Cols.Add(Strings.GetString2(235574), Strings.GetString2(235574)).Visible = false;
            AddField(Strings.GetString2(173422), Strings.GetString2(173422), true);
            AddField(Strings.GetString2(235582), Strings.GetString2(235610), true);

            // A second header row is added so that each three-column band can carry a shared
            // caption above its own column titles.
            ReportGrid.Details.Header.Rows.Add();
            // Stand-alone columns (0, 9, 26, 27) span both header rows because they have no band
            // caption.
            ReportGrid.Details.Header.Cells[0, 0].SpanRows = 2;
            // The band caption is written at the band's first column index and spans its three
            // columns; for example, index 1 covers columns 1-3.
            ReportGrid.Details.Header.Cells[1, 1].Value = Translator.Term(Strings.GetString2(65866));
            ReportGrid.Details.Header.Cells[1, 1].SpanCols = 3;
            ReportGrid.Details.Header.Cells[1, 5].Value = Translator.Term(Strings.GetString2(65880));
            ReportGrid.Details.Header.Cells[1, 5].SpanCols = 3;
            ReportGrid.Details.Header.Cells[0, 9].SpanRows = 2;
            ReportGrid.Details.Header.Cells[1, 10].Value = Translator.Term(Strings.GetString2(193800));
            ReportGrid.Details.Header.Cells[1, 10].SpanCols = 3;
            ReportGrid.Details.Header.Cells[1, 14].Value = Translator.Term(Strings.GetString2(235650));
            ReportGrid.Details.Header.Cells[1, 14].SpanCols = 3;
            ReportGrid.Details.Header.Cells[1, 18].Value = Translator.Term(Strings.GetString2(12098));
            ReportGrid.Details.Header.Cells[1, 18].SpanCols = 3;
            ReportGrid.Details.Header.Cells[1, 22].Value = Translator.Term(Strings.GetString2(235690));
            ReportGrid.Details.Header.Cells[1, 22].SpanCols = 3;
            ReportGrid.Details.Header.Cells[0, 26].SpanRows = 2;
            ReportGrid.Details.Header.Cells[0, 27].SpanRows = 2;
        }

        /// <summary>
        /// Adds one field choice per band, keyed by the band's first column name, with its initial
        /// check taken from that column's visibility. The columns must already exist, so this runs
        /// after DefineDetailsDataSource.
        /// </summary>
        private void FillFieldChoices()
        {
            ChkFields.AddChoice(Strings.GetString2(65866), Strings.GetString2(65866), ReportGrid.Details.Cols[Strings.GetString2(65866)].Visible);
            ChkFields.AddChoice(Strings.GetString2(65880), Strings.GetString2(65880), ReportGrid.Details.Cols[Strings.GetString2(65880)].Visible);
            ChkFields.AddChoice(Strings.GetString2(191494), Strings.GetString2(193800), ReportGrid.Details.Cols[Strings.GetString2(191494)].Visible);
            ChkFields.AddChoice(Strings.GetString2(235342), Strings.GetString2(235650), ReportGrid.Details.Cols[Strings.GetString2(235342)].Visible);
            ChkFields.AddChoice(Strings.GetString2(12098), Strings.GetString2(12098), ReportGrid.Details.Cols[Strings.GetString2(12098)].Visible);
            ChkFields.AddChoice(Strings.GetString2(235470), Strings.GetString2(235690), ReportGrid.Details.Cols[Strings.GetString2(235470)].Visible);
            // The handlers are attached only after the choices are added, so the AddChoice calls
            // do not reach ChkFields_ItemChecked.
            ChkFields.ItemChecked += new ItemCheckedEventHandler(ChkFields_ItemChecked);
            ReportGrid.Details.ColVisibleChanged += new ColEventHandler(Details_ColVisibleChanged);
            // The first of these two options starts checked and the second unchecked.
            CheckBoxes.AddChoice(Strings.GetString2(129028), Strings.GetString2(235720), true);
            CheckBoxes.AddChoice(Strings.GetString2(129650), Strings.GetString2(235762), false);
        }

        /// <summary>
        /// Keeps the field choices in step when a column is shown or hidden directly in the grid:
        /// each choice is checked if any of its band's three columns is visible.
        /// </summary>
        private void Details_ColVisibleChanged(object c, ColEventArgs e)
        {
            // Returns when ChkFields_ItemChecked is the one changing visibility; otherwise that
            // handler would recompute every choice halfway through a band update.
            if (LoadingFile) return;
            // Setting the flag stops the Checked assignments below from firing
            // ChkFields_ItemChecked and re-hiding columns.
            LoadingFile = true;
            ChkFields[Strings.GetString2(65866)].Checked = ReportGrid.Details.Cols[Strings.GetString2(65866)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235130)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235154)].Visible;
            ChkFields[Strings.GetString2(65880)].Checked = ReportGrid.Details.Cols[Strings.GetString2(65880)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235186)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235212)].Visible;
            ChkFields[Strings.GetString2(191494)].Checked = ReportGrid.Details.Cols[Strings.GetString2(191494)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235246)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235282)].Visible;
            ChkFields[Strings.GetString2(235342)].Checked = ReportGrid.Details.Cols[Strings.GetString2(235342)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235354)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235376)].Visible;
            ChkFields[Strings.GetString2(12098)].Checked = ReportGrid.Details.Cols[Strings.GetString2(12098)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235406)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235434)].Visible;
            ChkFields[Strings.GetString2(235470)].Checked = ReportGrid.Details.Cols[Strings.GetString2(235470)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235498)].Visible || ReportGrid.Details.Cols[Strings.GetString2(235536)].Visible;
            LoadingFile = false;
        }

        /// <summary>
        /// Shows or hides all three columns of the band whose choice changed. The flag stops each
        /// Visible assignment from running Details_ColVisibleChanged back into the choices.
        /// </summary>
        private void ChkFields_ItemChecked(object c, ItemCheckedEventArgs e)
        {
            if (LoadingFile) return;
            LoadingFile = true;
            string name = e.Item.Name;
            if (name != null)
            {
                bool visible;
                // The first two bands take the new state from the event item, and the later ones
                // read it from the ChkFields indexer by name. Each branch sets all three of its
                // band's columns to the same value.
                if (name == Strings.GetString2(65866))
                {
                    visible = e.Item.Checked;
                    ReportGrid.Details.Cols[Strings.GetString2(235154)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(235130)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(65866)].Visible = visible;
                }
                else if (name == Strings.GetString2(65880))
                {
                    visible = e.Item.Checked;
                    ReportGrid.Details.Cols[Strings.GetString2(235212)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(235186)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(65880)].Visible = visible;
                }
                else if (name == Strings.GetString2(191494))
                {
                    visible = ChkFields[Strings.GetString2(191494)].Checked;
                    ReportGrid.Details.Cols[Strings.GetString2(235282)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(235246)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(191494)].Visible = visible;
                }
                else if (name == Strings.GetString2(235342))
                {
                    visible = ChkFields[Strings.GetString2(235342)].Checked;
                    ReportGrid.Details.Cols[Strings.GetString2(235376)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(235354)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(235342)].Visible = visible;
                }
                else if (name == Strings.GetString2(12098))
                {
                    visible = ChkFields[Strings.GetString2(12098)].Checked;
                    ReportGrid.Details.Cols[Strings.GetString2(235434)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(235406)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(12098)].Visible = visible;
                }
                else if (name == Strings.GetString2(235470))
                {
                    visible = ChkFields[Strings.GetString2(235470)].Checked;
                    ReportGrid.Details.Cols[Strings.GetString2(235536)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(235498)].Visible = visible;
                    ReportGrid.Details.Cols[Strings.GetString2(235470)].Visible = visible;
                }
            }
            // The flag is cleared on every path, including an item with no name, so later changes
            // are not blocked.
            LoadingFile = false;
        }

        /// <summary>
        /// Converts a value to text and doubles each single quote so it can sit inside a quoted SQL
        /// literal; for example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlValue(object value)
        {
            string text = Convert.ToString(value);
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Full query text: fixed query pieces around a translated term, with ReportCondition
        /// placed near the end.
        /// </summary>
        private string ReportQuery
        {
            get
            {
                string query = string.Concat(new string[] { Strings.GetString2(235808), Translator.Term(Strings.GetString2(235868)), Strings.GetString2(235882), ReportCondition, Strings.GetString2(236032) });
                return query;
            }
        }

        /// <summary>
        /// Builds the WHERE conditions from the currency search, the base report's data source,
        /// date and posted conditions, and this form's cost center and account filters.
        /// </summary>
        private string ReportCondition
        {
            get
            {
                // The currency filter is always present. The other condition parts are appended only
                // when longer than five characters, and the cost center and account only when
                // chosen, so an empty condition adds nothing.
                string condition = string.Concat(Strings.GetString2(236100), SqlValue(CurrencySearch2.Value), Strings.GetString2(2094));
                string part = DataSourceCondition;
                if (part.Length > 5) condition = string.Concat(condition, Strings.GetString2(19388), part, Strings.GetString2(8254));
                part = DateCondition;
                if (part.Length > 5) condition = string.Concat(condition, Strings.GetString2(19388), part, Strings.GetString2(8254));
                part = BuildPostedCondition();
                if (part.Length > 5) condition = string.Concat(condition, Strings.GetString2(19388), part, Strings.GetString2(8254));
                // Filter values go through SqlValue, so a quote typed into the search box cannot
                // end the literal early.
                if (EdtCostCenter.Value.Length > 0) condition = string.Concat(condition, Strings.GetString2(236148), SqlValue(EdtCostCenter.Value), Strings.GetString2(2094));
                if (EdtAccountCode.Value.Length > 0) condition = string.Concat(condition, Strings.GetString2(236188), SqlValue(EdtAccountCode.Value), Strings.GetString2(2094));
                return condition;
            }
        }


        #region "Make Report"
        /// <summary>
        /// Fills the grid from the query result in two passes. The first pass finds a single
        /// average purchase rate. The second pass adds one row per transaction, tracks the running
        /// balance, and values each sale four ways: running balance, CostAvgClass, the overall
        /// average rate, and the user-entered fixed rate. A spacer and a coloured total row come
        /// last.
        /// </summary>
        void MakeReport()
        {
            // The account filter caption and chosen account are added as a header line only when
            // an account is chosen.
            if (EdtAccountCode.Value.Length > 0) AddHeaderText2(0, string.Concat(ObdavoLabel1.Text, Strings.GetString2(236232), EdtAccountCode.Text));
            // balance holds the currency quantity still on hand (Value1) and its carried cost
            // (Value2) for the running-balance method; purchases holds the quantity and cost
            // totals for the average rate.
            TowDoubleValues balance = new TowDoubleValues(0d, 0d);
            TowDoubleValues purchases = new TowDoubleValues(0d, 0d);
            double averageRate = 0d;
            CostAvgClass costAverage = new CostAvgClass();
            double totalBought = 0d;
            double totalPaid = 0d;
            double totalSold = 0d;
            double totalReceived = 0d;
            double runningCost = 0d;
            double runningProfit = 0d;
            double costAvgCost = 0d;
            double costAvgProfit = 0d;
            double averageCost = 0d;
            double averageProfit = 0d;
            double fixedCost = 0d;
            double fixedProfit = 0d;
            bool secondLanguage = ProgramLanguage.IsSecondLang;
            double currencyBalance = 0d;
            double amountIn = 0d;
            double amountOut = 0d;
            double rate = 0d;
            double received = 0d;
            double paid = 0d;
            // The fixed rate comes from the base form's amount field and applies unchanged to
            // every sale.
            double fixedRate = AmountField.Value;
            DataTable table = Functions.GetTable(ReportQuery, DataAccessingType.TelerikOpenAccessQuery);

            for (int index = 0; index < table.Rows.Count; index++)
            {
                // This first pass counts only rows whose paid column exceeds their received
                // column. It adds their incoming quantity and paid amount to purchases.
                if (Functions.CNumber(table.Rows[index][Strings.GetString2(12478)]) > Functions.CNumber(table.Rows[index][Strings.GetString2(12514)]))
                {
                    purchases.Value1 = purchases.Value1 + Functions.CNumber(table.Rows[index][Strings.GetString2(12492)]);
                    purchases.Value2 = purchases.Value2 + Functions.CNumber(table.Rows[index][Strings.GetString2(12478)]);
                }
            }
            // Average purchase rate as the ratio of total paid to total quantity bought; for
            // example, 1000 units bought for 3500 give 3.5. It is fixed for the whole report.
            averageRate = Functions.Ratio(purchases.Value2, purchases.Value1);

            foreach (DataRow dataRow in table.Rows)
            {
                iGRow row = ReportGrid.Details.Rows.Add();
                // The row key is what the two menu handlers read; the spacer and total rows get
                // none.
                row.Key = dataRow[Strings.GetString2(6330)].ToString();
                row.Cells[Strings.GetString2(31606)].Value = dataRow[Strings.GetString2(12650)];
                // In the second language, the alternate name column is used unless it is empty, in
                // which case the primary name is shown.
                row.Cells[Strings.GetString2(173422)].Value = secondLanguage ? Functions.NoText(dataRow[Strings.GetString2(236274)]) ? dataRow[Strings.GetString2(236250)] : dataRow[Strings.GetString2(236274)] : dataRow[Strings.GetString2(236250)];
                row.Cells[Strings.GetString2(235582)].Value = dataRow[Strings.GetString2(235582)];
                amountOut = Functions.CNumber(dataRow[Strings.GetString2(12530)]);
                amountIn = Functions.CNumber(dataRow[Strings.GetString2(12492)]);
                // A row is a purchase only when its incoming amount is strictly greater; equal
                // amounts, including both zero, are treated as a sale.
                if (amountIn > amountOut)
                {
                    currencyBalance += amountIn;
                    row.Cells[Strings.GetString2(65866)].Value = amountIn;
                    row.Cells[Strings.GetString2(235130)].Value = dataRow[Strings.GetString2(31012)];
                    paid = Functions.CNumber(dataRow[Strings.GetString2(12478)]);
                    row.Cells[Strings.GetString2(235154)].Value = dataRow[Strings.GetString2(12478)];
                    balance.Value1 = balance.Value1 + amountIn;
                    balance.Value2 = balance.Value2 + paid;
                    // Each purchase is recorded in costAverage with its quantity and rate, which
                    // later GetQty calls draw on for sales.
                    costAverage.AddPrice(amountIn, Functions.CNumber(dataRow[Strings.GetString2(31012)]));
                    totalBought += amountIn;
                    totalPaid += paid;
                }
                else
                {
                    // currencyBalance can go negative when more is sold than was bought; it is not
                    // clamped.
                    currencyBalance -= amountOut;
                    row.Cells[Strings.GetString2(65880)].Value = dataRow[Strings.GetString2(12530)];
                    row.Cells[Strings.GetString2(235186)].Value = dataRow[Strings.GetString2(31012)];
                    received = Functions.CNumber(dataRow[Strings.GetString2(12514)]);
                    row.Cells[Strings.GetString2(235212)].Value = received;
                    // Selling more than the tracked quantity values the sale at the carried cost
                    // divided by the amount sold. The expression reduces to that, so 100 units on
                    // hand costing 350 and a sale of 150 give 350/150 ≈ 2.33 and a cost of 350.
                    // The balance is then emptied.
                    if (amountOut > balance.Value1)
                    {
                        rate = Functions.Ratio(balance.Value2, balance.Value1 + (amountOut - balance.Value1));
                        balance.Value2 = 0d;
                        balance.Value1 = 0d;
                    }
                    else
                    {
                        // Otherwise the sale takes the current average cost per unit. For example,
                        // 200 units carrying 700 give a rate of 3.5; selling 50 costs 175 and
                        // leaves 150 units carrying 525.
                        rate = Functions.Ratio(balance.Value2, balance.Value1);
                        balance.Value1 = balance.Value1 - amountOut;
                        balance.Value2 = balance.Value2 - rate * amountOut;
                    }
                    row.Cells[Strings.GetString2(191494)].Value = rate;
                    row.Cells[Strings.GetString2(235246)].Value = rate * amountOut;
                    row.Cells[Strings.GetString2(235282)].Value = received - rate * amountOut;
                    runningCost += rate * amountOut;
                    runningProfit += received - rate * amountOut;

                    // rate is reused here: from this point it holds the cost per unit returned by
                    // costAverage for this sale, replacing the running-balance rate already
                    // written to the grid.
                    rate = costAverage.GetQty(amountOut);
                    row.Cells[Strings.GetString2(235342)].Value = rate;
                    row.Cells[Strings.GetString2(235354)].Value = rate * amountOut;
                    row.Cells[Strings.GetString2(235376)].Value = received - rate * amountOut;
                    costAvgCost += rate * amountOut;
                    costAvgProfit += received - rate * amountOut;

                    // The average-rate valuation uses the single rate from the first pass, so its
                    // profit is received minus averageRate times the amount sold.
                    row.Cells[Strings.GetString2(12098)].Value = averageRate;
                    row.Cells[Strings.GetString2(235406)].Value = averageRate * amountOut;
                    row.Cells[Strings.GetString2(235434)].Value = received - averageRate * amountOut;
                    averageCost += averageRate * amountOut;
                    averageProfit += received - averageRate * amountOut;

                    // The fixed-rate valuation fills the band that starts hidden; its totals are
                    // still computed either way.
                    row.Cells[Strings.GetString2(235470)].Value = fixedRate;
                    row.Cells[Strings.GetString2(235498)].Value = fixedRate * amountOut;
                    row.Cells[Strings.GetString2(235536)].Value = received - fixedRate * amountOut;
                    fixedCost += fixedRate * amountOut;
                    fixedProfit += received - fixedRate * amountOut;

                    totalSold += amountOut;
                    totalReceived += received;
                }
                // Every row, purchase or sale, shows the balance after that transaction.
                row.Cells[Strings.GetString2(33276)].Value = currencyBalance;
            }

            // Short empty spacer row between the data and the total row; it has no key or values.
            ReportGrid.Details.Rows.Add().Height = 10;
            // The total row gets quantity, paid, received, cost and profit totals plus the final
            // balance; rate columns are left empty because rates do not add up.
            iGRow totalRow = ReportGrid.Details.Rows.Add();
            Color totalColor = ProgramProperties.StyleFormColor;
            // Every cell in the total row, hidden columns included, gets the style colour so the
            // row stands out.
            for (int col = 0; col < ReportGrid.Details.Cols.Count; col++)
            {
                totalRow.Cells[col].BackColor = totalColor;
            }
            totalRow.Cells[Strings.GetString2(31606)].Value = Translator.Term(Strings.GetString2(236308));
            totalRow.Cells[Strings.GetString2(65866)].Value = totalBought;
            totalRow.Cells[Strings.GetString2(235154)].Value = totalPaid;
            totalRow.Cells[Strings.GetString2(65880)].Value = totalSold;
            totalRow.Cells[Strings.GetString2(235212)].Value = totalReceived;
            totalRow.Cells[Strings.GetString2(33276)].Value = currencyBalance;
            totalRow.Cells[Strings.GetString2(235246)].Value = runningCost;
            totalRow.Cells[Strings.GetString2(235282)].Value = runningProfit;
            totalRow.Cells[Strings.GetString2(235354)].Value = costAvgCost;
            totalRow.Cells[Strings.GetString2(235376)].Value = costAvgProfit;
            totalRow.Cells[Strings.GetString2(235406)].Value = averageCost;
            totalRow.Cells[Strings.GetString2(235434)].Value = averageProfit;
            totalRow.Cells[Strings.GetString2(235498)].Value = fixedCost;
            totalRow.Cells[Strings.GetString2(235536)].Value = fixedProfit;
        }

        /// <summary>
        /// Handler for FormReady. The columns must exist before FillFieldChoices reads their
        /// visibility by name, so the two calls must stay in this order.
        /// </summary>
        void Gbl_FormReady(object c, EventArgs e)
        {
            DefineDetailsDataSource();
            FillFieldChoices();
        }

        /// <summary>
        /// Handler for ReportWillBeLoadInThread, wired in InitializeComponent; it only runs
        /// MakeReport.
        /// </summary>
        void Gbl_ReportWillBeLoadInThread(object c, EventArgs e)
        {
            MakeReport();
        }

        void CurrencyExchangeReport_Load(object c, EventArgs e)
        {
            // A header height of 44 leaves room for both header rows added in
            // DefineDetailsDataSource.
            ReportGrid.Details.Header.Height = 44;
            TabPanel.IsExpand = true;
        }
        #endregion

        /// <summary>
        /// Releases the designer container, when one was created, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Controls create"
        /// <summary>
        /// Creates and places the cost center and account search boxes and their labels on the
        /// constants tab, and styles the base form's tabs. It sets the field names the base report
        /// uses for data source, date, posted state and security level, and wires the Load,
        /// FormReady and ReportWillBeLoadInThread handlers. The date field name matches the column
        /// MakeReport reads into the date cell.
        /// </summary>
        private void InitializeComponent()
        {
            this.EdtCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ObdavoLabel4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ObdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.EdtAccountCode = new Dalratra.Controls.EnterDataXtra.XtrSearchData();

            this.TbConsts.SuspendLayout();
            this.TbReport.SuspendLayout();
            this.SuspendLayout();

            this.TbConsts.Controls.Add(this.EdtCostCenter);
            this.TbConsts.Controls.Add(this.ObdavoLabel4);
            this.TbConsts.Controls.Add(this.ObdavoLabel1);
            this.TbConsts.Controls.Add(this.EdtAccountCode);
            TbConsts.CustomColors.BackColor = SystemColors.Control;
            TbConsts.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TbConsts.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            TbConsts.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            TbConsts.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            TbConsts.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            TbConsts.CustomColors.CaptionText = SystemColors.ControlText;
            TbConsts.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.InnerBorderColor = SystemColors.Window;
            TbConsts.Size = new Size(286, 286);
            TbConsts.Controls.SetChildIndex(EdtAccountCode, 0);
            TbConsts.Controls.SetChildIndex(ObdavoLabel1, 0);
            TbConsts.Controls.SetChildIndex(ObdavoLabel4, 0);
            TbConsts.Controls.SetChildIndex(EdtCostCenter, 0);
            PrintView.Size = new Size(868, 445);
            TbMoreOptions.CustomColors.BackColor = SystemColors.Control;
            TbMoreOptions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            TbMoreOptions.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            TbMoreOptions.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            TbMoreOptions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TbMoreOptions.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            TbMoreOptions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TbMoreOptions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            TbMoreOptions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            TbMoreOptions.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            TbMoreOptions.CustomColors.CaptionText = SystemColors.ControlText;
            TbMoreOptions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            TbMoreOptions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            TbMoreOptions.CustomColors.InnerBorderColor = SystemColors.Window;
            OptionsGroup.Location = new Point(0, 154);
            OptionsGroup.Size = new Size(868, 626);
            TbConditions.CustomColors.BackColor = SystemColors.Control;
            TbConditions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TbConditions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            TbConditions.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            TbConditions.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            TbConditions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TbConditions.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            TbConditions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TbConditions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            TbConditions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            TbConditions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            TbConditions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TbConditions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TbConditions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            TbConditions.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            TbConditions.CustomColors.CaptionText = SystemColors.ControlText;
            TbConditions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            TbConditions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            TbConditions.CustomColors.InnerBorderColor = SystemColors.Window;
            TbConditions.Size = new Size(286, 26);
            EdtCostCenter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            EdtCostCenter.ClearOnNew = false;
            EdtCostCenter.DefaultValue = "";
            EdtCostCenter.Font = new Font(Strings.GetString2(1246), 8.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            EdtCostCenter.FromTable = Strings.GetString2(236324);
            EdtCostCenter.IsNeeded = false;
            EdtCostCenter.IsUnique = false;
            CommandHolder.Apply(EdtCostCenter, "", CommandHolder.KeyTip);
            EdtCostCenter.Location = new Point(11, 117);
            EdtCostCenter.MaximumSize = new Size(232, 21);
            EdtCostCenter.MaxLength = 256;
            EdtCostCenter.Name = Strings.GetString2(236400);
            EdtCostCenter.RelatedLabel = null;
            EdtCostCenter.SaveInField = Strings.GetString2(30210);
            EdtCostCenter.SearchAutoType = ICardType.CostCenters;
            EdtCostCenter.SearchCondition = "";
            EdtCostCenter.Size = new Size(222, 21);
            EdtCostCenter.Styles = 1;
            EdtCostCenter.Text = Strings.GetString2(8186);
            EdtCostCenter.ValidType = DbDataType.VarcharType;
            EdtCostCenter.Value = "";
            EdtCostCenter.Word = "";
            ObdavoLabel4.FromTable = Strings.GetString2(236426);
            ObdavoLabel4.Location = new Point(8, 94);
            ObdavoLabel4.Name = Strings.GetString2(44392);
            ObdavoLabel4.Size = new Size(261, 20);
            ObdavoLabel4.Styles = 68;
            ObdavoLabel4.Text = Strings.GetString2(32698);
            ObdavoLabel4.Word = Strings.GetString2(32698);
            ObdavoLabel1.FromTable = Strings.GetString2(236502);
            ObdavoLabel1.Location = new Point(8, 35);
            ObdavoLabel1.Name = Strings.GetString2(3590);
            ObdavoLabel1.Size = new Size(261, 23);
            ObdavoLabel1.Styles = 67;
            ObdavoLabel1.Text = Strings.GetString2(12554);
            ObdavoLabel1.Word = Strings.GetString2(12554);
            EdtAccountCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            EdtAccountCode.ClearOnNew = true;
            EdtAccountCode.DefaultValue = "";
            EdtAccountCode.Font = new Font(Strings.GetString2(1246), 8.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            EdtAccountCode.FromTable = Strings.GetString2(236578);
            EdtAccountCode.IsNeeded = true;
            EdtAccountCode.IsUnique = false;
            CommandHolder.Apply(EdtAccountCode, "", CommandHolder.KeyTip);
            EdtAccountCode.Location = new Point(11, 58);
            EdtAccountCode.MaxLength = 256;
            EdtAccountCode.Name = Strings.GetString2(89806);
            EdtAccountCode.RelatedLabel = null;
            EdtAccountCode.SaveInField = Strings.GetString2(32436);
            EdtAccountCode.SearchAutoType = ICardType.AllAccounts;
            EdtAccountCode.SearchCondition = "";
            EdtAccountCode.Size = new Size(222, 21);
            EdtAccountCode.Styles = 0;
            EdtAccountCode.Text = Strings.GetString2(8186);
            EdtAccountCode.ValidType = DbDataType.VarcharType;
            EdtAccountCode.Value = "";
            EdtAccountCode.Word = "";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(868, 780);
            DataSourceField = Strings.GetString2(236654);
            DateField = Strings.GetString2(12650);
            Name = Strings.GetString2(236680);
            PostedField = Strings.GetString2(236728);
            PostedFieldForBills = Strings.GetString2(236754);
            PostedFieldForBonds = Strings.GetString2(236778);
            PostedFieldForEntries = Strings.GetString2(236728);
            SecurityLevelFieldForBills = Strings.GetString2(236802);
            SecurityLevelFieldForBonds = Strings.GetString2(236830);
            SecurityLevelFieldForEntries = Strings.GetString2(236858);
            Text = Strings.GetString2(236680);
            ViewConstsTab = true;
            ViewFieldsTab = true;
            ViewMainConstsTab = true;
            ViewOptionsTab = true;
            Word = Strings.GetString2(236888);
            ReportWillBeLoadInThread += new EventHandler(Gbl_ReportWillBeLoadInThread);
            FormReady += new EventHandler(Gbl_FormReady);
            Load += new EventHandler(CurrencyExchangeReport_Load);
            Controls.SetChildIndex(OptionsGroup, 0);
            TbConsts.ResumeLayout(false);
            TbConsts.PerformLayout();
            TbReport.ResumeLayout();
            ResumeLayout(false);
        }


        #endregion
    }
}
