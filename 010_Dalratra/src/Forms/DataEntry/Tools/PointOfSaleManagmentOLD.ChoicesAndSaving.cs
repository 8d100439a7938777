using System;
using System.Text;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.SearchControls;
using Dalratra.Bunifu;
using Dalratra.Controls.Explorer;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class PointOfSaleManagmentOLD : Dalratra.Forms.Inherits.FormDataEntry
    {
        #region Code
        private void InitializeChoices()
        {
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(21854), StringLookup.StringPool.GetString2(25644), true);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(22378), StringLookup.StringPool.GetString2(22378), true);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(26228), StringLookup.StringPool.GetString2(61626), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(27558), StringLookup.StringPool.GetString2(61658), true);

            mainChoices.AddChoice(StringLookup.StringPool.GetString2(26258), StringLookup.StringPool.GetString2(26258), true);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(22354), StringLookup.StringPool.GetString2(61682), true);

            mainChoices.AddChoice(StringLookup.StringPool.GetString2(30260), StringLookup.StringPool.GetString2(61904), false);

            mainChoices.AddChoice(StringLookup.StringPool.GetString2(21970), StringLookup.StringPool.GetString2(79260), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(22044), StringLookup.StringPool.GetString2(79292), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(22000), StringLookup.StringPool.GetString2(79324), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(22074), StringLookup.StringPool.GetString2(79350), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(22024), StringLookup.StringPool.GetString2(69944), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(22098), StringLookup.StringPool.GetString2(79376), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(29916), StringLookup.StringPool.GetString2(31742), false);

            mainChoices.AddChoice(StringLookup.StringPool.GetString2(12624), StringLookup.StringPool.GetString2(12624), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(21882), StringLookup.StringPool.GetString2(25866), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(11838), StringLookup.StringPool.GetString2(79440), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(30344), StringLookup.StringPool.GetString2(79472), false);
            mainChoices.AddChoices(StringLookup.StringPool.GetString2(79488));
            mainChoices.AddChoices(StringLookup.StringPool.GetString2(52264));

            mainChoices.AddChoice(StringLookup.StringPool.GetString2(61854), StringLookup.StringPool.GetString2(61878), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(29954), StringLookup.StringPool.GetString2(61816), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(11760), StringLookup.StringPool.GetString2(60344), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(30010), StringLookup.StringPool.GetString2(60188), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(30060), StringLookup.StringPool.GetString2(60032), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(30110), StringLookup.StringPool.GetString2(59876), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(30160), StringLookup.StringPool.GetString2(59720), false);
            mainChoices.MyView.ItemChecked += OnMainItemChecked;

            mainChoices.AddChoice(StringLookup.StringPool.GetString2(61976), StringLookup.StringPool.GetString2(61976), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(62002), StringLookup.StringPool.GetString2(62002), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(62028), StringLookup.StringPool.GetString2(62028), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(62054), StringLookup.StringPool.GetString2(62054), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(62080), StringLookup.StringPool.GetString2(62080), false);
            mainChoices.AddChoice(StringLookup.StringPool.GetString2(62152), StringLookup.StringPool.GetString2(62152), false);

            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(22118), StringLookup.StringPool.GetString2(1201620), true);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(24018), StringLookup.StringPool.GetString2(1201652), true);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(23154), StringLookup.StringPool.GetString2(62210), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(23496), StringLookup.StringPool.GetString2(62902), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(23532), StringLookup.StringPool.GetString2(62978), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(24128), StringLookup.StringPool.GetString2(1201698), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(80436), StringLookup.StringPool.GetString2(63200), true);

            upDownChoices.CopyItems(mainChoices.MyView);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(80618), StringLookup.StringPool.GetString2(63264), false);

            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(22876), StringLookup.StringPool.GetString2(1201760), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(80588), StringLookup.StringPool.GetString2(63118), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(62296), StringLookup.StringPool.GetString2(63152), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(22148), StringLookup.StringPool.GetString2(1201800), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(23920), StringLookup.StringPool.GetString2(1201850), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(83114), StringLookup.StringPool.GetString2(481446), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(24972), StringLookup.StringPool.GetString2(63316), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(63086), StringLookup.StringPool.GetString2(1201896), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(25656), StringLookup.StringPool.GetString2(1014486), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(25910), StringLookup.StringPool.GetString2(1201932), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(22656), StringLookup.StringPool.GetString2(767052), true);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(25942), StringLookup.StringPool.GetString2(1201990), false);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(46470), StringLookup.StringPool.GetString2(1202058), true);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(29650), StringLookup.StringPool.GetString2(1202112), true);
            secondaryChoices.AddChoice(StringLookup.StringPool.GetString2(24760), StringLookup.StringPool.GetString2(1202180), true);
            #region CheckChoices
            secondaryChoices.MyView.ItemChecked += OnSecondaryItemChecked;
            #endregion

        }

        private void OnSecondaryItemChecked(object c, ItemCheckedEventArgs e)
        {
            String sS = TextConverter.ToUpperText(ItemArgsReader.Invoke(e, ItemArgsReader.Item), TextConverter.Slot06);
            if (sS != null)
            {
                if (!StringMatcher.MatchesText(sS, StringLookup.StringPool.GetString2(22148), StringMatcher.EqualsOperation))
                    return;
                SlotHolderV.Apply(targetCombo, WorkbookHolder.MoveNext((ItemArgsReader.Invoke(e, ItemArgsReader.Item)), WorkbookHolder.Checked), SlotHolderV.Visible);
            }
        }

        private void OnMainItemChecked(object c, ItemCheckedEventArgs e) 
        {
            MenuItems.Invoke(ItemsAccessor.Invoke(mainChoices.MyView.Items, StringLookup.StringPool.GetString2(21854), ItemsAccessor.Item), true, MenuItems.Checked);
        }

        private void RefreshNumber(object c, EventArgs e)
        {

            QuantityInput.Number = Functions.GetNumber(DateFormat2.Invoke(StringLookup.StringPool.GetString2(670846), SlotHolderA.ReadCurrent(sourceCombo, SlotHolderA.Slot07), StringLookup.StringPool.GetString2(1378), DateFormat2.Default), DataAccessingType.ComputeString); ;
        }

        private void SetCurrentIdAndSave(object c, EventArgs e)
        {
            CurrentID = (Int32)Functions.GetNumber(StringLookup.StringPool.GetString2(1202234), DataAccessingType.ComputeString);
            SaveTvs();
        }
        private void HandleSave(object c, EventArgs e)
        {
            SaveTvs();
        }

        private void ResetAndRefreshNumber(object c, EventArgs e)
        {
            QuantityInput.Number = 0;
            ClearEntries();
            QuantityInput.Number = Functions.GetNumber(DateFormat2.Invoke(StringLookup.StringPool.GetString2(670846), SlotHolderA.ReadCurrent(sourceCombo, SlotHolderA.Slot07), StringLookup.StringPool.GetString2(1378), DateFormat2.Default), DataAccessingType.ComputeString);
        }

        private void ExecuteIfRecordExists(object c, EventArgs e)
        {
            string custGuid = UploadLimiter.MergeText(StringLookup.StringPool.GetString2(25708), NumberFormatter.Invoke(ref CurrentID, StringLookup.StringPool.GetString2(3008), NumberFormatter.ToStringCall), UploadLimiter.Concat);
            if (Functions.GetNumber(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(1201460), custGuid, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.ComputeString) > 0)
            {
                Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(1201594), custGuid, StringLookup.StringPool.GetString2(485798), InstanceHolder26.Concat));
            }
        }

        private void PrintRecord(object c, EventArgs e)
        {
            Dalratra.Forms.DataEntry.Warehouses.POS fm = new Dalratra.Forms.DataEntry.Warehouses.POS();
            fm.KeysToSave[StringLookup.StringPool.GetString2(23290)] = CurrentGuide;
            fm.LoadRecord();
            Dalratra.Forms.InheritsDalratra.RelatedClasses.DataEntryMethods.RunFormCommand(fm, FormCommand.RecordPrint);
            return;
        }

        private void LoadData2()
        {
            ControlInitializer.Invoke(InstanceHolder59.GetRows(ItemGrid, InstanceHolder59.Rows), ControlInitializer.Slot01);
            System.Data.DataTable dt = Functions.GetTable(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(136140), CurrentGuide, StringLookup.StringPool.GetString2(7206), InstanceHolder26.Concat), DataAccessingType.GetTable);
            foreach (System.Data.DataRow dr in SlotHolder02.GetRows(dt, SlotHolder02.Rows))
            {
                TenTec.Windows.iGridLib.iGRow row = RowFactory.GetGridRow(InstanceHolder59.GetRows(ItemGrid, InstanceHolder59.Rows), RowFactory.Add);
                CommandHolder.Invoke(row, TextConverter.ToUpperText(RhoTwoStateHolder.GetRowValue(dr, StringLookup.StringPool.GetString2(6330), RhoTwoStateHolder.Item), TextConverter.Slot05), CommandHolder.Key);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringLookup.StringPool.GetString2(7012), StateHolder67.Item), RhoTwoStateHolder.GetRowValue(dr, StringLookup.StringPool.GetString2(7012), RhoTwoStateHolder.Item), CellValueSetter.Value);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringLookup.StringPool.GetString2(18104), StateHolder67.Item), RhoTwoStateHolder.GetRowValue(dr, StringLookup.StringPool.GetString2(18104), RhoTwoStateHolder.Item), CellValueSetter.Value);
            }
            ItemGrid.RefreshGrid();
            ProductFields.Invoke(CustomerSearch, true, ProductFields.Enabled);
            ProductFields.Invoke(ProductSearch, true, ProductFields.Enabled);
            ProductSearch.SearchSource = InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(647560), CurrentGuide, StringLookup.StringPool.GetString2(2094), InstanceHolder26.Concat);
            ProductSearch.Value = Functions.GetString(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(83394), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.GetString);
            CustomerSearch.SearchSource = InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(647560), CurrentGuide, StringLookup.StringPool.GetString2(2094), InstanceHolder26.Concat);
            tertiarySearch.SearchSource = InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(647560), CurrentGuide, StringLookup.StringPool.GetString2(2094), InstanceHolder26.Concat);
            CustomerSearch.Value = Functions.GetString(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(1202290), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.GetString);
            tertiarySearch.Value = Functions.GetString(InstanceHolder26.Concatenate(StringLookup.StringPool.GetString2(1081700), CurrentGuide, StringLookup.StringPool.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.GetString); ;
        }

        #endregion
    }
}
