/// <summary>
/// Holds four strings, passed separately or all set to one value by the single-argument
/// constructor.
/// </summary>
public struct FourStringsValues
{
    public string Value1;
    public string Value2;
    public string Value3;
    public string Value4;

    public FourStringsValues(string All)
    {
        Value1 = All;
        Value2 = All;
        Value3 = All;
        Value4 = All;
    }

    public FourStringsValues(string V1, string V2, string V3, string V4)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
    }
}
