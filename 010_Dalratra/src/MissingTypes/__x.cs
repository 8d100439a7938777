// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public static class __x
    {
        public const string __4 = "__4";
        public const string __5 = "__5";
        public const string __6 = "__6";
        public const string __7 = "__7";
        public const string __8 = "__8";
        public const string __9 = "__9";
    }
}
