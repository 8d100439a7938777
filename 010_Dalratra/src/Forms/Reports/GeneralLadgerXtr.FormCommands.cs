/*
 * Runs the command buttons and the refresh cycle of a report form's grid: saving and deleting
 * against the selected row, filling the grid with account rows, and rebuilding the footer totals.
 * Save and delete both turn the selected row's key into a code with a scalar query, then hand a
 * value to DatabaseVoids.RunCommand. RefreshFooter zeroes the shared DebitTotal, CreditTotal and
 * BalanceDifference fields, sets up the grid's recalculation column and calls PrepareReport. It
 * then reads those fields to build the footer. FillReportGrid chooses grouping and the account
 * source from the search controls, and it groups the grid last.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ViewData;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class GeneralLadgerXtr : FinalReport
    {
        /// <summary>
        /// Nothing happens unless a row is selected, the grid has columns and the row key has text.
        /// The first lookup on the code wins if it returns a value. Otherwise a second lookup runs,
        /// and if it finds something, a third lookup based on that result is passed along with it.
        /// When both lookups come back empty, the code itself goes to the same command
        /// OnDeleteClick runs.
        /// </summary>
        private void OnSaveClick(object c, EventArgs e)
        {
            if (ReportGrid.Details.SelectedRows.Count > 0)
            {
                if (ReportGrid.Details.Cols.Count > 0)
                {
                    // The key is checked before GetSelectedCostCode, which reads the same row and
                    // appends the key to its query text.
                    if (!Functions.NoText(ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Key))
                    {
                        string sql = GetSelectedCostCode();
                        string res = "";

                        // An empty code means the lookup matched nothing, and then no command runs
                        // at all.
                        if (sql.Length > 0)
                        {
                            res = Functions.GetString(StringTable.StringTable.GetString2(234788) + sql + StringTable.StringTable.GetString2(1378), DataAccessingType.Scalar);
                            if (res.Length > 0)
                                DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(234884), 0, "", res);
                            else
                            {
                                res = Functions.GetString(StringTable.StringTable.GetString2(234910) + sql + StringTable.StringTable.GetString2(1378), DataAccessingType.Scalar);
                                if (res.Length > 0)
                                {
                                    // This lookup takes the second lookup's result as input, so it
                                    // only runs once that result is known to be non-empty.
                                    string Lng = Functions.GetString(StringTable.StringTable.GetString2(235006) + res + StringTable.StringTable.GetString2(1378), DataAccessingType.Scalar);
                                    if (sql.Length > 0)
                                        DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(27440), 0, Lng, res);
                                    else
                                        DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(235102), 0, sql, "");
                                }
                                else
                                    DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(235102), 0, sql, "");
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Only the first selected row counts. SelectedRows[0] is read without a check, so callers
        /// must first make sure a row is selected. An empty string means the key matched nothing.
        /// </summary>
        private string GetSelectedCostCode()
        {
            return Functions.GetString(StringTable.StringTable.GetString2(778392) + Functions.CString((object)ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Key), DataAccessingType.Scalar);
        }

        /// <summary>
        /// This uses the same three guards as OnSaveClick and then runs a single command. Unlike
        /// OnSaveClick, an empty code from the lookup is still passed to that command.
        /// </summary>
        private void OnDeleteClick(object c, EventArgs e)
        {
            if (ReportGrid.Details.SelectedRows.Count > 0)
            {
                if (ReportGrid.Details.Cols.Count > 0)
                {
                    if (!Functions.NoText(ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Key))
                    {
                        DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(235102), 0, GetSelectedCostCode(), "");
                    }
                }
            }
        }

        private void OnFormLoad(object c, EventArgs e)
        {
            // The extra report button is wired to OnReconciliationClick before grouping and totals
            // are set up.
            AddRpButton(StringTable.StringTable.GetString2(778472), StringTable.StringTable.GetString2(778486), ProgramIcons.CardsAccount).Click += OnReconciliationClick;
            ReportGrid.AutoPrepareGroups = true;
            SetTotals();
        }

        private void OnAccountChanged(object c, EventArgs e)
        {
            // A non-empty LoadCurrentGuide replaces the chosen account and rebuilds the footer
            // right away. Otherwise the filter panel is expanded only while no account is chosen.
            if (LoadCurrentGuide.Length > 0)
            {
                AccountSearch.Value = LoadCurrentGuide;
                ReportGrid.Details.LoadStyle();
                ReportGrid.Footer.Cols.Clear();
                RefreshFooter(null, null);
            }
            else
                ExpanderPanel.IsExpand = AccountSearch.IsEmpty;
            // Both search controls are registered on every call, whichever branch ran above.
            AddReloadControl(AccountSearch);
            AddReloadControl(SrhMainCost);
        }

        private void RefreshFooter(object c, CancelEventArgs e)
        {
            ReportGrid.ShowTotals = this[StringTable.StringTable.GetString2(778196)];
            // The totals are zeroed before PrepareReport, so the footer below cannot show figures
            // left over from a previous refresh.
            CreditTotal = DebitTotal = BalanceDifference = 0.0;
            CalcCol c1 = new CalcCol();
            c1.PosetiveCol = StringTable.StringTable.GetString2(12492);
            c1.Necative = StringTable.StringTable.GetString2(12530);
            c1.BalanceCol = StringTable.StringTable.GetString2(33276);
            // The rate comes from AmountField here. FillReportGrid later replaces it with 0 when
            // the balance checkbox is ticked.
            c1.Rate = AmountField.Value;
            ReportGrid.Details.RecalcCol = c1;
            ReportGrid.Details.ReadRateField = false;

            FilterText = DatabaseValues.IsAdminGroup ? StringTable.StringTable.GetString2(503124) : StringTable.StringTable.GetString2(503108);
            PrepareReport(ReportGrid);
            ReportGrid.ShowBalance = ShowBalanceColumn;

            ReportGrid.Footer.Cols.Clear();
            ReportGrid.Footer.Rows.Clear();

            // One flag picks the footer layout: label and value side by side in columns with
            // PopulateFooterTotals, or label and value in rows built below.
            if (this[StringTable.StringTable.GetString2(778054)])
            {

                ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
                PopulateFooterTotals();
            }
            else
            {
                ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;

                // The adjusted pair appears only when that flag is on and the difference is
                // non-zero. A positive difference comes off the debit figure: with debit 1000,
                // credit 800 and difference 50, the footer shows 950 and 800.
                if (this[StringTable.StringTable.GetString2(285180)] && BalanceDifference != 0.0)
                {
                    if (BalanceDifference > 0.0)
                        ReportGrid.AddFooterValue(DebitTotal - BalanceDifference, Term(StringTable.StringTable.GetString2(12478)) + StringTable.StringTable.GetString2(129678) + Term(StringTable.StringTable.GetString2(144908)) + StringTable.StringTable.GetString2(8254), DatabaseProperties.ValuesFormat);
                    else
                        ReportGrid.AddFooterValue(DebitTotal, Term(StringTable.StringTable.GetString2(12478)) + StringTable.StringTable.GetString2(129678) + Term(StringTable.StringTable.GetString2(144908)) + StringTable.StringTable.GetString2(8254), DatabaseProperties.ValuesFormat);
                    // Multiplying by -1 makes a negative difference positive, so the credit side
                    // drops by its size: with difference -30 and credit 800, the footer shows 770.
                    if (BalanceDifference < 0.0)
                        ReportGrid.AddFooterValue(CreditTotal - BalanceDifference * -1, Term(StringTable.StringTable.GetString2(12514)) + StringTable.StringTable.GetString2(129678) + Term(StringTable.StringTable.GetString2(144908)) + StringTable.StringTable.GetString2(8254), DatabaseProperties.ValuesFormat);
                    else
                        ReportGrid.AddFooterValue(CreditTotal, Term(StringTable.StringTable.GetString2(12514)) + StringTable.StringTable.GetString2(129678) + Term(StringTable.StringTable.GetString2(144908)) + StringTable.StringTable.GetString2(8254), DatabaseProperties.ValuesFormat);
                }

                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(12478), DebitTotal, DatabaseProperties.ValuesFormat);
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(12514), CreditTotal, DatabaseProperties.ValuesFormat);
                // Balance is debit minus credit: 1000 and 800 give 200, while 800 and 1000 give
                // -200.
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(33276), DebitTotal - CreditTotal, DatabaseProperties.ValuesFormat);

                ReportGrid.Footer.Height = 50;
                ReportGrid.Footer.SetColsWidth(); // prepei na ginei pali giati allazoun ta column pio panw
                // Summery Text
                iGRow g = ReportGrid.Footer.Rows.Add();
                g.Type = iGRowType.AutoGroupRow;
                // Equal totals get the credit label because the test is strictly greater. The
                // amount keeps its sign, is rounded to 4 decimals and is formatted for the
                // currency in CurrencySearch2.
                g.RowTextCell.Value = (DebitTotal > CreditTotal ? Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(12478)) : Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(12514))) + StringTable.StringTable.GetString2(129494)
                        + Dalratra.Classes.NumberToString.GetNumberStringForCurrency(Math.Round(DebitTotal - CreditTotal, 4), CurrencySearch2.Value, DatabaseProperties.ValuesFormat, true);
                // End summary Text
                AddPreviewFooterValue(Term(StringTable.StringTable.GetString2(299894)), g.RowTextCell.Text, g.Index, -1);
            }
        }

        private void FillReportGrid(ObdavoReportGrid c)
        {
            // clear myself for old if exist
            c.Details.Rows.Clear();
            // This flag drives the grouping choice below and the rate set at the end, and
            // RefreshFooter reads it after PrepareReport.
            ShowBalanceColumn = CheckBoxes[StringTable.StringTable.GetString2(631904)].Checked;
            // The hidden column is added only once per grid, so repeated fills do not duplicate
            // it.
            if (!c.Details.Cols.KeyExists(StringTable.StringTable.GetString2(180074)))
            {
                c.Details.Cols.Add(StringTable.StringTable.GetString2(180074), "");
                c.Details.Cols[StringTable.StringTable.GetString2(180074)].Visible = false;
            }

            // Grouping by the column is chosen when the cost level value has more than 5
            // characters, or when the selected account has sub-accounts. Otherwise the group box
            // is shown only when no balance column is wanted.
            if (CostLevelSearch.Value.Length > 5 || (AccountSearch.Value.Length > 0 && DatabaseValues.AccountSonsCount(AccountSearch.Value) > 0))
            {
                if (c.Details.Cols.KeyExists(StringTable.StringTable.GetString2(12554)))
                    c.Details.GroupObject.Add(StringTable.StringTable.GetString2(12554));
            }
            else
            {
                if (!ShowBalanceColumn)
                    c.Details.GroupBox.Visible = true;
            }

            if (ShowBalanceColumn)
            {
                if (!c.Details.Cols.KeyExists(StringTable.StringTable.GetString2(12672)))
                    c.AddCol(StringTable.StringTable.GetString2(12672), Translator.Term(StringTable.StringTable.GetString2(251490)), 200);
                // The balance column is created once, but it is added to the grouping on every
                // fill.
                c.Details.GroupObject.Add(StringTable.StringTable.GetString2(12672));
            }

            if (CostLevelSearch.Value.Length > 5)
            {

                // Each record returned for the cost level adds its own set of account rows.
                TBReader reader = Functions.GetTBReader(StringTable.StringTable.GetString2(778530) + CostLevelSearch.Value + StringTable.StringTable.GetString2(1378), DataAccessingType.Reader);
                while (reader.Read())
                    AddAccountRows(reader.GetString(StringTable.StringTable.GetString2(83526)), c, "", "");
            }
            else
            {
                // With no account chosen, the main cost search value is used as the source
                // instead.
                AddAccountRows(Functions.NoText(AccountSearch.Value) ? SrhMainCost.Value : AccountSearch.Value, c, "", "");
            }

            c.Details.SetColsWidth();
            // A ticked balance checkbox turns the rate off. Otherwise the amount field's rate
            // applies, replacing the value RefreshFooter put on the same recalculation column when
            // c is ReportGrid.
            c.Details.RecalcCol.Rate = CheckBoxes[StringTable.StringTable.GetString2(631904)].Checked == true ? 0.0 : AmountField.Value;
            // Grouping runs last, after every row has been added and the column widths are set.
            c.Group();
        }

        private string GetCostCenterCondition()
        {
            string Cost = "";
            // With no main cost chosen, the condition stays empty, and callers get no cost filter.
            if (SrhMainCost.Value.Length > 0)
            {
                Cost = DatabaseValues.CostCenterCondition(SrhMainCost.Value, StringTable.StringTable.GetString2(30210));
            }
            return Cost;
        }

        private string GetFilterCondition(bool ShowSon)
        {
            // The second argument is always true here, so only ShowSon changes what
            // BuildConditions returns.
            return BuildConditions(ShowSon, true);
        }

        // Nothing on the form or at its call site shows what limits the exported entries: no condition.
        private string GetExportCondition()
        {
            return "";
        }

        // Nothing on the form gives a cheque date range: no condition.
        private string CheckDateCondition()
        {
            return "";
        }

        // Nothing at its call site (the form's load, before any data) shows which totals it sets: does nothing.
        private void SetTotals()
        {
        }
    }
}
