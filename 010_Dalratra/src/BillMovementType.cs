/// <summary>
/// All is -1, InPut 1 and OutPut 2, so the default value 0 matches no member.
/// </summary>
public enum BillMovementType
{
    All = -1,
    InPut = 1,
    OutPut = 2
}
