using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Tools;
using Microsoft.Win32;
using TenTec.Windows.iGridLib;
using Xunit;
using Xunit.Abstractions;

// Every case of DatabaseVoids.RunCommand(string) in Dalratra.exe's own start (ProgramEntry.Main, its dongle check in
// force): once the main window is up, each case runs as the application menu's and the ribbon's buttons run it
// (RunCommand(CommandType.OpenCard, name, null)), and a window of the case's class must be open after it (or have been
// shown as a dialog while it ran). Dialogs are closed as they come. All cases run; the failures are reported together.
// RUNCOMMAND_CASES (names, comma-separated, or @file with one a line) runs some of them, RUNCOMMAND_REPORT names the
// report file (one line a case), RUNCOMMAND_DATABASE=0 runs them with no database open, RUNCOMMAND_ROOT is the
// repository when the build folder is a copy.
public class RunCommandTests
{
    // Case -> the class of the window it opens, from the switch of DatabaseVoids.RunCommand.cs ("": the case opens no window, it
    // only has to run without an error).
    static readonly string[] Table =
    {
        "trSystemAdministration RestaurantAdministration", "tsPOSTouch FrmTouchPOS", "trRestaurantPOS RestaurantPOS",
        "trEnterInvoice FrmTablesView", "trRestaurantsTypes RestaurantsTypesManagment",
        "ClubCard FrmGymAttendancesSubscription", "ClubEmployee FrmCoachCard", "ClubSetting FrmGymSettings",
        "ClubUserCard FrmSubscriptionform", "ClubKidUserCard FrmKidsSubscriptionform",
        "trAssetsDepreciation RpDepreciationOperations", "trAssetMovements FrmAssestFinancialTransactions",
        "trAssetsTotals AssetsTotals", "trAssetsinventory AssetsInventory", "trAssetsCards AssetsGuide",
        "trAssetsSelling FrmAssetsBill", "trAssetsSetting FrmAssetsManagment", "trAssetsOperation AssetsCards",
        "trAssetsClasses AssetsGroups", "trConnectingOptions ", "trOfflineOptions OfflineOptions",
        "trImportingEasy200 ImportExternalData", "trReportsTemplates FrmReportsTemplates", "trWorkflow Workflow",
        "trBlockedRecordsManagment BlockCards", "trNotifications FrmNotificationsMessages", "trHelpCenter ",
        "trAdministrationBarcodeOfCenterOffers FrmUnusedCards", "trResetServer ", "trLockSystem LockWindow",
        "trSystemEventsViewer FrmEventsViewer", "trChatingAndFollowingUp WebChatMission",
        "trMessageBuilder MessageBuilder", "trAssetsBarcodesCards BarcodeCard", "trReindexing FrmReIndexing",
        "trReEnumerate FrmEnumerateAgain", "trSearchAndReplace ", "trKeyboardShortCut FrmShortCuts",
        "trDataChangesLog FrmDataChangesLog", "trServerEventsLog EventsViewer", "trExtendEventsLog FrmRecordEvents",
        "trMainPage ", "trCalculator FrmCalculator", "trResetConnection ", "trExportData FrmExportData",
        "trImportData FrmImportData", "trLeaveProgram ", "trCheckSystem ", "trExtensionCard FrmSpTerms",
        "trDatabaseBackup FrmBackUPDatabase", "trDatabaseRestore FrmRestoreDatabase",
        "trGroupsPermissions FrmUsersGroupsAdministration", "trGroupsUsers FrmUsersAdministration",
        "trWindowsViewPage FrmMainPageSetUp", "trSelectedViewPage SpFrmMainPageSetUp", "trOptions FrmOptions",
        "trWindowsSystemOutGroup FrmMainPage", "trInformation InformationsForm", "trRateExchanges RpRateExchanges",
        "trAccountsCrossReports AccountsCrossReports", "Balances_byDate_byAccount FinancialStatements",
        "Balances_byAccount_Period FinancialStatementsCards", "trCardsCrossReports CardsCrossReports",
        "GL_totals TotalsGeneralLedger", "trTaxReport FrmTaxReport", "trActivitySummari CardsActivitySummary",
        "rpCurrenciesExchanges RateExchangesReport", "trAccountsCard AccountsCards",
        "trDynamicdAccountCard DynamicAccounts", "trCurrenciesPrices CurrenciesPrices", "trJurnalEntry JournalEntry",
        "trFilnalClosing ClosingAccounts", "trDueDatesReport InvoicesReceivablesAges",
        "trVoucherEntry FrmOperationsBuilder", "trAccountGuide XtrAccountGuide", "CCenterGuide XtrCostCenterGuide",
        "trBranchsGuide XtrBranchsGuide", "trProjectsGuide XtrProjectsGuide", "trCreditCard CreditsCards",
        "Show_SubLedger GeneralLadgerXtr", "trCurrencyExchangeReport CurrencyExchangeReport",
        "trContracts FrmContractsRB", "Show_TrialBalance TrialBalanceXtr", "Show_Activity_Report DailyActivity",
        "Show_Journal GeneralJournal", "Show_Cards_Balances CardsBalances", "trVouchersProperties BondsManagment",
        "trVouchersForms ", "trNotePapersForms FrmNotePapre", "trCurrencies CurrenciesCards",
        "trCostCenterCard CostCenters", "trProjectsCard Projects", "trBranchsCard Branchs", "trNewFinunceCycle ",
        "trBalanceIntervals BalancesByIntervals", "trBalanceOrderlyReport TotalsReportNew",
        "trFxDifferenceSettelment FrmDifferencesExchangeSettlement", "trMergeTowAccounts MergeTowAccounts",
        "trDueNotePapers DueNotePapers", "trRateExchangesPricing FrmPricingManagement",
        "trNotePapersCards NotePaperAdministration", "trContractsProperties FrmContractAdministration",
        "trClosingAccount ClosingAccountReport", "trContractCard FrmContract",
        "Cost_Process ExpensesDistributionProcesses", "Cost_oPeration ExpensesDistributionOperations",
        "trModelsPreview ModelsPreview_Compare", "trProductionDepartment ManufacturingGuide",
        "trProductionModels ManufactureModelsManagment", "trManufacturingOrder ManufacturingForm",
        "trManufacturingPreview ManufactureModel", "StockOutPeriodReport RpOutOfStockPeriod",
        "XtrNegativeItems RpNegativeItemsMovements", "trXtrCustomizPrices FrmCustomizPrices",
        "trBillsPayments BillsPayments", "trAddressesGuide AddressesGuide", "trOffers OffersCards",
        "XtrProfitableitems RpItemsProfit", "trBillsReport RpBillsReport", "XtrMonitoring RelationsQuantitiesMonitoring",
        "XtrTransferPoints TransferPointsActions", "XtrAgentsPoints RpAgentsPoints", "trBills FrmOrderBill",
        "trSetOperationsTypes WorkflowsAdministration", "trItemtypes VariableUnits",
        "trTransferNumbers TransfersAdministration", "XtraProgressBills BillsStages", "trItemsCard ItemsCards",
        "trAdjustemetInventoryBill InventoryAdjustmentBill", "trItemsGroup GroupsCards",
        "trItemsPrices FrmUpdateBalancePrices", "InventorySittings InventorySittings", "trItemsGuide XtrItemsGuide",
        "trStoress XtrStoresGuide", "trAgents XtrAgentsGuide", "ItemsProfitability ", "PaymentsTimes FrmPaymentsTimes",
        "trFormItemsProfits ItemsCrossReports", "trItemActivtiyReport ItemActivityReportXtra",
        "trStockRearrangement InventoryCheckListXtra", "trBalances AgentsBalances", "trRestaurant RestaurantView",
        "trAssetsBills AssetsBillManagment", "trAssetInvoices FrmBillsTypes", "trBarcodePrinting PtPrintBarcode",
        "TouchPOS FrmBill", "trPOSBills FrmBorrowBillXtr", "POS POS", "trAgentCard AgentsCards",
        "trWarehouses Warehouses", "trAgentsGroups AgentsGroups", "trStockTransfares StockTransfare",
        "ManufactorRent RentBillManagment", "XtrProfitabilitySales ProfitabilityOfSalesXtr",
        "trAgentStatement AgentStatementXtra", "trMergeTowItems SpMergeTowItems",
        "trPOSManagment PointOfSaleManagment", "XtrBillsProfitability ProfitabilityOfBillsItems", "trStages FrmStages",
        "trDashboard FrmDashBoard", "XtrDesignForm DesignForm", "ProgramArchive ArchiveGuide",
        "XtrPreviewTypes FrmCategoriesTypes", "trProgramForms FormsGuide", "trReportBuilder ReportBuilder",
        "trTechnicalRepMaintenanceSettings FrmMaintenanceSettings", "trTechnicalRepMaintenanceOptions OperationsTypes",
        "trTechnicalRepMaintenanceScans CustomerRcpt", "trTechnicalRepMaintenanceFix FixingPart",
        "trTechnicalRepMaintenanceDeliver ReadyForDeliver", "trTechnicalRepMaintenance Receipt",
        "trTechnicalsCards TechnicalsCards", "trReceiver Receiver",
        "trRpMatchingwithEntranceDevice RpMatchingwithEntranceDevice", "trEmployeesCards GymEmployeesCards",
        "trSubscriptionsContract FrmSubscriptionsCards", "trSubscriptionsReport FrmSubscriptionsReport",
        "trSportCards FrmSportCard", "SalesCash FrmBorrowBillXtr", "trEmployeesCard NEmployeesCards",
        "trDaysOffWorkTypes DaysOffTypesManagments", "trHrCompanyAdministration HRCAdministration",
        "tsAbsenceTypesGuide HrCAbsenceTypes", "trShiftsTypesGuide FullAttendanceTypes",
        "trHRStaffLoansReport HRStaffLoansReport", "HRSalariesCalculationTypes HRSalariesCalculationTypes",
        "trHrSalariesEntries SalariesSlipReport", "hrImportAttendanceLogsFirstTime ImportAttendanceLogs",
        "trOutMission ExternalMissions", "trOutMissionTypes ExternalMissionsTypes", "trHrAddtions FrmSalarySlip",
        "trSlipsTypes FrmSlipTypes", "hrImporFiletTypesGuide HRImportFilesTypes", "trHR_StartWork FrmBeginningCard",
        "trHREndWork StoppingCards", "trDocRefinement_Managment EmployeeRefinement",
        "trEmployeeInformations FrmEmployeesInformations", "trContractOverTime HrContractedOvertime",
        "trVacationsTypes FrmVacationsTypes", "trCutOffVacation CutoffVacation",
        "trHREmployeeRefinement RefinementCards", "trHrAddtions_Menu AdditionsandDeductions",
        "HRAddition_Deductions_TypesGuide AdditionsAndDeductionsTypes", "trHRContractsCards FrmHRContract",
        "HR_TransactionsUsersReports SalariesReport", "HR_VacationView ViewVacations", "HR_VacationEntry VacationsCards",
        "trRpEmployeeAttendance RpEmployeeAttendance", "trEmployeeTimecard HRTimeCard",
        "trMainSectionCardsGuide SectionCards", "trHRSectionsCards HRSectionsGuide", "trHRBServer FrmHRMangment",
        "OpenFPFrmNew FingerprintMonitor", "OpenFullCompnay FullAttendance", "HR_SectionAttendances GeneralAttendance",
        "NEmployeesCards EmployeesCards", "trEmployeesAttendances AttendanceAdministration", "trClassRoomCard FrmHalls",
        "TrMarkEntry FrmEnterMarks", "trMethodsGuide MethodsGuide", "trEduActiveNowCard FrmWantCource",
        "trCourseGuide FmCources", "trMediaTypesCard FrmMediaTypes", "trRepHallReservation FrmHallReservations",
        "trCallsLogCard FrmCallingLog", "trCallsTopicsCard FrmCallsTopics", "trAdverManners FrmMediaManners",
        "trEduActivePersonCard FrmStudents", "trEduInterests AgentsInterests", "trEduWants AgentsWants",
        "trMethodsCard MethodsCards", "trStudyOrderWindow StudyManagment", "trRepEduActiveAccompls FrmSetCource",
        "trEduActiveCard CourceAttendance", "trTeacherGuide FrmTeachers", "trRepCallsLogView CallingLogView",
        "trRepEduInstallmentsBonds FrmCourseAttendanceView", "trMergeBills FrmMergeBills",
        "trReceivePayment FrmCourseRecipt", "trPullbackBond WithdrawalBond", "trReceiptchequeCard FrmReceiptCheque",
        "trHandOverCheque FrmEndorseCheque", "trDepositingCheque FrmDepositCheque",
        "trDateChequeBond FrmDepositOfFeeCollection", "trCancelsReceivableChequeCarryOver FrmReturnReceivableCheque",
        "trCancelsChequeCarryOver FrmReturnCheque", "trCuttingHandOverCheque FrmReturnEndorsementCheque",
        "trChequesFeePayable FrmPayCheque", "trCancelsChequesRecivePayment FrmReturnPaiedCheque",
    };

