/*
 * Builds the data for a restaurant-table report and adds rows to its grid. OnReportLoad reads the
 * in-use, non-deleted tables joined to their warehouses, defines the grid columns, sizes the grid
 * to the reader's row count and copies five values per row. BuildSummaryReader and
 * BuildGroupedReader assemble receipt-amount queries through a SecriptGenerator, adding date,
 * amount-range and warehouse conditions, and return a reader over the web data path. ScanRowCells
 * appends a thin grey row to the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class POSReports : FinalReport
	{
        /// <summary>
        /// Uses the sender's Text as the report title, so the sender must be a Control or the cast
        /// throws.
        /// </summary>
        private void OnReportLoad(object sender, System.EventArgs e)
        {
            string LocalSQLStr = "";

            LocalSQLStr = "SELECT TABLE_NAME AS Code, TABLE_DESC AS Name, " +
                            " WH_NAME AS WHname, WH_NO AS WHCode, TABLENO AS TableNO, RESTCODE AS Rest " +
                            " FROM VERSTABLE JOIN VERSWHOUSE WITH (NOLOCK) ON VERSTABLE.TABLE_WH = VERSWHOUSE.WH_NO " + 
                            " WHERE ISNULL(INUSED, 0)=1 AND ISNULL(DELETED, 0)=0";

            // The query runs before the grid is prepared, so db.Count is available when the rows
            // are sized below.
            TBReader db = Functions.GetTBReader(LocalSQLStr, DataAccessingType.Web);

            PrepareReport(((Control)sender).Text);

            // Columns are keyed by the same names as the SQL aliases, which lets each cell be
            // filled by indexing the reader and the grid with one key.
            AddField(TBStructure.CODE, Term("Code"), true);
            AddField(TBStructure.NAME, Term("Name"), false);
            AddField("WHname", "WHname", true, DatabaseProperties.ValuesFormat);
            AddField("WHCode", "WHCode", true, DatabaseProperties.ValuesFormat);
            AddField("TableNO", "TableNO", true, DatabaseProperties.ValuesFormat);

            // Rows are allocated up front so that every CurrentRowIndex returned while reading
            // addresses an existing row; this relies on Count matching the number of rows Read
            // yields.
            ReportGrid.Details.Rows.Count = db.Count;

            while (db.Read())
            {
                ReportGrid.Details.Cells[db.CurrentRowIndex, TBStructure.CODE].Value = db[TBStructure.CODE];
                
                ReportGrid.Details.Cells[db.CurrentRowIndex, TBStructure.NAME].Value = db[TBStructure.NAME];

                ReportGrid.Details.Cells[db.CurrentRowIndex, "WHname"].Value = db["WHname"];
                ReportGrid.Details.Cells[db.CurrentRowIndex, "WHCode"].Value = db["WHCode"];
                ReportGrid.Details.Cells[db.CurrentRowIndex, "TableNO"].Value = db["TableNO"];
            }
        }

        /// <summary>
        /// ST and en each add a bound on AMOUNT only when above zero; for example ST=100 and en=500
        /// give AMOUNT &gt;= 100 and AMOUNT &lt; 500, while 0 for either leaves that side open.
        /// </summary>
        private TBReader BuildSummaryReader(string date, double ST, double en)
        {
            SecriptGenerator sg = new SecriptGenerator();

            sg.SelectStatement = " SELECT SERIAL_NO AS Code, SERIAL_NO AS Name, SUM(AMOUNT) AS AMOUNT, " +
                                 " SUM(AMOUNT) AS AMOUNT_L, SUM(AMOUNT) AS AMOUNT_F, " +
                                 " WH_NO AS WHno, TERMINALNO AS TERMINALNO, REST_CODE AS Rest " +
                                 " FROM List_TB_HR_RESTINVOICERECEIPT " +
                                 " WHERE [RESTRECNO] > 0";

            // Grouping by serial, warehouse, terminal and restaurant code makes each SUM(AMOUNT) a
            // per-group total.
            sg.GroupByFields = " SERIAL_NO, WH_NO, TERMINALNO, REST_CODE";

            sg.AddCondition("DOCUMENT_DATE", date);

            if (ST > 0) sg.AddCondition("AMOUNT", ST.ToString(), ValueType.Number, ConditionType.MoreThanOrEqual);

            if (en > 0) sg.AddCondition("AMOUNT", en.ToString(), ValueType.Number, ConditionType.LessThan);

            // A warehouse condition is added when the login warehouse differs from FRWH;
            // Convert.ToByte throws on a value above 255 or one that is not numeric.
            if (this[LoginPanel.WH_NO] != this[LoginPanel.FRWH])
            {
                Byte tmp_Union = Convert.ToByte(this[LoginPanel.WH_NO]);

                sg.AddCondition("WH_NO", tmp_Union.ToString(), ValueType.Number);
            }

            return Functions.GetTBReader(sg.ToString(), DataAccessingType.Web);
        }

        /// <summary>
        /// The status argument is also used as the Rest filter, so it selects which restaurant's
        /// tables are summed.
        /// </summary>
        private TBReader BuildGroupedReader(int status, double ST, double en)
        {
            string OffStr;

            SecriptGenerator seg;

            // With the default currency or no rate by date, AMOUNT_F is the amount times
            // GetAmount(), written with up to ten decimals; otherwise both AMOUNT_L and AMOUNT_F
            // are rounded to CurrencySearch2.Value digits, and rows are kept only when
            // DOCUMENT_DATE falls between a POSDAYFINISHED_DATE and that date plus STRTIME.
            if (IsDefaultCurrency() || !RateByDate)
            {
                // OFFER, SERST and TAX are constant zeros here, so their sums in the outer query
                // are always zero.
                OffStr = "(SELECT List_TB_HR_RESTINVOICERECEIPT.AMOUNT AS AMOUNT, SERIAL_NO AS SERIAL_NO, 0.00 AS OFFER, 0.00 AS SERST, 0.00 AS TAX, ROUNDDIGIT(List_TB_HR_RESTINVOICERECEIPT.AMOUNT, "
                            + CurrencySearch2.Value
                            + ") AS AMOUNT_L, List_TB_HR_RESTINVOICERECEIPT.AMOUNT * "
                            + GetAmount().ToString("0.##########")
                            + " AS AMOUNT_F FROM List_TB_HR_RESTINVOICERECEIPT JOIN TotalList_TB_HR_RESTINVOICERECEIPT ON List_TB_HR_RESTINVOICERECEIPT.RESTRECNO = TotalList_TB_HR_RESTINVOICERECEIPT.RESTRECNO"
                            + " WHERE List_TB_HR_RESTINVOICERECEIPT.RESTRECNO > 0) AS TA";
            }
            else
            {
                OffStr = "(SELECT List_TB_HR_RESTINVOICERECEIPT.AMOUNT AS AMOUNT, SERIAL_NO AS SERIAL_NO, 0.00 AS OFFER, 0.00 AS SERST, 0.00 AS TAX, ROUNDDIGIT(List_TB_HR_RESTINVOICERECEIPT.AMOUNT, "
                            + CurrencySearch2.Value
                            + ") AS AMOUNT_L, ROUNDDIGIT(List_TB_HR_RESTINVOICERECEIPT.AMOUNT, "
                            + CurrencySearch2.Value
                            + ") AS AMOUNT_F FROM List_TB_HR_RESTINVOICERECEIPT INNER JOIN TotalList_TB_HR_RESTINVOICERECEIPT ON List_TB_HR_RESTINVOICERECEIPT.RESTRECNO = TotalList_TB_HR_RESTINVOICERECEIPT.RESTRECNO "
                            + " INNER JOIN TB_HR_POSDAYFINISHED ON List_TB_HR_RESTINVOICERECEIPT.DOCUMENT_DATE BETWEEN TB_HR_POSDAYFINISHED.POSDAYFINISHED_DATE AND TB_HR_POSDAYFINISHED.POSDAYFINISHED_DATE + STRTIME"
                            + " WHERE List_TB_HR_RESTINVOICERECEIPT.RESTRECNO > 0) AS TA";
            }

            seg = new SecriptGenerator();

            // Both branches build the same columns and grouping; the table name is bracketed in
            // one and not the other.
            if (status == 1)
            {
                // The derived table TA is matched to tables by TABLE_NO = SERIAL_NO, so receipts
                // without a matching table drop out of the inner join.
                seg.SelectStatement = "SELECT TABLE_NAME Code, TABLE_DESC Name, WH_NAME WHname, WH_NO WHCode, TABLENO TableNO, Rest Rest," +
                        " SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_L) AS AMOUNT_L, SUM(AMOUNT_F) AS AMOUNT_F, " +
                        " SUM(OFFER) AS tblOffer, SUM(SERST) AS tblServiceTax, SUM(TAX) AS tblTax" + " FROM VERSTABLE JOIN VERSWHOUSE ON VERSTABLE.TABLE_WH = VERSWHOUSE.WH_NO INNER JOIN " + OffStr + " ON VERSTABLE.TABLE_NO = TA.SERIAL_NO";
                seg.GroupByFields = "TABLE_NAME, TABLE_DESC, WH_NAME, WH_NO, TABLENO, Rest";
            }
            else
            {
                seg.SelectStatement = "SELECT TABLE_NAME Code, TABLE_DESC Name, WH_NAME WHname, WH_NO WHCode, TABLENO TableNO, Rest Rest," +
                            " SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_L) AS AMOUNT_L, SUM(AMOUNT_F) AS AMOUNT_F, " +
                            " SUM(OFFER) AS tblOffer, SUM(SERST) AS tblServiceTax, SUM(TAX) AS tblTax" + " FROM[VERSTABLE] JOIN VERSWHOUSE ON VERSTABLE.TABLE_WH = VERSWHOUSE.WH_NO INNER JOIN " + OffStr + " ON VERSTABLE.TABLE_NO = TA.SERIAL_NO";
                seg.GroupByFields = "TABLE_NAME, TABLE_DESC, WH_NAME, WH_NO, TABLENO, Rest";
            }

            // AccountFilter restricts WH_NO first; the login warehouse check further down may add
            // a second WH_NO condition.
            seg.AddCondition("WH_NO", AccountFilter);

            seg.AddCondition("Rest", status.ToString(), ValueType.Number);

            if (ST > 0) seg.AddCondition("AMOUNT", ST.ToString(), ValueType.Number, ConditionType.MoreThanOrEqual);

            if (en > 0) seg.AddCondition("AMOUNT", en.ToString(), ValueType.Number, ConditionType.LessThan);

            if (this[LoginPanel.WH_NO] != this[LoginPanel.FRWH])
            {
                Byte tmp_Union = Convert.ToByte(this[LoginPanel.WH_NO]);

                seg.AddCondition("WH_NO", tmp_Union.ToString(), ValueType.Number);
            }

            return Functions.GetTBReader(seg.ToString(), DataAccessingType.Web);
        }

        /// <summary>
        /// Adds a 10-pixel-high row with every cell shaded light grey.
        /// </summary>
        private void ScanRowCells()
        {
            iGRow RootRow = ReportGrid.Details.Rows.Add();

            RootRow.Height = 10;

            foreach (iGCell cell in RootRow.Cells)
            {
                cell.BackColor = Color.LightGray;
            }
        }
    }
}
