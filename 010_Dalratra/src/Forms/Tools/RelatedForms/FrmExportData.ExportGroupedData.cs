/*
 * Fills menucat with missing related rows by walking key links recursively. For each row with a
 * non-empty donate value, it finds menucat rows whose fkTable column matches that value. If none
 * exist, it copies the matching row from dtSub into menucat. It then repeats the walk on the
 * matched rows, and menucat is passed by ref and changed in place.
 */
namespace Dalratra.Forms.Tools.RelatedForms
{
    using System.Data;

    using Dalratra.Classes;
    using Dalratra.Controls.Forms;

    public partial class FrmExportData : XtrForm
    {
        private void ExportGroupedData(ref DataTable menucat, DataTable table, DataTable dtSub, string donate, string fkTable)
        {
            DataTable source;
            DataView view = new DataView(menucat);
            DataView subView = new DataView(dtSub);
            DataRow row2;
            foreach (DataRow row in table.Rows)
            {
                if (!Functions.NoText(row[donate]))
                {
                    // The same filter is applied to both views, so menucat and dtSub are searched
                    // on one key.
                    string filter = fkTable + StringTable.StringTable.GetString2(18708) + row[donate].ToString() + StringTable.StringTable.GetString2(1378);
                    view.RowFilter = filter;
                    source = view.ToTable();
                    if (source.Rows.Count == 0)
                    {
                        subView.RowFilter = filter;
                        row2 = menucat.NewRow();
                        source = subView.ToTable();
                        // view.ToTable keeps dtSub's column order, so index i names the same
                        // column in dtSub and source; menucat must contain every such column name.
                        for (int i = 0; i < source.Columns.Count; i++)
                            row2[dtSub.Columns[i].ColumnName] = source.Rows[0][i];
                        menucat.Rows.Add(row2);
                    }
                    // The matched menucat rows become the next level's input, including any row
                    // just added if it matches, and their donate values drive the next lookup.
                    this.ExportGroupedData(ref menucat, view.ToTable(), dtSub, donate, fkTable);
                }
            }
        }
    }
}
