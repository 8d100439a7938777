/// <summary>
/// Members are implicitly numbered 0 to 4 in declaration order.
/// </summary>
public enum SQLxType
{
    Table,
    View,
    Procedure,
    Function,
    TableFunction
}
