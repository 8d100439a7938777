/*
 * Sums the detail grid's money columns into the form's total fields and sets up the POS form when
 * it loads. At load it creates a bill-relations dropdown whose Calculated event re-runs
 * CalculateTotals, and it picks a view layout from the order settings. It also adds extra command
 * buttons and can turn on a print-after-save flow. CalculateTotals writes the totals, then calls
 * LoadTotalCost to show the net total in the window caption and then calls CalculateRent. When
 * salesmanText names a print form, BeforePrint inserts the record first, AfterPrint starts a new
 * one, and PrintSavedRecords prints the configured number of copies after each insert or update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls;
using Dalratra.Forms;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Font = System.Drawing.Font;
using Control = System.Windows.Forms.Control;
using InputSpyKeyEventArgs = Elegant.Ui.InputSpyKeyEventArgs;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POS : FormDataEntryDalratra
    {
        internal void CalculateTotals()
        {
            // While isAddingItem is set the method returns before touching any field, so the
            // totals keep their previous values until a later call.
            if (isAddingItem)
                return;

            // ExtraToSave holds "TOTALS" only while the sums are built; later in this method it is
            // replaced by the item tax sum formatted with two decimals, so 15.5 becomes "15.50".
            ExtraToSave["operation"] = "TOTALS";
            double TotalAmount = 0;
            double TotalDisc = 0;
            double TotalTax = 0;
            double TotalExTax = 0;
            double TotalNetTotal = 0;
            double TotalDiscValue = 0;
            double ItemTaxTotal = 0;
            // Column positions are looked up by key once rather than per row; note that the
            // "operation" column is the one summed into TotalExTax.
            int AmountColumn = EGDetails.Cols["amount"].Index;
            int DiscPerItemColumn = EGDetails.Cols["totalDiscount"].Index;
            int DiscColumn = EGDetails.Cols["discount"].Index;
            int ExTaxColumn = EGDetails.Cols["operation"].Index;
            int TaxColumn = EGDetails.Cols["tax"].Index;
            int CountColumn = EGDetails.Cols["qty"].Index;
            int TaxPerItemColumn = EGDetails.Cols["netTotalTax"].Index;
            int NetTotalColumn = EGDetails.Cols["netTotal"].Index;
            int ControlCountText = 0;
            // Every row adds its cells through Functions.CNumber, so two rows with amounts 10 and
            // 20 give TotalAmount 30.
            for (int Row = 0; Row < EGDetails.Rows.Count; Row++)
            {
                TotalAmount += Functions.CNumber(EGDetails.Cells[Row, AmountColumn].Value);
                TotalDisc += Functions.CNumber(EGDetails.Cells[Row, DiscPerItemColumn].Value);
                TotalDiscValue += Functions.CNumber(EGDetails.Cells[Row, DiscColumn].Value);
                TotalExTax += Functions.CNumber(EGDetails.Cells[Row, ExTaxColumn].Value);
                ItemTaxTotal += Functions.CNumber(EGDetails.Cells[Row, TaxPerItemColumn].Value);
                TotalNetTotal += Functions.CNumber(EGDetails.Cells[Row, NetTotalColumn].Value);
                TotalTax += Functions.CNumber(EGDetails.Cells[Row, TaxColumn].Value);
                // ControlCountText counts only rows whose qty cell has text, whatever its number.
                if (!Functions.NoText(EGDetails.Cells[Row, CountColumn].Value))
                    ControlCountText++;
            }
            // In bill mode the shown total is derived rather than summed: net 115, ex-tax 5 and
            // item tax 10 give tax 15 and total 115 - 15 = 100, replacing the TotalAmount first
            // written; NmbEx is left unchanged here.
            if (billFlag)
            {
                NmbTotal.Value = TotalAmount;
                NmbLcTax.Value = TotalExTax + ItemTaxTotal;
                NmbNetTotal.Value = TotalNetTotal;
                NmbTotal.Value = NmbNetTotal.Value - NmbLcTax.Value;
            }
            else
            {
                // Outside bill mode each field takes its own column sum directly.
                NmbNetTotal.Value = TotalNetTotal;
                NmbLcTax.Value = ItemTaxTotal;
                NmbEx.Value = TotalExTax;
                NmbTotal.Value = TotalAmount;
            }
            ExtraToSave["operation"] = ItemTaxTotal.ToString("N2");
            NmbDs.Value = TotalDisc;
            // The ratio is computed by Functions.Ratio from NmbDisc and the final NmbTotal, so it
            // must run after the branch above has set the total.
            NbDiscRatio.Value = Functions.Ratio(NmbDisc.Value, NmbTotal.Value);
            // The caption is refreshed before rent is recalculated, both from the totals just
            // written.
            LoadTotalCost();
            CalculateRent();
        }

        /// <summary>
        /// Runs only when reopenOnLoad is set; the first call saves the bare caption in
        /// priceListText so later calls rebuild it instead of appending again, e.g. caption "POS"
        /// with net 250 becomes "POS: 250" as formatted by NmbNetTotal, and a zero or negative net
        /// leaves the caption as it is.
        /// </summary>
        private void LoadTotalCost()
        {
            if (!reopenOnLoad)
                return;
            if (Functions.NoText(priceListText))
                priceListText = Text;

            if (NmbNetTotal.Value > 0)
                Text = $"{priceListText}: " + NmbNetTotal.Text;
        }

        /// <summary>
        /// Only with useDefaultTax; a positive amount of 12.5 sets the tax header to secondaryTitle
        /// followed by " (12.50)", while zero or negative values restore the plain titles of both
        /// columns.
        /// </summary>
        private void SaveNonZeroAmounts(double amount, double count)
        {
            if (!useDefaultTax)
                return;

            if (amount > 0)
                EGDetails.Cols["tax"].Text = secondaryTitle + " (" + amount.ToString("N2") + ")";
            else
                EGDetails.Cols["tax"].Text = secondaryTitle;

            if (count > 0)
                EGDetails.Cols["qty"].Text = auxiliaryText + " (" + count.ToString() + ")";
            else
                EGDetails.Cols["qty"].Text = auxiliaryText;
        }

        private void OnTotalsCalculated(object sender, EventArgs e)
        {
            CalculateTotals();
        }
        
        private void InitializeForm(object sender, EventArgs e)
        {
            // fallbackTarget keeps the caption as it was at load, before LoadTotalCost can add
            // totals to it.
            fallbackTarget = Text;
            // The last argument is the inverse of AvailableForAnyBill; every control added below
            // is passed to the dropdown, and its Calculated event recomputes totals.
            Controls.BillRelationsDropDown dd = new Controls.BillRelationsDropDown(BtnContactUs, this, EGDetails, BillOrd.GetString("BillTypeRefFiled"),
                !BillOrd.GetBoolean("AvailableForAnyBill"));

            dd.AddControl(SrhAgent);
            dd.AddControl(SrhAgAccount);
            dd.AddControl(SrhCostCenter);
            dd.AddControl(SrhStore);
            dd.AddControl(TxNotes);
            dd.Calculated += OnTotalsCalculated;

            // Grid double-click and key-press editing is attached only when either access level
            // equals 2.
            if (AccessLevel.EditItemsForPosted == 2 ||
                AccessLevel.EditItemsForUnPosted == 2)
            {
                EGDetails.CellDoubleClick += OnGridCellDoubleClick;
                EGDetails.KeyPress += OnGridKeyPress;
            }

            // With no lastGroupCode both toggles start unchecked; otherwise they are labelled with
            // bill names looked up from billFilter and lastGroupCode.
            if (Functions.NoText(lastGroupCode))
            {
                CardTypeToggle.Checked = false;
                TgPrint.Checked = false;
            }
            else
            {
                TgPrint.Text = DatabaseValues.BillName(billFilter);
                CardTypeToggle.Text = DatabaseValues.BillName(lastGroupCode);
                CardTypeToggle.PresedColor = Functions.CColor(MyOrder["CustomerAccountColor"]);
            }

            // Option 0 loads the normal view and the listed values load the buttons view with the
            // option passed as a string; any other value first attaches the empty IgnoreLoadView
            // so that NeedToLoadView is not null when invoked.
            switch (MyOrder.GetInt("POSViewOption"))
            {
                case 0:
                    DataEntryMethods.POSLoadNormalShow(this, MyOrder.GetBoolean("HideMnCommands"));
                    break;
                case 1:
                case 2:
                case 3:
                case 6:
                case 7:
                case 8:
                    DataEntryMethods.POSLoadButtonsShow(this, Functions.CString(MyOrder["POSViewOption"]), 
                        MyOrder.GetBoolean("POSKeyboardWillBeInSepareatedWindow"), MyOrder.GetBoolean("HideMnCommands"));
                    break;
                default:
                    NeedToLoadView += IgnoreLoadView;
                    NeedToLoadView.Invoke(null, null);
                    break;
            }

            bool prepareForm = false;
            // salesmanText is the trimmed print form name that BeforePrint, AfterPrint and
            // PrintSavedRecords compare against button names.
            salesmanText = Functions.CString(MyOrder["POSAfterLoadFunction"]).Trim();

            BtnExtraCommands.AddButton("L", Term("L"), 0, null, Properties.Resources.Pic165).Click += OpenPosReport;
            BtnExtraCommands.AddButton("M", Term("M"), 0, null, Properties.Resources.Pic164).Click += OpenReceiptBill;
            // The C and V buttons are kept in fields, while L and M only get click handlers.
            PostedButtonControl = BtnExtraCommands.AddButton("C", Term("C"), 0, null, Properties.Resources.Pic162);
            PostedButtonControl.Click += OnSaveClick;
            BrowsePostedControl = BtnExtraCommands.AddButton("V", Term("V"), 0, null, Properties.Resources.Pic163);
            BrowsePostedControl.Click += SaveBillClick;

            // A positive CityDownNum relabels the insert button and enables the insert-and-new
            // setup only when no print form is named.
            if (Functions.CInt(MyOrder["CityDownNum"]) > 0)
            {
                BtnInsert.Text = Translator.Term("Insert and Print");
                prepareForm = Functions.NoText(salesmanText);
            }
            else if (!Functions.NoText(salesmanText))
            {
                // Single quotes are doubled before building the lookup key; naming the button
                // after salesmanText is what lets BeforePrint and AfterPrint recognise it.
                BtnInsert.Text = Functions.GetString("POS Print Control" + salesmanText.Replace("'", "''") + "GetPosCityNo", DataAccessingType.Language);
                BtnInsert.Name = salesmanText;
                DataInsertedSuccessfully += PrintSavedRecords;
                DataUpdateSuccessfully += PrintSavedRecords;
                prepareForm = true;
            }

            // In the insert-and-new setup the update button is hidden; otherwise the global Ctrl+Q
            // hook and the group rules for the cost center, store and extra searches are applied.
            if (prepareForm)
            {
                BtnInsert.MyCommand = FormCommand.RecordUpdate_InsertAndNew;
                BtnUpdate.Visible = false;
            }
            else
            {
                Elegant.Ui.InputSpy.KeyDown += OnInputSpyKeyDown;
                DataEntryMethods.PrepareFormWithGroupRules(this, SrhCostCenter, ExtraSearchTwo, ExtraSearchOne, SrhStore);
            }
            
        }

        private void OpenPosReport(object sender, EventArgs e)
        {
            // CheckPOSEntries runs even when the method then stops in design mode or because the
            // report is not allowed.
            Classes.DatabaseValues.CheckPOSEntries();
            if (Classes.Statics.InDesignMode) return;
            if (!DatabaseVoids.AllowOpenReport("POS_Entry", false)) return;

            Forms.Reports.POSReports Rp = new Forms.Reports.POSReports(FormID);
            // The selected table name goes to the report only when the table combo is visible.
            if (CmbTables.Visible)
                Rp.PlaceTerm = CmbTables.Text;
            Rp.ShowMe(this, "POS_Entry");
        }


        /// <summary>
        /// Reads and clears isDiscountApplied in one step, so a pending flag is consumed once.
        /// </summary>
        private bool TakePrintPending()
        {
            bool pending = isDiscountApplied;
            isDiscountApplied = false;
            return pending;
        }

        private void SetPrintPending(bool value)
        {
            isDiscountApplied = value;
        }

        public void BeforePrint(object sender, CancelEventArgs e)
        {
            // Only the button named after salesmanText triggers this; the flag is set before the
            // insert, and a failed insert cancels the print.
            if (!Functions.NoText(salesmanText) &&
                Functions.IsEqualString(((Control)sender).Name, salesmanText))
            {
                SetPrintPending(true);
                e.Cancel = !DataEntryMethods.RunFormCommand(this, FormCommand.RecordUpdate_Insert);
            }
        }

        public void AfterPrint(object sender, EventArgs e)
        {
            // After a print from that same button the form moves to a new record.
            if (!Functions.NoText(salesmanText) &&
                Functions.IsEqualString(((Control)sender).Name, salesmanText))
                DataEntryMethods.RunFormCommand(this, FormCommand.RecordNew);
        }

        private void IgnoreLoadView(object sender, EventArgs e)
        {
        }

        public event EventHandler NeedToLoadView;

        private void OnInputSpyKeyDown(object sender, InputSpyKeyEventArgs e)
        {
            // Ctrl+Q clears the down payment field from anywhere the input hook sees the key.
            if (e.Control && e.KeyCode == Keys.Q)
                NmbDownPayment.Clear();
        }

        private void PrintSavedRecords(object sender, EventArgs e)
        {
            // PrintCanceled is reset on every run, so it reflects only this attempt.
            PrintCanceled = false;
            string FormName = BtnInsert.Name;
            if (!AllowUserPrinting()) return;

            // The copy count is truncated to int, so 2.0 prints two copies and zero or a negative
            // value prints none.
            int NoPrintOutRepeat = (int)Functions.GetNumber("مىيزلؤةابيللىنؤةبيؤز" + FormName.Replace("'", "''") + "GetPosCityNo", DataAccessingType.Language);
            
            for (int count = 0; count < NoPrintOutRepeat; count++)
            {
                // Each copy is numbered from 1; a failed copy asks the user, and only a Cancel
                // result sets PrintCanceled and skips the remaining copies.
                if (!DataEntryMethods.QuickPrint(this, FormName, GetPrintMode(), count + 1))
                {
                    if (Functions.MsgBox("Your document isn't printed, you can print it later from Manage Files tab or where have been printed before. Click No to rollback", MyMessageBoxStyle.YesNo) == MyMessageBoxResult.Cancel)
                    {
                        PrintCanceled = true;
                        return;
                    }
                }
            }
        }
    }
}
