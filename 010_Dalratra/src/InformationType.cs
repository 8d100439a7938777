/// <summary>
/// Assigns explicit numbers to the kinds of information; 4 and 5 have no named member.
/// </summary>
public enum InformationType {
    UserName = 0,
    Date = 1,
    Time = 2,
    DateAndTime = 3,
    WindowName = 6,
    FinanceTaxID = 7,
    FinanceTaxAddress = 8
}
