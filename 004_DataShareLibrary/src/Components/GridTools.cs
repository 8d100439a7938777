 
/*
 * Copies a TbReader's rows into a Grid, filling each grid control's column from the reader column
 * with the same name.
 */
namespace DataShareLibrary.Components
{
    public static class GridTools
    {
        static public void FillData(Grid Tv, string Qry) { FillData(Tv, Statics.GetTable(Qry)); }
        static public void FillData(Grid Tv, DataShareLibrary.Tools.TbReader Rd)
        {
            Tv.RowsCount = Rd.Count;
            bool wx = true;
            foreach (SpControl A in Tv.Controls)
            {
                for (int i = 0; i < Rd.Count; i++)
                {
                    Tv[i][A.Name] = Rd[i, A.Name];
                    // Row keys come from the reader's ID column and are set only during the first
                    // control's pass.
                    if (wx) Tv.Rows[i].Key = Functions.CString(Rd[i, "ID"]);
                } 
                wx = false;
            }
        }
    }
}
