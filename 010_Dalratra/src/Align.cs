/// <summary>
/// Three positions with implicit values 0, 1 and 2: Near, Middle, Far.
/// </summary>
public enum Align
{
    Near,
    Middle,
    Far
}
