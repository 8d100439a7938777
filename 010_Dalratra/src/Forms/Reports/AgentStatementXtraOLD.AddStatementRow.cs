/*
 * Adds one statement entry from the data row o to the report grid as a top-level row, with level-1
 * child rows added beneath it. It loads the entry's voucher records, passes each to BracketBound,
 * and sums the returned amounts into the row's debit or credit. When includeDetails is set, it
 * also adds a brought-forward row and the SalesToSales amounts. It reads and updates the form's
 * running accountBalance, which is written into each row's "Brought Forwad" cell. The row order in
 * the grid follows the order of the Rows.Add calls.
 */
using System;
using System.Data;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Classes.Read;
using Dalratra.Controls;
using Dalratra.Controls.ViewData;
using Xtra.Data;
using Dalratra.Forms.Inherits;
namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementXtraOLD : FinalReport
    {
        private void AddStatementRow(DataRow o, ObdavoReportView.ReportGrid gGrid)
        {
            // ROI carries the entry's source and account guides; it is stored in the first cell
            // when the grid has columns and is handed to BracketBound and SalesToSales.
            MvInfo ROI = new MvInfo();
            iGRow r = gGrid.Rows.Add();
            ROI.Type = SourceType.Bill;
            ROI.SourceTypeGuide = Functions.CString(o[DatabaseProperties.SourceTypeGuide]);
            // The tree button is shown and expanded so that the level-1 rows added afterwards
            // appear open under this row.
            r.TreeButton = TenTec.Windows.iGridLib.iGTreeButtonState.Visible;
            r.Expanded = true;
            double DD = 0;
            double Switchings = 0;
            int Hamada = 0;
            string SalesNGuide = Functions.CString(o[DatabaseProperties.SourceGuide]);
            bool First = false;
            ROI.SourceGuide = SalesNGuide;
            double Balance = Functions.CNumber(o[DatabaseProperties.Balance]);
            ROI.AccountGuide = Functions.CString(o[DatabaseProperties.AccountGuide]);
            if (gGrid.Cols.Count > 0)
                r.Cells[0].Value = ROI;
            // Single quotes in the guide are doubled so it stays inside its quoted literal in the
            // command text.
            foreach (DataRow VoucherRecord in Functions.GetTable(@"" +
                10810 + " @" + queryParameters + " ,'" + (SalesNGuide ?? "").Replace("'", "''") + "'", DataAccessingType.Short).Rows)
            {
                // First makes only the earliest voucher record set the voucher number and row
                // colour; later records only feed BracketBound.
                if (!First)
                {
                    First = true;
                    if (gGrid.Cols.KeyExists(DatabaseProperties.Vchr))
                    {
                        iGCell cellC = r.Cells["CarriedPeriod"];
                        iGCell cellD = r.Cells[DatabaseProperties.Vchr];
                        string VNum = Functions.CString(VoucherRecord[DatabaseProperties.Number]);
                        cellD.Value = VNum; cellC.Value = VNum;
                    }
                    Hamada = Functions.CInt(VoucherRecord[DatabaseProperties.SystemID]);
                    // SystemID 2 colours the row blue for a positive balance and red otherwise, so
                    // a zero balance is red; any other value turns it gray and appends the
                    // translated view type.
                    if (Hamada == 2)
                    {
                        if (Functions.CNumber(o[DatabaseProperties.Balance]) > 0)
                        {
                            r.ForeColor = Color.Blue;
                        }
                        else
                            r.ForeColor = Color.Red;
                    }
                    else
                    {
                        r.ForeColor = Color.Gray;
                        // The view type is appended only when the grid has the Vchr column.
                        if (gGrid.Cols.KeyExists(DatabaseProperties.Vchr))
                            r.Cells[DatabaseProperties.Vchr].Value = Functions.CString(r.Cells[DatabaseProperties.Vchr].Value) +
                                " (" + Translator.Term(Functions.CString(VoucherRecord[DatabaseProperties.ViewType])) + ")";
                    }
                }
                // Switchings is passed by ref so each call can add to it, while the return value
                // builds DD.
                DD += BracketBound(VoucherRecord, ref Switchings, gGrid, ROI);
            }
            if (includeDetails && Switchings != 0)
            {
                iGRow tmpR = gGrid.Rows.Add();
                tmpR.Level = 1;
                // The cell gets the magnitude, and the column follows the sign of Balance rather
                // than Switchings; e.g. Switchings -40 with Balance 100 writes 40 under Debit.
                if (Switchings > 0)
                {
                    if (Balance < 0)
                        tmpR.Cells[DatabaseProperties.Credit].Value = Switchings.ToString(DatabaseProperties.ValuesFormat);
                    else
                        tmpR.Cells[DatabaseProperties.Debit].Value = Switchings.ToString(DatabaseProperties.ValuesFormat);
                }
                else
                {
                    if (Balance < 0)
                        tmpR.Cells[DatabaseProperties.Credit].Value = (-Switchings).ToString(DatabaseProperties.ValuesFormat);
                    else
                        tmpR.Cells[DatabaseProperties.Debit].Value = (-Switchings).ToString(DatabaseProperties.ValuesFormat);
                }
                if (gGrid.Cols.KeyExists(DatabaseProperties.Vchr))
                    tmpR.Cells[DatabaseProperties.Vchr].Value = Translator.Term("Brought Forward");
                if (ReportDateText == Functions.CString(o[DatabaseProperties.AccountGuide]))
                {
                    // The brought-forward amount moves accountBalance in the direction of the
                    // entry's balance sign.
                    if (Balance < 0) accountBalance -= Switchings; else accountBalance += Switchings;
                }
            }

            // A DD of zero leaves both the Debit and Credit cells empty.
            if (DD > 0)
                r.Cells[DatabaseProperties.Debit].Value = DD.ToString(DatabaseProperties.ValuesFormat);
            else if (DD < 0)
                r.Cells[DatabaseProperties.Credit].Value = (-DD).ToString(DatabaseProperties.ValuesFormat);
            // This runs after the Debit/Credit cells are written, so the SalesToSales amount
            // reaches accountBalance below but not those cells.
            if (includeDetails)
                DD += SalesToSales(SalesNGuide, gGrid, ROI);
            if (ReportDateText == Functions.CString(o[DatabaseProperties.AccountGuide]))
                accountBalance += DD;
            r.Cells["Balance"].Value = o["Balance"];
            r.Cells[DatabaseProperties.CostRate].Value = o[DatabaseProperties.CostRate];
            r.Cells[DatabaseProperties.Rate].Value = o[DatabaseProperties.Rate];
            r.Cells["VoucherName"].Value = o["VoucherName"];
            if (!Functions.NoText(o["voucherreference"]))
                r.Cells["voucherreference"].Value = Functions.CString((object)"Voucher") + " " + Functions.CString((object)"Reference");
            if (!Functions.NoText(o["collectiondate"]))
                r.Cells["collectiondate"].Value = Functions.CString((object)"Collection") + " " + Functions.CString((object)"Date");
            if (!Functions.NoText(o["duedate"]))
                r.Cells["duedate"].Value = Functions.CString((object)"Due") + " " + Functions.CString((object)"Limit");
            iGCell cD = r.Cells["docdate"];
            DateTime DT = Functions.CDate(o["docdate"]);
            cD.Value = DT.ToString(DatabaseProperties.DateFormat);
            // This shows the running balance after this entry's voucher, brought-forward and
            // detail amounts, before any currency difference.
            r.Cells["Brought Forwad"].Value = accountBalance.ToString(DatabaseProperties.ValuesFormat);
            if (!ProgramLanguage.IsSecondLang)
                r.Cells["ViewType"].Value = Functions.CString(o["viewtype"]);
            else
                r.Cells["ViewType"].Value = Functions.CString(o["SecondLang"]);
            iGCell cO = r.Cells["Currency"];
            // VY is reused: first the currency id for the Currency cell, then the rate shown in
            // the Amount cell.
            int VY = Functions.CInt(o[DatabaseProperties.MoneyID]);
            cO.Value = VY.ToString("0");
            r.Cells[DatabaseProperties.VoucherGuide].Value = o[DatabaseProperties.VoucherGuide];
            r.Cells[DatabaseProperties.VoucherSystemID].Value = o[DatabaseProperties.VoucherSystemID];
            iGCell cR = r.Cells[DatabaseProperties.Amount];
            VY = Functions.CInt(o[DatabaseProperties.MoneyRate]);
            cR.Value = VY.ToString(DatabaseProperties.RateFormat);
            // A positive Cost adds a gray, non-selectable child row for the currency difference;
            // zero or negative adds nothing.
            double Credit = Functions.CNumber(o[DatabaseProperties.Cost]);
            if (Credit > 0)
            {
                iGRow RL2 = gGrid.Rows.Add();
                RL2.ForeColor = Color.Gray;
                RL2.Selectable = false;
                RL2.Level = 1;
                if (Balance > 0)
                {
                    if (gGrid.Cols.KeyExists(DatabaseProperties.Debit))
                        RL2.Cells[DatabaseProperties.Debit].Value = Credit.ToString(DatabaseProperties.ValuesFormat);
                    // In the selected currency the cost counts as is; otherwise it is converted by
                    // the row's rate over the chosen exchange rate, e.g. 10 × 3 / 1.5 = 20.
                    if (o["curcur.guid"].ToString() == CurrencyOption.Value)
                        accountBalance += Credit;
                    else
                        accountBalance += Credit * Functions.CNumber(o["curcur.rate"]) / ExchangeRateOption.Value;
                }
                else
                {
                    // Mirrors the debit branch, subtracting instead when the entry's balance is
                    // zero or negative.
                    if (gGrid.Cols.KeyExists(DatabaseProperties.Credit))
                        RL2.Cells[DatabaseProperties.Credit].Value = Credit.ToString(DatabaseProperties.ValuesFormat);
                    if (o["curcur.guid"].ToString() == CurrencyOption.Value)
                        accountBalance -= Credit;
                    else
                        accountBalance -= Credit * Functions.CNumber(o["curcur.rate"]) / ExchangeRateOption.Value;
                }
                if (gGrid.Cols.KeyExists(DatabaseProperties.Vchr))
                    RL2.Cells[DatabaseProperties.Vchr].Value = Translator.Term("Currency Difference");
                // This child row shows the running balance after the currency difference, so it
                // can differ from the header row's value.
                RL2.Cells["Brought Forwad"].Value = accountBalance.ToString(DatabaseProperties.ValuesFormat);
                // CarriedPeriod repeats the Vchr label, as in the header row.
                if (gGrid.Cols.KeyExists(DatabaseProperties.Vchr))
                    RL2.Cells["CarriedPeriod"].Value = RL2.Cells[DatabaseProperties.Vchr].Value;
            }
        }
    }
}
