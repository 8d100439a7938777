/*
 * Builds the state for a trial balance report and fills its grid footer. Option flags come from
 * the form's indexer, the CheckBoxes and ChkFields collections and IsColumnEnabled. Source tables,
 * views and the code list are then loaded, and a main TBReader is fetched, plus up to two more for
 * the secondary and tertiary column groups. After the grid is set, the footer is filled in one of
 * two ways: by FillTrialBalance, or by ComputeFooterTotals summing detail rows.
 * ComputeFooterTotals reads IsHierarchical, hasSecondaryColumns and hasTertiaryColumns, so
 * InitializeReportState must set those flags before the footer step.
 */
#region Using section
using System.Windows.Forms;

using Elegant.Ui;
using TenTec.Windows.iGridLib;

using Dalratra.Forms.Inherits;

using Dalratra.Classes;
using System.Data;
#endregion

#pragma warning disable 1591
namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : FinalReport
    {
        #region InitializeReportState
        /// <summary>
        /// If the main reader comes back null, the method returns before the grid is set and before
        /// the footer is built. Every flag, view and code list assigned up to that point keeps its
        /// new value.
        /// </summary>
        private void InitializeReportState()
        {
            isSorted = this[StringTable.StringTable.GetString2(700588)];
            hasChanges = this[StringTable.StringTable.GetString2(631904)];
            // includeSubAccounts is true only when the currency search value matches the database
            // default currency, as compared by Functions.IsEqualString.
            includeSubAccounts = Functions.IsEqualString(DatabaseProperties.DefaultCurrency, CurrencySearch2.Value);
            isDetailed = this[StringTable.StringTable.GetString2(129522)];
            // ShowDetails is true as soon as any one of three field check boxes is checked.
            ShowDetails = (ChkFields[StringTable.StringTable.GetString2(169074)].Checked || ChkFields[StringTable.StringTable.GetString2(302520)].Checked || ChkFields[StringTable.StringTable.GetString2(302600)].Checked);
            //
            currentReader = null;
            // Both extra readers are cleared first and are assigned again only further down, when
            // their column group is enabled. A reader from an earlier run therefore does not
            // survive when its group is now off.
            previousReader = null;
            // Four column keys feed hasSecondaryColumns, and two keys on the next line feed
            // hasTertiaryColumns. These two flags decide which extra readers are loaded and which
            // sums and footer entries ComputeFooterTotals produces.
            hasSecondaryColumns = (IsColumnEnabled(StringTable.StringTable.GetString2(1256576)) || IsColumnEnabled(StringTable.StringTable.GetString2(1256668)) || IsColumnEnabled(StringTable.StringTable.GetString2(1256448)) || IsColumnEnabled(StringTable.StringTable.GetString2(1256510)));
            hasTertiaryColumns = IsColumnEnabled(StringTable.StringTable.GetString2(1257008)) || IsColumnEnabled(StringTable.StringTable.GetString2(1256920));
            //
            PrintRows = CheckBoxes[StringTable.StringTable.GetString2(899908)].Checked;
            IsHierarchical = CheckBoxes[StringTable.StringTable.GetString2(631904)].Checked;
            UseDescriptionText = CheckBoxes[StringTable.StringTable.GetString2(700588)].Checked;
            ShowZeroBalances = CheckBoxes[StringTable.StringTable.GetString2(700672)].Checked;
            //
            string viewName = DatabaseValues.GroupOperations.GetViewName(1);
            // The query text is built as a string-table prefix, then the view name returned by
            // GetViewName(1), then a string-table suffix.
            SourceTable = Functions.GetTable(string.Concat(StringTable.StringTable.GetString2(1280584), viewName, StringTable.StringTable.GetString2(1280856)), DataAccessingType.DAT_DataReader);
            //
            DefaultLabel = CurrencySearch2.Value;
            // A blank currency search falls back to the default currency. For example, an empty
            // CurrencySearch2 gives DefaultLabel = DatabaseProperties.DefaultCurrency.
            if (DefaultLabel == "")
            {
                DefaultLabel = DatabaseProperties.DefaultCurrency;
            }
            // ExchangeRate is parsed from the amount field's text with EnCoding.Val.
            ExchangeRate = EnCoding.Val(AmountField.Text);
            //
            accountView = new DataView(SourceTable);
            historyView = new DataView(Functions.GetTable(StringTable.StringTable.GetString2(938382),
                DataAccessingType.DAT_ADO));
            IsHierarchical = CheckBoxes[StringTable.StringTable.GetString2(631904)].Checked;
            //
            SelectedCodes.Clear();
            DataTable codesTable = Functions.GetTable(StringTable.StringTable.GetString2(900838), DataAccessingType.DAT_DataAdapter);
            foreach (DataRow codeRow in codesTable.Rows)
            {
                SelectedCodes.Add(codeRow[0].ToString());
            }
            PositiveBalanceText = Translator.Term(StringTable.StringTable.GetString2(12478));
            NegativeBalanceText = Translator.Term(StringTable.StringTable.GetString2(12514));
            //
            string securityFilter = "";
            if (!DatabaseValues.IsAdminGroup)
            {
                int securityLevel = DatabaseValues.SecurityLevel(SearchControlType.Accounts);
                securityFilter = string.Concat(StringTable.StringTable.GetString2(1281076), securityLevel.ToString(), StringTable.StringTable.GetString2(8186));
            }
            //
            TBReader tbReader = Functions.ThreadGetTbReader(BuildReportHeader(0));
            if (tbReader == null) return;
            //
            this.readerData = tbReader.Data;
            // RootView is a DataView over the main reader's data, not over SourceTable.
            this.RootView = new DataView(this.readerData);
            if (this.hasSecondaryColumns)
            {
                this.currentReader = Functions.GetTBReader(BuildReportHeader(1), DataAccessingType.DAT_DataReader);
            }
            if (this.hasTertiaryColumns)
            {
                this.previousReader = Functions.GetTBReader(BuildReportHeader(2), DataAccessingType.DAT_DataReader);
            }
            //====================================================
            this.SetGrid(this.ReportGrid);
            //====================================================
            if (this[StringTable.StringTable.GetString2(700588)])
            {
                // When this flag is set the footer is hidden, and neither FillTrialBalance nor
                // ComputeFooterTotals runs.
                this.ReportGrid.FooterVisible = false;
            }
            else
            {
                this.ReportGrid.FooterVisible = true;
                // There are two footer modes. One uses a 100-high footer filled by
                // FillTrialBalance with footerTemplate plus the security filter. The other uses a
                // 50-high footer whose rows and columns are cleared, so the totals
                // ComputeFooterTotals adds start from an empty footer.
                if (this[StringTable.StringTable.GetString2(778054)])
                {
                    this.ReportGrid.Footer.Height = 100;
                    FillTrialBalance(footerTemplate + securityFilter);
                }
                else
                {
                    this.ReportGrid.Footer.Height = 50;
                    this.ReportGrid.Footer.Rows.Clear();
                    this.ReportGrid.Footer.Cols.Clear();
                    ComputeFooterTotals();
                }
            }
            //====================================================
            if (this[StringTable.StringTable.GetString2(1016048)])
            {
                foreach (iGRow grdr in ReportGrid.Details.Rows)
                {
                    // A row stays visible unless Functions.NoNumber, called with argument 3, holds
                    // for both of the two balance cells. A row with both cells empty or zero-like
                    // is therefore hidden.
                    grdr.Visible = !Functions.NoNumber(grdr.Cells[StringTable.StringTable.GetString2(12478)].Value, 3) || !Functions.NoNumber(grdr.Cells[StringTable.StringTable.GetString2(12514)].Value, 3);
                }
            }
        }
        #endregion
        #region ComputeFooterTotals
        /// <summary>
        /// Ten running sums start at 0 in a Double10Values. Only detail rows whose TreeButton is
        /// not Hidden are counted, and the checked footer entries are then added to the grid.
        /// </summary>
        private void ComputeFooterTotals()
        {
            #region Set
            Double10Values fb = new Double10Values(0d);
            //
            foreach (iGRow dr in ReportGrid.Details.Rows)
            {
                if (dr.TreeButton != iGTreeButtonState.Hidden)
                {
                    // In hierarchical mode, Value0 and Value1 read the same two cells that Value2
                    // and Value3 read. For example, rows with 40 and 60 in those cells give 100
                    // for both Value0 and Value2.
                    if (IsHierarchical)
                    {
                        fb.Value0 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(12492)].Value);
                        fb.Value1 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(12530)].Value);
                    }
                    else
                    {
                        // In flat mode, Value0 and Value1 come from the two balance cells that the
                        // visibility step in InitializeReportState also tests.
                        fb.Value0 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(12478)].Value);
                        fb.Value1 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(12514)].Value);
                    }
                    //
                    fb.Value2 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(12492)].Value);
                    fb.Value3 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(12530)].Value);
                    //
                    if (hasSecondaryColumns)
                    {
                        fb.Value4 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(1256576)].Value);
                        fb.Value5 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(1256668)].Value);
                    }
                    if (hasTertiaryColumns)
                    {
                        fb.Value6 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(1256920)].Value);
                        fb.Value7 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(1257008)].Value);
                    }
                    //
                    fb.Value8 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(1256764)].Value);
                    fb.Value9 += Functions.CNumber(dr.Cells[StringTable.StringTable.GetString2(1256840)].Value);
                }
            }
            #endregion
            #region Footer values
            // Each footer entry is added only if its field check box is checked. Several entries
            // are added under a different string-table key from the one that gates them; for
            // example, the check box for 12492 adds its total under 176228.
            ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
            if (hasSecondaryColumns)
            {
                // Within the secondary group, each of its two check boxes controls its own total
                // separately.
                if (ChkFields[StringTable.StringTable.GetString2(1256576)].Checked)
                {
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(1256620),
                                fb.Value4,
                                DatabaseProperties.ValuesFormat);
                }
                if (ChkFields[StringTable.StringTable.GetString2(1256668)].Checked)
                {
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(1256714),
                                fb.Value5,
                                DatabaseProperties.ValuesFormat);
                }
            }
            //--------
            if (ChkFields[StringTable.StringTable.GetString2(12478)].Checked)
            {
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(12478),
                            fb.Value0,
                            DatabaseProperties.ValuesFormat);
            }
            if (ChkFields[StringTable.StringTable.GetString2(12514)].Checked)
            {
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(12514),
                            fb.Value1,
                            DatabaseProperties.ValuesFormat);
            }
            if (ChkFields[StringTable.StringTable.GetString2(12492)].Checked)
            {
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(176228),
                            fb.Value2,
                            DatabaseProperties.ValuesFormat);
            }
            if (ChkFields[StringTable.StringTable.GetString2(12530)].Checked)
            {
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(176284),
                            fb.Value3,
                            DatabaseProperties.ValuesFormat);
            }
            //--------
            if (ChkFields[StringTable.StringTable.GetString2(899734)].Checked)
            {
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(899762),
                            fb.Value8,
                            DatabaseProperties.ValuesFormat);
            }
            if (ChkFields[StringTable.StringTable.GetString2(899792)].Checked)
            {
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(899822),
                            fb.Value9,
                            DatabaseProperties.ValuesFormat);
            }
            //--------
            if (hasTertiaryColumns)
            {
                if (ChkFields[StringTable.StringTable.GetString2(1256920)].Checked)
                {
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(1256962),
                                fb.Value6,
                                DatabaseProperties.ValuesFormat);
                }
                if (ChkFields[StringTable.StringTable.GetString2(1257008)].Checked)
                {
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(1257052),
                                fb.Value7,
                                DatabaseProperties.ValuesFormat);
                }
            }
            #endregion
        }
        #endregion
    }
}
#pragma warning restore 1591
