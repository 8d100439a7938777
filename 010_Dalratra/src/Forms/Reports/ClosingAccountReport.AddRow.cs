/*
 * Builds the rows of a closing-account report grid and totals account balances. GetFilterValue
 * returns a filter's text only when its report option is switched on. AddRow and AddRowInternal
 * place a row in ReportGrid.Details, colour it, add its cost to debitTotal or creditTotal, and
 * write the cost, title and ids into side-specific cells. The layout depends on the shared flags
 * keepSignedSections, isExport and showSecondaryAmount. SumBalance walks nested sub-accounts in
 * accountTable recursively and adds up the balances of the leaf rows.
 */
using System.Data;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class ClosingAccountReport : FinalReport
    {
        /// <summary>
        /// Maps indexes 1 to 5 to one filter each, and returns that filter's value only when the
        /// matching ReportOptions entry is true; any other index, or a disabled option, returns an
        /// empty string.
        /// </summary>
        private string GetFilterValue(int index)
        {
            string result = "";
            switch (index)
            {
                case 1:
                    if (ReportOptions[StringTable.StringTable.GetString2(354360)])
                        result = periodFilter.Value;
                    break;
                case 2:
                    if (ReportOptions[StringTable.StringTable.GetString2(354476)])
                        result = branchFilter.Value;
                    break;
                case 3:
                    if (ReportOptions[StringTable.StringTable.GetString2(354592)])
                        result = regionFilter.Value;
                    break;
                case 4:
                    if (ReportOptions[StringTable.StringTable.GetString2(354708)])
                        result = departmentFilter.Value;
                    break;
                case 5:
                    if (ReportOptions[StringTable.StringTable.GetString2(354824)])
                        result = costCentreFilter.Value;
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Adds a row at the next free location and counts its cost toward the totals by passing
        /// Sum as true and after as -1.
        /// </summary>
        private TenTec.Windows.iGridLib.iGRow AddRow(BalanceSide rowType, double cost, string title,
            object PurchaseId, object PurchaseDraftId, object PurchaseDraftDetailId)
        {
            return AddRowInternal(rowType, cost, title,
            PurchaseId, PurchaseDraftId, PurchaseDraftDetailId, true, -1);
        }
        
        private TenTec.Windows.iGridLib.iGRow AddRowInternal(BalanceSide rowType, double cost, string title,
            object PurchaseId, object PurchaseDraftId, object PurchaseDraftDetailId,bool Sum,int after)
        {
            // Sets both counters to the larger of the two before a row is placed; for example,
            // rowIndex 4 and columnIndex 7 both become 7.
            if (rowIndex > columnIndex)
                columnIndex = rowIndex;
            else
                rowIndex = columnIndex;

            // A positive after inserts a new grid row at that position; zero or a negative value,
            // such as the -1 from AddRow, uses NextRowLocation instead.
            RowAndInt Row = after > 0 ? 
                new RowAndInt(ReportGrid.Details.Rows.Insert(after), after) : NextRowLocation(BalanceSide.None);
            TenTec.Windows.iGridLib.iGRow cRow = Row.Row;

            // A cost of exactly zero is coloured red, the same as a negative cost.
            if (cost > 0)
                cRow.ForeColor = Color.Black;
            else
                cRow.ForeColor = Color.Red;

            // Totals use the side as given, before any flip below, and the signed cost, so a Debit
            // of -50 lowers debitTotal by 50.
            if (Sum)
            {
                if (rowType == BalanceSide.Debit)
                    debitTotal += cost;
                else
                    creditTotal += cost;
            }
            // A negative cost moves to the opposite side but keeps its sign, so a Debit of -50 is
            // written into the credit-side cell as -50.
            if (!keepSignedSections)
            {
                if (rowType == BalanceSide.Debit && cost < 0)
                    rowType = BalanceSide.Credit;
                else if (rowType == BalanceSide.Credit && cost < 0)
                    rowType = BalanceSide.Debit;
            }
            // Export mode uses one shared title cell and one set of id cells for both sides; on
            // screen, each side has its own title and id cells.
            if (isExport)
            {
                if (rowType == BalanceSide.Debit)
                {
                    // Tag keeps the raw double, and Value holds the text formatted with
                    // DatabaseProperties.ValuesFormat.
                    cRow.Cells[StringTable.StringTable.GetString2(12514)].Tag = cost;
                    cRow.Cells[StringTable.StringTable.GetString2(12514)].Value = cost.ToString(DatabaseProperties.ValuesFormat);
                } 
                else
                {
                    cRow.Cells[StringTable.StringTable.GetString2(12478)].Tag = cost;
                    cRow.Cells[StringTable.StringTable.GetString2(12478)].Value = cost.ToString(DatabaseProperties.ValuesFormat);
                } 
                cRow.Cells[StringTable.StringTable.GetString2(12554)].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                cRow.Cells[StringTable.StringTable.GetString2(12554)].Value = title;
                cRow.Cells[StringTable.StringTable.GetString2(12572)].Value = PurchaseId;
                cRow.Cells[StringTable.StringTable.GetString2(12598)].Value = PurchaseDraftId;
                cRow.Cells[StringTable.StringTable.GetString2(19232)].Value = PurchaseDraftDetailId;
            }
            else
            {
                if (rowType == BalanceSide.Debit)
                {
                    cRow.Cells[StringTable.StringTable.GetString2(12514)].Tag = cost;
                    cRow.Cells[StringTable.StringTable.GetString2(12514)].Value = cost.ToString(DatabaseProperties.ValuesFormat);
                    cRow.Cells[StringTable.StringTable.GetString2(1307324)].Value = PurchaseId;
                    cRow.Cells[StringTable.StringTable.GetString2(1307362)].Value = PurchaseDraftId;
                    // The third id is written only when showSecondaryAmount is set; otherwise its
                    // cell is left untouched.
                    if (showSecondaryAmount)
                        cRow.Cells[StringTable.StringTable.GetString2(1307400)].Value = PurchaseDraftDetailId;
                    cRow.Cells[StringTable.StringTable.GetString2(1307262)].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                    cRow.Cells[StringTable.StringTable.GetString2(1307262)].Value = title;
                }
                else
                {
                    cRow.Cells[StringTable.StringTable.GetString2(12478)].Tag = cost;
                    cRow.Cells[StringTable.StringTable.GetString2(12478)].Value = cost.ToString(DatabaseProperties.ValuesFormat);
                    cRow.Cells[StringTable.StringTable.GetString2(1307158)].Value = PurchaseId;
                    // Unlike the debit side, the second id goes through Functions.IsNull with the
                    // title as its second argument.
                    cRow.Cells[StringTable.StringTable.GetString2(1307194)].Value = Functions.IsNull(PurchaseDraftId, title);
                    if (showSecondaryAmount)
                        cRow.Cells[StringTable.StringTable.GetString2(1307230)].Value = PurchaseDraftDetailId;
                    cRow.Cells[StringTable.StringTable.GetString2(1307100)].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                    // The credit title cell also sets its style to read-only, while the debit
                    // title cell sets only the cell flag.
                    cRow.Cells[StringTable.StringTable.GetString2(1307100)].Style.ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                    cRow.Cells[StringTable.StringTable.GetString2(1307100)].Value = title;
                }
            }
            return cRow;
        }

        /// <summary>
        /// For a sub-account, this filters accountTable by Key and AccountCode and recurses on each
        /// matching row, passing that row's own key and sub-account flag. A leaf returns its
        /// numeric balance from SubAccountDataRow. SubAccountDataRow is only read in the leaf case,
        /// and a sub-account with no matching rows returns 0.
        /// </summary>
        private double SumBalance(string Key, string AccountCode, 
            bool IsSubAccount, DataRow SubAccountDataRow)
        {
            double Sum = 0;
            if (IsSubAccount)
            {
                // Each recursion level builds its own DataView, so the row filter set here does
                // not affect the view of the calling level.
                DataView SearchView = new DataView(accountTable);
                SearchView.RowFilter = StringTable.StringTable.GetString2(920290) + Key + StringTable.StringTable.GetString2(1308780) + AccountCode + StringTable.StringTable.GetString2(1378);
                foreach (DataRowView rowView in SearchView)
                {
                    DataRow row = rowView.Row;
                    Sum += SumBalance(Functions.CString(row[StringTable.StringTable.GetString2(6330)]), AccountCode,
                        Functions.CBoolean(row[StringTable.StringTable.GetString2(803824)]), row);
                }
            }
            else
                Sum = Functions.CNumber(SubAccountDataRow[StringTable.StringTable.GetString2(33276)]);
            return Sum;
        }
    }
}
