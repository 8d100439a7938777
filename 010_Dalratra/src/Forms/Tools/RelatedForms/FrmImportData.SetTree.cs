/*
 * Builds a collapsible iGrid tree under the grid row at rowIndex, with one branch for each
 * distinct value of a column in the imported data set. Each branch has a level-1 header and up to
 * two level-2 subheaders. One subheader groups source rows that have no match in targetDataSet,
 * and the other groups rows that do, with level-3 detail rows beneath each. Row positions are
 * tracked by hand as rows are inserted and removed, so the index arithmetic depends on the order
 * of those edits. ConfigureRowCells, CmbBills and CheckDuplicateRows from the rest of the class
 * finish each row.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Classes;

// ReSharper disable SpecifyACultureInStringConversionExplicitly
// ReSharper disable RedundantStringFormatCall
namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : XtrForm
    {
        /// <summary>
        /// rowIndex is the grid row the tree hangs under. If rows follow it, the three rows after
        /// it are reused as the header and the two subheaders; otherwise three rows are appended.
        /// </summary>
        private void SetTree(int rowIndex)
        {
            DataView drData = new DataView(dataSet.Tables[StringTable.StringTable.GetString2(36930)]);
            // The distinct flag is true, so each value of the column appears once in dtList and
            // becomes one branch.
            DataTable dtList = drData.ToTable(true, new string[] { StringTable.StringTable.GetString2(13880) });
            DataView drGroups = new DataView(dataSet.Tables[StringTable.StringTable.GetString2(78700)]);

            bool isBonus = false;
            // This filter only decides isBonus; the loop below replaces it with a per-branch
            // filter.
            drData.RowFilter = StringTable.StringTable.GetString2(762616);
            isBonus = drData.ToTable().Rows.Count > 0;

            // These are the bills the user may insert as posted; their names become part of the
            // captions on matched rows.
            DataView dblBills = new DataView(DatabaseValues.UserBillsToShow(PermissionsCommand.InsertPosted).Data);
            bool rBill = rowIndex < grid.Rows.Count - 1;
            DataView drTarget = new DataView(targetDataSet.Tables[StringTable.StringTable.GetString2(36930)]);

            foreach (DataRow dr1 in dtList.Rows)
            {
                string title = "";
                title = dr1[StringTable.StringTable.GetString2(13880)].ToString();
                // Rows whose value matches this string get no branch.
                if (title.ToUpper() == StringTable.StringTable.GetString2(762716)) continue;

                // type is the offset from the matched-rows subheader to its first detail row: 1
                // places it directly below, 2 leaves one row between. Without isBonus it is always
                // 1.
                int type = title.ToUpper() == StringTable.StringTable.GetString2(762792) ? 1 : 2;
                if (!isBonus) type = 1;

                iGRow oTreeRow = null;
                int xRow = 0;
                int yRow = 0;
                if (rBill)
                {
                    // These three row slots are the same for every branch in the loop, because
                    // they are read from rowIndex each time.
                    oTreeRow = grid.Rows[rowIndex + 1];
                    xRow = grid.Rows[rowIndex + 2].Index;
                    yRow = grid.Rows[rowIndex + 3].Index;
                }
                else
                {
                    oTreeRow = grid.Rows.Add();
                    xRow = grid.Rows.Add().Index;
                    yRow = grid.Rows.Add().Index;
                }

                int newCount = 0;
                int existingCount = 0;

                drGroups.RowFilter = string.Concat(StringTable.StringTable.GetString2(186942), dr1[StringTable.StringTable.GetString2(13880)].ToString(), StringTable.StringTable.GetString2(1378));
                oTreeRow.Level = 1;
                oTreeRow.Tag = title;

                drData.RowFilter = string.Concat(StringTable.StringTable.GetString2(166876), dr1[StringTable.StringTable.GetString2(13880)].ToString(), StringTable.StringTable.GetString2(1378));
                foreach (DataRow drO in drData.ToTable().Rows)
                {
                    // The target data set is searched for a row with the same key; a hit puts the
                    // source row in the matched group.
                    drTarget.RowFilter = string.Concat(StringTable.StringTable.GetString2(186942), drO[StringTable.StringTable.GetString2(6330)].ToString(), StringTable.StringTable.GetString2(1378));
                    if (drTarget.ToTable().Rows.Count > 0)
                    {
                        // Example: with yRow 6, newCount 2, existingCount 0 and type 1, the detail
                        // row goes at 9, one row under the subheader that the two inserts have
                        // pushed to 8.
                        if (rBill && yRow + newCount + existingCount + type < grid.Rows.Count)
                            grid.Rows[yRow + newCount + existingCount + type].Level = 3;
                        else
                        {
                            // Rows are appended until the target index exists. The last row
                            // appended is the one filled below.
                            while (yRow + newCount + existingCount + type > grid.Rows.Count - 1)
                                grid.Rows.Add().Level = 3;
                        }

                        // These lookups read row 0 of both filtered views, so a matching bill and
                        // target row must be present.
                        dblBills.RowFilter = string.Concat(StringTable.StringTable.GetString2(186942), drTarget.ToTable().Rows[0][StringTable.StringTable.GetString2(13880)].ToString(), StringTable.StringTable.GetString2(1378));
                        grid.Cells[yRow + newCount + existingCount + type, StringTable.StringTable.GetString2(761884)].Value = drO[StringTable.StringTable.GetString2(25270)].ToString();
                        grid.Cells[yRow + newCount + existingCount + type, StringTable.StringTable.GetString2(761884)].AuxValue = drO[StringTable.StringTable.GetString2(6330)].ToString();
                        grid.Cells[yRow + newCount + existingCount + type, StringTable.StringTable.GetString2(761900)].Value = string.Concat(
                            dblBills.ToTable().Rows[0][StringTable.StringTable.GetString2(66242)].ToString(),
                            StringTable.StringTable.GetString2(12032),
                            drTarget.ToTable().Rows[0][StringTable.StringTable.GetString2(25270)].ToString());
                        // The same key is passed as both of the last two arguments.
                        CheckDuplicateRows(dataSet.Tables[StringTable.StringTable.GetString2(36930)], StringTable.StringTable.GetString2(762596), StringTable.StringTable.GetString2(6330), drO[StringTable.StringTable.GetString2(6330)].ToString(), drO[StringTable.StringTable.GetString2(6330)].ToString());
                        grid.Cells[yRow + newCount + existingCount + type, StringTable.StringTable.GetString2(761900)].AuxValue = drTarget.ToTable().Rows[0][StringTable.StringTable.GetString2(6330)].ToString();
                        existingCount++;
                    }
                    else
                    {
                        // Inserting just below the unmatched subheader shifts every later row down
                        // by one. This is why the matched subheader is referred to as yRow +
                        // newCount from here on.
                        grid.Rows.Insert(xRow + newCount + 1).Level = 3;
                        grid.Cells[xRow + newCount + 1, StringTable.StringTable.GetString2(761884)].Value = drO[StringTable.StringTable.GetString2(25270)].ToString();
                        grid.Cells[xRow + newCount + 1, StringTable.StringTable.GetString2(761884)].AuxValue = drO[StringTable.StringTable.GetString2(6330)].ToString();
                        newCount++;
                    }
                }

                // Each subheader is kept only if it has children. Its caption is a translated term
                // followed by the child count.
                if (newCount > 0)
                {
                    grid.Rows[xRow].Tag = title;
                    ConfigureRowCells(rowIndex, xRow);
                    grid.Rows[xRow].Level = 2;
                    grid.Rows[xRow].TreeButton = iGTreeButtonState.Visible;
                    grid.Rows[xRow].Expanded = false;
                    grid.Cells[xRow, 0].Value = string.Concat(Translator.Term(StringTable.StringTable.GetString2(126194)), StringTable.StringTable.GetString2(6352), newCount.ToString(), StringTable.StringTable.GetString2(6358));
                }
                else
                {
                    // Removing the unused subheader moves every later row up by one, so yRow is
                    // reduced to keep pointing at the matched subheader.
                    grid.Rows.RemoveAt(xRow);
                    yRow--;
                }

                if (existingCount > 0)
                {
                    // Example: with yRow 6 and three unmatched rows inserted above it, the matched
                    // subheader now sits at 9.
                    grid.Rows[yRow + newCount].Tag = title;
                    ConfigureRowCells(rowIndex, yRow + newCount);
                    grid.Rows[yRow + newCount].Level = 2;
                    grid.Rows[yRow + newCount].TreeButton = iGTreeButtonState.Visible;
                    grid.Rows[yRow + newCount].Expanded = false;
                    grid.Cells[yRow + newCount, 0].Value = string.Concat(Translator.Term(StringTable.StringTable.GetString2(762422)), StringTable.StringTable.GetString2(6352), existingCount.ToString(), StringTable.StringTable.GetString2(6358));
                }
                else grid.Rows.RemoveAt(yRow + newCount);

                // The header starts collapsed and has its cells configured after its children,
                // using its current Index, which the inserts and removals above have already
                // updated.
                oTreeRow.TreeButton = iGTreeButtonState.Visible;
                oTreeRow.Expanded = false;
                ConfigureRowCells(rowIndex, oTreeRow.Index);

                int total;
                // Header captions add up both groups. For this title the caption is a translated
                // term; any other title takes its name from the group table.
                if (title.ToUpper() == StringTable.StringTable.GetString2(762792))
                {
                    iGCell titleCell = oTreeRow.Cells[0];
                    string caption = Translator.Term(StringTable.StringTable.GetString2(47662));
                    string separator = StringTable.StringTable.GetString2(22464);
                    total = newCount + existingCount;
                    titleCell.Value = string.Concat(caption, separator, total.ToString(), StringTable.StringTable.GetString2(6358));
                }
                else
                {
                    iGCell titleCell = oTreeRow.Cells[0];
                    object[] parts = new object[4];
                    parts[0] = drGroups.ToTable().Rows[0][StringTable.StringTable.GetString2(66242)];
                    parts[1] = StringTable.StringTable.GetString2(22464);
                    total = newCount + existingCount;
                    parts[2] = total.ToString();
                    parts[3] = StringTable.StringTable.GetString2(6358);
                    titleCell.Value = string.Concat(parts);
                    oTreeRow.Cells[0].AuxValue = drGroups.ToTable().Rows[0][StringTable.StringTable.GetString2(6330)];
                    // Only group headers get a bill dropdown, set up as a selectable combo cell.
                    oTreeRow.Cells[StringTable.StringTable.GetString2(761900)].DropDownControl = CmbBills();
                    oTreeRow.Cells[StringTable.StringTable.GetString2(761900)].TypeFlags = iGCellTypeFlags.ComboPreferValue;
                    oTreeRow.Cells[StringTable.StringTable.GetString2(761900)].Selectable = iGBool.True;
                }
            }
        }
    }
}
