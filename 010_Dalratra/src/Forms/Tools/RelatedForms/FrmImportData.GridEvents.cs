/*
 * Builds and edits an import review tree in an iGrid. Level-0 rows carry keys that name tables in
 * dataSet, and deeper rows inherit that key through GetRowKey. The indexer turns cell contents
 * into values (drop-down index, raw value or tag) and writes search tags back into the matching
 * DataRow. LoadImportTree appends grouped rows after a given line from dataSet tables 0 and 1, and
 * the edit handlers keep child rows and highlighting in step.
 */
namespace Dalratra.Forms.Tools.RelatedForms
{
    using System;
    using System.Data;
    using TenTec.Windows.iGridLib;
    using Dalratra.Classes;
    using Dalratra.Controls.Forms;

    public partial class FrmImportData : XtrForm
    {
        private void OnGridAfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // Clears the row's highlight once a cell flagged NoTextEdit commits.
            if ((grid.Cells[e.RowIndex, e.ColIndex].TypeFlags == iGCellTypeFlags.NoTextEdit))
            {
                Highlight_Row(e.RowIndex, false);
            }

            // An edit in column 1 cascades down the tree. Each following row copies the value and
            // tag while its level is deeper than the edited row's. The loop stops at the first
            // sibling or shallower row, so only that row's descendants change.
            if ((e.ColIndex == 1))
            {
                for (int i = (e.RowIndex + 1); (i < grid.Rows.Count); i++)
                {
                    if (!(grid.Rows[i].Level > grid.Rows[e.RowIndex].Level))
                    { break; }
                    grid.Cells[i, 1].Value = grid.Cells[e.RowIndex, e.ColIndex].Value;
                    grid.Cells[i, 1].Tag = grid.Cells[e.RowIndex, e.ColIndex].Tag;
                }

            }

        }

        /// <summary>
        /// Reads and writes a cell as a logical value, not as display text. Only the getter looks
        /// at the column; the setter always writes the row's "STag" cell and DataRow.
        /// </summary>
        private object this[int Rw, int Cl]
        {
            get
            {
                if ((grid.Cells[Rw, Cl].DropDownControl != null))
                {
                    if ((Functions.NoText(grid.Cells[Rw, Cl].Value) == true))
                    {
                        return "";
                    }
                    else
                    {
                        // A positive column Tag means the cell's own value is returned. Otherwise
                        // the index of the drop-down item whose value matches the cell text,
                        // ignoring case, is returned, or null when none matches.
                        if ((Functions.CInt(grid.Cols[Cl].Tag) > 0))
                        {
                            return grid.Cells[Rw, Cl].Value;
                        }
                        else
                        {
                            iGDropDownList.iGDropDownListItemCollection DDLItems = ((iGDropDownList)grid.Cells[Rw, Cl].DropDownControl).Items;
                            for (int i = 0; (i <= DDLItems.Count - 1); i++)
                            {
                                if ((Functions.CString(DDLItems[i].Value).ToUpper() == grid.Cells[Rw, Cl].Text.ToUpper()))
                                {
                                    return i;
                                }
                            }

                            return null;
                        }

                    }

                }
                else
                {
                    // Cells without a drop-down keep their logical value in Tag, which the setter
                    // fills through the "STag" cell.
                    return grid.Cells[Rw, Cl].Tag;
                }

            }
            set
            {
                // Writes happen only for cells without a drop-down; on drop-down cells the setter
                // does nothing.
                if ((grid.Cells[Rw, Cl].DropDownControl == null))
                {
                    ThreeStringsValues SearchInformations;
                    if ((Functions.NoText(value) == true))
                    {
                        // Empty input clears the displayed search text, but the raw value is still
                        // stored in the tag and the DataRow below.
                        grid.Cells[Rw, "STag"].Value = null;
                    }
                    else
                    {
                        SearchInformations = Functions.GetSearchInformation(cardType);
                        // Display text is looked up through cardType's search information, while
                        // the raw value goes into the tag.
                        grid.Cells[Rw, "STag"].Value = DatabaseValues.GetSeachText(Functions.CString(value), cardType, SearchInformations);
                    }

                    grid.Cells[Rw, "STag"].Tag = value;
                    // The target table is named by the row's top-level key. Only the first DataRow
                    // whose Allow equals the row's Allow tag is updated; the setter returns
                    // straight after that write.
                    foreach (DataRow DR in dataSet.Tables[GetRowKey(Rw)].Rows)
                    {
                        if ((Functions.CInt(DR["Allow"]) == Functions.CInt(grid.Cells[Rw, "Allow"].Tag)))
                        {
                            DR["STag"] = value;
                            return;
                        }

                    }

                }

            }
        }

        private ICardType GetCardType(int RW)
        {
            return DatabaseValues.GetSourceType(GetRowKey(RW));
        }

        /// <summary>
        /// Walks up to the nearest level-0 row and returns its key. For example, rows 3, 4 and 5 at
        /// levels 0, 1 and 2: GetRowKey(5) steps 5, 4, 3 and returns row 3's key. Assumes a level-0
        /// row exists at or above rw.
        /// </summary>
        private string GetRowKey(int rw)
        {
            while ((grid.Rows[rw].Level > 0))
            {
                rw = (rw - 1);
            }

            return Functions.CString(grid.Rows[rw].Key);
        }

