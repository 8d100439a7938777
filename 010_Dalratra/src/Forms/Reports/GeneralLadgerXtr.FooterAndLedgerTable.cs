/*
 * Builds the ledger report's footer summary and fetches ledger rows from the database.
 * PopulateFooterTotals reads the values already in ReportGrid's detail rows and feeds them into a
 * String2Double6Collection. It then writes the collection's entries under a label row in the
 * footer grid. GetLedgerTable assembles a SQL query from resource fragments, the form's date
 * filters, FilterText and the search controls, passing user text through SqlText, and returns the
 * resulting table.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;
using Functions = Dalratra.Classes.Functions;
using iGBool = TenTec.Windows.iGridLib.iGBool;
using iGCellStyle = TenTec.Windows.iGridLib.iGCellStyle;
using iGStringTrimming = TenTec.Windows.iGridLib.iGStringTrimming;
using Dalratra.Properties;

#endregion

namespace Dalratra.Forms.Reports
{
    public partial class GeneralLadgerXtr : FinalReport
    {
        /// <summary>
        /// Reads whatever the detail rows hold when it is called, so with no detail rows the footer
        /// gets only its label row.
        /// </summary>
        private void PopulateFooterTotals()
        {
            var ToFill = new String2Double6Collection();

            foreach (iGRow r in ReportGrid.Details.Rows)
            {
                // Six detail cells go in per row, and the last two of the eight values passed are
                // always zero.
                ToFill.AddValues(r.Cells[AccInquiryCols.Col1].Value, r.Cells[AccInquiryCols.Col2].Value, r.Cells[AccInquiryCols.Col3].Value,
                                 r.Cells[AccInquiryCols.Col4].Value, r.Cells[AccInquiryCols.Col5].Value, r.Cells[AccInquiryCols.Col6].Value, 0, 0);
            }

            // Footer columns are created before any footer row, because the cells below are looked
            // up by these column keys.
            ReportGrid.Footer.AddColumn(Resources.ColumnText1, Resources.ColumnText1, 120);
            ReportGrid.Footer.AddColumn(Resources.ColumnText2, Resources.ColumnText2, 120);
            // The Col5 and Col6 columns carry the Number181 and Number182 captions, while Col3 and
            // Col4 use their own keys as captions. Only the four numeric columns get the values
            // format.
            ReportGrid.Footer.AddColumn(AccInquiryCols.Col5, Resources.Number181, 120, DatabaseProperties.ValuesFormat);
            ReportGrid.Footer.AddColumn(AccInquiryCols.Col6, Resources.Number182, 120, DatabaseProperties.ValuesFormat);
            ReportGrid.Footer.AddColumn(AccInquiryCols.Col3, AccInquiryCols.Col3, 120, DatabaseProperties.ValuesFormat);
            ReportGrid.Footer.AddColumn(AccInquiryCols.Col4, AccInquiryCols.Col4, 120, DatabaseProperties.ValuesFormat);

            // The first footer row is a label row, filled through Term with the same keys used as
            // captions.
            var Row = ReportGrid.Footer.Rows.Add();

            Row.Cells[Resources.ColumnText1].Value = Term(Resources.ColumnText1);
            Row.Cells[Resources.ColumnText2].Value = Term(Resources.ColumnText2);
            Row.Cells[AccInquiryCols.Col3].Value = Term(AccInquiryCols.Col3);
            Row.Cells[AccInquiryCols.Col4].Value = Term(AccInquiryCols.Col4);
            Row.Cells[AccInquiryCols.Col5].Value = Term(Resources.Number181);
            Row.Cells[AccInquiryCols.Col6].Value = Term(Resources.Number182);

            // Each collection entry becomes one more footer row, with its two texts and first four
            // numbers mapped onto the six columns.
            foreach (String2Double6 sc in ToFill)
            {
                Row = ReportGrid.Footer.Rows.Add();

                Row.Cells[Resources.ColumnText1].Value = sc.Text1;
                Row.Cells[Resources.ColumnText2].Value = sc.Text2;
                Row.Cells[AccInquiryCols.Col3].Value = sc.Number1;
                Row.Cells[AccInquiryCols.Col4].Value = sc.Number2;
                Row.Cells[AccInquiryCols.Col5].Value = sc.Number3;
                Row.Cells[AccInquiryCols.Col6].Value = sc.Number4;
            }
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, for example
        /// it's becomes it''s. A null value passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private DataTable GetLedgerTable(string AccountNumber)
        {
            var sDateCondition = DateCondition;
            var sCheckDateCondition = CheckDateCondition();

            // An empty date condition adds nothing, while a non-empty one is wrapped between
            // SQL_11 and SQL_12.
            if (sDateCondition.Length > 0)
                sDateCondition = Resources.SQL_11 + sDateCondition + Resources.SQL_12;

            // Account search text longer than five characters, for example six, selects the
            // per-account query built with AccountNumber. Five or fewer characters fall through to
            // the query built from the cost search and the date conditions.
            if (AccountSearch.Value.Length > 5)
            {
                if (sCheckDateCondition.Length > 0)
                    sCheckDateCondition = Resources.SQL_11 + sCheckDateCondition + Resources.SQL_12;

                return Functions.GetTable(Resources.SQL_10 + FilterText + Resources.SQL_2 + SqlText(AccountNumber) + Resources.Select9 + sDateCondition + sCheckDateCondition + Resources.SQL_30, DataAccessingType.Database);
            }
            else
            {
                // The cost filter is added only when SrhMainCost has a value, and that value is
                // escaped first.
                var sSearchCost = SrhMainCost.IsEmpty
                                      ? ""
                                      : Resources.Select8 +
                                        SqlText(SrhMainCost.Value) +
                                        Resources.SQL_6;

                // Without a cost filter, the check-date condition follows SQL_100 directly. With
                // one, Select11 joins the cost filter to it. In this branch the check-date
                // condition is not given the SQL_11 wrapper used in the other branch.
                var sQuery = Functions.NoText(sSearchCost)
                                 ? Resources.SQL_100 + sCheckDateCondition + Resources.SQL_12 +
                                   sDateCondition
                                 : Resources.SQL_100 + sSearchCost + Resources.Select11 +
                                   sCheckDateCondition + Resources.SQL_12 +
                                   sDateCondition;

                return
                    Functions.GetTable(
                        Resources.SQL_101 +
                        FilterText +
                        sQuery +
                        Resources.Select10, DataAccessingType.Database);
            }
        }
    }
}
