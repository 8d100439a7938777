/*
 * Builds the filter text for the general ledger report from the form's search controls, and uses
 * it to total a previous balance. BuildConditions walks the criteria in a fixed order and appends
 * one fragment for each criterion that is set. Those criteria are cost center, optional date
 * range, export, checked items, project, branch, customer, account, description, voucher,
 * currency, cost center search, and the user's group for non-admin users. GetPreviousBalance calls
 * BuildConditions(true, false) to get that text without the date range, adds it to a statement
 * built around FromDate2, runs the statement, and sums two columns over all returned rows.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

using Dalratra.Controls.EnterDataXtra;
using System.Data.OleDb;

namespace Dalratra.Forms.Reports
{
    public partial class GeneralLadgerXtr : FinalReport
    {
        /// <summary>
        /// Flag c makes every fragment use the joining form, and at the end puts one more table
        /// string in front of any non-empty result. Flag e turns the date-range fragment on. With c
        /// false, the first fragment found uses the opening form. Later fragments use the joining
        /// form because f.Length is then above 1.
        /// </summary>
        string BuildConditions(bool c, bool e)
        {
            string f = ""; string g;
            
            // The cost center fragment always uses the opening form, whatever c is. It gets an
            // extra leading table string when the account search holds more than five characters
            // or the checkbox test passes.
            g = GetCostCenterCondition();
            if (g.Length > 0)
            {
                if (AccountSearch.Value.Length > 5 || WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(631904)], WorkbookHolder.Checked))
                    f = f + StringTable.StringTable.GetString2(8702);
                f = f + StringTable.StringTable.GetString2(129678) + g + StringTable.StringTable.GetString2(8254);
            }
            if (e)
            {
                // This runs only when e is true, so GetPreviousBalance, which passes false, leaves
                // out this date fragment.
                g = BuildDateRangeCondition(StringTable.StringTable.GetString2(12650));
                if (g.Length > 0)
                {
                    // Every block below makes the same choice. It uses the joining prefix when c
                    // is set or text already exists, and the opening prefix otherwise. Each
                    // fragment is closed with the same table string.
                    if (c || f.Length > 1)
                        f = f + StringTable.StringTable.GetString2(19388) + g + StringTable.StringTable.GetString2(8254);
                    else
                        f = f + StringTable.StringTable.GetString2(129678) + g + StringTable.StringTable.GetString2(8254);
                }
            }
            if (IsExporting)
            {
                g = GetExportCondition();
                if (g.Length > 0)
                {
                    if (c || f.Length > 1)
                        f = f + StringTable.StringTable.GetString2(19388) + g + StringTable.StringTable.GetString2(8254);
                    else
                        f = f + StringTable.StringTable.GetString2(129678) + g + StringTable.StringTable.GetString2(8254);
                }
            }
            g = BuildCondition(StringTable.StringTable.GetString2(36914));
            if (g.Length > 0)
            {
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(19388) + g + StringTable.StringTable.GetString2(8254);
                else
                    f = f + StringTable.StringTable.GetString2(129678) + g + StringTable.StringTable.GetString2(8254);
            }

            g = GetCheckedCondition(StringTable.StringTable.GetString2(778036));
            if (g.Length > 0)
            {
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(19388) + g + StringTable.StringTable.GetString2(8254);
                else
                    f = f + StringTable.StringTable.GetString2(129678) + g + StringTable.StringTable.GetString2(8254);
            }

            g = GetConditionText(0);
            if (g.Length > 0)
            {
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(19388) + g + StringTable.StringTable.GetString2(8254);
                else
                    f = f + StringTable.StringTable.GetString2(129678) + g + StringTable.StringTable.GetString2(8254);
            }      

            // Search values of five characters or fewer count as empty. Project and branch use a
            // DatabaseValues helper with a column string, and their opening prefix is a different
            // table string from the one in the blocks above.
            if (SrhProject.Value.Length > 5)
            {
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(19388) + Dalratra.Classes.DatabaseValues.ProjectsCondition(SrhProject.Value, StringTable.StringTable.GetString2(36596)) + StringTable.StringTable.GetString2(8254);
                else
                    f = f + StringTable.StringTable.GetString2(1402) + Dalratra.Classes.DatabaseValues.ProjectsCondition(SrhProject.Value, StringTable.StringTable.GetString2(36596)) + StringTable.StringTable.GetString2(8254);
            }
            if (SrhBranch.Value.Length > 5)
            {
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(19388) + Dalratra.Classes.DatabaseValues.BranchsCondition(SrhBranch.Value, StringTable.StringTable.GetString2(36484)) + StringTable.StringTable.GetString2(8254);
                else
                    f = f + StringTable.StringTable.GetString2(1402) + Dalratra.Classes.DatabaseValues.BranchsCondition(SrhBranch.Value, StringTable.StringTable.GetString2(36484)) + StringTable.StringTable.GetString2(8254);
            }

            // For customer and each field search below, the raw search value sits between two
            // table strings. Customer uses a different closing string from the others.
            if (searchCustomer.Value.Length > 5)
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(699582) + searchCustomer.Value + StringTable.StringTable.GetString2(2094);
                else
                    f = f + StringTable.StringTable.GetString2(663884) + searchCustomer.Value + StringTable.StringTable.GetString2(2094);

            if (searchAccount.Value.Length > 5)
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(778632) + searchAccount.Value + StringTable.StringTable.GetString2(1378);
                else
                    f = f + StringTable.StringTable.GetString2(778670) + searchAccount.Value + StringTable.StringTable.GetString2(1378);

            if (searchDescription.Value.Length > 5)
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(778698) + searchDescription.Value + StringTable.StringTable.GetString2(1378);
                else
                    f = f + StringTable.StringTable.GetString2(778736) + searchDescription.Value + StringTable.StringTable.GetString2(1378);

            if (searchVoucher.Value.Length > 5)
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(778764) + searchVoucher.Value + StringTable.StringTable.GetString2(1378);
                else
                    f = f + StringTable.StringTable.GetString2(778802) + searchVoucher.Value + StringTable.StringTable.GetString2(1378);

            if (searchCurrency.Value.Length > 5)
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(778830) + searchCurrency.Value + StringTable.StringTable.GetString2(1378);
                else
                    f = f + StringTable.StringTable.GetString2(778868) + searchCurrency.Value + StringTable.StringTable.GetString2(1378);

            if (searchCostCenter.Value.Length > 5)
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(778896) + searchCostCenter.Value + StringTable.StringTable.GetString2(1378);
                else
                    f = f + StringTable.StringTable.GetString2(778934) + searchCostCenter.Value + StringTable.StringTable.GetString2(1378);

            // Non-admin users always get a group restriction using the current user's GroupID. The
            // joining string comes before it only when c is set or f already has text.
            if (!Dalratra.Classes.DatabaseValues.IsAdminGroup)
            {
                if (c || f.Length > 1)
                    f = f + StringTable.StringTable.GetString2(8702);
                f = f + StringTable.StringTable.GetString2(778962) + DatabaseProperties.CurrentUser.GroupID + StringTable.StringTable.GetString2(2094);
            }

            // The leading string is added only once, and only when c is set and something was
            // built. An empty result stays empty.
            if (c && !("" + f).Equals(""))
                f = StringTable.StringTable.GetString2(8702) + f;
            return f;
        }

        /// <summary>
        /// When g is true, a fragment containing e is built and placed into the statement after the
        /// FromDate2 value.
        /// </summary>
        private TowDoubleValues GetPreviousBalance(string c, string e, double f, bool g)
        {
            string i = ""; string j, l; Dalratra.Classes.TBReader m; TowDoubleValues n;
            if (g)
                i = StringTable.StringTable.GetString2(763680) + e + StringTable.StringTable.GetString2(1378);

            // Selects the amount expression. A shown balance column uses one fixed expression.
            // Otherwise, with the default currency or no closing balance, the expression uses
            // CurrencySearch2 with ConversionRate. In the remaining case, CurrencySearch2's value
            // is used twice.
            if (!ShowBalanceColumn) 
                if (isDefaultCurrency || !IncludeClosingBalance)
                    j = StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value + StringTable.StringTable.GetString2(298504) + ConversionRate + StringTable.StringTable.GetString2(15814);
                else
                    j = StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value + StringTable.StringTable.GetString2(298542) + CurrencySearch2.Value + StringTable.StringTable.GetString2(503140);
            else
                j = StringTable.StringTable.GetString2(778992);

            // The order of pieces matters: expression, FilterText, c, FromDate2's value, the
            // optional fragment, then the non-date conditions with their leading connector already
            // attached.
            l = StringTable.StringTable.GetString2(779038) + j + StringTable.StringTable.GetString2(157600) + FilterText + StringTable.StringTable.GetString2(779316) + c + StringTable.StringTable.GetString2(779362) + FromDate2.DateValue + i + StringTable.StringTable.GetString2(8222) + BuildConditions(true, false) + StringTable.StringTable.GetString2(779398);
            // The assembled statement is passed through PreparePreviusBalanceStatement together
            // with FilterText before it is run.
            l = PreparePreviusBalanceStatement(l, FilterText);
            m = Dalratra.Classes.Functions.GetTBReader(l, DataAccessingType.Read);
            n = new TowDoubleValues(0, 0);
            e = e + "";
            // Sums the two named columns across every row. For example, rows (100, 20) and (50, 5)
            // give Value1 150 and Value2 25. When no rows come back, the result stays (0, 0).
            while (m.Read())
            {
                n.Value1 = n.Value1 + m.GetDouble(StringTable.StringTable.GetString2(777840));
                n.Value2 = n.Value2 + m.GetDouble(StringTable.StringTable.GetString2(33276));
            }
            return n;
        }
    }
}
