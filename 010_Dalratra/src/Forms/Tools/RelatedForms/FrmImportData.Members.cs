// Members of FrmImportData that its pieces call and no piece declares. The grid
// holds one row per imported table (its key the table's name, which FindMatchingRow finds by number), the group rows below it
// (level 1, their tag the group's key), and in column f.Field the import choice of each row (a drop-down list).
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData
    {
        // The status of each table by its name, read by LoadImportRows; nothing in the tree fills it.
        Dictionary<string, int> _grdStatus = new Dictionary<string, int>();

        // The teams table ImportRelatedData fills and the vendors table LoadVendors reads (obfuscated name kept).
        DataTable secondTeamTable = null, qDH9QTINmel = null;

        // The columns LoadImportRows adds to each table; their values are not in the tree, so each holds its own name.
        private static class t
        {
            public const string RecordsCount = "RecordsCount", ProccessTime = "ProccessTime", LastProcess = "LastProcess";
        }

        // The grid's choice column: column 1, the one ImportGridRows and OnGridAfterCommitEdit read the choices in.
        private static class f
        {
            public const int Field = 1;
        }

        // The tables ImportGridRows reads; the statements it runs name them so.
        private static class TableNames
        {
            public const string Apollon = "Apollon", Pharat = "Pharat", Kurios = "Kurios", Therapontas = "Therapontas";
        }

        // The imported-field column PrepareImportRows reads; holds its own name.
        private static class TableColumns
        {
            public static class DbTables
            {
                public static readonly DataColumn iField = new DataColumn("iField");
            }
        }

        /// <summary>
        /// The import choice of table n: IntKey is the position of the choice in the drop-down of its row's choice column,
        /// IntValue that of its second column; -1 where the table has no row or the cell no choice.
        /// </summary>
        private IntAndInt GetImportMode(int n)
        {
            BoolAndInt row = FindMatchingRow(n);
            if (row.Number < 0) return new IntAndInt(-1, -1);
            return new IntAndInt(GetDropDownIndex(grid.Cells[row.Number, f.Field]), GetDropDownIndex(grid.Cells[row.Number, 2]));
        }

        /// <summary>
        /// The choices of the group rows below table n's row: Value1 the group's key (the row's tag), Value2 the target chosen
        /// in its second column, Number the position of the choice in the given column (0: not imported).
        /// </summary>
        private TowStringsAndIntCollection GetImportItems(int n, int column)
        {
            TowStringsAndIntCollection result = new TowStringsAndIntCollection();
            BoolAndInt row = FindMatchingRow(n);
            if (row.Number < 0) return result;
            int level = grid.Rows[row.Number].Level;
            for (int i = row.Number + 1; i < grid.Rows.Count && grid.Rows[i].Level > level; i++)
            {
                if (grid.Rows[i].Level != level + 1) continue;
                result.Items.Add(new TowStringsAndInt(Functions.CString(grid.Rows[i].Tag), Functions.CString(grid.Cells[i, 2].Value), GetDropDownIndex(grid.Cells[i, column])));
            }
            return result;
        }

        /// <summary>Marks a row (highlight) or gives it back the grid's colour.</summary>
        private void Highlight_Row(int rowIndex, bool highlight)
        {
            grid.Rows[rowIndex].BackColor = highlight ? SystemColors.Info : Color.Empty;
        }

        /// <summary>A new tree row starts in the grid's plain style, not marked.</summary>
        private void ApplyRowStyle(int rowIndex)
        {
            Highlight_Row(rowIndex, false);
        }

        private void ChangeAllow(int rowIndex)
        {
            // Does nothing: nothing at its call site (the grid's row-state change) tells what it changes.
        }

        /// <summary>Shows the texts of the row's cells, one a line.</summary>
        private void ShowRowDetails(int rowIndex, bool showAll)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int i = 0; i < grid.Cols.Count; i++)
                if (showAll || !Functions.NoText(grid.Cells[rowIndex, i].Value))
                    text.AppendLine(grid.Cols[i].Text + ": " + Functions.CString(grid.Cells[rowIndex, i].Value));
            Functions.MsgBox(text.ToString());
        }
    }
}
