/*
 * A trial-balance report form that lists accounts with their debit, credit and balance figures in
 * a grid derived from FrmMainReport. On form load, FillControls registers the field and option
 * choices and CmbUnits is filled from TblUnits. When the report is about to load, FrmShown gathers
 * the option flags and filter conditions and runs one query into dtrValues. It wraps that table in
 * dwrValues and calls Details_InitialiseDetails, which builds the columns and then walks the
 * account tree through the recursive LoadAccounts; child totals roll up to parents through ref
 * parameters. Optional closing-account rows and a profit-and-loss row follow, and PnlButtonsPaint
 * writes the printed header when the report is viewed.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using TenTec.Windows;
using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.DalratraPanels;
using Dalratra.Forms.Inherits;

using Strings = StringTable.StringTable;

#endregion

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Report form whose three handlers are wired in InitializeComponent: Load to FrmLoad,
    /// ReportWillLoad to FrmShown and ReportWillBeView to PnlButtonsPaint.
    /// </summary>
    public class TrialBalanceNew : FrmMainReport
    {
        #region Class Properties

        /// <summary>
        /// Result of the single query in FrmShown; it is replaced on every run, so rows from an
        /// earlier run never leak into the next.
        /// </summary>
        private DataTable dtrValues = new DataTable();
        /// <summary>
        /// View over dtrValues whose RowFilter LoadAccounts rewrites for each leaf account; it is
        /// null until FrmShown assigns it, so LoadAccounts must not run before that.
        /// </summary>
        private DataView dwrValues;
        /// <summary>
        /// Copied from the "Show sons accounts inside mother accounts" option in FrmShown. When
        /// true, rows get tree levels and buttons, the tree columns are used and parent rows are
        /// kept. When false, every parent row is removed and only rows without sons remain.
        /// </summary>
        private bool bShowTreeViewDetails = false;
        /// <summary>
        /// Copied from the "Show accounts changed balance before" option; when false, LoadAccounts
        /// drops rows whose debit minus credit is zero and that have no kept sons.
        /// </summary>
        private bool bShowAllReloadedAccounts = false;
        /// <summary>
        /// Values from the first column of Galaxy_TrUnits_Temp, refilled in FrmShown; each entry
        /// becomes one LIKE clause in VarListOrderDetailsCondition.
        /// </summary>
        private List<string> lstDeclaredCurrencies = new List<string>();

        /// <summary>
        /// Translated "Credit" and "Debit" terms, set in FrmShown and written into the balance-side
        /// column of each row depending on the sign of the balance.
        /// </summary>
        private string strCreditText;
        private string strDebitText;
        /// <summary>
        /// Combined WHERE fragment built in FrmShown from the date, source, options and connector
        /// pieces, and used only for the dtrValues query.
        /// </summary>
        private string strDateCondition;

        /// <summary>
        /// Lazily built, static maps from column key to switch case, shared by all instances of the
        /// form. Each map numbers its cases differently, so a case number means something different
        /// in each of the three row builders.
        /// </summary>
        private static Dictionary<string, int> exClosingDictionary;
        private static Dictionary<string, int> exAccountsDictionary;
        private static Dictionary<string, int> exProfitDictionary;

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Optional account filter: when its Value is non-empty the report shows that account, or
        /// its sons, instead of all main accounts.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch SrhAccount;
        /// <summary>
        /// Unit selector whose selected value decides which PriceType LoadProfitAndLosses asks
        /// GroupBalance for.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterComboData CmbUnits;

        #endregion
        #region Local Events

        // Local
        private void FillControls()
        {
            LoadSources();
            // The first argument of most field choices here matches a key in the column
            // dictionaries below; a choice with no dictionary entry gets a column but no cell
            // value from the row builders.
            ChkFields.AddChoice("Code", "Code", true);
            ChkFields.AddChoice(Strings.GetString2(12572), Strings.GetString2(302492), true);
            ChkFields.AddChoice(Strings.GetString2(12598), Strings.GetString2(180100), true);
            ChkFields.AddChoice("Debit", "Debit", true);
            ChkFields.AddChoice("Credit", "Credit", true);
            ChkFields.AddChoice(Strings.GetString2(189714), Strings.GetString2(189846), true);
            ChkFields.AddChoice(Strings.GetString2(189748), Strings.GetString2(189884), true);
            ChkFields.AddChoice(Strings.GetString2(899734), Strings.GetString2(899762), false);
            ChkFields.AddChoice(Strings.GetString2(899792), Strings.GetString2(899822), false);
            ChkFields.AddChoice("Balance", "Balance", true);
            ChkFields.AddChoice(Strings.GetString2(899854), Strings.GetString2(899880), true);
            ChkFields.AddChoice(Strings.GetString2(19232), Strings.GetString2(19254), false);
            ChkFields.AddChoice(Strings.GetString2(180420), Strings.GetString2(180452), false);

            // Options are read back elsewhere by caption, for example ChkOptions["This year
            // only"], so a caption changed here must also be changed at every lookup.
            ChkOptions.AddChoice("Show sons accounts inside mother accounts", "ShowSonInMother", true);
            ChkOptions.AddChoice("Show accounts changed balance before", "ShowAccountsWithClosingBalance", true);
            ChkOptions.AddChoice("This year only", "ThisYearOnly", true);
            ChkOptions.AddChoice("Show Values", "ShowValues", true);
            ChkOptions.AddChoice("Show the closing account", "ShowClosingAccount", false);
        }

        public TrialBalanceNew()
        {
            // The strings are initialised first because InitializeComponent reads string-table
            // entries for control names, help texts and captions.
            Strings.InitializeStrings();
            dtrValues = new DataTable();
            bShowTreeViewDetails = false;
            bShowAllReloadedAccounts = false;
            lstDeclaredCurrencies = new List<string>();

            strCreditText = "";
            strDebitText = "";
            strDateCondition = "";

            // The grid menu item is added before InitializeComponent, so reportGrid comes from the
            // base class rather than from this form's designer code.
            reportGrid.AddMenu("Show codes and accounts", "accountsCodesMenuItem").Click += new EventHandler(accountsNamesCodesMenuItem_Click);
            InitializeComponent();
        }

        /// <summary>
        /// Runs the stored command Update_RunAccountChanges for the first selected row. The command
        /// runs only when the grid has columns and the row key passes the NoText check. The key is
        /// the account value that LoadAccounts stores on each account row; closing-account and
        /// profit rows get no key.
        /// </summary>
        private void accountsNamesCodesMenuItem_Click(object sender, EventArgs e)
        {
            if (reportGrid.Details.SelectedRows.Count > 0)
            {
                if (reportGrid.Details.Cols.Count > 0)
                {
                    if (!Functions.NoText(reportGrid.Details.Rows[reportGrid.Details.SelectedRows[0].Index].Key))
                    {
                        DatabaseVoids.RunCommand("Update_RunAccountChanges", 0, Functions.CString(reportGrid.Details.Rows[reportGrid.Details.SelectedRows[0].Index].Key), "");
                    }
                }
            }
        }

        #endregion

        #region Fixed Events

        // Form Events
        private void FrmLoad(object sender, EventArgs e)
        {
            this.FillControls();
            // Automatic group preparation is turned off; closingBalances instead sets the group
            // box visibility itself, from the tree-view flag.
            reportGrid.AutoPrepareGroups = false;

            // Only units with UnitType 0 or 1 are offered, highest UnitOrder first. A
            // TermDescription column is added and filled with the translated unit name, so the
            // combo shows translated text while its value stays UnitCode.
            System.Data.DataTable tbl = Dalratra.Classes.Functions.GetTable("Select UnitCode, UnitName From TblUnits Where UnitType = 0 OR UnitType = 1 Order By UnitOrder DESC", DataAccessingType.FirebaseInsensitive);
            tbl.Columns.Add("TermDescription", typeof(string));
            foreach (System.Data.DataRow CurrencyRow in tbl.Rows)
                CurrencyRow["TermDescription"] = Translator.Term(CurrencyRow["UnitName"].ToString());
            CmbUnits.DisplayMember = "TermDescription";
            CmbUnits.ValueDisplay = "UnitCode";
            CmbUnits.ComboData = tbl;
        }

        // Local
        private void Details_InitializeForm(Dalratra.Controls.ViewData.ObdavoReportView.ReportHeader c)
        {
            if (SrhAccount.Value.Length > 0)
            {
                c.Cells[0, 0].Value = SrhAccount.Word + " - " + SrhAccount.Text;
            }
        }

        /// <summary>
        /// Builds the grid for a report run and is called at the end of FrmShown. Columns must
        /// exist before closingBalances, because every row builder fills cells by walking c.Cols.
        /// </summary>
        private void Details_InitialiseDetails(Dalratra.Controls.ViewData.ObdavoReportGrid c)
        {
            if (bShowTreeViewDetails == true)
            {
                // In tree mode the grid is emptied and rebuilt with LocalLoacCols, and the first
                // column is frozen so the account stays visible while scrolling.
                reportGrid.Details.Cols.Clear();
                reportGrid.Details.Rows.Clear();
                LocalLoacCols(reportGrid);
                reportGrid.Details.FrozenArea.ColCount = 1;
            }
            else LoadCols(c);
            closingBalances(c.Details);
            GrandTotals(c.Footer);
        }

        /// <summary>
        /// Hides the footer, so no grand-total row is shown even though closingBalances accumulates
        /// totals.
        /// </summary>
        private void GrandTotals(Dalratra.Controls.ViewData.ObdavoReportView.ReportFooter c) { c.Visible = false; }

        /// <summary>
        /// Chooses the top-level rows. A selected account with sons shows each son at level 0; a
        /// selected account without sons shows only itself. With no selection, all main accounts
        /// are shown, plus, optionally, the closing-account section and profit row.
        /// </summary>
        private void closingBalances(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid c)
        {
            // Grand debit and credit sums are filled through the ref parameters of LoadAccounts
            // but are not used after the loop.
            double dGrandDebit = 0, dGrandCredit = 0;
            int iRow = 0;

            if (SrhAccount.Value.Length > 0)
            {
                if (DatabaseValues.AccountSonsCount(SrhAccount.Value) > 0)
                {
                    // Row columns are read by position: 0 is the account value, 1 the sons count,
                    // 2 the code and 3 the name. Column 3 is passed as both name and Latin name,
                    // so the Latin-name column repeats the name for these rows.
                    System.Data.DataTable tbl = DatabaseValues.AccountSons(SrhAccount.Value, "ClosingAccountID");
                    foreach (System.Data.DataRow r in tbl.Rows)
                        LoadAccounts(c, 0, r[0].ToString(), r[2].ToString(), r[3].ToString(), r[3].ToString(), ref dGrandDebit, ref dGrandCredit, Convert.ToInt32(r[1]) > 0, ref iRow, r["ClosingAccountInfo"].ToString());
                }
                else LoadAccounts(c, 0, SrhAccount.Value, DatabaseValues.AccountCode(SrhAccount.Value), DatabaseValues.AccountName(SrhAccount.Value), DatabaseValues.AccountLatinName(SrhAccount.Value), ref dGrandDebit, ref dGrandCredit, false, ref iRow, DatabaseValues.AccountClosingAccountInfo(SrhAccount.Value));
            }
            else
            {
                System.Data.DataTable tbl = DatabaseValues.MainAccount("ClosingAccountID");
                foreach (System.Data.DataRow r in tbl.Rows)
                    LoadAccounts(c, 0, r[0].ToString(), r[2].ToString(), r[3].ToString(), r[3].ToString(), ref dGrandDebit, ref dGrandCredit, Convert.ToInt32(r[1]) > 0, ref iRow, r["ClosingAccountInfo"].ToString());

                // The closing-account section needs both the tree option and the closing-account
                // option; it starts with a blank, unselectable separator row and ends with the
                // profit-and-loss rows.
                if (Convert.ToBoolean(ChkOptions["Show sons accounts inside mother accounts"]) && Convert.ToBoolean(ChkOptions["Show the closing account"]))
                {
                    c.Rows.Add().Selectable = false;
                    System.Data.DataTable dtr = Functions.GetTable("Select *, (0) as Position From Galaxy_TrOrdersBalancedAccounts_Temp", DataAccessingType.FirebaseInsensitive);
                    foreach (System.Data.DataRow r in dtr.Rows)
                    {
                        LocalSubTotalLibRows(c, 0, r);
                    }
                    LoadProfitAndLosses(c);
                }
            }

            // The group box is hidden in tree mode, where rows are already arranged by level.
            c.GroupBox.Visible = !bShowTreeViewDetails;
        }

        /// <summary>
        /// Adds one green closing-account row at tree level i, then recurses into its sub-rows. The
        /// balance comes from DatabaseValues.ClosingAccountBalance over the chosen dates, currency
        /// and rate, with the "This year only" and "Show Values" options passed through.
        /// </summary>
        private void LocalSubTotalLibRows(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid c, int i, System.Data.DataRow r)
        {
            iGRow Row = c.Rows.Add();
            Row.Level = i;
            Row.CellStyle.ForeColor = Color.Green;
            AccountBalanceValue abvBalance = DatabaseValues.ClosingAccountBalance(Functions.CString(r["AccountNumber"]), EDFDate.DateValue, EDToDate.DateValue, PriceType.DebitCredit, SrhCurrency.Value, NmbRate.Number, "", Convert.ToBoolean(ChkOptions["This year only"]), Convert.ToBoolean(ChkOptions["Show Values"]), "", "", true, true, 0);
            // Positive means a debit balance. For example, debit 500 and credit 800 give -300:
            // case 5 shows 0, case 6 shows 300, case 7 shows -300 and case 8 shows the credit
            // text.
            double dBalance = abvBalance.DebitBalance - abvBalance.CreditBalance;
            string strLibField;
            int iCol;
            foreach (iGCol LibCol in c.Cols)
            {
                strLibField = LibCol.Key;
                if (strLibField != null)
                {
                    // Ten keys are mapped; columns without a key here, such as the three extra
                    // ones in exAccountsDictionary, stay empty on closing rows. Dictionary.Add
                    // throws if two entries resolve to the same text.
                    if (exClosingDictionary == null)
                    {
                        System.Collections.Generic.Dictionary<string, int> dict = new Dictionary<string, int>(10);
                        dict.Add("Code", 0);
                        dict.Add(Strings.GetString2(12572), 1);
                        dict.Add(Strings.GetString2(12598), 2);
                        dict.Add("Debit", 3);
                        dict.Add("Credit", 4);
                        dict.Add(Strings.GetString2(899734), 5);
                        dict.Add(Strings.GetString2(899792), 6);
                        dict.Add("Balance", 7);
                        dict.Add(Strings.GetString2(899854), 8);
                        dict.Add(Strings.GetString2(19232), 9);
                        exClosingDictionary = dict;
                    }

                    if (exClosingDictionary.TryGetValue(strLibField, out iCol))
                        switch (iCol)
                        {
                            // The code column joins the closing account id, a string-table
                            // separator and a second string-table-named field of the same row.
                            case 0: Row.Cells[strLibField].Value = Functions.CString(r["ClosingAccountID"]) + Strings.GetString2(11890) + Functions.CString(r[Strings.GetString2(762468)]); break;
                            case 1: Row.Cells[strLibField].Value = Functions.CString(r["ClosingAccountID"]); break;
                            case 2: Row.Cells[strLibField].Value = Functions.CString(r[Strings.GetString2(762468)]); break;
                            case 3: Row.Cells[strLibField].Value = ShowNumber(abvBalance.DebitBalance, DatabaseProperties.ValuesFormat); break;
                            case 4: Row.Cells[strLibField].Value = ShowNumber(abvBalance.CreditBalance, DatabaseProperties.ValuesFormat); break;
                            case 5:
                                {
                                    if (dBalance > 0) Row.Cells[strLibField].Value = ShowNumber(dBalance, DatabaseProperties.ValuesFormat);
                                    else Row.Cells[strLibField].Value = ShowNumber(0, DatabaseProperties.ValuesFormat);
                                    break;
                                }
                            case 6:
                                {
                                    if (dBalance < 0) Row.Cells[strLibField].Value = ShowNumber(-dBalance, DatabaseProperties.ValuesFormat);
                                    else Row.Cells[strLibField].Value = ShowNumber(0, DatabaseProperties.ValuesFormat);
                                    break;
                                }
                            case 7: Row.Cells[strLibField].Value = ShowNumber(dBalance, DatabaseProperties.ValuesFormat); break;
                            case 8:
                                {
                                    if (dBalance < 0) Row.Cells[strLibField].Value = strCreditText;
                                    else Row.Cells[strLibField].Value = strDebitText;
                                    break;
                                }
                            case 9: Row.Cells[strLibField].Value = Functions.CString(r[Strings.GetString2(762508)]); break;
                        }
                }
            }

            // Sub-rows are fetched by this row's AccountNumber, quoted through SqlQuoted. Each
            // sub-row is drawn one level deeper and shows a tree button on the parent, and
            // recursion stops when the query returns no rows.
            System.Data.DataTable SubRows = Functions.GetTable(Strings.GetString2(900272) + SqlQuoted(Functions.CString(r["AccountNumber"])) + Strings.GetString2(900370), DataAccessingType.FirebaseInsensitive);
            foreach (System.Data.DataRow SubRow in SubRows.Rows)
            {
                Row.TreeButton = iGTreeButtonState.Visible;
                LocalSubTotalLibRows(c, i + 1, SubRow);
            }
        }

        /// <summary>
        /// Adds one account row and returns its totals through dValue1, dValue2 and iCount. The row
        /// is added before its sons, so the parent appears above them. A row that is removed
        /// returns without adding anything to the caller's totals or count, so parent sums include
        /// only kept sons.
        /// </summary>
        private void LoadAccounts(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid c, int i, string strAccountValue, string strCode, string strName, string strLatinName, ref double dValue1, ref double dValue2, bool bHaveSons, ref int iCount, string strLeaf)
        {
            double dLoc1 = 0, dLoc2 = 0;
            int iLoc = 0;

            TenTec.Windows.iGridLib.iGRow Row = c.Rows.Add();
            Row.Key = strAccountValue;

            if (bHaveSons == true)
            {
                DataTable dtr = DatabaseValues.AccountSons(strAccountValue, "ClosingAccountID");
                foreach (DataRow r in dtr.Rows)
                {
                    // Sons accumulate into local totals; iLoc ends as the number of sons rows that
                    // were kept.
                    LoadAccounts(c, i + 1, r[0].ToString(), r[2].ToString(), r[3].ToString(), r[3].ToString(), ref dLoc1, ref dLoc2, Convert.ToInt32(r[1]) > 0, ref iLoc, r["ClosingAccountInfo"].ToString());
                }
                // && binds tighter than ||, so a parent row is removed either in flat mode or when
                // its sons summed to zero, the show-all option is on and no son was kept. In flat
                // mode the method returns here, so the parent's sons' rows stay in the grid but
                // their totals never reach higher levels.
                if (dLoc1 + dLoc2 == 0 && bShowAllReloadedAccounts && iLoc == 0 || !bShowTreeViewDetails)
                {
                    c.Rows.RemoveAt(Row.Index);
                    return;
                }
            }
            else
            {
                // A leaf account reads its figures from two filters on dwrValues, which differ
                // only in the middle string-table fragment and both combine the account value with
                // SrhCurrency.Value. Only the first matching row of each filter is used.
                this.dwrValues.RowFilter = String.Concat(new string[] { Strings.GetString2(779550), strAccountValue, Strings.GetString2(900412), SrhCurrency.Value, Strings.GetString2(1378) });
                if (this.dwrValues.ToTable().Rows.Count > 0)
                {
                    dLoc1 = Functions.CNumber(this.dwrValues.ToTable().Rows[0][Strings.GetString2(12492)]);
                    dLoc2 = Functions.CNumber(this.dwrValues.ToTable().Rows[0][Strings.GetString2(12530)]);
                }
                this.dwrValues.RowFilter = String.Concat(new string[] { Strings.GetString2(779550), strAccountValue, Strings.GetString2(900456), SrhCurrency.Value, Strings.GetString2(1378) });
                if (this.dwrValues.ToTable().Rows.Count > 0)
                {
                    // Amounts under the second filter are divided by NmbRate.Number. For example,
                    // a rate of 4 turns a Debit of 200 into 50 added to dLoc1.
                    dLoc1 += Functions.CNumber(this.dwrValues.ToTable().Rows[0]["Debit"]) / NmbRate.Number;
                    dLoc2 += Functions.CNumber(this.dwrValues.ToTable().Rows[0]["Credit"]) / NmbRate.Number;
                }
            }

            double dDebitBalance = dLoc1 - dLoc2;
            // With show-all off, a row balancing to zero with no kept sons is dropped. For
            // example, a leaf with 300 debit and 300 credit disappears.
            if (!bShowAllReloadedAccounts && dDebitBalance == 0 && iLoc == 0)
            {
                c.Rows.RemoveAt(Row.Index); // Removing Row
            }
            else
            {
                Row.CellStyle.ContentAlignment = iGContentAlignment.MiddleLeft;
                if (bShowTreeViewDetails == true && iLoc > 0) Row.TreeButton = iGTreeButtonState.Visible;
                // Rows with kept sons use the HotTrack colour; other rows are navy only when the
                // balance is on the credit side.
                if (iLoc > 0) Row.CellStyle.ForeColor = SystemColors.HotTrack;
                else if (dDebitBalance < 0) Row.CellStyle.ForeColor = Color.Navy;
                if (bShowTreeViewDetails == true) Row.Level = i;

                // Adding to the caller's totals here, only for kept rows, is what rolls child
                // figures up into the parent row.
                dValue2 = dValue2 + dLoc2; dValue1 = dValue1 + dLoc1; iCount = iCount + 1;

                foreach (TenTec.Windows.iGridLib.iGCol LibCol in c.Cols)
                {
                    string strLibField = LibCol.Key;
                    if (strLibField != null)
                    {
                        // Thirteen keys are mapped, the ten used for closing rows plus three more
                        // for the leaf, last-move date and last-move amount columns.
                        if (exAccountsDictionary == null)
                        {
                            System.Collections.Generic.Dictionary<string, int> dict = new Dictionary<string, int>(13);
                            dict.Add("Code", 0);
                            dict.Add(Strings.GetString2(12572), 1);
                            dict.Add(Strings.GetString2(12598), 2);
                            dict.Add("Debit", 3);
                            dict.Add("Credit", 4);
                            dict.Add(Strings.GetString2(899734), 5);
                            dict.Add(Strings.GetString2(899792), 6);
                            dict.Add("Balance", 7);
                            dict.Add(Strings.GetString2(899854), 8);
                            dict.Add(Strings.GetString2(19232), 9);
                            dict.Add(Strings.GetString2(180420), 10);
                            dict.Add(Strings.GetString2(189714), 11);
                            dict.Add(Strings.GetString2(189748), 12);
                            exAccountsDictionary = dict;
                        }
                        int iCol;
                        if (exAccountsDictionary.TryGetValue(strLibField, out iCol))
                            switch (iCol)
                            {
                                case 0: Row.Cells[strLibField].Value = strCode + Strings.GetString2(11890) + strName; break;
                                case 1: Row.Cells[strLibField].Value = strCode; break;
                                case 2: Row.Cells[strLibField].Value = strName; break;
                                case 3: Row.Cells[strLibField].Value = ShowNumber(dLoc1, DatabaseProperties.ValuesFormat); break;
                                case 4: Row.Cells[strLibField].Value = ShowNumber(dLoc2, DatabaseProperties.ValuesFormat); break;
                                case 5:
                                    {
                                        if (dDebitBalance > 0) Row.Cells[strLibField].Value = ShowNumber(dDebitBalance, DatabaseProperties.ValuesFormat);
                                        else Row.Cells[strLibField].Value = ShowNumber(0, DatabaseProperties.ValuesFormat);
                                        break;
                                    }
                                case 6:
                                    {
                                        if (dDebitBalance < 0) Row.Cells[strLibField].Value = ShowNumber(-dDebitBalance, DatabaseProperties.ValuesFormat);
                                        else Row.Cells[strLibField].Value = ShowNumber(0, DatabaseProperties.ValuesFormat);
                                        break;
                                    }
                                case 7: Row.Cells[strLibField].Value = ShowNumber(dDebitBalance, DatabaseProperties.ValuesFormat); break;
                                case 8:
                                    {
                                        if (dDebitBalance < 0) Row.Cells[strLibField].Value = strCreditText;
                                        else Row.Cells[strLibField].Value = strDebitText;
                                        break;
                                    }
                                case 9: Row.Cells[strLibField].Value = strLatinName; break;
                                case 10: Row.Cells[strLibField].Value = strLeaf; break;
                                // The last-move columns share one block. When both columns are
                                // present the block runs once for each column, and each run fills
                                // both cells from the first row of the query. The query combines
                                // the account value with VarListOrderDetailsAndCondition, so an
                                // empty units list adds no unit filter.
                                case 11:
                                case 12:
                                    {
                                        System.Data.DataTable dtrMoves = Functions.GetTable(Strings.GetString2(900504) + SqlQuoted(strAccountValue) + Strings.GetString2(1378) + VarListOrderDetailsAndCondition + Strings.GetString2(738690), DataAccessingType.FirebaseInsensitive);
                                        if (dtrMoves.Rows.Count > 0)
                                        {
                                            if (c.Cols.KeyExists(Strings.GetString2(189714)))
                                            {
                                                iGCell Cell = Row.Cells[Strings.GetString2(189714)];
                                                DateTime dtMove = Convert.ToDateTime(dtrMoves.Rows[0][Strings.GetString2(12650)]);
                                                Cell.Value = dtMove.ToString(DatabaseProperties.DateFormat);
                                            }
                                            if (c.Cols.KeyExists(Strings.GetString2(189748)))
                                            {
                                                // The amount is one of two sums. It is either the
                                                // two string-table-named fields as stored, or Debit
                                                // plus Credit divided by NmbRate.Number, which is
                                                // the same rate handling as the second filter above.
                                                if (dtrMoves.Rows[0][Strings.GetString2(12650)].ToString() == SrhCurrency.Value)
                                                    Row.Cells[Strings.GetString2(189748)].Value = ShowNumber(Convert.ToDouble(dtrMoves.Rows[0][Strings.GetString2(12492)]) + Convert.ToDouble(dtrMoves.Rows[0][Strings.GetString2(12530)]), DatabaseProperties.ValuesFormat);
                                                else
                                                    Row.Cells[Strings.GetString2(189748)].Value = ShowNumber((Convert.ToDouble(dtrMoves.Rows[0]["Debit"]) + Convert.ToDouble(dtrMoves.Rows[0]["Credit"])) / NmbRate.Number, DatabaseProperties.ValuesFormat);
                                            }
                                        }
                                        break;
                                    }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a blank spacer row and then one highlighted profit-and-loss row, whose single value
        /// is placed in the debit, credit or balance columns by its sign.
        /// </summary>
        private void LoadProfitAndLosses(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid c)
        {
            c.Rows.Add();
            iGRow Row = c.Rows.Add();
            Row.CellStyle.ForeColor = SystemColors.Highlight;

            double dValue1 = 0;

            // SelectedValue must not be null, or ToString throws. A value matching none of the
            // five string-table entries leaves dValue1 at 0, so every number column shows 0 and
            // the side column shows the debit text.
            string strGroup = CmbUnits.SelectedValue.ToString();
            if (strGroup == Strings.GetString2(61854))
                dValue1 = DatabaseValues.GroupBalance(EDFDate.DateValue, EDToDate.DateValue, "", LocalSourceCondition(Strings.GetString2(380092)), PriceType.Debit);
            else if (strGroup == Strings.GetString2(181390))
                dValue1 = DatabaseValues.GroupBalance(EDFDate.DateValue, EDToDate.DateValue, "", LocalSourceCondition(Strings.GetString2(380092)), PriceType.Credit);
            else if (strGroup == Strings.GetString2(181256))
                dValue1 = DatabaseValues.GroupBalance(EDFDate.DateValue, EDToDate.DateValue, "", LocalSourceCondition(Strings.GetString2(380092)), PriceType.Balance);
            else if (strGroup == Strings.GetString2(191494))
                dValue1 = DatabaseValues.GroupBalance(EDFDate.DateValue, EDToDate.DateValue, "", LocalSourceCondition(Strings.GetString2(380092)), PriceType.DebitCredit);
            else if (strGroup == Strings.GetString2(181062))
                dValue1 = DatabaseValues.GroupBalance(EDFDate.DateValue, EDToDate.DateValue, "", LocalSourceCondition(Strings.GetString2(380092)), PriceType.NetBalance);

            foreach (iGCol LibCol in c.Cols)
            {
                string strLibField = LibCol.Key;
                if (strLibField != null)
                {
                    int iCol;
                    // Nine keys are mapped with their own numbering: there is no key for the
                    // second column of the other maps, so "Debit" is case 2 here but case 3
                    // elsewhere.
                    if (exProfitDictionary == null)
                    {
                        System.Collections.Generic.Dictionary<string, int> dict = new Dictionary<string, int>(9);
                        dict.Add("Code", 0);
                        dict.Add(Strings.GetString2(12598), 1);
                        dict.Add("Debit", 2);
                        dict.Add("Credit", 3);
                        dict.Add(Strings.GetString2(899734), 4);
                        dict.Add(Strings.GetString2(899792), 5);
                        dict.Add("Balance", 6);
                        dict.Add(Strings.GetString2(899854), 7);
                        dict.Add(Strings.GetString2(19232), 8);
                        exProfitDictionary = dict;
                    }

                    if (exProfitDictionary.TryGetValue(strLibField, out iCol))
                        switch (iCol)
                        {
                            case 0: Row.Cells[strLibField].Value = Translator.Term("Profit and Losses"); break;
                            case 1: Row.Cells[strLibField].Value = Translator.Term("Profit and Losses"); break;
                            case 2:
                                {
                                    // For example, dValue1 = -1200 shows 0 in the debit column,
                                    // 1200 in the credit column and in case 5, -1200 as the
                                    // balance and the credit text as the side.
                                    if (dValue1 > 0) Row.Cells[strLibField].Value = ShowNumber(dValue1, DatabaseProperties.ValuesFormat);
                                    else Row.Cells[strLibField].Value = ShowNumber(0, DatabaseProperties.ValuesFormat);
                                    break;
                                }
                            case 3:
                                {
                                    if (dValue1 < 0) Row.Cells[strLibField].Value = ShowNumber(-dValue1, DatabaseProperties.ValuesFormat);
                                    else Row.Cells[strLibField].Value = ShowNumber(0, DatabaseProperties.ValuesFormat);
                                    break;
                                }
                            case 4:
                                {
                                    if (dValue1 > 0) Row.Cells[strLibField].Value = ShowNumber(dValue1, DatabaseProperties.ValuesFormat);
                                    else Row.Cells[strLibField].Value = ShowNumber(0, DatabaseProperties.ValuesFormat);
                                    break;
                                }
                            case 5:
                                {
                                    if (dValue1 < 0) Row.Cells[strLibField].Value = ShowNumber(-dValue1, DatabaseProperties.ValuesFormat);
                                    else Row.Cells[strLibField].Value = ShowNumber(0, DatabaseProperties.ValuesFormat);
                                    break;
                                }
                            case 6: Row.Cells[strLibField].Value = ShowNumber(dValue1, DatabaseProperties.ValuesFormat); break;
                            case 7:
                                {
                                    if (dValue1 < 0) Row.Cells[strLibField].Value = strCreditText;
                                    else Row.Cells[strLibField].Value = strDebitText;
                                    break;
                                }
                            // Unlike cases 0 and 1, this column gets the untranslated literal.
                            case 8: Row.Cells[strLibField].Value = "Profit and Losses"; break;
                        }
                }
            }
        }
        #endregion
        #region Creating string values

        /// <summary>
        /// Joins one LIKE clause per units entry with a string-table separator and wraps the result
        /// in parentheses. Each clause matches the value enclosed in pipe characters inside
        /// OrdersTableAccountClosingInfo. For example, entries A and B give ((... LIKE
        /// '%|A|%')&lt;separator&gt;(... LIKE '%|B|%')), and an empty list gives an empty string.
        /// </summary>
        private string VarListOrderDetailsCondition
        {
            get
            {
                String strValue = "";
                foreach (string strDate in lstDeclaredCurrencies)
                {
                    if (strValue.Length > 0) strValue = strValue + Strings.GetString2(130158);
                    strValue = strValue + "(OrdersTableAccountClosingInfo LIKE '%|" + SqlQuoted(strDate) + "|%')";
                }
                if (strValue.Length > 0) strValue = "(" + strValue + ")";
                return strValue;
            }
        }

        /// <summary>
        /// Prefixes the same connector fragment FrmShown uses between conditions, but only when
        /// there is a condition, so an empty units list adds nothing to the query.
        /// </summary>
        private string VarListOrderDetailsAndCondition
        {
            get
            {
                string strValue = VarListOrderDetailsCondition;
                if (strValue.Length > 0) strValue = Strings.GetString2(8702) + strValue;
                return strValue;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside one SQL string literal: it's becomes
        /// it''s. Null returns null, which C# string concatenation treats as empty.
        /// </summary>
        private static string SqlQuoted(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        #endregion

        private void FrmShown(object sender, EventArgs e)
        {
            // The list is cleared first so repeated report runs do not append duplicate entries.
            lstDeclaredCurrencies.Clear();
            System.Data.DataTable dtr = Functions.GetTable("Select * From Galaxy_TrUnits_Temp", DataAccessingType.FirebaseInsensitive);
            foreach (System.Data.DataRow r in dtr.Rows)
            {
                lstDeclaredCurrencies.Add(r[0].ToString());
            }
            bShowAllReloadedAccounts = Convert.ToBoolean(ChkOptions["Show accounts changed balance before"]);
            bShowTreeViewDetails = Convert.ToBoolean(ChkOptions["Show sons accounts inside mother accounts"]);
            strCreditText = Translator.Term("Credit");
            strDebitText = Translator.Term("Debit");

            // The date condition is extended with the sources text, then with the options
            // criteria. The connector fragment is used only when both sides are non-empty;
            // otherwise a different string-table fragment is appended, followed by the condition,
            // which may be empty.
            string strCondition = "";
            strDateCondition = DateCondition;
            strCondition = ReportSourcesText();
            if (strCondition.Length > 0 && strDateCondition.Trim().Length > 0) strDateCondition = strDateCondition + Strings.GetString2(8702) + strCondition;
            else strDateCondition = strDateCondition + Strings.GetString2(8186) + strCondition;
            strCondition = OptionsCriteria();
            if (strCondition.Length > 0 && strDateCondition.Trim().Length > 0) strDateCondition = strDateCondition + Strings.GetString2(8702) + strCondition;
            else strDateCondition = strDateCondition + Strings.GetString2(8186) + strCondition;

            string strSecurityCondition = "";
            // Non-admin users get an extra condition built from their accounts security level;
            // admins get none.
            if (!DatabaseValues.IsAdminGroup)
            {
                int iSecurityLevel = DatabaseValues.SecurityLevel(SearchControlType.Accounts);
                strSecurityCondition = Strings.GetString2(900960) + iSecurityLevel.ToString() + Strings.GetString2(8186);
            }
            dtrValues = Functions.GetTable(Strings.GetString2(901008) + strDateCondition + strSecurityCondition + Strings.GetString2(901318), DataAccessingType.FirebaseInsensitive);
            // The view must be created before Details_InitialiseDetails, because LoadAccounts
            // filters dwrValues for every leaf account.
            dwrValues = new DataView(dtrValues);
            Details_InitialiseDetails(reportGrid);
        }

        /// <summary>
        /// Rebuilds the report header each time it is viewed: the title is centred in bold 12-point
        /// navy. The account and currency go on the near side only when their text is non-empty,
        /// and each date goes on the far side only when it has a value.
        /// </summary>
        private void PnlButtonsPaint(object sender, EventArgs e)
        {
            reportView.ClearMyControls();
            System.Drawing.Font newFont = new Font(this.Font.Name, 12f, FontStyle.Bold);
            reportView.AddHeaderText(this.Text, SideControl.Middle, newFont, Color.Navy);
            if (SrhAccount.Text.Length > 0)
                reportView.AddHeaderText(SrhAccount.Word + " - " + SrhAccount.Text, SideControl.Near, SrhAccount.Font, SrhAccount.ForeColor);
            if (SrhCurrency.Text.Length > 0)
                reportView.AddHeaderText(SrhCurrency.Word + " - " + SrhCurrency.Text, SideControl.Near, SrhCurrency.Font, SrhCurrency.ForeColor);
            DateTime dtHeaderDate;
            if (EDFDate.DateValue.HasValue)
            {
                dtHeaderDate = EDFDate.DateValue.Value;
                reportView.AddHeaderText(EDFDate.Word + " - " + dtHeaderDate.ToString(DatabaseProperties.DateFormat), SideControl.Far, EDFDate.Font, EDFDate.ForeColor);
            }
            if (EDToDate.DateValue.HasValue)
            {
                dtHeaderDate = EDToDate.DateValue.Value;
                reportView.AddHeaderText(EDToDate.Word + " - " + dtHeaderDate.ToString(DatabaseProperties.DateFormat), SideControl.Far, EDToDate.Font, EDToDate.ForeColor);
            }
        }
        #region Translated Components Functions

        /// <summary>
        /// Releases the designer container, then lets the base form dispose its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup of the two extra controls and the form's string-table-driven properties.
        /// The event wiring at its end is what connects FrmLoad, FrmShown and PnlButtonsPaint to
        /// the base report's lifecycle.
        /// </summary>
        private void InitializeComponent()
        {
            this.SrhAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.CmbUnits = new Dalratra.Controls.EnterData.EnterComboData();
            this.PnlReport.SuspendLayout();
            this.PnlView.SuspendLayout();
            this.optionsSplitter.Panel1.SuspendLayout();
            this.optionsSplitter.SuspendLayout();
            this.PnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).BeginInit();
            this.PnlButtons.SuspendLayout();
            this.reportSplitter.Panel1.SuspendLayout();
            this.reportSplitter.Panel2.SuspendLayout();
            this.reportSplitter.SuspendLayout();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.Location = new System.Drawing.Point(12, 136);
            // 
            // EDToDate
            // 
            this.EDToDate.Location = new System.Drawing.Point(12, 91);
            // 
            // EDFDate
            // 
            this.EDFDate.Location = new System.Drawing.Point(12, 46);
            // 
            // ChkFields
            // 
            this.ChkFields.CheckOnClick = true;
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.CmbUnits);
            this.PnlButtons.Controls.Add(this.SrhAccount);
            this.PnlButtons.Controls.SetChildIndex(this.SrhAccount, 0);
            this.PnlButtons.Controls.SetChildIndex(this.CmbUnits, 0);
            // 
            // reportGrid
            // 
            this.reportGrid.HeaderVisible = true;
            // 
            // SrhAccount
            // 
            this.SrhAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhAccount.AutoSave = true;
            this.SrhAccount.ClearOnNew = true;
            this.SrhAccount.DefaultKey = "";
            this.SrhAccount.HelpText = Strings.GetString2(901392);
            this.SrhAccount.IsNeeded = false;
            this.SrhAccount.Language = Strings.GetString2(171806);
            this.SrhAccount.Location = new System.Drawing.Point(91, 12);
            this.SrhAccount.Name = Strings.GetString2(89806);
            this.SrhAccount.OrderByColumn = "";
            this.SrhAccount.ReturnFields = Strings.GetString2(180144);
            this.SrhAccount.SaveInField = Strings.GetString2(32436);
            this.SrhAccount.SearchFor = SearchControlType.Accounts;
            this.SrhAccount.SearchIDField = "AccountNumber";
            this.SrhAccount.SearchinFields = Strings.GetString2(180144);
            this.SrhAccount.SearchSource = Strings.GetString2(180058);
            this.SrhAccount.Size = new System.Drawing.Size(321, 21);
            this.SrhAccount.TabIndex = 35;
            this.SrhAccount.TextWidth = 204;
            this.SrhAccount.Value = "";
            this.SrhAccount.Word = Strings.GetString2(111824);
            // 
            // CmbUnits
            // 
            this.CmbUnits.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbUnits.EnableAutoComplete = false;
            this.CmbUnits.EnableTranslate = false;
            this.CmbUnits.ErrorProvider = null;
            this.CmbUnits.ErrorText = "";
            this.CmbUnits.FillOnLoad = false;
            this.CmbUnits.HelpText = Strings.GetString2(901468);
            this.CmbUnits.IsNeeded = false;
            this.CmbUnits.Language = Strings.GetString2(171806);
            this.CmbUnits.LoadFromTable = "";
            this.CmbUnits.Location = new System.Drawing.Point(91, 48);
            this.CmbUnits.MinimumSize = new System.Drawing.Size(150, 21);
            this.CmbUnits.Name = Strings.GetString2(111000);
            this.CmbUnits.SaveInField = "";
            this.CmbUnits.Size = new System.Drawing.Size(261, 21);
            this.CmbUnits.Sorted = false;
            this.CmbUnits.TabIndex = 36;
            this.CmbUnits.TermValueMember = "";
            this.CmbUnits.TextWidth = 131;
            this.CmbUnits.ValueText = "";
            this.CmbUnits.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            this.CmbUnits.Word = Strings.GetString2(901544);
            // 
            // TrialBalanceNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 637);
            this.DataSourceField = Strings.GetString2(236654);
            this.DateField = Strings.GetString2(12650);
            this.Name = Strings.GetString2(901582);
            this.PostedFieldForBills = Strings.GetString2(36914);
            this.PostedFieldForBonds = Strings.GetString2(36914);
            this.PostedFieldForEntries = Strings.GetString2(36914);
            this.SecurityLevelFieldForBills = Strings.GetString2(236802);
            this.SecurityLevelFieldForBonds = Strings.GetString2(236830);
            this.SecurityLevelFieldForEntries = Strings.GetString2(236858);
            this.Text = Strings.GetString2(901582);
            this.Word = Strings.GetString2(595338);
            this.Load += new System.EventHandler(this.FrmLoad);
            this.ReportWillLoad += new System.EventHandler(this.FrmShown);
            this.ReportWillBeView += new System.EventHandler(this.PnlButtonsPaint);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.PnlReport.ResumeLayout(false);
            this.PnlView.ResumeLayout(false);
            this.optionsSplitter.Panel1.ResumeLayout(false);
            this.optionsSplitter.ResumeLayout(false);
            this.PnlOptions.ResumeLayout(false);
            this.PnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).EndInit();
            this.PnlButtons.ResumeLayout(false);
            this.PnlButtons.PerformLayout();
            this.reportSplitter.Panel1.ResumeLayout(false);
            this.reportSplitter.Panel2.ResumeLayout(false);
            this.reportSplitter.ResumeLayout(false);
            this.obdavoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
