/*
 * Fills the report grid one journal per timer tick. Each tick reads the next header record from
 * the data reader, adds a level-0 tree row with its date, reference, description and narration,
 * then builds its detail lines from a filtered data view and totals them. When the reader has no
 * more records, the timer stops and the progress bar is hidden. The reader, dataView, debitTotal,
 * creditTotal and hasRows are fields shared across ticks, so the reader and view must be ready
 * before the timer starts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
	public partial class GeneralJournal : Inherits.FinalReport
	{
		private void OnTimerTick(object sender, EventArgs e)
		{
			
			if (this.dataReader.Read())
			{
				
				// The totals are reset for each journal because AddJournalDetailRows adds into
				// them by ref.
				debitTotal = 0;
				creditTotal = 0;
				
				iGRow row = ReportGrid.Details.Rows.Add();
				
				row.Key = this.dataReader.GetString("GeneralJournalID");
				row.Level = 0;
				row.CellStyle = new iGCellStyle();
				row.TreeButton = iGTreeButtonState.Visible;
				row.Expanded = true;
				
				row.Cells["Date"].Value = this.dataReader["JOURNALDATE"];
				row.Cells["Reference"].Value = this.dataReader["REFERENCE"];
				row.Cells["Currency"].Value = this.dataReader["Currency"];
				
				// With notes shown, Description falls back in this order: full description,
				// client, employee, then supplier name.
				if (showNotes)
				{
					if (!Functions.NoText(this.dataReader["FULLDESCRIPTION"]))
					{
						row.Cells["Description"].Value = this.dataReader["FULLDESCRIPTION"];
						row.Cells["PayeePayerName"].Value = this.dataReader["ACCOUNTNAME"];
					}
					else if (!Functions.NoText(this.dataReader["CLIENTNAME"]))
					{
						row.Cells["Description"].Value = this.dataReader["CLIENTNAME"];
						row.Cells["PayeePayerName"].Value = this.dataReader["ACCOUNTNAME"];
					}
					else if (!Functions.NoText(this.dataReader["EMPLOYEENAME"]))
					{
						row.Cells["Description"].Value = this.dataReader["EMPLOYEENAME"];
						if (this.dataReader.GetString("ENTRYTYPE") == "Supplier") row.Cells["PayeePayerName"].Value = this.dataReader["PAYEENAME"];
					}
					else
					{
						row.Cells["Description"].Value = this.dataReader["SUPPLIERNAME"];
						if (this.dataReader.GetString("ENTRYTYPE") == "Supplier") row.Cells["PayeePayerName"].Value = this.dataReader["PAYEENAME"];
					}
					
					row.Cells["Narration"].Value = this.dataReader["NOTES"];
					// An empty NOTES value falls back to NARRATION.
					if (Functions.NoText(row.Cells["Narration"].Value)) row.Cells["Narration"].Value = this.dataReader["NARRATION"];
				}
				else
				{
					// Without notes, only a client or supplier name fills Description; otherwise
					// it stays empty.
					if (!Functions.NoText(this.dataReader["CLIENTNAME"]))
					{
						row.Cells["Description"].Value = this.dataReader["CLIENTNAME"];
						row.Cells["PayeePayerName"].Value = this.dataReader["ACCOUNTNAME"];
					}
					else if (!Functions.NoText(this.dataReader["SUPPLIERNAME"]))
					{
						row.Cells["Description"].Value = this.dataReader["SUPPLIERNAME"];
						if (this.dataReader.GetString("ENTRYTYPE") == "Supplier") row.Cells["PayeePayerName"].Value = this.dataReader["PAYEENAME"];
					}
					
					row.Cells["Narration"].Value = this.dataReader["NARRATION"];
				}
				
				row.Cells["Status"].Value = this.dataReader["Status"];
				
				// Limits the preloaded detail view to rows with this journal's ID, giving
				// AddJournalDetailRows only this header's lines.
				dataView.RowFilter = "GeneralJournalID = '" + this.dataReader.GetString("GeneralJournalID") + "'";
				
				AddJournalDetailRows(dataView.ToTable(), ref debitTotal, ref creditTotal, row);
				
				// Debit and Credit show the summed detail lines, while JournalDebit and
				// JournalCredit show the header's own figures.
				row.Cells["Debit"].Value = debitTotal;
				row.Cells["Credit"].Value = creditTotal;
				
				row.Cells["JournalDebit"].Value = this.dataReader.GetDouble("Debit");
				row.Cells["JournalCredit"].Value = this.dataReader.GetDouble("Credit");
				
				// The header row is dropped whenever hasRows is false at this point.
				if (!hasRows) ReportGrid.Details.Rows.RemoveAt(row.Index);
				
				// The progress bar advances one step for each journal read.
				LoadingProgressBar.Value = LoadingProgressBar.Value + 1;
			}
			else
			{
				// Stopping the timer here ends all further ticks once Read returns false.
				readTimer.Stop();
				LoadingProgressBar.Visible = false;
				ReportGrid.Details.GroupBox.Visible = !this["HideGroupBox"];
			}
		}
	}
}
