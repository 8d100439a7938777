/*
 * An inventory check-list report: it sets up the entry grid's filter columns and search fields,
 * builds the report on load, and, when isCheckingStock is set, adds a button that opens an
 * inventory adjustment bill. When that bill raises DataRecordNew, OnBillNew sizes the bill's item
 * rows and starts a progress form. Each step of that form calls serial_CurrentStepChanged, which
 * copies one report detail row into the same row of the bill: item, balance (converted by unit),
 * serial and last price. currentBill, progressDialog and isRefreshing are shared between these
 * handlers, so OnBillNew must run before any step event arrives. ApplyFieldPermissions makes nine
 * flag fields editable, then may force some of them on from the price-detail settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Opens the detail grid for editing as part of report setup.
        /// </summary>
        private void InitializeReportState()
        {
            this.EditMode(true);
        }

        // Opens (true) or closes the report's detail grid for editing, as ClosingAccountReport opens its grid (ReadOnly = false).
        private void EditMode(bool on)
        {
            ReportGrid.Details.ReadOnly = !on;
        }

        private void FinalReport_Closing(object c, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void ConfigureGridColumns()
        {
            this.entryGrid.AddSearchColumn("", "", true, ICardType.NormalBills);
            // Each TowStringsValue pairs a short code with a translated caption, and the list
            // becomes the choice set of the Ob script column added next.
            System.Collections.Generic.List<TowStringsValue> a = new System.Collections.Generic.List<TowStringsValue>();
            a.Add(new TowStringsValue("In", Dalratra.Classes.ProgramLanguage.Term("All BarCode Items")));
            a.Add(new TowStringsValue("To", Dalratra.Classes.ProgramLanguage.Term("AC AND NC Items of Barcodes")));
            a.Add(new TowStringsValue("Ob", Dalratra.Classes.ProgramLanguage.Term("Ob")));
            a.Add(new TowStringsValue("Di", Dalratra.Classes.ProgramLanguage.Term("Descriptive Items")));
            a.Add(new TowStringsValue("Ba", Dalratra.Classes.ProgramLanguage.Term("Ba")));
            a.Add(new TowStringsValue("Ex", Dalratra.Classes.ProgramLanguage.Term("Warehouse Balance over is ZERO")));
            a.Add(new TowStringsValue("R0", Dalratra.Classes.ProgramLanguage.Term("Warehouse Balance is ZERO")));
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddScriptCol(this.entryGrid, "Ob", "Ob", "", 200, true, a);
            // Fills the 150-wide PriceType combo from a reader built for "Offer|PriceList",
            // binding the TOfferPrice and TBName columns.
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddComo(this.entryGrid, "PriceType", "PriceType", 150, Dalratra.Classes.Functions.GetTBReader("Offer|PriceList", DataAccessingType.Reader), "TOfferPrice", "TBName", true);
            this.entryGrid.AddBoolean("ShowPrice", "FrontTitle");
            this.entryGrid.SetRowsNumbers();
        }

        private void OnReportLoad3(object c, System.EventArgs e)
        {
            Dalratra.Classes.Functions.ExcuteThis("IsPriceDetailed", 600);
            // searchText becomes "S" when InvItemType is checked, otherwise "G".
            this.searchText = WorkbookHolder.MoveNext(CheckBoxes["InvItemType"], WorkbookHolder.Checked) ? "S" : "G";
            // When this comparison is positive, the SerialNum and ItemType checks are switched on
            // and the grid's SerialNum column is shown.
            if (ProductCategories.Compare(TextAccess.ToUpperText(this.quantityEntry, TextAccess.Text), ProductCategories.Length) > 0)
            {
                MenuItems.Invoke(this.ChkFields["SerialNum"], true, MenuItems.Checked);
                MenuItems.Invoke(CheckBoxes["ItemType"], true, MenuItems.Checked);
                InstanceHolder67.Invoke(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), "SerialNum", FieldHolder.Item), true, InstanceHolder67.Visible);
            }
            // These flags are read after the branch above, so hasSelection reflects a SerialNum
            // check that the branch may just have forced on, and both are set before
            // BuildInventoryReport runs.
            this.isEnabled = WorkbookHolder.MoveNext(CheckBoxes["IsPriceDetailed"], WorkbookHolder.Checked);
            this.hasSelection = WorkbookHolder.MoveNext(this.ChkFields["SerialNum"], WorkbookHolder.Checked);
            this.BuildInventoryReport();
            // Any existing Print&Preview control is removed before it may be added again, so a
            // reload replaces the button instead of duplicating it.
            System.Windows.Forms.Control a = Dalratra.Classes.Functions.FindControl("Print&Preview", this.RgRefresh);
            if (!Dalratra.Classes.Functions.NoText(a)) this.RgRefresh.Controls.Remove(a);
            if (this.isCheckingStock)
            {
                this.AddRpButton("Print&Preview", "FromStore", Dalratra.Classes.ProgramIcons.ManagmentBills).Click += new System.EventHandler(this.OpenInventoryBill);
            }
        }

        private void OpenInventoryBill(object c, System.EventArgs e)
        {
            // The static search text is set before the command runs, so the opened form can pick
            // up the category value.
            Dalratra.Classes.Statics.DynamicSearchText = this.CategorySearch.Value;
            object a = Dalratra.Classes.DatabaseVoids.RunCommand("InvStrMovement");
            // Only an InventoryAdjustmentBill result is hooked; any other result from the command
            // is left alone.
            if (a is Dalratra.Forms.DataEntry.Warehouses.InventoryAdjustmentBill)
            {
                ((Dalratra.Forms.DataEntry.Warehouses.InventoryAdjustmentBill)a).DataRecordNew += new System.EventHandler(this.OnBillNew);
            }
        }

        private void OnBillNew(object c, System.EventArgs e)
        {
            // The sender is cast without a check because this handler is only attached to
            // InventoryAdjustmentBill instances.
            this.currentBill = (Dalratra.Forms.DataEntry.Warehouses.InventoryAdjustmentBill)c;
            var detailRows = InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows);
            // Gives the bill's item rows a count of the report's detail row count plus 100, e.g.
            // 40 detail rows give 140 bill rows, so every copied row has a slot.
            SlotHolderBB.Invoke(InstanceHolder59.GetRows(this.currentBill.EGBill2Items, InstanceHolder59.Rows), LambdaTwoStateHolder.Invoke(detailRows, LambdaTwoStateHolder.CountProperty) + 100, SlotHolderBB.Count);
            this.currentBill.EGBill2Items.RefreshGrid();
            // Serial numbers are copied only when the report's SerialNum column exists and passes
            // the WorkbookHolder.Visible test; the flag is computed once per bill, not per row.
            this.isRefreshing = ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), "SerialNum", ShapeLibrary.Triangle)
                && WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), "SerialNum", FieldHolder.Item), WorkbookHolder.Visible);
            this.progressDialog = new Dalratra.Forms.InheritsXtra.ProgressForm();
            this.progressDialog.CurrentStepChanged += new System.EventHandler(this.serial_CurrentStepChanged);
            // The progress total equals the detail row count, so each step index maps to one
            // report row.
            this.progressDialog.StartProgress("Please Wait ...", LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty));
            this.progressDialog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnCheckListClosed);
            // The bill's store is set from the same category value that was placed in
            // DynamicSearchText.
            this.currentBill.SrhStore1.Value = this.CategorySearch.Value;
        }

        private void serial_CurrentStepChanged(object c, System.EventArgs e)
        {
            // The current step is used as the row index in both the report grid and the bill grid,
            // so report row a fills bill row a.
            int a = this.progressDialog.GetCurrentStep();
            var detailRows = InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows);
            // Steps at or past the last detail row do nothing.
            if (a >= LambdaTwoStateHolder.Invoke(detailRows, LambdaTwoStateHolder.CountProperty)) return;
            // Rows with no item text are skipped and leave their bill row empty.
            if (Dalratra.Classes.Functions.NoText(TextAccess.ToUpperText(StateHolder72.Invoke(detailRows, a, StateHolder72.Item), TextAccess.Reader))) return;

            string itemKey = StringTable.StringTable.GetString2(21854);
            string unitKey = StringTable.StringTable.GetString2(26258);
            var detailRow = StateHolder72.Invoke(detailRows, a, StateHolder72.Item);
            this.currentBill.EGBill2Items[itemKey, a] = TextAccess.ToUpperText(detailRow, TextAccess.Reader);
            // The balance comes from the IBalance of the InventoryItemInfo stored on the detail
            // row.
            double b = ((InventoryItemInfo)SlotHolderA.ReadCurrent(detailRow, SlotHolderA.Tag)).IBalance;
            // A unit value of 0 or 1 keeps the raw balance; higher unit values convert it with
            // Ratio and the item's unit factor.
            if (Dalratra.Classes.Functions.CInt(this.currentBill.EGBill2Items[unitKey, a]) > 1)
            {
                b = Dalratra.Classes.Functions.Ratio(b, Dalratra.Classes.DatabaseValues.ItemUnitVactor(TextAccess.ToUpperText(TextAccess.ToUpperText(detailRow, TextAccess.Reader), TextAccess.Slot05), UpsilonTwoStateHolder.Invoke(this.currentBill.EGBill2Items[unitKey, a], UpsilonTwoStateHolder.Value)));
            }

            var billCells = GridAccess.GetGridCells(this.currentBill.EGBill2Items, GridAccess.CellsKey);
            // The Ob cell first receives the numeric balance and then its text formatted with
            // ValuesFormat.
            CellWriter.SetCellValue2(PropertyHolder.ReadCell(billCells, a, "Ob", PropertyHolder.ItemProperty), b, CellWriter.AutoSave);
            CellWriter.SetCellValue2(PropertyHolder.ReadCell(billCells, a, "Ob", PropertyHolder.ItemProperty), NumberFormatter2.Invoke(ref b, DatabaseProperties.ValuesFormat, NumberFormatter2.Format), CellWriter.Value);

            var detailCells = GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey);
            System.Collections.Generic.List<Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails> serials;
            // A serial is copied only when isRefreshing is set and the row's SerialNum cell is not
            // empty.
            if (this.isRefreshing && !Dalratra.Classes.Functions.NoText(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(detailCells, a, "SerialNum", PropertyHolder.ItemProperty), SlotHolderA.Value)))
            {
                var serial = SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(detailCells, a, "SerialNum", PropertyHolder.ItemProperty), SlotHolderA.Value);
                this.currentBill.EGBill2Items[StringTable.StringTable.GetString2(62152), a] = serial;
                // The bill row gets a one-element serial list that holds only the serial; its
                // other three parts are null.
                serials = new System.Collections.Generic.List<Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails>();
                serials.Add(new Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails(serial, null, null, null));
                CellWriter.SetCellValue2(StateHolder72.Invoke(InstanceHolder59.GetRows(this.currentBill.EGBill2Items, InstanceHolder59.Rows), a, StateHolder72.Item), serials, CellWriter.RowData);
            }
            // LastPrice is copied for every non-empty row, whether or not it has a serial.
            this.currentBill.EGBill2Items["LastPrice", a] = SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(detailCells, a, "LastPrice", PropertyHolder.ItemProperty), SlotHolderA.Slot10);
            // The value-changed handling runs last, keyed on the item column, so it sees every
            // cell already written for this row.
            this.currentBill.EGBill2Items.AffectAfterValueChanged(a, itemKey);
        }

        /// <summary>
        /// Registers the report's filter fields, and the card type given with each search field
        /// sets which lookup list it uses.
        /// </summary>
        private void ConfigureSearchFields(object c, System.EventArgs e)
        {
            this.AddFieldWithCardType("OutItem2", "Item", ValueType.Search, 0, ICardType.Stores);
            this.AddFieldWithCardType("CostCenter2", "CostCenter", ValueType.Search, 0, ICardType.ItemsGroups);
            this.AddFieldWithCardType("SubItem2", "SubItem", ValueType.Search, 0, ICardType.Items);
            this.AddField2("Qty2In", Translator.Term("Quantity"), ValueType.Number);
            this.AddField2("Status", "Status", ValueType.Text);
            this.AddFieldWithFlag("OutType", Translator.Term("Ob"), ValueType.Number, 2);
            this.AddField2("Notes2", Translator.Term("Extras"), ValueType.Text);
            this.AddFieldWithCardType("OutTafaseel", Translator.Term("Tafseel"), ValueType.Search, 0, ICardType.Category);
            this.AddFieldWithCardType("OutMarkaz", Translator.Term("Vcenter"), ValueType.Search, 0, ICardType.Category);
            this.AddFieldWithCardType("OutMashro3", Translator.Term("Project"), ValueType.Search, 0, ICardType.Category);
            this.AddFieldWithCardType("OutQsm", Translator.Term("Department"), ValueType.Search, 0, ICardType.Category);
            this.AddFieldWithCardType("OutQtaa", Translator.Term("Secondary"), ValueType.Search, 0, ICardType.Category);
            this.AddFieldWithCardType("Sales", Translator.Term("FrontTitle"), ValueType.Search, 0, ICardType.AllAgents);
        }

        private void OnExpandConditions(object sender, System.EventArgs e)
        {
            // The conditions panel is expanded before permissions are applied to its fields.
            this.TbConditions.IsExpand = true;
            this.ApplyFieldPermissions();
        }

        private void UpdateGroupCondition(object sender, System.EventArgs e)
        {
            // An empty group search clears the condition; otherwise the condition is built from
            // the group value over the "code" column.
            this.groupFilter.SearchCondition = this.groupSearchData.IsEmpty ? "" : Dalratra.Classes.DatabaseValues.GroupCondition(this.groupSearchData.Value, "code");
        }

        private void ApplyFieldPermissions()
        {
            string confield;
            // All nine flag fields are made editable first, so the forcing below starts from the
            // same state on each call.
            string[] confields = new string[] { "I_buy", "I_sale", "I_StopBuying", "I_StopSale", "I_OSale", "I_OPurch", "I_Export", "I_Import", "I_CanNotExpire" };
            for (int i = 0; i < confields.Length; i++)
            {
                confield = confields[i];
                this.SetFieldReadOnly(confield, false);
            }
            // Nothing is forced when detailed pricing by info is off, when the form is read-only,
            // or when it is not cost priced.
            if (!DatabaseProperties.DetailPriceByInfo) return;
            if (this["ReadOnly"] || !this.IsCostPriced()) return;
            foreach (string fname in DatabaseProperties.PriceDetailedFields)
            {
                // Each configured price field name is passed through ToUpperText before matching,
                // and names outside the nine cases are ignored.
                string fname2 = TextAccess.ToUpperText(fname, TextAccess.Slot10);
                // The mapping does not follow the names: PExp forces I_StopBuying and PImp forces
                // I_StopSale.
                switch (fname2)
                {
                    case "PSale":
                        this.SetFieldForceValue("I_sale", SpBoolean.True);
                        break;
                    case "PExp":
                        this.SetFieldForceValue("I_StopBuying", SpBoolean.True);
                        break;
                    case "PImp":
                        this.SetFieldForceValue("I_StopSale", SpBoolean.True);
                        break;
                    case "PBuy":
                        this.SetFieldForceValue("I_buy", SpBoolean.True);
                        break;
                    case "Price5":
                        this.SetFieldForceValue("I_OSale", SpBoolean.True);
                        break;
                    case "Price8":
                        this.SetFieldForceValue("I_OPurch", SpBoolean.True);
                        break;
                    case "Price9":
                        this.SetFieldForceValue("I_Export", SpBoolean.True);
                        break;
                    case "Price10":
                        this.SetFieldForceValue("I_Import", SpBoolean.True);
                        break;
                    case "PriceA":
                        this.SetFieldForceValue("I_CanNotExpire", SpBoolean.True);
                        break;
                }
            }
        }
    }
}
