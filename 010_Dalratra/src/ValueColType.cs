public enum ValueColType : byte
{
    Text = 0,
    Number = 1,
    Image = 2,
    CheckBox = 3,
    Equation = 4,
    EquationByParameter = 5,
    ImageLocation = 6,
    Datetime = 7,
    /// <summary>
    /// A translated term (MiniXtra's AddSpecialValue short form); nothing shows its number, so it takes the next kind, apart
    /// from the others.
    /// </summary>
    Term = 8,
    /// <summary>
    /// The names under which the bill tools (BillsTools.BuildBillColumns.cs) and the service bill (ServiceBill.BuildBillColumns.cs) pass the same kinds to
    /// AddExtraCol, at the same places: a date parameter, a text, a number, and the two return kinds that nothing else names.
    /// </summary>
    DTime = Datetime, Price = Datetime, Ratio = Text, Numeric = Number, Values = Number,
    DateH = 9, None = DateH, DateG = 10, Costing = DateG,
    /// <summary>FrmTwoCurrenciesSingleBond passes Fixed where SingleNotePaper passes None in the same AddSpecialValue calls;
    /// FrmDaylyDocumentary's ImageField is an image column; FrmCourseRecipt's Normal shows no kind, so it takes the next one.</summary>
    Fixed = None, ImageField = Image, Normal = 11,
    /// <summary>
    /// The kinds FrmBillOLD passes to AddSpecialValue and AddExtraCol; nothing shows their numbers, so they take the next ones.
    /// </summary>
    Bigest = 11, NoSign = 12,
    /// <summary>
    /// NotSet uses 255, the byte maximum, kept apart from kinds 0–7.
    /// </summary>
    NotSet = 255,
}
