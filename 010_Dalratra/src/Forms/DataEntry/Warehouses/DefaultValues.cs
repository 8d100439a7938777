// The default DefinedOffer hands VarFunctions.ReadDataRow for a missing field; it holds its own name, as the code does not show the value.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class DefaultValues
    {
        public const string TBReader_AccessData = "TBReader_AccessData";
    }
}
