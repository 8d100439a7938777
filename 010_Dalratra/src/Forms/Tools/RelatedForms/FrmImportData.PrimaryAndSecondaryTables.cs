/*
 * Builds the import's primary and secondary tables from the loaded dataSet and then re-keys them.
 * Each method fills an empty clone of its source table according to an import mode, either through
 * MergeMatchingRows against the form's other tables or through MergeDistinctRows. It then walks
 * the filled rows, and wherever a row carries a new key, the old key is rewritten in related
 * tables and in the row itself. Both methods write form fields shared across the partial class,
 * and ImportSecondaryTables reads PrimaryTable, a different field from primaryTable.
 */
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools.RelatedForms
{
    partial class FrmImportData
    {
        private void ImportPrimaryTables()
        {
            DataTable sourceTable = dataSet.Tables[StringTable.StringTable.GetString2(182182)];
            string keyColumn = StringTable.StringTable.GetString2(6330);
            string newKeyColumn = StringTable.StringTable.GetString2(761968);
            string linkColumn = StringTable.StringTable.GetString2(30210);

            // Mode 0 gathers rows through matching merges and mode 1 through MergeDistinctRows.
            // Any other value assigns nothing, so the loop below runs over whatever primaryTable
            // already held.
            switch (GetImportMode(5).IntKey)
            {
                case 0:
                    // Clone copies the schema of sourceTable without its rows, so the merges start
                    // from an empty table.
                    primaryTable = sourceTable.Clone();

                    // ResultTable is matched on its own column and the later tables on linkColumn,
                    // each against the key column of sourceTable.
                    MergeMatchingRows(ref primaryTable, ResultTable, sourceTable, StringTable.StringTable.GetString2(24494), keyColumn);

                    MergeMatchingRows(ref primaryTable, DetailTable, sourceTable, linkColumn, keyColumn);

                    MergeMatchingRows(ref primaryTable, addressTable, sourceTable, linkColumn, keyColumn);

                    MergeMatchingRows(ref primaryTable, SummaryTable2, sourceTable, linkColumn, keyColumn);

                    MergeMatchingRows(ref primaryTable, groupTable, sourceTable, linkColumn, keyColumn);

                    MergeMatchingRows(ref primaryTable, SummaryTable, sourceTable, linkColumn, keyColumn);

                    MergeMatchingRows(ref primaryTable, AddressTable, sourceTable, linkColumn, keyColumn);

                    MergeMatchingRows(ref primaryTable, ContactTable, sourceTable, linkColumn, keyColumn);

                    // primaryTable is both target and searched table, so the call in the condition
                    // repeats until it returns zero; the loop body is empty.
                    while (MergeMatchingRows(ref primaryTable, primaryTable, sourceTable, StringTable.StringTable.GetString2(182198), keyColumn) > 0)
                    {
                    }
                    break;
                case 1:
                    primaryTable = sourceTable.Clone();
                    
                    MergeDistinctRows(sourceTable, ref primaryTable);
                    
                    break;
            }
            
            foreach (DataRow r in primaryTable.Rows)
            {
                // Rows without a new key keep their key and leave every other table untouched.
                if (Dalratra.Classes.Functions.NoText(r[newKeyColumn]))
                {
                    continue;
                }
                string newKey = Dalratra.Classes.Functions.CString(r[newKeyColumn]);
                // oldKey is read before the row's key column is overwritten at the end of this
                // pass, so it still matches the values held in the other tables.
                string oldKey = Dalratra.Classes.Functions.CString(r[keyColumn]);

                ReplaceTableValue(ref ResultTable, StringTable.StringTable.GetString2(24494), newKey, oldKey);
                ReplaceTableValue(ref DetailTable, linkColumn, newKey, oldKey);
                ReplaceTableValue(ref addressTable, linkColumn, newKey, oldKey);
                ReplaceTableValue(ref SummaryTable2, linkColumn, newKey, oldKey);
                ReplaceTableValue(ref groupTable, linkColumn, newKey, oldKey);
                ReplaceTableValue(ref SummaryTable, linkColumn, newKey, oldKey);
                ReplaceTableValue(ref AddressTable, linkColumn, newKey, oldKey);
                ReplaceTableValue(ref ContactTable, linkColumn, newKey, oldKey);
                ReplaceTableValue(ref primaryTable, StringTable.StringTable.GetString2(182198), newKey, oldKey);
                // LineTable takes no part in the merges above, yet two of its columns are
                // rewritten.
                ReplaceTableValue(ref LineTable, linkColumn, newKey, oldKey);
                ReplaceTableValue(ref LineTable, StringTable.StringTable.GetString2(147000), newKey, oldKey);

                r[keyColumn] = r[newKeyColumn];
            }
            // Sets the same name that was used to fetch sourceTable from dataSet.
            primaryTable.TableName = StringTable.StringTable.GetString2(182182);
        }

        /// <summary>
        /// Follows the same flow as ImportPrimaryTables, but uses mode 6 and has PrimaryTable as
        /// its only related table.
        /// </summary>
        private void ImportSecondaryTables()
        {
            DataTable sourceTable = dataSet.Tables[StringTable.StringTable.GetString2(58686)];
            string keyColumn = StringTable.StringTable.GetString2(6330);
            string newKeyColumn = StringTable.StringTable.GetString2(761968);

            switch (GetImportMode(6).IntKey)
            {
                case 0:
                    errorTable2 = sourceTable.Clone();

                    MergeMatchingRows(ref errorTable2, PrimaryTable, sourceTable, StringTable.StringTable.GetString2(173672), keyColumn);

                    // Repeats, like the primary import, while the self-merge reports a positive
                    // count.
                    while (MergeMatchingRows(ref errorTable2, errorTable2, sourceTable, StringTable.StringTable.GetString2(13880), keyColumn) > 0)
                    {
                    }
                    break;
                case 1:
                    errorTable2 = sourceTable.Clone();
                    
                    MergeDistinctRows(sourceTable, ref errorTable2);
                    
                    break;
            }
            // ReplaceTableValue gets the new key before the old one, so a row with old key "A" and
            // new key "B" passes "B" and then "A" for PrimaryTable and for errorTable2, and then
            // takes "B" as its own key.
            foreach (DataRow r in errorTable2.Rows)
            {
                if (Dalratra.Classes.Functions.NoText(r[newKeyColumn]))
                {
                    continue;
                }
                string newKey = Dalratra.Classes.Functions.CString(r[newKeyColumn]);
                string oldKey = Dalratra.Classes.Functions.CString(r[keyColumn]);

                ReplaceTableValue(ref PrimaryTable, StringTable.StringTable.GetString2(173672), newKey, oldKey);
                ReplaceTableValue(ref errorTable2, StringTable.StringTable.GetString2(13880), newKey, oldKey);

                r[keyColumn] = r[newKeyColumn];
            }
            errorTable2.TableName = StringTable.StringTable.GetString2(58686);
        }
    }
}
