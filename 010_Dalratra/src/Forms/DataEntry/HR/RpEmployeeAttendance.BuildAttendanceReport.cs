/*
 * Builds the attendance report grid for the employee chosen in SrhEmployee. After the report dates
 * load and per-run state is reset, it reads the rows produced by BuildCheckedAttendanceStatement
 * into the detail rows, colors them by status and counts each status in MissingPoints. When a form
 * option is set, it then reads a second result set from BuildAttendanceTotals and appends gray
 * summary rows. It also fills the footer with totals or a request-card value, status counts,
 * deductions, extra employee values, refinements, a vacation total and a net salary. The field
 * bondThreshold carries the running amount through these footer steps. MissingPoints must be
 * filled by the detail loop before the footer loop reads it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Elegant.Ui;
using FastColoredTextBoxNS;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class RpEmployeeAttendance : FinalReport
    {
        #region PrepareReport
        /// <summary>
        /// Runs as one pass from top to bottom, and each run rebuilds the footer below its first
        /// two rows. If the date load or the first query fails, the method returns early and the
        /// grid keeps whatever it held before.
        /// </summary>
        private void BuildAttendanceReport()
        {
            // LoadReportDates sets FromDate and ToDate, and every later query and the proration
            // arithmetic depend on them, so nothing else runs when it fails.
            if (!LoadReportDates())
                return;
            // The collection is kept between runs, so it is created once and then cleared so each
            // build starts empty.
            if(FutureFoodValues==null)
                FutureFoodValues=new StringAndDoubleCollection();
            else
                FutureFoodValues.Clear();
            // DateCurrency starts as the employee's own default currency. The search box falls
            // back to the database default when that is empty, and DateCurrency then gets the same
            // fallback on its own.
            DateCurrency=DatabaseValues.AgentDefaultCurrency(SrhEmployee.Value);
            CurrencySearch2.Value = Functions.IsEmpty(DateCurrency, DatabaseProperties.DefaultCurrency);
            if(DateCurrency.NoText())
                DateCurrency=DatabaseProperties.DefaultCurrency;
            HRStaticsTools.PrepareForCalcReport();
            // MissingPoints maps an attendance type number to the number of detail rows with that
            // type. It is cleared here so counts from an earlier run do not add to this one.
            if (MissingPoints == null)
                MissingPoints=new IntAndDoubleCollection();
            MissingPoints.Items.Clear();
            // Footer rows 0 and 1 are kept and every row after them is removed. Later footer lines
            // start again at currentRow = 2, so removing these rows stops the lines of successive
            // runs from piling up.
            while (ReportGrid.Footer.Rows.Count > 2)
                ReportGrid.Footer.Rows.RemoveAt(2);

            DateTime date;
            // A DateValue of 0 means the picker holds no date. In that case the header shows the
            // report's own FromDate passed through Functions.CDate with an offset of 2, and the
            // closing date below is handled the same way with ToDate.
            if (FromDate2.DateValue == 0)
            {
                date = Functions.CDate(FromDate + 2);
                AddHeaderText2(0, FromDate2.SearchText + StringTable.StringTable.GetString2(129494) + date.ToString(DatabaseProperties.DateFormat));
            }
            if (ClosingDate.DateValue == 0)
            {
                date = Functions.CDate(ToDate + 2);
                AddHeaderText2(0, ClosingDate.SearchText + StringTable.StringTable.GetString2(129494) + date.ToString(DatabaseProperties.DateFormat));
            }
            // Header row 1 always shows the employee, whatever happened to the date lines in row
            // 0.
            AddHeaderText2(1, LblEmployee.Text + StringTable.StringTable.GetString2(129494) + SrhEmployee.Text);
            // When this reader is null the method stops here, although the header text above has
            // already been added.
            TBReader reader=Functions.ThreadGetTbReader(BuildCheckedAttendanceStatement());
            if (reader==null) return;
            // Rows are allocated up front so that reader.CurrentRowIndex addresses an existing
            // detail row on each Read. The count is kept for the month-misses footer line, because
            // reader is later reassigned to the totals query.
            ReportGrid.Details.Rows.Count = reader.Count;
            int count = reader.Count;
            // The option is read once and only used inside the totals loop, where it makes each
            // summary row also write footer values.
            bool countCB19ZeroIsZero=this[StringTable.StringTable.GetString2(140698)];
            while (reader.Read())
            {
                // The row color is chosen in three steps: the status color unless it is white,
                // then blue when sc_Complete has text, then red for the missed login and logout
                // types. Because the later steps overwrite the earlier ones, red wins over blue
                // and blue wins over the status color.
                Color color = GetStatusColor(reader.GetInt(StringTable.StringTable.GetString2(141408)));
                if (color != Color.White)
                    SetRowColor(reader.CurrentRowIndex, color);
                // The row Key holds the source row's identifier and the Tag holds its
                // AttendanceType, so each detail row keeps what it came from.
                ReportGrid.Details.Rows[reader.CurrentRowIndex].Key = reader.GetString(StringTable.StringTable.GetString2(6330));
                ReportGrid.Details.Rows[reader.CurrentRowIndex].Tag = (AttendanceType)Functions.CInt(reader[StringTable.StringTable.GetString2(141408)]);
                // Most cells copy the reader column with the same name, but the first few take
                // their value from a column under a different name.
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138472)].Value = reader[StringTable.StringTable.GetString2(31618)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138512)].Value = reader[StringTable.StringTable.GetString2(138512)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138548)].Value = reader[StringTable.StringTable.GetString2(138548)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138622)].Value = reader[StringTable.StringTable.GetString2(141440)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138668)].Value = reader[StringTable.StringTable.GetString2(141456)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138740)].Value = reader[StringTable.StringTable.GetString2(141456)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139172)].Value = reader[StringTable.StringTable.GetString2(139172)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139244)].Value = reader[StringTable.StringTable.GetString2(139244)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(141202)].Value = reader[StringTable.StringTable.GetString2(141202)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(141262)].Value = reader[StringTable.StringTable.GetString2(141262)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138786)].Value = reader[StringTable.StringTable.GetString2(138786)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138848)].Value = reader[StringTable.StringTable.GetString2(138848)];
                // UpdateTreeNode runs in the middle of the copy, when this column is negative. At
                // that point the cells written before it are filled and the cells written after it
                // are not yet.
                if (reader.GetInt(StringTable.StringTable.GetString2(141474)) < 0)
                    UpdateTreeNode(reader.CurrentRowIndex);
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138898)].Value = reader[StringTable.StringTable.GetString2(138898)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138960)].Value = reader[StringTable.StringTable.GetString2(138960)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139010)].Value = reader[StringTable.StringTable.GetString2(139010)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139068)].Value = reader[StringTable.StringTable.GetString2(139068)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139114)].Value = reader[StringTable.StringTable.GetString2(139114)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139316)].Value = reader[StringTable.StringTable.GetString2(139316)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139394)].Value = reader[StringTable.StringTable.GetString2(139394)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139444)].Value = reader[StringTable.StringTable.GetString2(139444)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139490)].Value = reader[StringTable.StringTable.GetString2(139490)];
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(139534)].Value = reader[StringTable.StringTable.GetString2(139534)];

                // Each of the five base names is expanded three ways. Pass 1 uses the name and the
                // name plus a suffix as they are, and passes 2 and 3 append the index formatted
                // with a fixed format string. That gives 5 × 3 = 15 pairs, or 30 cells copied per
                // row.
                foreach (string str in new[] { StringTable.StringTable.GetString2(139576), StringTable.StringTable.GetString2(139616), StringTable.StringTable.GetString2(139642), StringTable.StringTable.GetString2(139672), StringTable.StringTable.GetString2(139696) })
                {
                    for (int i = 1; i < 4; i++)
                    {
                        string s = str;
                        string s2 = str + StringTable.StringTable.GetString2(11838);
                        if (i > 1)
                        {
                            s = s + i.ToString(StringTable.StringTable.GetString2(10162));
                            s2 = s2 + i.ToString(StringTable.StringTable.GetString2(10162));
                        }
                        ReportGrid.Details.Cells[reader.CurrentRowIndex, s].Value = reader[s];
                        ReportGrid.Details.Cells[reader.CurrentRowIndex, s2].Value = reader[s2];
                    }
                }
                // The description is built before it is written. When sc_Complete has text it is
                // appended after a separator, so the cell shows both values.
                string descr=reader.GetString("Description");
                if (!reader["sc_Complete"].NoText())
                {
                    descr += StringTable.StringTable.GetString2(15314) + reader.GetString("sc_Complete");
                    SetRowColor(reader.CurrentRowIndex, Color.Blue);
                }

                switch ((AttendanceType)reader.GetInt(StringTable.StringTable.GetString2(141408)))
                {
                    case AttendanceType.Missed_Login:
                    case AttendanceType.Missed_Logout:
                    case AttendanceType.Missed_Login_Logout:
                        SetRowColor(reader.CurrentRowIndex, Color.Red);
                        break;
                }

                // The description is written here, after the sc_Complete text has been appended to
                // it.
                ReportGrid.Details.Cells[reader.CurrentRowIndex, StringTable.StringTable.GetString2(138496)].Value = descr;
                int attendanceType = reader.GetInt(StringTable.StringTable.GetString2(141408));
                // Each detail row adds 1 to the entry for its attendance type. For example, four
                // rows with the same type leave 4 under that key for the footer loop to show.
                MissingPoints[attendanceType] = MissingPoints[attendanceType] + 1;
            }
            // bondThreshold is reset for this run. zeroFactor stays at 1 unless the proration
            // branch below runs, so scaling by it leaves values unchanged otherwise.
            bondThreshold = 0;
            double zeroFactor = 1;
            // All footer work depends on this option. When it is off, the footer is hidden and the
            // counts collected in MissingPoints are not shown.
            if (this[StringTable.StringTable.GetString2(140616)])
            {
                ReportGrid.FooterVisible = true;
                ReportGrid.Footer.GridLines.Mode = iGGridLinesMode.Both;
                // With this mode, footer row 0 holds the terms and row 1 holds the values that the
                // AddFooterValue calls below fill.
                ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
                // The totals query reuses the reader variable. From here on, reader.Total,
                // reader.Count and reader.Rows all refer to the totals result, not to the detail
                // rows.
                reader = Functions.GetTBReader(BuildAttendanceTotals(), DataAccessingType.ThreadedClassButInMain);
                // These three variables keep the values of the last totals row after the loop
                // ends. The request branch, the card lookup and GetExtraValuesOfEmployee all use
                // those last values.
                int RequestType = 0;
                String RequestTerm = "";
                Object currItem=null;
                BoolAndInt lastDay=new BoolAndInt(false);
                while (reader.Read())
                {
                    RequestType = reader.GetInt("att_Request");
                    RequestTerm = reader.GetString("att_Term");
                    iGRow row = ReportGrid.Details.Rows.Add();
                    foreach (iGCell cell in row.Cells)
                        cell.BackColor = Color.LightGray;
                    // lastDay.Number remembers the grid index of the first summary row, and
                    // lastDay.Bool becomes true once a second summary row is added. Together they
                    // decide whether a combined row is added after the loop.
                    if (lastDay.Number == 0)
                        lastDay.Number = row.Index;
                    else
                        lastDay.Bool = true;
                    // The label is the translated term alone when this column is empty. Otherwise
                    // it is the column value, a separator, the term and a closing string.
                    if (Functions.NoText(reader[StringTable.StringTable.GetString2(138512)]))
                        row.Cells[StringTable.StringTable.GetString2(138472)].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(141618));
                    else
                        row.Cells[StringTable.StringTable.GetString2(138472)].Value = reader.GetString(StringTable.StringTable.GetString2(138512)) + StringTable.StringTable.GetString2(141636) + ProgramLanguage.Term(StringTable.StringTable.GetString2(141618)) + StringTable.StringTable.GetString2(15662);
                    currItem = reader[StringTable.StringTable.GetString2(138786)];
                    // Time columns go through SetDateCellValue for formatting, while the columns
                    // from the first direct assignment below onward are copied raw.
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(138848)], reader[StringTable.StringTable.GetString2(138848)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(138786)], reader[StringTable.StringTable.GetString2(138786)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(138898)], reader[StringTable.StringTable.GetString2(138898)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(138960)], reader[StringTable.StringTable.GetString2(138960)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139010)], reader[StringTable.StringTable.GetString2(139010)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139068)], reader[StringTable.StringTable.GetString2(139068)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139114)], reader[StringTable.StringTable.GetString2(139114)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139576)], reader[StringTable.StringTable.GetString2(139576)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139616)], reader[StringTable.StringTable.GetString2(139616)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139642)], reader[StringTable.StringTable.GetString2(139642)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139672)], reader[StringTable.StringTable.GetString2(139672)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139696)], reader[StringTable.StringTable.GetString2(139696)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139718)], reader[StringTable.StringTable.GetString2(139718)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139752)], reader[StringTable.StringTable.GetString2(139752)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139780)], reader[StringTable.StringTable.GetString2(139780)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139812)], reader[StringTable.StringTable.GetString2(139812)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139838)], reader[StringTable.StringTable.GetString2(139838)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139862)], reader[StringTable.StringTable.GetString2(139862)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139904)], reader[StringTable.StringTable.GetString2(139904)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139932)], reader[StringTable.StringTable.GetString2(139932)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139964)], reader[StringTable.StringTable.GetString2(139964)]);
                    SetDateCellValue(row.Cells[StringTable.StringTable.GetString2(139990)], reader[StringTable.StringTable.GetString2(139990)]);
                    row.Cells[StringTable.StringTable.GetString2(139316)].Value = reader[StringTable.StringTable.GetString2(139316)];
                    row.Cells[StringTable.StringTable.GetString2(139394)].Value = reader[StringTable.StringTable.GetString2(139394)];
                    row.Cells[StringTable.StringTable.GetString2(139444)].Value = reader[StringTable.StringTable.GetString2(139444)];
                    row.Cells[StringTable.StringTable.GetString2(139490)].Value = reader[StringTable.StringTable.GetString2(139490)];
                    row.Cells[StringTable.StringTable.GetString2(139534)].Value = reader[StringTable.StringTable.GetString2(139534)];
                    row.Cells[StringTable.StringTable.GetString2(140014)].Value = reader[StringTable.StringTable.GetString2(140014)];
                    row.Cells[StringTable.StringTable.GetString2(140066)].Value = reader[StringTable.StringTable.GetString2(140066)];
                    row.Cells[StringTable.StringTable.GetString2(140102)].Value = reader[StringTable.StringTable.GetString2(140102)];
                    row.Cells[StringTable.StringTable.GetString2(140142)].Value = reader[StringTable.StringTable.GetString2(140142)];
                    row.Cells[StringTable.StringTable.GetString2(140176)].Value = reader[StringTable.StringTable.GetString2(140176)];
                    row.Cells[StringTable.StringTable.GetString2(140208)].Value = reader[StringTable.StringTable.GetString2(140208)];
                    row.Cells[StringTable.StringTable.GetString2(140262)].Value = reader[StringTable.StringTable.GetString2(140262)];
                    row.Cells[StringTable.StringTable.GetString2(140300)].Value = reader[StringTable.StringTable.GetString2(140300)];
                    row.Cells[StringTable.StringTable.GetString2(140342)].Value = reader[StringTable.StringTable.GetString2(140342)];
                    row.Cells[StringTable.StringTable.GetString2(140378)].Value = reader[StringTable.StringTable.GetString2(140378)];
                    row.Cells[StringTable.StringTable.GetString2(140412)].Value = reader[StringTable.StringTable.GetString2(140412)];
                    row.Cells[StringTable.StringTable.GetString2(140466)].Value = reader[StringTable.StringTable.GetString2(140466)];
                    row.Cells[StringTable.StringTable.GetString2(140504)].Value = reader[StringTable.StringTable.GetString2(140504)];
                    row.Cells[StringTable.StringTable.GetString2(140546)].Value = reader[StringTable.StringTable.GetString2(140546)];
                    row.Cells[StringTable.StringTable.GetString2(140582)].Value = reader[StringTable.StringTable.GetString2(140582)];
                    // When the option read before the detail loop is set, each summary row adds
                    // footer values taken from the cells it has just filled.
                    if (countCB19ZeroIsZero)
                    {
                        ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(141644), Functions.CString(row.Cells[StringTable.StringTable.GetString2(138786)].Value));
                        ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(138928), Functions.CString(row.Cells[StringTable.StringTable.GetString2(138898)].Value));
                        ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(138984), Functions.CString(row.Cells[StringTable.StringTable.GetString2(138960)].Value));
                        ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(139038), Functions.CString(row.Cells[StringTable.StringTable.GetString2(139010)].Value));
                        ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(139090), Functions.CString(row.Cells[StringTable.StringTable.GetString2(139068)].Value));
                        ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(139142), Functions.CString(row.Cells[StringTable.StringTable.GetString2(139114)].Value));
                    }
                    // Proration only runs when the option is on and both picker dates are set
                    // (greater than 5). For example, with column A at 1200 and column B at 1000
                    // the difference is 200. A 30-day closing range with a 15-day report gives
                    // zeroFactor 0.5, so bondThreshold becomes 1000 × 0.5 + deduction + 200 = 700
                    // + deduction.
                    if (this[StringTable.StringTable.GetString2(140830)] && FromDate2.DateValue > 5 && ClosingDate.DateValue > 5)
                    {
                        double difference = reader.GetDouble(StringTable.StringTable.GetString2(141674)) - reader.GetDouble(StringTable.StringTable.GetString2(141734));
                        bondThreshold = reader.GetDouble(StringTable.StringTable.GetString2(141734));
                        // Both day counts include both ends, so a range running from day 1 to day
                        // 30 counts as 30 days.
                        double fullDays = ClosingDate.DateValue - FromDate2.DateValue + 1;
                        double periodDays = (int)ToDate - FromDate + 1;
                        zeroFactor = periodDays / fullDays;
                        bondThreshold *= zeroFactor;
                        bondThreshold += reader.GetDouble(StringTable.StringTable.GetString2(140670)) + difference;
                    }
                    else
                        bondThreshold = reader.GetDouble(StringTable.StringTable.GetString2(141760));
                }
                // A combined row is only added when there is more than one summary row.
                // SetTimeCell fills each listed column over the range from the first summary row
                // to the row just before the new one.
                if (lastDay.Bool)
                {
                    iGRow row = ReportGrid.Details.Rows.Add();
                    foreach (iGCell cell in row.Cells)
                        cell.BackColor = Color.LightGray;
                    row.Cells[StringTable.StringTable.GetString2(138472)].Value = Term(StringTable.StringTable.GetString2(141618)) + StringTable.StringTable.GetString2(15652) + Term(StringTable.StringTable.GetString2(12134)) + StringTable.StringTable.GetString2(15662);
                    foreach (TowStringsValue pair in BuildStringList())
                    {
                        SetTimeCell(row.Cells[pair.Value1], pair.Value1, lastDay.Number, row.Index - 1);
                    }
                }
                // The employee value is inserted into the SQL text with single quotes doubled, so
                // a quote inside the value stays part of the string literal.
                double NormalMonthlyDays = Functions.GetNumber(StringTable.StringTable.GetString2(141782) + Convert.ToString(SrhEmployee.Value).Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.ThreadedClassButInMain);
                // These sums are taken over the rows of the totals reader, not over the detail
                // rows.
                double TotalTot = reader.Total(StringTable.StringTable.GetString2(141882));
                double TotalPlus = reader.Total(StringTable.StringTable.GetString2(141922));
                double TotalWorkingHours = reader.Total(StringTable.StringTable.GetString2(141956));
                double TotalLate = reader.Total(StringTable.StringTable.GetString2(141994));
                double TotalEarly = reader.Total(StringTable.StringTable.GetString2(142026));
                double TotalDeduct = reader.Total(StringTable.StringTable.GetString2(140670));
                // NormalMonthlyDays is scaled with the same day ratio as bondThreshold above. For
                // example, 26 days × 15 / 30 gives 13.
                if (this[StringTable.StringTable.GetString2(140830)] && FromDate2.DateValue > 5 && ClosingDate.DateValue > 5)
                {
                    double fullDays = ClosingDate.DateValue - FromDate2.DateValue + 1;
                    double periodDays = (int)ToDate - FromDate + 1;
                    NormalMonthlyDays *= periodDays / fullDays;
                }
                // The normal-days value only appears in the footer when it is positive.
                if (NormalMonthlyDays > 0)
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(142064), NormalMonthlyDays.ToString(DatabaseProperties.ValuesFormat));
                // RequestType comes from the last totals row. With type 2, the footer shows
                // currItem as hours and a card value looked up by term and hours, and cardValue
                // stays 0 when the lookup returns no row. With any other type, the footer shows
                // the five totals instead.
                if (RequestType == 2)
                {
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(138816), FormatHourDate(currItem));
                    double requestHours = VetStr(currItem);
                    // The term is quote-doubled before it goes into the SQL text, and a null term
                    // is treated as empty.
                    TBReader cardReader = Functions.GetTBReader(String.Concat(StringTable.StringTable.GetString2(142092), (RequestTerm ?? "").Replace("'", "''"), StringTable.StringTable.GetString2(142244), requestHours.ToString(StringTable.StringTable.GetString2(10162)), StringTable.StringTable.GetString2(8254)), DataAccessingType.ThreadedClassButInMain);
                    double cardValue = 0;
                    if (cardReader.Read())
                        cardValue = HRStaticsTools.GetValueFromAdministrationCard(SrhEmployee.Value, cardReader);
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(142310), cardValue.ToString(DatabaseProperties.ValuesFormat));
                }
                else
                {
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(138928), TotalTot.ToString(DatabaseProperties.ValuesFormat));
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(138984), TotalPlus.ToString(DatabaseProperties.ValuesFormat));
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(139038), TotalWorkingHours.ToString(DatabaseProperties.ValuesFormat));
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(139090), TotalLate.ToString(DatabaseProperties.ValuesFormat));
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(139142), TotalEarly.ToString(DatabaseProperties.ValuesFormat));
                }
                // The footer position is reset to column 0 and row 2, just after the two rows kept
                // at the start, before any status or amount lines are added.
                footerColumnIndex = 0; currentRow = 2;
                // The count is the number of detail rows read by the first query, saved before
                // reader was reassigned.
                AddFooterLine("", "Misses of month supply", count);
                foreach (IntAndDouble intAndDouble in MissingPoints.Items)
                    switch (intAndDouble.IntKey)
                    {
                        // Status 11 gets no footer line.
                        case 11:
                            break;
                        // Status 10 is priced rather than counted. For example, 2 occurrences × 8
                        // official hours shows −16 in the footer and lowers bondThreshold by 16.
                        case 10:
                            double OfficialWorkingHours = Functions.GetNumber(StringTable.StringTable.GetString2(142360) + Convert.ToString(SrhEmployee.Value).Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.ThreadedClassButInMain);
                            AddFooterCell("", String.Concat(Term(GetStatusLabel(intAndDouble.IntKey)), StringTable.StringTable.GetString2(129678), intAndDouble.Value.ToString(StringTable.StringTable.GetString2(10162)), StringTable.StringTable.GetString2(142460), OfficialWorkingHours.ToString(DatabaseProperties.ValuesFormat), StringTable.StringTable.GetString2(8254)), intAndDouble.Value * OfficialWorkingHours * -1);
                            bondThreshold -= intAndDouble.Value * OfficialWorkingHours;
                            break;
                        // Every other status gets a line with its label and its count, cast to
                        // int.
                        default:
                            AddFooterLine("", GetStatusLabel(intAndDouble.IntKey), (int)intAndDouble.Value);
                            break;
                    }
                // The optional RowGridLinesMode value is only read when the totals result has a
                // row, has that column and holds text in it, so Rows[0] is never indexed on an
                // empty result.
                if (reader.Count > 0 && reader.Columns.IndexOf("RowGridLinesMode")>-1 && !reader.Rows[0]["RowGridLinesMode"].NoText())
                {
                    iGCell footerCell = AddFooterCell("RowGridLinesMode", Term("RowGridLinesMode"), 0);
                    footerCell.Value = reader.Rows[0]["RowGridLinesMode"];
                } 

                // The deduction total appears when it is non-zero or when the show-zero option is
                // on.
                if (TotalDeduct != 0 || this[StringTable.StringTable.GetString2(140766)])
                    AddFooterLine("", StringTable.StringTable.GetString2(140670), TotalDeduct);

                // Extra values are requested for the report range and for the hours in currItem
                // taken from the last summary row.
                var extraValuesOfEmployee = Dalratra.Forms.Reports.ReportsTools.GetExtraValuesOfEmployee(SrhEmployee.Value, FromDate, ToDate, false, VetStr(currItem), 0);
                foreach (Strings4Doubles3 extraValue in extraValuesOfEmployee )
                {
                    double ExtraDouble = extraValue.Number;
                    if (this[StringTable.StringTable.GetString2(140962)])
                    {
                        // Scaling by zeroFactor has an effect only when the proration branch above
                        // set it. Otherwise the factor is 1 and the value is unchanged.
                        ExtraDouble *= zeroFactor;
                    }
                    // With empty Value3, the possibly prorated amount is shown and added as it is.
                    // With text in Value3, Number is divided by AmountField.Value without
                    // proration. For example, 300 with an AmountField of 1.5 adds 200.
                    if (extraValue.Value3.NoText())
                    {
                        if (ExtraDouble != 0 || (this[StringTable.StringTable.GetString2(140766)]))
                            AddFooterLine(extraValue.Value2, extraValue.Value1, ExtraDouble);
                        bondThreshold += ExtraDouble;
                    }
                    else
                    {
                        if (extraValue.Number != 0 ||  (this[StringTable.StringTable.GetString2(140766)]))
                        {
                            AddFooterLine(extraValue.Value2, extraValue.Value1, extraValue.Number/AmountField.Value);
                        }
                        bondThreshold += extraValue.Number/AmountField.Value;
                    }
                }
                // When this option is on, each refinement for the report range is shown and added
                // to bondThreshold.
                if (this[StringTable.StringTable.GetString2(141132)])    
                {
                    foreach (TowStringsAndDouble refinement in HRStaticsTools.GetRefinements(SrhEmployee.Value, (int)FromDate,
                                                                         (int)ToDate))
                    {
                        bondThreshold += refinement.Number;
                        AddFooterCell(refinement.Value1,refinement.Value2, refinement.Number);
                    }
                }
                // The first AddExtraInfoRows call receives the amount before vacation and
                // net-salary processing. The second call, after the net line, receives the final
                // net amount.
                AddExtraInfoRows(true, bondThreshold);
                bondThreshold += CalculateVacationTotal();
                bondThreshold = HRStaticsTools.NetSalary(bondThreshold);
                AddFooterLine("", "Net salary  + ", bondThreshold);
                AddExtraInfoRows(false, bondThreshold); }
            else
                ReportGrid.FooterVisible = false;
        }
        #endregion
    }
}
