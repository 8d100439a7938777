/*
 * Builds the import preview grid from the tables in dataSet. Each table whose name has an entry in
 * _grdStatus is mapped by that status to a category and a translated label. Tables in categories
 * below 5 get a collapsed tree row keyed by the table name, and that row's f.Field cell gets a
 * drop-down that depends on the category. The other methods provide lazily cached drop-down lists
 * read from local database tables, copy one row's cell setup to another, and create an empty
 * collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.DalratraControls.XtrGrid;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : XtrForm
    {
        private void LoadImportRows()
        {
            // Both are cleared first, so each call rebuilds the grid from scratch rather than
            // appending to earlier rows.
            targetDataSet.Tables.Clear();
            grid.Rows.Clear();
            // Category codes used by the second switch; the first switch assigns only 0, 1, 2 and
            // 6.
            const byte New = 0, Updtae = 1, Delete = 2;
            foreach (DataTable table in dataSet.Tables)
            {
                byte sts = 0;
                var msg = "";
                var tableName = table.TableName;
                if (tableName == null) continue;
                // Tables with a null name or no status entry are skipped entirely and get no extra
                // columns.
                if (!_grdStatus.TryGetValue(tableName, out int statusValue)) continue;
                // Status is mapped to a category and label, e.g. status 7 gives category 2
                // (Delete), so SetFourItemCell is used; unlisted statuses skip the table.
                switch (statusValue)
                {
                    case 0: sts = 1; msg = Translator.Term("Update item with status"); break;
                    case 1: sts = 1; msg = Translator.Term("دریافت شده"); break;
                    case 2: sts = 1; msg = Translator.Term("در حال ارسال"); break;
                    case 3: sts = 1; msg = Translator.Term("پردازش شده"); break;
                    case 4: sts = 1; msg = Translator.Term("به روز شده"); break;
                    case 5: sts = 1; msg = Translator.Term("حذف شده در منبع"); break;
                    case 6: sts = 1; msg = Translator.Term("حذف شده"); break;
                    case 7: sts = 2; msg = Translator.Term("خطای پردازش"); break;
                    case 8: sts = 2; msg = Translator.Term("خطای ارسال"); break;
                    case 9: sts = 1; msg = Translator.Term("مشاده در سیستم محاسبات حقوقی"); break;
                    case 10: sts = 1; msg = Translator.Term("به حساب افزوده شده"); break;
                    case 11: sts = 2; msg = Translator.Term("خطای افزودن به حساب"); break;
                    case 12: sts = 1; msg = Translator.Term("معتبر شده"); break;
                    case 13: sts = 1; msg = Translator.Term("در انتظار تایید"); break;
                    case 14: sts = 0; msg = Translator.Term("شده مردود"); break;
                    case 15: sts = 0; msg = Translator.Term("نیاز به ویرایش"); break;
                    case 16: sts = 1; msg = Translator.Term("حواله های حقوق"); break;
                    case 17: sts = 1; msg = Translator.Term("مانده حواله های حقوق"); break;
                    case 18: sts = 1; msg = Translator.Term("پرینت نشده"); break;
                    case 19: sts = 1; msg = Translator.Term("پرینت شده"); break;
                    case 20: sts = 6; break;
                    case 21: sts = 0; msg = Translator.Term("حذف شده در منبع"); break;
                    default: continue;
                }
                // Category 6 (status 20) gets no grid row but still reaches the column additions
                // below.
                if (sts < 5)
                {
                    var row = grid.Rows.Add();
                    row.Key = table.TableName;
                    row.TreeButton = iGTreeButtonState.Visible;
                    // The cell shows the label immediately followed by the table's row count, e.g.
                    // a label and 12 for a 12-row table.
                    row.Cells[0].Value = string.Concat(msg, "", table.Rows.Count, "");
                    row.Expanded = false;
                    switch (sts)
                    {
                        case New: SetTwoItemCell(row.Index); break;
                        case Updtae: SetSecondTwoItemCell(row.Index); break;
                        case Delete: SetFourItemCell(row.Index); break;
                    }
                }
                // Every table that passes the status check gets these three columns.
                // DataColumnCollection.Add throws if a column with the same name already exists,
                // so this must not run twice on the same dataSet.
                table.Columns.Add(t.RecordsCount, typeof(int));
                table.Columns.Add(t.ProccessTime, typeof(string));
                table.Columns.Add(t.LastProcess, typeof(string));
            }
        }
        /// <summary>
        /// Gives the cell a two-entry combo and preselects the second entry, Import.
        /// </summary>
        private void SetTwoItemCell(int grdRowIndex)
        {
            grid.Cells[grdRowIndex, f.Field].TypeFlags = iGCellTypeFlags.ComboPreferValue;
            var droplist = new iGDropDownList();
            droplist.Items.Add(Translator.Term("Do Not Import"));
            droplist.Items.Add(Translator.Term("Import"));
            grid.Cells[grdRowIndex, f.Field].DropDownControl = droplist;
            grid.Cells[grdRowIndex, f.Field].Value = droplist.Items[1];
        }
        private void SetSecondTwoItemCell(int grdRowIndex)
        {
            grid.Cells[grdRowIndex, f.Field].TypeFlags = iGCellTypeFlags.ComboPreferValue;
            var droplist = new iGDropDownList();
            droplist.Items.Add(Translator.Term("Do Not Import"));
            droplist.Items.Add(Translator.Term("Import"));
            grid.Cells[grdRowIndex, f.Field].DropDownControl = droplist;
            grid.Cells[grdRowIndex, f.Field].Value = droplist.Items[1];
        }
        /// <summary>
        /// Builds a four-entry combo and preselects the second entry.
        /// </summary>
        private void SetFourItemCell(int grdRowIndex)
        {
            grid.Cells[grdRowIndex, f.Field].TypeFlags = iGCellTypeFlags.ComboPreferValue;
            var droplist = new iGDropDownList();
            droplist.Items.Add(Translator.Term("Do Not Import"));
            droplist.Items.Add(Translator.Term(""));
            droplist.Items.Add(Translator.Term(""));
            droplist.Items.Add(Translator.Term(""));
            grid.Cells[grdRowIndex, f.Field].DropDownControl = droplist;
            grid.Cells[grdRowIndex, f.Field].Value = droplist.Items[1];
        }
        /// <summary>
        /// Loads the list once and caches it in TypeList. Each item's value is the Centers Code and
        /// its text is the Title. Only rows with Code of 11 or more are read.
        /// </summary>
        private iGDropDownList GetTypeList()
        {
            if (TypeList == null)
            {
                TypeList = new iGDropDownList();
                TBReader dr = Functions.GetTBReader("SELECT * FROM Centers where Code>= 11", DataAccessingType.Local);
                while (dr.Read()) TypeList.Items.Add(new iGDropDownListItem(dr["Code"], Functions.CString(dr["Title"])));
            }
            return TypeList;
        }
        /// <summary>
        /// Same caching pattern over Machines, with one extra item whose value is the string
        /// MachineCode appended after the database rows. Because of the cache, later table changes
        /// are not seen while BillList stays set.
        /// </summary>
        private iGDropDownList CmbBills()
        {
            if (BillList == null)
            {
                BillList = new iGDropDownList();
                TBReader dr = Functions.GetTBReader("SELECT * FROM Machines", DataAccessingType.Local);
                while (dr.Read()) BillList.Items.Add(new iGDropDownListItem(dr["Code"], Functions.CString(dr["Title"])));
                BillList.Items.Add("MachineCode", Translator.Term("Machine Code"));
            }
            return BillList;
        }
        /// <summary>
        /// Copies the f.Field cell's type flags, drop-down and current value from one grid row to
        /// another. The target receives a reference to the source's drop-down list object, so both
        /// cells use the same list.
        /// </summary>
        private void ConfigureRowCells(int sourceRowIndex, int targetRowIndex)
        {
            grid.Cells[targetRowIndex, f.Field].TypeFlags = grid.Cells[sourceRowIndex, f.Field].TypeFlags;
            grid.Cells[targetRowIndex, f.Field].DropDownControl = grid.Cells[sourceRowIndex, f.Field].DropDownControl;
            grid.Cells[targetRowIndex, f.Field].Value = grid.Cells[sourceRowIndex, f.Field].Value;
        }
        private TowStringsAndIntCollection CreateCollection(int grdRowIndex)
        {
            // A new empty collection is returned on every call.
            var result = new TowStringsAndIntCollection();
            return result;
        }
    }
}
