/*
 * Declares the state of FrmMain, the main window deriving from MnForm. It holds theme objects, a
 * list of tracked controls, one cached form reference, a static activity hook, and a large set of
 * ribbon, status bar, label, panel and grid-style fields. No declaration has an initializer, so
 * every reference field is null and SelectedStyleIndex is 0 until code assigns them. Public fields
 * can be read or replaced by any code that holds the form, while private ones are reachable only
 * from FrmMain itself.
 */
namespace Dalratra
{
    #region ......::::::[# مكتبات ثابتة #]::::::......
    using Dalratra.Classes;
    using Dalratra.Forms.MainForms;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Dalratra.Controls.EnterData;
    using Dalratra.Controls.GenaralControls;
    using Dalratra.Controls.Ribbon;
    using Elegant.Ui;
    using gma.System.Windows;
    #endregion
    public partial class FrmMain : MnForm
    {
        /// <summary>
        /// Starts at 0 because it has no initializer. Nothing here limits its range, so code that
        /// reads it cannot assume a valid value unless something has set one first.
        /// </summary>
        private int SelectedStyleIndex;
        /// <summary>
        /// The nine Theme fields that start here all share one type from the
        /// Elegant.Ui.Samples.ControlsSample namespace. Each is a separate reference that stays
        /// null until assigned, so reading a member of one before it is set throws
        /// NullReferenceException.
        /// </summary>
        private Elegant.Ui.Samples.ControlsSample.Theme mainTheme;
        private Elegant.Ui.Samples.ControlsSample.Theme accentTheme;
        private Elegant.Ui.Samples.ControlsSample.Theme office2007SilverTheme;
        private Elegant.Ui.Samples.ControlsSample.Theme headerTheme;
        private Elegant.Ui.Samples.ControlsSample.Theme blue32x32Theme;
        private Elegant.Ui.Samples.ControlsSample.Theme black32x32Theme;
        private Elegant.Ui.Samples.ControlsSample.Theme ribbonTheme;
        private Elegant.Ui.Samples.ControlsSample.Theme buttonTheme;
        private Elegant.Ui.Samples.ControlsSample.Theme systemTheme;
        /// <summary>
        /// This calendar is public, so code outside FrmMain can reach it directly. That makes its
        /// name and type part of the form's outward surface.
        /// </summary>
        public System.Windows.Forms.MonthCalendar calendar;
        /// <summary>
        /// The list is not constructed here. Calling Add or iterating before a List instance is
        /// assigned throws NullReferenceException. Once it is assigned, List allows duplicates, so
        /// adding the same control twice stores it twice.
        /// </summary>
        private List<System.Windows.Forms.Control> trackedControls;
        /// <summary>
        /// Holds at most one Form reference at a time. Assigning a new form replaces the earlier
        /// one, and the field can be null.
        /// </summary>
        private System.Windows.Forms.Form activeFormCache;
        /// <summary>
        /// Static, so a single hook is shared by every FrmMain instance. Assigning it from one
        /// instance replaces it for all others, and it stays set after an instance goes away unless
        /// code clears it.
        /// </summary>
        private static UserActivityHook activityHook;
        /// <summary>
        /// An IContainer from System.ComponentModel. Its interface lets it hold components as a
        /// group and dispose of them together.
        /// </summary>
        private IContainer components;
        private FormFrameSkinner frameSkinner;
        private ObdavoRibbonGroup fileGroup;
        /// <summary>
        /// The application menu is public, unlike the file group, drop-down and popup declared
        /// around it. Outside code can therefore reach it directly.
        /// </summary>
        public ObdavoApplicationMenu AppMenu;
        private ObdavoRibbonDropDown fileDropDown;
        private ObdavoApplicationMenuRightPanePopupMenu fileMenuPopup;
        private ObdavoButton fileMenuButton;
        /// <summary>
        /// RbMain is the only field typed ObdavoRibbon. The ribbon tab pages, groups and buttons
        /// below are separate fields with no link to it in these declarations.
        /// </summary>
        public ObdavoRibbon RbMain;
        private ObdavoRibbonGroup mainGroup;
        /// <summary>
        /// BTNew is one of a few public ObdavoButton fields. Most buttons in this class are
        /// private, and these public ones are the only buttons outside code can reach through the
        /// form.
        /// </summary>
        public ObdavoButton BTNew;
        /// <summary>
        /// CmbWindowsType and CmbStyle, declared two lines apart, both use the EnterComboData type
        /// and are both public.
        /// </summary>
        public EnterComboData CmbWindowsType;
        public ObdavoButton RbtClose;
        public EnterComboData CmbStyle;
        private ObdavoRibbonGroup editGroup;
        private ObdavoButton editButton;
        private ObdavoRibbonTabPage TabSetup;
        private ObdavoRibbonGroup viewGroup;
        private ObdavoButton printButton;
        private ObdavoButton saveButton;
        private ObdavoButton exportButton;
        private ObdavoButton importButton;
        private ObdavoButton searchButton;
        private ObdavoButton refreshButton;
        private ObdavoRibbonGroup reportsGroup;
        private ObdavoButton reportsButton;
        /// <summary>
        /// GrpBills is the first of many public ribbon groups, such as GrBonds, GrPOS, GrTransfers
        /// and GrManufacturing. They are spread among private groups, and only the access modifier
        /// on each line tells the two kinds apart. Changing a public group's name or type changes
        /// what outside code sees.
        /// </summary>
        public ObdavoRibbonGroup GrpBills;
        private ObdavoRibbonTabPage contextTab;
        /// <summary>
        /// CTGRqUpdate is the only contextual tab group field. It is public, while the tab page and
        /// update group declared next to it are private.
        /// </summary>
        public ObdavoRibbonContextualTabGroup CTGRqUpdate;
        private ObdavoRibbonGroup updateGroup;
        private ObdavoButton updateButton;
        /// <summary>
        /// RbTpOptions and RdReports start the public ribbon tab pages. Others appear further down,
        /// such as RbMainPage, TbGym, RbTools, TbHr and RbCustomize, while TabSetup, TabReports,
        /// TabCustomers, TabInventory and TabSales stay private.
        /// </summary>
        public ObdavoRibbonTabPage RbTpOptions;
        public ObdavoRibbonTabPage RdReports;
        private ObdavoRibbonGroup settingsGroup;
        private ObdavoButton settingsButton;
        public ObdavoRibbonGroup GrBonds;
        private ObdavoRibbonGroup ledgerGroup;
        private ObdavoButton ledgerButton;
        /// <summary>
        /// Unlike the other right-pane popup menus, this one is public and keeps a numbered name.
        /// </summary>
        public ObdavoApplicationMenuRightPanePopupMenu applicationMenuRightPanePopupMenu1;
        private ObdavoButton archiveButton;
        private ObdavoButton deleteButton;
        public ObdavoRibbonDropDown BtTools;
        private ObdavoApplicationMenuRightPanePopupMenu toolsMenuPopup;
        private ObdavoButton toolsButton;
        private ObdavoRibbonTabPage TabReports;
        private ObdavoRibbonGroup adminGroup;
        /// <summary>
        /// The status bar is declared with a notifications area, a controls area and several panes.
        /// The user pane is declared much further down, and none of these declarations link the
        /// panes to the bar.
        /// </summary>
        private ObdavoStatusBar mainStatusBar;
        private StatusBarNotificationsArea statusNotifications;
        private StatusBarPane statusPane;
        private StatusBarControlsArea statusControls;
        private StatusBarPane statusClockPane;
        /// <summary>
        /// Lpdng is public. Other public Elegant.Ui labels follow later: LpVrsn, LplDb and LpUsr.
        /// </summary>
        public Elegant.Ui.Label Lpdng;
        private ObdavoRibbonGroup accountGroup;
        private ObdavoButton accountButton;
        private ObdavoButton logoutButton;
        private ObdavoButton loginButton;
        public ObdavoRibbonTabPage RbMainPage;
        private ObdavoButton helpButton;
        private ObdavoButton aboutButton;
        private ObdavoRibbonGroup GrToggleGroup;
        private ObdavoRibbonGroup infoGroup;
        private ObdavoButton BtnToggle;
        /// <summary>
        /// The two cell styles and the column header style come from TenTec.Windows.iGridLib. They
        /// are style objects only; none of these fields is a grid itself.
        /// </summary>
        private TenTec.Windows.iGridLib.iGCellStyle cellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle headerStyle;
        private TenTec.Windows.iGridLib.iGCellStyle alternateCellStyle;
        /// <summary>
        /// The top panel, text box, drop-down and three buttons here use Elegant.Ui types directly
        /// instead of the Obdavo wrappers used elsewhere. Among them only panel2 is public.
        /// </summary>
        private Elegant.Ui.Panel topPanel;
        private Elegant.Ui.TextBox dateTextBox;
        private Elegant.Ui.DropDown filterDropDown;
        public Elegant.Ui.Panel panel2;
        private Elegant.Ui.Button okButton;
        private Elegant.Ui.Button cancelButton;
        private Elegant.Ui.Button applyButton;
        private ObdavoButton clearButton;
        private ObdavoButton findButton;
        /// <summary>
        /// TxPrBalance is a public ObdavoTextBox, so outside code can read or set it through the
        /// form.
        /// </summary>
        public ObdavoTextBox TxPrBalance;
        /// <summary>
        /// A plain Elegant.Ui.PopupMenu, unlike the ObdavoApplicationMenuRightPanePopupMenu fields
        /// used for the file, tools, currency, export, import and view menus.
        /// </summary>
        private Elegant.Ui.PopupMenu calendarPopup;
        private ObdavoRibbonGroup balanceGroup;
        private ObdavoButton balanceButton;
        private ObdavoRibbonGroup paymentsGroup;
        private ObdavoButton paymentButton;
        private ObdavoButton refundButton;
        private ObdavoButton voidButton;
        private ObdavoButton printReceiptButton;
        private ObdavoButton emailButton;
        private ObdavoRibbonGroup customersGroup;
        private ObdavoButton customerAddButton;
        private ObdavoButton customerEditButton;
        private ObdavoButton customerDeleteButton;
        private ObdavoButton customerSearchButton;
        private ObdavoButton customerListButton;
        private ObdavoButton customerNotesButton;
        private ObdavoRibbonGroup stockGroup;
        private ObdavoButton stockAddButton;
        private ObdavoButton stockEditButton;
        private ObdavoButton stockCountButton;
        private ObdavoButton stockReportButton;
        private ObdavoRibbonGroup productsGroup;
        private ObdavoButton productButton;
        public ObdavoRibbonGroup TbNotes;
        private ObdavoButton notesButton;
        public ObdavoRibbonGroup RdCustomButtons;
        private ObdavoButton customButton;
        private ObdavoRibbonGroup salesGroup;
        public ObdavoRibbonGroup GrPOS;
        private ObdavoRibbonGroup discountGroup;
        private ObdavoButton discountAddButton;
        private ObdavoButton discountEditButton;
        private ObdavoButton discountRemoveButton;
        private ObdavoButton discountApplyButton;
        private ObdavoRibbonDropDown currencyDropDown;
        private ObdavoApplicationMenuRightPanePopupMenu currencyMenuPopup;
        private ObdavoButton currencyAddButton;
        private ObdavoButton currencyEditButton;
        private ObdavoButton currencyRateButton;
        private ObdavoButton currencyConvertButton;
        private ObdavoRibbonGroup taxGroup;
        private ObdavoRibbonGroup taxRatesGroup;
        private ObdavoButton taxAddButton;
        private ObdavoButton taxEditButton;
        private ObdavoButton taxDeleteButton;
        private ObdavoButton taxReportButton;
        private ObdavoButton taxCalcButton;
        private ObdavoButton taxExportButton;
        private ObdavoButton taxImportButton;
        /// <summary>
        /// obdavoPanel1 is a public ObdavoPanel, separate from the Elegant.Ui panels declared
        /// earlier.
        /// </summary>
        public ObdavoPanel obdavoPanel1;
        private ObdavoButton taxSettingsButton;
        private ObdavoApplicationMenuRightPanePopupMenu exportMenuPopup;
        private ObdavoApplicationMenuRightPanePopupMenu importMenuPopup;
        /// <summary>
        /// Four Separator fields are declared together here, and a fifth, viewSeparator, follows
        /// with the view drop-down.
        /// </summary>
        private Separator topSeparator;
        private Separator middleSeparator;
        private Separator lowerSeparator;
        private Separator bottomSeparator;
        private ObdavoRibbonDropDown viewDropDown;
        private ObdavoApplicationMenuRightPanePopupMenu viewMenuPopup;
        private Separator viewSeparator;
        private ObdavoButton viewZoomButton;
        private ObdavoRibbonGroup windowGroup;
        private ObdavoRibbonGroup windowLayoutGroup;
        private ObdavoButton windowCascadeButton;
        private ObdavoButton windowTileButton;
        private ObdavoButton windowCloseAllButton;
        private ObdavoButton windowMinimizeButton;
        private ObdavoButton windowMaximizeButton;
        private ObdavoButton windowRestoreButton;
        private ObdavoButton windowSwitchButton;
        private ObdavoButton helpContentsButton;
        private ObdavoButton helpIndexButton;
        private ObdavoButton helpSearchButton;
        private ObdavoButton helpUpdatesButton;
        private ObdavoButton helpLicenseButton;
        private ObdavoButton helpSupportButton;
        private ObdavoButton helpFeedbackButton;
        private ObdavoButton helpTutorialButton;
        private ObdavoRibbonGroup databaseGroup;
        private ObdavoButton databaseBackupButton;
        private ObdavoButton databaseRestoreButton;
        private ObdavoButton databaseCompactButton;
        private ObdavoButton databaseCheckButton;
        /// <summary>
        /// LpVrsn is another public label. Like Lpdng, LplDb and LpUsr, it can be read or set from
        /// outside the form.
        /// </summary>
        public Elegant.Ui.Label LpVrsn;
        private ObdavoButton usersButton;
        private ObdavoRibbonGroup loginGroup;
        private ObdavoButton logoutAllButton;
        public ObdavoRibbonGroup TbContracts;
        private ObdavoButton passwordButton;
        private ObdavoRibbonGroup contractsGroup;
        private ObdavoButton contractAddButton;
        private ObdavoButton contractEditButton;
        private ObdavoButton contractDeleteButton;
        private ObdavoRibbonGroup payrollGroup;
        private ObdavoButton payrollRunButton;
        private ObdavoRibbonGroup payrollReportsGroup;
        private ObdavoButton payrollExportButton;
        /// <summary>
        /// MnPic is a public System.Windows.Forms.PictureBox, the only picture box field in the
        /// class.
        /// </summary>
        public System.Windows.Forms.PictureBox MnPic;
        private ObdavoRibbonTabPage TabCustomers;
        private ObdavoButton scheduleAddButton;
        private ObdavoButton scheduleEditButton;
        public ObdavoRibbonGroup RbManufatureBills;
        private ObdavoButton scheduleDeleteButton;
        public ObdavoRibbonGroup GrCustomize;
        private ObdavoButton scheduleViewButton;
        /// <summary>
        /// formMainSearch1 holds a FormMainSearch and is public, so outside code can reach the
        /// search component through the form.
        /// </summary>
        public FormMainSearch formMainSearch1;
        public Elegant.Ui.Label LplDb;
        private ObdavoRibbonGroup importGroup;
        private ObdavoButton importCsvButton;
        private ObdavoButton importExcelButton;
        private ObdavoButton importXmlButton;
        private ObdavoButton importSqlButton;
        /// <summary>
        /// MnuEmport_Export is a public ribbon drop-down, and its name is used exactly as written.
        /// </summary>
        public ObdavoRibbonDropDown MnuEmport_Export;
        public ObdavoRibbonTabPage TbGym;
        private ObdavoButton gymMembersButton;
        private ObdavoButton gymClassesButton;
        private ObdavoButton gymTrainersButton;
        private ObdavoButton gymPlansButton;
        public ObdavoRibbonTabPage RdIndexes;
        public ObdavoRibbonTabPage RbEntries;
        public ObdavoRibbonTabPage RbBills;
        private ObdavoButton indexAddButton;
        private ObdavoButton indexEditButton;
        private ObdavoButton indexDeleteButton;
        private ObdavoRibbonTabPage TabInventory;
        private ObdavoRibbonGroup calendarGroup;
        private ObdavoButton calendarAddButton;
        private ObdavoButton calendarEditButton;
        private ObdavoButton calendarDeleteButton;
        private ObdavoButton calendarTodayButton;
        public ObdavoRibbonGroup RbBorrow;
        private ObdavoRibbonGroup loansGroup;
        private ObdavoButton loanIssueButton;
        public ObdavoRibbonGroup GrTransfers;
        private ObdavoRibbonGroup transferGroup;
        private ObdavoButton pic001Button;
        private ObdavoButton transferApproveButton;
        private ObdavoButton transferCancelButton;
        private ObdavoButton transferHistoryButton;
        private ObdavoButton transferPrintButton;
        public ObdavoRibbonGroup GrAssetsBills;
        private ObdavoButton assetAddButton;
        private ObdavoButton assetEditButton;
        private ObdavoRibbonGroup assetsGroup;
        private ObdavoButton assetRegisterButton;
        private ObdavoButton assetDisposeButton;
        private ObdavoButton assetDepreciationButton;
        private ObdavoButton assetTransferButton;
        public ObdavoRibbonGroup GrAttendance;
        private ObdavoButton attendanceButton;
        public ObdavoRibbonGroup GrCustomOperations;
        public ObdavoRibbonGroup GrServicesBills;
        /// <summary>
        /// This user pane belongs with the status bar fields declared earlier. LpUsr, declared
        /// next, is a public label.
        /// </summary>
        private StatusBarPane statusUserPane;
        public Elegant.Ui.Label LpUsr;
        private ObdavoButton profileButton;
        private ObdavoButton changeUserButton;
        private ObdavoButton sessionTimeoutButton;
        private ObdavoButton sessionLockButton;
        private ObdavoButton sessionLogButton;
        private ObdavoButton sessionResetButton;
        private ObdavoButton sessionExportButton;
        private ObdavoButton sessionInfoButton;
        public ObdavoRibbonGroup GrCustomReports;
        private ObdavoButton customReportButton;
        private ObdavoRibbonGroup messagesGroup;
        private ObdavoButton messageInboxButton;
        private ObdavoButton messageSentButton;
        private ObdavoButton messageDraftButton;
        private ObdavoButton messageComposeButton;
        private ObdavoButton messageReplyButton;
        private ObdavoButton messageForwardButton;
        private ObdavoButton messageDeleteButton;
        private ObdavoButton messageArchiveButton;
        private ObdavoButton messageFlagButton;
        private ObdavoButton messageMarkReadButton;
        public ObdavoRibbonGroup GrCustomMessages;
        private ObdavoButton dataImportButton;
        private ObdavoButton dataExportButton;
        private ObdavoButton dataBackupButton;
        private ObdavoButton dataPurgeButton;
        public ObdavoRibbonGroup GrDataSittings;
        private ObdavoButton dataSettingsButton;
        private ObdavoRibbonGroup securityGroup;
        private ObdavoButton securityRoleButton;
        private ObdavoButton securityPermissionButton;
        private ObdavoButton securityAuditButton;
        private ObdavoButton securityLockButton;
        private ObdavoButton securityPasswordButton;
        private ObdavoButton securityUnlockButton;
        private ObdavoButton dateTodayButton;
        private ObdavoButton datePickerButton;
        private ObdavoButton dateRangeButton;
        private ObdavoButton dateFiscalButton;
        private ObdavoButton dateResetButton;
        public ObdavoRibbonGroup GrDateGroup;
        public ObdavoRibbonTabPage RbTools;
        /// <summary>
        /// BtChangePass is a public button, while the nearby passwordResetButton is private.
        /// </summary>
        public ObdavoButton BtChangePass;
        private ObdavoButton passwordResetButton;
        private ObdavoButton salarySlipButton;
        private ObdavoButton salaryPrintButton;
        public ObdavoRibbonGroup GrSalarySlips;
        private ObdavoButton salaryApproveButton;
        private ObdavoButton salaryPayButton;
        private ObdavoButton salaryHistoryButton;
        private ObdavoButton salaryArchiveButton;
        public ObdavoRibbonGroup GrCutomizeEdit;
        /// <summary>
        /// BtCallsSensor is public, while the sensor log and settings buttons declared next to it
        /// are private.
        /// </summary>
        public ObdavoButton BtCallsSensor;
        private ObdavoButton sensorLogButton;
        private ObdavoButton sensorSettingsButton;
        public ObdavoRibbonGroup GrWorkFlows;
        private ObdavoButton workflowStartButton;
        private ObdavoButton workflowStopButton;
        private ObdavoButton workflowEditButton;
        private ObdavoButton workflowDeleteButton;
        private ObdavoButton workflowStatusButton;
        public ObdavoRibbonGroup GrFullAttendance;
        /// <summary>
        /// Documents, Reports and Bills are SpDropDown fields. This type differs from
        /// ObdavoRibbonDropDown, and the Parties, Language and MasterData drop-downs declared
        /// further down use the same type.
        /// </summary>
        private SpDropDown DocumentsDropDown;
        private SpDropDown ReportsDropDown;
        private SpDropDown BillsDropDown;
        private ObdavoButton expenseDistributeButton;
        public ObdavoRibbonGroup RbExpensesDistribution;
        private ObdavoButton expenseAllocateButton;
        /// <summary>
        /// DrpTemplates is a public ObdavoRibbonDropDown. Only one template button,
        /// templateApplyButton, is declared after it.
        /// </summary>
        public ObdavoRibbonDropDown DrpTemplates;
        private ObdavoButton templateApplyButton;
        private ObdavoRibbonTabPage TabSales;
        private ObdavoRibbonGroup formsGroup;
        private ObdavoButton formsOpenButton;
        private ObdavoRibbonGroup formsDesignGroup;
        private ObdavoButton formsNewButton;
        private ObdavoButton formsSaveButton;
        public ObdavoRibbonGroup GrCHrForms;
        private ObdavoRibbonGroup guidesGroup;
        private SpDropDown PartiesDropDown;
        private SpDropDown LanguageDropDown;
        public ObdavoRibbonGroup GrGuides;
        private ObdavoButton guideOpenButton;
        private ObdavoButton guideSearchButton;
        private SpDropDown MasterDataDropDown;
        private ObdavoButton guidePrintButton;
        /// <summary>
        /// BtBackupDatabase is public, while backupDropDown and the databaseBackupButton declared
        /// earlier are private. They are three separate fields.
        /// </summary>
        public ObdavoButton BtBackupDatabase;
        private ObdavoRibbonDropDown backupDropDown;
        /// <summary>
        /// TbHr and RbCustomize are the last public tab pages declared. GrManufacturing, a public
        /// group, follows them together with its private button.
        /// </summary>
        public ObdavoRibbonTabPage TbHr;
        public ObdavoRibbonTabPage RbCustomize;
        public ObdavoRibbonGroup GrManufacturing;
        private ObdavoButton manufacturingButton;
    }
}