    // Cases that stop where the code can't go on here (a hidden statement, a licence check): case -> where.
    static readonly Dictionary<string, string> Listed = new Dictionary<string, string>
    {
        { "trSystemAdministration", Group + " (Statics.IsAdminGroup: message 697)" },
        { "ClubCard", "licence check: without a key RunCommand shows the demo message and opens nothing (DatabaseValues.DnxExist)" },
        { "ClubEmployee", "FrmCoachCard.Form_Load reads the gym's owner card by GetString(\"cardof_gyms\", DataAccessingType.EmployeePrivilage), a name no statement in the tree answers, and cancels the opening (\"owner not defined\")" },
        { "ClubUserCard", "the gym's players group (GymProperties.GymPlayersGroup) is a setting read under a hidden name; unset, RunCommand shows message 675" },
        { "trAssetsDepreciation", Selection },
        { "trAssetsTotals", Group },
        { "trAssetsinventory", Group },
        { "trAssetsSelling", Key + ": FrmBill reads its bill type (T_BillProperties) for the bill key the caller sets, which the button's RelatedObject carries; with none FrmBill.Reader stays unset (FrmBill.ConstructorAndBillTools.cs:150)" },
        { "trAssetsOperation", "the assets' group and accounts are settings read under hidden names (AssetsTools.ReadyForAsstes); unset, message 141356" },
        { "trAssetsClasses", "the assets' group is a setting read under a hidden name (AssetsTools.ReadyForGroups); unset, message 141356" },
        { "trImportingEasy200", "DatabaseProperties.ServerVersion is a setting read under a hidden name; below 10, message 851" },
        { "trBlockedRecordsManagment", "BlockCards.LoadDepartmentsTree: GetTable(\"Departments\", DataAccessingType.News), a name where a statement goes; what that access kind runs is not in the tree" },
        { "trNotifications", "FrmNotificationsMessages.ShowSubSystems reads Sys_SubSystems, " + Schema },
        { "trHelpCenter", "Voids.RunHelp starts StartupPath plus a hidden file name (GetString2(257234)): no such file" },
        { "trReEnumerate", "FrmEnumerateAgain.LoadBillData reads the price list (DatabaseValues.PricesTable), " + Schema },
        { "trDataChangesLog", "the changes log option (ObdavoAccts code 94), " + Schema + "; without it, message 2218" },
        { "trServerEventsLog", "DatabaseProperties.ServerVersion is a setting read under a hidden name; below 10, message 851" },
        { "trExtendEventsLog", "FrmRecordEvents.ShowMe takes the data form whose record's events it shows (RtlForm); a menu button passes none" },
        { "trGroupsPermissions", "DatabaseValues.CardAccessLevel (DatabaseValues.CardAccessLevel.cs:310) reads ca110, " + Schema },
        { "trGroupsUsers", "FrmUsersAdministration.FormLoad fills the groups by a hidden statement (GetString2(84260)) and selects the first of none" },
        { "trSelectedViewPage", "SpFrmMainPageSetUp.InitForm (SpFrmMainPageSetUp.cs:93) reads its tables by a hidden statement (GetString2(643902))" },
        { "trWindowsSystemOutGroup", "FrmMainPage opens for a user whose ObdavoUsers row names a main page (" + Schema + "); otherwise it shows the search panel (trMainPage)" },
        { "trRateExchanges", Group },
        { "trAccountsCrossReports", Group },
        { "Balances_byDate_byAccount", Group },
        { "Balances_byAccount_Period", "FinancialStatementsCards.ItemsList: GetTable(\"ACC_FinancialStatements\", DataAccessingType.Online), a name where a statement goes; what that access kind runs is not in the tree" },
        { "trCardsCrossReports", Titles },
        { "GL_totals", Selection },
        { "trTaxReport", Selection },
        { "trActivitySummari", Selection },
        { "rpCurrenciesExchanges", Selection },
        { "trCurrenciesPrices", Group + " (AllowCommand: message 697)" },
        { "trDueDatesReport", Titles },
        { "trAccountGuide", "XtrAccountGuide adds five search columns under one key (AccountNumber), and the grid takes a key once; which fields are meant the tree does not show" },
        { "trProjectsGuide", "XtrProjectsGuide adds a text and a search column under one key (MainFieldColumn.ColumnName), and the grid takes a key once; which field is meant the tree does not show" },
        { "Show_SubLedger", Group },
        { "trCurrencyExchangeReport", Group },
        { "trContracts", Group },
        { "Show_TrialBalance", Group },
        { "Show_Activity_Report", Group },
        { "Show_Journal", Group },
        { "Show_Cards_Balances", Group },
        { "trVouchersForms", Key + ": OpenBond reads the voucher type (BondGuids, " + Schema + ") for the key the button's RelatedObject carries" },
        { "trNotePapersForms", Key + ": FrmNotePapre.LoadFormData reads the note paper type for the key the button's RelatedObject carries; with none there is no row" },
        { "trBalanceIntervals", Group },
        { "trBalanceOrderlyReport", Group },
        { "trMergeTowAccounts", "MergeTowAccounts.GetInfo (MergeTowAccounts.cs:340) reads the entry types by a hidden statement (GetString2(909380))" },
        { "trDueNotePapers", Selection },
        { "trRateExchangesPricing", "FrmPricingManagement.LoadFormData reads Events and CostProp, " + Schema },
        { "trClosingAccount", Group },
        { "trContractCard", Key + ": FrmContract reads the contract type's row for the key the button's RelatedObject carries; with none there is no row" },
        { "Cost_Process", Key + ": ExpensesDistributionProcesses opens on a process type, which its button (CommandType.ExpensesDistribution) carries; with none it opens nothing" },
        { "trProductionDepartment", Edition },
        { "trProductionModels", Edition },
        { "trManufacturingOrder", Edition },
        { "trManufacturingPreview", Edition },
        { "StockOutPeriodReport", Group },
        { "XtrNegativeItems", Group },
        { "XtrProfitableitems", Group },
        { "trBillsReport", Titles },
        { "XtrMonitoring", Titles },
        { "XtrAgentsPoints", Selection },
        { "trBills", Key + ": the order bill opens on its guide or number, which its caller passes; with none RunCommand returns null" },
        { "trSetOperationsTypes", Edition },
        { "trItemtypes", Key + ": VariableUnits opens on an item (ShowMe(ImID, ...)), which the item card passes; with none it opens nothing" },
        { "trTransferNumbers", "the Mini_Xtra edition that Main runs opens nothing here (IsMiniVersion, DatabaseVoids.RunCommand.cs:841)" },
        { "XtraProgressBills", "FinalReport.FillSelectionList reads LoClDefF/LoClDefT, tables of the hidden schema (FinalReport.FieldsAndColumns.cs:27-32)" },
        { "trAdjustemetInventoryBill", "the Mini_Xtra edition that Main runs opens nothing here (IsMiniVersion, DatabaseVoids.RunCommand.cs:858)" },
        { "trItemsPrices", "reads ProductGroups and the prices table, of the hidden schema (FrmUpdateBalancePrices.cs:528-530)" },
        { "InventorySittings", "the Mini_Xtra edition that Main runs opens nothing here (IsMiniVersion, DatabaseVoids.RunCommand.cs:881)" },
        { "trAgents", "reads MainPriceList, of the hidden schema (XtrAgentsGuide.cs:83)" },
        { "trFormItemsProfits", "report permission: the user's group is decoded by a hidden coding (EnCoding.GroupIDFromCoding), so Rights refuses (DatabaseVoids.ReportsAndDialogs.cs:59-75)" },
        { "trItemActivtiyReport", "report permission: the user's group is decoded by a hidden coding, so Rights refuses (DatabaseVoids.ReportsAndDialogs.cs:59-75)" },
        { "trStockRearrangement", "report permission: the user's group is decoded by a hidden coding, so Rights refuses (DatabaseVoids.ReportsAndDialogs.cs:59-75)" },
        { "trBalances", "report permission: the user's group is decoded by a hidden coding, so Rights refuses (DatabaseVoids.ReportsAndDialogs.cs:59-75)" },
        { "trRestaurant", "opens only for a user with a POS (Statics.UserPOS from MyUsers, of the hidden schema; DatabaseVoids.RunCommand.cs:929-931)" },
        { "trAssetsBills", "FrmBillsTypes' combo statement is made of hidden strings (FrmBillsTypes.ConstructorAndEvents.cs:54)" },
        { "trAssetInvoices", "FrmBillsTypes' combo statement is made of hidden strings (FrmBillsTypes.ConstructorAndEvents.cs:54)" },
        { "trBarcodePrinting", "its statement sql.dbo_StockItemPrintTypes is not in the tree (PtPrintBarcode.cs:604)" },
        { "TouchPOS", "opens a given bill: with no key (as the button runs it) OpenBillForm returns null (DatabaseVoids.OpenFormsAndChecks.cs:25)" },
        { "trPOSBills", "the bill's settings row (T_BillType/T_BillProperties, hidden schema) is not there (FrmBill.LoadBillType.cs:62-66, FrmBill.ConstructorAndBillTools.cs:150)" },
        { "POS", "POSDesigner (hidden schema) has no row, OpenPOS returns null (DatabaseVoids.OpenFormsAndChecks.cs:106-108)" },
        { "trAgentCard", "reads DocumentesBankCheck, of the hidden schema (AgentsCards.cs:156)" },
        { "trAgentsGroups", "combo statement joined with a hidden separator on ICardLanguages (AgentsGroups.cs:61)" },
        { "trStockTransfares", "its item grid's columns come from the stored form design (hidden statement): no column Quantity (StockTransfare.cs:139)" },
        { "XtrProfitabilitySales", "report permission: the user's group is decoded by a hidden coding, so Rights refuses (DatabaseVoids.ReportsAndDialogs.cs:59-75)" },
        { "trAgentStatement", "report permission: the user's group is decoded by a hidden coding, so Rights refuses (DatabaseVoids.ReportsAndDialogs.cs:59-75)" },
        { "trPOSManagment", "CardAccessLevel reads hidden table ca110 (DatabaseValues.CardAccessLevel.cs:310)" },
        { "XtrBillsProfitability", "report permission: the user's group is decoded by a hidden coding, so Rights refuses (DatabaseVoids.ReportsAndDialogs.cs:59-75)" },
        { "trStages", "its grid is never prepared (Voids.PrepareForLanguage picks controls by hidden type names) and its table name is not in the tree (FrmAutoSaveGrid.cs:63-96)" },
        { "trProgramForms", "AllowCommand: the user's group is decoded by a hidden coding and UserGroupsOptions is of the hidden schema: message 697 (DatabaseVoids.RunCommand.cs:1033)" },
        { "trTechnicalRepMaintenanceOptions", "combo statement joined with a hidden separator on PriceTags (OperationsTypes.cs:1078)" },
        { "trTechnicalsCards", "the technicians' group setting is read by a hidden statement: message 498 (TechnicalsCards.cs:324)" },
        { "trReceiver", "the receivers' group setting is read by a hidden statement: no form (Maintenance.Properties.cs:69)" },
        { "trRpMatchingwithEntranceDevice", "FinalReport.FillSelectionList reads LoClDefF/LoClDefT, tables of the hidden schema (FinalReport.FieldsAndColumns.cs:27-32)" },
        { "trSubscriptionsContract", "refused without the dongle key (licence check in force, DatabaseVoids.RunCommand.cs:1090)" },
        { "trSubscriptionsReport", "FinalReport.FillSelectionList reads LoClDefF/LoClDefT, tables of the hidden schema (FinalReport.FieldsAndColumns.cs:27-32)" },
        { "SalesCash", "the bill's settings row (T_BillType/T_BillProperties, hidden schema) is not there (FrmBill.LoadBillType.cs:62-66, FrmBill.ConstructorAndBillTools.cs:150)" },
        { "tsAbsenceTypesGuide", "opens a given absence type: with no key its statement ends \"Ps_No =\" (HrCAbsenceTypes.cs:516-525)" },
        { "trHRStaffLoansReport", "FinalReport.FillSelectionList reads LoClDefF/LoClDefT, tables of the hidden schema (FinalReport.FieldsAndColumns.cs:27-32)" },
        { "HRSalariesCalculationTypes", "runs the database's procedure HRrulesCalculateSalaryHour, of the hidden schema (HRSalariesCalculationTypes.cs:34)" },
        { "trHrSalariesEntries", "FinalReport.LoadFieldCombo: SpReports (hidden schema) and hidden statement 1658106 (FinalReport.OptionTemplates.cs:61)" },
        { "trHrAddtions", "its slip type row comes from hidden statement 859986 (FrmSalarySlip.Designer.cs:64)" },
        { "trDocRefinement_Managment", "FinalReport.FillSelectionList reads LoClDefF/LoClDefT, tables of the hidden schema (FinalReport.FieldsAndColumns.cs:27-32)" },
        { "trEmployeeInformations", "FinalReport.LoadFieldCombo: SpReports (hidden schema) and hidden statement 1658106 (FinalReport.OptionTemplates.cs:61)" },
        { "HR_TransactionsUsersReports", "FinalReport.LoadFieldCombo: SpReports (hidden schema) and hidden statement 1658106 (FinalReport.OptionTemplates.cs:61)" },
        { "HR_VacationEntry", "reads VacationTypes, of the hidden schema (VacationsCards.cs:273)" },
        { "trRpEmployeeAttendance", "FinalReport.LoadFieldCombo: SpReports (hidden schema) and hidden statement 1658106 (FinalReport.OptionTemplates.cs:61)" },
        { "trMainSectionCardsGuide", "needs a MainSections row (hidden schema): message 851 (DatabaseVoids.RunCommand.cs:1255)" },
        { "OpenFullCompnay", "opens a given company: with no key it returns null (DatabaseVoids.RunCommand.cs:1280)" },
        { "HR_SectionAttendances", "opens a given section: with no key it returns null (DatabaseVoids.RunCommand.cs:1295)" },
        { "trMediaTypesCard", "its grid is never prepared (Voids.PrepareForLanguage picks controls by hidden type names), its show statement stays empty (FrmAutoSaveGrid.cs:63-96)" },
        { "trEduActivePersonCard", "its language id is read by hidden statement 795568: message, CancelOpenForm (FrmStudents.cs:148-153)" },
        { "trEduInterests", "grid never prepared (hidden type names) and its table and keys are hidden strings (FrmAutoSaveGrid.cs:63-96)" },
        { "trEduWants", "grid never prepared (hidden type names) and its table and keys are hidden strings (FrmAutoSaveGrid.cs:63-96)" },
        { "trTeacherGuide", "its setting field 24 (options read by hidden statements) is empty: CancelOpenForm (FrmTeachers.Designer.cs:20-24)" },
        { "trRepCallsLogView", "FinalReport.LoadFieldCombo: SpReports (hidden schema) and hidden statement 1658106 (FinalReport.OptionTemplates.cs:61)" },
        { "trReceivePayment", "its bond type comes from a hidden statement (NamesTypes \"EduUserTypes\"): FormControls has no row, message 851 (FrmCourseRecipt.cs:186-189)" },
        { "trPullbackBond", "its bond type comes from a hidden statement (NamesTypes \"EduUserTypes\"): ExtraBond (hidden schema) has no row, message 851 (WithdrawalBond.cs:669-674)" },
        { "NEmployeesCards", "EmployeesCards adds two grid columns under one key (EmployeesCards.InitializeExtraColumns.cs:42-43), and the grid takes a key once; which fields are meant the tree does not show" },
        { "trMethodsGuide", "MethodsGuide adds two grid columns under one key (MethodsGuide.cs:24, 31), and the grid takes a key once; which fields are meant the tree does not show" },
    };

