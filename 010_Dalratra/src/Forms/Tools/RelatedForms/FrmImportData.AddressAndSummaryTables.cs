/*
 * Builds the address table and summary table an import works on from two tables already in
 * dataSet, choosing how by the import mode returned for 11. Mode 2 turns each row SelectValues
 * returns into one new address row, keyed by a fresh GUID and dated from a day-of-year plus year
 * code. Mode 3 does the same but dates each row today, and mode 1 copies both tables unchanged. In
 * modes 2 and 3 the summary rows are copied under the new key so they follow their merged address
 * row. Every address row then gets a sequential number and an optional link from a local lookup
 * table, and rows may be dropped by the mode's two flags.
 */
using System;
using System.Data;

using Dalratra.Classes;
using Dalratra.Controls.Forms;

using TenTec.Windows.iGridLib;

using ComponentFactory.Krypton.Toolkit;

using Strings = StringTable.StringTable;


namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : XtrForm
    {
        /// <summary>
        /// Results go into the addressTable and SummaryTable2 fields, and nothing is returned. If
        /// either source table is missing from dataSet it returns before touching them. For a mode
        /// the switch does not handle, both fields keep whatever they held before.
        /// </summary>
        private void RunImport()
        {
            // Numbering starts one above the number read from the database, so 41 gives 42 for the
            // first row.
            int Max = (int)Functions.GetNumber(Strings.GetString2(763536), DataAccessingType.FromDataBase) + 1;
            DataTable dt = null;
            int Count = 0;
            if (dataSet.Tables.IndexOf(Strings.GetString2(659446)) < 0 || dataSet.Tables.IndexOf(Strings.GetString2(651638)) < 0) return;
            // IntKey selects the build path below, and IntKey and IntValue are checked again
            // afterwards to decide which rows to drop.
            IntAndInt Importing = GetImportMode(11);
            switch (Importing.IntKey)
            {
                case 2:
                    {
                        dt = dataSet.Tables[Strings.GetString2(659446)];
                        Count = dt.Rows.Count;
                        // Writes a date code into each source row: day of year followed by year,
                        // so 1 February 2021 becomes "32" + "2021" = "322021". Rows on the same
                        // day get the same code whatever their time of day.
                        for (int Index = 0; Index < Count; Index++)
                        {
                            DateTime Birthdate = Convert.ToDateTime(dt.Rows[Index][Strings.GetString2(12650)]);
                            dt.Rows[Index][Strings.GetString2(762580)] = Birthdate.DayOfYear.ToString() + Birthdate.Year.ToString();
                        }

                        // dt1 holds the rows SelectValues returns for these four columns, one of
                        // them the code just written, and each dt1 row becomes one new address
                        // row.
                        DataTable dt1 = SelectValues(dt, new DataColumn[] { dt.Columns[Strings.GetString2(36914)], dt.Columns[Strings.GetString2(762580)], dt.Columns[Strings.GetString2(11784)], dt.Columns[Strings.GetString2(31012)] });
                        DataView dv = new DataView(dt);
                        // Clone copies only the schema, so both result tables start empty.
                        addressTable = dataSet.Tables[Strings.GetString2(659446)].Clone();
                        SummaryTable2 = dataSet.Tables[Strings.GetString2(651638)].Clone();
                        DataView dv2 = new DataView(dataSet.Tables[Strings.GetString2(651638)]);

                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            DataRow View = addressTable.NewRow();
                            // Summary rows copied below are re-pointed to this fresh GUID.
                            string Key = Guid.NewGuid().ToString();
                            View[Strings.GetString2(6330)] = Key;

                            // The code is read from the selected row of dt1 at this index.
                            string Code = Functions.CString(dt1.Rows[i][Strings.GetString2(762580)]);
                            // Reverses the code: the last four characters are the year and the
                            // rest is the day of year. For example, "322021" gives 1 January 2021
                            // plus 31 days, which is 1 February 2021. A code shorter than four
                            // characters makes Substring throw.
                            DateTime FirstDay = new DateTime((int)EnCoding.Val(Code.Substring(Code.Length - 4)), 1, 1);
                            View[Strings.GetString2(12650)] = FirstDay.AddDays((int)EnCoding.Val(Code.Substring(0, Code.Length - 4)) - 1);

                            // Narrows the source rows to those matching this dt1 row's values, so
                            // the loop below reaches every original row behind the new one.
                            dv.RowFilter = Strings.GetString2(763610) + Functions.CString(dt1.Rows[i][Strings.GetString2(762580)]) + Strings.GetString2(763628) + Functions.CInt(dt1.Rows[i][Strings.GetString2(762580)]).ToString() + Strings.GetString2(763656) + Functions.CNumber(dt1.Rows[i][Strings.GetString2(31012)]).ToString() + Strings.GetString2(763680) + Functions.CString(dt1.Rows[i][Strings.GetString2(11784)]) + Strings.GetString2(1378);
                            View[Strings.GetString2(11784)] = dt1.Rows[i][Strings.GetString2(11784)];
                            View[Strings.GetString2(31012)] = dt1.Rows[i][Strings.GetString2(31012)];

                            foreach (DataRow SourceRow in dv.ToTable().Rows)
                            {
                                // For each matched source row, selects summary rows by a filter
                                // built from that row's key value.
                                dv2.RowFilter = Strings.GetString2(166876) + SourceRow[Strings.GetString2(6330)] + Strings.GetString2(1378);
                                foreach (DataRow Row in dv2.ToTable().Rows)
                                {
                                    DataRow Source = SummaryTable2.NewRow();
                                    // Copies all values, then overwrites one column with the new
                                    // GUID so the copy belongs to the new address row.
                                    Source.ItemArray = Row.ItemArray;
                                    Source[Strings.GetString2(13880)] = Key;
                                    SummaryTable2.Rows.Add(Source);
                                }
                            }
                            addressTable.Rows.Add(View);
                        }
                        break;
                    }

                case 3:
                    {
                        dt = dataSet.Tables[Strings.GetString2(659446)];
                        Count = dt.Rows.Count;

                        // Same merge as mode 2, but no codes are written first, so dt1 is built
                        // from the code column's existing values, and the filter below compares
                        // that column only as an integer.
                        DataTable dt1 = SelectValues(dt, new DataColumn[] { dt.Columns[Strings.GetString2(36914)], dt.Columns[Strings.GetString2(762580)], dt.Columns[Strings.GetString2(11784)], dt.Columns[Strings.GetString2(31012)] });
                        DataView dv = new DataView(dt);
                        addressTable = dataSet.Tables[Strings.GetString2(659446)].Clone();
                        SummaryTable2 = dataSet.Tables[Strings.GetString2(651638)].Clone();
                        DataView dv2 = new DataView(dataSet.Tables[Strings.GetString2(651638)]);

                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            DataRow View = addressTable.NewRow();
                            string Key = Guid.NewGuid().ToString();
                            View[Strings.GetString2(6330)] = Key;
                            // Every merged row in this mode is dated today, with the time cleared.
                            View[Strings.GetString2(12650)] = DateTime.Now.Date;

                            dv.RowFilter = Strings.GetString2(763724) + Functions.CInt(dt1.Rows[i][Strings.GetString2(762580)]).ToString() + Strings.GetString2(763656) + Functions.CNumber(dt1.Rows[i][Strings.GetString2(31012)]).ToString() + Strings.GetString2(763680) + Functions.CString(dt1.Rows[i][Strings.GetString2(11784)]) + Strings.GetString2(1378);
                            View[Strings.GetString2(11784)] = dt1.Rows[i][Strings.GetString2(11784)];
                            View[Strings.GetString2(31012)] = dt1.Rows[i][Strings.GetString2(31012)];

                            foreach (DataRow SourceRow in dv.ToTable().Rows)
                            {
                                dv2.RowFilter = Strings.GetString2(166876) + SourceRow[Strings.GetString2(6330)] + Strings.GetString2(1378);
                                foreach (DataRow Row in dv2.ToTable().Rows)
                                {
                                    DataRow Source = SummaryTable2.NewRow();
                                    Source.ItemArray = Row.ItemArray;
                                    Source[Strings.GetString2(13880)] = Key;
                                    SummaryTable2.Rows.Add(Source);
                                }
                            }
                            addressTable.Rows.Add(View);
                        }
                        break;
                    }

                case 1:
                    // Copy takes schema and data, so both tables pass through unchanged as
                    // separate objects from dataSet's.
                    addressTable = dataSet.Tables[Strings.GetString2(659446)].Copy();
                    SummaryTable2 = dataSet.Tables[Strings.GetString2(651638)].Copy();
                    break;
            }
            if (addressTable != null)
            {
                // Lookup table read from local storage and matched against each address row by a
                // filter on that row's key.
                DataView viewNewAccType = new DataView(Functions.GetTable(Strings.GetString2(763742), DataAccessingType.FromLocalTable));
                for (int i = 0; i < addressTable.Rows.Count; i++)
                {
                    // Numbers follow row order: with Max at 42, rows 0, 1 and 2 get 42, 43 and 44.
                    addressTable.Rows[i][Strings.GetString2(284362)] = Max;
                    Max++;
                    viewNewAccType.RowFilter = Strings.GetString2(186942) + addressTable.Rows[i][Strings.GetString2(6330)].ToString() + Strings.GetString2(1378);
                    if (viewNewAccType.ToTable().Rows.Count > 0)
                    {
                        // When the lookup finds rows, the key of the first one is stored here, and
                        // with no match the column is left as it was.
                        addressTable.Rows[i][Strings.GetString2(761968)] = viewNewAccType.ToTable().Rows[0][Strings.GetString2(6330)];
                    }
                }
                // A value of -1 in either part skips both removal passes.
                if (Importing.IntKey > -1 && Importing.IntValue > -1)
                {
                    if (Importing.IntKey == 0)
                    {
                        using (DataView dvNew = new DataView(addressTable))
                        {
                            // Rows matching this filter are set aside as Removed, and rows
                            // matching the next filter become the new addressTable. The view still
                            // reads the old table after the field is replaced.
                            dvNew.RowFilter = Strings.GetString2(763878);
                            DataTable Removed = dvNew.ToTable();
                            dvNew.RowFilter = Strings.GetString2(763330);
                            addressTable = dvNew.ToTable();
                            for (int i = 0; i < Removed.Rows.Count; i++)
                            {
                                using (DataView dvNew1 = new DataView(SummaryTable2))
                                {
                                    dvNew1.RowFilter = Strings.GetString2(763916) + Removed.Rows[i][Strings.GetString2(6330)].ToString() + Strings.GetString2(1378);
                                    // Each iteration filters the current SummaryTable2 again using
                                    // a removed row's key, so the filters stack across all removed
                                    // rows.
                                    SummaryTable2 = dvNew1.ToTable();
                                }
                            }
                        }
                    }
                    // Mirrors the pass above with the two filters swapped. When IntKey and
                    // IntValue are both 0, it runs on the table the first pass already narrowed.
                    if (Importing.IntValue == 0)
                    {
                        using (DataView dvNew = new DataView(addressTable))
                        {
                            dvNew.RowFilter = Strings.GetString2(763330);
                            DataTable Removed = dvNew.ToTable();
                            dvNew.RowFilter = Strings.GetString2(763878);
                            addressTable = dvNew.ToTable();
                            for (int i = 0; i < Removed.Rows.Count; i++)
                            {
                                using (DataView dvNew1 = new DataView(SummaryTable2))
                                {
                                    dvNew1.RowFilter = Strings.GetString2(763916) + Removed.Rows[i][Strings.GetString2(6330)].ToString() + Strings.GetString2(1378);
                                    SummaryTable2 = dvNew1.ToTable();
                                }
                            }
                        }
                    }
                }
            }
            // Gives the result tables the same names as their source tables in dataSet, whichever
            // path produced them.
            if (SummaryTable2 != null) SummaryTable2.TableName = Strings.GetString2(651638);
            if (addressTable != null) addressTable.TableName = Strings.GetString2(659446);
        }
    }
}
