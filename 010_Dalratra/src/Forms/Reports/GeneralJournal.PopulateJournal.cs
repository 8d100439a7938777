/*
 * Fills the report grid with one highlighted, expanded, top-level row for each record in
 * dataReader. For each record it copies fields into cells and picks a description and a secondary
 * value from the first non-empty of several columns; which columns it checks, and in what order,
 * depends on showNotes. It then filters dataReader2 down to the rows that share the record's key
 * and passes them to AddJournalDetailRows, which adds to the debit and credit totals through ref
 * parameters. When that call returns, the header row gets those totals and also the record's own
 * stored amounts.
 */
using System.Data;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
	public partial class GeneralJournal : FinalReport
	{
		private void PopulateJournal()
		{
			ReportGrid.Details.Cols[0].Visible = false;
			// A single view over dataReader2 serves every record; only its RowFilter changes on
			// each pass.
			DataView dv = new DataView(dataReader2.Data);
			double TotalDebit = 0;
			double TotalCredit = 0;
			
			for (int i = 0; i < this.dataReader.Rows.Count; i++)
			{
				// The totals are reset for each record because AddJournalDetailRows adds to
				// whatever values it is given, so carrying them over would mix sums across
				// records.
				TotalDebit = 0;
				TotalCredit = 0;
				iGRow Grow = ReportGrid.Details.Rows.Add();
				DataRow row = this.dataReader.Rows[i];

				// The same key value is used again below to build the detail filter, which ties
				// each header to its detail rows.
				Grow.Key = row[StringTable.StringTable.GetString2(6330)].ToString();
				Grow.Level = 0;
				Grow.BackColor = Color.LightSteelBlue;
				Grow.TreeButton = iGTreeButtonState.Visible;
				Grow.Expanded = true;

				Grow.Cells[StringTable.StringTable.GetString2(31606)].Value = row[StringTable.StringTable.GetString2(12650)];
				Grow.Cells[StringTable.StringTable.GetString2(284340)].Value = row[StringTable.StringTable.GetString2(13206)];
				Grow.Cells[StringTable.StringTable.GetString2(284362)].Value = row[StringTable.StringTable.GetString2(284362)];

				// With showNotes, three columns are tried in turn and the fourth is used
				// unconditionally; without it, only two are tried, and if both are empty the
				// description cell stays unset.
				if (this.showNotes)
				{
					if (!Functions.NoText(row[StringTable.StringTable.GetString2(19232)]))
					{
						Grow.Cells[StringTable.StringTable.GetString2(502740)].Value = row[StringTable.StringTable.GetString2(19232)];
						Grow.Cells[StringTable.StringTable.GetString2(1191952)].Value = row[StringTable.StringTable.GetString2(25270)];
					}
					else if (!Functions.NoText(row[StringTable.StringTable.GetString2(66242)]))
					{
						Grow.Cells[StringTable.StringTable.GetString2(502740)].Value = row[StringTable.StringTable.GetString2(66242)];
						Grow.Cells[StringTable.StringTable.GetString2(1191952)].Value = row[StringTable.StringTable.GetString2(25270)];
					}
					else if (!Functions.NoText(row[StringTable.StringTable.GetString2(133788)]))
					{
						Grow.Cells[StringTable.StringTable.GetString2(502740)].Value = row[StringTable.StringTable.GetString2(133788)];
						// The secondary cell is filled only when this column matches the given
						// string; otherwise it stays empty.
						if (Functions.CString(row[StringTable.StringTable.GetString2(300804)]) == StringTable.StringTable.GetString2(130298))
							Grow.Cells[StringTable.StringTable.GetString2(1191952)].Value = row[StringTable.StringTable.GetString2(242868)];
					}
					else
					{
						Grow.Cells[StringTable.StringTable.GetString2(502740)].Value = row[StringTable.StringTable.GetString2(133820)];
						if (Functions.CString(row[StringTable.StringTable.GetString2(300804)]) == StringTable.StringTable.GetString2(130298))
							Grow.Cells[StringTable.StringTable.GetString2(1191952)].Value = row[StringTable.StringTable.GetString2(242868)];
					}
					// If the first source is blank, the cell falls back to the other column.
					Grow.Cells[StringTable.StringTable.GetString2(625372)].Value = row[StringTable.StringTable.GetString2(284940)];
					if (Functions.NoText(Grow.Cells[StringTable.StringTable.GetString2(625372)].Value))
						Grow.Cells[StringTable.StringTable.GetString2(625372)].Value = row[StringTable.StringTable.GetString2(12672)];
				}
				else
				{
					if (!Functions.NoText(row[StringTable.StringTable.GetString2(66242)]))
					{
						Grow.Cells[StringTable.StringTable.GetString2(502740)].Value = row[StringTable.StringTable.GetString2(66242)];
						Grow.Cells[StringTable.StringTable.GetString2(1191952)].Value = row[StringTable.StringTable.GetString2(25270)];
					}
					else if (!Functions.NoText(row[StringTable.StringTable.GetString2(133820)]))
					{
						Grow.Cells[StringTable.StringTable.GetString2(502740)].Value = row[StringTable.StringTable.GetString2(133820)];
						if (Functions.CString(row[StringTable.StringTable.GetString2(300804)]) == StringTable.StringTable.GetString2(130298))
							Grow.Cells[StringTable.StringTable.GetString2(1191952)].Value = row[StringTable.StringTable.GetString2(242868)];
					}
					Grow.Cells[StringTable.StringTable.GetString2(625372)].Value = row[StringTable.StringTable.GetString2(12672)];
				}
				Grow.Cells[StringTable.StringTable.GetString2(31012)].Value = row[StringTable.StringTable.GetString2(31012)];

				// ToTable copies the filtered rows into a new table, so the detail call works on
				// its own rows even though the view is filtered again on the next pass.
				dv.RowFilter = StringTable.StringTable.GetString2(166876) + row[StringTable.StringTable.GetString2(6330)].ToString() + StringTable.StringTable.GetString2(1378);
				AddJournalDetailRows(dv.ToTable(), ref TotalDebit, ref TotalCredit, null);

				// These cells hold the sums computed from the detail rows.
				Grow.Cells[StringTable.StringTable.GetString2(12478)].Value = TotalDebit;
				Grow.Cells[StringTable.StringTable.GetString2(12514)].Value = TotalCredit;
				// These cells hold the record's own stored amounts, converted with CNumber and
				// kept apart from the computed sums above.
				Grow.Cells[StringTable.StringTable.GetString2(12492)].Value = Functions.CNumber(row[StringTable.StringTable.GetString2(12478)]);
				Grow.Cells[StringTable.StringTable.GetString2(12530)].Value = Functions.CNumber(row[StringTable.StringTable.GetString2(12514)]);
			}
		}
	}
}
