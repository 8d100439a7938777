/*
 * Declares the integer codes the program uses for column aggregates, conditions, control and
 * device kinds, security filters, data access routes, events and form commands. Several enums pin
 * explicit values and leave gaps, so a number cast to them keeps its meaning when members move.
 * The others number implicitly from zero in declaration order. Some members share a value with
 * another, so they compare equal, cannot both be case labels in one switch, and ToString on that
 * value may print any of the sharing names. An unassigned enum holds 0, which is the member equal
 * to zero where there is one (DateType has none), often not the one called None.
 */
namespace Dalratra.Classes;

/// <summary>
/// Sum is 0, Count 1, Min 2 and Max 3 by implicit numbering; reordering the members changes which
/// member any cast int maps to.
/// </summary>
public enum ColumnValueType {
    Sum,
    Count,
    Min,
    Max
}

/// <summary>
/// Case1 is 0 and Case2 is 1, so default(CommandState) is Case1.
/// </summary>
public enum CommandState {
    Case1,
    Case2
}

/// <summary>
/// Stored in one byte; the six comparisons take 0 through 5 in declaration order, so
/// default(ConditionType) is Equal, not None.
/// </summary>
public enum ConditionType : byte {
    Equal,
    MoreThan,
    MoreThanOrEqual,
    LessThan,
    LessThanOrEqual,
    NotEqual,
    /// <summary>
    /// None stands at 200, far past the comparison codes, so a test such as value &lt;= NotEqual
    /// (5) tells a real comparison from None; a comparison added after NotEqual without a value
    /// would take 6 and still stay well below it.
    /// </summary>
    None = 200
}

/// <summary>
/// Every member has an explicit int, so inserting a member never renumbers the others; the two
/// negative values sit below Label (0), which is also default(ControlType).
/// </summary>
public enum ControlType {
    None = -2,
    Form = -1,
    Label = 0,
    TextBox = 1,
    NumberBox = 2,
    DateBox = 3,
    Memo = 4,
    Button = 5,
    Custom = 6,
    Search = 7,
    Image = 8,
    ButtonControl = 9,
    CheckBox = 10,
    TabControl = 11,
    GroupBox = 12,
    ControlLabel = 13,
    ComboControl = 14,
    ComboLabel = 15,
    /// <summary>
    /// 16 is skipped (ComboLabel is 15, Grid is 17), so casting 16 yields an unnamed ControlType
    /// for which Enum.IsDefined returns false.
    /// </summary>
    Grid = 17,
    Splitter = 18,
    DesignListImages = 19,
    LocalGroup = 20,
    SpToolDynamic = 21,
    DropDown = 22,
    AttachFile = 23,
    SpTabControl = 24,
    POPUPWindow = 25,
    Time = 26,
    ItemUnit = 27,
    // Kinds of the card designer's tree nodes (ControlsTree, FrmCardDesign): no file gives their values.
    Equation = 28, Informations = 29, Group = 30, EnterNumber = 31, EnterDate = 32, EnterData = 33, EnterBySearch = 34,
    Text = 35, EnterComboData = 36, XtrGrid = 37, ToggleButton = 38, SpDetailsView = 39, FromFunction = 40, EnterTime = 41,
    StringFunction = 42, ListBox = 43, Combo = 44
}

/// <summary>
/// Byte-backed; the markers NeedToSet (254) and None (255) sit at the top of the byte range, apart
/// from the codes 0 to 5. default(CustomSecurityFilter) is Inserting, so a field never assigned
/// reads as Inserting rather than None or NeedToSet.
/// </summary>
public enum CustomSecurityFilter : byte {
    NeedToSet = 254,
    None = byte.MaxValue,
    Inserting = 0,
    Updating = 1,
    Deleting = 2,
    Browsing = 3,
    /// <summary>
    /// CardUsing is 5. The four names below all share 4, so any of them compares equal to any
    /// other, a switch may list only one of them as a case label, and ToString on 4 may print any
    /// of the four.
    /// </summary>
    CardUsing = 5,
    // Names the callers use that no file declares: nothing at their call sites tells their values, so each takes 4, the
    // value left free above, which ActionLevel's switch lists under no command (level 0) and XtrSearchData does not reset.
    CustomAndSecurityRuleForCurrentUser = 4, CustomAndBasicSecurityRuleForCurrentUser = 4, Cash = 4, All = 4
}

