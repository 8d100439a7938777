using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
namespace Dalratra.Forms.Inherits
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;


    using global::Dalratra.Controls.EnterData;
    using global::Dalratra.Controls.EnterDataXtra;
    using global::Dalratra.Controls.EnterDataXtra.RelatedClasses;
    using global::Dalratra.Controls.Explorer;
    using global::Dalratra.Controls.ForProgram;
    using global::Dalratra.Controls.Ribbon;
    using global::Dalratra.Controls.VSControls;

    using global::Dalratra.Controls.CYDETOR.CompatibleWithProgram;
    using global::Dalratra.Classes;

    using global::Dalratra.Forms.Reports;

    using global::Dalratra.Controls.Forms;
    using global::Dalratra.Controls.ViewData;

    using global::Dalratra.Controls.Report.ForFastReport;

    using Elegant.Ui;

    using ButtonElegant = global::Elegant.Ui.Button;
    using SeparatorElegant = global::Elegant.Ui.Separator;
    using TextBoxElegant = global::Elegant.Ui.TextBox;
    using LabelElegant = global::Elegant.Ui.Label;
    using ProgressBarElegant = global::Elegant.Ui.ProgressBar;

    [DefaultEvent("FormReady")]
    public partial class FinalReport : XtraForm
    {
        private IContainer components = null;
        public ObdavoRibbonTabPage TbReport;
        private ObdavoRibbonGroup FirstRibbonGroup;
        private ObdavoRibbonTabPage mainTabPage;
        private ObdavoRibbonGroup SecondRibbonGroup;
        public ObdavoRibbonGroup RgRefresh;
        public ObdavoRibbonGroup obdavoRibbonGroup2;
        public ObdavoRibbonGroup obdavoRibbonGroup3;
        private FormFrameSkinner frameSkinner;
        public XtrAnderControl TbConditions;
        public ObdavoRibbonGroup RgExtra;
        public ObdavoRibbonGroup GrSettings;
        public XtrAnderControl TbMoreOptions;
        public XtrAnderControl TbConsts;
        public XtrAnderControl GrOthers;
        internal XtrAnderControl DynamicBondsExpander;
        internal XtrAnderControl DateRangeControl;
        internal XtrTabPanel TabPanel;
        internal XtrAnderControl AdvancedPanel;
        public StyledCheckBoxes ChkFields;
        internal StyledCheckBoxes BillSourceCheckBoxes;
        public ObdavoGroupBox OptionsGroup;
        public ObdavoGroupBox GrExlExport;
        public StyledCheckBoxes ChkPrintOptions;
        private ObdavoApplicationMenu appMenu;
        private ObdavoRibbonTabPage SettingsTab;
        private ObdavoRibbonTabPage OutputTab;
        private ObdavoRibbonTabPage CustomizeTab;
        private ObdavoRibbonTabPage ExportTab;
        private ObdavoRibbonTabPage ArchiveTab;
        private ObdavoRibbonDropDown ribbonDropDown;
        private ObdavoApplicationMenuRightPanePopupMenu applicationMenuPopup;
        private ObdavoButton PrimaryRibbonButton;
        private ObdavoButton SecondaryRibbonButton;
        private ObdavoRibbonGroup OutputGroup;
        private ObdavoButton OutputButton;
        private XtrDataCombo SelectionCombo;
        private ObdavoButton AddButton;
        private ObdavoButton RemoveButton;
        private ObdavoButton EditButton;
        private EnterComboData FilterComboInput;
        private ObdavoButton ApplyButton2;
        private ObdavoButton ColumnsButton;
        public ObdavoRibbonGroup obdavoRibbonGroup4;
        public ObdavoGroupBox GrpCustomize;
        private ObdavoButton ExportButton;
        private ObdavoButton CustomizeButton;
        private ObdavoGroupBox ColumnsBox;
        public ObdavoRibbonGroup obdavoRibbonGroup5;
        public ObdavoRibbonGroup obdavoRibbonGroup6;
        private ObdavoButton PrintPreviewButton;
        private ObdavoButton ExportDocButton;
        public FastPreview Preview;
        private SeparatorElegant separator;
        private ButtonElegant ActionButton;
        private ObdavoPanel MainPanel;
        private XtrAnderControlList ConditionList;
        private XtrAnderControl FieldsTab;
        private ObdavoPanel LeftPanel;
        private ObdavoPanel RightPanel;
        private ObdavoButton RefreshButton;
        internal StyledCheckBoxes CheckBoxes;
        internal ObdavoReportGrid ReportGrid;
        internal XtrDataNumber AmountField;
        internal XtrSearchData CurrencySearch2;
        internal XtrDataDate FromDate2;
        internal XtrDataDate ClosingDate;
        private ObdavoButton ZoomInButton;
        private XtrEnterDataGrid DataGrid;
        private ObdavoButton ZoomOutButton;
        private XtrSearchData SearchDataInput;
        private ObdavoButton FitButton;
        private XtrDataCombo DataCombo;
        private ObdavoTranparentPanel BackgroundPanel;
        private ButtonElegant ConfirmButton;
        private ButtonElegant CancelButton;
        private EnterComboData ComboInput;
        private EnterTextData NotesText;
        protected ObdavoPrintReportView PrintView;
        private ObdavoButton MarginButton;
        private ObdavoButton OrientationButton;
        private ObdavoButton PageButton;
        private ObdavoRibbon MainRibbon;
        internal XtrDataCombo SortCombo;
        internal ObdavoPanel BottomPanel2;
        private TransparentButton NextPageButton;
        private ObdavoNumeric PageNumber;
        private TextBoxElegant PageTextBox;
        internal XtrCheckBox LandscapeCheckBox;
        private ObdavoTranparentPanel BottomPanel;
        private Dalratra.Classes.TowStringsValueCollection StringValueList;
        private TransparentButton HiddenButton;
        private ObdavoNumeric EndNumeric;
        private ObdavoStatusBar StatusBar;
        private StatusBarNotificationsArea NotificationsArea;
        private StatusBarPane StatusPane;
        private StatusBarControlsArea StatusControlsArea;
        private StatusBarPane ProgressStatusPane;
        public LabelElegant InfoLabel;
        internal ObdavoButton SearchButton;
        private SpBoolean BooleanOption;
        internal List<TowStringsValue> StringValues;
        private EventHandler FormReadyHandler;
        private EventHandler RefreshHandler;
        public int LoadCurrenId = 0;
        public string LoadCurrentGuide = Guid.NewGuid().ToString();
        private System.Threading.Thread LoadThread;
        private bool IsLoading = false;
        private EventHandler ClearHandler;
        private EventHandler ActivatedHandler;
        private System.ComponentModel.CancelEventHandler ClosingCancelHandler;
        private bool IsPrinting = false;
        private bool IsExporting = false;
        internal bool IsDirty = false;
        private string SelectedGuide = "";
        private EventHandler SelectionChangedHandler;
        private ObdavoButton ReloadButton;
        private string PrintTitle = "Y";
        private string PrintFooter = "";
        private string CurrentFilter = "";
        private bool IsFiltered = false;
        public string MyCommand = Ps.spToolbarCommands.Search;

        private bool IsInitialized;
        internal GridTotalsClass GridTotals;
        private Dalratra.Forms.Tools.HTMLPrint.HTMLPreview HtmlPreview;
        private InheritsDalratra.HTMLPrint.PreparePreviewButtons PreviewButtons;
        private ObdavoButton SaveSettingsButton;
        private ObdavoButton LoadSettingsButton;
        private bool AllowOfflineFiles = false;

        private List<string> SelectedColumns;
        private List<FieldDescriptor> ReportRows;
        private bool IsRefreshing;
        private bool IsSaving;
        private bool IsSearching;
        private string SearchText;
        private string FromDate;
        private string ToDate;
        private string SortOrder;
        private string GroupName;
        private string CurrencyCode;
        private string CustomerName;
        private string BillNumber;
        private EventHandler ParameterChangedHandler;
        private BillMovementType MovementType;
        private int OptionIndex;

        private XtrDataCombo OutputCombo;
        public List<string> DefaultNonCheckedBondsTypes;
        public List<string> DefaultNonCheckedBillsTypes;
        private ObdavoTranparentPanel LeftFillPanel;
        private ObdavoTranparentPanel RightFillPanel;
        private ObdavoButton MailButton;
        private XtrDataCombo FieldCombo;
        private ObdavoButton OtherExportButton;
        private ObdavoButton ExcelButton;
        private ObdavoButton WordButton;
        private ObdavoButton ExtraExportButton;

        private ObdavoTranparentPanel TopPanel;
        private XtrAnderControlList OptionsList;
        private ObdavoButton ShowButton;
        private ObdavoButton ApplyButton;
        private ObdavoRibbonGroup ArchiveGroup;
        private ObdavoButton ArchiveButton;
        private XtrDataCombo ArchiveCombo;
        private ObdavoButton RestoreButton;
        private ObdavoButton DeleteButton;
        private ObdavoButton CreateButton;
        private ObdavoButton FifthExportButton;
        private ObdavoButton ImportButton;
        private ObdavoButton ExportListButton;
        private TenTec.Windows.iGridLib.iGCellStyle DataCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle DataHeaderStyle;
        private TenTec.Windows.iGridLib.iGCellStyle TotalCellStyle;
        private ToolStripMenuItem ContextMenuItem;
        internal ProgressBarElegant LoadingProgressBar;
        private Dalratra.Controls.Report.DesignCard.XtrImgButton ImageButton;
        private ButtonElegant SaveButton;
        private ButtonElegant ClearButton;
        private ObdavoButton PreviewButton;
        private ObdavoButton PrintButton;
        private ButtonElegant CloseButton;
        private XtrCheckBox BondsCheckBox;
        private XtrCheckBox ExtraCheckBox;
        private XtrDataText TitleText;
        private XtrDataText SubtitleText;
        private XtrDataText FooterText;
        private Dalratra.Controls.XtraControls.FontColorChanger FontColorHelper;
        private Dalratra.Controls.XtraControls.BackColorChanger BackColorHelper;
        public Dalratra.Classes.StringAndObjectCollection FooterPreviewData = new StringAndObjectCollection();
        private System.Windows.Forms.ToolTip HelpToolTip;
        private XtrCheckBox BillsCheckBox;
        private TenTec.Windows.iGridLib.iGCellStyle ExcelCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle ExcelHeaderStyle;
        private TenTec.Windows.iGridLib.iGCellStyle ExcelTotalStyle;
        private ObdavoTranparentPanel ExcelPanel;
        private ObdavoTranparentPanel ExcelFooterPanel;
        private ObdavoTranparentPanel ExcelHeaderPanel;
        private ObdavoContexMenuStrip ContextMenu;
        private ObdavoToolStripItem ContextToolItem;
        private ObdavoButton ConditionsButton;
        private ObdavoButton FieldsButton;

        private string CurrentReportName;
        internal Dalratra.Forms.Reports.Controls.SpReportConditionBuilder ConditionBuilder;
        private ObdavoTextBox NoteTextBox;
        private Dalratra.Controls.Ribbon.ObdavoLabel NoteLabel;
        private Dalratra.Controls.GenaralControls.SpDropDown ConditionDropDown;
        private XtrNumeric QuantityNumeric;

        private string ReportFileName;
        private bool IsHtmlPreview;
        private EventHandler SearchChangedHandler;
        private CancelEventHandler PreviewingHandler;
        private Nullable<IntAndInt> SelectedRange;

        private int CurrentRowIndex = 0;
        private int HeaderColumn = 0;
        bool IsPreviewVisible = false;
        public TowStringsValue[] ExtraFields;
        internal string[] ColumnHeaders;
        private bool IsAllChecked;

        public Nullable<ReportAccessRules> AccessRules;
        public bool FormLoaded = false;
        BeforeOptionsLoadHandler OptionsLoadHandler;

        DataTable ReportData;
        List<TowStringsValue> ExtraStringItems;

        private XtrGridSearcherClass GridSearcher;

        private System.Windows.Forms.Timer AutoRefreshTimer;
        private System.Windows.Forms.Timer StatusTimer;
        int RetryCount;

        bool IsBusy = false;
        yFastReportViewLoader FastReportLoader;
        internal FastFooterType FastFooter;
        private bool IsClosing;
        System.Windows.Forms.Control FocusedControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
