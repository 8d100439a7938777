/*
 * Spreads a bill-level tax ratio or target net total back over the item rows of the EGDetails
 * grid, then reports the results to the bill form that owns these tools. RowNetValue gives a row's
 * toll value plus sales extra minus discount, the weight used to share a net total among rows.
 * ResitNewTotal_Discount fills each row's tax, item-tax, row-total and before/after-tax cells and
 * sums RowTotal as the bill discount. It writes that discount and the summed tax into the total
 * boxes of a short or POS form, or into discount and tax lines of the extra-lines grid. It ends by
 * asking the form to recompute its totals and raising the recalculate event.
 */
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Word = Microsoft.Office.Interop.Word;
using Xtr = Dalratra.Forms.DataEntry.Warehouses;

using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;


namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        /// <summary>
        /// Each of the three cells goes through IsNull with its Value and its Text before CNumber
        /// turns it into a number; toll 200, extra 10 and discount 30 give 180.
        /// </summary>
        public double RowNetValue(int bRw) { return Functions.CNumber(Functions.IsNull(EGDetails.Cells[bRw, "SAppTollValueCell"].Value, EGDetails.Cells[bRw, "SAppTollValueCell"].Text)) + Functions.CNumber(Functions.IsNull(EGDetails.Cells[bRw, "SAppSalesExtraCell"].Value, EGDetails.Cells[bRw, "SAppSalesExtraCell"].Text)) - Functions.CNumber(Functions.IsNull(EGDetails.Cells[bRw, "SAppDiscountValueCell"].Value, EGDetails.Cells[bRw, "SAppDiscountValueCell"].Text)); }

        /// <summary>
        /// When ManualSetTotal is true, NewTaxRatio arrives as a percentage and the NewTax and
        /// NewNetTotal passed in are recomputed; otherwise NewNetTotal is used as given.
        /// </summary>
        public void ResitNewTotal_Discount(double NewTax, double NewNetTotal, double NewTaxRatio, bool ManualSetTotal)
        {
            // With bill tax switched off the ratio is forced to zero, so every 1 + NewTaxRatio
            // divisor below is 1 and no bill tax is split off the rows.
            if (!Taxing.BillTax) NewTaxRatio = 0;
            // The saved TaxRatio is cleared first; only the Short, POS and Normal FrmBill branches
            // of the switch write it back. GenTotalIn keeps the current before-tax total as the
            // denominator for row shares.
            BillWForm.ExtraToSave["TaxRatio"] = null; double GenTotalVal = BillBeforeTaxTotal, GenTotalIn = GenTotalVal;
            double AuxDol = EGDetails.GetTotal("SAppDiscountValueCell"), BillDiscountVal = 0;
            if (ManualSetTotal)
                if (TaxInludeInValue)
                {
                    // Percent to fraction, e.g. 15 becomes 0.15.
                    NewTaxRatio /= (100 * 1);
                    NewNetTotal = BillBeforeTaxTotalWithItemsTax(true); 
                    // With tax inside the value, the tax is the part of the gross above
                    // gross/(1+r): 1150 at 0.15 gives 1150 − 1000 = 150.
                    NewTax = NewNetTotal - (NewNetTotal / (1 + NewTaxRatio));
                    BillDiscountVal = ((NewTaxRatio / 100) * 1);
                }
                else
                {
                    NewTaxRatio /= (100 * 1);
                    NewNetTotal = BillBeforeTaxTotalWithItemsTax(true);
                    // Tax added on top: 1000 at 0.15 gives tax 150 and, after the next line, a net
                    // total of 1150.
                    NewTax = NewTaxRatio * NewNetTotal; BillDiscountVal = NewTaxRatio * 1;
                    NewNetTotal += NewTax;
                }
            else BillDiscountVal = Functions.Ratio(NewTax, GenTotalVal);
            double Val = 0, DisVal = 0, TotalTax = 0; bool ItemDisc = false;
            // Rows without an item code are skipped and keep their cells.
            for (int i = 0; i < EGDetails.Rows.Count; i++) if (!Functions.NoText(EGDetails["SAppItemCodeCell", i]))
                {
                    //Set Val
                    Val = !(TaxInludeInValue || !ManualSetTotal) ? RowNetValueWithItemTax(i) : Functions.Ratio(RowNetValue(i), GenTotalIn) * NewNetTotal;
                    // Only in manual mode without tax in the value is Val the row's value with
                    // item tax, grossed up here by the bill ratio; every other case gives the row
                    // its share of NewNetTotal, weighted by RowNetValue over GenTotalIn, e.g. 200
                    // of 1000 against 1150 gives 230.
                    if (!TaxInludeInValue && ManualSetTotal) Val += Val * NewTaxRatio;
                    //End Set Val
                    if (Val > 0)
                    {
                        // Rows whose new value is zero or negative fall through untouched.
                        if (TaxInludeInValue)
                        {
                            // Example: Val 230 at 0.15 puts 30 of bill tax in TaxValueRowCell and
                            // leaves 200; with TaxRatioRowCell 10 the item tax is 200 − 200/1.1 ≈
                            // 18.18, stored in the TaxRatio cell.
                            DisVal = Val - (Val / (1 + NewTaxRatio));
                            EGDetails["TaxValueRowCell", i] = DisVal;
                            DisVal = Val - DisVal;
                            TotalTax = Functions.CNumber(EGDetails["TaxRatioRowCell", i]) / 100;
                            TotalTax = DisVal - (DisVal / (1 + TotalTax));
                            EGDetails.Cells[i, "TaxRatio"].AuxValue = TotalTax.ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "TaxRatio"].Value = TotalTax;
                            TotalTax = DisVal - TotalTax;
                            // DisVal now holds the row's own net from the raw cells, so RowTotal
                            // is that net minus the new value (net 200 against Val 230 gives −30),
                            // and BeforeTaxTotalRowCell ends up equal to Val.
                            DisVal = Functions.CNumber(EGDetails["SAppTollValueCell", i]) + Functions.CNumber(EGDetails["SAppSalesExtraCell", i]) - Functions.CNumber(EGDetails["SAppDiscountValueCell", i]);
                            EGDetails.Cells[i, "RowTotal"].AuxValue = (DisVal - Val).ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "RowTotal"].Value = DisVal - Val;
                            EGDetails["BeforeTaxTotalRowCell", i] = (DisVal - (DisVal - Val));
                            EGDetails["BefDiscountValBeforTaxRowCell", i] = Functions.Ratio(DisVal - (DisVal - Val), EGDetails["SAppQuantityCell", i]);
                            // The after-tax value is Val less both taxes just written.
                            EGDetails["BefDiscountValAfterTaxRowCell", i] = (DisVal - (DisVal - Val)) - Functions.CNumber(EGDetails["TaxRatio", i]) - Functions.CNumber(EGDetails["TaxValueRowCell", i]);
                        }
                        else
                        {
                            // Without tax in the value the order reverses: Val is stored as the
                            // before-tax total and per unit (over SAppQuantityCell) before any tax
                            // is taken out.
                            EGDetails.Cells[i, "BeforeTaxTotalRowCell"].AuxValue = Val.ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "BeforeTaxTotalRowCell"].Value = Val;
                            TotalTax = Functions.Ratio(Val, EGDetails["SAppQuantityCell", i]);
                            EGDetails.Cells[i, "BefDiscountValBeforTaxRowCell"].AuxValue = TotalTax.ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "BefDiscountValBeforTaxRowCell"].Value = TotalTax;
                            //Start: remove tax
                            TotalTax = Val - (Val / (1 + NewTaxRatio));
                            // E.g. Val 1150 at 0.15 stores 150 here and leaves 1000 in TotalTax.
                            EGDetails.Cells[i, "TaxValueRowCell"].AuxValue = TotalTax.ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "TaxValueRowCell"].Value = TotalTax;
                            TotalTax = Val - TotalTax;
                            //End: remove tax
                            DisVal = Functions.CNumber(EGDetails["TaxRatioRowCell", i]) / 100;
                            // The row's own percent then splits the remainder: 1000 at 10 gives
                            // about 90.91 item tax, leaving DisVal about 909.09.
                            DisVal = TotalTax - (TotalTax / (1 + DisVal));
                            EGDetails.Cells[i, "TaxRatio"].AuxValue = DisVal.ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "TaxRatio"].Value = DisVal;
                            DisVal = TotalTax - DisVal;
                            TotalTax = Functions.CNumber(EGDetails["SAppTollValueCell", i]) + Functions.CNumber(EGDetails["SAppSalesExtraCell", i]) - Functions.CNumber(EGDetails["SAppDiscountValueCell", i]);
                            // RowTotal is the row's raw net minus what remains after both taxes.
                            EGDetails.Cells[i, "RowTotal"].AuxValue = (TotalTax - DisVal).ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "RowTotal"].Value = TotalTax - DisVal;
                            // Read back from the cells just written, so it equals Val minus both
                            // taxes.
                            EGDetails["BefDiscountValAfterTaxRowCell", i] = Functions.CNumber(EGDetails["BeforeTaxTotalRowCell", i]) - Functions.CNumber(EGDetails["TaxRatio", i]) - Functions.CNumber(EGDetails["TaxValueRowCell", i]); 
                        }
                    }
                }
            // ItemDisc is set unconditionally, so the closing recalculation runs on every call.
            ItemDisc = true;
            // aftbill, the sum of RowTotal over the grid, is the bill discount reported below; in
            // the Normal case its sign picks the in or out column.
            double bfbill = 0, aftbill = EGDetails.GetTotal("RowTotal");
            if (BillFeatures != iBillFeatures.Normal)
            {
                if (ManualSetTotal) bfbill = EGDetails.GetTotal("BeforeTaxTotalRowCell"); else bfbill = BillTotalValue; aftbill = EGDetails.GetTotal("RowTotal");
            }
            TowDoubleValues BillTax = GetSum();
            // NewTax is replaced by the second value of GetSum, which every branch reports as the
            // tax.
            NewTax = BillTax.Value2;
            switch (BillFeatures)
            {
                case iBillFeatures.Short:
                    if (BillWForm is FrmBill)
                    {
                        // BreakValuesEvents stays true while the three boxes are set and is reset
                        // afterwards.
                        FrmBill SalesForm = (FrmBill)BillWForm; ControlsLibraries.BreakValuesEvents = true;
                        SalesForm.NmbDisc.Value = aftbill;
                        SalesForm.NmbTotal.Value = BillBeforeTaxTotalWithItemsTax(false);
                        // With tax in the value the net is total minus discount; otherwise the tax
                        // box is added, e.g. 1000 + 150 − 30 = 1120.
                        SalesForm.NmbNetTotal.Value = TaxInludeInValue ? SalesForm.NmbTotal.Value - aftbill : SalesForm.NmbTotal.Value + SalesForm.NmbTax.Value - aftbill; ControlsLibraries.BreakValuesEvents = false;
                        BillWForm.ExtraToSave["TaxRatio"] = BillTax.Value2.ToString(DatabaseProperties.QuantityFormat);
                    } break;
                case iBillFeatures.POS:
                    // In this case BillWForm must be a POS, or the cast throws.
                    POS ViewPOS = (POS)BillWForm; ControlsLibraries.BreakValuesEvents = true;
                    ViewPOS.NmbDisc.Value = aftbill;
                    ViewPOS.NmbTotal.Value = BillBeforeTaxTotalWithItemsTax(false);
                    // POS takes its tax from NmbLcTax rather than NmbTax.
                    ViewPOS.NmbNetTotal.Value = TaxInludeInValue ? ViewPOS.NmbTotal.Value - aftbill : ViewPOS.NmbTotal.Value + ViewPOS.NmbLcTax.Value - aftbill; ControlsLibraries.BreakValuesEvents = false;
                    BillWForm.ExtraToSave["TaxRatio"] = BillTax.Value2.ToString(DatabaseProperties.QuantityFormat);
                    break;
                case iBillFeatures.Normal:
                    if (BillWForm is FrmBill)
                    {
                        // Skipped while the form is loading a record or starting a new one, so the
                        // extra lines are not rewritten then.
                        if (!BillWForm.InShowData && !BillWForm.InSetNewRecord)
                        {
                            FrmBill SalesForm = (FrmBill)BillWForm; int Rw;
                            SalesForm.ExtraToSave["TaxRatio"] = BillTax.Value2.ToString(DatabaseProperties.QuantityFormat);
                            Rw = GetRow(SalesForm.EGOthers, BillReader.GetString("BillDiscount"), aftbill != 0);
                            // A discount line is written when there is a discount, or to update a
                            // row already holding an amount; otherwise the free row stays empty.
                            if (aftbill != 0 || Functions.CNumber(SalesForm.EGOthers["FboolColumnInOther", Rw]) + Functions.CNumber(SalesForm.EGOthers["FboolColumnOutOther", Rw]) > 0)
                            {
                                SalesForm.EGOthers["MyOrd1Column", Rw] = SalesForm.Reader["BillDiscount"];
                                // A positive discount goes to the in column with out cleared; a
                                // negative one goes to the out column with in cleared.
                                SalesForm.EGOthers[aftbill > 0 ? "FboolColumnOutOther" : "FboolColumnInOther", Rw] = 0;
                                SalesForm.EGOthers[aftbill > 0 ? "FboolColumnInOther" : "FboolColumnOutOther", Rw] = aftbill;
                            }
                            // The tax line is written only when the summed tax is positive.
                            if (NewTax > 0)
                            {
                                Rw = GetRow(SalesForm.EGOthers, BillReader.GetString("BillTax"), true);
                                SalesForm.EGOthers["MyOrd1Column", Rw] = SalesForm.Reader["BillTax"];
                                SalesForm.EGOthers["FboolColumnOutOther", Rw] = NewTax;
                                SalesForm.EGOthers["GCalculateColumn", Rw] = true;
                            }
                        }
                    } break;

            }
            if (ItemDisc)
            {
                // A FrmBill recomputes its local totals first; RaiseRecalculate then runs for
                // every form type.
                if (BillWForm is FrmBill) ((FrmBill)BillWForm).ResitLocalTotals(false);
                RaiseRecalculate();
            }
        }

        // Called above and declared nowhere: the extra-lines row whose account column (MyOrd1Column, where the callers write
        // the account) holds the account; with none, the first free row (FirstAvaiableRow adds one when the grid is full).
        // A free row holds no amount, so where no line is wanted (addLine false) the caller writes nothing to it.
        private int GetRow(XtrEnterDataGrid grid, string account, bool addLine)
        {
            // A negative index means no row holds the account.
            int row = grid.IndexOfValue("MyOrd1Column", account);
            return row >= 0 ? row : Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.FirstAvaiableRow(grid);
        }
    }
}
