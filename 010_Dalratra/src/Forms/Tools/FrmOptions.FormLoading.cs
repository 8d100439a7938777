/*
 * Fills the options form from stored settings when it loads. LoadOptionLists adds the port and
 * date lists and the columns of the device, card-type and tree controls. LoadDevices then writes
 * device records into DevicesGrid cells by the same column keys, so those columns must exist
 * before it runs. LoadDevices calls SetupDropDownCell and ConfigureDeviceCells for each row, and
 * OnDeviceCellCommitted calls them again when the matching column is edited. BuildProgramsGrid
 * builds ProgramMessagesGrid from Statics.ProgramsMessages, looking each one up in
 * DatabaseProperties.ProgramMessages.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.VSControls;
using Control = System.Windows.Forms.Control;
using Dalratra.Controls.Forms;

#endregion

namespace Dalratra.Forms.Tools
{
    public partial class FrmOptions : XtrForm
    {
        /// <summary>
        /// Runs the loaders first and then sets single control states. Because these settings come
        /// last, they win over anything the loaders set on the same controls.
        /// </summary>
        private void HandleFormLoad(object c, EventArgs e)
        {
            // LoadFormatSettings must come before the final RightToLeft calls, which act on the
            // same three format boxes it fills.
            LoadFormatSettings();
            LoadOptions();
            LoadDevices();
            ApplyAccessRights();
            g8ElqKaUiAl();

            // Both tree views get the same Slot7 call, so they start out in the same state.
            SlotHolder72.Invoke(MainTreeView, null, SlotHolder72.Slot7);
            SlotHolder72.Invoke(SecondaryTreeView, null, SlotHolder72.Slot7);

            // EnableAllCheck is set to true on every load, whatever it held before. CardTypesGrid
            // gets false through the CostPrice member.
            SlotHolderV.Apply(EnableAllCheck, true, SlotHolderV.Checked);
            ProductFields.Invoke(CardTypesGrid, false, ProductFields.CostPrice);

            // Each of the three format boxes gets RightToLeft.No, the same value for all three.
            AttributeHolder.Invoke(ValuesFormatBox, RightToLeft.No, AttributeHolder.RightToLeft);
            AttributeHolder.Invoke(RateFormatBox, RightToLeft.No, AttributeHolder.RightToLeft);
            AttributeHolder.Invoke(QuantityFormatBox, RightToLeft.No, AttributeHolder.RightToLeft);
        }

        /// <summary>
        /// Copies the quantity, values and rate format strings from DatabaseProperties into their
        /// text boxes. It also fills the barcode prefix boxes and the compact-barcode key and value
        /// boxes. The decimal-count boxes are worked out from the format text, so the text boxes
        /// have to be filled first.
        /// </summary>
        private void LoadFormatSettings()
        {
            // Voids.ShowAllData runs on the whole form before any single control is set.
            Voids.ShowAllData(this);
            CommandHolder.Invoke(QuantityFormatBox, DatabaseProperties.QuantityFormat, CommandHolder.Text);

            CommandHolder.Invoke(ValuesFormatBox, DatabaseProperties.ValuesFormat, CommandHolder.Text);
            CommandHolder.Invoke(RateFormatBox, DatabaseProperties.RateFormat, CommandHolder.Text);
            // The option check takes a boolean from GeneralProperties. The next line reads it back
            // through WorkbookHolder, and the decimal boxes are only recomputed when that read
            // returns false.
            SlotHolderV.Apply(GeneralOptionCheck, DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(349166)), SlotHolderV.Checked);

            if (!WorkbookHolder.MoveNext(GeneralOptionCheck, WorkbookHolder.Checked))
            {
                // The decimal counts are taken from the part after the '.' in each format text, so
                // a format such as "0.000" gives 3. A format with no '.' gives 0 decimals.
                QuantityDecimalsBox.Number = ProductCategories.Compare(DecimalPart(InstanceHolder73.Invoke(TextAccessor.ToUpperText(QuantityFormatBox, TextAccessor.Text), new[] { '.' }, InstanceHolder73.SplitCall)), ProductCategories.Length);
                InputBoxValuesDecimals.Number = ProductCategories.Compare(DecimalPart(InstanceHolder73.Invoke(TextAccessor.ToUpperText(ValuesFormatBox, TextAccessor.Text), new[] { '.' }, InstanceHolder73.SplitCall)), ProductCategories.Length);
                RateDecimalsBox.Number = ProductCategories.Compare(DecimalPart(InstanceHolder73.Invoke(TextAccessor.ToUpperText(RateFormatBox, TextAccessor.Text), new[] { '.' }, InstanceHolder73.SplitCall)), ProductCategories.Length);
            }

            CommandHolder.Invoke(BalanceBarcodePrefixBox, DatabaseProperties.BalanceBarcodeStartWith, CommandHolder.Text);
            CommandHolder.Invoke(CompactBarcodePrefixBox, DatabaseProperties.CompactBarcodeStartWith, CommandHolder.Text);

            // The compact barcode's IntKey and IntValue are turned into decimals with
            // StateHolder30 before being written to the Value of the numeric boxes.
            ScoreBoard.Invoke(CompactBarcodeKeyBox, StateHolder30.Invoke(DatabaseProperties.CompactBarcode.IntKey, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
            ScoreBoard.Invoke(CompactBarcodeValueBox, StateHolder30.Invoke(DatabaseProperties.CompactBarcode.IntValue, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        }

        /// <summary>
        /// Picks the second piece of a split, or "" when there is only one piece. For example,
        /// ["0"] gives "", and that becomes 0 decimals.
        /// </summary>
        private static string DecimalPart(string[] parts)
        {
            return parts.Length > 1 ? parts[1] : "";
        }

        /// <summary>
        /// Rebuilds DevicesGrid from the reader: one row per record, with per-row setup done
        /// between writing cells.
        /// </summary>
        private void LoadDevices()
        {
            // The serial device is configured before the grid rows are touched.
            ConfigureSerialDevice();
            ControlInitializer.Invoke(InstanceHolder59.GetRows(DevicesGrid, InstanceHolder59.Rows), ControlInitializer.Default);

            TBReader reader = Functions.GetTBReader(StringTable.StringTable.GetString2(179638), default(DataAccessingType));
            // The row count is the record count plus one. For example, 3 records give 4 rows, and
            // this loop leaves the last row unfilled.
            XtrGridTools.SetRowsCount(reader.Count + 1, DevicesGrid);
            while (reader.Read())
            {
                // The grid row is the reader's current row index, so record n fills row n.
                int rowIndex = reader.CurrentRowIndex;
                // The row Key is set from the record first, because the registry lookup below uses
                // that key.
                CommandHolder.Invoke(StateHolder72.Invoke(InstanceHolder59.GetRows(DevicesGrid, InstanceHolder59.Rows), rowIndex, StateHolder72.Item), reader.GetString(StringTable.StringTable.GetString2(6330)), CommandHolder.Key);
                DevicesGrid["DeviceType", rowIndex] = reader["DeviceType"];
                DevicesGrid[StringTable.StringTable.GetString2(112104), rowIndex] = reader[StringTable.StringTable.GetString2(357844)];
                DevicesGrid[StringTable.StringTable.GetString2(179722), rowIndex] = reader[StringTable.StringTable.GetString2(179722)];
                // SetupDropDownCell runs after the GetString2(179722) cell has been written.
                // OnDeviceCellCommitted follows the same order when that column is edited.
                SetupDropDownCell(rowIndex);

                // When the numeric value of the GetString2(179722) cell is greater than 0, the
                // GetString2(43930) cell comes from a registry collection indexed by the row key's
                // upper-cased text. A value of 0 or less takes the record's own field instead.
                if (Functions.CNumber(DevicesGrid[StringTable.StringTable.GetString2(179722), rowIndex]) > 0d)
                    DevicesGrid[StringTable.StringTable.GetString2(43930), rowIndex] = ProgramProperties.GetFromRegestry(StringTable.StringTable.GetString2(349424))[Functions.CString(TextAccessor.ToUpperText(StateHolder72.Invoke(InstanceHolder59.GetRows(DevicesGrid, InstanceHolder59.Rows), rowIndex, StateHolder72.Item), TextAccessor.KeyValue))];
                else
                    DevicesGrid[StringTable.StringTable.GetString2(43930), rowIndex] = reader[StringTable.StringTable.GetString2(43930)];

                // ConfigureDeviceCells runs after the GetString2(43930) cell is set and before the
                // last two columns are filled.
                ConfigureDeviceCells(rowIndex);
                DevicesGrid[StringTable.StringTable.GetString2(179706), rowIndex] = reader[StringTable.StringTable.GetString2(179706)];
                DevicesGrid[StringTable.StringTable.GetString2(349268), rowIndex] = reader[StringTable.StringTable.GetString2(349268)];
            }
        }

        /// <summary>
        /// Adds a read-only text column 300 wide, a boolean column and a two-mode column with
        /// values 0 and 1. It then fills one row per entry of Statics.ProgramsMessages.
        /// </summary>
        private void BuildProgramsGrid()
        {
            DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.ProgramMessagesGrid.AddTextColumn(StringTable.StringTable.GetString2(5286), StringTable.StringTable.GetString2(86450), 300, true), DeviceDriver.CellStyle), default(iGBool), DeltaFourStateHolder.ReadOnly);
            this.ProgramMessagesGrid.AddBoolean(StringTable.StringTable.GetString2(264908), StringTable.StringTable.GetString2(316128));

            List<IntAndString> messageModes = new List<IntAndString>();

            messageModes.Add(new IntAndString(0, Translator.Term(StringTable.StringTable.GetString2(249018))));
            messageModes.Add(new IntAndString(1, Translator.Term(StringTable.StringTable.GetString2(248898))));

            XtrGridTools.AddMultiValuesCol(this.ProgramMessagesGrid, StringTable.StringTable.GetString2(357868), StringTable.StringTable.GetString2(357898), messageModes);
            // The row count equals the message count, so loop index i addresses row i directly.
            SlotHolderBB.Invoke(InstanceHolder59.GetRows(this.ProgramMessagesGrid, InstanceHolder59.Rows), Statics.ProgramsMessages.Count, SlotHolderBB.Count);

            SlotHolderV.Apply(ProgramMessagesCheck, DatabaseProperties.GetXtrBoolOption(StringTable.StringTable.GetString2(264814)), SlotHolderV.Checked);

            for (int i = 0; i < Statics.ProgramsMessages.Count; i++)
            {
                // The settings entry is looked up by the message name. That name is stored as row
                // data, while the visible cell shows its translated term.
                StringAndTowBool message = DatabaseProperties.ProgramMessages[Statics.ProgramsMessages[i]];
                this.ProgramMessagesGrid[StringTable.StringTable.GetString2(5286), i] = Translator.Term(Statics.ProgramsMessages[i]);
                CellWriter.SetCellValue2(StateHolder72.Invoke(InstanceHolder59.GetRows(this.ProgramMessagesGrid, InstanceHolder59.Rows), i, StateHolder72.Item), Statics.ProgramsMessages[i], CellWriter.RowData);
                this.ProgramMessagesGrid[StringTable.StringTable.GetString2(264908), i] = message.Bool1;
                // The mode cell takes Bool2 only when the message key ends with the
                // GetString2(45772) text. For other keys, the cell's item gets a default iGBool
                // through Instance03 instead.
                if (ShapeLibrary.HasFlag(message.Key, StringTable.StringTable.GetString2(45772), ShapeLibrary.EndsWith))
                    this.ProgramMessagesGrid[StringTable.StringTable.GetString2(357868), i] = AlphaThreeStateHolder.Invoke(message.Bool2, AlphaThreeStateHolder.Instance01);
                else
                    DeltaFourStateHolder.Invoke(PropertyHolder.ReadCell(GridAccess.GetGridCells(this.ProgramMessagesGrid, GridAccess.CellsKey), i, StringTable.StringTable.GetString2(357868), PropertyHolder.ItemProperty), default(iGBool), DeltaFourStateHolder.Instance03);
                SlotHolderAS.Invoke(StateHolder72.Invoke(InstanceHolder59.GetRows(this.ProgramMessagesGrid, InstanceHolder59.Rows), i, StateHolder72.Item), SlotHolderAS.Slot12);
            }
            // The grid is refreshed once, after all rows are filled.
            this.ProgramMessagesGrid.RefreshGrid();
        }

        /// <summary>
        /// Fills the selectable lists and grid columns that the loaders and the edit handler later
        /// work with.
        /// </summary>
        private void LoadOptionLists(object c, EventArgs e)
        {
            // Only CashboxPortInput is cleared here. After that, every name from GetPortNames is
            // added to both port combos.
            CollectionHelper.Invoke(ComboBoxHelper.GetItems(this.CashboxPortInput, ComboBoxHelper.ItemsProperty), CollectionHelper.Clear);

            foreach (string language in ArrayProvider.Invoke(ArrayProvider.GetPortNames))
            {
                SlotHolderM.Invoke(ComboBoxHelper.GetItems(this.CashboxPortInput, ComboBoxHelper.ItemsProperty), language, SlotHolderM.Add);
                SlotHolderM.Invoke(ComboBoxHelper.GetItems(this.CustomerInterfacePortInput, ComboBoxHelper.ItemsProperty), language, SlotHolderM.Add);
            }

            // DateTypeCombo takes ids 0 and 1. ShortDateFormatCombo and DateFormatCombo each
            // receive the same two key and label pairs.
            this.DateTypeCombo.AddItem(0, Translator.Term(StringTable.StringTable.GetString2(135928)));
            this.DateTypeCombo.AddItem(1, Translator.Term(StringTable.StringTable.GetString2(357914)));
            this.ShortDateFormatCombo.AddItem(StringTable.StringTable.GetString2(252870), Translator.Term(StringTable.StringTable.GetString2(357928)));
            this.ShortDateFormatCombo.AddItem(StringTable.StringTable.GetString2(196650), Translator.Term(StringTable.StringTable.GetString2(357952)));

            this.DateFormatCombo.AddItem(StringTable.StringTable.GetString2(252870), Translator.Term(StringTable.StringTable.GetString2(357928)));
            this.DateFormatCombo.AddItem(StringTable.StringTable.GetString2(196650), Translator.Term(StringTable.StringTable.GetString2(357952)));
            #region  iGrid_DefineDevice

            // Each hardware entry becomes an option whose key is its Value as text and whose label
            // is its Txt.
            List<TowStringsValue> deviceOptions = new List<TowStringsValue>();
            foreach (StringAndInt hardware in DefineHardware.Items)
            {
                int hardwareValue = hardware.Value;
                deviceOptions.Add(new TowStringsValue(FileScanner.Invoke(ref hardwareValue, FileScanner.ToStringCall), hardware.Txt));
            }

            // The literal "DeviceType" key must match the one LoadDevices writes and
            // OnDeviceCellCommitted compares against.
            XtrGridTools.AddComo(this.DevicesGrid, "DeviceType",
                ProgramLanguage.Term(StringTable.StringTable.GetString2(357974)), 125, deviceOptions, false);

            this.DevicesGrid.AddTextColumn(StringTable.StringTable.GetString2(112104));
            // The same list object is cleared and refilled with three options for the
            // GetString2(179722) column.
            deviceOptions.Clear();
            deviceOptions.Add(new TowStringsValue(StringTable.StringTable.GetString2(10162), StringTable.StringTable.GetString2(358000)));
            deviceOptions.Add(new TowStringsValue(StringTable.StringTable.GetString2(31510), StringTable.StringTable.GetString2(358018)));
            deviceOptions.Add(new TowStringsValue(StringTable.StringTable.GetString2(74660), StringTable.StringTable.GetString2(358028)));
            XtrGridTools.AddComo(this.DevicesGrid, StringTable.StringTable.GetString2(179722),
                ProgramLanguage.Term(StringTable.StringTable.GetString2(358038)), 125, deviceOptions, false);
            // The after-commit handler is attached here, so edits reach OnDeviceCellCommitted only
            // after this method has run.
            UserProfile2.Invoke(this.DevicesGrid, new iGAfterCommitEditEventHandler(OnDeviceCellCommitted), UserProfile2.AfterCommitEdit);
            // The grid starts with one row; LoadDevices later resets the count to the number of
            // records plus one.
            XtrGridTools.SetRowsCount(1, this.DevicesGrid);

            this.DevicesGrid.AddTextColumn(StringTable.StringTable.GetString2(43930), StringTable.StringTable.GetString2(358072), 150, false);
            this.DevicesGrid.AddTextColumn(StringTable.StringTable.GetString2(179706), StringTable.StringTable.GetString2(43930), 150, false);
            this.DevicesGrid.AddTextColumn(StringTable.StringTable.GetString2(349268), StringTable.StringTable.GetString2(50618), 100, false);

            // Key filtering in the grid's text boxes goes to OnDeviceFilterChar.
            SlotHolderU.Invoke(this.DevicesGrid, new iGTextBoxFilterCharEventHandler(OnDeviceFilterChar), SlotHolderU.TextBoxFilterChar);
            #endregion

            // Both tree views are populated by the same method.
            this.PopulateTree(MainTreeView);
            this.PopulateTree(SecondaryTreeView);

            // The read-only name column is added before BuildCardTypesGrid adds the access-level
            // combo column and the rows.
            DeltaFourStateHolder.Invoke(DeviceDriver.Invoke(this.CardTypesGrid.AddTextColumn(StringTable.StringTable.GetString2(5704), StringTable.StringTable.GetString2(6924), 120, false), DeviceDriver.CellStyle), default(iGBool), DeltaFourStateHolder.ReadOnly);

            this.BuildCardTypesGrid();
        }

        /// <summary>
        /// Builds four access-level options and adds rows only for the six card types listed in the
        /// switch; every other type is skipped. Each row's level is read from GeneralProperties
        /// under the GetString2(358206) text followed by the type number. For example, type 5 is
        /// read under that text plus "5".
        /// </summary>
        private void BuildCardTypesGrid()
        {
            List<TowStringsValue> accessLevels = new List<TowStringsValue>();
            accessLevels.Add(new TowStringsValue(StringTable.StringTable.GetString2(31510), Term(StringTable.StringTable.GetString2(358094))));
            accessLevels.Add(new TowStringsValue(StringTable.StringTable.GetString2(74660), Term(StringTable.StringTable.GetString2(358110))));
            accessLevels.Add(new TowStringsValue(StringTable.StringTable.GetString2(74550), Term(StringTable.StringTable.GetString2(358128))));
            accessLevels.Add(new TowStringsValue(StringTable.StringTable.GetString2(74440), Term(StringTable.StringTable.GetString2(358152))));
            XtrGridTools.AddComo(this.CardTypesGrid, StringTable.StringTable.GetString2(358172), StringTable.StringTable.GetString2(358180), 100, accessLevels, false);

            foreach (IntAndString cardType in DatabaseValues.CardTypes())
            {
                switch ((ICardType)cardType.IntValue)
                {
                    case ICardType.CostCenters:
                    case ICardType.Branches:
                    case ICardType.Projects:
                    case ICardType.NormalAccounts:
                    case ICardType.Items:
                    case ICardType.AgentsCards:
                        // Each matching card type gets a new row, and its index is taken from the
                        // added row.
                        int rowIndex = LambdaTwoStateHolder.Invoke(RowFactory.GetGridRow(InstanceHolder59.GetRows(this.CardTypesGrid, InstanceHolder59.Rows), RowFactory.Add), LambdaTwoStateHolder.Instance12);
                        // The name cell holds the display string and gets the numeric type through
                        // CellWriter.AutoSave.
                        CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(this.CardTypesGrid, GridAccess.CellsKey), rowIndex, StringTable.StringTable.GetString2(5704), PropertyHolder.ItemProperty), cardType.StringValue, CellWriter.Value);
                        CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(this.CardTypesGrid, GridAccess.CellsKey), rowIndex, StringTable.StringTable.GetString2(5704), PropertyHolder.ItemProperty), cardType.IntValue, CellWriter.AutoSave);
                        int cardTypeValue = cardType.IntValue;
                        this.CardTypesGrid[StringTable.StringTable.GetString2(358172), rowIndex] = DatabaseProperties.GeneralProperties.GetInt(UploadLimiter.MergeText(StringTable.StringTable.GetString2(358206), FileScanner.Invoke(ref cardTypeValue, FileScanner.ToStringCall), UploadLimiter.Concat));
                        break;
                }
            }
        }

        private void OnDeviceFilterChar(object c, iGTextBoxFilterCharEventArgs e)
        {
            string deviceValue = Functions.CString(this.DevicesGrid[StringTable.StringTable.GetString2(43930), e.RowIndex]);
            if (deviceValue == null)
                return;

            if (StringMatcher.MatchesText(deviceValue, StringTable.StringTable.GetString2(10162), StringMatcher.EqualsOperation))
                return;
        }

        /// <summary>
        /// Runs after any cell edit in DevicesGrid. XtrGridTools.CheckNewRow runs first on every
        /// commit.
        /// </summary>
        private void OnDeviceCellCommitted(object c, iGAfterCommitEditEventArgs e)
        {
            XtrGridTools.CheckNewRow(this.DevicesGrid);
            // Reads the edited column's key as upper-cased text and returns when that key is null.
            string columnKey = TextAccessor.ToUpperText(CalendarView.Invoke(UpsilonStateHolder.GetColumns(this.DevicesGrid, UpsilonStateHolder.Cols), e.ColIndex, CalendarView.ItemProperty), TextAccessor.Slot13);
            if (columnKey == null)
                return;

            // A change in the GetString2(179722) column reruns SetupDropDownCell, and a change in
            // "DeviceType" reruns ConfigureDeviceCells. This repeats the per-row setup LoadDevices
            // does; other columns trigger neither.
            if (StringMatcher.MatchesText(columnKey, StringTable.StringTable.GetString2(179722), StringMatcher.EqualsOperation))
                this.SetupDropDownCell(e.RowIndex);
            else if (StringMatcher.MatchesText(columnKey, "DeviceType", StringMatcher.EqualsOperation))
                this.ConfigureDeviceCells(e.RowIndex);
        }
    }
}
