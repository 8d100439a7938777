/// <summary>
/// None is 0, so an unset RoundType means no rounding.
/// </summary>
public enum RoundType
{
    None,
    Closer,
    RoundUP,
    RoundDown
}
