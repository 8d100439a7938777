/*
 * Builds a three-level tree in the grid from the import data set: one level-1 row per distinct
 * value of a grouping column, under it up to two level-2 header rows, and under those level-3 rows
 * for each source item. Each item goes under the first header when the target data set has no row
 * with its key, otherwise under the second, which also shows the matching target row's value. Rows
 * are inserted just below row c, or appended when c is the grid's last row. Headers left without
 * items are removed, and the group and header captions show their item counts.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Forms;
namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : XtrForm
    {
        private void FillImportGrid(int c)
        {
            DataView sourceView = new DataView(dataSet.Tables[StringTable.StringTable.GetString2(243922)]);
            // Passing true gives one row per distinct value of the single column, so each group is
            // processed once however many source rows share it.
            DataTable groups = sourceView.ToTable(true, StringTable.StringTable.GetString2(13880));
            DataView detailView = new DataView(dataSet.Tables[StringTable.StringTable.GetString2(654206)]);
            // Example: with 10 rows and c = 9, this is false and every row is appended. Each later
            // group is inserted at c + 1, so it lands above the groups inserted before it.
            bool insertRows = c < grid.Rows.Count - 1;
            DataView targetView = new DataView(targetDataSet.Tables[StringTable.StringTable.GetString2(243922)]);
            foreach (DataRow group in groups.Rows)
            {
                iGRow groupRow = null;
                int newHeaderIndex = 0;
                int existingHeaderIndex = 0;
                if (insertRows)
                {
                    groupRow = grid.Rows.Insert(c + 1);
                    newHeaderIndex = grid.Rows.Insert(c + 2).Index;
                    existingHeaderIndex = grid.Rows.Insert(c + 3).Index;
                }
                else
                {
                    groupRow = grid.Rows.Add();
                    newHeaderIndex = grid.Rows.Add().Index;
                    existingHeaderIndex = grid.Rows.Add().Index;
                }
                int newCount = 0;
                int existingCount = 0;
                string groupKey = group[StringTable.StringTable.GetString2(13880)].ToString();
                // Single quotes are doubled, which is the escape for a quote inside a DataView
                // filter string literal, so a key containing an apostrophe still reads as one
                // value.
                detailView.RowFilter = string.Concat(StringTable.StringTable.GetString2(186942), groupKey.Replace("'", "''"), StringTable.StringTable.GetString2(1378));
                groupRow.Level = 1;
                groupRow.Tag = groupKey;
                sourceView.RowFilter = string.Concat(StringTable.StringTable.GetString2(166876), groupKey.Replace("'", "''"), StringTable.StringTable.GetString2(1378));
                string itemKey = "";
                // ToTable takes a copy of the filtered rows.
                foreach (DataRow item in sourceView.ToTable().Rows)
                {
                    itemKey = item[StringTable.StringTable.GetString2(6330)].ToString();
                    targetView.RowFilter = string.Concat(StringTable.StringTable.GetString2(186942), itemKey.Replace("'", "''"), StringTable.StringTable.GetString2(1378));
                    if (targetView.ToTable().Rows.Count > 0)
                    {
                        // The existing-items header stays at its first index, because new items
                        // are always inserted above it, and newCount records how far it has
                        // shifted. Example: with the group at 6 and headers at 7 and 8, one new
                        // item pushes the header to 9, so the first existing item goes to 8 + 1 +
                        // 0 + 1 = 10.
                        int rowIndex = existingHeaderIndex + newCount + existingCount + 1;
                        if (insertRows)
                            grid.Rows.Insert(rowIndex).Level = 3;
                        else
                            grid.Rows.Add().Level = 3;
                        grid.Cells[rowIndex, StringTable.StringTable.GetString2(761884)].Value = item[StringTable.StringTable.GetString2(242868)].ToString();
                        grid.Cells[rowIndex, StringTable.StringTable.GetString2(761884)].Tag = item[StringTable.StringTable.GetString2(6330)].ToString();
                        grid.Cells[rowIndex, StringTable.StringTable.GetString2(761900)].Value = targetView.ToTable().Rows[0][StringTable.StringTable.GetString2(242868)].ToString();
                        // Runs once for each matched item, with the item's key passed as both of
                        // the last two arguments.
                        CheckDuplicateRows(dataSet.Tables[StringTable.StringTable.GetString2(243922)], StringTable.StringTable.GetString2(762596), StringTable.StringTable.GetString2(6330), item[StringTable.StringTable.GetString2(6330)].ToString(), item[StringTable.StringTable.GetString2(6330)].ToString());
                        grid.Cells[rowIndex, StringTable.StringTable.GetString2(761900)].Tag = targetView.ToTable().Rows[0][StringTable.StringTable.GetString2(6330)].ToString();
                        existingCount++;
                    }
                    else
                    {
                        int rowIndex = newHeaderIndex + newCount + 1;
                        // Inserted even in append mode, so the new item sits directly under its
                        // header and pushes the existing-items block down one row.
                        grid.Rows.Insert(rowIndex).Level = 3;
                        grid.Cells[rowIndex, StringTable.StringTable.GetString2(761884)].Value = item[StringTable.StringTable.GetString2(242868)].ToString();
                        grid.Cells[rowIndex, StringTable.StringTable.GetString2(761884)].Tag = item[StringTable.StringTable.GetString2(6330)].ToString();
                        newCount++;
                    }
                }
                if (newCount > 0)
                {
                    // itemKey holds the key of the last item processed in this group, not one tied
                    // to this header.
                    grid.Rows[newHeaderIndex].Tag = itemKey;
                    ConfigureRowCells(c, newHeaderIndex);
                    grid.Rows[newHeaderIndex].Level = 2;
                    grid.Rows[newHeaderIndex].TreeButton = iGTreeButtonState.Visible;
                    grid.Rows[newHeaderIndex].Expanded = false;
                    grid.Cells[newHeaderIndex, 0].Value = string.Concat(Translator.Term(StringTable.StringTable.GetString2(126194)), StringTable.StringTable.GetString2(6352), newCount.ToString(), StringTable.StringTable.GetString2(6358));
                }
                else
                {
                    grid.Rows.RemoveAt(newHeaderIndex);
                    // Removing the empty header shifts every later row up one, so the stored index
                    // must follow or the existing block would be addressed one row too low.
                    existingHeaderIndex--;
                }
                if (existingCount > 0)
                {
                    // The header's real position after newCount insertions above it. Example: with
                    // index 8 and 2 new items, it is 10.
                    int headerIndex = existingHeaderIndex + newCount;
                    grid.Rows[headerIndex].Tag = itemKey;
                    ConfigureRowCells(c, headerIndex);
                    grid.Rows[headerIndex].Level = 2;
                    grid.Rows[headerIndex].TreeButton = iGTreeButtonState.Visible;
                    grid.Rows[headerIndex].Expanded = false;
                    grid.Cells[headerIndex, 0].Value = string.Concat(Translator.Term(StringTable.StringTable.GetString2(762422)), StringTable.StringTable.GetString2(6352), existingCount.ToString(), StringTable.StringTable.GetString2(6358));
                }
                else grid.Rows.RemoveAt(existingHeaderIndex + newCount);
                ConfigureRowCells(c, groupRow.Index);
                groupRow.TreeButton = iGTreeButtonState.Visible;
                groupRow.Expanded = false;
                iGCell titleCell = groupRow.Cells[0];
                object[] titleParts = new object[4];
                // The caption comes from the first detail row whose filter matched this group key.
                titleParts[0] = detailView.ToTable().Rows[0][StringTable.StringTable.GetString2(133820)];
                titleParts[1] = StringTable.StringTable.GetString2(22464);
                titleParts[2] = (newCount + existingCount).ToString();
                titleParts[3] = StringTable.StringTable.GetString2(6358);
                titleCell.Value = string.Concat(titleParts);
                groupRow.Cells[0].Tag = detailView.ToTable().Rows[0][StringTable.StringTable.GetString2(6330)];
                // Only group rows get the drop-down list, which is taken from GetTypeList,
                // together with the combo and selectable settings.
                groupRow.Cells[StringTable.StringTable.GetString2(761900)].DropDownControl = GetTypeList();
                groupRow.Cells[StringTable.StringTable.GetString2(761900)].TypeFlags = iGCellTypeFlags.ComboPreferValue;
                groupRow.Cells[StringTable.StringTable.GetString2(761900)].Selectable = iGBool.True;
            }
        }
    }
}
