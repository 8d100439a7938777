/*
 * Copies company records dated up to the finance cycle's end date into DocumentDetails and numbers
 * each new row within its CoCODeType. It then passes the matching Batch, ClearC, FA, OpClBAL and
 * oBal rows that still lack a document code, type or date to ImportRows. CopyMissingColumnValues
 * fills one row from another by column name. The TGS bar on the financeCycle form advances one
 * step per company.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms;
using Dalratra.Forms.Tools;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        private void CopyMissingColumnValues(DataRow c, ref DataRow e, List<string> f)
        {
            DataColumnCollection g = c.Table.Columns;
            DataColumnCollection i = e.Table.Columns;
            // Columns are matched by name, so the two tables need not share column order; when f
            // is null, every column present in both is copied.
            for (int j = 0; j < g.Count; j++)
            {
                if (f == null || f.IndexOf(g[j].ColumnName.ToUpper()) < 1)
                {
                    if (i.IndexOf(g[j].ColumnName) > -1)
                    {
                        e[g[j].ColumnName] = c[j];
                    }
                }
            }
        }
        private void ImportFinanceCycleData()
        {
            StringAndDoubleCollection c = new StringAndDoubleCollection();
            string y = "Select * From Company Where CoCode<>0 And CoDate<";
            DateTime n = this.financeCycle.eDDate.Value;
            // Dropping the time and adding one day lets the strict CoDate< test include the whole
            // end day; an end of 10 March 15:00 gives a cutoff at the start of 11 March.
            n = n.Date;
            double o = Functions.GetDateValue(n.AddDays(1d));
            DataTable e = Functions.GetTable(string.Concat(y, o.ToString(), " Order By CoDesc"), DataAccessingType.AccessWithUseLockNoLock);
            // The command builder supplies the INSERT command that f.Update uses for rows added to
            // i.
            SqlDataAdapter f = new SqlDataAdapter("Select * From DocumentDetails Where ReportCode=0 And DocCoCode=0", this.DatabaseConnection);
            SqlCommandBuilder g = new SqlCommandBuilder(f);
            DataTable i = new DataTable();
            f.Fill(i);
            string j = "";
            this.financeCycle.TGS.Value = 0;
            // Maximum is set only when there are rows; with none, the loop does nothing and the
            // bar stays at 0.
            if (e.Rows.Count > 0)
            {
                this.financeCycle.TGS.Maximum = e.Rows.Count;
                this.financeCycle.Refresh();
                Thread.Sleep(1);
            }
            for (int l = 0; l < e.Rows.Count; l++)
            {
                DataRow m = i.NewRow();
                this.CopyRow(e.Rows[l], ref m);
                StringAndDoubleCollection @as = c;
                StringAndDoubleCollection v = @as;
                string bl = m["CoCODeType"].ToString();
                string x = bl;
                // c keeps a running count per CoCODeType, so DocCoCode numbers rows within each
                // type; if the count for the row's type was 2, the row gets 3.
                @as[bl] = v[x] + 1;
                m["DocCoCode"] = (int)c[m["CoCODeType"].ToString()];
                m["CoCodeTypes"] = DBNull.Value;
                m["FarCoCodeTypes"] = DBNull.Value;
                i.Rows.Add(m);
                // Saving inside the loop writes each company row before its related rows are
                // imported.
                f.Update(i);
                // Only rows of this company's document that lack DocCoCode, DocType or DocDate are
                // passed on; j stays empty for all five calls.
                this.ImportRows(Functions.GetTable(string.Concat(
					"Select * From Batch Where [Document]=",
					e.Rows[l]["CoCode"].ToString(),
					" And (isnull(DocCoCode,0)<1 or isnull(DocType,0)<1 or isnull(DocDate,'')='')"
				), DataAccessingType.AccessWithUseLockNoLock), 28, j, "CoCODeType");
                this.ImportRows(Functions.GetTable(string.Concat(
					"Select * From ClearC Where [Document]=",
					e.Rows[l]["CoCode"].ToString(),
					" And (isnull(DocCoCode,0)<1 or isnull(DocType,0)<1 or isnull(DocDate,'')='')"
				), DataAccessingType.AccessWithUseLockNoLock), 29, j, "CoCODeType");
                this.ImportRows(Functions.GetTable(string.Concat(
					"Select * From FA Where [Document]=",
					e.Rows[l]["CoCode"].ToString(),
					" And (isnull(DocCoCode,0)<1 or isnull(DocType,0)<1 or isnull(DocDate,'')='')"
				), DataAccessingType.AccessWithUseLockNoLock), 158, j, "CoCODeType");
                this.ImportRows(Functions.GetTable(string.Concat(
					"Select * From OpClBAL Where [Document]=",
					e.Rows[l]["CoCode"].ToString(),
					" And (isnull(DocCoCode,0)<1 or isnull(DocType,0)<1 or isnull(DocDate,'')='')"
				), DataAccessingType.AccessWithUseLockNoLock), 31, j, "CoCODeType");
                this.ImportRows(Functions.GetTable(string.Concat(
					"Select * From oBal Where [Document]=",
					e.Rows[l]["CoCode"].ToString(),
					" And (isnull(DocCoCode,0)<1 or isnull(DocType,0)<1 or isnull(DocDate,'')='')"
				), DataAccessingType.AccessWithUseLockNoLock), 32, j, "CoCODeType");
                ObdavoProgressBar pbReportTasks = this.financeCycle.TGS;
                // Refresh and the short sleep let the form repaint during the long loop.
                pbReportTasks.Value = pbReportTasks.Value + 1;
                this.financeCycle.Refresh();
                Thread.Sleep(1);
            }
        }
    }
}
