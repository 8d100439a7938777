/*
 * Backs an options form whose controls are persisted to a settings file and pushed into
 * program-wide static settings. The constructor prepares the string table, takes the settings file
 * name from it, builds the controls and sizes the program-messages grid. The save handler runs
 * ValidateDates first. That step may reject the input or fill in a missing end of the
 * financial-year date range. It then saves every control to SettingsFileName and refreshes
 * database-level state before closing through FormCommands. ApplyOfflineSettings copies the
 * offline read/save options, the per-row card grid values and the tax method into static stores.
 */
using System;
using System.ComponentModel;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes.Database;
using Dalratra.Classes.Devices;
using static Dalratra.Classes.Statics;
using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
namespace Dalratra.Forms.Tools
{
  public partial class FrmOptions : Dalratra.Controls.Forms.XtrForm
  {
    /// <summary>
    /// Assigned once in the constructor from a string-table entry and read on every save as the
    /// file that SaveAllControls writes to, so it must be set before any save can run.
    /// </summary>
    private string SettingsFileName;
    private GridMultiSearchQuickClass gridMultiSearch;
    private bool isUpdating;
    /// <summary>
    /// A fresh SerialInfo is created in the constructor, so this is non-null from the moment the
    /// form exists.
    /// </summary>
    private SerialInfo CurrentDevice;
    private System.ComponentModel.IContainer components;
    private Dalratra.Controls.Ribbon.ObdavoRibbonTabPage RibbonTabPage;
    private Dalratra.Controls.Ribbon.ObdavoRibbonGroup OptionsGroup2;
    private Dalratra.Controls.ForProgram.ObdavoCancelButton CancelButton;
    private Dalratra.Controls.ForProgram.ObdavoOKButton OkButton;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox GeneralGroup;
    private Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton accessToggleFive;
    private Elegant.Ui.Separator FirstSeparator;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox DisplayGroup;
    private Dalratra.Controls.EnterData.EnterNumberData InputBoxValuesDecimals;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton accessToggleTwo;
    private Dalratra.Controls.EnterData.EnterNumberData QuantityDecimalsBox;
    private Elegant.Ui.Separator SecondSeparator;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox NetworkGroup;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton accessToggleOne;
    private Elegant.Ui.Separator ThirdSeparator;
    private Elegant.Ui.Separator FourthSeparator;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton accessToggleFour;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox ApiGroup;
    private Dalratra.Controls.Ribbon.XtrCheckBox AllowItemsNameRepetitionBox;
    private Dalratra.Controls.EnterData.EnterTextData DatabaseFileNameText;
    private Dalratra.Controls.Ribbon.XtrCheckBox OpenWithoutDongleBox;
    private Dalratra.Controls.Ribbon.ObdavoButton DatabaseBrowseButton;
    private Dalratra.Controls.EnterData.EnterImageData FormImageData;
    private Dalratra.Controls.Ribbon.ObdavoLabel BalanceBarcodeLabel;
    private Dalratra.Controls.EnterData.EnterTextData BalanceBarcodePrefixBox;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid ProgramMessagesGrid;
    private TenTec.Windows.iGridLib.iGCellStyle MessagesCellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle MessagesHeaderStyle;
    private TenTec.Windows.iGridLib.iGCellStyle MessagesAltCellStyle;
    private Dalratra.Controls.EnterDataXtra.XtrDataDate CloseDateInput;
    private Dalratra.Controls.EnterDataXtra.XtrDataDate StartDate;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox DateRangeGroup;
    private Dalratra.Controls.Ribbon.ObdavoLabel StartDateLabel;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric BarcodeLength;
    private Dalratra.Controls.Ribbon.ObdavoLabel DaysLabel;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric BarcodeStart;
    private Dalratra.Controls.Ribbon.ObdavoLabel BarcodeLabel;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric TotalPriceDecimal;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric TotalPriceLength;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric TotalPriceStart;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric PriceDecimal;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric PriceLength;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric PriceStart;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric QuantityDecimal;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric QuantityLength;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric QuantityStart;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo DateFormatCombo;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo CalendarCombo;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo DateTypeCombo;
    private Dalratra.Controls.EnterDataXtra.XtrDataDate LockDate;
    private Dalratra.Controls.EnterData.EnterNumberData RateDecimalsBox;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox OptionsGroup;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric LockDaysCount;
    private Dalratra.Controls.Ribbon.XtrCheckBox LockDateBox;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo MainLanguageCombo;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox PaymentGroup;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo CardImageTypeCombo;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo CardLayoutCombo;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText FolderTextBox;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BrowseFolderButton;
    private Elegant.Ui.Separator FifthSeparator;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo ExtraOptionCombo;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton ReportToggle;
    private Elegant.Ui.Separator SixthSeparator;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox ReportGroup;
    private Dalratra.Controls.EnterData.EnterComboData CustomerInterfacePortInput;
    private Dalratra.Controls.EnterData.EnterComboData CustomerInterfaceRateInput;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid DevicesGrid;
    private TenTec.Windows.iGridLib.iGCellStyle ReportCellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle ReportHeaderStyle;
    private TenTec.Windows.iGridLib.iGCellStyle ReportAltCellStyle;
    private Dalratra.Controls.Ribbon.ObdavoLabel ReportLabel;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton accessToggleThree;
    private Elegant.Ui.Separator SeventhSeparator;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox TreeGroup;
    private Dalratra.Controls.VSControls.StyledIconTreeView MainTreeView;
    private Dalratra.Controls.Ribbon.XtrCheckBox CollectRealValuesBox;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ExpandAllButton;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText LocalUpdateLocationInput;
    private TenTec.Windows.iGridLib.iGCellStyle TreeCellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle TreeHeaderStyle;
    private TenTec.Windows.iGridLib.iGCellStyle TreeAltCellStyle;
    private Dalratra.Controls.Ribbon.XtrCheckBox StopAutoUpdateBox;
    private Elegant.Ui.Button SubmitButton;
    private Dalratra.Controls.Ribbon.XtrCheckBox ReportHeaderFirstPageCheck;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton TreeToggle;
    private Elegant.Ui.Separator EighthSeparator;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox ExportGroup;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox ImportGroup;
    private Dalratra.Controls.EnterDataXtra.XtrRadioButton ExportCsvRadio;
    private Dalratra.Controls.EnterDataXtra.XtrRadioButton ExportXmlRadio;
    private Dalratra.Controls.EnterDataXtra.XtrRadioButton ExportPdfRadio;
    private Dalratra.Controls.Ribbon.ObdavoLabel ExportLabel;
    private Dalratra.Controls.Ribbon.XtrCheckBox EnableAllCheck;
    private Dalratra.Controls.EnterDataXtra.XtrRadioButton ExportExcelRadio;
    private Dalratra.Controls.Ribbon.ObdavoLabel ExportPathLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel UserLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel PasswordLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel ServerLabel;
    private Dalratra.Controls.Ribbon.XtrCheckBox GeneralBoolThirdCheck;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText GeneralTextFirst;
    private Dalratra.Controls.VSControls.ObdavoSplitContainer MainSplitter;
    private Dalratra.Controls.Ribbon.ObdavoLabel SplitLabel;
    private Dalratra.Controls.VSControls.StyledIconTreeView SecondaryTreeView;
    private Dalratra.Controls.Ribbon.ObdavoLabel NavigationLabel;
    private Dalratra.Controls.Ribbon.XtrCheckBox optionCheckBox;
    private Dalratra.Controls.Ribbon.XtrCheckBox GeneralBoolFirstCheck;
    private Dalratra.Controls.Ribbon.ObdavoLabel PinLabel;
    private Dalratra.Controls.EnterDataXtra.XtrRadioButton PinRadio;
    private Dalratra.Controls.Explorer.StyledCheckBoxes CategoryCheckBoxes;
    private Dalratra.Controls.Ribbon.ObdavoLabel ColumnLabel;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ClearColumnsButton;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText DatabaseNameText;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton ColumnToggle;
    private Elegant.Ui.Separator NinthSeparator;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox ColumnGroup;
    private Dalratra.Controls.SpControls.SpTabPagesControl TabPages;
    private Dalratra.Controls.SpControls.SpTabPage FirstTabPage;
    private Dalratra.Controls.SpControls.SpTabPage SecondTabPage;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid ExtraFieldsGridOne;
    private TenTec.Windows.iGridLib.iGCellStyle FirstGridCellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle FirstGridHeaderStyle;
    private TenTec.Windows.iGridLib.iGCellStyle FirstGridAltCellStyle;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid ExtraFieldsGridTwo;
    private TenTec.Windows.iGridLib.iGCellStyle SecondGridCellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle SecondGridHeaderStyle;
    private TenTec.Windows.iGridLib.iGCellStyle SecondGridAltCellStyle;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton AddButton;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton RemoveButton;
    private Dalratra.Controls.EnterDataXtra.XtrSearchData DefaultTradingAccountSearch;
    private Dalratra.Controls.Ribbon.ObdavoLabel ItemSearchLabel;
    private Dalratra.Controls.EnterDataXtra.XtrSearchData DefaultBalanceSheetAccountSearch;
    private Dalratra.Controls.Ribbon.ObdavoLabel CustomerSearchLabel;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric DefaultRoundingInput;
    private Dalratra.Controls.Ribbon.ObdavoLabel CustomerLimitLabel;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid LanguageExceptionsGrid;
    private TenTec.Windows.iGridLib.iGCellStyle CustomerCellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle CustomerHeaderStyle;
    private TenTec.Windows.iGridLib.iGCellStyle CustomerAltCellStyle;
    /// <summary>
    /// The only control declared public, so code outside this form can reach the cash button
    /// directly.
    /// </summary>
    public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtOpenCash;
    private Dalratra.Controls.Ribbon.ObdavoButton PrintButton;
    private Dalratra.Controls.Ribbon.ObdavoButton PreviewButton;
    private Dalratra.Controls.Ribbon.XtrCheckBox ProgramMessagesCheck;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton LocalCacheToggle;
    private Elegant.Ui.Separator TenthSeparator;
    private Dalratra.Controls.Ribbon.ObdavoGroupBox OfflineGroup;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid cardGrid;
    private Dalratra.Controls.Ribbon.XtrCheckBox FinanceIsYearBox;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid CardTypesGrid;
    private TenTec.Windows.iGridLib.iGCellStyle OfflineCellStyle;
    private TenTec.Windows.iGridLib.iGColHdrStyle OfflineHeaderStyle;
    private TenTec.Windows.iGridLib.iGCellStyle OfflineAltCellStyle;
    private Dalratra.Controls.Ribbon.ObdavoLabel OfflineLabel;
    private Dalratra.Controls.Ribbon.ObdavoButton ResetButton;
    private Dalratra.Controls.EnterData.EnterTextData CompactBarcodePrefixBox;
    private Dalratra.Controls.Ribbon.ObdavoLabel TimeoutLabel;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric CompactBarcodeValueBox;
    private Dalratra.Controls.Ribbon.ObdavoLabel RetryLabel;
    private Dalratra.Controls.EnterDataDalratra.XtrNumeric CompactBarcodeKeyBox;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText GeneralTextSecond;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText GeneralTextThird;
    private Dalratra.Controls.Ribbon.XtrCheckBox GeneralOptionCheck;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText ValuesFormatBox;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText RateFormatBox;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText QuantityFormatBox;
    private Dalratra.Controls.Ribbon.ObdavoLabel HostLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel PortLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel DatabaseLabel;
    private Dalratra.Controls.Ribbon.XtrCheckBox offlineSaveEnabledBox;
    private Dalratra.Controls.Ribbon.XtrCheckBox offlineReadEnabledBox;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BrowseSaveButton;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText offlineSaveLocationText;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BrowseReadButton;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText offlineReadLocationText;
    private Dalratra.Controls.Ribbon.XtrCheckBox GeneralBoolSecondCheck;
    private Dalratra.Controls.Ribbon.ObdavoLabel OfflineInfoLabel;
    private Dalratra.Controls.Explorer.StyledCheckBoxes OtherCheckBoxes;
    private Dalratra.Controls.Ribbon.ObdavoButton ImportOfflineButton;
    private Dalratra.Controls.Ribbon.ObdavoButton ExportOfflineButton;
    private Dalratra.Controls.Ribbon.ObdavoButton SyncOfflineButton;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ClearOfflineButton;
    private Dalratra.Controls.Ribbon.XtrCheckBox NetworkDongleBox;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText NetworkDongleServerIpInput;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo UnifiedCostPriceCombo;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo optionCombo;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton changeButton;
    private Dalratra.Controls.EnterDataXtra.XtrRadioButton TaxRadio;

