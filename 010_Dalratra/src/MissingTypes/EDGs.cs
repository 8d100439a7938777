// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Controls.EnterData.Search
{
    public static class EDGs
    {
        public const string Col3 = "Col3";
        public const string Col9 = "Col9";
    }
}
