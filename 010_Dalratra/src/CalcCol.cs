/// <summary>
/// Holds a double Rate and four strings; a default instance has Rate 0 and null strings.
/// </summary>
public struct CalcCol
{
    public double Rate;
    public string BalanceCol;
    public string PosetiveCol;
    public string Necative;
    public string Format;
}
