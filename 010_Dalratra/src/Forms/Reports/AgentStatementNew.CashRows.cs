/*
 * Both methods add level-1 rows to an agent statement report grid and return a running figure for
 * the caller to accumulate. CalculateAgentTotal queries vw_AgentAccounts for the given accounts,
 * adds one row per account showing cash and currency, and returns the summed signed cash.
 * FillGridRow fills a single row from a supplied DataRow, writing only the columns the grid
 * actually has. It returns the opening total converted to the selected currency, and passes the
 * converted balance back through its ref parameter. Both conversions read the form's SrhCurrency,
 * NmbRate and includeOpenItems, so those must be set before either method is called.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;

using FastReport;
using FastReport.Data;

using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementNew : FrmMainReport
    {
        /// <summary>
        /// vAccounts is inserted verbatim between the parentheses of the SQL IN clause, so callers
        /// must pass account numbers already formatted as a comma-separated SQL list.
        /// </summary>
        private Double CalculateAgentTotal(String vAccounts, ObdavoReportView.ReportGrid vGrid, MvInfo vMvInfo)
        {
            Double TotalCurrency = 0;
            Double Cash = 0;
            DataRow[] rows = Functions.GetTable("SELECT * FROM vw_AgentAccounts WHERE vch_AccountNumber IN (" + vAccounts + ")", DataAccessingType.Query).Select();
            iGRow Irow;

            foreach (DataRow dr in rows)
            {
                Irow = vGrid.Rows.Add();

                Irow.Level = 1;
                // Net cash is the US amount minus the OR amount, times the rate; for example US
                // 500, OR 200 and rate 1.5 give 450, which is added to the total with its sign.
                Cash = (Functions.CNumber(dr["vdec_CashAmountUS"]) - Functions.CNumber(dr["vdec_CashAmountOR"])) * Functions.CNumber(dr["vdec_Rate"]);
                TotalCurrency += Cash;
                // Column 0 receives the MvInfo object itself, whatever that column's key is.
                if (vGrid.Cols.Count > 0) Irow.Cells[0].Value = vMvInfo;
                // The grid shows only the magnitude, so -450 is displayed as 450, while the
                // returned total keeps the sign.
                if (Cash > 0)
                {
                    if (vGrid.Cols.KeyExists("Cash")) Irow.Cells["Cash"].Value = Cash.ToString(DatabaseProperties.ValuesFormat);
                }
                else
                {
                    if (vGrid.Cols.KeyExists("Cash"))
                    {
                        iGCell cell = Irow.Cells["Cash"];
                        Double value = -Cash;
                        cell.Value = value.ToString(DatabaseProperties.ValuesFormat);
                    }
                }
                    
                if (vGrid.Cols.KeyExists("CurrencyAssetLiability")) Irow.Cells["CurrencyAssetLiability"].Value = Functions.CString(dr["vch_CurrencyUSAbbreviation"]);
                
            }

            return TotalCurrency;
        }

        /// <summary>
        /// Returns the row's opening total, and through Cash the balance after currency conversion
        /// and the sign rule.
        /// </summary>
        private Double FillGridRow(DataRow dr, ref Double Cash, ObdavoReportView.ReportGrid vGrid, MvInfo vMvInfo)
        {
            iGRow irow = vGrid.Rows.Add();
            irow.Level = 1;
            if (vGrid.Cols.Count > 0) irow.Cells[0].Value = vMvInfo;

            // Keys are matched case-sensitively, so "Cash" (foreign opening cash) and "cash"
            // (fixed rates) are separate columns with different sources; grid columns whose keys
            // are not listed stay empty.
            foreach (iGCol col in vGrid.Cols)
            {
                String ColName = col.Key;
                if (ColName != null)
                {
                    switch (ColName)
                    {
                        case "Cash":
                            iGCell cell = irow.Cells["Cash"];
                            Double value = Functions.CNumber(dr["vdec_TotalCashForeignOpening"]);
                            cell.Value = value.ToString(DatabaseProperties.QuantityFormat);
                            break;
                        case "vch_DescriptionClient":
                            irow.Cells["vch_DescriptionClient"].Value = Functions.CString(dr["vch_DescriptionOpening3"]);
                            break;
                        case "CurrencyAssetLiability":
                            irow.Cells["CurrencyAssetLiability"].Value = Functions.CString(dr["vch_CurrencyUSAbbreviation"]);
                            break;
                        case "vchRateFixedMode":
                            irow.Cells["vchRateFixedMode"].Value = Functions.CString(dr["vchRateFixedModeOpening"]);
                            break;
                        case "EnteredRate":
                            irow.Cells["EnteredRate"].Value = Functions.CString(dr["EnteredRate"]);
                            break;
                        case "FixedRate":
                            iGCell cellFixedRate = irow.Cells["FixedRate"];
                            // Fixed rate is the fixed amount per unit of foreign opening cash; for
                            // example 300 / 200 gives 1.5.
                            Double valueFixedRate = Functions.CNumber(dr["vchFixedRates"]) / Functions.CNumber(dr["vdec_TotalCashForeignOpening"]);
                            cellFixedRate.Value = valueFixedRate.ToString(DatabaseProperties.ValuesFormat);
                            break;
                        case "CashRate":
                            iGCell cellCashRate = irow.Cells["CashRate"];
                            Double valueCashRate = Functions.CNumber(dr["vdec_CashAmountAROpening"]) / Functions.CNumber(dr["vdec_TotalCashForeignOpening"]);
                            cellCashRate.Value = valueCashRate.ToString(DatabaseProperties.ValuesFormat);
                            break;
                        case "cash":
                            iGCell cellcash = irow.Cells["cash"];
                            Double valuecash = Functions.CNumber(dr["vchFixedRates"]);
                            cellcash.Value = valuecash.ToString(DatabaseProperties.ValuesFormat);
                            break;
                        case "vdec_FinalAmount":
                            iGCell cellFinalAmount = irow.Cells["vdec_FinalAmount"];
                            Double ValueFinalAmount;
                            // With open items included the US opening amount is used; otherwise
                            // the AR opening amount is used.
                            if (includeOpenItems)
                                ValueFinalAmount = Functions.CNumber(dr["vdec_CashAmountUSOpening"]);
                            else
                                ValueFinalAmount = Functions.CNumber(dr["vdec_CashAmountAROpening"]);
                            cellFinalAmount.Value = ValueFinalAmount.ToString(DatabaseProperties.ValuesFormat);
                            break;
                        case "vdec_FinalAmountFather":
                        case "vch_Notes":
                        case "vch_Reference":
                        case "dtm_Date":
                        case "vch_UserName":
                            // These columns copy the raw value from the DataRow field of the same
                            // name, with no formatting.
                            irow.Cells[col.Key].Value = dr[col.Key];
                            break;
                    }
                }

                // A balance already in the selected currency is used as it is; otherwise it is
                // converted by the row rate over NmbRate, for example 100 × 3 / 1.5 = 200.
                if (Functions.CString(dr["vch_CurrencyUSAbbreviation"]) == SrhCurrency.Value)
                    Cash = Functions.CNumber(dr["vdec_CashAmountUSBalance"]) - Functions.CNumber(dr["vdec_CashAmountORBalance"]);
                else
                    Cash = (Functions.CNumber(dr["vdec_CashAmountUSBalance"]) - Functions.CNumber(dr["vdec_CashAmountORBalance"])) * Functions.CNumber(dr["vch_Rate"]) / NmbRate.Number;
                // vdec_Rate is converted to an integer first, so a rate of 0.4 becomes 0 and
                // leaves the sign unchanged, while 2 flips it.
                if (Convert.ToInt32(dr["vdec_Rate"]) > 0) Cash = -Cash;
            }

            Double Total = 0;
            // Total follows the same currency rule as Cash, but uses the opening amount that
            // includeOpenItems selects.
            if (Functions.CString(dr["vch_CurrencyUSAbbreviation"]) == SrhCurrency.Value)
            {
                if (includeOpenItems) Total = Functions.CNumber(dr["vdec_CashAmountUSOpening"]); else Total = Functions.CNumber(dr["vdec_CashAmountAROpening"]);
            }
            else
            {
                if (includeOpenItems) Total = Functions.CNumber(dr["vdec_CashAmountUSOpening"]) * Functions.CNumber(dr["vch_Rate"]) / NmbRate.Number; else Total = Functions.CNumber(dr["vdec_CashAmountAROpening"]) * Functions.CNumber(dr["vch_Rate"]) / NmbRate.Number;
            }
            // The same sign rule as for Cash is applied, so the returned total and the ref balance
            // have matching signs.
            if (Convert.ToInt32(dr["vdec_Rate"]) > 0) Total = -Total;

            return Total;
        }
    }
}
