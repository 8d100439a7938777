/*
 * Shows hover tips, handles cell changes and fills agent accounts for the bill grids. Hovering
 * over one of four debit/credit columns shows that row's amounts as a percentage of the net sales
 * price. A changed cell clears the matching temporary totals on the other-costs grid, resets the
 * new total and discount, and may trigger a recalculation. Agent accounts go into the account
 * column without duplicates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    /// <summary>
    ///     ابزارهای فاکتور
    /// </summary>
    public partial class BillsTools
    {
        // -- رخدادهای فرم
        // گرید
        private void ShowCellTip(object c, iGCellMouseEnterLeaveEventArgs e)
        {
            var gr = (XtrEnterDataGrid)c;

            // نحوه جدا کردن مبلغ طلب روز و باقیمانده بدهکار
            var DebitNewCredit = gr.Cols[e.ColIndex].Key;
            // Only the four debit/credit columns below show a tip; a column without a key, or any
            // other column, exits at once.
            if (DebitNewCredit == null) return;

            if (DebitNewCredit != MForms.FormOthers.Strings.BeforeDebit)
            {
                if (DebitNewCredit != MForms.FormOthers.Strings.TotalDebit)
                {
                    if (DebitNewCredit != MForms.FormOthers.Strings.InNewCredit)
                    {
                        if (DebitNewCredit != MForms.FormOthers.Strings.Sum_BeforeDebit_and_NewCredit) return;
                    }
                }
            }

            // Worked example: a previous debit of 300 and a new credit of 200 give 500. With a net
            // sales price of 2000, the tip shows 25.
            var numbers = (gr[MForms.FormOthers.Strings.BeforeDebit, e.RowIndex] + "").CNumber() + (gr[MForms.FormOthers.Strings.InNewCredit, e.RowIndex] + "").CNumber();
            // Rows with no positive amount get no tip at all.
            if (numbers <= 0) return;

            // The row kind is compared with the edit account value case-insensitively, since both
            // sides are upper-cased.
            var nonCashDiscount = Functions.CString(gr[GridCells.Kind, e.RowIndex]).ToUpper() == xEditAccount.Value.ToUpper();

            // The "#." format rounds the percentage to a whole number and prints nothing when it
            // is zero.
            if (nonCashDiscount)
                BillWForm.ShowTip(gr, e.Bounds.Location
                 , MForms.FormOthers.Strings.DebitShareIn_Total_LineSalesNet + (Functions.Ratio(numbers, xSalesNetPrice.Value) * 100).ToString("#."));
            else
            {
                // For rows whose kind is not the edit account, the amounts are first converted
                // into the bill's currency (AlternateTotal holds its rate) and then taken as a share
                // of the net sales price.
                numbers = Functions.Ratio((gr[MForms.FormOthers.Strings.TotalDebit, e.RowIndex] + "").CNumber() + (gr[MForms.FormOthers.Strings.Sum_BeforeDebit_and_NewCredit, e.RowIndex] + "").CNumber(), AlternateTotal.Value);
                BillWForm.ShowTip(gr, e.Bounds.Location
                 , MForms.FormOthers.Strings.DebitShareIn_Total_LineSalesNet + (Functions.Ratio(numbers, xSalesNetPrice.Value) * 100).ToString("#."));
            }
        }

        private void OnGridCellChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            ClearTempObjects();
            // While the form is loading data, the recalculation is skipped unless the grid locker
            // is in work.
            if (GridLocker.InWork || !BillWForm.InShowData) RaiseRecalculate();
        }

        /// <summary>
        ///     بررسی جمع هزینه ها و تخفیفات جدید راهکاری مناسب استفاده از اشیاء موقت است
        /// </summary>
        private void ClearTempObjects()
        {
            XtrEnterDataGrid gr = null;
            // Only a FrmBill has the other-costs grid; for any other form, nothing is cleared or
            // reset.
            if (BillWForm is FrmBill) gr = ((FrmBill)BillWForm).EGOthers;
            if (gr == null) return;
            if (gr.TempObject != null)
            {
                if ((gr.TempObjects != null) && (gr.TempObjects.Items != null))
                {
                    foreach (StringAndObject t in gr.TempObjects.Items)
                    {
                        // An entry matches when its upper-cased name equals the total-and-non-cash
                        // key and its value equals the grid's temp object as an integer.
                        if (t.Name.ToUpper().Equals(MForms.FormOthers.Strings.Total_and_NonCash))
                        {
                            if (t.Value.CInt() == gr.TempObject.CInt())
                            {
                                gr.TempObjects.Clear();
                                // The loop stops right after the list is cleared, so it never
                                // continues over the emptied items.
                                break;
                            }
                        }
                    }
                }
            }
            // The new total and discount are reset to zero after any clearing, but only when the
            // other-costs grid exists.
            ResitNewTotal_Discount(0, 0, 0, false);
        }


        /// <summary>
        ///     وارد کردن حساب همکار اصلی و حسابهای فرعی جدید
        /// </summary>
        private void FillAgentAccounts(XtrEnterDataGrid gr)
        {
            List<string> agAccouns = null;
            // Accounts are looked up only for an agent value above zero.
            if (AgentSearch.Value.CNumber() > 0)
                agAccouns = DatabaseValues.GetAgentAccounts(AgentSearch.Value);
            // The default accounts are used when there is no agent or it returns no accounts.
            if (agAccouns == null || agAccouns.Count <= 0) agAccouns = DefaultAgentAccounts;

            foreach (var t in agAccouns)
            {
                // An account already in the account column is skipped, so running this again adds
                // no duplicates.
                if (gr.IndexOfValue(GridCells.Account, t) < 0)
                {
                    gr[GridCells.Account,
                        XtrGridTools.FirstAvaiableRow(
                            gr)] = t;
                }
            }
        }
    }
}
