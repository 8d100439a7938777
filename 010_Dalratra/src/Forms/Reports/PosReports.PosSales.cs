/*
 * Builds the point-of-sale sales report on the shared report form. The button handler clears the
 * bill-type filter, sets the current section, prepares the report with the button's caption,
 * defines the grid columns and hands the details grid to BuildReportRows. LoadPosSales runs a
 * query assembled from a currency fragment and the form's filter, and copies each result row into
 * the grid. It also sums quantity and value into the form's total fields, which FillFooter reads
 * once the loop ends.
 */
using System.Data;

namespace Dalratra.Forms.Reports 
{
  
	public partial class POSReports : Dalratra.Forms.Inherits.FinalReport
	{
		private void LoadPosSales(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid c)
		{
			SetPeriod(StringTable.StringTable.GetString2(292434));

			string tq = "";
			// With the default currency or no by-date rate, the query takes a fixed amount from
			// GetAmount as a formatted literal. Otherwise the currency value is spliced in twice
			// and no fixed amount is used.
			if (IsDefaultCurrency() || !RateByDate)
				tq = StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value + StringTable.StringTable.GetString2(298504) +
					GetAmount().ToString(StringTable.StringTable.GetString2(166756)) + StringTable.StringTable.GetString2(15814);
			else
				tq = StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value + StringTable.StringTable.GetString2(298542) +
					CurrencySearch2.Value + StringTable.StringTable.GetString2(503140);

			string Q = StringTable.StringTable.GetString2(1182514) + tq + StringTable.StringTable.GetString2(1183844) +
				GetFormattedFilter() + StringTable.StringTable.GetString2(1183902);

			DataTable dt = Classes.Functions.GetTable(Q,Dalratra.Classes.DataAccessingType.BothOnlyRead);
			SetPeriod(StringTable.StringTable.GetString2(30734));
			// The grid is sized before the loop so every Cells[i, ...] index exists; an empty
			// result leaves zero rows and both totals at zero.
			c.Rows.Count = dt.Rows.Count;

			// Totals are reset so a second load doesn't add onto the previous run; the balance
			// fields are zeroed but not set anywhere in this method.
			FirstColumnTotal = 0.0;
			GrandTotal = 0.0;
			OpeningBalance = ReceiptsNet = PaymentsNet = ClosingAdjustment = 0.0;

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow row = dt.Rows[i];

				// Rows whose integer value in this column is above zero are drawn in red.
				if (Dalratra.Classes.Functions.CInt(row[StringTable.StringTable.GetString2(24814)]) > 0)
					c.Rows[i].ForeColor = System.Drawing.Color.Red;

				c.Cells[i, StringTable.StringTable.GetString2(25644)].Value = row[StringTable.StringTable.GetString2(25644)];
				// The grid column key and the source column name differ here, as they do for the
				// eighth column.
				c.Cells[i, StringTable.StringTable.GetString2(49400)].Value = row[StringTable.StringTable.GetString2(427792)];
				c.Cells[i, StringTable.StringTable.GetString2(49440)].Value = row[StringTable.StringTable.GetString2(49440)];
				c.Cells[i, StringTable.StringTable.GetString2(381056)].Value = row[StringTable.StringTable.GetString2(381056)];
				c.Cells[i, StringTable.StringTable.GetString2(146286)].Value = row[StringTable.StringTable.GetString2(146286)];
				c.Cells[i, StringTable.StringTable.GetString2(90058)].Value = row[StringTable.StringTable.GetString2(414852)];
				c.Cells[i, StringTable.StringTable.GetString2(380986)].Value = row[StringTable.StringTable.GetString2(380986)];
				c.Cells[i, StringTable.StringTable.GetString2(45230)].Value = row[StringTable.StringTable.GetString2(45230)];
				c.Cells[i, StringTable.StringTable.GetString2(561464)].Value = row[StringTable.StringTable.GetString2(561464)];
				c.Rows[i].Key = row[StringTable.StringTable.GetString2(21854)].ToString();

				// quantity
				c.Cells[i, StringTable.StringTable.GetString2(22378)].Value = row[StringTable.StringTable.GetString2(22378)];
				// Running sum, e.g. quantities 2 and 3 give 5.
				FirstColumnTotal += Dalratra.Classes.Functions.CNumber(row[StringTable.StringTable.GetString2(22378)]);

				// value
				c.Cells[i, StringTable.StringTable.GetString2(12134)].Value = row[StringTable.StringTable.GetString2(22416)];
				GrandTotal += Dalratra.Classes.Functions.CNumber(row[StringTable.StringTable.GetString2(22416)]);
			}

			// Runs after the loop so the footer sees the finished totals.
			FillFooter();
		}
    
		private void PosSalesReportButton_Click(object c , System.EventArgs e ) 
		{
			WithBillType = ""; 
			CurrentSection = StringTable.StringTable.GetString2(380092);
			
			ReportGrid.Details.GroupBox.Visible = false;
			
			// The sender is cast to Control for its caption; any other sender type throws
			// InvalidCastException.
			PrepareReport(((System.Windows.Forms.Control)c).Text);
			
		   // Setup grid 

			ReportGrid.AddCol(StringTable.StringTable.GetString2(90058), StringTable.StringTable.GetString2(90058).Term(), 200).Visible = false;
			ReportGrid.AddCol(StringTable.StringTable.GetString2(380986), StringTable.StringTable.GetString2(381008).Term(), 200).Visible = false;
			ReportGrid.AddCol(StringTable.StringTable.GetString2(45230), StringTable.StringTable.GetString2(381032).Term(), 200);
			ReportGrid.AddCol(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378).Term(), 150, Dalratra.DatabaseProperties.QuantityFormat);
			ReportGrid.AddCol(StringTable.StringTable.GetString2(12134), StringTable.StringTable.GetString2(12134).Term(), 150, Dalratra.DatabaseProperties.ValuesFormat);
			ReportGrid.AddCol(StringTable.StringTable.GetString2(19232), StringTable.StringTable.GetString2(19254).Term(), 200);

			BuildReportRows(ReportGrid.Details);
		}
	}
}