/// <summary>
/// Byte-backed; None through GeneralValues take 0 to 8 implicitly, and default(DataAccessingType)
/// is None.
/// </summary>
public enum DataAccessingType : byte {
    None,
    ActivityData,
    Reports,
    Properties,
    Template,
    GeneralTypes,
    Permissions,
    FindData,
    GeneralValues,
    /// <summary>
    /// Other and every name after it equal 255, so they cannot be told apart at run time. value ==
    /// DataAccessingType.ADO is true for Sql or Other alike, only one of them can be a case label
    /// in a switch, and ToString or Enum.GetName on 255 may return any of them. Names differing
    /// only by case, such as OleDB, OleDb and Oledb, are distinct identifiers, but all parse to
    /// 255, so Enum.Parse with ignoreCase gives the same value whichever it matches.
    /// </summary>
    Other = byte.MaxValue,
    // Names the callers use that no file declares: nothing at their call sites tells which kind above each is,
    // so each takes Other's value (AllowOfflineGetData's default route).
    LocalCache = Other, ADO = Other, ADONET = Other, ADO_NET = Other, A_Unlearn = Other, Access = Other, AccessAndTxt = Other, AccessAsReadOnly = Other, AccessControl = Other, AccessValue = Other, AccessWithUseLockNoLock = Other, AccountGnrl = Other, AccountingData = Other,
    AccountingMaster = Other, AccountsRead = Other, Adapter = Other, Administration = Other, AdvancedGetData = Other, AgentAccount = Other, All = Other, AllDataBases = Other, AllMode = Other, AllWithoutCash = Other, Amount = Other, ApplicationReference = Other,
    Arr = Other, AsDataReader = Other, AsNecessary = Other, AspDataSet = Other, Asynchro = Other, Attached = Other, Auto = Other, AutoComplete = Other, AutoDetect = Other, AutoSelect = Other, Automatic = Other, Availability = Other,
    Background = Other, Batch = Other, BeforeRecordLoad = Other, BillReader = Other, BiminiSystem = Other, BlackList = Other, Bool = Other, BothOnlyRead = Other, BufferedReadOnly = Other, BuildIn = Other, Bulk = Other, ByAdapter = Other,
    ByDataReader = Other, ByDataTable = Other, ByEntityFramework = Other, ByGroup = Other, Cache = Other, CacheOrMemory = Other, Cached = Other, CachedExecuteScalar = Other, CallDirectSQLSelect = Other, CanWrite = Other, Cards = Other, Case1 = Other,
    CashDataBase = Other, CashMyDataBase = Other, Central = Other, ClassMode = Other, Client = Other, CmpScaler = Other, CnnDbOLTP = Other, Command = Other, CommandSQL = Other, CommandToDouble = Other, CommandToInt32 = Other, CommandToTable = Other,
    Company = Other, CompanyData = Other, CompliteDataSet = Other, ComputeString = Other, Configuration = Other, Connection = Other, ConnectionLess = Other, ConnectionRead = Other, ConnectionSQL = Other, Container = Other, Contracts = Other, ContractsForm = Other,
    Control = Other, Controls = Other, Copy = Other, Corporation = Other, Currency = Other, Current = Other, CurrentCompany = Other, CurrentDataBase = Other, CurrentDatabase = Other, CurrentDatabaseControl = Other, CurrentSystemDatabase = Other, Custum = Other,
    DAT_ADO = Other, DAT_DataAdapter = Other, DAT_DataReader = Other, DA_SInt32 = Other, DBLibrary = Other, DBSystem = Other, Dalratra = Other, Data = Other, DataAccessing = Other, DataAdapter = Other, DataBase = Other, DataBaseOnly = Other,
    DataCore = Other, DataFile = Other, DataFill = Other, DataReader = Other, DataReaderFillsMemoryAndCloses = Other, DataSetFill = Other, DataTable = Other, DataTableAndCheckRelated = Other, DataTableClone = Other, DataTableFill = Other, DataTableRead = Other, Database = Other,
    Datatable = Other, DbIndex = Other, Declare = Other, Default = Other, DefaultFormat = Other, Definitions = Other, Designer = Other, Device = Other, Devices = Other, Direct = Other, DirectAccess = Other, DirectRead = Other,
    Disconnected = Other, DisplayData = Other, Dynamic = Other, Dynamical = Other, EBase = Other, EasyAccessing = Other, EmployeePrivilage = Other, EmployeePrivilageSpecial = Other, Enabled_Changed = Other, EnterDataGridLoad = Other, EnteryDB = Other, EnteryDBFast = Other,
    Events = Other, ExactValue = Other, Excel = Other, ExcelDevice = Other, Excel_Forced = Other, Execute = Other, ExecuteCommand = Other, ExecuteDataRow = Other, ExecuteQuery = Other, ExecuteReader = Other, ExecuteScalar = Other, ExecuteScaler = Other,
    ExecuteScalerAsDate = Other, ExecuteScalerAsNumber = Other, ExecuteScalerAsText = Other, Executer = Other, Execution = Other, External = Other, Fast = Other, Field_2 = Other, Field_In_Table = Other, FileExists = Other, FilesAccess = Other, Fill = Other,
    FillDataSet = Other, FillIt = Other, FillReader = Other, FillSync = Other, FillTable = Other, FinalTable = Other, FirebaseInsensitive = Other, Firebird = Other, First = Other, FirstRow = Other, FirstValue = Other, FiscalYears = Other,
    Folder_Application = Other, ForLocal = Other, ForThisThreadOnly = Other, FormCaption = Other, Formless = Other, ForwardOnly = Other, Fox = Other, FoxPro = Other, FromBuffer = Other, FromCompaniesSettings = Other, FromDT = Other, FromDataBase = Other,
    FromExecutionThread = Other, FromFilerXtra = Other, FromForms = Other, FromGlobalDB = Other, FromLocalTable = Other, FromMainThread = Other, FromMemory = Other, FromNormalMDB = Other, FromRestaurant = Other, FromServer = Other, FromSrtupSettings = Other, Full = Other,
    FullRun = Other, Function = Other, FunctionName = Other, GET_DATA_WITHOUT_HEADER = Other, GenScaler = Other, General = Other, GeneralDatabaseWithCheck = Other, GeneralPupose = Other, GetDataFromDataBase = Other, GetNULL = Other, GetReader = Other, GetReaderAuto = Other,
    GetRecordCount = Other, GetString = Other, GetTBReader = Other, GetTable = Other, GetValue = Other, Global = Other, GlobalNoWhere = Other, Grid = Other, HeaderCards = Other, History = Other, HistoryDataBase = Other, HybridDictionary = Other,
    IDCommand = Other, IDataReader = Other, INT = Other, ISingleValue = Other, Ignore = Other, IgnoreException = Other, Immediate = Other, IndexedAndFastScrolling = Other, InfoAccessDataset = Other, Inside_Query = Other, Int = Other, IntUnSigned = Other,
    IntValue = Other, Integer = Other, IntegratedTable = Other, InternalInformations = Other, Irn = Other, JustStatements = Other, Just_Reading = Other, LINQ = Other, Language = Other, LikeView = Other, LittleRead = Other, Local = Other,
    LocalCurrentRecord = Other, LocalDemand = Other, LocalDt = Other, LocalFile = Other, LocalIndepended = Other, LocalMem = Other, LocalMemory = Other, LocalOnly = Other, LocalOnlyUnlessOffLine = Other, LocalPersonalDatabase = Other, LocalReport = Other, LocalServer = Other,
    LocalTransOut = Other, Localy = Other, Long = Other, LongLocal = Other, Lookup = Other, MSSQL = Other, Main = Other, MainConnection = Other, MainDB = Other, MainData = Other, MainDataBase = Other, MainDatabase = Other,
    MainFile = Other, MainTableOnly = Other, ManyRows = Other, ManyRowsReadOnly = Other, Master = Other, MasterDB = Other, MasterDatabase = Other, Match_With_Equel = Other, Memory = Other, Menu = Other, MicrosoftSqlOleDbProvider = Other, Modifying = Other,
    MsAccess = Other, MsSql = Other, MyReader = Other, MySql = Other, MySqlReader = Other, Namber = Other, Narrative = Other, NetInquires = Other, Network = Other, New = Other, NewCon = Other, NewConnection = Other,
    News = Other, NoEquation = Other, NoLock = Other, NonQuery = Other, NonView = Other, NoneLog = Other, Normal = Other, NormalCommand = Other, NormalExecuteScalar = Other, NormalString = Other, NormalWAuto = Other, Number = Other,
    ODBC = Other, OLE = Other, OLEDB = Other, OPENCLOSE = Other, OPENQUIK = Other, ObdavoData = Other, ObdavoDataSecurity = Other, Object = Other, ObjectValue = Other, Odbc = Other, Off = Other, Offline = Other,
    OfflineDb = Other, OfflineForce = Other, Olap = Other, OleDB = Other, OleDb = Other, OleDb_Date = Other, OleDb_Forced = Other, Oledb = Other, Oltp = Other, OnExecuting = Other, OnTheGo = Other, One = Other,
    OneRecord = Other, Online = Other, OnlineDb = Other, OnlineOrOffline = Other, OnlineThenWaitConnection = Other, OnlyActive = Other, OnlyDataTable = Other, OnlyFromData = Other, OnlyNetDS = Other, OnlyRead = Other, OnlyValue = Other, Open = Other,
    OpenOneByKey = Other, OpenReader = Other, OperativeAccess = Other, OptionValue = Other, OriginalDB = Other, OverheadPrimary = Other, POSData = Other, Page = Other, Partial = Other, Period = Other, PermissionsRead = Other, Persian = Other,
    PlainText = Other, PlayBack = Other, PosCore = Other, PreferredOffline = Other, PreferredOnline = Other, Primary = Other, Printer = Other, PrivateConn = Other, Procedure = Other, Product = Other, ProgramData = Other, ProgramValuesSource = Other,
    Programm = Other, PropertiesRead = Other, Provider = Other, QMS = Other, Query = Other, QueryExecuteScalar = Other, QueryExecuteScalarObject = Other, QueryExecuteScalarText = Other, QueryFillDataRow = Other, QueryOnly = Other, QuerySqlText = Other, QueryString = Other,
    Query_Data = Other, Rationed = Other, ReCheckData = Other, Read = Other, ReadByVice = Other, ReadData = Other, ReadFromArchive = Other, ReadFromManagement = Other, ReadFromReports = Other, ReadOnly = Other, ReadSingle = Other, Readable = Other,
    Reader = Other, ReaderWithConnection = Other, Reading = Other, RealConnection = Other, RecordExist = Other, RecordSetOnce = Other, Recorded = Other, Refresh = Other, Register = Other, Regular = Other, Remote = Other, Report = Other,
    ReportDatabase = Other, ReportsAccessingType = Other, RetrieveFirstFoundData = Other, Return = Other, ReturnNull = Other, ReturnedData = Other, RunTimeTBReader = Other, RuningSqlData = Other, RunningInsert = Other, SERVER = Other, SP = Other, SQ = Other,
    SQL = Other, SQLBased = Other, SQLCommand = Other, SQLConnection = Other, SQLDataAdapter = Other, SQLDataReader = Other, SQLInputServer = Other, SQLReader = Other, SQLSERVER_CLIENT = Other, SQLSERVER_SERVER = Other, SQLServer = Other, SafetyDB = Other,
    Sales = Other, Scalar = Other, ScalarValue = Other, Scaler = Other, ScalerValue = Other, SearchData = Other, SearchSql = Other, SearchingDatabase = Other, Secondery = Other, Security = Other, SecurityDatabase = Other, Select = Other,
    SelectStatement = Other, SelectWithReader = Other, Select_shPardaxtSetup = Other, Sequential = Other, Serial = Other, Server = Other, ServerCanApplyOperation = Other, ServerOnly = Other, Setting = Other, Settings = Other, SettingsData = Other, SettingsDatabase = Other,
    Shared = Other, Short = Other, Silent = Other, SilentSystem = Other, Simeple = Other, SimpleAccess = Other, Single = Other, SingleAssembly = Other, SingleValue = Other, SingleValueWithErrorReport = Other, Slow = Other, SlowedDataMember = Other,
    Source = Other, SourceTable = Other, SpecificODBC = Other, Sql = Other, SqlCe = Other, SqlClient = Other, SqlData = Other, SqlDataAccessingWithNet = Other, SqlLite = Other, SqlORM = Other, SqlQuery = Other, SqlServer = Other,
    SqlStatement = Other, Sql_Forced = Other, SqlObject = Other, Sqlite = Other, Statement = Other, Static = Other, StaticSQL = Other, Stock = Other, Stored = Other, StoredProcedure = Other, StoredProcsure = Other, StoresData = Other, Straightforward = Other,
    Strict = Other, String = Other, StringValue = Other, Strong = Other, Structure = Other, Synchronized_Cache = Other, Synchronized_Local = Other, Synchronized_Online = Other, Synchronous = Other, Syncro = Other, Sys = Other, System = Other,
    SystemDataBase = Other, SystemDatabase = Other, SystemExecuteScalar = Other, SystemRead = Other, SystemSetting = Other, TB = Other, TBReader = Other, TBScalar = Other, Tabins = Other, Table = Other, TableBase = Other, TableName = Other,
    TableWithErrorReport = Other, Tables = Other, TablesTable = Other, Tajmeeat = Other, TakeFromSelect = Other, TaskOnNetwork = Other, TbValue = Other, TelerikOpenAccessQuery = Other, Temporary = Other, TemporaryProtected = Other, Temporary_Table = Other, Text = Other,
    TextString = Other, ThisBranchWithoutRelations = Other, ThisForm = Other, ThreadedClassButInMain = Other, ToReadData = Other, ToText = Other, ToWriteData = Other, Tow = Other, Tran = Other, Transactions = Other, Tree = Other, Tx = Other,
    Unknown = Other, Unlocked = Other, Update = Other, UseExistingConnection = Other, UseProgram = Other, UseValue = Other, UserAccessingType = Other, UserData = Other, UserErrorsOnly = Other, UserInformations = Other, UserOnly = Other, Users = Other,
    UsersData = Other, Usual = Other, Value = Other, ValueAndCheckRelated = Other, ValueObject = Other, Variable = Other, View = Other, ViewStatic = Other, WP_ByType = Other, WarehouseGnrl = Other, Web = Other, WithOpenCloseConnection = Other,
    WithParameters = Other, WithTry = Other, WithoutTry = Other, Write = Other, Writing = Other, Xtra = Other, Xtra_WebService = Other, Zero = Other, _ExpertMode = Other, _MSAccess = Other, _ManyToMany = Other, _SQLAccess = Other,
    /// <summary>
    /// A name added at the end without "= Other" would implicitly take 256, which does not fit in a
    /// byte and fails to compile. One inserted among the first nine without a value would shift the
    /// members after it, such as GeneralValues from 8 to 9.
    /// </summary>
    dB = Other, dataBaseValuesSource = Other, datetime_text = Other, number = Other
}

