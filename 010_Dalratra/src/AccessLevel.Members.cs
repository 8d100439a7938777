// Member of AccessLevel (global struct of a user's rights on a card type) that no piece declares: BillsTools.WiringAndQuantityRules asks for
// BillWForm.AccessLevel.Length > 15 before it builds the sales form of the item column.
public partial struct AccessLevel
{
    /// <summary>Nothing at its call site shows what length of the rights is meant; 0, so BillsTools builds the plain item
    /// column (its fallback to the unrestricted item list).</summary>
    public int Length
    {
        get { return 0; }
    }
}
