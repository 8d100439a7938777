/*
 * Appends one grid row for each active payment record of the agent in the source row, optionally
 * narrowed to records whose Ser column matches the report date text. Each row mixes amounts from
 * the payment record with descriptive fields from the source row. Amounts are shown in the
 * selected currency: records already in that currency use their Cur columns, and others are
 * divided by the exchange rate option. The accountBalance field keeps its value across rows and
 * calls, so each row's running total includes every row added since the field was last set.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;

#endregion

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementXtraOLD : FinalReport
    {
        private string ReportDateText;
        /// <summary>
        /// Running balance: each payment adds Diff2 minus Diff, in the displayed currency, and the
        /// total after each row is written to ToatlPb.
        /// </summary>
        private double accountBalance;

        private void FillStatementGrid(DataRow dr, ObdavoReportView.ReportGrid grid)
        {
            //Payments
            var Sql = "SELECT *";
            Sql += " FROM VwFcAgentPaid";
            Sql += " Where Active = 1";
            Sql += " And AgentGuide = '" + dr["AgentGuide"].CString().Replace("'", "''");
            if (ReportDateText.Len() > 0) Sql += "' AND CAST(Ser as nvarchar(MAX)) = '" + ReportDateText.Replace("'", "''");
            Sql += "'";
            var t1 = Functions.GetTable(Sql, DataAccessingType.Default);
            foreach (DataRow dr2 in t1.Rows)
            {
                var r = grid.grid1.AddLastNewRow();
                var mv = new MvInfo();
                mv.Type = SourceType.Bond;
                mv.SourceGuide = dr["AgentGuide"].CString();
                mv.AccountGuide = dr2["cgUnitGuide"].CString();
                mv.SourceTypeGuide = dr["cgPageGuide"].CString();
                // The MvInfo tag is attached to the first cell only when the grid has a name.
                if (grid.Name.Len() > 0) r.Cells[0].Tag = mv;
                if (dr2["CurrencyGuide"].CString() == CurrencyOption.Value)
                {
                    // Only one of the Diff2 or Diff cells is filled per row, chosen by whether
                    // Diff2 is positive. The balance still subtracts Diff from Diff2 either way.
                    if (dr2["Diff2"].CNumber() > 0)
                    {
                        var c = r.Cells["Diff2"];
                        var o = dr2["Diff2Cur"].CNumber();
                        c.Value = o.ToString(DatabaseProperties.ValuesFormat);
                    }
                    else
                    {
                        var c = r.Cells["Diff"];
                        var o = dr2["DiffCur"].CNumber();
                        c.Value = o.ToString(DatabaseProperties.ValuesFormat);
                    }
                    accountBalance += dr2["Diff2Cur"].CNumber() - dr2["DiffCur"].CNumber();
                }
                else
                {
                    if (dr2["Diff2"].CNumber() > 0)
                    {
                        var c = r.Cells["Diff2"];
                        var o = dr2["Diff2"].CNumber() / ExchangeRateOption.Value;
                        c.Value = o.ToString(DatabaseProperties.ValuesFormat);
                    }
                    else
                    {
                        var c = r.Cells["Diff"];
                        var o = dr2["Diff"].CNumber() / ExchangeRateOption.Value;
                        c.Value = o.ToString(DatabaseProperties.ValuesFormat);
                    }
                    accountBalance += (dr2["Diff2"].CNumber() - dr2["Diff"].CNumber()) / ExchangeRateOption.Value;
                }
                var cel = r.Cells["SourceGuide"];
                var cel2 = r.Cells["RowGuide"];
                var sourceguide = dr2["Guide"].CString();
                object sor = sourceguide;
                cel2.Value = sourceguide;
                cel.Value = sor;
                var cell = r.Cells["Date"];
                var dat = dr["Date"].Date();
                cell.Value = dat.ToString(DatabaseProperties.DateFormat);
                r.Cells["ToatlPb"].Value = accountBalance.ToString(DatabaseProperties.ValuesFormat);
                if (!dr["TypeGuide"].NoText()) r.Cells["TypeGuide"].Value = dr["TypeCode"].CString() + " - " + dr["TypeName"].CString();
                r.Cells["Code"].Value = dr["Code"];
                r.Cells["CentralizeName"].Value = dr["CentralizeName"];
                var rateCell = r.Cells["Rate"];
                var rate = dr["CashMyRate"].CInt();
                rateCell.Value = rate.ToString(DatabaseProperties.RateFormat);
                if (!dr["Note"].NoText()) r.Cells["Note"].Value = dr["CashCode"].CString() + " - " + dr["CashOrderGuide"].CString();
                if (!dr["Num"].NoText()) r.Cells["Num"].Value = dr["NumCode"].CString() + " - " + dr["NumName"].CString();
                if (dr["BankName"].NoText())
                    r.Cells["Bank"].Value = Translator.Term("Cash");
                else
                    r.Cells["Bank"].Value = dr["BankName"].CString();
                // When the source row's cgPageType is 3, the method stops after the first payment
                // row, so that agent's later payments are not added.
                if (dr["cgPageType"].CInt() == 3) return;
            }
        }
    }
}
