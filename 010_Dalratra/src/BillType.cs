/// <summary>
/// Six bill kinds numbered 0 to 5 in declaration order, BeginningInventoryi first.
/// </summary>
public enum BillType
{
    BeginningInventoryi,
    Bill,
    StoreInOut,
    POS,
    Rent,
    RentReturn
}
