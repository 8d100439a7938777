// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Classes.Database
{
    public static class IntValues
    {
        public const string OfflineUtcDefaultDir = "OfflineUtcDefaultDir";
    }
}
