/*
 * Fills one new report-grid row from a statement data row, converting fee figures into the report
 * currency when the row's CGROUP differs from CurrencyOption.Value by dividing by
 * ExchangeRateOption.Value. The caller's running figure passed as Xtra_ grows by fee minus tax
 * times units for the row. The return value is the row's total, negated when NUM_TRANS is
 * positive. Which total is shown and returned depends on the includeDetails field.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Management;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using System.Runtime.CompilerServices;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementXtraOLD : FinalReport
    {
        /// <summary>
        /// Selects detailed totals (fee including extras plus STMT_TOT_FOTH) over the net fee
        /// figures when filling STMT_TOT_COL and choosing the return value.
        /// </summary>
        private bool includeDetails;
        /// <summary>
        /// Adds and fills exactly one visible row in dGrid per call; Xtra_ is accumulated by
        /// reference, so a caller looping over rows gets the sum across all of them.
        /// </summary>
        private double TotalValue(DataRow dtRow, ref double Xtra_, Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid dGrid, MvInfo info)
        {
            iGRow iGRow = dGrid.Rows.Add();
            iGRow.Visible = true;
            // The info object goes into the first cell only when the grid has columns, since a
            // grid with no columns has no cell 0.
            if (dGrid.Cols.Count > 0)
            {
                iGRow.Cells[0].Value = (object)info;
            }
            iGCell iGCell1 = iGRow.Cells["STMT_TOT_SIGNS_COL"];
            double num = Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_SIGNS"]);
            
            iGCell1.Value = num.ToString(DatabaseProperties.QuantityFormat);
            
            iGRow.Cells["STMT_PEDIGREE_COL"].Value = (object)Dalratra.Classes.Functions.CString(dtRow["STMT_PEDIGREE"]);
            // An empty STMT_QUANTITY falls back to STMT_RED_NO, so this cell can show the same
            // text as the red-number column.
            iGRow.Cells["STMT_QUANTITY"].Value = Dalratra.Classes.Functions.NoText(dtRow["STMT_QUANTITY"]) ? (object)Dalratra.Classes.Functions.CString(dtRow["STMT_RED_NO"]) : (object)Dalratra.Classes.Functions.CString(dtRow["STMT_QUANTITY"]);
            iGRow.Cells["STMT_RED_NO_COL"].Value = (object)Dalratra.Classes.Functions.CString(dtRow["STMT_RED_NO"]);
            iGRow.Cells["STMT_COUNTRY_CODE_COL"].Value = (object)Dalratra.Classes.Functions.CString(dtRow["COUNTRY_CODE"]);
            iGRow.Cells["BRANK"].Value = (object)Dalratra.Classes.Functions.CString(dtRow["BRANK"]);
            // A matching currency group means the stored amounts are already in report currency
            // and are used as they are; otherwise the local amounts are converted below.
            if (dtRow["CGROUP"].ToString() == CurrencyOption.Value)
            {
                iGCell iGCell2 = iGRow.Cells["STMT_TOT_NFEE_COL"];
                double num2 = Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_NFEE"]);
                
                iGCell2.Value = num2.ToString(DatabaseProperties.ValuesFormat);
                iGCell iGCell3 = iGRow.Cells["STMT_TOT_FEE_COL"];
                // Per-sign fee: an STMT_TOT_NFEE of 1000 over 40 signs gives 25.
                double num3 = Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_NFEE"]) / Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_SIGNS"]);
                
                iGCell3.Value = num3.ToString(DatabaseProperties.ValuesFormat);
                if (this.includeDetails)
                {
                    iGCell iGCell4 = iGRow.Cells["STMT_TOT_COL"];
                    double num4 = Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_NFEE_INC"]) + Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_FOTH"]);
                    
                    iGCell4.Value = num4.ToString(DatabaseProperties.ValuesFormat);
                }
                else
                    iGRow.Cells["STMT_TOT_COL"].Value = (object)Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_NFEE_NET"]);
            }
            else
            {
                iGCell iGCell2 = iGRow.Cells["STMT_TOT_NFEE_COL"];
                // Local amounts are divided by the exchange rate, so an STMT_LOC_FEE of 500 at
                // rate 2 gives 250.
                double num2 = Dalratra.Classes.Functions.CNumber(dtRow["STMT_LOC_FEE"]) / ExchangeRateOption.Value;
               
                iGCell2.Value = num2.ToString(DatabaseProperties.ValuesFormat);
                iGCell iGCell3 = iGRow.Cells["STMT_TOT_FEE_COL"];
                double num3 = Dalratra.Classes.Functions.CNumber(dtRow["STMT_LOC_FEE"]) / Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_SIGNS"]) / ExchangeRateOption.Value;
                
                iGCell3.Value = num3.ToString(DatabaseProperties.ValuesFormat);
                if (this.includeDetails)
                {
                    iGCell iGCell4 = iGRow.Cells["STMT_TOT_COL"];
                    double num4 = (Dalratra.Classes.Functions.CNumber(dtRow["STMT_LOC_FEE_INC"]) + Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_FOTH"])) / ExchangeRateOption.Value;
                    
                    iGCell4.Value = num4.ToString(DatabaseProperties.ValuesFormat);
                }
                else
                {
                    iGCell iGCell4 = iGRow.Cells["STMT_TOT_COL"];
                    double num4 = Dalratra.Classes.Functions.CNumber(dtRow["STMT_LOC_NFEE"]) / ExchangeRateOption.Value;
                    
                    iGCell4.Value = num4.ToString(DatabaseProperties.ValuesFormat);
                }
            }
            iGCell iGCell6 = iGRow.Cells["STMT_TOT_FTAX_COL"];
            // Reads back whatever the currency branch just wrote to STMT_TOT_COL, so it must stay
            // after that branch; a total of 300 over 40 signs gives 7.5.
            double num5 = Dalratra.Classes.Functions.CNumber(iGRow.Cells["STMT_TOT_COL"].Value) / Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_SIGNS"]);
            
            iGCell6.Value = num5.ToString(DatabaseProperties.ValuesFormat);
            iGRow.Cells["MT_NO"].Value = dtRow["MT_NO"];
            iGRow.Cells["MT_NAME"].Value = dtRow["MT_NAME"];
            iGRow.Cells["BTURN_NO"].Value = dtRow["BTURN_NO"];
            iGRow.Cells["BTNNO"].Value = dtRow["BTNNO"];
            iGRow.Cells["BYEAR"].Value = dtRow["BYEAR"];
            // The accumulated figure uses fee minus tax times units, so a fee of 12, tax of 2 and
            // 5 units add 50 (or 25 at a foreign rate of 2).
            if (Dalratra.Classes.Functions.CString(dtRow["CGROUP"]) == CurrencyOption.Value)
                Xtra_ += (Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_FEE"]) - Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_FTAX"])) * Dalratra.Classes.Functions.CNumber(dtRow["STMT_UNITS"]);
            else
                Xtra_ += (Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_FEE"]) - Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_FTAX"])) * Dalratra.Classes.Functions.CNumber(dtRow["STMT_UNITS"]) / ExchangeRateOption.Value;
            // The returned total is recomputed from row fields in detail mode, and in net mode it
            // is read back from the STMT_TOT_COL cell.
            double num6 = 0.0;
            if (Dalratra.Classes.Functions.CString(dtRow["CGROUP"]) == CurrencyOption.Value)
            {
                if (this.includeDetails)
                {
                    num6 = Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_NFEE"]) + Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_FOTH"]);
                }
                else
                {
                    num6 = Dalratra.Classes.Functions.CNumber(iGRow.Cells["STMT_TOT_COL"].Value);
                }
            }
            else
            {
                if (this.includeDetails)
                {
                    num6 = (Dalratra.Classes.Functions.CNumber(dtRow["STMT_LOC_FEE_INC"]) + Dalratra.Classes.Functions.CNumber(dtRow["STMT_TOT_FOTH"])) / ExchangeRateOption.Value;
                }
                else
                {
                    num6 = Dalratra.Classes.Functions.CNumber(iGRow.Cells["STMT_TOT_COL"].Value);
                }
            }
            // Rows with positive NUM_TRANS return a negated total, so 80 becomes -80. Xtra_ is not
            // negated. A DBNull NUM_TRANS makes Convert.ToInt32 throw.
            if (Convert.ToInt32(dtRow["NUM_TRANS"]) > 0)
                num6 = -num6;
            return num6;
        }
    }
}
