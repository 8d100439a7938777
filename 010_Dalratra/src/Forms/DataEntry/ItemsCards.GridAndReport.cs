/*
 * Runs part of an item card form. Two count fields, firstCount and ratio02, decide which of their
 * linked amount and price fields are shown, and each change reruns the total recalculation. The
 * recalculation methods multiply basePrice, number15 or number46 by each count that is above zero.
 * They share the isRecalculating flag, so a call made while another is still setting values
 * returns at once, and none of them runs while InShowData is set. Other handlers set up the grid
 * columns, pass the current guide to a report command, and store grid04's selected value before
 * reloading that grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterData;
using Dalratra.Classes.Database;

namespace Dalratra.Forms.DataEntry
{
    public partial class ItemsCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private void EnableFirstCountFields(object sender, EventArgs e)
        {
            // A count of zero or below hides every field tied to the first count; only a positive
            // count shows them.
            bool visible = firstCount.Value > 0;
            firstRate.Visible = visible;
            amountFirstCountC.Visible = visible;
            amountFirstCountB.Visible = visible;
            basePriceForFirstCount.Visible = visible;
            unit2Price3.Visible = visible;
            firstFieldC.Visible = visible;
            amount01.Visible = visible;
            // Totals are recalculated after the visibility change, so the fields that have just
            // been shown hold values for the current count.
            RecalcAllTotals();
        }
        private void EnableSecondCountFields(object sender, EventArgs e)
        {
            // This mirrors the first-count handler, but uses ratio02 as the second count's gate.
            bool visible = ratio02.Value > 0;
            number07.Visible = visible;
            amountSecondCountC.Visible = visible;
            amountSecondCountB.Visible = visible;
            basePriceForSecondCount.Visible = visible;
            number08.Visible = visible;
            number09.Visible = visible;
            amount02.Visible = visible;
            RecalcAllTotals();
        }
        private void InitializeGridColumns(object sender, EventArgs e)
        {
            // HDoc is mapped to ElDocs_Col_0 before ResetExtraKeys runs, so the reset starts from
            // a key list that already holds this pair; attachmentsGrid repeats the same two steps
            // at the end.
            grid03.KeysToSave.Add(new TowStringsValue("HDoc", "ElDocs_Col_0"));
            grid03.ResetExtraKeys();
            grid03.AddSearchColumn("MatId", "BarCode1", false, ICardType.Items);
            // The label comes from the DetQty term while the data field is PriceBefDesc, so the
            // visible caption and the bound column differ.
            grid03.AddNumber("PriceBefDesc", Translator.Term("DetQty"), false, "", "", DatabaseProperties.QuantityFormat);
            grid03.AddNumber("NetAfterTax", Translator.Term("SalePrice"), false, "", "", DatabaseProperties.ValuesFormat);
            grid03.AddSearchColumn("CostCenter", "CostCenter", false, ICardType.CostCenters);
            grid03.AddSearchColumn("Info4", "Info4", false, ICardType.Category);
            grid03.AddSearchColumn("Info8", "Info8", false, ICardType.Category);
            grid03.AddSearchColumn("Info10", "Info10", false, ICardType.Category);
            grid03.AddSearchColumn("Info12", "Info12", false, ICardType.Category);
            grid03.AddSearchColumn("Info14", "Info14", false, ICardType.Category);
            // DetMatId is required here (true), and MatAdd1 is passed with the item search; the
            // unit column below names DetMatId as the item it reads its units from.
            detailItemsGrid.AddSearchColumn("DetMatId", Translator.Term("BarCode1"), true, ICardType.Items, 200, "", null, "", "MatAdd1");
            detailItemsGrid.AddNumber("DetQty", Translator.Term("DetQty"), true, "", "", DatabaseProperties.QuantityFormat);
            detailItemsGrid.AddNumber("MatRel", Translator.Term("Relation"), false, "", "", DatabaseProperties.RatioFormat);
            // The item unit column depends on DetMatId, so it is added after the DetMatId column.
            detailItemsGrid.AddItemUnitCol("MatUnit", Translator.Term("MatUnit"), false, 75, "DetMatId", "");
            detailItemsGrid.AddSearchColumn("Info4", "Info4", false, ICardType.Category);
            detailItemsGrid.AddSearchColumn("Info8", "Info8", false, ICardType.Category);
            detailItemsGrid.AddSearchColumn("Info10", "Info10", false, ICardType.Category);
            detailItemsGrid.AddSearchColumn("Info12", "Info12", false, ICardType.Category);
            detailItemsGrid.AddSearchColumn("Info14", "Info14", false, ICardType.Category);
            billsGrid.AddNumber("ShiftQuantity", "ShiftQuantity", false, "", "", DatabaseProperties.QuantityFormat);
            billsGrid.AddSearchColumn("BillType", "CardNo", false, ICardType.BillsTypes);
            billsGrid.AddNumber("SalePrice", "SalePrice", true, "", "", DatabaseProperties.QuantityFormat);
            // The currency column is tied to CurrencyAmount and is looked up through the
            // Currencies source rather than a plain card type.
            billsGrid.AddSearchColumn("CurrencyCode", "CurrencyName", false, ICardType.VariableUnits, 100, "CurrencyAmount", null, "", "", "Currencies");
            billsGrid.AddSearchColumn("CostCenter", "CostCenter", false, ICardType.CostCenters);
            billsGrid.AddSearchColumn("ProjectId", "ProjectId", false, ICardType.Projects);
            billsGrid.AddSearchColumn("BranchId", "BranchId", false, ICardType.Branches);
            billsGrid.AddSearchColumn("Info4", "Info4", false, ICardType.Category);
            billsGrid.AddSearchColumn("Info8", "Info8", false, ICardType.Category);
            billsGrid.AddSearchColumn("Info10", "Info10", false, ICardType.Category);
            billsGrid.AddSearchColumn("Info12", "Info12", false, ICardType.Category);
            billsGrid.AddSearchColumn("Info14", "Info14", false, ICardType.Category);
            billsGrid.AddSearchColumn("AgentId", Term("Agents_Groups"), false, ICardType.AgentsGroups);
            // Each caption is built by joining two translated terms with a space, for example the
            // Agents_CostCenter term followed by the CostCenter term.
            billsGrid.AddSearchColumn("AgentCostCenter", Term("Agents_CostCenter") + " " + Term("CostCenter"), false, ICardType.CostCenters);
            billsGrid.AddSearchColumn("AgentProjectId", Term("Agents_CostCenter") + " " + Term("ProjectId"), false, ICardType.Projects);
            billsGrid.AddSearchColumn("AgentBranchId", Term("Agents_CostCenter") + " " + Term("BranchId"), false, ICardType.Branches);
            billsGrid.AddSearchColumn("AgentInfo4", "Agent Info 4", false, ICardType.Category);
            billsGrid.AddSearchColumn("AgentInfo8", "Agent Info 8", false, ICardType.Category);
            billsGrid.AddSearchColumn("AgentInfo10", "Agent Info 10", false, ICardType.Category);
            billsGrid.AddSearchColumn("AgentInfo12", "Agent Info 12", false, ICardType.Category);
            billsGrid.AddSearchColumn("AgentInfo14", "Agent Info 14", false, ICardType.Category);
            grid04.AddSearchColumn("DetMatId", "BarCode1", true, ICardType.Items);
            grid04.AddTextColumn("MatAdd1", "MatName", 125, true);
            grid04.AddTextColumn("Description", "PropertyDes", 125, false);
            grid04.AddItemUnitCol("MatUnit", "MatUnit", true, 100, "DetMatId", "");
            grid04.AddNumber("DetQty", "DetQty", true, "", "", DatabaseProperties.QuantityFormat);
            grid04.AddTextColumn("RelatedGuide");
            grid04.AddTextColumn("Serial");
            grid05.AddSearchColumn("StoreId", "StoreCode", true, ICardType.Stores);
            grid05.AddNumber("PovFirstQnt", "POVFIRSTINVENTORY", false, "", "", DatabaseProperties.QuantityFormat);
            grid05.AddNumber("PovLastQnt", "POVLASTINVENTORY", false, "", "", DatabaseProperties.QuantityFormat);
            attachmentsGrid.AddTextColumn("Row", "Row", 120, false);
            // Each attachment column is created first and then passed with a width of 65 to
            // SlotHolderBB.Apply; File1 accepts only images, while File2 accepts any file type.
            SlotHolderBB.Apply(XtrGridTools.AddImageCol(attachmentsGrid, "Image1", "Image1", false), 65, SlotHolderBB.Width);
            SlotHolderBB.Apply(XtrGridTools.AddAttachmentCol(attachmentsGrid, "File1", "File1", false, spFileType.Image), 65, SlotHolderBB.Width);
            SlotHolderBB.Apply(XtrGridTools.AddAttachmentCol(attachmentsGrid, "File2", "File2", false, spFileType.All), 65, SlotHolderBB.Width);
            attachmentsGrid.KeysToSave.Add(new TowStringsValue("HDoc", "ElDocs_Col_0"));
            attachmentsGrid.ResetExtraKeys();
        }
        private void RunReport()
        {
            string script = "";
            // The command text is the empty script, then the guide, then the AccId column name,
            // then the check box as 0 or 1. For example, with checkBox01 checked the string ends
            // with "AccId1".
            string guide = CurrentGuide;
            string column = "AccId";
            // Convert.ToByte turns the bool into 1 when checked and 0 when unchecked.
            byte checkedFlag = Convert.ToByte(checkBox01.Checked);
            Functions.ExcuteThis(string.Concat(script, guide, column, checkedFlag.ToString()));
        }
        private void ClearLimitsAndRunReport(object sender, EventArgs e)
        {
            // The report runs first and the current guide's item limits are cleared afterwards, so
            // the report still sees the limits as they were.
            RunReport();
            DatabaseProperties.DataItemsLimits.Clear(CurrentGuide);
        }
        private void RunReportOnClick(object sender, EventArgs e)
        {
            RunReport();
        }
        /// <summary>All the amounts and prices that follow the two counts (each part keeps its own above-zero rule).</summary>
        private void RecalcAllTotals()
        {
            // The second count's fields are computed in this same pass, and every step skips a
            // count that is not above zero.
            RecalculateAmounts(this, EventArgs.Empty);
            RecalculateFirstBasePrices(this, EventArgs.Empty);
            RecalculateAmountsFromSecondPrice(this, EventArgs.Empty);
            RecalculateAmountsFromThirdPrice(this, EventArgs.Empty);
        }
        private void RecalculateFirstBasePrices(object sender, EventArgs e)
        {
            // Setting a Value below can raise handlers that call back into these methods; the flag
            // makes such nested calls return before they write anything.
            if (isRecalculating || InShowData) return;
            isRecalculating = true;
            // With basePrice 10 and firstCount 12, the first base price becomes 120. When a count
            // is zero or below, its field keeps its previous value and is not cleared.
            if (firstCount.Value > 0) basePriceForFirstCount.Value = basePrice.Value * firstCount.Value;
            if (ratio02.Value > 0) basePriceForSecondCount.Value = basePrice.Value * ratio02.Value;
            isRecalculating = false;
        }
        private void RecalculateAmountsFromSecondPrice(object sender, EventArgs e)
        {
            if (isRecalculating || InShowData) return;
            isRecalculating = true;
            // With number15 at 5 and ratio02 at 4, amountSecondCountB becomes 20. The first
            // count's B amount is written only when firstCount is positive.
            if (firstCount.Value > 0) amountFirstCountB.Value = number15.Value * firstCount.Value;
            if (ratio02.Value > 0) amountSecondCountB.Value = number15.Value * ratio02.Value;
            isRecalculating = false;
        }
        private void RecalculateAmountsFromThirdPrice(object sender, EventArgs e)
        {
            if (isRecalculating || InShowData) return;
            isRecalculating = true;
            // The C amounts follow number46 in the same way as the B amounts follow number15, with
            // the same above-zero rule for each count.
            if (firstCount.Value > 0) amountFirstCountC.Value = number46.Value * firstCount.Value;
            if (ratio02.Value > 0) amountSecondCountC.Value = number46.Value * ratio02.Value;
            isRecalculating = false;
        }
        private void RefreshItemsGrid(object sender, EventArgs e)
        {
            string selectedValue = "";
            // With no current cell in grid04, the value passed to the command stays an empty
            // string.
            if (grid04.CurCell != null) selectedValue = Functions.CString(grid04.CurCell.Value);
            DatabaseVoids.RunCommand("UPDATE HDoc SET Info4=@Info4, Info8=@Info8, Info10=@Info10, Info12=@Info12, Info14=@Info14 WHERE HDocId = @HDocId", 0, CurrentGuide, selectedValue);
            // grid04 is reloaded for the current guide after the command has run, so the grid
            // shows rows read after the write.
            XtrGridTools.ShowGridData(grid04, CurrentGuide);
        }
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here, and only for an explicit dispose;
            // the base class is always called last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