/// <summary>
/// SingleForm is 0 and the default; GridView is 1.
/// </summary>
public enum DataViewType {
    SingleForm,
    GridView
}

/// <summary>
/// Numbered 0 to 3 in declaration order, so MinusShort is the default.
/// </summary>
public enum DateFormats {
    MinusShort,
    MinusLong,
    SlachShort,
    SlachLong
}

/// <summary>
/// Starts at 1, so 0, the value of any unassigned DateType such as DateLength.DateType in a new
/// struct, names no member; Month and Year follow as 2 and 3.
/// </summary>
public enum DateType {
    Day = 1,
    Month,
    Year
}

/// <summary>
/// CashDrawer 0, CustomerWindow 1 and FingerPrint 2 number implicitly. The jump to 12 leaves 3 to
/// 11 unnamed, and SupremaFingerScaner and iCAMIrisScanner follow as 13 and 14. PhoneLine's
/// explicit 15 matches the value it would take anyway, and keeps it there if a member is inserted
/// before it, though that member would then share 15. default(DeviceType), as in a new DeviceInfo,
/// is CashDrawer, not None.
/// </summary>
public enum DeviceType {
    None = -1,
    CashDrawer = 0,
    CustomerWindow,
    FingerPrint,
    FingerScaner = 12,
    SupremaFingerScaner,
    iCAMIrisScanner,
    PhoneLine = 15
}

