/// <summary>
/// Pairs a string value with the option type given to the constructor.
/// </summary>
public class StringValueType
{
    public OptionType MyType;
    public string StringValue;

    public StringValueType(string vlu, OptionType tp)
    {
        MyType = tp;
        StringValue = vlu;
    }
}
