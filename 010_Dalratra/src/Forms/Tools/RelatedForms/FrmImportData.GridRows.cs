/*
 * Turns an import form's loaded data into database changes. PrepareImportRows copies the
 * description table from the shared dataSet into FilteredTable, merges rows according to an import
 * mode and carries renamed field names into groupTable. ImportGridRows walks the child grid rows
 * under a matched parent row. For each selected file, it replaces that file's rows in Apollon or
 * Pharat with the imported values and passes each of its Kurios rows to InsertImportRows.
 * SqlNumber formats numbers for the SQL text built there.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls;
using DataTable = System.Data.DataTable;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : XtrForm
    {
        /// <summary>
        /// Reads the value as invariant text and parses it with exponent and sign allowed, so
        /// "1.5E2" becomes "150". A null value gives empty text, which fails to parse, so the SQL
        /// literal NULL is returned, as it is for any non-numeric text.
        /// </summary>
        private static string SqlNumber(object value)
        {
            decimal number;
            return decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                ? number.ToString(CultureInfo.InvariantCulture)
                : "NULL";
        }
        private void PrepareImportRows()
        {
            var colKeyType = GetImportMode(25);
            // Only modes 0 and 1 rebuild FilteredTable. Any other mode leaves whatever table it
            // already held.
            switch (colKeyType.IntKey)
            {
                case 0:
                    FilteredTable = dataSet.Tables[ColumnNames.Description].Copy();
                    MergeMatchingRows(ref FilteredTable, groupTable, dataSet.Tables[ColumnNames.Description], Statics.ColumnDescription, Statics.ColumnName);
                    break;
                case 1:
                    FilteredTable = dataSet.Tables[ColumnNames.Description].Copy();
                    MergeDistinctRows(dataSet.Tables[ColumnNames.Description], ref FilteredTable);
                    break;
            }

            foreach (DataRow rowsItem in FilteredTable.Rows)
            {
                // Rows with an empty iField keep their current name.
                if (rowsItem[TableColumns.DbTables.iField.ColumnName].NoText()) continue;
                // The old name is read from the row before the next line overwrites it, so
                // groupTable entries are renamed from the old name to the iField value.
                ReplaceTableValue(ref groupTable, Statics.ColumnDescription, rowsItem[TableColumns.DbTables.iField.ColumnName].CString(), rowsItem[Statics.ColumnName].CString());
                rowsItem[Statics.ColumnName] = rowsItem[TableColumns.DbTables.iField.ColumnName];
            }
            FilteredTable.TableName = ColumnNames.Description;
        }

        private void ImportGridRows()
        {
            // A negative Number means no match and nothing is imported. Processing starts at the
            // row after the match, and the tree is loaded first when Bool is false.
            var index = FindMatchingRow(33);
            if (index.Number < 0) return;
            var intIndex = index.Number + 1;
            if (!index.Bool) LoadImportTree(intIndex);
            
            var chrFile = "";
            int intType;
            DataView dvwApollon = null;
            DataView dvwPharat = null;
            DataView dvwKurios = null;
            DataView dvwTherapontas = null;
            // A view exists only when its table is in the dataSet. A null view makes the matching
            // step below skip.
            if (dataSet.Tables.IndexOf(TableNames.Apollon) > -1) dvwApollon = new DataView(dataSet.Tables[TableNames.Apollon]);
            if (dataSet.Tables.IndexOf(TableNames.Pharat) > -1) dvwPharat = new DataView(dataSet.Tables[TableNames.Pharat]);
            if (dataSet.Tables.IndexOf(TableNames.Kurios) > -1) dvwKurios = new DataView(dataSet.Tables[TableNames.Kurios]);
            if (dataSet.Tables.IndexOf(TableNames.Therapontas) > -1) dvwTherapontas = new DataView(dataSet.Tables[TableNames.Therapontas]);
            
            for (; intIndex < grid.Rows.Count; intIndex++)
            {
                // The first row above level 1 ends the walk, so only the contiguous child rows
                // under the match are used.
                if (grid.Rows[intIndex].Level < 1) return;
                chrFile = grid.Cells[intIndex, 2].Value.CString();
                if (chrFile.Length <= 0) continue;
                // Rows without a file name or without a positive drop-down choice are skipped.
                if (GetDropDownIndex(grid.Cells[intIndex, 1]) <= 0) continue;
                intType = grid.Rows[intIndex].Tag.CInt();
                // Single quotes are doubled for both the RowFilter and the SQL literals, so a'b
                // becomes a''b.
                var chrFileSql = chrFile.Replace("'", "''");
                switch (intType)
                {
                    // Rows tagged 94 touch only Apollon. Its old rows for the file are deleted and
                    // one row is inserted from the first filtered row.
                    case 94:
                        if (dvwApollon == null) break;
                        dvwApollon.RowFilter = "FieldName = '" + chrFileSql + "'";
                        var apollon = dvwApollon.ToTable();
                        if (apollon.Rows.Count > 0)
                        {
                            Functions.ExcuteThis("Delete From Apollon Where FieldName = '" + chrFileSql + "'");
                            Functions.InsertValues(94, "Apollon", string.Concat(new[]
                            {
                                "'", chrFileSql, "','", Functions.CString(apollon.Rows[0]["Field"]).Replace("'", "''"), "','", Functions.CString(apollon.Rows[0]["Note"]).Replace("'", "''"), "',", SqlNumber(apollon.Rows[0]["KeyType"]), ",'", Functions.CString(apollon.Rows[0]["Description"]).Replace("'", "''"), "'"
                            }), true);
                        }
                        break;
                    // Every other tag refreshes Pharat when that table exists, then goes on to
                    // Kurios. Length goes through CInt, while the other numeric fields become NULL
                    // when they are not numeric.
                    default:
                        if (dvwPharat != null)
                        {
                            dvwPharat.RowFilter = "FieldName = '" + chrFileSql + "'";
                            var pharat = dvwPharat.ToTable();
                            if (pharat.Rows.Count > 0)
                            {
                                // The delete and the insert run only when the imported data has a
                                // matching row, and the insert reads the first filtered row.
                                Functions.ExcuteThis("Delete From Pharat Where FieldName = '" + chrFileSql + "'");
                                Functions.InsertValues(33, "Pharat", string.Concat(new[]
                                {
                                    "'", chrFileSql, "','", Functions.CString(pharat.Rows[0]["Typeset"]).Replace("'", "''"), "',", Functions.CInt(pharat.Rows[0]["Length"]).ToString(), ",", SqlNumber(pharat.Rows[0]["heighRemaining"]), ",'", Functions.CString(pharat.Rows[0]["Caption"]).Replace("'", "''"), "',", SqlNumber(pharat.Rows[0]["Type"])
                                }), true);
                            }
                        }
                        if (dvwKurios == null) break;
                        dvwKurios.RowFilter = "FieldName = '" + chrFileSql + "'";
                        var kurios = dvwKurios.ToTable();
                        foreach (DataRow rowsKuriosItem in kurios.Rows)
                        {
                            // The unescaped file name is passed, together with the Therapontas
                            // view, which may be null.
                            InsertImportRows(rowsKuriosItem, dvwTherapontas, chrFile, dataSet.Tables[TableNames.Kurios]);
                        }

                        break;
                }
            }
        }
    }
}
