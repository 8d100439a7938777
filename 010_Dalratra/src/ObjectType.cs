/// <summary>
/// Kinds of printable objects; None is the default value zero.
/// </summary>
public enum ObjectType
{
    None ,
    ConditionsForPrint ,
}
