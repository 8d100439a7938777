/*
 * Builds the report's filter text and runs its load sequence. BuildFilterCondition goes through
 * the form's criteria in a fixed order and asks each source or search box for a condition. It
 * appends each non-empty condition to one running string, using an opening form for the first and
 * a joining form for every later one; PrefixCondition makes the same choice for the later
 * criteria. Values from the code, multi-search, department and reference boxes pass through
 * EscapeSql before they are spliced in, and one extra entry is put in front of the whole result
 * only when something was added. OnReportLoad disposes the refresh timer, clears the row data and
 * then reloads the data, the grid footer setting, the report and its forms in sequence.
 */
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

using System;
using System.Globalization;

namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity : FinalReport
    {
        private string BuildFilterCondition() {
            // Holds the whole filter. Whether it is still empty is how the method knows if a
            // condition has already been written, and that decides between the opening entry
            // (first condition) and the joining entry (each later one).
            string operator_Renamed = "";
            string tempCondition;

            // Nothing has been built yet, so a non-empty source condition always takes the opening
            // form without a check. CompareTo greater than zero serves as the non-empty test, and
            // a null result here or from a later source would throw, so each source must return an
            // empty string when it has nothing to add.
            tempCondition = LocalSourceCondition(StringTable.StringTable.GetString2(432642));
            if (tempCondition.CompareTo(string.Empty) > 0) {
                operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1402), tempCondition, StringTable.StringTable.GetString2(8254));
            }

            // This pattern repeats for each source below. An empty result adds nothing; otherwise
            // the joining entry, the condition and the closing entry are appended, or the opening
            // entry starts the string if nothing came before. For example, with only the source
            // and the date set, the text becomes opener, source, closer, joiner, date, closer.
            tempCondition = DateCondition;
            if (tempCondition.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(432402), tempCondition, StringTable.StringTable.GetString2(8254));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1402), tempCondition, StringTable.StringTable.GetString2(8254));
                }
            }

            tempCondition = MonthCondition();
            if (tempCondition.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(432402), tempCondition, StringTable.StringTable.GetString2(8254));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1402), tempCondition, StringTable.StringTable.GetString2(8254));
                }
            }

            tempCondition = ComboCondition(StringTable.StringTable.GetString2(297992));
            if (tempCondition.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(432402), tempCondition, StringTable.StringTable.GetString2(8254));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1402), tempCondition, StringTable.StringTable.GetString2(8254));
                }
            }

            tempCondition = YearCondition();
            if (tempCondition.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(432402), tempCondition, StringTable.StringTable.GetString2(8254));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1402), tempCondition, StringTable.StringTable.GetString2(8254));
                }
            }

            tempCondition = GetConditionText(0);
            if (tempCondition.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(432402), tempCondition, StringTable.StringTable.GetString2(8254));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1402), tempCondition, StringTable.StringTable.GetString2(8254));
                }
            }

            // The two flags add a clause only when they disagree, so both on or both off adds
            // nothing, and because they differ exactly one inner branch runs. These entries are
            // complete pieces with no opener, joiner or closer around them, and each flag has one
            // entry for appending and another for when the filter is still empty.
            if (this[StringTable.StringTable.GetString2(285298)] != this[StringTable.StringTable.GetString2(285412)]) {
                if (this[StringTable.StringTable.GetString2(285298)]) {
                    if (operator_Renamed.CompareTo(string.Empty) > 0) {
                        operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(1303404));
                    } else {
                        operator_Renamed = StringTable.StringTable.GetString2(1303452);
                    }
                }
                if (this[StringTable.StringTable.GetString2(285412)]) {
                    if (operator_Renamed.CompareTo(string.Empty) > 0) {
                        operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(1303494));
                    } else {
                        operator_Renamed = StringTable.StringTable.GetString2(1303550);
                    }
                }
            }

            // The account value goes to DatabaseValues.AccountCondition along with a field entry,
            // and the condition it returns is wrapped the same way as the sources above.
            if (AccountSearch.Value.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(432402), DatabaseValues.AccountCondition(AccountSearch.Value, StringTable.StringTable.GetString2(1303600)), StringTable.StringTable.GetString2(8254));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1402), DatabaseValues.AccountCondition(AccountSearch.Value, StringTable.StringTable.GetString2(1303600)), StringTable.StringTable.GetString2(8254));
                }
            }

            // The code range bounds don't use the common opener and joiner. They have their own
            // entries for the appending and starting cases and end with a shared closing entry;
            // the value is escaped first.
            if (FromCodeSearch.Value.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(432824), EscapeSql(FromCodeSearch.Value), StringTable.StringTable.GetString2(2094));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(432874), EscapeSql(FromCodeSearch.Value), StringTable.StringTable.GetString2(2094));
                }
            }

            // Upper end of the code range. Each bound is checked on its own, so either one may be
            // set without the other.
            if (ToCodeSearch.Value.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(1303644), EscapeSql(ToCodeSearch.Value), StringTable.StringTable.GetString2(2094));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1303702), EscapeSql(ToCodeSearch.Value), StringTable.StringTable.GetString2(2094));
                }
            }

            // Group follows the account pattern, with its own field entry passed to
            // DatabaseValues.GroupCondition.
            if (GroupSearch.Value.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(432402), DatabaseValues.GroupCondition(GroupSearch.Value, StringTable.StringTable.GetString2(418330)), StringTable.StringTable.GetString2(8254));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(1402), DatabaseValues.GroupCondition(GroupSearch.Value, StringTable.StringTable.GetString2(418330)), StringTable.StringTable.GetString2(8254));
                }
            }

            // From here on PrefixCondition makes the opener-or-joiner choice that the blocks above
            // spell out inline. The flag passed in says whether anything is built yet, and the
            // returned piece is appended.
            if (CostCenterSearch.Value.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), DatabaseValues.CostCenterCondition(CostCenterSearch.Value, StringTable.StringTable.GetString2(1303754))));

            if (projectSearch.Value.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), DatabaseValues.ProjectsCondition(projectSearch.Value, StringTable.StringTable.GetString2(1303848))));

            if (branchSearch.Value.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), DatabaseValues.BranchsCondition(branchSearch.Value, StringTable.StringTable.GetString2(1303880))));

            // Each of the five multi-search boxes places its escaped value between its own leading
            // entry and a shared trailing entry, then wraps that through PrefixCondition. The
            // boxes are independent, so any subset of them may apply.
            if (MultiSearchOne.Value.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), string.Concat(StringTable.StringTable.GetString2(1303910), EscapeSql(MultiSearchOne.Value), StringTable.StringTable.GetString2(1378))));

            if (MultiSearchTwo.Value.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), string.Concat(StringTable.StringTable.GetString2(1303952), EscapeSql(MultiSearchTwo.Value), StringTable.StringTable.GetString2(1378))));

            if (MultiSearchThree.Value.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), string.Concat(StringTable.StringTable.GetString2(1303994), EscapeSql(MultiSearchThree.Value), StringTable.StringTable.GetString2(1378))));

            if (MultiSearchFour.Value.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), string.Concat(StringTable.StringTable.GetString2(1304036), EscapeSql(MultiSearchFour.Value), StringTable.StringTable.GetString2(1378))));

            if (MultiSearchFive.Value.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), string.Concat(StringTable.StringTable.GetString2(1304078), EscapeSql(MultiSearchFive.Value), StringTable.StringTable.GetString2(1378))));

            // GetConditionText(1) runs after the multi-search criteria, while GetConditionText(0)
            // runs near the start; the index picks a different condition for each position.
            tempCondition = GetConditionText(1);
            if (tempCondition.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), tempCondition));

            // A zero amount counts as "no threshold", so a threshold of exactly zero can't be
            // filtered on. The decimal is written with the invariant culture's number format.
            if (FirstAmount.Value != 0m) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), string.Concat(StringTable.StringTable.GetString2(1304120), FirstAmount.Value.ToString(CultureInfo.InvariantCulture))));

            // The second amount follows the same zero rule. For example, 1250.75m is written as
            // 1250.75 and -5m as -5, whatever the user's locale.
            if (SecondAmount.Value != 0m) operator_Renamed = string.Concat(operator_Renamed, PrefixCondition((operator_Renamed.CompareTo(string.Empty) > 0), string.Concat(StringTable.StringTable.GetString2(1304162), SecondAmount.Value.ToString(CultureInfo.InvariantCulture))));

            // The department value is escaped once and inserted twice between three entries, so
            // the one value appears in two places within the condition. The appending and starting
            // forms differ only in their first entry.
            if (DepartmentSearch.Value.CompareTo(string.Empty) > 0) {
                string department = EscapeSql(DepartmentSearch.Value);
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(new string[] { operator_Renamed, StringTable.StringTable.GetString2(433740), department, StringTable.StringTable.GetString2(433790), department, StringTable.StringTable.GetString2(2094) });
                } else {
                    operator_Renamed = string.Concat(new string[] { StringTable.StringTable.GetString2(433836), department, StringTable.StringTable.GetString2(433790), department, StringTable.StringTable.GetString2(2094) });
                }
            }

            // Reference works like the code range: its own appending and starting entries, then
            // the escaped value, then the shared closing entry.
            if (ReferenceSearch.Value.CompareTo(string.Empty) > 0) {
                if (operator_Renamed.CompareTo(string.Empty) > 0) {
                    operator_Renamed = string.Concat(operator_Renamed, StringTable.StringTable.GetString2(433970), EscapeSql(ReferenceSearch.Value), StringTable.StringTable.GetString2(2094));
                } else {
                    operator_Renamed = string.Concat(StringTable.StringTable.GetString2(434024), EscapeSql(ReferenceSearch.Value), StringTable.StringTable.GetString2(2094));
                }
            }

            // The leading entry is added only when at least one condition was written. With no
            // criteria the caller gets an empty string rather than a leading entry with nothing
            // after it.
            if (operator_Renamed.CompareTo(string.Empty) > 0) operator_Renamed = string.Concat(StringTable.StringTable.GetString2(18716), operator_Renamed);
            return operator_Renamed;
        }

        /// <summary>
        /// Doubles every single quote, the way a single-quoted SQL literal holds one, so it's
        /// becomes it''s. Null comes back as null and an empty string stays empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        // The lower date bound on a field: field >= the start date (FromDate2), as FinalReport's
        // BuildDateRangeCondition bounds its date; empty when no start date is set.
        private string DateFromCondition(string field)
        {
            // A DateValue of zero or below counts as unset. The number is appended as text, so a
            // field named F with a start of 45000 gives F >= 45000.
            if (FromDate2.DateValue > 0) return field + " >= " + FromDate2.DateValue;
            return "";
        }

        // The upper date bound: field <= one day past the closing date, as BuildDateRangeCondition
        // bounds it; empty when no closing date is set.
        private string DateToCondition(string field)
        {
            // A closing DateValue of 45000 gives F <= 45001; zero or below adds no upper bound.
            if (ClosingDate.DateValue > 0) return field + " <= " + (ClosingDate.DateValue + 1);
            return "";
        }

        // Nothing on the form gives a voucher number to filter on (the code range is FromCodeSearch/ToCodeSearch): no condition.
        private string VoucherNumberCondition(string field) { return ""; }

        // Nothing on the form chooses a user: no condition.
        private string UserCondition(string field) { return ""; }

        // Nothing on the form chooses a month: no condition.
        private string MonthCondition() { return ""; }

        // Nothing on the form chooses a year: no condition.
        private string YearCondition() { return ""; }

        // Nothing at its call site shows which combo's choice limits the field: no condition.
        private string ComboCondition(string field) { return ""; }

        /// <summary>
        /// Wraps the condition in the joining entry when hasCondition is true (something is already
        /// built) and in the opening entry otherwise, with the same closing entry in both cases. It
        /// builds only the piece, so the caller must concatenate the result onto the running filter
        /// itself.
        /// </summary>
        private string PrefixCondition(bool hasCondition, string condition)
        {
            string conditions = "";
            if (hasCondition)
            {
                conditions = string.Concat(StringTable.StringTable.GetString2(432402), condition, StringTable.StringTable.GetString2(8254));
            }
            else
            {
                conditions = string.Concat(StringTable.StringTable.GetString2(1402), condition, StringTable.StringTable.GetString2(8254));
            }
            return conditions;
        }


        private void OnReportLoad (object sender, System.EventArgs e) 
		{
			if (this.refreshTimer != null) this.refreshTimer.Dispose();
			// The subtotal setting is read from a form flag before any data loads, so the loads
			// that follow see the current choice.
			this.showSubtotals = this[StringTable.StringTable.GetString2(1283590)];
			Functions.ExcuteThis(StringTable.StringTable.GetString2(420082));
			// RowData is emptied before LoadActivityData runs, so nothing from an earlier load
			// remains.
			this.RowData.Clear();
			this.LoadActivityData();
			// The grid footer is shown only while this checkbox is unchecked. It is set before
			// LoadReport and LoadDailyActivityForms run.
			this.ReportGrid.Details.Footer.Visible = !CheckBoxes[StringTable.StringTable.GetString2(285992)].Checked;
			this.LoadReport();
			this.LoadDailyActivityForms();
		}

	}
}