    public FrmOptions()
    {
      // The string table is initialised before GetString2 is called below, because the settings
      // file name is read from it.
      StringTable.StringTable.InitializeStrings();
      RuntimeBootstrap.ModuleBootstrap.Touch();
      SettingsFileName = StringTable.StringTable.GetString2(348228);

      // These three fields are given explicit starting values before InitializeComponent builds
      // the controls.
      isUpdating = false;
      CurrentDevice = new SerialInfo();
      components = null;

      // ProgramMessagesGrid is not assigned anywhere in the constructor before this call, so it is
      // only touched after InitializeComponent.
      InitializeComponent();
      // The grid gets at least one row per entry in ProgramsMessages, and editing is turned off,
      // so users see the messages without changing them.
      ProgramMessagesGrid.MinRowsCount = ProgramsMessages.Count;
      ProgramMessagesGrid.EditableMode = false;
    }

    /// <summary>
    /// Each step runs in order, and a failed date check stops everything before anything is
    /// written. Because ValidateDates can fill an empty start or close date, running it first means
    /// SaveAllControls stores the completed range rather than the zero that was typed.
    /// </summary>
    private void OnSaveClick(object c, EventArgs e)
    {
      if (!ValidateDates()) return;
      // Every control on the form is written to the file named in the constructor, followed by
      // SaveSettings.
      Dalratra.Classes.Voids.SaveAllControls(this, SettingsFileName);
      SaveSettings();
      // After saving, the database properties are cleared and the waiting API missions and the
      // automatic API-mission check are triggered with true, so these steps see the newly saved
      // values.
      DatabaseProperties.ClearProperties();
      DatabaseValues.WaintingAPIMissions();
      DatabaseVoids.AutoCheckForAPIMissions(true);

      // The form is closed through FormCommands only when validation passed and all the save steps
      // above have run.
      FormCommands.Apply(this, FormCommands.ClosePrice);
    }

