/*
 * Loads stored settings into the options form and saves the devices grid back to storage.
 * SaveDeviceOptions goes through each row of DevicesGrid that has a DeviceType. It makes sure the
 * row has a key, builds one joined value list from the row's cells and passes it to
 * Functions.InsertValues. It also collects the rows whose numeric column is above zero into a
 * collection that is written to the registry once, after the loop. LoadOptions copies values from
 * DatabaseProperties, Statics and InitializingTools into the controls, fills each combo's items
 * before selecting a value, and then calls the other loading helpers, with LoadOptions2 last.
 */
using Dalratra.Classes;
using Dalratra.Classes.Devices;
using Dalratra.Classes.Methods;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.Tools;

public partial class FrmOptions : XtrForm
{
private XtrDataCombo ShortDateFormatCombo;
/// <summary>
/// Set during LoadOptions to show whether either a lock date or a lock-days count is in effect.
/// </summary>
private XtrCheckBox LockEnabledBox;
private XtrDataCombo PrintingTypeImageTypeCombo;
private XtrDataCombo AgentFingerFieldCombo;
/// <summary>
/// Declared with the EnterData control type rather than the Xtr controls around it; LoadOptions
/// fills it from DatabaseProperties.CashboxPort.
/// </summary>
private Dalratra.Controls.EnterData.EnterComboData CashboxPortInput;
private XtrCheckBox NotAutoSearchOnOpenBox;
private XtrCheckBox UseNetworkDongleBox;

