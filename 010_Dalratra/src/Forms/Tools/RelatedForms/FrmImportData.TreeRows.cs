/*
 * Builds grouped tree rows in the import grid from a table of payroll entries. AddGroupedRows
 * sorts the table twice and, for each sort, adds a level-2 header row and then level-3 child rows
 * through AddChildRows. Both call AddTreeRow, which inserts or appends a row and copies column 1
 * from the row above. Row indices are threaded through the calls, so each call starts where the
 * last one ended.
 */
using System.Windows.Forms;
using System.Data;
using TenTec.Windows.iGridLib;
using System;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;
using System.Linq;
using Dalratra.Classes;


namespace Dalratra.Forms.Tools.RelatedForms {
    public partial class FrmImportData : XtrForm {
        /// <summary>
        /// Returns the index of the last row added. Example: index 5 and three table rows give
        /// header 6 and children 7–9, then header 10 and children 11–13, so 13 is returned. Row
        /// prevIndex is then collapsed.
        /// </summary>
        int AddGroupedRows(int index, DataTable _table) {
            int prevIndex = index;
            DataView V = new DataView(_table);
            V.Sort = "DisplayLevel,Code asc";
            DataTable _treeT = V.ToTable();
            if (_treeT.Rows.Count > 0) {
                index += 1;
                AddTreeRow(index, 2, ProgramLanguage.Term("Import Val Treff Payroll Table") +
                    ": " + _treeT.Rows.Count.ToString() + " Record", null,
                    iGTreeButtonState.Visible);
                index = AddChildRows(index, _treeT);
            }
            V.Sort = "DisplayLevel,Code desc";
            _treeT = V.ToTable();
            // Both sorts cover the same rows, so this count matches the first header's count.
            if (_treeT.Rows.Count > 0) {
                index += 1;
                AddTreeRow(index, 2, ProgramLanguage.Term("Import Val Treef Payroll Table") +
                    ": " + _treeT.Rows.Count.ToString() + " Record", null,
                    iGTreeButtonState.Visible);
                index = AddChildRows(index, _treeT);
            }
            grid.Rows[prevIndex].Expanded = false;
            return index;
        }
        #region AddChildRows
        int AddChildRows(int index, DataTable _treeT) {
            string _title = "";
            string _ImportID = "";
            string _ImportExcel = "";
            int retIndex = index;
           
            foreach (DataRow R in _treeT.Rows) {
                // The -1 and 0 cases use DisplayLevel as the SalaryStructure ID and skip the row
                // if no title is found. The default case keeps the row even when the title is
                // empty.
                switch (Functions.CInt(R["DisplayLevel"])) {
                    case -1 :
                        _title = Functions.GetString("SELECT Code + '-' +  Title FROM Brirelia.Payroll.SalaryStructure WHERE ID=" +
                            Functions.CInt(R["DisplayLevel"]).ToString() + " ORDER BY ID", DataAccessingType.Normal);
                        if (_title.Length < 1) continue;
                        break;
                    case 0 :
                        _title = ProgramLanguage.Term(Functions.GetString("SELECT Code + '-' +  Title FROM Brirelia.Payroll.SalaryStructure WHERE ID=" +
                            Functions.CInt(R["DisplayLevel"]).ToString() + " ORDER BY ID", DataAccessingType.Normal));
                        if (_title.Length < 1) continue;
                        break;
                    default:
                        ICardType ct = (ICardType)Functions.CInt(R["DisplayLevel"]);
                        // The enum is concatenated in its string form, which is its member name
                        // when it has one.
                        _title = ProgramLanguage.Term(Functions.GetString("SELECT Code + '-' +  Title FROM Brirelia.Payroll.SalaryStructure WHERE ID=" +
                            ct + " ORDER BY ID", DataAccessingType.Normal));
                        break;
                }
                _ImportID = Functions.CString(R["Code"]);
                _ImportExcel = Functions.CString(R["Title"]);
                retIndex++;
                iGRow r1 = AddTreeRow(retIndex, 3, _title, null, iGTreeButtonState.Absent);
                // Column 2 shows the Title, and its AuxValue holds the Code.
                r1.Cells[2].Value = _ImportExcel;
                r1.Cells[2].AuxValue = _ImportID;
            }
            // This collapses the header row that sits just above the children.
            grid.Rows[index].Expanded = false;
            return retIndex;
        }
        #endregion
        #region AddTreeRow
        private iGRow AddTreeRow(int rowIndex, int colIndex, string title, object value,
            TenTec.Windows.iGridLib.iGTreeButtonState status) {
            // The row is appended past the last row of the grid, otherwise it is inserted and later
            // rows shift down.
            iGRow r = (rowIndex > grid.Rows.Count - 1 ?
                grid.Rows.Add() :
                grid.Rows.Insert(rowIndex));
            r.Level = colIndex; r.Tag = value;
            r.TreeButton = status; if (status == iGTreeButtonState.Visible) r.Expanded = true;
            r.Cells[0].Value = title;
            ApplyRowStyle(r.Index);
            // Column 1 is inherited from the preceding row, so the new row must never land at
            // index 0.
            r.Cells[1].Value = grid.Cells[r.Index - 1, 1].Value;
            r.Cells[1].AuxValue = grid.Cells[r.Index - 1, 1].AuxValue;
            return r;
        }
        #endregion
    }
}
