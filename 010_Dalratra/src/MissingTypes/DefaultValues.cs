// Missing class of 010 (declared nowhere in the tree): the default DefinedOffer hands VarFunctions.ReadDataRow for a missing field, written from its call sites; it holds its own name, as the code does not show the value.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class DefaultValues
    {
        public const string TBReader_AccessData = "TBReader_AccessData";
    }
}