    /// <summary>
    /// Returns false only when the financial-year box is on and both dates are below 100. In every
    /// other case it returns true, possibly after changing the controls. It also changes the
    /// category check boxes, so it is not a pure check.
    /// </summary>
    private bool ValidateDates()
    {
      // The date rules apply only when WorkbookHolder.MoveNext on FinanceIsYearBox with
      // WorkbookHolder.Checked returns true. Otherwise the dates are left as entered.
      if (WorkbookHolder.MoveNext(FinanceIsYearBox, WorkbookHolder.Checked))
      {
        // Both DateValue readings below 100 count as no usable range. Both inputs are flagged with
        // ShowError and the save is refused. If either value is 100 or more, execution continues.
        if (StartDate.DateValue < 100 && CloseDateInput.DateValue < 100)
        {
          ShowError(CloseDateInput);
          ShowError(StartDate);
          return false;
        }

        DateTime date;
        // A zero close date gets here only when the start date is 100 or more, so the close date
        // is derived from a real start. A close value between 1 and 99 matches neither branch and
        // is kept.
        if (CloseDateInput.DateValue == 0)
        {
          date = StartDate.Value;
          // The close date is built in two steps: 1 with ExpenseTypes.AddMonths, then -1 with
          // ZoneMap.AddDays. If these add months and days as named, a start of 1 March gives a
          // close date of 31 March, one month less a day.
          date = ExpenseTypes.Invoke(ref date, 1, ExpenseTypes.AddMonths);
          CloseDateInput.Value = ZoneMap.Invoke(ref date, -1d, ZoneMap.AddDays);
        }
        else if (StartDate.DateValue == 0)
        {
          // This is the mirror case. A zero start with a close date of 100 or more is derived
          // backwards.
          date = CloseDateInput.Value;
          date = ExpenseTypes.Invoke(ref date, -1, ExpenseTypes.AddMonths);
          // Here the start date comes from the close date: -1 with AddMonths, then 1 with AddDays.
          // Under the same reading, a close of 31 March gives 1 March, so the two branches undo
          // each other.
          StartDate.Value = ZoneMap.Invoke(ref date, 1d, ZoneMap.AddDays);
        }
      }

      // When the category check box found under one string-table key passes the same MoveNext
      // test, the box under a second key is forced on via MenuItems.SetFlag. This never turns a
      // box off.
      if (WorkbookHolder.MoveNext(CategoryCheckBoxes[StringTable.StringTable.GetString2(348244)], WorkbookHolder.Checked))
        MenuItems.SetFlag(CategoryCheckBoxes[StringTable.StringTable.GetString2(348316)], true, MenuItems.Checked);

      // Reached whether or not the financial-year box was on, which includes the cases where a
      // date was filled in above.
      return true;
    }

