public enum ValueType : int
{
    /// <summary>
    /// NotSet is 0 here, unlike ValueColType, where NotSet is 255.
    /// </summary>
    NotSet = 0,
    Text = 1,
    Number = 2,
    Date = 3,
    Script = 6,
    Search = 7,
    Image = 8,
    CheckBox = 10,
    Table = 17,
    POPUPWindow = 25,
    Time = 26,
    ItemUnit = 27,
    // Asked for by MultiTasksField's column kinds; the code shows no number for them, so they take free ones.
    None = 4,
    Lines = 5,
    Combo = 9,
}