    /// <summary>
    /// Runs one command and then writes one insert per typed grid row. After that it writes the
    /// registry collection and saves CurrentDevice, so every key is fixed before anything reads it.
    /// </summary>
    private void SaveDeviceOptions()
    {
        // Runs a single time, before any row insert is issued.
        Functions.ExcuteThis(StringTable.StringTable.GetString2(349228));
        ValuesCollection values = new();
        // Both locals start from the same default string. For each row they hold either that
        // default or a quoted cell value.
        string str1 = StringTable.StringTable.GetString2(4992);
        string text = StringTable.StringTable.GetString2(4992);
        // The loop bound is recounted from the grid's rows on every pass, using the same row
        // source the cell lookups below use.
        for (int index = 0; index < LambdaTwoStateHolder.Count(InstanceHolder59.GetRows(DevicesGrid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty); ++index)
        {
            // Reset on every row so that a quoted value from one row cannot carry into the next
            // row that leaves that column blank.
            str1 = StringTable.StringTable.GetString2(4992);
            text = StringTable.StringTable.GetString2(4992);
            // Rows without a DeviceType are skipped completely: they get no key, no insert and no
            // registry entry.
            if (!Functions.NoText(DevicesGrid["DeviceType", index]))
            {
                // Only a non-blank cell replaces the default. The value is wrapped between two
                // copies of the same string, the same way the key and the column 43930 value are
                // wrapped below.
                if (!Functions.NoText(DevicesGrid[StringTable.StringTable.GetString2(179706), index]))
                    str1 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1378), Functions.CString(DevicesGrid[StringTable.StringTable.GetString2(179706), index]), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
                if (!Functions.NoText(DevicesGrid[StringTable.StringTable.GetString2(349268), index]))
                    text = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1378), Functions.CString(DevicesGrid[StringTable.StringTable.GetString2(349268), index]), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
                // Treats the numeric column as a switch. A value of 1 sets the flag; 0 or a
                // negative value leaves it clear.
                bool flag = Functions.CNumber(DevicesGrid[StringTable.StringTable.GetString2(179722), index]) > 0.0;
                // A row whose upper-cased key cell is blank gets a new GUID string written into
                // it. The insert and the registry entry below read the key back from this cell, so
                // this step has to run before them.
                if (Functions.NoText(CellValueHolder.ToUpperText(StateHolder72.GetCell(InstanceHolder59.GetRows(DevicesGrid, InstanceHolder59.Rows), index, StateHolder72.Item), CellValueHolder.Value)))
                    CommandHolder.SetText(StateHolder72.GetCell(InstanceHolder59.GetRows(DevicesGrid, InstanceHolder59.Rows), index, StateHolder72.Item), IdFactory.Create(IdFactory.NewGuid).ToString(), CommandHolder.Key);
                // Builds a 14-element array of alternating separators and values: the quoted key,
                // DeviceType, column 112104, the raw numeric value, then either the default or the
                // quoted column 43930 value, then str1 and text. The numeric value is the only one
                // that is not wrapped in quotes. PrinterSetup.Join combines the array into the
                // text passed with code 102.
                Functions.InsertValues(102, StringTable.StringTable.GetString2(349284), PrinterSetup.Join(new string[14]
                {
          StringTable.StringTable.GetString2(1378),
          Functions.CString((object) CellValueHolder.ToUpperText(StateHolder72.GetCell(InstanceHolder59.GetRows(DevicesGrid, InstanceHolder59.Rows), index, StateHolder72.Item), CellValueHolder.Value)),
          StringTable.StringTable.GetString2(4984),
          Functions.CString(DevicesGrid["DeviceType", index]),
          StringTable.StringTable.GetString2(5010),
          Functions.CString(DevicesGrid[StringTable.StringTable.GetString2(112104), index]),
          StringTable.StringTable.GetString2(4984),
          Functions.CString(DevicesGrid[StringTable.StringTable.GetString2(179722), index]),
          StringTable.StringTable.GetString2(5004),
          flag ? StringTable.StringTable.GetString2(4992) : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1378), Functions.CString(DevicesGrid[StringTable.StringTable.GetString2(43930), index]), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat),
          StringTable.StringTable.GetString2(5004),
          str1,
          StringTable.StringTable.GetString2(5004),
          text
                }, PrinterSetup.Concat), true);
                // Flagged rows store their column 43930 value here, keyed by the row key, instead
                // of inside the insert. For example, a row with a numeric value of 2 sends the
                // default string in the insert and adds key → value to the collection.
                if (flag)
                    values.AddItem(Functions.CString((object) CellValueHolder.ToUpperText(StateHolder72.GetCell(InstanceHolder59.GetRows(DevicesGrid, InstanceHolder59.Rows), index, StateHolder72.Item), CellValueHolder.Value)), DevicesGrid.GetString(index, StringTable.StringTable.GetString2(43930)));
            }
        }
        // Written once, after every row has been handled. If no row is flagged, an empty
        // collection is still written.
        ProgramProperties.SetToRegestry(StringTable.StringTable.GetString2(349424), values, true);
        // The selected device is saved separately from the grid rows, through DevicesLibraries.
        Dalratra.Classes.Devices.DevicesLibraries.SaveDevice(StringTable.StringTable.GetString2(349442), CurrentDevice);
    }

    /// <summary>
    /// Fills the controls from stored settings. The closing calls depend on the combos and grid
    /// columns already being set up.
    /// </summary>
    private void LoadOptions()
    {
        SlotHolderV.Apply(AllowItemsNameRepetitionBox, DatabaseProperties.AllowItemsNameRepetition, SlotHolderV.Checked);
        CommandHolder.SetText(DatabaseFileNameText, DatabaseProperties.FileName, CommandHolder.Text);
        CommandHolder.SetText(CashboxPortInput, DatabaseProperties.CashboxPort, CommandHolder.Text);
        CommandHolder.SetText(CustomerInterfacePortInput, DatabaseProperties.CustomerInterfacePort, CommandHolder.Text);
        SlotHolderV.Apply(OpenWithoutDongleBox, DatabaseProperties.OpenWithoutDongle, SlotHolderV.Checked);
        ChatRoom.SetImage(FormImageData, DatabaseProperties.GetFormImage(StringTable.StringTable.GetString2(263488)), ChatRoom.Group);
        ShortDateFormatCombo.SetValue((object) DatabaseProperties.ShortDateFormat);
        DateFormatCombo.SetValue((object) DatabaseProperties.DateFormat);
        DateTypeCombo.SetValue((object) Statics.DateType);
        // Adds two combo columns of width 100 to the language exceptions grid. The first uses the
        // available sources; the second starts with an empty list. Both must exist before
        // LoadLanguageExceptions fills the rows near the end.
        XtrGridTools.AddComo((TenTec.Windows.iGridLib.iGrid) LanguageExceptionsGrid, StringTable.StringTable.GetString2(6924), StringTable.StringTable.GetString2(6924), 100, DatabaseValues.GetLanguageExceptionsSources(), true);
        XtrGridTools.AddComo((TenTec.Windows.iGridLib.iGrid) LanguageExceptionsGrid, StringTable.StringTable.GetString2(15324), StringTable.StringTable.GetString2(15324), 100, new System.Collections.Generic.List<TowStringsValue>(), true);
        BuildProgramsGrid();
        // Each date is assigned only when a stored value exists. Otherwise the picker keeps the
        // value it already had.
        if (Statics.DateStart.HasValue)
            StartDate.Value = Statics.DateStart.Value;
        if (Statics.DateLock.HasValue)
            LockDate.Value = Statics.DateLock.Value;
        if (Statics.DateEnd.HasValue)
            CloseDateInput.Value = Statics.DateEnd.Value;
        // The days count is set before its ValueChanged handler is attached, and the lock date is
        // set above before its own handler is attached, so loading these values does not trigger
        // either handler.
        ScoreBoard.SetValue(LockDaysCount, StateHolder30.ToDecimal(Statics.LockByDaysCount, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        DeltaTwoStateHolder.AddValueChanged(LockDaysCount, new System.EventHandler(this.OnDateChanged), DeltaTwoStateHolder.Instance04);
        LockDate.ValueChanged += new System.EventHandler(this.OnAmountChanged);
        // Checked when the lock date value is positive or the days count is above zero. For
        // example, with no lock date and a days count of 3, the box is checked.
        SlotHolderV.Apply(LockEnabledBox, LockDate.DateValue > 0.0 || StockLookup.GreaterThan(ControlValueReader.Read(LockDaysCount, ControlValueReader.Value), new decimal(0), StockLookup.Primary), SlotHolderV.Checked);
        // Both image-type combos get the same three items, keyed 0, 1 and 2, before SetValue
        // selects a stored value from them.
        CardImageTypeCombo.AddItem((object) 0, StringTable.StringTable.GetString2(349476), (System.Drawing.Image) null);
        CardImageTypeCombo.AddItem((object) 1, StringTable.StringTable.GetString2(349488), (System.Drawing.Image) null);
        CardImageTypeCombo.AddItem((object) 2, StringTable.StringTable.GetString2(349498), (System.Drawing.Image) null);
        PrintingTypeImageTypeCombo.AddItem((object) 0, StringTable.StringTable.GetString2(349476), (System.Drawing.Image) null);
        PrintingTypeImageTypeCombo.AddItem((object) 1, StringTable.StringTable.GetString2(349488), (System.Drawing.Image) null);
        PrintingTypeImageTypeCombo.AddItem((object) 2, StringTable.StringTable.GetString2(349498), (System.Drawing.Image) null);
        CardImageTypeCombo.SetValue((object) DatabaseProperties.ImageTypeForCards);
        PrintingTypeImageTypeCombo.SetValue((object) DatabaseProperties.ImageTypeForPrintingTypes);
        CommandHolder.SetText(FolderTextBox, DatabaseProperties.GeneralImageLocations, CommandHolder.Text);
        SlotHolderV.Apply(CollectRealValuesBox, DatabaseProperties.CollectRealValues, SlotHolderV.Checked);
        // One stored barcode layout supplies the start, length and decimal values for each
        // segment: barcode, quantity, price and total price. Barcode has no decimal setting.
        BalanceProperties c = DatabaseProperties.BalanceBarcodeProperties;
        ScoreBoard.SetValue(BarcodeStart, StateHolder30.ToDecimal(c.Barcode.Start, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(BarcodeLength, StateHolder30.ToDecimal(c.Barcode.Length, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(QuantityStart, StateHolder30.ToDecimal(c.Quantity.Start, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(QuantityLength, StateHolder30.ToDecimal(c.Quantity.Length, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(QuantityDecimal, StateHolder30.ToDecimal(c.Quantity.Decimal, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(PriceStart, StateHolder30.ToDecimal(c.Price.Start, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(PriceLength, StateHolder30.ToDecimal(c.Price.Length, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(PriceDecimal, StateHolder30.ToDecimal(c.Price.Decimal, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(TotalPriceStart, StateHolder30.ToDecimal(c.TotalPrice.Start, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(TotalPriceLength, StateHolder30.ToDecimal(c.TotalPrice.Length, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        ScoreBoard.SetValue(TotalPriceDecimal, StateHolder30.ToDecimal(c.TotalPrice.Decimal, StateHolder30.ToDecimalOperation), ScoreBoard.Value);
        // The language list is filled first so that the stored main language can be selected.
        foreach (SpLanguage spLanguage in ProgramLanguage.Items)
        {
            SpLanguage language = spLanguage;
            MainLanguageCombo.AddItem((object) language.ID, language.Name);
        }
        MainLanguageCombo.SetValue((object) DatabaseProperties.MainLanguage);
        // Two fixed choices are offered. The first shows a different string as its text than the
        // one it stores as its value.
        AgentFingerFieldCombo.AddItem((object) StringTable.StringTable.GetString2(19160), StringTable.StringTable.GetString2(19184));
        AgentFingerFieldCombo.AddItem((object) StringTable.StringTable.GetString2(146286), StringTable.StringTable.GetString2(146286));
        AgentFingerFieldCombo.SetValue((object) DatabaseProperties.AgentFingerField);
        CommandHolder.SetText(LocalUpdateLocationInput, InitializingTools.LocalUpdateLocation, CommandHolder.Text);
        SlotHolderV.Apply(StopAutoUpdateBox, InitializingTools.StopAutoUpdate, SlotHolderV.Checked);
        SlotHolderV.Apply(UseNetworkDongleBox, InitializingTools.UsetNetworkDongle, SlotHolderV.Checked);
        CommandHolder.SetText(NetworkDongleServerIpInput, InitializingTools.NetworkDongleServerIP, CommandHolder.Text);
        CommandHolder.SetText(GeneralTextThird, DatabaseProperties.GeneralProperties.GetText(StringTable.StringTable.GetString2(348422)), CommandHolder.Text);
        CommandHolder.SetText(GeneralTextSecond, DatabaseProperties.GeneralProperties.GetText(StringTable.StringTable.GetString2(348458)), CommandHolder.Text);
        SlotHolderV.Apply(ReportHeaderFirstPageCheck, DatabaseProperties.ReportHeaderOnFirstPageOnly, SlotHolderV.Checked);
        SlotHolderV.Apply(NotAutoSearchOnOpenBox, DatabaseProperties.NotAutoSearchOnOpen, SlotHolderV.Checked);
        CommandHolder.SetText(GeneralTextFirst, DatabaseProperties.GeneralProperties.GetText(StringTable.StringTable.GetString2(348490)), CommandHolder.Text);
        SlotHolderV.Apply(GeneralBoolFirstCheck, DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(348584)), SlotHolderV.Checked);
        SlotHolderV.Apply(GeneralBoolSecondCheck, DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(348614)), SlotHolderV.Checked);
        // The stored number is converted to double and then to decimal before it goes into the
        // numeric input.
        decimal f = EmailTemplate.ToDecimal((double) DatabaseProperties.GeneralProperties.GetNumber(StringTable.StringTable.GetString2(348690)), EmailTemplate.ToDecimalOperation);
        ScoreBoard.SetValue(DefaultRoundingInput, f, ScoreBoard.Value);
        SlotHolderV.Apply(FinanceIsYearBox, DatabaseProperties.FinanceisYear, SlotHolderV.Checked);
        // The registry key name is built by joining a prefix with DatabaseName. The value found
        // there is converted to text, so the shown name depends on the current database.
        CommandHolder.SetText(DatabaseNameText, Functions.CString(ProgramProperties.SingleGetFromRegestry(UploadLimiter.MergeText(StringTable.StringTable.GetString2(348652), DatabaseProperties.DatabaseName, UploadLimiter.Concat), StringTable.StringTable.GetString2(348518))), CommandHolder.Text);
        // Set before LoadFromTable so the loaded items use that display setting.
        UnifiedCostPriceCombo.DisplayMemberIsTerm = true;
        UnifiedCostPriceCombo.LoadFromTable(StringTable.StringTable.GetString2(59304), StringTable.StringTable.GetString2(5704), StringTable.StringTable.GetString2(59164));
        // The stored enum value is cast to byte and then to int before it is used as the selected
        // value.
        UnifiedCostPriceCombo.SetValue((object) (int) (byte) DatabaseProperties.UnifiedCostPrice);
        // The remaining loaders run after every control above has its value. The two extra-field
        // grids are loaded with codes 38 and 23, and LoadOptions2 runs last.
        InitializeControls();
        LoadExtraFields(38, ExtraFieldsGridOne);
        LoadExtraFields(23, ExtraFieldsGridTwo);
        ShowMonitoringLevel();
        LoadLanguageExceptions();
        LoadOptions2();
    }
}
