/// <summary>
/// Stored as a byte with fixed explicit codes, so reordering members keeps values.
/// </summary>
public enum RulesForType : byte
{
    Cards = 44,
    Bonds = 45,
    Bills = 70,
    OperationBills = 64,
    AdministrationCards = 39,
    Reports = 47
}
