/*
 * Keeps per-row amounts in two grids consistent and stores the second grid's rows as a DataTable
 * on the current row of the first. GridCellChanged turns a cell of one of two EntryGrid columns
 * into an amount when its text holds a marker string. RefreshGridData makes sure EntryGrid has a
 * current cell, then calls BuildSaveTable. BuildSaveTable starts from the schema made by
 * CreateSaveTableSchema, fills missing rates and amounts back into eGXtras, and copies the ready
 * rows. The result goes into that EntryGrid row's Tag. OnFormLoad passes the current EntryGrid row
 * to LoadChildRows.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmNotePapre : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private void GridCellChanged(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            // A column with a null key is ignored, so no string comparison runs on it.
            string colnm = EntryGrid.Cols[e.ColIndex].Key;
            if (colnm != null)
            {
                if (colnm == StringTable.StringTable.GetString2(648752))
                {
                    // Only text holding the marker string GetString2(72798) is rewritten. A plain
                    // number stays as typed. The new value is the sum of the row's 12492 and 12530
                    // columns times Val of the cell, divided by 100. For example, 200 + 50 with a
                    // cell whose Val gives 10 yields 250 × 10 / 100 = 25.
                    if ((Dalratra.Classes.Functions.CString(EntryGrid.Cells[e.RowIndex, e.ColIndex].Value)).IndexOf(StringTable.StringTable.GetString2(72798)) > -1)
                        EntryGrid.Cells[e.RowIndex, e.ColIndex].Value = ((Dalratra.Classes.Functions.CNumber(EntryGrid[StringTable.StringTable.GetString2(12492), e.RowIndex])
                            + Dalratra.Classes.Functions.CNumber(EntryGrid[StringTable.StringTable.GetString2(12530), e.RowIndex])) * Dalratra.Classes.EnCoding.Val(EntryGrid.Cells[e.RowIndex, e.ColIndex].Value) / 100);
                    // Handling ends here once the first column key has matched, so the second
                    // comparison is skipped.
                    return;
                }
                if (colnm == StringTable.StringTable.GetString2(648826))
                {
                    // This is the same percentage rule as above, but it is based on the sum of the
                    // 12478 and 12514 columns.
                    if ((Dalratra.Classes.Functions.CString(EntryGrid.Cells[e.RowIndex, e.ColIndex].Value)).IndexOf(StringTable.StringTable.GetString2(72798)) > -1)
                        EntryGrid.Cells[e.RowIndex, e.ColIndex].Value = ((Dalratra.Classes.Functions.CNumber(EntryGrid[StringTable.StringTable.GetString2(12478), e.RowIndex])
                            + Dalratra.Classes.Functions.CNumber(EntryGrid[StringTable.StringTable.GetString2(12514), e.RowIndex])) * Dalratra.Classes.EnCoding.Val(EntryGrid.Cells[e.RowIndex, e.ColIndex].Value) / 100);
                }
            }
        }
        /// <summary>
        /// الكاتالوج الحقيق  اللي سيتم تصدير الفاتورة الية
        /// </summary>
        DataTable BuildSaveTable()
        {
            // With no eGXtras rows, or none ready for save, the table is returned with its columns
            // and zero rows.
            System.Data.DataTable tblCatalogue = CreateSaveTableSchema();
            for (int I = 0; I < eGXtras.Rows.Count; I++)
            {
                // Rows that RowIsreadyForSave rejects are left out of the result, and their grid
                // cells are not changed.
                if (Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RowIsreadyForSave(I, eGXtras))
                {
                    DataRow raw = tblCatalogue.NewRow();
                    // A missing rate is filled before the other columns because every Ratio call
                    // below divides or scales by it. A row in the same currency as searchData
                    // takes the rate from rateNumber; any other currency looks up its own rate.
                    if (Dalratra.Classes.Functions.NoNumber(eGXtras[StringTable.StringTable.GetString2(31012), I]))
                        if ((Dalratra.Classes.Functions.CString(eGXtras[StringTable.StringTable.GetString2(11784), I]) + "") == (searchData.Value + ""))
                            eGXtras[StringTable.StringTable.GetString2(31012), I] = rateNumber.Value; else
                            eGXtras[StringTable.StringTable.GetString2(31012), I] = Dalratra.Classes.DatabaseValues.CurrencyRate(Dalratra.Classes.Functions.CString(eGXtras[StringTable.StringTable.GetString2(11784), I]));
                    // The multiplying steps run before the Ratio steps. When a row has 12492 but
                    // no 12478, 12478 is filled first (100 × rate 3.75 = 375). The later Ratio
                    // step then sees 12492 already filled and does nothing. If both columns of a
                    // pair are empty, neither step fills anything.
                    if (Dalratra.Classes.Functions.NoNumber(eGXtras.Cells[I, StringTable.StringTable.GetString2(12478)].Text) && !Dalratra.Classes.Functions.NoNumber(eGXtras.Cells[I, StringTable.StringTable.GetString2(12492)].Text))
                        eGXtras[StringTable.StringTable.GetString2(12478), I] = Dalratra.Classes.Functions.CNumber(eGXtras[StringTable.StringTable.GetString2(12492), I]) * Dalratra.Classes.Functions.CNumber(eGXtras[StringTable.StringTable.GetString2(31012), I]);
                    if (Dalratra.Classes.Functions.NoNumber(eGXtras.Cells[I, StringTable.StringTable.GetString2(12514)].Text) && !Dalratra.Classes.Functions.NoNumber(eGXtras.Cells[I, StringTable.StringTable.GetString2(12530)].Text))
                        eGXtras[StringTable.StringTable.GetString2(12514), I] = Dalratra.Classes.Functions.CNumber(eGXtras[StringTable.StringTable.GetString2(12530), I]) * Dalratra.Classes.Functions.CNumber(eGXtras[StringTable.StringTable.GetString2(31012), I]);
                    // A value is derived back from 12478 only when the user entered 12478 without
                    // 12492.
                    if (Dalratra.Classes.Functions.NoNumber(eGXtras.Cells[I, StringTable.StringTable.GetString2(12492)].Text) && !Dalratra.Classes.Functions.NoNumber(eGXtras.Cells[I, StringTable.StringTable.GetString2(12478)].Text))
                        eGXtras[StringTable.StringTable.GetString2(12492), I] = Dalratra.Classes.Functions.Ratio(eGXtras[StringTable.StringTable.GetString2(12478), I], eGXtras[StringTable.StringTable.GetString2(31012), I]);
                    if (Dalratra.Classes.Functions.NoNumber(eGXtras.Cells[I, StringTable.StringTable.GetString2(12530)].Text) && !Dalratra.Classes.Functions.NoNumber(eGXtras.Cells[I, StringTable.StringTable.GetString2(12514)].Text))
                        eGXtras[StringTable.StringTable.GetString2(12530), I] = Dalratra.Classes.Functions.Ratio(eGXtras[StringTable.StringTable.GetString2(12514), I], eGXtras[StringTable.StringTable.GetString2(31012), I]);
                    // Each key used here must exist among the columns that CreateSaveTableSchema
                    // adds. Otherwise the indexer on the DataRow throws.
                    raw[StringTable.StringTable.GetString2(83526)] = Dalratra.Classes.Functions.CString(eGXtras[StringTable.StringTable.GetString2(83526), I]);
                    raw[StringTable.StringTable.GetString2(12492)] = Dalratra.Classes.Functions.CNumber(eGXtras[StringTable.StringTable.GetString2(12492), I]);
                    raw[StringTable.StringTable.GetString2(12530)] = Dalratra.Classes.Functions.CNumber(eGXtras[StringTable.StringTable.GetString2(12530), I]);
                    raw[StringTable.StringTable.GetString2(12478)] = Dalratra.Classes.Functions.CNumber(eGXtras[StringTable.StringTable.GetString2(12478), I]);
                    raw[StringTable.StringTable.GetString2(12514)] = Dalratra.Classes.Functions.CNumber(eGXtras[StringTable.StringTable.GetString2(12514), I]);
                    raw[StringTable.StringTable.GetString2(11784)] = Dalratra.Classes.Functions.CString(eGXtras[StringTable.StringTable.GetString2(11784), I]);
                    raw[StringTable.StringTable.GetString2(13206)] = Dalratra.Classes.Functions.CString(eGXtras[StringTable.StringTable.GetString2(13206), I]);
                    // Rows are added in eGXtras order, so the table keeps the grid's row sequence.
                    tblCatalogue.Rows.Add(raw);
                }
            }
            return tblCatalogue;
        }
        /// <summary>
        /// يراد جدول وهمي بترويسة مطابقة  لترويسة الجدول الوهمي للفاتورة الحقيقية 
        /// </summary>
        DataTable CreateSaveTableSchema()
        {
            // There are nine columns: four double, four string and one DateTime. Their keys are
            // the ones BuildSaveTable writes by name.
            System.Data.DataTable tblCatalogue = new System.Data.DataTable();
            //الجدول الوهمي للفاتورة الحقيقية
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(12492), typeof(double));
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(12530), typeof(double));
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(12478), typeof(double));
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(12514), typeof(double));
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(83526), typeof(string));
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(11784), typeof(string));
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(13880), typeof(string));
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(13206), typeof(string));
            tblCatalogue.Columns.Add(StringTable.StringTable.GetString2(31618), typeof(System.DateTime));
            return tblCatalogue;
        }

        private void OnFormLoad(object c, EventArgs e)
        {
            // LoadChildRows runs only when EntryGrid already has a current cell. Without one,
            // nothing is loaded at form load.
            if (EntryGrid.CurCell != null) LoadChildRows(EntryGrid.CurCell.Row);
        }
        /// <summary>
        /// الجدول الذي ستتم عملية الترحيل إليه
        /// </summary>
        private void RefreshGridData()
        {
            // The current cell has to be set before its Row is used below. Falling back to
            // Cells[0, 1] ties the table to the first row.
            if (EntryGrid.CurCell == null) EntryGrid.CurCell = EntryGrid.Cells[0, 1];
            DataTable tblcatalogue = BuildSaveTable();
            // The table is stored on the row's Tag, so each EntryGrid row keeps its own copy of
            // the eGXtras rows built at the time of this call.
            EntryGrid.CurCell.Row.Tag = tblcatalogue;
        }
    }
}
