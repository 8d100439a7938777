// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Controls.EnterData.ViewData
{
    public static class AppearenceClass
    {
        public const string MiniTrade_32 = "MiniTrade_32";
    }
}