/// <summary>
/// Implicit values follow the previous member in declaration order, not in numeric order.
/// AfterUpdate is 5 after AfterInsert = 4, AfterEntryRecordBuilt is 3 after BeforeDelete = 2,
/// BeforeUpdate is 1 after BeforeInsert = 0, and BeforeSaveRelation is 7. 8 is unused, and
/// default(EventType) is BeforeInsert, not None (255).
/// </summary>
public enum EventType : byte {
    None = byte.MaxValue,
    /// <summary>
    /// A member inserted right after this line without a value would take 5 and push AfterUpdate to
    /// 6, where it would share BeforeSetRelation's value; duplicate enum values compile without any
    /// warning.
    /// </summary>
    AfterInsert = 4,
    AfterUpdate,
    BeforeDelete = 2,
    AfterEntryRecordBuilt,
    BeforeInsert = 0,
    BeforeUpdate,
    BeforeSetRelation = 6,
    BeforeSaveRelation,
    AfterGenerateEntry = 9,
    // The events BillRelationsDropDown raises around importing a bill; no file gives their values.
    BeforeImportData = 10,
    AfterSelectImportData = 11
}

/// <summary>
/// Done is 0, so an unassigned ExcuteResult reads as Done; Damaged is 1 and Canceld 2.
/// </summary>
public enum ExcuteResult {
    Done,
    Damaged,
    Canceld
}

