/*
 * Computes a bill's summary fields from the item grid and the other-charges grid, and handles the
 * two save-and-print commands. CalculateTotals sums item columns in one pass and hands the
 * f0GuidLn sum and filled-row count to WriteTotalLabels for the column captions. It then fills
 * NmbTotal, NmbTax, NmbLcTax, NmbNetTotal, TaxableTotal and ExemptTotal along a path chosen by
 * IsShortBill, ValuesLinked and TaxInludeInValue. Most paths end in RecalcGridTotals. Both save
 * handlers save payments, call DatabaseValues.CheckBill, and then may run the print command and a
 * quick print.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;
using ControlsLibraries = Dalratra.Controls.ControlsLibraries;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    #region Class Bills

    public partial class FrmBill : FormDataEntryDalratra
    {
        /// <summary>
        /// When SkipRecalculation is set, only RecalcGridTotals runs. Otherwise RealTotals matters
        /// only for a short bill with ValuesLinked: when it is false, the method returns after the
        /// caption update without writing any summary field.
        /// </summary>
        private void CalculateTotals(bool RealTotals)
        {
            // Calculate Totals
            if (this.SkipRecalculation)
            {
                RecalcGridTotals();
            }
            else
            {
                double nTotal = 0;
                double nDis = 0;
                double nTax = 0;
                double nSTax = 0;
                double nLTax = 0;
                double nDisc = 0;
                double nExtra = 0;

                int NetCol = GridItems.Cols["f0Net"].Index;
                int SlsCol = GridItems.Cols["F0Sls"].Index;
                int TaxCol = GridItems.Cols["f0tax"].Index;
                int VALCol = GridItems.Cols["f0VAL"].Index;
                int STaxCol = GridItems.Cols["f0Stax"].Index;
                int GuidCol = GridItems.Cols["f0GuidLn"].Index;
                int AmtCol = GridItems.Cols["f0Amt"].Index;
                // f0Dis is the only column checked with KeyExists; when it is absent its index is
                // -1 and the loop skips it, leaving nDisc at zero.
                int DisCol = GridItems.Cols.KeyExists("f0Dis") ? GridItems.Cols["f0Dis"].Index : -1;

                // j counts item rows whose f0Amt cell has any text, whatever its value. j and
                // nExtra feed only the column captions through WriteTotalLabels.
                int j = 0;
                for (int i = 0; i < GridItems.Rows.Count; i++)
                {
                    nTotal = nTotal + Functions.CNumber(GridItems.Cells[i, NetCol].Value);
                    nDis = nDis + Functions.CNumber(GridItems.Cells[i, SlsCol].Value);
                    nTax = nTax + Functions.CNumber(GridItems.Cells[i, TaxCol].Value);
                    nSTax = nSTax + Functions.CNumber(GridItems.Cells[i, VALCol].Value);
                    nLTax = nLTax + Functions.CNumber(GridItems.Cells[i, STaxCol].Value);
                    if (DisCol >= 0)
                    {
                        nDisc = nDisc + Functions.CNumber(GridItems.Cells[i, DisCol].Value);
                    }

                    nExtra = nExtra + Functions.CNumber(GridItems.Cells[i, GuidCol].Value);
                    if (!Functions.NoText(GridItems.Cells[i, AmtCol].Value))
                    {
                        j = j + 1;
                    }
                }
                WriteTotalLabels(nExtra, j);
                if (this.ValuesLinked)
                {
                    // BreakValuesEvents stays true while the linked short-bill block writes the
                    // summary controls, and it is reset before every exit from the block,
                    // including each early return.
                    ControlsLibraries.BreakValuesEvents = true;

                    if (this.IsShortBill)
                    {
                        if (!RealTotals)
                        {
                            ControlsLibraries.BreakValuesEvents = false;
                            return;
                        }
                        if (TaxInludeInValue)
                        {
                            NmbTotal.Value = nTotal;
                            NmbLcTax.Value = nLTax;
                            NmbTax.Value = nSTax + nLTax;
                            NmbNetTotal.Value = nTotal - (nDisc + nDis);
                            // NmbTotal is rewritten as net less tax. Example: nTotal 115, nDisc 5,
                            // nDis 0, nSTax 15, nLTax 0 gives NmbTax 15, NmbNetTotal 110 and
                            // NmbTotal 95.
                            NmbTotal.Value = NmbNetTotal.Value - NmbTax.Value;
                            // When SkipRecalculation is false, control falls out of the block, and
                            // NmbTotal and NmbNetTotal are written again by the general
                            // calculation below.
                            if (this.SkipRecalculation)
                            {
                                RecalcGridTotals();
                                ControlsLibraries.BreakValuesEvents = false;
                                return;
                            }
                        }
                        else
                        {
                            NmbDisc.Value = nDisc;
                            NmbTotal.Value = nTotal - nDisc;
                            NmbLcTax.Value = nLTax;
                            NmbTax.Value = nSTax + nLTax;
                            NmbNetTotal.Value = nTotal + nSTax + nLTax - (nDisc + nDis);
                            // Example: nTotal 100, nDisc 5, nDis 0, nSTax 15, nLTax 2 gives NmbTax
                            // 17, NmbNetTotal 112 and NmbTotal 117.
                            NmbTotal.Value = NmbNetTotal.Value + NmbDisc.Value;
                            if (this.SkipRecalculation)
                            {
                                RecalcGridTotals();
                                ControlsLibraries.BreakValuesEvents = false;
                            }
                            else
                                ControlsLibraries.BreakValuesEvents = false;
                            // A short bill with linked values and tax excluded ends here and skips
                            // the other-charges pass, the customer display and
                            // RecalcGridTotals.
                            return;
                        }
                    }
                    ControlsLibraries.BreakValuesEvents = false;
                }
                // From here nDisc no longer holds the discount sum. It is reused as item net plus
                // the f0tax and f0VAL sums, minus the F0Sls sum, with nLTax added only when tax is
                // excluded; for a short bill it becomes NmbTotal.
                if (TaxInludeInValue) nDisc = nTotal + nTax + nSTax - nDis;
                else nDisc = nTotal + nTax + nSTax + nLTax - nDis;
                if (!this.InShowData)
                {
                    if (this.IsShortBill && TaxRatio > 0 && TaxInludeInValue
                        && this.MyBillsTools.Taxing.BillTax)
                    {
                        // Backs the tax out of a tax-inclusive base: with nTotal 120, nDis 0,
                        // NmbDisc 5 and TaxRatio 15, the base is 115, 115 / 1.15 = 100, so
                        // NmbLcTax = 15 + nSTax. This is skipped while InShowData is set.
                        NmbLcTax.Value = (nTotal - (nDis + NmbDisc.Value)) - ((nTotal - (nDis + NmbDisc.Value)) / ((TaxRatio / 100) + 1)) + nSTax;
                    }
                }
                // Set Grid Summerize Values
                int colValue = EGOthers.Cols["f1Value"].Index;
                int colTax = EGOthers.Cols["f1Tax"].Index;
                int colRateValue = EGOthers.Cols["f1Rate"].Index;
                int colRateTax = EGOthers.Cols["f1RateTax"].Index;
                int colBalancing = EGOthers.Cols["TBalancing"].Index;
                int colMethod = EGOthers.Cols["TMethod"].Index;
                double RateValue = NmbRate.Value;
                string SearchValue = SearchText.Value;
                // Only non-short bills read other charges, and only rows with text in TBalancing.
                // Rows whose TMethod is empty or equals the search text add f1Value and f1Tax
                // directly, unless KeepExemptRows is set. Other rows add f1Rate and f1RateTax
                // passed through Functions.Ratio with NmbRate.
                if (!IsShortBill)
                {
                    for (int i = 0; i < EGOthers.Rows.Count; i++)
                    {
                        if (!Functions.NoText(EGOthers.Cells[i, colBalancing].Value))
                        {
                            if (Functions.NoText(EGOthers.Cells[i, colMethod].Value)
                                || Functions.CString(EGOthers.Cells[i, colMethod].Value) == SearchValue)
                            {
                                if (!this.KeepExemptRows)
                                {
                                    nDis = nDis + Functions.CNumber(EGOthers.Cells[i, colValue].Value);
                                    nTax = nTax + Functions.CNumber(EGOthers.Cells[i, colTax].Value);
                                }
                            }
                            else
                            {
                                nDis = nDis + Functions.Ratio(Functions.CNumber(EGOthers.Cells[i, colRateValue].Value), RateValue);
                                nTax = nTax + Functions.Ratio(Functions.CNumber(EGOthers.Cells[i, colRateTax].Value), RateValue);
                            }
                        }
                    }
                }
                if (IsShortBill)
                    NmbTotal.Value = nDisc;
                else
                {
                    NmbTotal.Value = nTotal;
                    NmbTax.Value = nSTax;
                }
                // TaxableTotal gets the F0Sls sum plus any other-charge values, and ExemptTotal
                // gets the f0tax sum plus any other-charge taxes. The non-short net formula below
                // reads both fields.
                TaxableTotal.Value = nDis;
                ExemptTotal.Value = nTax;
                if (IsShortBill)
                {
                    if (TaxInludeInValue)
                    {
                        if (TaxRatio > 0
                            || nSTax > 0)
                        {
                            // nSTax is subtracted in both steps here: first with NmbDisc to give
                            // the net, then with NmbLcTax to give NmbTotal.
                            NmbNetTotal.Value = NmbTotal.Value - (NmbDisc.Value + nSTax);
                            NmbTotal.Value = NmbNetTotal.Value - (NmbLcTax.Value + nSTax);
                        }
                        else
                        {
                            NmbNetTotal.Value = NmbTotal.Value - (this.ValuesLinked ? NmbDisc.Value : NmbDisc.Value);
                        }
                    }
                    else if (!TaxInludeInValue)
                    {
                        NmbNetTotal.Value = NmbTotal.Value + NmbLcTax.Value - (this.ValuesLinked ? NmbDisc.Value : NmbDisc.Value);
                        NmbTotal.Value = NmbNetTotal.Value + NmbDisc.Value + nSTax;
                    }
                }
                else
                {
                    // Example with tax excluded: NmbTotal 100, TaxableTotal 10, ExemptTotal 5,
                    // NmbLcTax 2 and nSTax 15 give NmbNetTotal 112. With tax included, nSTax is
                    // left out, giving 97.
                    if (TaxInludeInValue)
                        NmbNetTotal.Value = NmbTotal.Value - TaxableTotal.Value + ExemptTotal.Value + NmbLcTax.Value;
                    else
                        NmbNetTotal.Value = NmbTotal.Value - TaxableTotal.Value + ExemptTotal.Value + NmbLcTax.Value + nSTax;
                }

                // The customer display gets the current row, or row 0 when CurRow is null. It is
                // sent as f0GuidLn, f0Descrp and f0Net joined with the #NET# and #VALUE# markers,
                // plus the net total's display text; an empty grid sends nothing.
                if (GridItems.Rows.Count > 0)
                {
                    int iDDescr = 0;
                    if ((object)GridItems.CurRow != null)
                        iDDescr = GridItems.CurRow.Index;
                    DatabaseVoids.PrintToCus(string.Concat(new[]{
                                Functions.CString(GridItems["f0GuidLn", iDDescr])
                                , "#NET#", Functions.CString(GridItems["f0Descrp", iDDescr])
                                , "#VALUE#", Functions.CString(GridItems["f0Net", iDDescr])
                        }), NmbNetTotal.Text);
                }
                RecalcGridTotals();
            }
        }

        /// <summary>
        /// Nothing changes when ShowTotals is off. Otherwise each caption shows its label alone
        /// when its value is zero or less. A positive value is appended after a colon with trailing
        /// spaces, the total formatted with TaxableTotal's currency format and the count with
        /// DatabaseProperties.ValuesFormat.
        /// </summary>
        private void WriteTotalLabels(double total, double count)
        {
            if (ShowTotals)
            {
                if (total > 0)
                    GridItems.Cols["f0GuidLn"].Text = TotalsLabelText + ":"
                        + Functions.FormatValue(ref total, TaxableTotal.FormatCurrency) + "   ";
                else
                    GridItems.Cols["f0GuidLn"].Text = TotalsLabelText;

                if (count > 0)
                    GridItems.Cols["f0Amt"].Text = ExemptLabelText + ":"
                        + Functions.FormatValue(ref count, DatabaseProperties.ValuesFormat) + "   ";
                else
                    GridItems.Cols["f0Amt"].Text = ExemptLabelText;
            }
        }

        /// <summary>
        /// Event handler that shows a translated tip on the NmbLcTax control.
        /// </summary>
        void ShowLcTaxTip(object sender, EventArgs e)
        {
            ShowTip(NmbLcTax, Translator.Term("81,Value must be calculated."));
        }

        /// <summary>
        /// Payments are saved before CheckBill runs. When the grid has an f0RTax column, the
        /// overload with an extra leading false is used; the flag after f0PCh is false here and
        /// true in OnSaveAndPrintNew. The print command depends on PrintOnSave, and the quick print
        /// depends separately on ShouldAskDiscount.
        /// </summary>
        private void OnSaveAndPrint(System.Object sender, System.EventArgs e)
        {
            SavePayments();
            if (GridItems.Cols.KeyExists("f0RTax"))
                DatabaseValues.CheckBill(CurrentGuide, false, Reader.GetBoolean("f0PCh"), false, InDate.DateValue);
            else DatabaseValues.CheckBill(CurrentGuide, Reader.GetBoolean("f0PCh"), false, InDate.DateValue);

            if (PrintOnSave)
                DataEntryMethods.RunFormCommand(this, FormCommand.RecordPrint);
            if (ShouldAskDiscount())
            {
                DataEntryMethods.BQuickPrint(this, QuickPrinterName);
            }
        }

        /// <summary>
        /// Same order as OnSaveAndPrint, but CheckBill gets true after f0PCh, PrintOnSaveAndNew
        /// gates the print command, and ShouldAskExtras gates the quick print.
        /// </summary>
        private void OnSaveAndPrintNew(System.Object sender, System.EventArgs e)
        {
            SavePayments();
            if (GridItems.Cols.KeyExists("f0RTax"))
                DatabaseValues.CheckBill(CurrentGuide, false, Reader.GetBoolean("f0PCh"), true, InDate.DateValue);
            else
                DatabaseValues.CheckBill(CurrentGuide, Reader.GetBoolean("f0PCh"), true, InDate.DateValue);

            if (PrintOnSaveAndNew)
                DataEntryMethods.RunFormCommand(this, FormCommand.RecordPrint);

            if (ShouldAskExtras())
            {
                DataEntryMethods.BQuickPrint(this, QuickPrinterName);
            }

        }

        /// <summary>
        /// Shared first step of both save handlers; it delegates to BtPayment.SaveData.
        /// </summary>
        private void SavePayments()
        {
            BtPayment.SaveData();
        }
    }
    #endregion
}
