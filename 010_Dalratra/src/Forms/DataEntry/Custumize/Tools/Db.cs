// The program's database object names, with the member Forms/DataEntry/Custumize/Tools/TableLoader.cs
// reads; the name is not in the tree, so the constant holds its own name.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class Db
    {
        public const string CategoryCardList = "CategoryCardList";
    }
}