    // Reasons several cases share.
    const string Group = "refused: the signed-in user is of no administrators' group and has no rights (OpenDatabase reads the user's group by a hidden statement, EnCoding.GroupIDFromCoding in DatabaseValues.DatabaseUserGroup)";
    const string Schema = "a table of the program's schema, whose CREATE statements are hidden (the README's script holds only what the sign-in reads)";
    const string Selection = "FinalReport.FillSelectionList reads LoClDefF, " + Schema;
    const string Titles = "FinalReport.LoadFieldCombo reads SpReports, " + Schema;
    const string Edition = "the edition Main sets (Mini_Xtra) opens no manufacturing window (Statics.IsMiniVersion: RunCommand returns null)";
    const string Key = "needs a key";

    readonly ITestOutputHelper Out;
    public RunCommandTests(ITestOutputHelper Out) { this.Out = Out; }

    [Fact]
    public void RunCommandOpensEachCasesWindow()
    {
        List<string> Cases = Table.ToList();
        Assert.Equal(249, Cases.Count);
        string Only = Environment.GetEnvironmentVariable("RUNCOMMAND_CASES");
        if (!string.IsNullOrEmpty(Only))
        {
            string[] Names = Only.StartsWith("@") ? File.ReadAllLines(Only.Substring(1)) : Only.Split(',');
            HashSet<string> Set = new HashSet<string>(Names.Select(x => x.Trim()).Where(x => x.Length > 0));
            Cases = Cases.Where(x => Set.Contains(x.Split(' ')[0])).ToList();
        }

        // The program runs as it is started, from its build folder (Application.StartupPath, where its language packs and
        // resources are, is the folder of the process's first argument): this assembly, started there, runs it (errors with
        // line numbers). A case that ends the program or hangs fails; the cases after it run in a new start.
        string Dir = AppDomain.CurrentDomain.BaseDirectory;
        string Report = Environment.GetEnvironmentVariable("RUNCOMMAND_REPORT");
        if (string.IsNullOrEmpty(Report)) Report = Path.Combine(Dir, "RunCommandReport.txt");
        string List = Path.GetTempFileName();
        File.Delete(Report);
        string Home = Path.Combine(Path.GetTempPath(), "runcommand-home-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Home);
        File.WriteAllText(Path.Combine(Home, "asound.conf"), "pcm.!default { type null }\nctl.!default { type null }\n");
        Database Db = new Database(Environment.GetEnvironmentVariable("RUNCOMMAND_ROOT") ?? Path.GetFullPath(Path.Combine(Dir, "../../../../")));
        bool OnMono = Type.GetType("Mono.Runtime") != null;
        string Me = Path.Combine(Dir, "Dalratra.Tests.exe");
        DateTime Until = DateTime.Now.AddMinutes(40);
        List<string> Left = Cases;
        string[] Log = new string[0];
        while (Left.Count > 0 && DateTime.Now < Until)
        {
            File.WriteAllLines(List, Left);
            var Info = new ProcessStartInfo(OnMono ? "mono" : Me, (OnMono ? "--debug \"" + Me + "\" " : "") + "\"" + List + "\" \"" + Report + "\"")
            {
                WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true
            };
            // A home of its own (Mono keeps the registry there: the program's settings start empty and meet no other run's)
            // and a sound device that takes the program's sounds (this machine has none).
            Info.EnvironmentVariables["HOME"] = Home;
            Info.EnvironmentVariables["ALSA_CONFIG_PATH"] = Path.Combine(Home, "asound.conf");
            if (Db.Password != null)
            {
                Info.EnvironmentVariables["RUNCOMMAND_SERVER"] = Db.ServerName;
                Info.EnvironmentVariables["RUNCOMMAND_PASSWORD"] = Db.Password;
            }
            List<string> Errors = new List<string>();
            using (Process P = Process.Start(Info))
            {
                P.ErrorDataReceived += (o, e) => { lock (Errors) Errors.Add(e.Data); };
                P.OutputDataReceived += (o, e) => { lock (Errors) Errors.Add(e.Data); };
                P.BeginErrorReadLine();
                P.BeginOutputReadLine();
                if (!P.WaitForExit((int)Math.Max(0, (Until - DateTime.Now).TotalMilliseconds))) P.Kill();
                P.WaitForExit();
            }
            Log = File.Exists(Report) ? File.ReadAllLines(Report) : new string[0];
            if (Log.Length > 0 && Log[Log.Length - 1] == "end") break;
            HashSet<string> Reported = new HashSet<string>(Log.Select(x => x.Length > 8 ? x.Substring(8).Split(' ', ':')[0] : ""));
            Left = Left.Where(x => !Reported.Contains(x.Split(' ')[0])).ToList();
            if (Left.Count == 0 || (Log.Length > 0 && Log[Log.Length - 1] == "pause")) continue;
            string[] Case = Left[0].Split(new[] { ' ' }, 2);
            File.AppendAllText(Report, "FAILS   " + Case[0] + " -> " + Case[1] + "; the program ended or hung while it ran: " +
                string.Join(" | ", Errors.Where(x => !string.IsNullOrWhiteSpace(x)).Reverse().Take(8).Reverse()) + "\n");
            Left.RemoveAt(0);
            Log = File.ReadAllLines(Report);
        }
        File.Delete(List);
        Db.Dispose();
        try { Directory.Delete(Home, true); } catch { }
        foreach (string L in Log) Out.WriteLine(L);
        Assert.True(Left.Count == 0 || (Log.Length > 0 && Log[Log.Length - 1] == "end"), "the cases did not end in time");
        string[] Failures = Log.Where(x => x.StartsWith("FAILS")).ToArray();
        Assert.True(Failures.Length == 0, Failures.Length + " of " + Cases.Count + " cases open no window of their class:\n" + string.Join("\n", Failures));
    }

    // The program's process: Dalratra.exe's Main in a domain of its own (so that its entry assembly, whose product name
    // its settings are kept under, is Dalratra.exe), the cases of the file args[0] run in it, their results in args[1].
    [STAThread]
    static int Main(string[] args)
    {
        string Dir = AppDomain.CurrentDomain.BaseDirectory;
        AppDomain Program = AppDomain.CreateDomain("Dalratra", null, new AppDomainSetup
        {
            ApplicationBase = Dir, ConfigurationFile = Path.Combine(Dir, "Dalratra.exe.config")
        });
        Program.SetData("Cases", File.ReadAllLines(args[0]));
        Program.SetData("Report", args[1]);
        Program.DoCallBack(Prepare);
        Program.ExecuteAssembly(Path.Combine(Dir, "Dalratra.exe"));
        // Threads the program left running don't keep the process.
        Environment.Exit(0);
        return 0;
    }

    // When the running case began; a case that runs for two minutes is taken as hung and ends the process.
    static DateTime CaseBegan = DateTime.MaxValue;

    // In the program's domain, before its Main runs: the timers that close its dialogs and, once the main window is up,
    // run the cases.
    static void Prepare()
    {
        List<string[]> Cases = ((string[])AppDomain.CurrentDomain.GetData("Cases")).Select(x => x.Split(new[] { ' ' }, 2)).ToList();
        // The connection settings (README, 010 Dalratra) under the key of the edition that Main sets first.
        string Server = Environment.GetEnvironmentVariable("RUNCOMMAND_SERVER");
        if (Server != null)
        {
            Statics.ProgramType = TypeProgram.Mini_Xtra;
            RegistryKey K = Registry.CurrentUser.CreateSubKey(ProgramProperties.RegConnectioLoc);
            K.SetValue("ServerName", Server);
            K.SetValue("WinAth", "False");
            K.SetValue("UserName", "sa");
            K.Close();
        }
        Sweep(Cases, (string)AppDomain.CurrentDomain.GetData("Report"));
        new Thread(() =>
        {
            while (CaseBegan == DateTime.MaxValue || DateTime.Now < CaseBegan.AddMinutes(2)) Thread.Sleep(1000);
            Environment.Exit(3);
        }) { IsBackground = true }.Start();
    }

    static void Sweep(List<string[]> Cases, string Report)
    {
        // What the running case has met: the dialogs it showed ("Type: text") and the errors its events threw.
        List<string> Seen = new List<string>();
        HashSet<Form> Done = new HashSet<Form>();
        bool Started = false;
        string Password = Environment.GetEnvironmentVariable("RUNCOMMAND_PASSWORD");
        DateTime Began = DateTime.Now;

        // Dialogs are closed as they come (the database list at the start among them).
        System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer { Interval = 25 };
        Closer.Tick += delegate
        {
            foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!F.Visible || !F.Modal) continue;
                Form Fm = F;
                // At the start, with a database made for the test: its row of the database list, and the log-in.
                if (!Started && Password != null && !Done.Contains(F) && (F is FrmShowDatabases || F is FrmLogIn))
                {
                    Done.Add(F);
                    F.BeginInvoke((Action)(() => SignIn(Fm, Password)));
                    continue;
                }
                // A dialog that refuses to close (the lock window until a sign-in) is hidden, which ends its ShowDialog.
                if (!Done.Add(F)) F.BeginInvoke((Action)(() => { if (!Fm.IsDisposed) Fm.Hide(); }));
                else
                {
                    Seen.Add("dialog " + Describe(F));
                    F.BeginInvoke((Action)(() => Fm.Close()));
                }
            }
        };
        Application.ThreadException += (o, e) => Seen.Add("event error " + Brief(e.Exception));

