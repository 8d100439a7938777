/*
 * Builds the extra and movement tables to import from the source data set, using one of two modes
 * read from GetImportMode. In mode 0 each method fills its target with source rows collected
 * through MergeMatchingRows against columns of other working tables: SummaryTable,
 * ValidationTable, DetailTable, or SecondaryTable itself. In mode 1 it takes the source rows
 * through MergeDistinctRows. Afterwards, each row with a non-empty new code has that code pushed
 * into the referencing tables through ReplaceTableValue before its own code column is overwritten.
 * Both methods work on shared form fields, and ImportExtraTables also adds rows to
 * ValidationTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
namespace Dalratra.Forms.Tools.RelatedForms {
    public partial class FrmImportData : Dalratra.Controls.Forms.XtrForm {
        private void ImportExtraTables() {
            // Only IntKey values 0 and 1 are handled. Any other value leaves PrimaryTable as it
            // was before this call, and the renaming loop below still runs over it.
            IntAndInt mode = GetImportMode(7);
            string primaryName = StringTable.StringTable.GetString2(174516);
            string linkedName = StringTable.StringTable.GetString2(230354);
            string codeColumn = StringTable.StringTable.GetString2(6330);
            string newCodeColumn = StringTable.StringTable.GetString2(761968);
            bool hasLinkedRows;
            DataView view;
            switch (mode.IntKey) {
            case 0:
                // Clone copies the source table's schema without rows, so PrimaryTable starts
                // empty and gains rows only through the merges.
                PrimaryTable = dataSet.Tables[primaryName].Clone();
                MergeMatchingRows(ref PrimaryTable, SummaryTable, dataSet.Tables[primaryName], StringTable.StringTable.GetString2(21854), codeColumn);
                // When the linked table is missing or has no rows, the second merge against
                // ValidationTable is skipped.
                hasLinkedRows = dataSet.Tables[linkedName] != null && dataSet.Tables[linkedName].Rows.Count > 0;
                if (hasLinkedRows) {
                    view = new DataView(dataSet.Tables[linkedName]);
                    foreach (DataRow row in PrimaryTable.Rows) {
                        if (hasLinkedRows) {
                            // Each primary row's code is upper-cased and placed in a row filter on
                            // the linked table, and the matching linked rows are merged into
                            // ValidationTable through MergeDistinctRows.
                            view.RowFilter = StringTable.StringTable.GetString2(763304) + row[codeColumn].ToString().ToUpper() + StringTable.StringTable.GetString2(1378);
                            MergeDistinctRows(view.ToTable(), ref ValidationTable);
                        }
                    }
                    // This pass runs after ValidationTable has received the linked rows, so it can
                    // draw on rows that were just added there.
                    MergeMatchingRows(ref PrimaryTable, ValidationTable, dataSet.Tables[primaryName], StringTable.StringTable.GetString2(13880), codeColumn);
                }
                break;
            case 1:
                PrimaryTable = dataSet.Tables[primaryName].Clone();
                // Mode 1 does no filtering by references from other tables.
                MergeDistinctRows(dataSet.Tables[primaryName], ref PrimaryTable);
                break;
            }
            foreach (DataRow row in PrimaryTable.Rows) {
                // Rows with no text in the new-code column keep their current code.
                if (!Functions.NoText(row[newCodeColumn])) {
                    ReplaceTableValue(ref ValidationTable, StringTable.StringTable.GetString2(230320), Functions.CString(row[newCodeColumn]), Functions.CString(row[codeColumn]));
                    ReplaceTableValue(ref ValidationTable, StringTable.StringTable.GetString2(13880), Functions.CString(row[newCodeColumn]), Functions.CString(row[codeColumn]));
                    ReplaceTableValue(ref SummaryTable, StringTable.StringTable.GetString2(21854), Functions.CString(row[newCodeColumn]), Functions.CString(row[codeColumn]));
                    // This is overwritten only after the three replacements, because they read the
                    // old code from this column.
                    row[codeColumn] = row[newCodeColumn];
                }
            }
            PrimaryTable.TableName = primaryName;
        }
        private void ImportMovementTables() {
            IntAndInt mode = GetImportMode(8);
            string secondaryName = StringTable.StringTable.GetString2(183194);
            string codeColumn = StringTable.StringTable.GetString2(6330);
            string newCodeColumn = StringTable.StringTable.GetString2(761968);
            switch (mode.IntKey) {
            case 0:
                SecondaryTable = dataSet.Tables[secondaryName].Clone();
                MergeMatchingRows(ref SecondaryTable, DetailTable, dataSet.Tables[secondaryName], StringTable.StringTable.GetString2(31776), codeColumn);
                MergeMatchingRows(ref SecondaryTable, DetailTable, dataSet.Tables[secondaryName], StringTable.StringTable.GetString2(47086), codeColumn);
                MergeMatchingRows(ref SecondaryTable, SummaryTable, dataSet.Tables[secondaryName], StringTable.StringTable.GetString2(29916), codeColumn);
                // SecondaryTable is both the target and a source here. The call repeats until it
                // returns zero or less, so rows added in one pass can bring in further rows on the
                // next.
                while (MergeMatchingRows(ref SecondaryTable, SecondaryTable, dataSet.Tables[secondaryName], StringTable.StringTable.GetString2(183210), codeColumn) > 0) {
                }
                break;
            case 1:
                SecondaryTable = dataSet.Tables[secondaryName].Clone();
                MergeDistinctRows(dataSet.Tables[secondaryName], ref SecondaryTable);
                break;
            }
            foreach (DataRow row in SecondaryTable.Rows) {
                if (!Functions.NoText(row[newCodeColumn])) {
                    ReplaceTableValue(ref DetailTable, StringTable.StringTable.GetString2(31776), Functions.CString(row[newCodeColumn]), Functions.CString(row[codeColumn]));
                    ReplaceTableValue(ref DetailTable, StringTable.StringTable.GetString2(47086), Functions.CString(row[newCodeColumn]), Functions.CString(row[codeColumn]));
                    ReplaceTableValue(ref SummaryTable, StringTable.StringTable.GetString2(29916), Functions.CString(row[newCodeColumn]), Functions.CString(row[codeColumn]));
                    // The column used by the self-merge above is rewritten in SecondaryTable
                    // itself, so references between its rows follow the renamed code.
                    ReplaceTableValue(ref SecondaryTable, StringTable.StringTable.GetString2(183210), Functions.CString(row[newCodeColumn]), Functions.CString(row[codeColumn]));
                    // As in ImportExtraTables, this is set last because the replacements above
                    // read the old code from this column.
                    row[codeColumn] = row[newCodeColumn];
                }
            }
            SecondaryTable.TableName = secondaryName;
        }
    }
}
