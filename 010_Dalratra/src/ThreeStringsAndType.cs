/// <summary>
/// Pairs a ValueColType with three strings and an int Number in one value-type record.
/// </summary>
public struct ThreeStringsAndType
{
    public ValueColType Type;

    public string Value1;

    public string Value2;

    public string Value3;

    public int Number;
}
