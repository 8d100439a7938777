// FrmOptions' designer part in its plainest working form: every control its pieces declare, created and named, the page
// toggles in the navigation bar and the rest on the form; Load runs HandleFormLoad, FormWillBeLoad fills the option lists
// (LoadOptionLists) and the OK button saves (OnSaveClick). The names the pieces read some controls and methods by
// (obfuscated, kept at their call sites) point at the declared ones.
using System;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.Tools
{
    public partial class FrmOptions
    {
        private XtrCheckBox QBMlseN58A3 { get { return UseNetworkDongleBox; } }

        // The page toggle that is checked when another page's toggle is taken away; no declared toggle is identified as it.
        private Dalratra.Controls.Ribbon.ObdavoToggleButton ELplioty6Xy;

        // Nothing at its call site tells what it loads after the access rights; it does nothing.
        private void g8ElqKaUiAl() { }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ShortDateFormatCombo = new XtrDataCombo();
            this.ShortDateFormatCombo.Name = "ShortDateFormatCombo";
            this.LockEnabledBox = new XtrCheckBox();
            this.LockEnabledBox.Name = "LockEnabledBox";
            this.PrintingTypeImageTypeCombo = new XtrDataCombo();
            this.PrintingTypeImageTypeCombo.Name = "PrintingTypeImageTypeCombo";
            this.AgentFingerFieldCombo = new XtrDataCombo();
            this.AgentFingerFieldCombo.Name = "AgentFingerFieldCombo";
            this.CashboxPortInput = new Dalratra.Controls.EnterData.EnterComboData();
            this.CashboxPortInput.Name = "CashboxPortInput";
            this.NotAutoSearchOnOpenBox = new XtrCheckBox();
            this.NotAutoSearchOnOpenBox.Name = "NotAutoSearchOnOpenBox";
            this.UseNetworkDongleBox = new XtrCheckBox();
            this.UseNetworkDongleBox.Name = "UseNetworkDongleBox";
            this.RibbonTabPage = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
            this.RibbonTabPage.Name = "RibbonTabPage";
            this.OptionsGroup2 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            this.OptionsGroup2.Name = "OptionsGroup2";
            this.CancelButton = new Dalratra.Controls.ForProgram.ObdavoCancelButton();
            this.CancelButton.Name = "CancelButton";
            this.OkButton = new Dalratra.Controls.ForProgram.ObdavoOKButton();
            this.OkButton.Name = "OkButton";
            this.GeneralGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.GeneralGroup.Name = "GeneralGroup";
            this.navigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.navigationBar.Name = "navigationBar";
            this.accessToggleFive = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.accessToggleFive.Name = "accessToggleFive";
            this.FirstSeparator = new Elegant.Ui.Separator();
            this.FirstSeparator.Name = "FirstSeparator";
            this.DisplayGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.DisplayGroup.Name = "DisplayGroup";
            this.InputBoxValuesDecimals = new Dalratra.Controls.EnterData.EnterNumberData();
            this.InputBoxValuesDecimals.Name = "InputBoxValuesDecimals";
            this.accessToggleTwo = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.accessToggleTwo.Name = "accessToggleTwo";
            this.QuantityDecimalsBox = new Dalratra.Controls.EnterData.EnterNumberData();
            this.QuantityDecimalsBox.Name = "QuantityDecimalsBox";
            this.SecondSeparator = new Elegant.Ui.Separator();
            this.SecondSeparator.Name = "SecondSeparator";
            this.NetworkGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.NetworkGroup.Name = "NetworkGroup";
            this.accessToggleOne = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.accessToggleOne.Name = "accessToggleOne";
            this.ThirdSeparator = new Elegant.Ui.Separator();
            this.ThirdSeparator.Name = "ThirdSeparator";
            this.FourthSeparator = new Elegant.Ui.Separator();
            this.FourthSeparator.Name = "FourthSeparator";
            this.accessToggleFour = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.accessToggleFour.Name = "accessToggleFour";
            this.ApiGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.ApiGroup.Name = "ApiGroup";
            this.AllowItemsNameRepetitionBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.AllowItemsNameRepetitionBox.Name = "AllowItemsNameRepetitionBox";
            this.DatabaseFileNameText = new Dalratra.Controls.EnterData.EnterTextData();
            this.DatabaseFileNameText.Name = "DatabaseFileNameText";
            this.OpenWithoutDongleBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.OpenWithoutDongleBox.Name = "OpenWithoutDongleBox";
            this.DatabaseBrowseButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.DatabaseBrowseButton.Name = "DatabaseBrowseButton";
            this.FormImageData = new Dalratra.Controls.EnterData.EnterImageData();
            this.FormImageData.Name = "FormImageData";
            this.BalanceBarcodeLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.BalanceBarcodeLabel.Name = "BalanceBarcodeLabel";
            this.BalanceBarcodePrefixBox = new Dalratra.Controls.EnterData.EnterTextData();
            this.BalanceBarcodePrefixBox.Name = "BalanceBarcodePrefixBox";
            this.ProgramMessagesGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.ProgramMessagesGrid.Name = "ProgramMessagesGrid";
            this.MessagesCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.MessagesHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.MessagesAltCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.CloseDateInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.CloseDateInput.Name = "CloseDateInput";
            this.StartDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.StartDate.Name = "StartDate";
            this.DateRangeGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.DateRangeGroup.Name = "DateRangeGroup";
            this.StartDateLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.StartDateLabel.Name = "StartDateLabel";
            this.BarcodeLength = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.BarcodeLength.Name = "BarcodeLength";
            this.DaysLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.DaysLabel.Name = "DaysLabel";
            this.BarcodeStart = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.BarcodeStart.Name = "BarcodeStart";
            this.BarcodeLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.BarcodeLabel.Name = "BarcodeLabel";
            this.TotalPriceDecimal = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.TotalPriceDecimal.Name = "TotalPriceDecimal";
            this.TotalPriceLength = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.TotalPriceLength.Name = "TotalPriceLength";
            this.TotalPriceStart = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.TotalPriceStart.Name = "TotalPriceStart";
            this.PriceDecimal = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.PriceDecimal.Name = "PriceDecimal";
            this.PriceLength = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.PriceLength.Name = "PriceLength";
            this.PriceStart = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.PriceStart.Name = "PriceStart";
            this.QuantityDecimal = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.QuantityDecimal.Name = "QuantityDecimal";
            this.QuantityLength = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.QuantityLength.Name = "QuantityLength";
            this.QuantityStart = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.QuantityStart.Name = "QuantityStart";
            this.DateFormatCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.DateFormatCombo.Name = "DateFormatCombo";
            this.CalendarCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.CalendarCombo.Name = "CalendarCombo";
            this.DateTypeCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.DateTypeCombo.Name = "DateTypeCombo";
            this.LockDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.LockDate.Name = "LockDate";
            this.RateDecimalsBox = new Dalratra.Controls.EnterData.EnterNumberData();
            this.RateDecimalsBox.Name = "RateDecimalsBox";
            this.OptionsGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.OptionsGroup.Name = "OptionsGroup";
            this.LockDaysCount = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.LockDaysCount.Name = "LockDaysCount";
            this.LockDateBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.LockDateBox.Name = "LockDateBox";
            this.MainLanguageCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.MainLanguageCombo.Name = "MainLanguageCombo";
            this.PaymentGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.PaymentGroup.Name = "PaymentGroup";
            this.CardImageTypeCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.CardImageTypeCombo.Name = "CardImageTypeCombo";
            this.CardLayoutCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.CardLayoutCombo.Name = "CardLayoutCombo";
            this.FolderTextBox = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.FolderTextBox.Name = "FolderTextBox";
            this.BrowseFolderButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BrowseFolderButton.Name = "BrowseFolderButton";
            this.FifthSeparator = new Elegant.Ui.Separator();
            this.FifthSeparator.Name = "FifthSeparator";
            this.ExtraOptionCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.ExtraOptionCombo.Name = "ExtraOptionCombo";
            this.ReportToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.ReportToggle.Name = "ReportToggle";
            this.SixthSeparator = new Elegant.Ui.Separator();
            this.SixthSeparator.Name = "SixthSeparator";
            this.ReportGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.ReportGroup.Name = "ReportGroup";
            this.CustomerInterfacePortInput = new Dalratra.Controls.EnterData.EnterComboData();
            this.CustomerInterfacePortInput.Name = "CustomerInterfacePortInput";
            this.CustomerInterfaceRateInput = new Dalratra.Controls.EnterData.EnterComboData();
            this.CustomerInterfaceRateInput.Name = "CustomerInterfaceRateInput";
            this.DevicesGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.DevicesGrid.Name = "DevicesGrid";
            this.ReportCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ReportHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.ReportAltCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ReportLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ReportLabel.Name = "ReportLabel";
            this.accessToggleThree = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.accessToggleThree.Name = "accessToggleThree";
            this.SeventhSeparator = new Elegant.Ui.Separator();
            this.SeventhSeparator.Name = "SeventhSeparator";
            this.TreeGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.TreeGroup.Name = "TreeGroup";
            this.MainTreeView = new Dalratra.Controls.VSControls.StyledIconTreeView();
            this.MainTreeView.Name = "MainTreeView";
            this.CollectRealValuesBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.CollectRealValuesBox.Name = "CollectRealValuesBox";
            this.ExpandAllButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ExpandAllButton.Name = "ExpandAllButton";
            this.LocalUpdateLocationInput = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.LocalUpdateLocationInput.Name = "LocalUpdateLocationInput";
            this.TreeCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.TreeHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.TreeAltCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.StopAutoUpdateBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.StopAutoUpdateBox.Name = "StopAutoUpdateBox";
            this.SubmitButton = new Elegant.Ui.Button();
            this.SubmitButton.Name = "SubmitButton";
            this.ReportHeaderFirstPageCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.ReportHeaderFirstPageCheck.Name = "ReportHeaderFirstPageCheck";
            this.TreeToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.TreeToggle.Name = "TreeToggle";
            this.EighthSeparator = new Elegant.Ui.Separator();
            this.EighthSeparator.Name = "EighthSeparator";
            this.ExportGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.ExportGroup.Name = "ExportGroup";
            this.ImportGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.ImportGroup.Name = "ImportGroup";
            this.ExportCsvRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.ExportCsvRadio.Name = "ExportCsvRadio";
            this.ExportXmlRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.ExportXmlRadio.Name = "ExportXmlRadio";
            this.ExportPdfRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.ExportPdfRadio.Name = "ExportPdfRadio";
            this.ExportLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ExportLabel.Name = "ExportLabel";
            this.EnableAllCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.EnableAllCheck.Name = "EnableAllCheck";
            this.ExportExcelRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.ExportExcelRadio.Name = "ExportExcelRadio";
            this.ExportPathLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ExportPathLabel.Name = "ExportPathLabel";
            this.UserLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.UserLabel.Name = "UserLabel";
            this.PasswordLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.PasswordLabel.Name = "PasswordLabel";
            this.ServerLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ServerLabel.Name = "ServerLabel";
            this.GeneralBoolThirdCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.GeneralBoolThirdCheck.Name = "GeneralBoolThirdCheck";
            this.GeneralTextFirst = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.GeneralTextFirst.Name = "GeneralTextFirst";
            this.MainSplitter = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.MainSplitter.Name = "MainSplitter";
            this.SplitLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.SplitLabel.Name = "SplitLabel";
            this.SecondaryTreeView = new Dalratra.Controls.VSControls.StyledIconTreeView();
            this.SecondaryTreeView.Name = "SecondaryTreeView";
            this.NavigationLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.NavigationLabel.Name = "NavigationLabel";
            this.optionCheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.optionCheckBox.Name = "optionCheckBox";
            this.GeneralBoolFirstCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.GeneralBoolFirstCheck.Name = "GeneralBoolFirstCheck";
            this.PinLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.PinLabel.Name = "PinLabel";
            this.PinRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.PinRadio.Name = "PinRadio";
            this.CategoryCheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.CategoryCheckBoxes.Name = "CategoryCheckBoxes";
            this.ColumnLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ColumnLabel.Name = "ColumnLabel";
            this.ClearColumnsButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ClearColumnsButton.Name = "ClearColumnsButton";
            this.DatabaseNameText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.DatabaseNameText.Name = "DatabaseNameText";
            this.ColumnToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.ColumnToggle.Name = "ColumnToggle";
            this.NinthSeparator = new Elegant.Ui.Separator();
            this.NinthSeparator.Name = "NinthSeparator";
            this.ColumnGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.ColumnGroup.Name = "ColumnGroup";
            this.TabPages = new Dalratra.Controls.SpControls.SpTabPagesControl();
            this.TabPages.Name = "TabPages";
            this.FirstTabPage = new Dalratra.Controls.SpControls.SpTabPage();
            this.FirstTabPage.Name = "FirstTabPage";
            this.SecondTabPage = new Dalratra.Controls.SpControls.SpTabPage();
            this.SecondTabPage.Name = "SecondTabPage";
            this.ExtraFieldsGridOne = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.ExtraFieldsGridOne.Name = "ExtraFieldsGridOne";
            this.FirstGridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.FirstGridHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.FirstGridAltCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ExtraFieldsGridTwo = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.ExtraFieldsGridTwo.Name = "ExtraFieldsGridTwo";
            this.SecondGridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.SecondGridHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.SecondGridAltCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.AddButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.AddButton.Name = "AddButton";
            this.RemoveButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.RemoveButton.Name = "RemoveButton";
            this.DefaultTradingAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DefaultTradingAccountSearch.Name = "DefaultTradingAccountSearch";
            this.ItemSearchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ItemSearchLabel.Name = "ItemSearchLabel";
            this.DefaultBalanceSheetAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DefaultBalanceSheetAccountSearch.Name = "DefaultBalanceSheetAccountSearch";
            this.CustomerSearchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.CustomerSearchLabel.Name = "CustomerSearchLabel";
            this.DefaultRoundingInput = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.DefaultRoundingInput.Name = "DefaultRoundingInput";
            this.CustomerLimitLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.CustomerLimitLabel.Name = "CustomerLimitLabel";
            this.LanguageExceptionsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.LanguageExceptionsGrid.Name = "LanguageExceptionsGrid";
            this.CustomerCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.CustomerHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.CustomerAltCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.BtOpenCash = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtOpenCash.Name = "BtOpenCash";
            this.PrintButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.PrintButton.Name = "PrintButton";
            this.PreviewButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.PreviewButton.Name = "PreviewButton";
            this.ProgramMessagesCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.ProgramMessagesCheck.Name = "ProgramMessagesCheck";
            this.LocalCacheToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.LocalCacheToggle.Name = "LocalCacheToggle";
            this.TenthSeparator = new Elegant.Ui.Separator();
            this.TenthSeparator.Name = "TenthSeparator";
            this.OfflineGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.OfflineGroup.Name = "OfflineGroup";
            this.cardGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.cardGrid.Name = "cardGrid";
            this.FinanceIsYearBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.FinanceIsYearBox.Name = "FinanceIsYearBox";
            this.CardTypesGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.CardTypesGrid.Name = "CardTypesGrid";
            this.OfflineCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.OfflineHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.OfflineAltCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.OfflineLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.OfflineLabel.Name = "OfflineLabel";
            this.ResetButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ResetButton.Name = "ResetButton";
            this.CompactBarcodePrefixBox = new Dalratra.Controls.EnterData.EnterTextData();
            this.CompactBarcodePrefixBox.Name = "CompactBarcodePrefixBox";
            this.TimeoutLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TimeoutLabel.Name = "TimeoutLabel";
            this.CompactBarcodeValueBox = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.CompactBarcodeValueBox.Name = "CompactBarcodeValueBox";
            this.RetryLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.RetryLabel.Name = "RetryLabel";
            this.CompactBarcodeKeyBox = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.CompactBarcodeKeyBox.Name = "CompactBarcodeKeyBox";
            this.GeneralTextSecond = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.GeneralTextSecond.Name = "GeneralTextSecond";
            this.GeneralTextThird = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.GeneralTextThird.Name = "GeneralTextThird";
            this.GeneralOptionCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.GeneralOptionCheck.Name = "GeneralOptionCheck";
            this.ValuesFormatBox = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.ValuesFormatBox.Name = "ValuesFormatBox";
            this.RateFormatBox = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.RateFormatBox.Name = "RateFormatBox";
            this.QuantityFormatBox = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.QuantityFormatBox.Name = "QuantityFormatBox";
            this.HostLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.HostLabel.Name = "HostLabel";
            this.PortLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.PortLabel.Name = "PortLabel";
            this.DatabaseLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.DatabaseLabel.Name = "DatabaseLabel";
            this.offlineSaveEnabledBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.offlineSaveEnabledBox.Name = "offlineSaveEnabledBox";
            this.offlineReadEnabledBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.offlineReadEnabledBox.Name = "offlineReadEnabledBox";
            this.BrowseSaveButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BrowseSaveButton.Name = "BrowseSaveButton";
            this.offlineSaveLocationText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.offlineSaveLocationText.Name = "offlineSaveLocationText";
            this.BrowseReadButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BrowseReadButton.Name = "BrowseReadButton";
            this.offlineReadLocationText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.offlineReadLocationText.Name = "offlineReadLocationText";
            this.GeneralBoolSecondCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.GeneralBoolSecondCheck.Name = "GeneralBoolSecondCheck";
            this.OfflineInfoLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.OfflineInfoLabel.Name = "OfflineInfoLabel";
            this.OtherCheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.OtherCheckBoxes.Name = "OtherCheckBoxes";
            this.ImportOfflineButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ImportOfflineButton.Name = "ImportOfflineButton";
            this.ExportOfflineButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ExportOfflineButton.Name = "ExportOfflineButton";
            this.SyncOfflineButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.SyncOfflineButton.Name = "SyncOfflineButton";
            this.ClearOfflineButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ClearOfflineButton.Name = "ClearOfflineButton";
            this.NetworkDongleBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.NetworkDongleBox.Name = "NetworkDongleBox";
            this.NetworkDongleServerIpInput = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.NetworkDongleServerIpInput.Name = "NetworkDongleServerIpInput";
            this.UnifiedCostPriceCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.UnifiedCostPriceCombo.Name = "UnifiedCostPriceCombo";
            this.optionCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.optionCombo.Name = "optionCombo";
            this.changeButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.changeButton.Name = "changeButton";
            this.TaxRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.TaxRadio.Name = "TaxRadio";
            this.ELplioty6Xy = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.ELplioty6Xy.Name = "ELplioty6Xy";
            this.SuspendLayout();
            //
            // navigationBar: the page toggles
            //
            this.navigationBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationBar.Controls.AddRange(new System.Windows.Forms.Control[] { this.ELplioty6Xy, this.accessToggleFive, this.accessToggleTwo, this.accessToggleOne, this.accessToggleFour, this.ReportToggle, this.accessToggleThree, this.TreeToggle, this.ColumnToggle, this.LocalCacheToggle });
            this.OkButton.Click += new System.EventHandler(this.OnSaveClick);
            //
            // FrmOptions
            //
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ShortDateFormatCombo, this.LockEnabledBox, this.PrintingTypeImageTypeCombo, this.AgentFingerFieldCombo, this.CashboxPortInput, this.NotAutoSearchOnOpenBox,
                this.UseNetworkDongleBox, this.CancelButton, this.OkButton, this.GeneralGroup, this.FirstSeparator, this.DisplayGroup,
                this.InputBoxValuesDecimals, this.QuantityDecimalsBox, this.SecondSeparator, this.NetworkGroup, this.ThirdSeparator, this.FourthSeparator,
                this.ApiGroup, this.AllowItemsNameRepetitionBox, this.DatabaseFileNameText, this.OpenWithoutDongleBox, this.DatabaseBrowseButton, this.FormImageData,
                this.BalanceBarcodeLabel, this.BalanceBarcodePrefixBox, this.ProgramMessagesGrid, this.CloseDateInput, this.StartDate, this.DateRangeGroup,
                this.StartDateLabel, this.BarcodeLength, this.DaysLabel, this.BarcodeStart, this.BarcodeLabel, this.TotalPriceDecimal,
                this.TotalPriceLength, this.TotalPriceStart, this.PriceDecimal, this.PriceLength, this.PriceStart, this.QuantityDecimal,
                this.QuantityLength, this.QuantityStart, this.DateFormatCombo, this.CalendarCombo, this.DateTypeCombo, this.LockDate,
                this.RateDecimalsBox, this.OptionsGroup, this.LockDaysCount, this.LockDateBox, this.MainLanguageCombo, this.PaymentGroup,
                this.CardImageTypeCombo, this.CardLayoutCombo, this.FolderTextBox, this.BrowseFolderButton, this.FifthSeparator, this.ExtraOptionCombo,
                this.SixthSeparator, this.ReportGroup, this.CustomerInterfacePortInput, this.CustomerInterfaceRateInput, this.DevicesGrid, this.ReportLabel,
                this.SeventhSeparator, this.TreeGroup, this.MainTreeView, this.CollectRealValuesBox, this.ExpandAllButton, this.LocalUpdateLocationInput,
                this.StopAutoUpdateBox, this.SubmitButton, this.ReportHeaderFirstPageCheck, this.EighthSeparator, this.ExportGroup, this.ImportGroup,
                this.ExportCsvRadio, this.ExportXmlRadio, this.ExportPdfRadio, this.ExportLabel, this.EnableAllCheck, this.ExportExcelRadio,
                this.ExportPathLabel, this.UserLabel, this.PasswordLabel, this.ServerLabel, this.GeneralBoolThirdCheck, this.GeneralTextFirst,
                this.MainSplitter, this.SplitLabel, this.SecondaryTreeView, this.NavigationLabel, this.optionCheckBox, this.GeneralBoolFirstCheck,
                this.PinLabel, this.PinRadio, this.CategoryCheckBoxes, this.ColumnLabel, this.ClearColumnsButton, this.DatabaseNameText,
                this.NinthSeparator, this.ColumnGroup, this.TabPages, this.FirstTabPage, this.SecondTabPage, this.ExtraFieldsGridOne,
                this.ExtraFieldsGridTwo, this.AddButton, this.RemoveButton, this.DefaultTradingAccountSearch, this.ItemSearchLabel, this.DefaultBalanceSheetAccountSearch,
                this.CustomerSearchLabel, this.DefaultRoundingInput, this.CustomerLimitLabel, this.LanguageExceptionsGrid, this.BtOpenCash, this.PrintButton,
                this.PreviewButton, this.ProgramMessagesCheck, this.TenthSeparator, this.OfflineGroup, this.cardGrid, this.FinanceIsYearBox,
                this.CardTypesGrid, this.OfflineLabel, this.ResetButton, this.CompactBarcodePrefixBox, this.TimeoutLabel, this.CompactBarcodeValueBox,
                this.RetryLabel, this.CompactBarcodeKeyBox, this.GeneralTextSecond, this.GeneralTextThird, this.GeneralOptionCheck, this.ValuesFormatBox,
                this.RateFormatBox, this.QuantityFormatBox, this.HostLabel, this.PortLabel, this.DatabaseLabel, this.offlineSaveEnabledBox,
                this.offlineReadEnabledBox, this.BrowseSaveButton, this.offlineSaveLocationText, this.BrowseReadButton, this.offlineReadLocationText, this.GeneralBoolSecondCheck,
                this.OfflineInfoLabel, this.OtherCheckBoxes, this.ImportOfflineButton, this.ExportOfflineButton, this.SyncOfflineButton, this.ClearOfflineButton,
                this.NetworkDongleBox, this.NetworkDongleServerIpInput, this.UnifiedCostPriceCombo, this.optionCombo, this.changeButton, this.TaxRadio,
                this.navigationBar });
            this.Name = "FrmOptions";
            this.Load += new System.EventHandler(this.HandleFormLoad);
            this.FormWillBeLoad += new System.EventHandler(this.LoadOptionLists);
            this.ResumeLayout(false);
        }
    }
}
