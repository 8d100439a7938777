/// <summary>
/// Two string fields, CalcTerm and CalcText, both null in a default instance.
/// </summary>
public struct CalcStatement
{
    public string CalcTerm;
    public string CalcText;
}
