// CustomizeTools copies a form's settings with Functions.InsertValues(table, DATACOPY.ColumnList[i], values). The column lists
// themselves are not in the tree: each entry is empty until the real lists are known (README, "010 Dalratra").
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class DATACOPY
    {
        /// <summary>Column list of each table, by the table's number (CustomizeTools uses 13, 35 and 53).</summary>
        public static readonly string[] ColumnList = NewList(54);

        private static string[] NewList(int n)
        {
            var a = new string[n];
            for (int i = 0; i < n; i++) a[i] = "";
            return a;
        }
    }
}
