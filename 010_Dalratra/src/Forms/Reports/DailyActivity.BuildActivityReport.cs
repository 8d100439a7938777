/*
 * Fills the report grid from the rows in primaryReader and then builds a summary footer from sums
 * collected during that pass. For each data row it either adds a detail grid row and copies
 * columns into it (when isExportEnabled is set) or only hands the row to ComputeActivityTotals.
 * Either way, amounts are added into RowData under keys built from personKey and another column
 * value. After the loop those keys are split back into a footer row and a footer column, and a
 * final row sums every footer column. The fields values, RowData, ValuePairs, activityView, iColor
 * and currentTitle carry state between these steps.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;



namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Writes the header and search criteria first, so they are in place even when the method
        /// returns early because there is no reader.
        /// </summary>
        private void BuildActivityReport()
        {
            AddHeaderText2(1, CurrencySearch2.SearchText + StringTable.StringTable.GetString2(129494) + CurrencySearch2.LabelText);

            AddSearchCriteria();

            // Removes leading columns until the first column has a key, then hides that keyed
            // column; this relies on at least one keyed column existing.
            dataTable.Clear();
            while (Functions.NoText(ReportGrid.Details.Cols[0].Key))
                ReportGrid.Details.Cols.RemoveAt(0);
            ReportGrid.Details.Cols[0].Visible = false;

            // The combo index is cast to byte and stored in both languageIndex and
            // savedLanguageIndex, so it must stay within 0 to 255.
            languageIndex = (byte)typeCombo.SelectedIndex;
            savedLanguageIndex = languageIndex;
            isSecondLang = ProgramLanguage.IsSecondLang;
            // With no reader the grid is left cleared, with no detail rows and no footer.
            if (primaryReader == null) return;
            int C = primaryReader.Rows.Count;
            // values is cleared here and then incremented once per data row, so it ends up
            // counting the rows seen for each personKey.
            values.Clear();
            for (int I = 0; I < C; I++)
            {
                iGRow O = null;
                DataRow row = primaryReader.Rows[I];
                string personKey = row[StringTable.StringTable.GetString2(13880)].ToString();
                values[personKey]++;
                // A positive value in this column gives White, otherwise Snow; the chosen colour
                // is passed on to ComputeActivityTotals.
                if (Functions.CNumber(row[StringTable.StringTable.GetString2(24814)]) > 0)
                    iColor = Color.White;
                else
                    iColor = Color.Snow;

                // O stays null outside export mode, and every later use of O is inside an
                // isExportEnabled branch.
                if (isExportEnabled)
                {
                    O = ReportGrid.Details.Rows.Add();
                    O.Level = 0;
                    O.Key = row[StringTable.StringTable.GetString2(6330)].ToString();
                    // Subtotal mode tints the row and shows an expanded tree button, so rows
                    // nested under it stay visible.
                    if (showSubtotals)
                    {
                        O.CellStyle.BackColor = Color.FromArgb(218, 225, 247);
                        O.TreeButton = iGTreeButtonState.Visible;
                        O.Expanded = true;
                    }
                    O.Cells[StringTable.StringTable.GetString2(31606)].Value = row[StringTable.StringTable.GetString2(31634)];
                }

                // In the second language the first title column is used with a suffix when it has
                // text; every other case joins two columns with a separator.
                if (isSecondLang)
                {
                    currentTitle = row[StringTable.StringTable.GetString2(19232)].ToString();
                    if (currentTitle.Length > 0)
                        currentTitle = currentTitle + row[StringTable.StringTable.GetString2(25270)].ToString();
                    else
                        currentTitle = row[StringTable.StringTable.GetString2(66242)].ToString() + StringTable.StringTable.GetString2(8186) + row[StringTable.StringTable.GetString2(25270)].ToString();
                }
                else
                    currentTitle = row[StringTable.StringTable.GetString2(66242)].ToString() + StringTable.StringTable.GetString2(8186) + row[StringTable.StringTable.GetString2(25270)].ToString();

                // Restricts activityView to the rows matching this row's key column, the same
                // value used as O.Key; ToTable later takes a snapshot of only those rows.
                activityView.RowFilter = StringTable.StringTable.GetString2(299018) + row[StringTable.StringTable.GetString2(6330)].ToString() + StringTable.StringTable.GetString2(1378);

                // The footer loop splits RowData keys on '_' into a footer row key and a column
                // key, so this pair is read back in that way.
                string rateKey = personKey + StringTable.StringTable.GetString2(8192) + row[StringTable.StringTable.GetString2(32882)].ToString();
                // hasPeriod is true for zero and any positive value; Convert.ToInt32 needs a
                // convertible, non-null value here.
                bool hasPeriod = Convert.ToInt32(row[StringTable.StringTable.GetString2(536136)]) >= 0;
                Double7Values e;
                if (isExportEnabled)
                {
                    // The extra fields are written before the fixed copies below, so any cell
                    // written by both ends up with the fixed value.
                    if (hasExtraFields)
                        FillRowFromDataRow(O, row);
                    // Most cells copy the column of the same name; a few take their value from a
                    // differently named column.
                    O.Cells[StringTable.StringTable.GetString2(1283248)].Value = row[StringTable.StringTable.GetString2(1283248)];
                    O.Cells[StringTable.StringTable.GetString2(25644)].Value = currentTitle;
                    O.Cells[StringTable.StringTable.GetString2(12554)].Value = row[StringTable.StringTable.GetString2(12554)];
                    O.Cells[StringTable.StringTable.GetString2(30860)].Value = row[StringTable.StringTable.GetString2(12672)];
                    O.Cells[StringTable.StringTable.GetString2(12572)].Value = row[StringTable.StringTable.GetString2(49420)];
                    O.Cells[StringTable.StringTable.GetString2(12598)].Value = row[StringTable.StringTable.GetString2(12598)];
                    O.Cells[StringTable.StringTable.GetString2(420588)].Value = row[StringTable.StringTable.GetString2(420588)];
                    O.Cells[StringTable.StringTable.GetString2(33522)].Value = row[StringTable.StringTable.GetString2(145942)];
                    O.Cells[StringTable.StringTable.GetString2(25270)].Value = row[StringTable.StringTable.GetString2(25270)];
                    O.Cells[StringTable.StringTable.GetString2(31484)].Value = row[StringTable.StringTable.GetString2(31484)];
                    // The cell shows the ValuePairs entry for this column value, the same value
                    // that forms the second half of rateKey and matches a footer column.
                    O.Cells[StringTable.StringTable.GetString2(420664)].Value = ValuePairs[row[StringTable.StringTable.GetString2(32882)].ToString()];
                    O.Cells[StringTable.StringTable.GetString2(420694)].Value = row[StringTable.StringTable.GetString2(13206)];
                    O.Cells[StringTable.StringTable.GetString2(32190)].Value = row[StringTable.StringTable.GetString2(32190)];
                    O.Cells[StringTable.StringTable.GetString2(32044)].Value = row[StringTable.StringTable.GetString2(32044)];
                    O.Cells[StringTable.StringTable.GetString2(163362)].Value = row[StringTable.StringTable.GetString2(163362)];
                    O.Cells[StringTable.StringTable.GetString2(163216)].Value = row[StringTable.StringTable.GetString2(163216)];
                    O.Cells[StringTable.StringTable.GetString2(146304)].Value = row[StringTable.StringTable.GetString2(146304)];
                    O.Cells[StringTable.StringTable.GetString2(146352)].Value = row[StringTable.StringTable.GetString2(146352)];
                    O.Cells[StringTable.StringTable.GetString2(301268)].Value = row[StringTable.StringTable.GetString2(542392)];
                    O.Cells[StringTable.StringTable.GetString2(285020)].Value = row[StringTable.StringTable.GetString2(285020)];
                    O.Cells[StringTable.StringTable.GetString2(285052)].Value = row[StringTable.StringTable.GetString2(285052)];
                    O.Cells[StringTable.StringTable.GetString2(285084)].Value = row[StringTable.StringTable.GetString2(285084)];
                    O.Cells[StringTable.StringTable.GetString2(285116)].Value = row[StringTable.StringTable.GetString2(285116)];
                    O.Cells[StringTable.StringTable.GetString2(285148)].Value = row[StringTable.StringTable.GetString2(285148)];
                    O.Cells[StringTable.StringTable.GetString2(1283462)].Value = row[StringTable.StringTable.GetString2(1283462)];
                    O.Cells[StringTable.StringTable.GetString2(1283494)].Value = row[StringTable.StringTable.GetString2(1283494)];
                    O.Cells[StringTable.StringTable.GetString2(1283526)].Value = row[StringTable.StringTable.GetString2(1283526)];
                    O.Cells[StringTable.StringTable.GetString2(1283558)].Value = row[StringTable.StringTable.GetString2(1283558)];
                    // These three cells are filled only when the checked column has text;
                    // otherwise they stay empty.
                    if (!Functions.NoText(row[StringTable.StringTable.GetString2(36596)]))
                    {
                        O.Cells[StringTable.StringTable.GetString2(302870)].Value = row[StringTable.StringTable.GetString2(302870)];
                        O.Cells[StringTable.StringTable.GetString2(182958)].Value = row[StringTable.StringTable.GetString2(182958)];
                        O.Cells[StringTable.StringTable.GetString2(36596)].Value = row[StringTable.StringTable.GetString2(768190)];
                    }
                    if (!Functions.NoText(row[StringTable.StringTable.GetString2(36484)]))
                    {
                        O.Cells[StringTable.StringTable.GetString2(302924)].Value = row[StringTable.StringTable.GetString2(302924)];
                        O.Cells[StringTable.StringTable.GetString2(302974)].Value = row[StringTable.StringTable.GetString2(302974)];
                        O.Cells[StringTable.StringTable.GetString2(36484)].Value = row[StringTable.StringTable.GetString2(768216)];
                    }
                    O.Cells[StringTable.StringTable.GetString2(190856)].Value = row[StringTable.StringTable.GetString2(190856)];
                    O.Cells[StringTable.StringTable.GetString2(190878)].Value = row[StringTable.StringTable.GetString2(190878)];
                    O.Cells[StringTable.StringTable.GetString2(1283280)].Value = row[StringTable.StringTable.GetString2(1283280)];
                    O.Cells[StringTable.StringTable.GetString2(302734)].Value = row[StringTable.StringTable.GetString2(302734)];
                    O.Cells[StringTable.StringTable.GetString2(302802)].Value = row[StringTable.StringTable.GetString2(302802)];

                    // Export mode passes a factor of 1, no data row and the row key; the six
                    // results fill six cells, and Value1 is reused below.
                    e = ComputeActivityTotals(personKey, activityView.ToTable(), iColor, 1, null, hasPeriod, row[StringTable.StringTable.GetString2(6330)].ToString());
                    O.Cells[StringTable.StringTable.GetString2(22416)].Value = e.Value1;
                    O.Cells[StringTable.StringTable.GetString2(427692)].Value = e.Value3;
                    O.Cells[StringTable.StringTable.GetString2(284572)].Value = e.Value2;
                    O.Cells[StringTable.StringTable.GetString2(978894)].Value = e.Value4;
                    O.Cells[StringTable.StringTable.GetString2(978960)].Value = e.Value5;
                    O.Cells[StringTable.StringTable.GetString2(1283208)].Value = e.Value6;

                    // When the column equals 1, all of Value1 times the multiplier goes under
                    // rateKey. Otherwise only the part above the base column goes there, and the
                    // base part goes under baseKey. Example: Value1 10, base 4, multiplier 3 gives
                    // rateKey plus 18 and baseKey plus 12, which still adds up to 30 in total.
                    if (Functions.CInt(row[StringTable.StringTable.GetString2(32882)]) == 1)
                    {
                        RowData[rateKey] = RowData[rateKey] +
                            Functions.CNumber(O.Cells[StringTable.StringTable.GetString2(22416)].Value) * Functions.CNumber(row[StringTable.StringTable.GetString2(24814)]);
                    }
                    else
                    {
                        RowData[rateKey] = RowData[rateKey] +
                            (Functions.CNumber(O.Cells[StringTable.StringTable.GetString2(22416)].Value) - Functions.CNumber(row[StringTable.StringTable.GetString2(35348)])) *
                            Functions.CNumber(row[StringTable.StringTable.GetString2(24814)]);

                        string baseKey = personKey + StringTable.StringTable.GetString2(514894);
                        RowData[baseKey] = RowData[baseKey] +
                            Functions.CNumber(row[StringTable.StringTable.GetString2(35348)]) * Functions.CNumber(row[StringTable.StringTable.GetString2(24814)]);
                    }
                }
                else
                {
                    // Without export, no grid row is made; the multiplier column is passed as the
                    // factor along with the data row, and Value1 is added under rateKey as
                    // returned.
                    e = ComputeActivityTotals(personKey, activityView.ToTable(), iColor, Functions.CInt(row[StringTable.StringTable.GetString2(24814)]), row, hasPeriod, "");
                    RowData[rateKey] = RowData[rateKey] + e.Value1;
                }
            }

            // Content is the footer's caption row; each column added below writes its caption into
            // it.
            iGRow Content = ReportGrid.Footer.Rows.Add();
            ReportGrid.Footer.Cols.Add(StringTable.StringTable.GetString2(173422), ProgramLanguage.Term(StringTable.StringTable.GetString2(173422)), 125);
            Content.Cells[StringTable.StringTable.GetString2(173422)].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(173422));
            ReportGrid.Footer.Cols.Add(StringTable.StringTable.GetString2(12134), ProgramLanguage.Term(StringTable.StringTable.GetString2(12134)), 100);
            Content.Cells[StringTable.StringTable.GetString2(12134)].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(12134));

            // Adds one footer column per ValuePairs item, except the single excluded key.
            foreach (TowStringsValue v in ValuePairs.Items)
                if (v.Value1 != StringTable.StringTable.GetString2(79146))
                {
                    ReportGrid.Footer.Cols.Add(v.Value1, v.Value2, 100);
                    Content.Cells[v.Value1].Value = v.Value2;
                }

            // This column is added after the item columns, so it follows them in the footer.
            ReportGrid.Footer.Cols.Add(StringTable.StringTable.GetString2(12018), ProgramLanguage.Term(StringTable.StringTable.GetString2(12018)), 100);
            Content.Cells[StringTable.StringTable.GetString2(12018)].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(12018));

            // Each key is split on '_'. The first part selects the footer row and the second part
            // names the cell, and the cell at index 1 keeps a running sum. Example: A_2 = 5 and
            // A_3 = 7 give row A cells 2 = 5 and 3 = 7, with index 1 holding 12. Keys without '_'
            // are skipped, and parts after the second are ignored.
            for (int m = 0; m < RowData.Items.Count; m++)
            {
                string[] parts = RowData.Items[m].Text1.Split(new char[] { '_' });
                if (parts.Length > 1)
                {
                    iGRow personRow = FindFooterRow(parts[0]);
                    FormatAmountCell(personRow.Cells[parts[1]], RowData.Items[m].Number1, "");
                    FormatAmountCell(personRow.Cells[1], RowData.Items[m].Number1 + Functions.CNumber(personRow.Cells[1].Value), "");
                }
            }

            // This optional column is shown only when the flag is set; the loop starts at row 1 so
            // that the first footer row, which holds captions, is not overwritten.
            if (this[StringTable.StringTable.GetString2(767078)])
            {
                ReportGrid.Footer.Cols.Add(StringTable.StringTable.GetString2(767078), ProgramLanguage.Term(StringTable.StringTable.GetString2(92778)), 100);
                Content.Cells[StringTable.StringTable.GetString2(767078)].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(92778));

                for (int s = 1; s < ReportGrid.Footer.Rows.Count; s++)
                    FormatAmountCell(ReportGrid.Footer.Cells[s, StringTable.StringTable.GetString2(767078)], GetConsumableValue(Functions.CString(ReportGrid.Footer.Rows[s].Key)), DatabaseProperties.QuantityFormat);
            }

            // The total row is added after every data row, and only its first cell has a value so
            // far.
            iGRow lbl = ReportGrid.Footer.Rows.Add();
            lbl.Cells[0].Value = Translator.Term(StringTable.StringTable.GetString2(12134));

            // Sums each footer column from index 1 over rows from index 1. The total row is within
            // this range, but it has no values yet outside column 0, which is excluded.
            StringAndDoubleCollection totals = new StringAndDoubleCollection();
            for (int s = 1; s < ReportGrid.Footer.Rows.Count; s++)
                for (int y = 1; y < ReportGrid.Footer.Cols.Count; y++)
                {
                    string colKey = Functions.CString(ReportGrid.Footer.Cols[y].Key);
                    totals[colKey] = totals[colKey] + Functions.CNumber(ReportGrid.Footer.Cells[s, y].Value);
                }

            // The column keyed 12018 is written with a plain format string; every other total goes
            // through FormatAmountCell.
            foreach (StringAndDouble v in totals.Items)
                if (v.Txt == StringTable.StringTable.GetString2(12018))
                {
                    double total = v.Value;
                    lbl.Cells[v.Txt].Value = total.ToString(StringTable.StringTable.GetString2(10162));
                }
                else
                    FormatAmountCell(lbl.Cells[v.Txt], v.Value, "");

            // The footer height is fixed regardless of how many footer rows were added.
            ReportGrid.Footer.Height = 75;
        }
    }
}
