/*
 * Builds the rows of a salaries report and issues salary slips from the checked rows of its grid.
 * LoadReportData adds a single employee's row directly, or runs a filtered timesheet query and
 * starts refreshTimer. ReadNextRecord then takes one record per tick until the reader runs out.
 * When it does, it stops the timer, adds the total row and restores the report's layout.
 * PrintSalarySlips_Click walks the checked grid rows and hands each row's lines to
 * HRStaticsTools.BuildSalarySlip.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.HR;
using Dalratra.Forms.Inherits;
using System.Drawing;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    public partial class SalariesReport : FinalReport
    {
        /// <summary>
        /// Nothing is built when the sender carries no EmpID tag, and the closing message then
        /// reports a count of zero.
        /// </summary>
        private void PrintSalarySlips_Click(object sender, EventArgs E)
        {
            // Counts only the slips for which BuildSalarySlip returned non-empty text.
            int SC = 0;
            string EC = (sender as Control).downTag(EmployeesColumnsNames.EmpID);
            if (!Functions.NoText(EC))
                foreach (iGRow row in ReportGrid.Details.Rows)
                    if (Functions.CBoolean(row.Cells["Slip"].Value) == true)
                    {
                        // CC, D1, D2 and NU are reset for each row, so a row missing a Case or
                        // date value is skipped rather than reusing the previous row's values.
                        string CC = "";
                        int D1 = 0, D2 = 0;
                        double NU = 0;
                        List<Strings4Doubles3> SL = new List<Strings4Doubles3>();
                        foreach (iGCol col in ReportGrid.Details.Cols)
                        {
                            // The key columns feed the slip header and use continue to bypass the
                            // line-item code below. Every other column becomes a slip line when
                            // its field is selected.
                            switch (col.Key)
                            {
                                case "CompanyInfoTitle":
                                case "CompanyInfoField":
                                    continue;
                                case "Case":
                                    CC = row.Key;
                                    continue;
                                case "Date":
                                    if (!Functions.NoText(row.Cells[col.Index].Value))
                                        D1 = (int)Functions.GetDateValue((DateTime)row.Cells[col.Index].Value);
                                    continue;
                                case "DateMonth":
                                    if (!Functions.NoText(row.Cells[col.Index].Value))
                                        D2 = (int)Functions.GetDateValue((DateTime)row.Cells[col.Index].Value);
                                    continue;
                                case "Number":
                                    // NU is the row's total amount, and the base-salary line is
                                    // derived from it further down.
                                    NU = Functions.CNumber(row.Cells[col.Index].Value);
                                    continue;
                            }
                            Strings4Doubles3 S4D = GetRowForCell(row.Cells[col.Index]);
                            if (IsFieldSelected(Functions.CString(col.Key)))
                                SL.Add(new Strings4Doubles3(Functions.CString(col.Text), S4D.Value1, "", "", Functions.CNumber(row.Cells[col.Index].Value), S4D.Number, S4D.Number2));
                        }
                        // A slip is attempted only with a case key and both dates; otherwise the
                        // row is silently left out of the count.
                        if (!Functions.NoText(CC) && D1 > 0 && D2 > 0)
                        {
                            double MS = 0;
                            foreach (Strings4Doubles3 SD3 in SL)
                                MS += SD3.Number;
                            double Sal = NU - MS;
                            if (Sal != 0)
                                SL.Add(new Strings4Doubles3(Term("الراتب الأساسى"), "", "", Sal));
                            string EmpSET = "";
                            // EmpSET stays empty unless the row's Tag is a ValuesCollection.
                            if (row.Tag is ValuesCollection)
                                EmpSET = Functions.CString((row.Tag as ValuesCollection)["EmpStage"]);
                            if (!Functions.NoText(HRStaticsTools.BuildSalarySlip(salaryPeriodCombo.Value, D1, D2, EC, CC, NU, SL, EmpSET)))
                                SC++;
                        }
                    }
            Functions.MsgBox(Term("تم إخراج عدد ") + SC + Term(" مرتب بنجاح"), MyMessageBoxStyle.OKOnly);
        }

        /// <summary>
        /// Quotes a value for direct use in SQL text by doubling backslashes and single quotes. For
        /// example, O'Neil becomes 'O''Neil'.
        /// </summary>
        private static string SqlText(object value)
        {
            return "'" + Functions.CString(value).Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        private void LoadReportData()
        {
            #region page 1
            HRStaticsTools.PrepareForCalcReport();
            isDetailed = this["ext"];
            LoadingProgressBar.Value = 0;
            // A chosen employee is read and added right away, without the timer. The broad query
            // below is read later, one row per timer tick.
            if (!Functions.NoText(employeeSearch.Value))
            {
                reader = Functions.GetTBReader("SELECT * FROM agents WHERE Data_No_ = " + SqlText(employeeSearch.Value), DataAccessingType.Query);
                if (reader != null)
                    if (reader.Read())
                        AddEmployeeRow();
            }
            else
            {
                string _Conds = DatabaseValues.AgentsGroupCondition(agentSearch.Value, "t.Data_No_");
                // The fallback " AND TRUE " keeps _Conds starting with AND, so every later clause
                // can simply be appended after "WHERE TRUE".
                if (_Conds.Length > 0)
                    _Conds = " AND (" + _Conds + ")";
                else
                    _Conds = " AND TRUE ";
                // Inactive agents are filtered out unless the wmally option is set.
                if (!this["wmally"])
                    _Conds += " AND a.Active = TRUE ";
                if (!costCenterSearch.IsEmpty)
                    _Conds = _Conds + " AND (" + DatabaseValues.CostCenterCondition(costCenterSearch.Value, "t.Cost_Center") + ")";
                if (!projectSearch.IsEmpty)
                    _Conds = _Conds + " AND (" + DatabaseValues.ProjectsCondition(projectSearch.Value, "t.Project") + ")";
                if (!branchSearch.IsEmpty)
                    _Conds = _Conds + " AND (" + DatabaseValues.BranchsCondition(branchSearch.Value, "t.Site") + ")";
                if (!departmentSearch.IsEmpty)
                    _Conds = _Conds + " AND t.Site = " + SqlText(departmentSearch.Value);
                if (!positionSearch.IsEmpty)
                    _Conds = _Conds + " AND t.Sympos = " + SqlText(positionSearch.Value);
                if (!levelSearch.IsEmpty)
                    _Conds = _Conds + " AND t.Symname = " + SqlText(levelSearch.Value);
                if (!gradeSearch.IsEmpty)
                    _Conds = _Conds + " AND a.Cost_Center = " + SqlText(gradeSearch.Value);
                if (!jobSearch.IsEmpty)
                    _Conds = _Conds + " AND a.Sympos = " + SqlText(jobSearch.Value);
                // The closing date is added as a bound only when its DateValue is above 10. The
                // value is written into the SQL as a plain number.
                if (ClosingDate.DateValue > 10)
                    _Conds = _Conds + " AND (t.New_Date < " + ClosingDate.DateValue.ToString() + ")";
                reader = Functions.GetTBReader("SELECT DISTINCT t.Data_No_,a.AgentName,t.Date_Work FROM agents_timesheet t INNER JOIN agents a ON t.Data_No_ = a.No WHERE TRUE " + _Conds, DataAccessingType.Query);
                if (reader != null)
                    if (reader.Count > 0)
                    {
                        // The progress bar's maximum is the record count, and ReadNextRecord
                        // advances it by one per added row.
                        LoadingProgressBar.Maximum = reader.Count;
                        LoadingProgressBar.Visible = true;
                        refreshTimer.Start();
                    }
            }
            AddValueToHeader(FromDate2);
            AddValueToHeader(ClosingDate);
            AddValueToHeader(agentSearch);
            #endregion
        }

        private void ReadNextRecord()
        {
            // A null or exhausted reader ends loading: the timer stops, then totals, options and
            // positioning are applied once.
            if (reader == null || (!reader.Read()))
            {
                refreshTimer.Stop();
                FormatTotalRows();
                LoadingProgressBar.Visible = false;
                ReloadReportOptions();
                PositionnThe();
            }
            else
            {
                AddEmployeeRow();
                LoadingProgressBar.Value++;
            }
        }

        private void FormatTotalRows()
        {
            // The total row is only added when the HWideQude option is on.
            if (!this["HWideQude"])
                return;
            iGRow HT = ReportGrid.Details.Rows.Add();
            HT.Cells[DesignerRowKeys.Header].Value = Term("خطوات الترقى");
            HT.Font = new Font(Font, FontStyle.Bold);
            foreach (iGCol col in ReportGrid.Details.Cols)
            {
                bool IsVS = columnKeys.IndexOf(col.Key) >= 0;
                // Only columns after index 21, or those named in columnKeys, get a total; earlier
                // columns hold descriptive fields.
                if (col.Index > 21 || IsVS)
                {
                    string Q1 = col.Key;
                    if (ReportGrid.Details.Cols.KeyExists(Q1))
                    {
                        if (Q1 == DatabaseValues.AgentNo)
                            continue;
                        double Total = 0;
                        // The sum covers every row above the new total row. For columns not in
                        // columnKeys, it stops at the first non-numeric cell, so later rows are
                        // not counted.
                        for (int j = 0; j < HT.Index; j++)
                        {
                            if (!IsVS && !Functions.IsNumber(ReportGrid.Details.Cells[j, Q1].Value))
                                break;
                            Total += Functions.CNumber(ReportGrid.Details.Cells[j, Q1].Value);
                        }
                        // The formatted text is for display, while AuxValue keeps the raw number.
                        HT.Cells[Q1].Value = Total.ToString(DatabaseProperties.ValuesFormat);
                        HT.Cells[Q1].AuxValue = Total;
                    }
                }
            }
        }

        private string TimeText(object _V)
        {
            if (_V is DateTime)
            {
                DateTime _DT = (DateTime)_V;
                // Days past the first are counted as 24 hours each, so day 2 at hour 3 gives 27.
                // The minutes are then formatted the same way.
                int _Hours = _DT.Hour + (_DT.Day - 1) * 24;
                string _Value = _Hours.ToString("شهر 0") + " لسنة ";
                _Hours = _DT.Minute;
                return _Value + _Hours.ToString("شهر 0");
            }
            // Anything that is not a DateTime yields an empty string.
            return "";
        }
    }
}