        /// <summary>
        /// Every row state change, such as expanding or collapsing, goes through ChangeAllow first.
        /// </summary>
        private void OnGridBeforeRowStateChanged(object sender, iGBeforeRowStateChangedEventArgs e)
        {
            ChangeAllow(e.RowIndex);
        }

        /// <summary>
        /// GroupLine is the last used row index, and each header is placed at the next one.
        /// AddGroupedRows returns the new last index after adding its rows.
        /// </summary>
        private void LoadImportTree(int GroupLine)
        {
            DataTable NonFMDTable = dataSet.Tables[1];
            if ((Functions.NoText(NonFMDTable) == true))
            {
                return;
            }

            // Columns.Add throws if "Line" already exists, so this runs once per loaded table.
            // Each row's Line holds how many tblFMDID rows with IDSTG 7 have an FMDID equal to its
            // STag.
            NonFMDTable.Columns.Add("Line", typeof(int));
            DataView sourceview = new DataView(Functions.GetTable("tblFMDID where IDSTG = 7", DataAccessingType.ReadOnly));
            for (int i = 0; (i <= (NonFMDTable.Rows.Count - 1)); i++)
            {
                // Single quotes are doubled so an STag containing one cannot break the RowFilter
                // expression.
                sourceview.RowFilter = "FMDID = '" + Functions.CString(NonFMDTable.Rows[i]["STag"]).Replace("'", "''") + "'";
                NonFMDTable.Rows[i]["Line"] = sourceview.ToTable().Rows.Count;
            }

            // Groups by Color codes 1 to 4 in fixed order. An empty colour adds no header.
            sourceview = new DataView(NonFMDTable);
            sourceview.RowFilter = "Color = 1";
            DataTable tmp = sourceview.ToTable();
            if ((tmp.Rows.Count > 0))
            {
                GroupLine++;
                AddTreeRow(GroupLine, 1, ProgramLanguage.Term("Dup. badges (d"), 0, iGTreeButtonState.Visible);
                GroupLine = AddGroupedRows(GroupLine, sourceview.ToTable());
            }

            sourceview.RowFilter = "Color = 2";
            tmp = sourceview.ToTable();
            if ((tmp.Rows.Count > 0))
            {
                GroupLine++;
                AddTreeRow(GroupLine, 1, ProgramLanguage.Term("Invalid badges"), 0, iGTreeButtonState.Visible);
                GroupLine = AddGroupedRows(GroupLine, sourceview.ToTable());
            }

            sourceview.RowFilter = "Color = 3";
            tmp = sourceview.ToTable();
            if ((tmp.Rows.Count > 0))
            {
                GroupLine++;
                AddTreeRow(GroupLine, 1, ProgramLanguage.Term("Allowed"), 0, iGTreeButtonState.Visible);
                GroupLine = AddGroupedRows(GroupLine, sourceview.ToTable());
            }

            sourceview.RowFilter = "Color = 4";
            tmp = sourceview.ToTable();
            if ((tmp.Rows.Count > 0))
            {
                GroupLine++;
                AddTreeRow(GroupLine, 1, ProgramLanguage.Term("Open"), 0, iGTreeButtonState.Visible);
                GroupLine = AddGroupedRows(GroupLine, sourceview.ToTable());
            }

            // Table 0 lists rejected catches under a header tagged 94, and each child row is also
            // given 94.
            tmp = dataSet.Tables[0];
            if ((Functions.NoText(tmp) == false) && (tmp.Rows.Count > 0))
            {
                GroupLine++;
                AddTreeRow(GroupLine, 1, ProgramLanguage.Term("Invalid catch"), 0, iGTreeButtonState.Visible).Tag = 94;
                string ST = "";
                int RowT = GroupLine;
                foreach (DataRow R in tmp.Rows)
                {
                    GroupLine++;
                    // The Allow code chooses the message, for example 2 gives "Invalid Time". A
                    // code outside 0 to 3 reuses the previous row's message, or "" for the first
                    // row.
                    switch ((Functions.CInt(R["Allow"])))
                    {
                        case 0:
                            {
                                ST = ProgramLanguage.Term("No authentication result received from fingerprint device");
                                break;
                            }

                        case 1:
                            {
                                ST = ProgramLanguage.Term("One fingerprint sample failed to extract to template");
                                break;
                            }

                        case 2:
                            {
                                ST = ProgramLanguage.Term("Invalid Time");
                                break;
                            }

                        case 3:
                            {
                                ST = ProgramLanguage.Term("Allow");
                                break;
                            }

                    }

                    iGRow CurGrRow = AddTreeRow(GroupLine, 2, ST, 94, iGTreeButtonState.Hidden);
                    // Column 2 shows the term looked up for the row's LbL value, and its tag keeps
                    // the row's STag.
                    CurGrRow.Cells[2].Value = ProgramLanguage.Term(Functions.GetString("LbA = " + Functions.CInt(R["LbL"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "", DataAccessingType.Default)); // Last badge line
                    CurGrRow.Cells[2].Tag = Functions.CString(R["STag"]);
                }

                // The catch group is added collapsed.
                grid.Rows[RowT].Expanded = false;
            }

        }
    }
}