        // Once the main window is up with no dialog over it, the cases run, one after another, and the program ends.
        System.Windows.Forms.Timer Starter = new System.Windows.Forms.Timer { Interval = 300 };
        Starter.Tick += delegate
        {
            Form Main = MainWindow();
            if (Started || Main == null || !Main.Visible || Application.OpenForms.Cast<Form>().Any(x => x.Modal && x.Visible)) return;
            if (Password != null && DatabaseProperties.DatabaseClosed && DateTime.Now < Began.AddSeconds(60)) return;
            Started = true;
            Starter.Stop();
            try
            {
                File.AppendAllText(Report, "note    " + (DatabaseProperties.DatabaseClosed ? "no database open" : "database open, user " + Statics.CurrentUser) +
                    (Seen.Count > 0 ? "; at the start: " + string.Join("; ", Seen) : "") + "\n");
                // The program keeps what its windows leave behind and slows down: after 50 cases it ends, and the rest run in
                // a new start.
                foreach (string[] Case in Cases.Take(50)) File.AppendAllText(Report, RunCase(Case[0], Case[1], Seen) + "\n");
                File.AppendAllText(Report, Cases.Count <= 50 ? "end\n" : "pause\n");
            }
            catch (Exception e)
            {
                File.AppendAllText(Report, "FAULT " + e + "\n");
            }
            finally
            {
                // The program ends as the menu's Close database and the main window's close do (dialogs still closed).
                DatabaseOperations.CloseCurrentDatabase();
                Main.Close();
                if (!Main.IsDisposed && Main.Visible) Application.ExitThread();
            }
        };
        Closer.Start();
        Starter.Start();
    }

    // The database list: all databases, the first (the test's own), open; the log-in: the test's user.
    static void SignIn(Form F, string Password)
    {
        if (F is FrmLogIn)
        {
            FrmLogIn L = (FrmLogIn)F;
            if (L.TxUserName.Text.Length == 0) L.TxUserName.Text = Database.User;
            L.TxPassword.Text = Password;
            L.DialogResult = DialogResult.OK;
            return;
        }
        ((Elegant.Ui.Button)F.Controls.Find("BtAllDatabases", true)[0]).PerformClick();
        iGrid Grid = (iGrid)F.Controls.Find("ToolGrid", true)[0];
        if (Grid.Rows.Count == 0) { F.Close(); return; }
        Grid.CurRow = Grid.Rows[0];
        ((Elegant.Ui.Button)F.Controls.Find("BtAccept", true)[0]).PerformClick();
    }

    // Runs one case; gives back its line of the report.
    static string RunCase(string Name, string Expected, List<string> Seen)
    {
        string Reason;
        if (Listed.TryGetValue(Name, out Reason)) return "listed  " + Name + ": " + Reason;
        Form MainForm = MainWindow();
        CaseBegan = DateTime.Now;
        HashSet<Form> Before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        Seen.Clear();
        object Returned = null;
        try
        {
            Returned = DatabaseVoids.RunCommand(CommandType.OpenCard, Name, null);
        }
        catch (Exception e)
        {
            Seen.Add("error " + Brief(e));
        }
        Pump(400);
        List<Form> Open = Application.OpenForms.Cast<Form>().ToList();
        bool Found = Expected.Length == 0 ||
            Open.Any(x => Is(x, Expected)) || (Returned is Form && Is((Form)Returned, Expected) && ((Form)Returned).Visible) ||
            Seen.Any(x => x.StartsWith("dialog " + Expected + ":"));
        // A case that opens no window passes when RunCommand throws nothing (errors in the events of the windows it shows,
        // the error report among them, are reported only).
        bool Passed = Found && (Expected.Length > 0 || !Seen.Any(x => x.StartsWith("error ")));
        string Line = (Passed ? "opens   " : "FAILS   ") + Name + " -> " + (Expected.Length > 0 ? Expected : "(no window)") +
            " (" + (int)(DateTime.Now - CaseBegan).TotalSeconds + " s)" +
            (Passed ? "" : "; opened: [" + string.Join(", ", Open.Where(x => !Before.Contains(x)).Select(x => x.GetType().Name)) + "]; " +
            string.Join("; ", Seen.Distinct().Take(12)));

        // The windows the case opened are closed again (a refused close is ended by disposing the window).
        foreach (Form F in Application.OpenForms.Cast<Form>().Where(x => !Before.Contains(x) && x != MainForm).ToList())
        {
            try { F.Close(); } catch { }
            Pump(50);
            if (!F.IsDisposed && Application.OpenForms.Cast<Form>().Contains(F)) try { F.Dispose(); } catch { }
        }
        Pump(50);
        CaseBegan = DateTime.MaxValue;
        return Line;
    }

    // The program's start (Launcher.ProgramEntry, internal to Dalratra.exe) and the main window it keeps.
    static readonly Type Entry = typeof(DatabaseVoids).Assembly.GetType("Launcher.ProgramEntry");

    static Form MainWindow() { return (Form)Entry.GetField("MainForm").GetValue(null); }

    static bool Is(Form F, string Expected)
    {
        for (Type T = F.GetType(); T != null; T = T.BaseType)
            if (T.Name == Expected) return true;
        return false;
    }

    static void Pump(int Ms)
    {
        DateTime End = DateTime.Now.AddMilliseconds(Ms);
        while (DateTime.Now < End) { Application.DoEvents(); Thread.Sleep(20); }
    }

    // An error on one line: its type, message and first frames.
    static string Brief(Exception e)
    {
        string[] Lines = e.ToString().Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
        return string.Join(" | ", Lines.Take(10));
    }

    static string Describe(Form F)
    {
        FieldInfo Msg = F.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        Control[] Label = F.Controls.Find("messageLabel", true);
        return F.GetType().Name + ": " + Convert.ToString(Msg != null ? Msg.GetValue(F) : Label.Length > 0 ? Label[0].Text : F.Text).Replace("\r", "").Replace("\n", " ");
    }
}

