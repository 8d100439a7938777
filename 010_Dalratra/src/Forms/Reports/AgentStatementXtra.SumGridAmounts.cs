/*
 * Adds one grid row per entryView entry whose balance column equals c and whose constant field is
 * zero, writing each signed amount into one of two columns and returning the sum. An extra filter
 * clause is appended when agentAccount is longer than five characters. The filter stays set on
 * entryView after the method returns.
 */
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{

    public partial class AgentStatementXtra : Dalratra.Forms.Inherits.FinalReport
    {

        #region "AccountsDisclosure"

        // Column names of sp_AgentHistory's result that SumGridAmounts filters and sums; the code
        // does not show their values, so each holds its own name. ZERO is the number 0.
        private const string BalanceColumnName = "BalanceColumnName";
        private const string ConstantFieldName = "ConstantFieldName";
        private const string StatementGrouping = "StatementGrouping";
        private const string TypeColumnName = "TypeColumnName";
        private const string ZERO = "0";


        /// <summary>
        /// Returns 0 and adds no rows when entryView has no table.
        /// </summary>
        private double SumGridAmounts(string c, Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid e, MvInfo f)
        {
            double s = 0;
            double d = 0;
            if (entryView.Table == null)
                return 0;

            // The value of c is placed between single quotes and compared as text.
            entryView.RowFilter = "[" + BalanceColumnName + "] = '" + c + "' AND [" + ConstantFieldName + "] = " + ZERO;

            if (agentAccount.Length > 5)
                entryView.RowFilter = entryView.RowFilter + StringTable.StringTable.GetString2(298892);

            foreach (DataRow RWres in entryView.ToTable().Rows)
            {
                iGRow Row = e.Rows.Add();
                Row.CellStyle.TextAlign = iGContentAlignment.TopLeft;
                // The filter keeps the constant field at zero, so d is effectively grouping times
                // type; for example, 150 and -1 give -150.
                d = (Functions.CNumber(RWres[StatementGrouping]) - Functions.CNumber(RWres[ConstantFieldName])) * Functions.CNumber(RWres[TypeColumnName]);

                if (e.Cols.Count > 0)
                    Row.Cells[0].Tag = f;
                if (d > 0)
                {
                    if (e.Cols.KeyExists(StringTable.StringTable.GetString2(12478)))
                        Row.Cells[StringTable.StringTable.GetString2(12478)].Value = d.ToString(DatabaseProperties.ValuesFormat);
                }
                else if (e.Cols.KeyExists(StringTable.StringTable.GetString2(12514)))
                {
                    // A d of zero or below is negated, so -150 shows as 150 and zero shows as 0.
                    double credit = -d;
                    Row.Cells[StringTable.StringTable.GetString2(12514)].Value = credit.ToString(DatabaseProperties.ValuesFormat);
                }
                if (e.Cols.KeyExists(StringTable.StringTable.GetString2(284340)))
                    Row.Cells[StringTable.StringTable.GetString2(284340)].Value = Functions.CString(RWres[StringTable.StringTable.GetString2(12624)]);
                // A row with this field equal to 2 is still added and filled, but its amount is
                // left out of the returned sum.
                if (Functions.CInt(RWres[StringTable.StringTable.GetString2(298994)]) == 2)
                    continue;
                s += d;
            }
            return s;
        }
        #endregion
    }
}
