/*
 * Copies a finance cycle's rows into target tables and imports the rows linked to them, while the
 * TGS progress bar on financeCycle moves forward one step per row. The source rows are selected by
 * the day after the period end date in financeCycle.eDDate. Both load methods take the same path:
 * read the source rows with Functions.GetTable, fill a target table through a SqlDataAdapter, copy
 * and number each row with CopyRow, clear references that no longer resolve, write the row with
 * adapter.Update, then pass its related rows to ImportRows. A Windows Forms timer started by
 * StartRefreshTimer calls RunNextStep through OnRefreshTick and advances the shared currentStep.
 */
namespace Dalratra.Classes
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using Dalratra.Forms;
    using Dalratra.Controls.Ribbon;
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Numbers each copied row by a counter kept per value of its key column in counts, raised
        /// by one per row. If a key's counter reads 0 before its first row, rows with keys A, A, B
        /// get 1, 2, 1.
        /// </summary>
        private void LoadCycleRecords()
        {
            StringAndDoubleCollection counts = new StringAndDoubleCollection();
            string dateText;
            DataTable source;
            SqlDataAdapter adapter;
            SqlCommandBuilder builder;
            DataTable target;
            string importKey;
            DataView view;
            int i;
            DataRow row;
            DateTime date = financeCycle.eDDate.Value;
            date = date.Date;
            // Date drops the time before one day is added, so an end value of day D at 15:00
            // becomes midnight of D+1. That number is spliced into the query eight times.
            double dateValue = Functions.GetDateValue(date.AddDays(1d));
            dateText = dateValue.ToString();
            source = Functions.GetTable(string.Concat(new string[]
            {
                StringTable.StringTable.GetString2(1656578), dateText,
                StringTable.StringTable.GetString2(1657012), dateText,
                StringTable.StringTable.GetString2(1657058), dateText,
                StringTable.StringTable.GetString2(1657096), dateText,
                StringTable.StringTable.GetString2(1657150), dateText,
                StringTable.StringTable.GetString2(1657194), dateText,
                StringTable.StringTable.GetString2(1657232), dateText,
                StringTable.StringTable.GetString2(1657276), dateText,
                StringTable.StringTable.GetString2(1657312)
            }), DataAccessingType.Modifying);
            adapter = new SqlDataAdapter(StringTable.StringTable.GetString2(1248346), DatabaseConnection);
            // The builder is never read but must exist, because it attaches to the adapter and
            // generates the insert command that adapter.Update uses for new rows.
            builder = new SqlCommandBuilder(adapter);
            target = new DataTable();
            adapter.Fill(target);
            importKey = "";
            // The view filters the target table, which grows as the loop adds rows, so a lookup
            // can also match rows copied earlier in the same run.
            view = new DataView(target);
            financeCycle.TGS.Value = 0;
            // Refresh repaints the form at once, since the loop keeps the UI thread busy until it
            // ends.
            if ((source != null) && (source.Rows.Count > 0))
            {
                financeCycle.TGS.Maximum = source.Rows.Count;
                financeCycle.Refresh();
                System.Threading.Thread.Sleep(1);
            }
            if (source != null)
            {
                for (i = 0; i < source.Rows.Count; i++)
                {
                    row = target.NewRow();
                    CopyRow(source.Rows[i], ref row);
                    string key = Convert.ToString(row[StringTable.StringTable.GetString2(13880)]);
                    counts[key] = counts[key] + 1d;
                    row[StringTable.StringTable.GetString2(242868)] = (int)counts[key];
                    // If the truncated counter is still below 1, it is raised once more and stored
                    // again. A counter of -0.5 becomes 0.5 and stores 0, then becomes 1.5 and
                    // stores 1.
                    if (Functions.CInt(row[StringTable.StringTable.GetString2(242868)]) < 1)
                    {
                        counts[key] = counts[key] + 1d;
                        row[StringTable.StringTable.GetString2(242868)] = (int)counts[key];
                    }
                    if (!Functions.NoText(row[StringTable.StringTable.GetString2(811162)]))
                    {
                        // A non-empty reference is kept only when the scalar query finds it, and a
                        // result of 0 clears it to DBNull. Single quotes are doubled so the value
                        // stays inside the SQL string literal.
                        if (ExecuteScalarNumber(StringTable.StringTable.GetString2(764522) + Convert.ToString(row[StringTable.StringTable.GetString2(811162)]).Replace("'", "''") + StringTable.StringTable.GetString2(1378)) == 0d)
                            row[StringTable.StringTable.GetString2(811162)] = DBNull.Value;
                    }
                    if (!Functions.NoText(row[StringTable.StringTable.GetString2(256460)]))
                    {
                        // This reference is checked against the target table in memory, through
                        // the row filter on the view, not against the database.
                        view.RowFilter = StringTable.StringTable.GetString2(186942) + Convert.ToString(row[StringTable.StringTable.GetString2(256460)]).Replace("'", "''") + StringTable.StringTable.GetString2(1378);
                        if (view.ToTable().Rows.Count == 0)
                            row[StringTable.StringTable.GetString2(256460)] = DBNull.Value;
                    }
                    target.Rows.Add(row);
                    // Update runs once per row, right after Add, so the row is stored before its
                    // linked rows are imported. Rows already written are not sent again, because
                    // Update accepts their changes.
                    adapter.Update(target);
                    // Linked rows are selected by the source row's key value, not the copied
                    // row's. They are passed to ImportRows with code 38 and the empty importKey.
                    ImportRows(Functions.GetTable(StringTable.StringTable.GetString2(1558788) + Convert.ToString(source.Rows[i][StringTable.StringTable.GetString2(6330)]).Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.Modifying), 38, importKey, StringTable.StringTable.GetString2(13880));
                    string query = StringTable.StringTable.GetString2(1657516);
                    // Linked rows for this step are read by the period's own date, not by the
                    // row, so they are imported once, with the first row. The source rows were
                    // read by the day after it.
                    date = financeCycle.eDDate.Value;
                    dateValue = Functions.GetDateValue(date.Date);
                    if (i == 0) ImportRows(Functions.GetTable(query + dateValue.ToString(), DataAccessingType.Modifying), 68, "", "");
                    ObdavoProgressBar progress = financeCycle.TGS;
                    // The bar moves one step per source row, so it reaches Maximum when the loop
                    // ends.
                    progress.Value = progress.Value + 1;
                    financeCycle.Refresh();
                    System.Threading.Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Unlike LoadCycleRecords, numbers rows with one running counter over the whole run, 1 to
        /// n whatever the key. It checks three references, two through the same query as
        /// LoadCycleRecords and one through another.
        /// </summary>
        private void LoadCycleRecordsWithCounter()
        {
            int counter = 0;
            string query = StringTable.StringTable.GetString2(1657848);
            DataTable source;
            SqlDataAdapter adapter;
            SqlCommandBuilder builder;
            DataTable target;
            string importKey, defaultValue;
            DataView view;
            int i;
            DataRow row;
            DateTime date = financeCycle.eDDate.Value;
            date = date.Date;
            double dateValue = Functions.GetDateValue(date.AddDays(1d));
            source = Functions.GetTable(query + dateValue.ToString() + StringTable.StringTable.GetString2(1658016), DataAccessingType.Modifying);
            adapter = new SqlDataAdapter(StringTable.StringTable.GetString2(1658062), DatabaseConnection);
            builder = new SqlCommandBuilder(adapter);
            target = new DataTable();
            adapter.Fill(target);
            importKey = "";
            defaultValue = "";
            view = new DataView(target);
            financeCycle.TGS.Value = 0;
            if (source.Rows.Count > 0)
            {
                financeCycle.TGS.Maximum = source.Rows.Count;
                financeCycle.Refresh();
                System.Threading.Thread.Sleep(1);
            }
            for (i = 0; i < source.Rows.Count; i++)
            {
                row = target.NewRow();
                CopyRow(source.Rows[i], ref row);
                counter++;
                row[StringTable.StringTable.GetString2(284362)] = counter;
                if (!Functions.NoText(row[StringTable.StringTable.GetString2(66076)]))
                {
                    if (ExecuteScalarNumber(StringTable.StringTable.GetString2(764522) + Convert.ToString(row[StringTable.StringTable.GetString2(66076)]).Replace("'", "''") + StringTable.StringTable.GetString2(1378)) == 0d)
                        row[StringTable.StringTable.GetString2(66076)] = DBNull.Value;
                }
                if (!Functions.NoText(row[StringTable.StringTable.GetString2(764016)]))
                {
                    if (ExecuteScalarNumber(StringTable.StringTable.GetString2(764522) + Convert.ToString(row[StringTable.StringTable.GetString2(764016)]).Replace("'", "''") + StringTable.StringTable.GetString2(1378)) == 0d)
                        row[StringTable.StringTable.GetString2(764016)] = DBNull.Value;
                }
                if (!Functions.NoText(row[StringTable.StringTable.GetString2(651118)]))
                {
                    if (ExecuteScalarNumber(StringTable.StringTable.GetString2(1139960) + Convert.ToString(row[StringTable.StringTable.GetString2(651118)]).Replace("'", "''") + StringTable.StringTable.GetString2(1378)) == 0d)
                        row[StringTable.StringTable.GetString2(651118)] = DBNull.Value;
                }
                // The row is added before its empty column is filled. The default still reaches
                // the database, because Update sends the row's current values.
                target.Rows.Add(row);
                if (Functions.NoText(row[StringTable.StringTable.GetString2(11784)]))
                {
                    // The default is queried once and reused for later rows while it has text. If
                    // the query returns no text, it is asked again on the next row that needs it.
                    if (Functions.NoText(defaultValue))
                        defaultValue = ExecuteScalarText(StringTable.StringTable.GetString2(1658106));
                    row[StringTable.StringTable.GetString2(11784)] = defaultValue;
                }
                adapter.Update(target);
                // The import code here is 12, against 38 in LoadCycleRecords, and there is no
                // second import by the period date.
                ImportRows(Functions.GetTable(StringTable.StringTable.GetString2(1558942) + Convert.ToString(source.Rows[i][StringTable.StringTable.GetString2(6330)]).Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.Modifying), 12, importKey, StringTable.StringTable.GetString2(13880));
                ObdavoProgressBar progress = financeCycle.TGS;
                progress.Value = progress.Value + 1;
                financeCycle.Refresh();
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Creates the timer only on first use, and only then resets currentStep to 0. Later calls
        /// restart the same timer, which ticks every 100 ms, and keep the current step.
        /// </summary>
        private void StartRefreshTimer()
        {
            isRefreshRunning = true;
            if ((refreshTimer == null))
            {
                currentStep = 0;
                refreshTimer = new Timer();
                refreshTimer.Interval = 100;
                refreshTimer.Tick += OnRefreshTick;
            }
            refreshTimer.Start();
        }

        private void OnRefreshTick(object sender, EventArgs e)
        {
            // A tick that arrives while an earlier tick is still running, or while InShowError is
            // set, is dropped and does not advance currentStep.
            if (tickInProgress || DatabaseVoids.InShowError) return;
            tickInProgress = true;
            RunNextStep();
            tickInProgress = false;

            // currentStep counts only completed ticks and is raised after RunNextStep returns.
            currentStep += 1;
        }
    }
}
