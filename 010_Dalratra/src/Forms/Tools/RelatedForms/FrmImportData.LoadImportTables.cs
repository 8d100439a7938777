/*
 * Loads the import data from the form's data set and writes it out as nested rows.
 * LoadImportTables builds mainTable from one data-set table, using either repeated matching merges
 * or a distinct merge depending on the chosen import mode. It then pushes each row's value pair
 * into mainTable and four related tables. InsertImportRows inserts one row, then its child rows
 * from a shared view, then recurses into the rows of Tbl that point at it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using static Dalratra.Classes.Functions;

using static StringTable.StringTable;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : XtrForm
    {
        private static void InsertImportRows(DataRow Row, DataView _View, string sDoc, DataTable Tbl)
        {
            // Empty fields become one fixed token, text fields are wrapped in a delimiter with
            // inner occurrences of it replaced, and byte fields go through BytesToString.
            InsertValues(34, GetString2(764918), string.Concat(new string[] {
                GetString2(1378), sDoc,
                GetString2(3056), CString(Row[GetString2(7278)]),
                GetString2(4984), CString(Row["ControlType"]),
                GetString2(5004), CString(Row[GetString2(765062)]),
                GetString2(5004), NoText(Row[GetString2(14228)]) ? GetString2(4992) : string.Concat(GetString2(1378), CString(Row[GetString2(14228)]), GetString2(1378)),
                GetString2(5004), NoText(Row[GetString2(7304)]) ? GetString2(4992) : BytesToString((byte[])Row[GetString2(7304)]),
                GetString2(5004), NoText(Row[GetString2(14244)]) ? GetString2(4992) : string.Concat(GetString2(1378), CString(Row[GetString2(14244)]).Replace(GetString2(1378), GetString2(8178)), GetString2(1378)) }), true);
            // Read after the parent insert and before any child insert, so every child row below
            // and every nested row is stamped with this value.
            var iOrderer = (int)GetNumber(GetString2(8082), DataAccessingType.ADONET);
            // The recursive call below resets this shared filter, but ToTable copies the matching
            // rows first, so this loop is unaffected.
            _View.RowFilter = string.Concat(GetString2(14358), CString(Row[GetString2(5704)]));
            foreach (DataRow wcRow in _View.ToTable().Rows)
            {
                InsertValues(35, GetString2(765084),
                    string.Concat(new string[]{
                        iOrderer.ToString(), GetString2(5020),
                        CString(wcRow[GetString2(7444)]), GetString2(4984),
                        NoText(wcRow["PropertyValue"]) ? GetString2(4992) : string.Concat(GetString2(1378), CString(wcRow["PropertyValue"]).Replace(GetString2(1378), GetString2(8178)), GetString2(1378)), GetString2(5004),
                        NoText(wcRow[GetString2(7472)]) ? GetString2(4992) : string.Concat(GetString2(1378), CString(wcRow[GetString2(7472)]).Replace(GetString2(1378), GetString2(8178)), GetString2(1378)), GetString2(5004),
                        CString(wcRow[GetString2(7504)]).Replace(GetString2(1378), GetString2(8178)), GetString2(5004),
                        NoText(wcRow[GetString2(765250)]) ? GetString2(4992) : BytesToString((byte[])wcRow[GetString2(765250)]) }), true);
            }
            // ToTable returns a new table, so the assignment below changes the copied row and
            // leaves Tbl unchanged.
            DataView xView = new DataView(Tbl);
            xView.RowFilter = string.Concat(GetString2(765278), CString(Row[GetString2(5704)]), GetString2(1378));
            foreach (DataRow xRow in xView.ToTable().Rows)
            {
                xRow[GetString2(14228)] = iOrderer;
                InsertImportRows(xRow, _View, sDoc, Tbl);
            }
        }

        private void LoadImportTables()
        {
            // Modes other than 0 and 1 skip the switch, so mainTable keeps its previous contents.
            IntAndInt choice = GetImportMode(49);
            switch (choice.IntKey)
            {
                case 0:
                    // Working on a copy keeps the source table unchanged for use as the lookup
                    // reference.
                    mainTable = dataSet.Tables[GetString2(182916)].Copy();
                    MergeMatchingRows(ref mainTable, addressTable, dataSet.Tables[GetString2(182916)], GetString2(36596), GetString2(6330));
                    // mainTable is both target and source, so merges can chain through several
                    // levels; the loop stops once a pass merges zero rows.
                    while (MergeMatchingRows(ref mainTable, mainTable, dataSet.Tables[GetString2(182916)], GetString2(182932), GetString2(6330)) > 0)
                    {
                    }
                    break;
                case 1:
                    mainTable = dataSet.Tables[GetString2(182916)].Copy();
                    MergeDistinctRows(dataSet.Tables[GetString2(182916)], ref mainTable);
                    break;
            }
            foreach (DataRow e in mainTable.Rows)
            {
                if (NoText(e[GetString2(761968)]))
                {
                    continue;
                }
                ReplaceTableValue(ref mainTable, GetString2(182932), CString(e[GetString2(761968)]), CString(e[GetString2(6330)]));
                ReplaceTableValue(ref SummaryTable2, GetString2(36596), CString(e[GetString2(761968)]), CString(e[GetString2(6330)]));
                ReplaceTableValue(ref DetailTable, GetString2(36596), CString(e[GetString2(761968)]), CString(e[GetString2(6330)]));
                ReplaceTableValue(ref groupTable, GetString2(36596), CString(e[GetString2(761968)]), CString(e[GetString2(6330)]));
                ReplaceTableValue(ref ContactTable, GetString2(36596), CString(e[GetString2(761968)]), CString(e[GetString2(6330)]));
                e[GetString2(6330)] = e[GetString2(761968)];
            }
            // Set explicitly so the table keeps the source table's name whichever mode built it.
            mainTable.TableName = GetString2(182916);
        }
    }
}
