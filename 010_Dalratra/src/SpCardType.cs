/// <summary>
/// Normal is 0 and is the default card type.
/// </summary>
public enum SpCardType
{
    Normal,
    StudentsCards
}
