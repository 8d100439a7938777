// The comparison text ItemAccountLocker puts between a column and its value; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class Function
    {
        public const string EqualingString = " = ";
    }
}
