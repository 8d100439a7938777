/*
 * Adds each employee's extra-pay, vacation and attendance details to rows of the salaries report
 * grid. Amounts behind individual cells are kept in the row's Tag as a list of Strings4Doubles3
 * entries keyed by column index: AddRowToCell appends to that list and GetRowForCell reads from
 * it. LoadEmployeeExtras and CalculateVacationTotal write cells through Fill and record each
 * amount with the selected currency. Both take their period from the firstTotal and endDate
 * fields, which BuildAttendanceSummary overwrites for each employee.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.HR;
using System.Windows.Forms;
using BSE.Windows.Forms;

namespace Dalratra.Forms.Reports
{
    public partial class SalariesReport : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Returns the first Tag entry whose Number3 equals the cell's column, or a blank entry
        /// when nothing matches, so callers never get null.
        /// </summary>
        private Strings4Doubles3 GetRowForCell(TenTec.Windows.iGridLib.iGCell c)
        {
            if (c.Row.Tag is List<Strings4Doubles3>)
            {
                foreach (Strings4Doubles3 tr in (List<Strings4Doubles3>)c.Row.Tag)
                {
                    if (tr.Number3 == c.ColIndex) return tr;
                }
            }
            return new Strings4Doubles3("", "", "", 0);
        }

        private void AddRowToCell(TenTec.Windows.iGridLib.iGCell c, double n, double mmm, string txt)
        {
            // A null cell records nothing.
            if (c == null) return;
            List<Strings4Doubles3> tr = new List<Strings4Doubles3>();
            // Reusing the existing list keeps the entries already stored for other columns of the
            // same row; a Tag holding anything else is replaced.
            if (c.Row.Tag is List<Strings4Doubles3>) tr = (List<Strings4Doubles3>)c.Row.Tag;
            tr.Add(new Strings4Doubles3(txt, "", "", "", n, mmm, c.ColIndex));
            c.Row.Tag = tr;
        }

        /// <summary>
        /// zro picks one half of the extras: true keeps entries with a nonzero Number, false keeps
        /// those with zero.
        /// </summary>
        private void LoadEmployeeExtras(int row, string id, bool zro, double bs)
        {
            List<ThreeStringsAndInt> lst = HRStaticsTools.GetEmployeeExtraInfos(id, firstTotal, endDate, bs);
            foreach (ThreeStringsAndInt tr in lst)
            {
                if ((zro && tr.Number != 0) || (!zro && tr.Number == 0))
                {
                    // The whole expression is lowercased so the placeholder matches in any case,
                    // then bs is substituted: with bs 1000, "!_BSIC_!*0.1" becomes "1000*0.1".
                    object obj2 = Functions.GetObject(tr.Value2.ToLower().Replace("!_bsic_!", bs.ToString()), DataAccessingType.datetime_text);
                    double dd = Functions.CNumber(obj2);
                    AddRowToCell(Fill(tr.Value1, row, obj2, tr.Value3, false), dd, dd, CurrencySearch2.Value);
                }
            }
        }

        private double CalculateVacationTotal(int row, string id)
        {
            // An empty id returns 0 without running any query.
            if (Functions.NoText(id)) return 0;
            double tot = 0;
            Dalratra.Classes.TBReader tr = HRStaticsTools.GetVacationDetails(id, firstTotal, endDate);
            while (tr.Read())
            {
                double val = 0;
                string query = tr.GetString(RDB.vFnValue);
                if (!Functions.NoText(query))
                {
                    query = ReportsTools.GetQuery(query, id, (int)firstTotal, (int)endDate, HRStaticsTools.GetEmployeeExtras(id));
                    val = Functions.GetNumber(query, DataAccessingType.datetime_text);
                    // The per-unit value is negated, so a query result of 50 with a vTotal of 3
                    // lowers tot by 150.
                    val *= -1;
                }
                // Only rows with command 2 get an extra start-time cell, under the column name
                // ending in _R.
                if (tr.GetInt(RDB.vCommand) == 2)
                {
                    string ti = HRStaticsTools.ViewMergedTime(tr.GetDouble(MibaneNames.vTime));
                    if (!Functions.NoText(ti)) Fill(tr.GetString(MybNames.Details) + MyNames._R, row, ti, tr.GetString(MybNames.ManTyName) + " " + Term("start time") + StringTable.StringTable.GetString2(8254), false);
                }

                // tot is a running sum, so each detail cell shows the total so far: rows of -150
                // and then -40 give cells of -150 and -190.
                tot += val * tr.GetDouble(MibaneNames.vTotal);
                Fill(tr.GetString(MybNames.Details) + MyNames.OR, row, tr.GetDouble(MibaneNames.vTotal), tr.GetString(MybNames.ManTyName) + " " + Term("term"), false);
                AddRowToCell(Fill(tr.GetString(MybNames.Details), row, tot, tr.GetString(MybNames.ManTyName), true), tot, tot, CurrencySearch2.Value);
            }
            return tot;
        }

        /// <summary>
        /// Resets the period from the date pickers, narrows it using the employee's record, writes
        /// both dates to grid row col and returns the attendance text. It returns "" when the id is
        /// not an integer or a bound cannot be found.
        /// </summary>
        private string BuildAttendanceSummary(string id, int col)
        {
            object objj = null;
            firstTotal = FromDate2.DateValue;
            endDate = ClosingDate.DateValue;
            long employeeId;
            // The id is parsed and re-formatted invariantly before it is concatenated into the
            // queries below.
            if (!long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out employeeId)) return "";
            string idValue = employeeId.ToString(CultureInfo.InvariantCulture);
            objj = Functions.GetObject(Box.Value[BuInit.UserName] + " from Empl where " + NacTbl.IDName + "=" + idValue + StringTable.StringTable.GetString2(1378), DataAccessingType.datetime_text);
            if (objj is DateTime)
            {
                // A record date later than the picker start moves the start forward.
                if (Functions.GetDateValue((DateTime)objj) > firstTotal)
                {
                    firstTotal = Functions.GetDateValue((DateTime)objj);
                    if (FromDate2.DateValue > ClosingDate.DateValue)
                    {
                        return "";
                    }
                }
            }
            List<string> lst = new List<string>();
            string more = "";
            if (firstTotal == 0 || (objj != null && Functions.GetDateValue(Functions.CDate(objj)) > firstTotal))
            {
                if (!Functions.NoText(objj)) firstTotal = Functions.GetDateValue(Functions.CDate(objj));
                else
                {
                    objj = Functions.GetObject("Select vEndTime from Emplo" + "" + " where " + NacTbl.IDName + "=" + idValue + StringTable.StringTable.GetString2(1378), DataAccessingType.datetime_text);
                    if (!Functions.NoText(objj)) firstTotal = Functions.GetDateValue(Functions.CDate(objj));
                }
            }
            objj = Functions.GetObject("Select vEnd from Employee" + " where " + NacTbl.IDName + "=" + idValue + StringTable.StringTable.GetString2(1378), DataAccessingType.datetime_text);
            // The record's end date is used only if it is after the start and earlier than the
            // current end, or if no end is set.
            if ((!Functions.NoText(objj)) && (endDate == 0 || Functions.GetDateValue(Functions.CDate(objj)) < endDate) && Functions.GetDateValue(Functions.CDate(objj)) > firstTotal) endDate = Functions.GetDateValue(Functions.CDate(objj));
            if (endDate == 0)
            {
                objj = Functions.GetObject("Select vEndTime from Employee" + "" + " where " + NacTbl.IDName + "=" + idValue + StringTable.StringTable.GetString2(1378), DataAccessingType.datetime_text);
                if (!Functions.NoText(objj)) endDate = Functions.GetDateValue(Functions.CDate(objj));
            }
            if (firstTotal == 0 || endDate == 0) return "";

            // Day numbers here run two below OLE Automation dates, so 2 is added back before
            // conversion.
            ReportGrid.Details.Cells[col, NmioApp.LocEn + NobNbNames.Value].Value = DateTime.FromOADate(firstTotal + 2);
            ReportGrid.Details.Cells[col, NmioApp.LocEn + MomaNames.mEId].Value = DateTime.FromOADate(endDate + 2);
            string info = HRStaticsTools.GeneralAttendanceTotals((int)firstTotal, (int)endDate, lst, "", id, more, this[BuInit.UserName], true);
            return info;
        }

        private void HandleXPanderStateChange(object sender, XPanderStateChangeEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, before the base class
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
