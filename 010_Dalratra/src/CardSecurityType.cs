/// <summary>
/// Other is -1, then Card through OperationBill take 0 to 5 in order.
/// </summary>
public enum CardSecurityType
{
    Other = -1,
    Card,
    Entry,
    Bill,
    Bond,
    ExternalSource,
    OperationBill
}
