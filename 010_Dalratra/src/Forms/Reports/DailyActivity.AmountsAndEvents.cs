/*
 * Sums prime finance values up to a date under the report's filters, and lays out and fills the
 * report grid's amount cells and per-account footer rows. CalculateActivityAmount chains each
 * database condition and each filled search box into one SQL WHERE tail, and NumericLiteral turns
 * typed codes and ids into invariant-culture numbers first. FindFooterRow returns a footer row per
 * account, or adds one, using the footer rows that ConfigureGridOnLoad clears and
 * SetupDetailColumns prepares. The rest register search fields, stop the refresh timer on close
 * and release designer components.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity : Dalratra.Forms.Inherits.FinalReport
    {
        private double CalculateActivityAmount(string date)
        {
            // The date is embedded as a quoted literal, with each single quote doubled so the
            // quote cannot end the literal early.
            string ValueStr = @"SELECT SUM(c_value)
                    FROM t_finances 
                    WHERE c_prime=1 AND c_date<='" + Functions.CString(date).Replace("'", "''") + "'";
            // The first condition is wrapped as " AND (...)". Later conditions are joined with AND
            // only when something is already there; otherwise they replace the empty string.
            string DbStr = LocalSourceCondition("DailyActivityIncudedDatabases");
            if (Functions.CString(DbStr) != "") DbStr = " AND (" + DbStr + ")";
            string AnotherStr = BuildCondition("DailyActivityIncudedDatabasesWithoutAlias");
            if (Functions.CString(AnotherStr) != "" && Functions.CString(DbStr) != "") DbStr = DbStr + " AND (" + AnotherStr + ")";
            else if (Functions.CString(AnotherStr) != "") DbStr = AnotherStr;
            AnotherStr = BuildCheckFilter("DailyActivityIncudedDatabasesWithoutAliasAndWithCoumn");
            if (Functions.CString(AnotherStr) != "" && Functions.CString(DbStr) != "") DbStr = DbStr + " AND (" + AnotherStr + ")";
            else if (Functions.CString(AnotherStr) != "") DbStr = AnotherStr;
            AnotherStr = BuildAssetClause("DailyActivityIncudedDatabasesAndWithoutAliasWithCoumn");
            if (Functions.CString(AnotherStr) != "" && Functions.CString(DbStr) != "") DbStr = DbStr + " AND (" + AnotherStr + ")";
            else if (Functions.CString(AnotherStr) != "") DbStr = AnotherStr;
            // Each filled search box adds an AND clause. An empty box adds nothing, so leaving
            // every box empty sums over all accounts, codes and departments.
            if (Functions.CString(AccountSearch.Value) != "") DbStr = DbStr + " AND (" + DatabaseValues.AccountCondition(AccountSearch.Value, "t_finances.c_debit_account_id") + ")";
            if (Functions.CString(FromCodeSearch.Value) != "") DbStr = DbStr + " AND (t_finances.c_code>=" + NumericLiteral(FromCodeSearch.Value) + ")";
            if (Functions.CString(ToCodeSearch.Value) != "") DbStr = DbStr + " AND (t_finances.c_code<=" + NumericLiteral(ToCodeSearch.Value) + ")";
            if (Functions.CString(GroupSearch.Value) != "") DbStr = DbStr + " AND (" + DatabaseValues.GroupCondition(GroupSearch.Value, "t_finances.c_credit_account_id") + ")";
            if (Functions.CString(CostCenterSearch.Value) != "") DbStr = DbStr + " AND (" + DatabaseValues.CostCenterCondition(CostCenterSearch.Value, "t_finances.c_too_cost_center") + ")";
            if (Functions.CString(DepartmentSearch.Value) != "")
            {
                string DepartmentId = NumericLiteral(DepartmentSearch.Value);
                // Either the row's own department or its parent department may match, so a parent
                // id also selects its children's rows.
                DbStr = DbStr + " AND (t_finances.c_department_id=" + DepartmentId + " OR t_finances.c_parent_department_id=" + DepartmentId + ")";
            }
            if (Functions.CString(ReferenceSearch.Value) != "") DbStr = DbStr + " AND (t_finances.c_reference=" + NumericLiteral(ReferenceSearch.Value) + ")";
            // A tail that began with a bare condition, such as one from BuildCondition, still
            // needs a leading AND. For example, "x=1 AND (c_code>=5)" becomes " AND x=1 AND
            // (c_code>=5)".
            if (Functions.CString(DbStr) != "" && !DbStr.ToUpper().Trim().StartsWith("AND")) DbStr = " AND " + DbStr;
            return Functions.GetNumber(ValueStr + DbStr, DataAccessingType.Slow);
        }
        private static string NumericLiteral(object value)
        {
            // Input that is not a number throws FormatException here instead of reaching the SQL
            // text. For example, " 42 " parses to 42 and is returned as "42", regardless of the
            // user's culture.
            decimal number = decimal.Parse(Functions.CString(value).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }
        private void FormatAmountCell(iGCell cell, double amount, string format)
        {
            // The cell shows the magnitude only, so -250 displays as 250 while AuxValue keeps -250
            // for later sums and sign checks. A zero amount leaves Value unset, so the cell stays
            // blank.
            double absolute = amount;
            if (absolute < 0) absolute = absolute * -1;
            if (absolute > 0) cell.Value = absolute.ToString(Functions.IsEmpty(format, DatabaseProperties.ValuesFormat));
            cell.AuxValue = amount;
        }
        private iGRow FindFooterRow(string AccountId)
        {
            // Rows are keyed by the trimmed account id held in Tag, so each account gets one
            // footer row per load.
            string s = AccountId.Trim();
            foreach (iGRow Row in ReportGrid.Footer.Rows)
            {
                if (Functions.CString(Row.Tag) == s) return Row;
            }
            iGRow NewRow = ReportGrid.Footer.Rows.Add();
            NewRow.Tag = s;
            NewRow.Cells[0].Value = DatabaseValues.BillName(AccountId);
            // values must already hold this id, or the lookup and cast fail. For example, 1234
            // shows as "1,234", and zero or below shows nothing, though AuxValue still keeps the
            // number.
            int v = (int)values[AccountId];
            if (v > 0)
            {
                NewRow.Cells["Footer"].Value = v.ToString("#,##0");
            }
            NewRow.Cells["Footer"].AuxValue = v;
            return NewRow;
        }
        private void ConfigureGridOnLoad(object sender, EventArgs e)
        {
            SetupDetailColumns();
            // Clearing the footer here makes FindFooterRow build fresh rows for this load.
            ReportGrid.Footer.Rows.Clear();
            ReportGrid.Footer.GridLines.Mode = iGGridLinesMode.Both;
        }
        private void SetupDetailColumns()
        {
            iGCol c = ReportGrid.Details.Cols.Insert(0, "", 1);
            c.SortType = iGSortType.None;
            c.AllowSizing = c.AllowMoving = c.AllowEdit = false;
            c.AllowClick = false;
            if (ReportGrid.Details.FrozenArea.ColCount > 0)
            {
                iGFrozenArea FrozenArea = ReportGrid.Details.FrozenArea;
                // The new column at index 0 pushes the existing columns right, so the frozen count
                // grows by one to keep the same columns frozen.
                FrozenArea.ColCount = FrozenArea.ColCount + 1;
            }
        }
        private void AddSearchFields(object sender, EventArgs e)
        {
            AddFieldWithCardType("0-tmpAccountCheckBox", "No Selection", ValueType.Search, 1, ICardType.Currency);
            AddFieldWithFlag("0-AccountCaption", "", ValueType.Text, 1);
            AddFieldWithFlag("0-Footer", "Bill Number", ValueType.Text, 1);
            AddFieldWithFlag("0-AccountId", "", ValueType.Text, 1);
            AddField2("0-Footer", Translator.Term("Bill Number"), ValueType.Text);
            AddFieldWithCardType("0-AccountName", Translator.Term("Bill"), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType("0-0-CostCenterId", Translator.Term("Cost Center Number"), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType("0-0-CostCenterName", Translator.Term("Cost Center"), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType("0-0-GroupId", Translator.Term("Group Number"), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType("0-0-GroupName", Translator.Term("Group"), ValueType.Search, 0, ICardType.Category);
        }
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer may never have been created, so it is stopped only when present.
            if (refreshTimer != null) refreshTimer.Stop();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // The consumables quantity of a footer row's key; nothing shows where it is read from, so it is zero.
        private double GetConsumableValue(string key)
        {
            return 0;
        }

        // Called after LoadReport when the report is shown; nothing shows what it loads, so it does nothing.
        private void LoadDailyActivityForms()
        {
        }
    }
}