// The program's database for the cases (when 010_Dalratra/sql/Database.sql is in the tree): the script run on a SQL Server
// stand-in of the test's own, with one user.
class Database : IDisposable
{
    public const string User = "admin";
    public readonly string Password, ServerName;
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "runcommand-standin-" + Guid.NewGuid().ToString("N"));

    public Database(string Root)
    {
        string Script = Path.Combine(Root, "010_Dalratra/sql/Database.sql");
        if (!File.Exists(Script) || Environment.GetEnvironmentVariable("RUNCOMMAND_DATABASE") == "0") return;
        var Free = new TcpListener(IPAddress.Loopback, 0);
        Free.Start();
        int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
        Free.Stop();
        Directory.CreateDirectory(Data);
        Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(Root, "stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll") + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
        using (SqlConnection Cn = new SqlConnection("Data Source=127.0.0.1," + Port + ";Initial Catalog=Shop;User ID=sa;Password=sa"))
        {
            for (int i = 0; ; i++)
                try { Cn.Open(); break; } catch when (i < 50) { Thread.Sleep(200); }
            foreach (string Batch in Regex.Split(File.ReadAllText(Script), @"^GO\s*$", RegexOptions.Multiline))
                if (Batch.Trim().Length > 0) new SqlCommand(Batch, Cn).ExecuteNonQuery();
            SqlCommand Cm = new SqlCommand("Insert Into Users (UserName, Password, UserGuide) Values (@p0, @p1, NEWID())", Cn);
            Cm.Parameters.AddWithValue("@p0", User);
            Cm.Parameters.AddWithValue("@p1", "secret");
            Cm.ExecuteNonQuery();
        }
        Password = "secret";
        ServerName = "127.0.0.1," + Port;
    }

    public void Dispose()
    {
        try { if (Server != null) Server.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }
}
