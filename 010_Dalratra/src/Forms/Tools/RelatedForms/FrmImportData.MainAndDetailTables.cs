/*
 * Two import steps rebuild the working tables from the tables in dataSet. Each asks GetImportMode
 * for a mode, fills a fresh copy of a source table's schema by either merging matching rows (mode
 * 0) or merging distinct rows (mode 1), and then pushes each row's key/value pair into related
 * tables through ReplaceTableValue. ImportMainTable reads LineTable, which ImportDetailTables
 * reassigns, so the results depend on which of the two runs first.
 */
using System.Windows.Forms;
using System.Data;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : Dalratra.Controls.Forms.XtrForm
    {
        private void ImportMainTable()
        {
            // Any mode other than 0 or 1 skips the rebuild, leaving periodTable as it already was
            // for the loop below.
            IntAndInt option = GetImportMode(15);
            string tableName = StringTable.StringTable.GetString2(112412);
            string keyColumn = StringTable.StringTable.GetString2(761968);
            string valueColumn = StringTable.StringTable.GetString2(6330);

            switch (option.IntKey)
            {
                case 0:
                    // Clone copies only the schema, so periodTable starts empty before the merges
                    // fill it.
                    periodTable = dataSet.Tables[tableName].Clone();
                    MergeMatchingRows(ref periodTable, LineTable, dataSet.Tables[tableName], StringTable.StringTable.GetString2(145844), valueColumn);
                    // The loop body is empty: all work is in the call, which matches the table
                    // against itself and repeats until it returns zero or less.
                    while (MergeMatchingRows(ref periodTable, dataSet.Tables[tableName], dataSet.Tables[tableName], StringTable.StringTable.GetString2(13880), valueColumn) > 0)
                    {
                    }
                    break;
                case 1:
                    periodTable = dataSet.Tables[tableName].Clone();
                    MergeDistinctRows(dataSet.Tables[tableName], ref periodTable);
                    break;
            }

            foreach (DataRow dr in periodTable.Rows)
            {
                // Rows with an empty key are left untouched, including their value column.
                if (Dalratra.Classes.Functions.NoText(dr[keyColumn])) continue;

                ReplaceTableValue(ref periodTable, StringTable.StringTable.GetString2(13880), Dalratra.Classes.Functions.CString(dr[keyColumn]), Dalratra.Classes.Functions.CString(dr[valueColumn]));
                ReplaceTableValue(ref LineTable, StringTable.StringTable.GetString2(145844), Dalratra.Classes.Functions.CString(dr[keyColumn]), Dalratra.Classes.Functions.CString(dr[valueColumn]));
                // After the replacements, the value column is overwritten with the key, so each
                // processed row ends up holding the key in both columns.
                dr[valueColumn] = dr[keyColumn];
            }

            periodTable.TableName = tableName;
        }

        private void ImportDetailTables()
        {
            IntAndInt option = GetImportMode(16);
            string tableName = StringTable.StringTable.GetString2(145828);
            string keyColumn = StringTable.StringTable.GetString2(761968);
            string valueColumn = StringTable.StringTable.GetString2(6330);

            switch (option.IntKey)
            {
                case 0:
                    // Any mode other than 0 or 1 keeps the existing LineTable.
                    LineTable = dataSet.Tables[tableName].Clone();
                    // Rows are gathered from three sources, two columns of DetailTable and one of
                    // groupTable, into the same LineTable.
                    MergeMatchingRows(ref LineTable, DetailTable, dataSet.Tables[tableName], StringTable.StringTable.GetString2(29764), valueColumn);
                    MergeMatchingRows(ref LineTable, DetailTable, dataSet.Tables[tableName], StringTable.StringTable.GetString2(87630), valueColumn);
                    MergeMatchingRows(ref LineTable, groupTable, dataSet.Tables[tableName], StringTable.StringTable.GetString2(29764), valueColumn);
                    break;
                case 1:
                    LineTable = dataSet.Tables[tableName].Clone();
                    MergeDistinctRows(dataSet.Tables[tableName], ref LineTable);
                    break;
            }

            foreach (DataRow dr in LineTable.Rows)
            {
                if (Dalratra.Classes.Functions.NoText(dr[keyColumn])) continue;

                ReplaceTableValue(ref DetailTable, StringTable.StringTable.GetString2(29764), Dalratra.Classes.Functions.CString(dr[keyColumn]), Dalratra.Classes.Functions.CString(dr[valueColumn]));
                ReplaceTableValue(ref LineTable, StringTable.StringTable.GetString2(148978), Dalratra.Classes.Functions.CString(dr[keyColumn]), Dalratra.Classes.Functions.CString(dr[valueColumn]));
                ReplaceTableValue(ref DetailTable, StringTable.StringTable.GetString2(87630), Dalratra.Classes.Functions.CString(dr[keyColumn]), Dalratra.Classes.Functions.CString(dr[valueColumn]));
                ReplaceTableValue(ref groupTable, StringTable.StringTable.GetString2(29764), Dalratra.Classes.Functions.CString(dr[keyColumn]), Dalratra.Classes.Functions.CString(dr[valueColumn]));
                // As in ImportMainTable, the value column takes the key once all four replacements
                // are done.
                dr[valueColumn] = dr[keyColumn];
            }

            LineTable.TableName = tableName;
        }
    }
}
