// Multilanguage.Word: the menu words ItemsGuide adds its "add to" item with (Forms/ViewData/ItemsGuide.cs). The code does
// not show their values; each constant holds its own name.
namespace Dalratra.Forms.ViewData
{
    public static class Multilanguage
    {
        public static class Word
        {
            public const string SearchItem = "SearchItem";
            public const string AddTo = "AddTo";
        }
    }
}
