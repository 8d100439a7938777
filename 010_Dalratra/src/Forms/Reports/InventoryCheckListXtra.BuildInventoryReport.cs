/*
 * Fills the detail grid of an inventory check report from a data reader and then writes the footer
 * totals. A grid row is added for each record whose rounded balance is not 0, and for every record
 * when showAllBalances is set. Setup first derives form state from checkboxes, combos and
 * DatabaseProperties: FilterValue, DateField, the lock, edit and filter flags, the price column
 * name noStuffItem and the price divisor zXQuan. For each record, the loop copies many columns
 * into named cells. It then either splits quantities and prices into packs, spu units and a
 * leftover, or converts them into one chosen unit. Running sums of the two movement quantities,
 * the balance and the amount feed the footer after the reader is released.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Strings = StringTable.StringTable;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Takes no parameters and works only through the form's fields. It reads combos,
        /// checkboxes and DatabaseProperties, and sets fields such as FilterValue, DateField,
        /// isLocked, isEditable, isFiltered and isCheckingStock for other members of the partial
        /// class to read.
        /// </summary>
        private void BuildInventoryReport()
        {
            SpecificTypeName = "";
            // ForceValuation, read from the general properties, forces zXQuan to 1 and takes each
            // row's starting price from a fixed column instead of the selected price column.
            ForceValuation = DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(381702));

            // FilterValue is one of four fixed strings, chosen by the checkbox keyed 285846
            // together with hasSelection. It must be set here because DateField is built from it a
            // few lines below.
            if (WorkbookHolder.MoveNext(CheckBoxes[Strings.GetString2(285846)], WorkbookHolder.Checked))
            {
                if (hasSelection)
                    FilterValue = Strings.GetString2(419598);
                else
                    FilterValue = Strings.GetString2(292450);
            }
            else
            {
                if (hasSelection)
                    FilterValue = Strings.GetString2(419614);
                else
                    FilterValue = Strings.GetString2(292434);
            }
            // Only the result 3 from Compare on priceCombo selects the first text for
            // DataStockedItemsField; every other result takes the second.
            if (ProductCategories.Compare(priceCombo, ProductCategories.SelectedIndex) == 3)
                this.DataStockedItemsField = Strings.GetString2(419672);
            else this.DataStockedItemsField = Strings.GetString2(419630);

            // DateField places FilterValue between two fixed strings.
            this.DateField = InstanceHolder26.Concatenate(Strings.GetString2(419236), FilterValue,
                Strings.GetString2(419714), InstanceHolder26.Concat);
            // noUnit holds only when CategorySearch has a value and neither the column keyed
            // 190878 nor the one keyed 190856 is enabled.
            bool noUnit = ProductCategories.Compare(CategorySearch.Value, ProductCategories.Length) > 0 &&
                !IsColumnEnabled(Strings.GetString2(190878)) && !IsColumnEnabled(Strings.GetString2(190856));
            string _2UnitField = "";
            string _2spuUnitField = "";
            string _2pckUnitField = "";

            // In that case isLocked is set, and three unit texts are taken: the category's label
            // and two scalar values fetched through Classes.Functions.GetString with
            // CategorySearch.Value placed inside the text. Otherwise isLocked follows whether
            // either of the two columns is enabled.
            if (noUnit && ProductCategories.Compare(CategorySearch.Value, ProductCategories.Length) > 0)
            {
                isLocked = true;
                _2UnitField = ComboTextReader.ToUpperText(CategorySearch, ComboTextReader.LabelText);
                _2spuUnitField = Classes.Functions.GetString(InstanceHolder26.Concatenate(Strings.GetString2(419740),
                    CategorySearch.Value, Strings.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.ScalarValue);
                _2pckUnitField = Classes.Functions.GetString(InstanceHolder26.Concatenate(Strings.GetString2(419844),
                    CategorySearch.Value, Strings.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.ScalarValue);
            }
            else
                isLocked = IsColumnEnabled(Strings.GetString2(190878)) || IsColumnEnabled(Strings.GetString2(190856));

            // When set, showAllBalances lets records with a zero balance into the grid; see the
            // test at the top of the loop.
            bool showAllBalances = WorkbookHolder.MoveNext(CheckBoxes[Strings.GetString2(381576)], WorkbookHolder.Checked);

            // noStuffItem becomes the name of the price column read for each record. It comes from
            // priceCombo's Slot07 value when Compare on priceCombo is positive, and holds no
            // column otherwise.
            string noStuffItem = Classes.Functions.IsEmpty(SpecificTypeName,
                ProductCategories.Compare(priceCombo, ProductCategories.SelectedIndex) > 0 ?
                Classes.Functions.CString(SlotHolderA.ReadCurrent(priceCombo, SlotHolderA.Slot07)) : "");

            // isCheckingStock is set whenever a category is chosen.
            isCheckingStock = ProductCategories.Compare(CategorySearch.Value, ProductCategories.Length) > 0;
            // parentLevel comes from statusCombo and decides how each row's quantities are shown.
            // A negative value gives the pack, spu and leftover split, 0 takes the level from each
            // record, and higher values choose one display unit. isEditable is set from 5 up, and
            // isFiltered only at exactly 6.
            int parentLevel = Classes.Functions.CInt(SlotHolderA.ReadCurrent(statusCombo, SlotHolderA.Slot07));
            isEditable = parentLevel >= 5;
            if (isEditable)
                isFiltered = parentLevel == 6;

            // zParentLevel keeps the combo value because the loop overwrites parentLevel per
            // record; it is restored at the start of each record.
            int zParentLevel = parentLevel;

            SpecificTypeName = Strings.GetString2(385378);

            // When the combo gave no column name but a price is selected, noStuffItem falls back
            // to SpecificTypeName.
            if (Classes.Functions.NoText(noStuffItem) && ProductCategories.Compare(priceCombo, ProductCategories.SelectedIndex) > 0)
                noStuffItem = SpecificTypeName;

            // The reader is opened before the try, and a null result is handled inside it, so the
            // finally block still runs.
            SqlDataReader rd = OpenDataReader();

            // ControlInitializer is applied to the Details rows in the default mode before any row
            // is added.
            ControlInitializer.Apply(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), ControlInitializer.DefaultMode);

            // Both factors are reassigned from each record before they are used. Every test below
            // requires a factor above 0, so a factor of 0 skips that unit entirely.
            double spuFactor = 0;
            double packFactor = 0;
            // zXQuan is the divisor applied to several price reads below, so with an amount of 12
            // a column price of 600 becomes 50. ForceValuation and the three price types in the
            // next test set it to 1, which leaves prices undivided.
            double zXQuan = ForceValuation ? 1 : AmountField.Value;

            if (currentPriceType == PriceType.LastPurchasePrice || currentPriceType == PriceType.CostByDate
                || currentPriceType == PriceType.FIFO)
                zXQuan = 1;

            // zQuanLen is the precision used in the balance test. When GridLayout.Find reports a
            // match in DatabaseProperties.QuantityFormat, it is Compare on the piece after the
            // first '.'; otherwise it is 0.
            int zQuanLen = GridLayout.Find(DatabaseProperties.QuantityFormat, Strings.GetString2(8414), GridLayout.IndexOfCall) >= 0 ?
                ProductCategories.Compare(InstanceHolder73.SplitText(DatabaseProperties.QuantityFormat, new char[] { '.' },
                InstanceHolder73.SplitCall)[1], ProductCategories.Length) : 0;

            if (Classes.Functions.NoText(SpecificTypeName)) SpecificTypeName = Strings.GetString2(385378);

            // These footer sums count only records that pass the balance test.
            double zTotalFirst = 0;
            double zTotalSecond = 0;
            double zTotalBalance = 0;
            double zAllPrice = 0;

            try
            {
                // On a null reader, the return still passes through finally, but the footer values
                // and InitializeReportState are skipped.
                if (rd == null) return;
                while (BetaStateHolder.Advance(rd, BetaStateHolder.ReadCall))
                {
                    // Restores the combo level, because the branches below overwrite parentLevel
                    // with 1, 2 or the record's own level.
                    parentLevel = zParentLevel;

                    // zQuan is read from its own column, and SFtQuan is the column keyed 22378
                    // plus zQuan. SFtQuan is the balance that drives the row test, the row colour
                    // and the pricing.
                    double zQuan = Classes.Functions.CNumber(
                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(380914), RhoTwoStateHolder.Item));

                    double SFtQuan = Classes.Functions.CNumber(
                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(22378), RhoTwoStateHolder.Item)) + zQuan;

                    // A row is created only if the balance, passed through RoundValue with
                    // zQuanLen, is not 0, or showAllBalances is set. With zQuanLen 2, a balance of
                    // 0.004 gives 0 and the record is dropped.
                    if (LookupHolder.RoundValue(SFtQuan, zQuanLen, LookupHolder.Round) != 0 || showAllBalances)
                    {
                        TenTec.Windows.iGridLib.iGRow row = RowFactory.GetGridRow(
                            InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), RowFactory.Add);
                        var cells = InstanceHolder10.GetCells(row, InstanceHolder10.Cells);

                        // The first cell joins, with a fixed separator, the two values that the
                        // next two cells hold separately.
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(25644), StateHolder67.ItemKey),
                            InstanceHolder26.Concatenate(
                                Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(49420), RhoTwoStateHolder.Item)),
                                Strings.GetString2(11890),
                                Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(46156), RhoTwoStateHolder.Item)),
                                InstanceHolder26.Concat), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(49400), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(49420), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(49440), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(46156), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        // These cells take text through CString, while the group starting with
                        // 173330 passes raw reader values. Several cells are filled from a column
                        // with a different key, for example 11760 from 285020 and 284868 from
                        // 299324.
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381056), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381056), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381134), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(173422), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(90058), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414852), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(380986), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(380986), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(45230), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(45230), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(146286), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(146286), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(173330), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(173330), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(173062), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(173062), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(172902), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(172902), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(172742), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(172742), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(172582), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(172582), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(145942), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(145942), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(302802), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(302802), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(302734), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(302734), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(182958), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(182958), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(302870), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(302870), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(302974), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(302974), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(302924), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(302924), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(11760), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(285020), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(30010), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(285052), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(30060), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(285084), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(30110), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(285116), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(30160), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(285148), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(79876), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(419938), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381188), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381188), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381220), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381220), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(284868), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(299324), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381828), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381828), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381860), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381860), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381894), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381894), RhoTwoStateHolder.Item), CellValueWriter.Value);

                        // The cell keyed 380952 is filled only when ShowPreviousBalance is set.
                        if (ShowPreviousBalance)
                        {
                            CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(380952), StateHolder67.ItemKey),
                                RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(380952), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        }

                        // 190856 and 190878 are the same keys whose enabled state set isLocked
                        // during setup.
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(31742), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(31742), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(190856), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(190856), RhoTwoStateHolder.Item)), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(190878), StateHolder67.ItemKey),
                            Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(190878), RhoTwoStateHolder.Item)), CellValueWriter.Value);

                        // Read once per record, and used in both branches and in the row data at
                        // the end.
                        spuFactor = Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(180686), RhoTwoStateHolder.Item));
                        packFactor = Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(180900), RhoTwoStateHolder.Item));

                        // The row receives the record's value from the column keyed 6330 through
                        // CommandHolder.Key.
                        CommandHolder.Assign(row, Classes.Functions.CString(
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(6330), RhoTwoStateHolder.Item)), CommandHolder.Key);

                        // The colour is chosen from SFtQuan before any branch divides or reduces
                        // it: one colour for positive, the hover theme colour for negative, and
                        // another for zero.
                        SlotHolderAC.ApplyColor(row, SFtQuan > 0 ? ColorResolver.Resolve(ColorResolver.PositiveColor) :
                            SFtQuan < 0 ? ThemeSlotRegistry.Resolve(ThemeSlotRegistry.Hover) :
                            ColorResolver.Resolve(ColorResolver.ZeroColor), SlotHolderAC.Slot03);

                        // Both movement quantities are reduced or divided in place by the branches
                        // below. Whatever remains in them is what the footer totals and the row
                        // data receive.
                        double BedarShodeMoameleh = Classes.Functions.CNumber(
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381158), RhoTwoStateHolder.Item));
                        double MalEnbarShodeMoameleh = Classes.Functions.CNumber(
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381172), RhoTwoStateHolder.Item));
                        string dateFormat = DatabaseProperties.DateFormat;

                        // The date cell is filled only when HasFilterValue is set and the record
                        // has text in that column, so CDate does not receive an empty value here.
                        // The raw value written first is then replaced by text formatted with
                        // DatabaseProperties.DateFormat.
                        if (HasFilterValue && !Classes.Functions.NoText(
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(30260), RhoTwoStateHolder.Item)))
                        {
                            CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(30260), StateHolder67.ItemKey),
                                RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(30260), RhoTwoStateHolder.Item), CellValueWriter.Value);
                            TenTec.Windows.iGridLib.iGCell dateCell = StateHolder67.GetCell(cells, Strings.GetString2(30260), StateHolder67.ItemKey);
                            DateTime date = Classes.Functions.CDate(
                                RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(30260), RhoTwoStateHolder.Item));
                            CellValueWriter.SetCellValue2(dateCell, SlotHolderBJ.FormatDate(ref date, dateFormat, SlotHolderBJ.ToStringCall),
                                CellValueWriter.Value);
                        }
                        if (HasSecondFilter)
                        {
                            CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(61930), StateHolder67.ItemKey),
                                RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(61930), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        }

                        // Starting price: from a fixed column with ForceValuation, otherwise from
                        // the column named by SpecificTypeName when isCancelled, otherwise 0 until
                        // a branch reads one.
                        double f_Price = 0;
                        if (ForceValuation)
                        {
                            f_Price = Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(385362), RhoTwoStateHolder.Item));
                        }
                        else if (isCancelled)
                        {
                            f_Price = Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd, SpecificTypeName, RhoTwoStateHolder.Item));
                        }

                        // Price gate: outside the admin group, a record whose level (column 414824
                        // through CommentThread.ToLevel) is above selectedIndex gets price 0. The
                        // same test repeats after each later price read, because each read would
                        // otherwise bring the price back.
                        if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                            f_Price = 0;

                        // Negative level: quantities are split into whole packs, then whole spu
                        // units, then a leftover, and each part is priced separately.
                        if (parentLevel < 0)
                        {
                            double firstUnits = 0;
                            double secondUnits = 0;
                            double spuPrice = 0;
                            double packPrice = 0;
                            if (packFactor > 0)
                            {
                                // Whole packs are the quantity minus its remainder, divided by
                                // packFactor. For example, 25 with packFactor 12 gives (25 - 1) /
                                // 12 = 2 packs, leaving 1 for the spu step. Counts are written
                                // only when positive.
                                firstUnits = (BedarShodeMoameleh - BedarShodeMoameleh % packFactor) / packFactor;
                                if (firstUnits > 0)
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(382518), StateHolder67.ItemKey),
                                        firstUnits, CellValueWriter.Value);
                                secondUnits = (MalEnbarShodeMoameleh - MalEnbarShodeMoameleh % packFactor) / packFactor;
                                if (secondUnits > 0)
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(382552), StateHolder67.ItemKey),
                                        secondUnits, CellValueWriter.Value);
                                BedarShodeMoameleh -= firstUnits * packFactor;
                                MalEnbarShodeMoameleh -= secondUnits * packFactor;

                                // When isCancelled, the pack price is the unit price times
                                // packFactor, with no zXQuan division. Otherwise it is read from
                                // the column named noStuffItem plus a pack suffix, divided by
                                // zXQuan and gated again.
                                if (isCancelled)
                                {
                                    packPrice = f_Price * packFactor;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(382570), StateHolder67.ItemKey),
                                        packPrice, CellValueWriter.Value);
                                }
                                else
                                {
                                    packPrice = Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd,
                                        UploadLimiter.MergeText(noStuffItem, Strings.GetString2(74550), UploadLimiter.Concat),
                                        RhoTwoStateHolder.Item)) / zXQuan;
                                    if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                        packPrice = 0;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(382570), StateHolder67.ItemKey),
                                        packPrice, CellValueWriter.Value);
                                }
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(180828), StateHolder67.ItemKey),
                                    Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(180828), RhoTwoStateHolder.Item)),
                                    CellValueWriter.Value);
                            }

                            if (spuFactor > 0)
                            {
                                // The same split runs on what the pack step left. With 1 left and
                                // spuFactor 6, there are 0 spu units and the 1 stays.
                                firstUnits = (BedarShodeMoameleh - BedarShodeMoameleh % spuFactor) / spuFactor;
                                if (firstUnits > 0)
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(382502), StateHolder67.ItemKey),
                                        firstUnits, CellValueWriter.Value);
                                secondUnits = (MalEnbarShodeMoameleh - MalEnbarShodeMoameleh % spuFactor) / spuFactor;
                                if (secondUnits > 0)
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(382534), StateHolder67.ItemKey),
                                        secondUnits, CellValueWriter.Value);
                                BedarShodeMoameleh -= firstUnits * spuFactor;
                                MalEnbarShodeMoameleh -= secondUnits * spuFactor;

                                // The spu price follows the same two paths as the pack price,
                                // using the spu suffix on noStuffItem.
                                if (isCancelled)
                                {
                                    spuPrice = f_Price * spuFactor;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(61708), StateHolder67.ItemKey),
                                        spuPrice, CellValueWriter.Value);
                                }
                                else
                                {
                                    spuPrice = Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd,
                                        UploadLimiter.MergeText(noStuffItem, Strings.GetString2(74660), UploadLimiter.Concat),
                                        RhoTwoStateHolder.Item)) / zXQuan;
                                    if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                        spuPrice = 0;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(61708), StateHolder67.ItemKey),
                                        spuPrice, CellValueWriter.Value);
                                }
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(180614), StateHolder67.ItemKey),
                                    Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(180614), RhoTwoStateHolder.Item)),
                                    CellValueWriter.Value);
                            }

                            // Leftover movement quantities are written only when positive; zero or
                            // negative leftovers leave the cells empty.
                            if (BedarShodeMoameleh > 0)
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381158), StateHolder67.ItemKey),
                                    BedarShodeMoameleh, CellValueWriter.Value);
                            if (MalEnbarShodeMoameleh > 0)
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381172), StateHolder67.ItemKey),
                                    MalEnbarShodeMoameleh, CellValueWriter.Value);

                            // When isCancelled, the unit price cell takes f_Price exactly as it
                            // was set before the branch.
                            if (isCancelled)
                            {
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27558), StateHolder67.ItemKey),
                                    f_Price, CellValueWriter.Value);
                            }
                            else
                            {
                                // When not cancelled, the single-unit price is read again here
                                // from the chosen price column. This replaces any price from line
                                // 239, so the level test is applied again.
                                f_Price = Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd, noStuffItem, RhoTwoStateHolder.Item)) / zXQuan;
                                if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                    RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                    f_Price = 0;
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27558), StateHolder67.ItemKey),
                                    f_Price, CellValueWriter.Value);
                            }

                            // The balance is split the same way but keeps its sign, because C# %
                            // takes the sign of the dividend. With packFactor 12 and spuFactor 4,
                            // 30 gives 2 packs, 1 spu unit and 2 left, while -30 gives -2, -1 and
                            // -2. rowPrice is then 2 × packPrice + 1 × spuPrice + 2 × f_Price, and
                            // each count is written when not 0.
                            double unitCount = 0;
                            double rowPrice = 0;
                            if (packFactor > 0)
                            {
                                unitCount = SFtQuan - SFtQuan % packFactor;
                                SFtQuan -= unitCount;
                                unitCount /= packFactor;
                                if (unitCount != 0)
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(382480), StateHolder67.ItemKey),
                                        unitCount, CellValueWriter.Value);
                                rowPrice += unitCount * packPrice;
                            }
                            if (spuFactor > 0)
                            {
                                unitCount = SFtQuan - SFtQuan % spuFactor;
                                SFtQuan -= unitCount;
                                unitCount /= spuFactor;
                                if (unitCount != 0)
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(62106), StateHolder67.ItemKey),
                                        unitCount, CellValueWriter.Value);
                                rowPrice += unitCount * spuPrice;
                            }
                            if (SFtQuan != 0)
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(22378), StateHolder67.ItemKey),
                                    SFtQuan, CellValueWriter.Value);
                            rowPrice += SFtQuan * f_Price;
                            CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(12134), StateHolder67.ItemKey),
                                rowPrice, CellValueWriter.Value);
                            // Each row's rowPrice is added into zAllPrice for the footer amount.
                            zAllPrice += rowPrice;
                            CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(26258), StateHolder67.ItemKey),
                                Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(26258), RhoTwoStateHolder.Item)),
                                CellValueWriter.Value);
                        }
                        else
                        {
                            // Level 0 defers to the record's own level, read from the column keyed
                            // 224200.
                            if (parentLevel == 0)
                                parentLevel = Classes.Functions.CInt(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(224200), RhoTwoStateHolder.Item));

                            // Above 2 with a pack factor, packFactor goes into the cell keyed
                            // 223794 and all four quantities are divided by it. A level above 2
                            // without a pack factor falls through to the next test, because it is
                            // also above 1.
                            if (parentLevel > 2 && packFactor > 0)
                            {
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(223794), StateHolder67.ItemKey),
                                    packFactor, CellValueWriter.Value);
                                BedarShodeMoameleh /= packFactor;
                                MalEnbarShodeMoameleh /= packFactor;
                                SFtQuan /= packFactor;
                                zQuan /= packFactor;
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381158), StateHolder67.ItemKey),
                                    BedarShodeMoameleh, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381172), StateHolder67.ItemKey),
                                    MalEnbarShodeMoameleh, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(22378), StateHolder67.ItemKey),
                                    SFtQuan, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(380914), StateHolder67.ItemKey),
                                    zQuan, CellValueWriter.Value);
                                // When isCancelled, the gated price is divided by zXQuan, shown
                                // per pack, then kept per pack so that price × divided balance
                                // still matches the base-unit value. For example, with zXQuan 1,
                                // price 10, packFactor 12 and balance 36, this gives 3 packs at
                                // 120, for an amount of 360.
                                if (isCancelled)
                                {
                                    if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                        f_Price = 0;
                                    f_Price /= zXQuan;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27558), StateHolder67.ItemKey),
                                        f_Price * packFactor, CellValueWriter.Value);
                                    f_Price *= packFactor;
                                }
                                else if (ProductCategories.Compare(noStuffItem, ProductCategories.Length) > 0)
                                {
                                    // When Compare on noStuffItem is positive, ReadAmount takes
                                    // the pack-suffixed price column and the result is gated. When
                                    // that test fails, f_Price keeps its starting value.
                                    f_Price = ReadAmount(RhoTwoStateHolder.GetRowValue(rd,
                                        UploadLimiter.MergeText(noStuffItem, Strings.GetString2(74550), UploadLimiter.Concat),
                                        RhoTwoStateHolder.Item), rd);
                                    if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                        f_Price = 0;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27558), StateHolder67.ItemKey),
                                        f_Price, CellValueWriter.Value);
                                }
                                // The unit label cell takes column 180828 here, column 180614 in
                                // the spu branch, and the record's own 26258 in the last branch.
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(26258), StateHolder67.ItemKey),
                                    Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(180828), RhoTwoStateHolder.Item)),
                                    CellValueWriter.Value);
                            }
                            else if (parentLevel > 1 && spuFactor > 0)
                            {
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(223794), StateHolder67.ItemKey),
                                    spuFactor, CellValueWriter.Value);
                                // parentLevel is set to 2 so that the row data at the end picks
                                // spuFactor, even when the level was higher.
                                parentLevel = 2;
                                BedarShodeMoameleh /= spuFactor;
                                MalEnbarShodeMoameleh /= spuFactor;
                                SFtQuan /= spuFactor;
                                zQuan /= spuFactor;
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381158), StateHolder67.ItemKey),
                                    BedarShodeMoameleh, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381172), StateHolder67.ItemKey),
                                    MalEnbarShodeMoameleh, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(22378), StateHolder67.ItemKey),
                                    SFtQuan, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(380914), StateHolder67.ItemKey),
                                    zQuan, CellValueWriter.Value);
                                if (isCancelled)
                                {
                                    if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                        f_Price = 0;
                                    f_Price /= zXQuan;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27558), StateHolder67.ItemKey),
                                        f_Price * spuFactor, CellValueWriter.Value);
                                    f_Price *= spuFactor;
                                }
                                else if (ProductCategories.Compare(noStuffItem, ProductCategories.Length) > 0)
                                {
                                    f_Price = ReadAmount(RhoTwoStateHolder.GetRowValue(rd,
                                        UploadLimiter.MergeText(noStuffItem, Strings.GetString2(74660), UploadLimiter.Concat),
                                        RhoTwoStateHolder.Item), rd);
                                    if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                        f_Price = 0;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27558), StateHolder67.ItemKey),
                                        f_Price, CellValueWriter.Value);
                                }
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(26258), StateHolder67.ItemKey),
                                    Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(180614), RhoTwoStateHolder.Item)),
                                    CellValueWriter.Value);
                            }
                            else
                            {
                                // With no usable factor, factor 1 is shown, quantities stay
                                // unchanged, and parentLevel is set to 1 so the row data also uses
                                // factor 1.
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(223794), StateHolder67.ItemKey),
                                    1, CellValueWriter.Value);
                                parentLevel = 1;
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381158), StateHolder67.ItemKey),
                                    BedarShodeMoameleh, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381172), StateHolder67.ItemKey),
                                    MalEnbarShodeMoameleh, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(22378), StateHolder67.ItemKey),
                                    SFtQuan, CellValueWriter.Value);
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(380914), StateHolder67.ItemKey),
                                    zQuan, CellValueWriter.Value);
                                // Unlike the two branches above, the cancelled price here is not
                                // scaled by any factor after the zXQuan division.
                                if (isCancelled)
                                {
                                    if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                        f_Price = 0;
                                    f_Price /= zXQuan;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27558), StateHolder67.ItemKey),
                                        f_Price, CellValueWriter.Value);
                                }
                                else if (ProductCategories.Compare(noStuffItem, ProductCategories.Length) > 0)
                                {
                                    f_Price = ReadAmount(RhoTwoStateHolder.GetRowValue(rd, noStuffItem, RhoTwoStateHolder.Item), rd);
                                    if (!Classes.Statics.IsAdminGroup && selectedIndex < CommentThread.ToLevel(
                                        RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(414824), RhoTwoStateHolder.Item), CommentThread.Primary))
                                        f_Price = 0;
                                    CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27558), StateHolder67.ItemKey),
                                        f_Price, CellValueWriter.Value);
                                }
                                CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(26258), StateHolder67.ItemKey),
                                    Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(26258), RhoTwoStateHolder.Item)),
                                    CellValueWriter.Value);
                            }
                            // In this path the amount is the price per chosen unit times the
                            // divided balance.
                            CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(12134), StateHolder67.ItemKey),
                                f_Price * SFtQuan, CellValueWriter.Value);
                            zAllPrice += f_Price * SFtQuan;
                        }

                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(181020), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(181020), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(180978), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(180978), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381252), StateHolder67.ItemKey),
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(416358), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        // With isCancelled, the amount cell is column 419970 times the final
                        // f_Price; otherwise it is the record's own 27520 value.
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(27520), StateHolder67.ItemKey),
                            isCancelled ? (object)(Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(419970),
                                RhoTwoStateHolder.Item)) * f_Price) :
                            RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(27520), RhoTwoStateHolder.Item), CellValueWriter.Value);
                        // Reads back the value just written to the cell keyed 27520, so it must
                        // come after that write, and multiplies it by column 381894.
                        CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381936), StateHolder67.ItemKey),
                            Classes.Functions.CNumber(SlotHolderA.ReadCurrent(StateHolder67.GetCell(cells, Strings.GetString2(27520),
                                StateHolder67.ItemKey), SlotHolderA.Value)) *
                            Classes.Functions.CNumber(RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381894), RhoTwoStateHolder.Item)),
                            CellValueWriter.Value);
                        if (hasSelection)
                            CellValueWriter.SetCellValue2(StateHolder67.GetCell(cells, Strings.GetString2(381302), StateHolder67.ItemKey),
                                RhoTwoStateHolder.GetRowValue(rd, Strings.GetString2(381302), RhoTwoStateHolder.Item), CellValueWriter.Value);

                        // The totals add whatever the branch left in these variables. For negative
                        // levels that is the leftover after the split; for other levels it is the
                        // divided amount.
                        zTotalFirst += BedarShodeMoameleh;
                        zTotalSecond += MalEnbarShodeMoameleh;
                        zTotalBalance += SFtQuan;

                        // The row data holds BedarShodeMoameleh minus MalEnbarShodeMoameleh, plus
                        // the factor that matches parentLevel as the branch left it: packFactor
                        // above 2, spuFactor above 1, and 1 otherwise. Negative levels therefore
                        // get 1.
                        CellValueWriter.SetCellValue2(row, new InventoryItemInfo(BedarShodeMoameleh - MalEnbarShodeMoameleh,
                            parentLevel > 2 ? packFactor : parentLevel > 1 ? spuFactor : 1), CellValueWriter.RowData);
                        // With isInitialized, FillRowFromReader runs last, after every fixed cell
                        // has been written.
                        if (isInitialized)
                            FillRowFromReader(row, rd);
                    }
                }
                // Each filter combo that has a value adds a header line made of its search text, a
                // fixed separator and its label.
                if (ProductCategories.Compare(groupSearchData.Value, ProductCategories.Length) > 0)
                    AddHeaderText2(0, InstanceHolder26.Concatenate(ComboTextReader.ToUpperText(groupSearchData, ComboTextReader.SearchText),
                        Strings.GetString2(236232), ComboTextReader.ToUpperText(groupSearchData, ComboTextReader.LabelText), InstanceHolder26.Concat));
                if (ProductCategories.Compare(groupFilter.Value, ProductCategories.Length) > 0)
                    AddHeaderText2(0, InstanceHolder26.Concatenate(ComboTextReader.ToUpperText(groupFilter, ComboTextReader.SearchText),
                        Strings.GetString2(236232), ComboTextReader.ToUpperText(groupFilter, ComboTextReader.LabelText), InstanceHolder26.Concat));
                if (ProductCategories.Compare(ItemCodeSearch.Value, ProductCategories.Length) > 0)
                    AddHeaderText2(0, InstanceHolder26.Concatenate(ComboTextReader.ToUpperText(ItemCodeSearch, ComboTextReader.SearchText),
                        Strings.GetString2(236232), ComboTextReader.ToUpperText(ItemCodeSearch, ComboTextReader.LabelText), InstanceHolder26.Concat));
                if (ProductCategories.Compare(CategorySearch.Value, ProductCategories.Length) > 0)
                    AddHeaderText2(0, InstanceHolder26.Concatenate(ComboTextReader.ToUpperText(CategorySearch, ComboTextReader.SearchText),
                        Strings.GetString2(236232), ComboTextReader.ToUpperText(CategorySearch, ComboTextReader.LabelText), InstanceHolder26.Concat));
            }
            finally
            {
                // The reader is released here on every exit from the try, including the null
                // return and any exception.
                if (rd != null) SlotHolderAS.Release(rd, SlotHolderAS.CloseCall);
            }
            // The first footer entry is keyed by priceCombo.Word with 0. The footer cell returned
            // by GetCellAt for 1, 0 then gets the price combo's label.
            ReportGrid.AddFooterValue(priceCombo.Word, 0, DatabaseProperties.ValuesFormat);
            CellValueWriter.SetCellValue2(SupplierOptions.GetCellAt(GridAccess.GetGridCells(ReportGrid.Footer, GridAccess.CellsKey),
                1, 0, SupplierOptions.ItemProperty), ComboTextReader.ToUpperText(priceCombo, ComboTextReader.LabelText), CellValueWriter.Value);
            // The amount total uses ValuesFormat, while the three quantity totals use
            // QuantityFormat.
            ReportGrid.AddFooterValue(Strings.GetString2(12134), zAllPrice, DatabaseProperties.ValuesFormat);
            ReportGrid.AddFooterValue(Strings.GetString2(65866), zTotalFirst, DatabaseProperties.QuantityFormat);
            ReportGrid.AddFooterValue(Strings.GetString2(65880), zTotalSecond, DatabaseProperties.QuantityFormat);
            ReportGrid.AddFooterValue(Strings.GetString2(22378), zTotalBalance, DatabaseProperties.QuantityFormat);
            // Column widths are set only after every footer value is in place, and
            // InitializeReportState runs last.
            ReportGrid.Footer.SetColsWidth();
            InitializeReportState();
        }
    }
}