    /// <summary>
    /// Writes the form's offline and card values into static and database property stores. It reads
    /// only from controls and does not touch the settings file.
    /// </summary>
    private void ApplyOfflineSettings()
    {
      // Read and save are set as independent pairs. Each pair takes its enable flag from a check
      // box and its location from a text input passed through TextProxy.ToUpperText with
      // TextProxy.Text.
      OfflineStaticTools.EnableForRead = WorkbookHolder.MoveNext(offlineReadEnabledBox, WorkbookHolder.Checked);
      OfflineStaticTools.LocationForRead = TextProxy.ToUpperText(offlineReadLocationText, TextProxy.Text);
      OfflineStaticTools.EnableForSave = WorkbookHolder.MoveNext(offlineSaveEnabledBox, WorkbookHolder.Checked);
      OfflineStaticTools.LocationForSave = TextProxy.ToUpperText(offlineSaveLocationText, TextProxy.Text);
      // The row count is re-read on each pass. With an empty cardGrid the body never runs and no
      // keys are written. Each row i writes one key, taken from that row via StateHolder72.GetPath
      // and TextProxy.KeySlot. Its value is the cell in the string-table-named column at row i,
      // converted with Functions.CString. A key that repeats across rows is set again by each
      // later row.
      for (int i = 0; i < LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(cardGrid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty); i++)
        DatabaseProperties.GeneralProperties.SetKey(TextProxy.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(cardGrid, InstanceHolder59.Rows), i, StateHolder72.Item),
                                                    TextProxy.KeySlot),
                                                    Functions.CString(cardGrid[StringTable.StringTable.GetString2(11838), i]));
      // The tax method is stored as the combo's value converted with Functions.CInt. It is set
      // after the grid loop, so it runs even when the grid is empty.
      DatabaseProperties.TaxMethod = Functions.CInt(optionCombo.Value);
    }
  }
}
