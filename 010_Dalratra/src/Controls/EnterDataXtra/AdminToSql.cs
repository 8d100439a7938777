// Called by XtrSearchData after a search of more than five characters (`AdminToSql.Prepare("Card Values")`).
namespace Dalratra.Controls.EnterDataXtra
{
    public static class AdminToSql
    {
        /// <summary>Nothing in the tree shows what it prepares under that name, so it does nothing.</summary>
        public static void Prepare(string name)
        {
        }
    }
}
