/*
 * Helpers for an employee attendance report. They work out the date range for the employee picked
 * in SrhEmployee from the Attendances table, add up "hours:minutes" texts from the detail grid
 * into a DateTime, and show such totals as hour counts. They also lay out footer entries in
 * title/value row pairs and fill them with extra-info and vacation figures, map status codes to
 * colors and labels, and build attendance statements from the checked sources. LoadReportDates
 * sets FromDate and ToDate, which the extra-info, vacation and statement builders read, so it has
 * to run before them. The footer builders share footerColumnIndex, currentRow and footerTotals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Reports;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class RpEmployeeAttendance : FinalReport
    {
        private DateTime BuildTimeValue(string text, int from, int max)
        {
            // The total starts at OADate 2, which is 1 January 1900 at midnight, so Day starts at
            // 1 and FormatHourDate's (Day - 1) * 24 adds nothing until the sum passes 24 hours.
            DateTime InDateTime = DateTime.FromOADate(2);
            string[] Times;
            int InHours = 0;
            int InMinutes = 0;
            // The row range is inclusive. Cells that are empty or have no ':' are skipped, and
            // only the first two parts are used, so "08:30" and "07:45" add up to 16:15 on the
            // same day.
            for (int i = from; i <= max; i++)
            {
                string text2 = ReportGrid.Details.Cells[i, text].Text;
                if (!text2.NoText())
                {
                    Times = text2.Split(':');
                    if (Times.Length > 1)
                    {
                        InHours = Times[0].CInt();
                        InMinutes = Times[1].CInt();
                        InDateTime = InDateTime.AddHours(InHours);
                        InDateTime = InDateTime.AddMinutes(InMinutes);
                    }
                }
            }
            return InDateTime;
        }

        private Color GetStatusColor(int status)
        {
            // Codes with no case, 0 to 3 among them, fall through to white.
            switch (status)
            {
                case 10:
                    return Color.LightGreen;
                case 11:
                    return Color.LightBlue;
                case 12:
                    return Color.LightYellow;
                case 13:
                    return Color.LightGray;
                case 15:
                    return Color.LightPink;
                case 20:
                    return Color.Orange;
                case 31:
                    return Color.Khaki;
                default:
                    return Color.White;
            }
        }

        private string GetStatusLabel(int status)
        {
            switch (status)
            {
                case 0:
                    return Messages.Recorded;
                case 1:
                    return Messages.OnSearch;
                case 2:
                    return Messages.Doing;
                case 3:
                    return Messages.Done;
                case 11:
                    return Messages.Canceled;
                case 12:
                    return Messages.Closed;
                case 13:
                    return Messages.Archived;
                case 15:
                    return Messages.Rejected;
                case 20:
                    return Messages.Events;
                case 31:
                    return Messages.Evaluated;
                default:
                    return Messages.UnKnown;
            }
        }

        private void PadFooterRows()
        {
            // Guarantees at least four footer rows, which is room for two title/value pairs,
            // before any cell is written.
            while (ReportGrid.Footer.Rows.Count < 4)
                ReportGrid.Footer.Rows.Add();
        }

        private void AddFooterLine(string TitleE, string Title, double Value)
        {
            // The title is translated here and translated again inside AddFooterCell for the
            // preview entry.
            AddFooterCell(TitleE, Term(Title), Value);
        }

        private iGCell AddFooterCell(string TitleE, string Title, double Value)
        {
            // The collection is created on first use, so the first call after it is cleared starts
            // a new list.
            if (footerTotals == null)
                footerTotals = new StringAndDoubleCollection();
            // Only entries with a non-empty TitleE are collected into footerTotals, but every entry
            // is still written to the footer.
            if (!TitleE.NoText())
                footerTotals.Items.Add(new StringAndDouble(TitleE, Value));
            // Each entry takes two rows in one column: the title on currentRow and the value just
            // below it. When the columns run out, writing moves back to column 0 two rows lower
            // and two rows are added. With 3 footer columns, the fourth call writes at column 0 on
            // rows 2 and 3.
            if (footerColumnIndex >= ReportGrid.Footer.Cols.Count)
            {
                footerColumnIndex = 0;
                currentRow = currentRow + 2;
                int C2;
                C2 = ReportGrid.Footer.Rows.Count; C2 = C2 + 2;
                while (ReportGrid.Footer.Rows.Count < C2)
                    ReportGrid.Footer.Rows.Add();
            }
            PadFooterRows();
            ReportGrid.Footer.Cells[currentRow, footerColumnIndex].Value = Title;
            iGCell FooterTemp = ReportGrid.Footer.Cells[currentRow + 1, footerColumnIndex];
            FooterTemp.Value = Value.ToString(DatabaseProperties.ValuesFormat);
            AddPreviewFooterValue(Term(Title), Value, FooterTemp.ColIndex, FooterTemp.RowIndex);
            footerColumnIndex++;
            // The value cell is returned so callers can overwrite its shown value; footerTotals
            // and the preview keep the Value passed in.
            return FooterTemp;
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so the name can sit inside a quoted SQL literal; null stays
            // null.
            return value == null ? null : value.Replace("'", "''");
        }

        private bool LoadReportDates()
        {
            object StartDateObj = null;
            // Only attendance records without a leaver date count here, which gives the start of
            // the employee's current period.
            StartDateObj = Functions.GetObject("Select Min([StartDate]) From [Attendances] Where [UserCode] = '" + SqlText(SrhEmployee.Value) + "' And [LeaverDate] is null", DataAccessingType.Recorded);
            FromDate = FromDate2.DateValue;
            ToDate = ClosingDate.DateValue;
            if (StartDateObj is DateTime)
            {
                // A current period that starts after the chosen start date moves FromDate forward
                // to that start.
                if (((DateTime) StartDateObj).GetDateValue() > FromDate)
                {
                    FromDate = ((DateTime) StartDateObj).GetDateValue();
                    // This compares the two controls, not the adjusted FromDate, and stops when
                    // the chosen range is reversed.
                    if (FromDate2.DateValue > ClosingDate.DateValue)
                    {
                        return false;
                    }
                }
            }
            // If there is still no start date, or the period start is later than it, the period
            // start is used. With no open period, the earliest start over all the employee's
            // records is used instead.
            if (FromDate == 0 || StartDateObj != null && Functions.CDate(StartDateObj).GetDateValue() > FromDate)
            {
                if (!StartDateObj.NoText())
                    FromDate = Functions.CDate(StartDateObj).GetDateValue();
                else
                {
                    StartDateObj = Functions.GetObject("Select Min([StartDate]) From [Attendances] Where [UserCode] = '" + SqlText(SrhEmployee.Value) + "'", DataAccessingType.Recorded);
                    if (!StartDateObj.NoText())
                        FromDate = Functions.CDate(StartDateObj).GetDateValue();
                }
            }
            StartDateObj = Functions.GetObject("Select Max([LeaverDate]) From [Attendances] Where [UserCode] = '" + SqlText(SrhEmployee.Value) + "'", DataAccessingType.Recorded);
            // The latest leaver date cuts the range short only when it falls before ToDate (or
            // ToDate is unset) and after FromDate.
            if (!StartDateObj.NoText() && (ToDate == 0 || Functions.CDate(StartDateObj).GetDateValue() < ToDate) && Functions.CDate(StartDateObj).GetDateValue() > FromDate) ToDate = Functions.CDate(StartDateObj).GetDateValue();
            if (ToDate == 0)
            {
                // With no closing date chosen, the latest leaver date is taken even if it is
                // before FromDate.
                StartDateObj = Functions.GetObject("Select Max([LeaverDate]) From [Attendances] Where [UserCode] = '" + SqlText(SrhEmployee.Value) + "'", DataAccessingType.Recorded);
                if (!StartDateObj.NoText())
                    ToDate = Functions.CDate(StartDateObj).GetDateValue();
            }
            // A zero on either end means no range could be found, and the caller gets false.
            if (FromDate == 0 || ToDate == 0)
            {
                return false;
            }
            return true;
        }

        private void UpdateTreeNode(int row)
        {
            // Marks the row as a missing entry: tinted, indented under the row above, and labelled
            // in Comments.
            foreach (iGCell Cell in ReportGrid.Details.Rows[row].Cells)
            {
                Cell.BackColor = Color.MistyRose;
            }
            ReportGrid.Details.Rows[row].Level = 1;
            // The row above is read, so row must be at least 1. A top-level parent is expanded so
            // the new child stays visible.
            if (ReportGrid.Details.Rows[row - 1].Level < 1 && ReportGrid.Details.Rows[row - 1].TreeButton != iGTreeButtonState.Expanded)
                ReportGrid.Details.Rows[row - 1].TreeButton = iGTreeButtonState.Expanded;
            ReportGrid.Details.Cells[row, "Comments"].Value = "Missing";
        }

        private void SetTimeCell(iGCell cell, string column, int from, int max)
        {
            DateTime time = BuildTimeValue(column, from, max);
            SetDateCellValue(cell, time);
        }

        private void SetDateCellValue(iGCell cell, object value)
        {
            // Values that are not dates leave the cell as it was.
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                cell.Value = FormatHourDate(value);
                // The raw DateTime is kept in AuxValue, while Value holds only the formatted text.
                cell.AuxValue = date;
            }
        }

        private string FormatHourDate(object value)
        {
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                // Whole days past the first turn into hours: 2 January 1900 03:15 gives 27 hours
                // and 15 minutes.
                int number = date.Hour + (date.Day - 1) * 24;
                string hoursText = number.ToString(StringTable.StringTable.GetString2(45252));
                string separator = StringTable.StringTable.GetString2(129494);
                number = date.Minute;
                return hoursText + separator + number.ToString(StringTable.StringTable.GetString2(45252));
            }
            else return "";
        }

        /// <summary>
        /// The hours of a total built as FormatHourDate reads it ((Day - 1) * 24 + hours, minutes as
        /// a fraction); 0 when the value is not a date.
        /// </summary>
        private double VetStr(object value)
        {
            if (!(value is DateTime)) return 0;
            DateTime date = (DateTime)value;
            // For 2 January 1900 03:15 this gives 3 + 24 + 0.25 = 27.25.
            return date.Hour + (date.Day - 1) * 24 + date.Minute / 60.0;
        }

        private void AddExtraInfoRows(bool NonLeave, double Multi)
        {
            List<ThreeStringsAndInt> Extras = HRStaticsTools.GetEmployeeExtraInfos(SrhEmployee.Value, this.FromDate, this.ToDate, Multi);
            foreach (ThreeStringsAndInt Extra in Extras)
            {
                // NonLeave true picks the entries with a non-zero Number, and false picks those
                // with zero.
                if (NonLeave && Extra.Number != 0 || (!NonLeave && Extra.Number == 0))
                {
                    // The entry is recorded with 0 in footerTotals and the preview, while the cell
                    // shows the result of Value2's query, in which the percent-wrapped NewDate
                    // keyword is replaced by Multi.
                    AddFooterCell(Extra.Value1, Extra.Value3, 0).Value = Functions.GetObject(Extra.Value2.Replace(Keywords.Percent + Keywords.NewDate + Keywords.Percent, Multi.ToString()), DataAccessingType.Recorded);
                }
            }
        }

        private double CalculateVacationTotal()
        {
            double Total = 0;
            TBReader Reader = HRStaticsTools.GetVacationDetails(SrhEmployee.Value, FromDate, ToDate);
            while (Reader.Read())
            {
                double Result = 0;
                string Query = Reader.GetString("Query");
                if (!Query.NoText())
                {
                    // The stored query is expanded for this employee, the report range and the
                    // employee's extras. Its result is negated, so a query that returns -2 counts
                    // as 2.
                    Query = ReportsTools.GetQuery(Query, SrhEmployee.Value, (int)FromDate, (int)ToDate, HRStaticsTools.GetEmployeeExtras(SrhEmployee.Value));
                    Result = Functions.GetNumber(Query, DataAccessingType.Recorded);
                    Result = Result * -1;
                }
                // Method 2 also shows the merged time form of VacationNumber as its own entry. The
                // reader's Title column becomes the footerTotals key and TitleE the shown caption.
                if (Reader.GetInt("DaysCalculateMethod") == 2)
                {
                    string InTime = HRStaticsTools.ViewMergedTime(Reader.GetDouble("VacationNumber"));
                    if (!InTime.NoText()) AddFooterCell(Reader.GetString("Title"), Reader.GetString("TitleE"), 0).Value = InTime;
                }
                // The caption holds TitleE, the result and DaysFrom, and the value is Result times
                // DaysFrom: a result of 2 with DaysFrom 8 shows 16.
                if (Result != 0 || this["ShowIfZero"])
                    AddFooterCell(Reader.GetString("Title"), string.Concat(new string[] { Reader.GetString("TitleE"), "(", Result.ToString(DatabaseProperties.ValuesFormat), ")", Reader.GetString("DaysFrom"), ")" }), Result * Reader.GetDouble("DaysFrom"));
                // Every row is added to the total whether or not it was shown, so two rows with
                // results 2 and 1 and DaysFrom 8 give 24.
                Total = Total + Result * Reader.GetDouble("DaysFrom");
            }
            return Total;
        }

        private string BuildCheckedAttendanceStatement()
        {
            List<string> ItemValue = new List<string>();
            // The texts of the checked source items pick which attendance sources the statement
            // covers.
            foreach(ListViewItem Item in BillSourceCheckBoxes.CheckedItems)
            {
                ItemValue.Add(Item.Text);
            }
            string EndTemp = "";
            string StatementTemp;
            StatementTemp = HRStaticsTools.GeneralAttendanceStatement((int) FromDate, (int) ToDate, ItemValue, "", SrhEmployee.Value, EndTemp);
            // The statement from HRStaticsTools is wrapped in two fixed string-table fragments.
            StatementTemp = StringTable.StringTable.GetString2(142888) + StatementTemp + StringTable.StringTable.GetString2(143082);
            return StatementTemp;
        }

        private string BuildAttendanceTotals()
        {
            List<string> ItemValue = new List<string>();
            foreach(ListViewItem Item in BillSourceCheckBoxes.CheckedItems)
            {
                ItemValue.Add(Item.Text);
            }
            string EndTemp = "";
            string StatementTemp;
            // Uses the same checked sources as BuildCheckedAttendanceStatement, and the ShowZeros
            // flag is passed through.
            StatementTemp = HRStaticsTools.GeneralAttendanceTotals((int) FromDate, (int) ToDate, ItemValue, "", SrhEmployee.Value, EndTemp, this["ShowZeros"], false);
            return StatementTemp;
        }
    }
}
