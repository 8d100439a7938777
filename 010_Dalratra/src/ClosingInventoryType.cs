/// <summary>
/// Two choices: Trading is 0, the default value, and BalanceSheet is 1.
/// </summary>
public enum ClosingInventoryType
{
    Trading,
    BalanceSheet
}
