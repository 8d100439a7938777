/*
 * Copies report rows dated after the finance cycle's end date from the local transfer source into
 * a table loaded through DatabaseConnection. Each copied row gets a running per-key number, and
 * any reference with no matching local row is cleared. ExportTable and ImportRows then move each
 * report's related rows, and a progress bar on financeCycle advances once per report. Afterwards,
 * each row read for the end date drives one ExecuteCommand built from two optional quoted values;
 * every query is concatenated from string-table fragments, with data values passed through
 * EscapeLiteralText.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace Dalratra.Classes
{
	public partial class DatabaseFactory
	{
		private void ProcessFinanceCycle()
		{
			StringAndDoubleCollection collection = new StringAndDoubleCollection();
			string queryHead = StringTable.StringTable.GetString2(1655532);
			// The end date's numeric value is raised by one before it is spliced into the query
			// text.
			string Aquery = string.Concat(queryHead,
				(financeCycle.eDDate.DateValue + 1d).ToString(),
				StringTable.StringTable.GetString2(1655610));

			DataTable Reports = Functions.GetTable(Aquery, DataAccessingType.LocalTransOut);


			SqlDataAdapter MyReportsAdapter = new SqlDataAdapter(StringTable.StringTable.GetString2(1250698), DatabaseConnection);
			// The command builder generates the write commands that MyReportsAdapter.Update needs
			// further down; without it the adapter has nothing to run for added rows.
			SqlCommandBuilder Commands = new SqlCommandBuilder(MyReportsAdapter);
			DataTable MyReports = new DataTable();
			MyReportsAdapter.Fill(MyReports);

			// This view over MyReports is refiltered for each report to test whether a referenced
			// value exists among the rows loaded or added so far.
			DataView MyReportsView = new DataView(MyReports);
			string txt = "";

			financeCycle.TGS.Value = 0;
			if (Reports.Rows.Count > 0)
			{
				// Maximum is set only when there are reports, so an empty result leaves the bar at
				// zero.
				financeCycle.TGS.Maximum = Reports.Rows.Count;
				financeCycle.Refresh();
				Thread.Sleep(1);
			}

			for (int i = 0; i < Reports.Rows.Count; i++)
			{
				DataRow MyReport = MyReports.NewRow();

				CopyRow(Reports.Rows[i], ref MyReport);
				// The counter in collection for this row's key value is raised by one and stored
				// in the row, so rows sharing a key receive successive numbers.
				collection[MyReport[StringTable.StringTable.GetString2(13880)].ToString()] = collection[MyReport[StringTable.StringTable.GetString2(13880)].ToString()] + 1;
				MyReport[StringTable.StringTable.GetString2(25270)] = (int)collection[MyReport[StringTable.StringTable.GetString2(13880)].ToString()];

				// A stored number below 1 gets one more increment, so a 0 would become 1.
				if (Functions.CInt(MyReport[StringTable.StringTable.GetString2(25270)]) < 1)
				{
					collection[MyReport[StringTable.StringTable.GetString2(13880)].ToString()] = collection[MyReport[StringTable.StringTable.GetString2(13880)].ToString()] + 1;
					MyReport[StringTable.StringTable.GetString2(25270)] = (int)collection[MyReport[StringTable.StringTable.GetString2(13880)].ToString()];
				}

				if (!Functions.NoText(MyReport[StringTable.StringTable.GetString2(764016)]))
				{
					// When no local row matches the referenced value, the reference is set to
					// DBNull rather than kept pointing at a missing row.
					MyReportsView.RowFilter = StringTable.StringTable.GetString2(186942) + EscapeLiteralText(MyReport[StringTable.StringTable.GetString2(764016)].ToString()) + StringTable.StringTable.GetString2(1378);
					if (MyReportsView.ToTable().Rows.Count == 0)
						MyReport[StringTable.StringTable.GetString2(764016)] = DBNull.Value;
				}

				MyReports.Rows.Add(MyReport);
				// Update runs after every Add, so each report is written before its related rows
				// are transferred.
				MyReportsAdapter.Update(MyReports);

				// The four transfers all select by the source row's value in the column from 6330,
				// and txt is always empty here.
				ExportTable( 
						Functions.GetTable(
						StringTable.StringTable.GetString2(1655682) +
						EscapeLiteralText(Reports.Rows[i][StringTable.StringTable.GetString2(6330)].ToString()) + 
						StringTable.StringTable.GetString2(7206), 
						DataAccessingType.LocalTransOut
						), 
					23,
					txt, 
					StringTable.StringTable.GetString2(13880)
					);

				ImportRows( 
						Functions.GetTable(
						StringTable.StringTable.GetString2(168994) +
						EscapeLiteralText(Reports.Rows[i][StringTable.StringTable.GetString2(6330)].ToString()) + 
						StringTable.StringTable.GetString2(7206), 
						DataAccessingType.LocalTransOut
						), 
					24,
					txt, 
					StringTable.StringTable.GetString2(13880)
					);

				ImportRows( 
						Functions.GetTable(
						StringTable.StringTable.GetString2(1655762) +
						EscapeLiteralText(Reports.Rows[i][StringTable.StringTable.GetString2(6330)].ToString()) + 
						StringTable.StringTable.GetString2(7206), 
						DataAccessingType.LocalTransOut
						), 
					60,
					txt, 
					StringTable.StringTable.GetString2(66076)
					);

				ExportTable( 
						Functions.GetTable(
						StringTable.StringTable.GetString2(1655842) +
						EscapeLiteralText(Reports.Rows[i][StringTable.StringTable.GetString2(6330)].ToString()) + 
						StringTable.StringTable.GetString2(1656176), 
						DataAccessingType.LocalTransOut
						), 
					66,
					"", 
					""
					);

				financeCycle.TGS.Value = financeCycle.TGS.Value + 1;
				financeCycle.Refresh();
				Thread.Sleep(1);
			}

			TBReader reader = Functions.GetTBReader(
				string.Format(StringTable.StringTable.GetString2(1656218), (object)financeCycle.eDDate.DateValue),
				DataAccessingType.LocalTransOut);
			while (reader.Read())
			{
				// An empty field becomes a fixed fragment from the string table; otherwise the
				// value is escaped and wrapped in the fragment from 1378.
				string firstValue = Functions.NoText(reader[StringTable.StringTable.GetString2(473088)])
					? StringTable.StringTable.GetString2(291368)
					: StringTable.StringTable.GetString2(1378) + EscapeLiteralText(reader.GetString(StringTable.StringTable.GetString2(473088))) + StringTable.StringTable.GetString2(1378);
				string secondValue = Functions.NoText(reader[StringTable.StringTable.GetString2(473238)])
					? StringTable.StringTable.GetString2(291368)
					: StringTable.StringTable.GetString2(1378) + EscapeLiteralText(reader.GetString(StringTable.StringTable.GetString2(473238))) + StringTable.StringTable.GetString2(1378);
				ExecuteCommand(string.Concat(new string[]
				{
					StringTable.StringTable.GetString2(1656474),
					firstValue,
					StringTable.StringTable.GetString2(1656542),
					secondValue,
					StringTable.StringTable.GetString2(150032),
					EscapeLiteralText(reader.GetString(StringTable.StringTable.GetString2(6330))),
					StringTable.StringTable.GetString2(1378)
				}));
			}
		}

		private static string EscapeLiteralText(string value)
		{
			// Single quotes are doubled, so it's becomes it''s, keeping the value inside a quoted
			// literal; null is returned unchanged.
			return value == null ? value : value.Replace("'", "''");
		}
	}
}
