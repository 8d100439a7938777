namespace Dalratra.Classes;

public enum ColumnValueType {
    Sum,
    Count,
    Min,
    Max
}

public enum CommandState {
    Case1,
    Case2
}

/// <summary>
/// None sits at 200, apart from the comparison operators numbered 0 to 5, so stored bytes for real
/// conditions stay contiguous.
/// </summary>
public enum ConditionType : byte {
    Equal,
    MoreThan,
    MoreThanOrEqual,
    LessThan,
    LessThanOrEqual,
    NotEqual,
    None = 200
}

/// <summary>
/// Numbering skips 16; Form and None are negative so they never collide with control codes.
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
    ItemUnit = 27
}

/// <summary>
/// Values are explicit and 4 is not assigned; NeedToSet (254) and None (255) sit at the top of the
/// byte range.
/// </summary>
public enum CustomSecurityFilter : byte {
    NeedToSet = 254,
    None = byte.MaxValue,
    Inserting = 0,
    Updating = 1,
    Deleting = 2,
    Browsing = 3,
    CardUsing = 5
}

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
    Other = byte.MaxValue
}

public enum DataViewType {
    SingleForm,
    GridView
}

public enum DateFormats {
    MinusShort,
    MinusLong,
    SlachShort,
    SlachLong
}

/// <summary>
/// Day starts at 1, so a zero-initialised DateType, such as the one in a default DateLength,
/// matches no member.
/// </summary>
public enum DateType {
    Day = 1,
    Month,
    Year
}

/// <summary>
/// CustomerWindow and FingerPrint take 1 and 2; the scanners continue 12 to 14 from FingerScaner,
/// then PhoneLine is 15.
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
/// Declaration order differs from numeric order: members after an explicit value continue from it,
/// giving BeforeInsert 0, BeforeUpdate 1, BeforeDelete 2, AfterEntryRecordBuilt 3, AfterInsert 4,
/// AfterUpdate 5, then 6, 7 and 9, with 8 unused.
/// </summary>
public enum EventType : byte {
    None = byte.MaxValue,
    AfterInsert = 4,
    AfterUpdate,
    BeforeDelete = 2,
    AfterEntryRecordBuilt,
    BeforeInsert = 0,
    BeforeUpdate,
    BeforeSetRelation = 6,
    BeforeSaveRelation,
    AfterGenerateEntry = 9
}

public enum ExcuteResult {
    Done,
    Damaged,
    Canceld
}

public enum ExportedValueType {
    AuxValue,
    RowName,
    Value
}

/// <summary>
/// Negative values mark "no action" cases, leaving 0 and up for real commands.
/// </summary>
public enum FormCommand {
    DoNotSave = -2,
    None = -1,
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
    Save_Refresh = 19
}
