/*
 * Builds the SQL condition text for a trial balance report from its filter controls, and keeps the
 * report's row tree collapsed or expanded to match the chosen period level. BuildReportHeader
 * chains date, group, amount, level, cost centre, project, branch and agents-group conditions into
 * one string, and BuildFilterCondition supplies the middle three. The period and selection
 * handlers share UpdateLevelRange, so both apply the same collapse rule.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Text;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms.VisualStyles;
using System.Data.SqlClient;
using FastReport;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Builds the report query from the filters. Status 1 reads FromDate2, Status 2 reads
        /// ClosingDate, and any other value uses the default period condition. Only Status below
        /// 1 stores the result in footerTemplate.
        /// </summary>
        private string BuildReportHeader(int Status)
        {
            // Starts empty, so Status 2 with no closing date set adds no date condition at all.
            string sqlCommand = "";
            string sqlConditionGrep = "";
            if (Status == 1)
                sqlCommand = Strings.GetString2(1281124) + FromDate2.DateValue.ToString();
            else if (Status == 2)
            {
                // The bound is the closing date value plus 1.0, so the closing value itself is
                // also covered.
                if (ClosingDate.DateValue > 0.0)
                    sqlCommand = Strings.GetString2(1281124) + (ClosingDate.DateValue + 1.0).ToString();
            }
            else
                sqlCommand = BuildDateRangeCondition(Strings.GetString2(1219656));
            sqlConditionGrep = JoinCheckedItems(Strings.GetString2(1219738));
            // When both a date part and checked groups exist, the whole date part is wrapped
            // together with the groups. When only groups exist, they are appended with the opening
            // fragment.
            if (sqlConditionGrep.Length > 0 && sqlCommand.Trim().Length > 0)
                sqlCommand = Strings.GetString2(1402) + sqlCommand + Strings.GetString2(780748) + sqlConditionGrep + Strings.GetString2(8254);
            else if (sqlConditionGrep.Length > 0)
                sqlCommand += Strings.GetString2(1402) + sqlConditionGrep + Strings.GetString2(8254);
            // Cleared so the amount and level fragments build from nothing rather than from the
            // group text.
            sqlConditionGrep = "";
            // A zero amount or zero level means that filter is off.
            if (AmountNumeric.Value > 0m)
                sqlConditionGrep = Strings.GetString2(1272748) + AmountNumeric.Value;
            if (MaxLevelNumeric.Value > 0m)
            {
                // The separator goes in only once more than ten characters have been built, so a
                // level condition on its own gets no leading joiner.
                if (sqlConditionGrep.Length > 10)
                    sqlConditionGrep += Strings.GetString2(8702);
                sqlConditionGrep += Strings.GetString2(1272792) + MaxLevelNumeric.Value;
            }
            // The amount and level fragments are added with the joining prefix even when no
            // earlier condition exists.
            if (sqlConditionGrep.Length > 10)
                sqlCommand += Strings.GetString2(19388) + sqlConditionGrep + Strings.GetString2(8254);
            sqlConditionGrep = BuildCondition(Strings.GetString2(311664));
            if (sqlConditionGrep.Length > 0 && sqlCommand.Trim().Length > 0)
                sqlCommand += Strings.GetString2(19388) + sqlConditionGrep + Strings.GetString2(8254);
            else if (sqlConditionGrep.Length > 0)
                sqlCommand += Strings.GetString2(1402) + sqlConditionGrep + Strings.GetString2(8254);
            sqlConditionGrep = BuildFilterCondition();
            // Cost centre, project and branch conditions are joined to earlier conditions, or
            // added on their own when no earlier condition exists.
            if (sqlConditionGrep.Length > 0 && sqlCommand.Trim().Length > 0)
                sqlCommand += Strings.GetString2(19388) + sqlConditionGrep + Strings.GetString2(8254);
            else if (sqlConditionGrep.Length > 0)
                sqlCommand += Strings.GetString2(1402) + sqlConditionGrep + Strings.GetString2(8254);
            sqlConditionGrep = "";
            // The agents group condition is considered only when the search value is longer than
            // three characters.
            if (AgentsGroupSearch.Value.Length > 3)
            {
                sqlConditionGrep = DatabaseValues.AgentsGroupAccountsCondition(AgentsGroupSearch.Value, Strings.GetString2(311786));
                if (sqlConditionGrep.Length > 0 && sqlCommand.Trim().Length > 0)
                    sqlCommand += Strings.GetString2(19388) + sqlConditionGrep + Strings.GetString2(8254);
                else if (sqlConditionGrep.Length > 0)
                    sqlCommand += Strings.GetString2(1402) + sqlConditionGrep + Strings.GetString2(8254);
            }
            if (Status < 1)
                footerTemplate = sqlCommand;
            // The caller gets the report title and conditions inside fixed fragments.
            // footerTemplate keeps only the bare condition text.
            return Strings.GetString2(1281208) + ReportTitle() + Strings.GetString2(1282002) + sqlCommand + Strings.GetString2(1282950);
        }
        /// <summary>
        /// نص الاستعلام لحل مشاكل الاستعلامات الشرطيه الوسطيه
        /// </summary>
        /// <returns>نص الاستعلام</returns>
        private string BuildFilterCondition()
        {
            string result = "";
            // شرط البحث برقم مركز التكلفة
            if (CostCenterSearch.Value.Length > 0)
            {
                // Any non-empty cost centre value applies, while project and branch values need
                // more than five characters.
                result = DatabaseValues.CostCenterCondition(CostCenterSearch.Value, Strings.GetString2(311828));
            }
            //شرط البحث برقم المشروع
            result = AppendCondition(result, CategorySearch.Value.Length > 5 ? DatabaseValues.ProjectsCondition(CategorySearch.Value, Strings.GetString2(311918)) : "");
           // شرط البحث برقم الفرع
            result = AppendCondition(result, BranchSearch.Value.Length > 5 ? DatabaseValues.BranchsCondition(BranchSearch.Value, Strings.GetString2(311996)) : "");
            return result;
        }

        #region Events Controlers
        private void OnPeriodValidating(object sender, CancelEventArgs e)
        {
            // Report state is reset first, so the level collapse acts on fresh rows.
            InitializeReportState();
            if (PeriodNumeric.Value > 0m)
                UpdateLevelRange();
        }
        private void OnFilterLoad(object sender, EventArgs e)
        {

        }
        private void OnFilterShown(object sender, EventArgs e)
        {


        }
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // A selection change re-applies the current period level.
            UpdateLevelRange();
        }
        private void UpdateLevelRange()
        {
            // A period of n collapses to level n-1, so 3 gives level 2. Zero expands every row,
            // passing null for the sender and the event arguments.
            if (PeriodNumeric.Value > 0m)
                CollapseToLevel(Convert.ToInt32(PeriodNumeric.Value) - 1);
            else
                ExpandAllRows(null, null);
        }
        #endregion

    }
}
