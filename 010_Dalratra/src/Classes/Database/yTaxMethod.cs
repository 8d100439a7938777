namespace Dalratra.Classes.Database
{
    /// <summary>
    /// Tax method chosen in the options (values 0 to 4, stored through byte).
    /// </summary>
    public enum yTaxMethod : byte
    {
        None,
        Syria
    }
}
