// Members of ThreeStringsValues (StructDeclareations.cs) that XtrGridTools.ViewValueAndTotals reads from a grid's BalanceInfo: the balance's kind
// (compared with "factor") and how it changes (Extra.ChangingType). Nothing in the tree sets them or shows a value, so they are empty.
public partial struct ThreeStringsValues
{
    public string TypeBalance { get { return ""; } }
    public string TypeChanging { get { return ""; } }
}
