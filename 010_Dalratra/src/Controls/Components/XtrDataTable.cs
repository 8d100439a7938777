/*
 * Fills a table column by column: each XtrDataColumn keeps its own row counter, so one column's
 * values fill rows independently of other columns.
 */
using System;
using System.Data;

namespace Dalratra.Controls.Components
{
    public class XtrDataTable : DataTable
    {
        public void AddColumn(string ClName, Type AsType)
        {
            XtrDataColumn clm = new XtrDataColumn(ClName, AsType); this.Columns.Add(clm);
        }

        public void AddObject(object Vlu, string ClName)
        {

            XtrDataColumn ColumnToAdd = (XtrDataColumn)this.Columns[ClName];
            // With 3 rows and AddRows 2, a fourth row is added, and the value goes into row 3.
            if (ColumnToAdd.AddRows > this.Rows.Count - 2)
            {
                DataRow RowToAdd = this.NewRow(); this.Rows.Add(RowToAdd);
            }
            ColumnToAdd.AddRows++;
            this.Rows[ColumnToAdd.AddRows][ColumnToAdd] = Vlu;
        }




    }
}
