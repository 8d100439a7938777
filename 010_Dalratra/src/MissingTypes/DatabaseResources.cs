// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Controls.Forms
{
    public static class DatabaseResources
    {
        public const string Code = "Code";
        public const string Amnt = "Amnt";
    }
}
