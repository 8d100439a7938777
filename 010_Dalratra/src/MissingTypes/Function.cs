// Missing class of 010 (declared nowhere in the tree): the comparison text ItemAccountLocker puts between a column and its value, written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class Function
    {
        public const string EqualingString = " = ";
    }
}