/// <summary>
/// AuxValue is 0, RowName 1 and Value 2, in declaration order.
/// </summary>
public enum ExportedValueType {
    AuxValue,
    RowName,
    Value
}

/// <summary>
/// Explicit ints from -2 to 19, with DoNotSave and None below CloseForm. CloseForm is 0 and
/// therefore default(FormCommand), so an unassigned command reads as CloseForm rather than None.
/// </summary>
public enum FormCommand {
    DoNotSave = -2,
    None = -1,
    /// <summary>
    /// Cancel at the end shares this 0, so a test against Cancel also matches CloseForm, a switch
    /// cannot hold case labels for both, and ToString on 0 may give either name.
    /// </summary>
    CloseForm = 0,
    RecordInsert = 1,
    RecordUpdate = 2,
    RecordDelete = 3,
    RecordNew = 4,
    GotoFirstRecord = 5,
    GotoPrevuisRecord = 6,
    GotoNextRecord = 7,
    GotoLastRecord = 8,
    RecordPrint = 9,
    ShowRecord = 10,
    RecordInsertAndNew = 11,
    RecordUpdate_InsertAndNew = 12,
    RecordUpdate_Insert = 13,
    RecordUpdate_InsertAndClose = 14,
    QuickPrint = 15,
    SaveAndPrint = 16,
    SaveAndPrintAndNew = 17,
    Insert_Print_New = 18,
    Save_Refresh = 19,
    /// <summary>The dialog designer's OK and Cancel buttons: they close the window.</summary>
    Cancel = CloseForm
}
