/*
 * Builds the filter text for the daily activity report from the form's search controls.
 * BuildReportFilter first points the security-level and posted field names at the aliased table
 * columns, then appends one condition for each control that holds a value. Each condition either
 * starts the text with the GetString2(1402) prefix or is joined to the text so far with S.and. At
 * the end a non-empty result gets the GetString2(18716) prefix, and the three field names are
 * switched to the voucher security and status values, so code reading those fields after the call
 * sees the second set.
 */
using TenTec.Windows.iGridLib;

using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

using S = Xtra.Strings.DatabasePublicStrings;
using Str = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity : FinalReport
    {
        /// <summary>
        /// Returns an empty string when no control yields a condition; otherwise it returns the
        /// joined conditions behind the outer prefix.
        /// </summary>
        private string BuildReportFilter()
        {
            // These three fields hold the aliased column names only while the filter is built, and
            // are reassigned just before the return.
            SecurityLevelFieldForBills = TableAlias + S.SL;
            PostedFieldForBills = TableAlias + S.Posted;
            PostedField = TableAlias + S.Posted;
            string res = "";
            // An empty result from a condition helper means its control is unset, and nothing is
            // appended.
            string localSource = this.LocalSourceCondition(TableAlias + S.LocalSource);
            if (localSource.Length > 0)
                res = Str.GetString2(1402) + localSource + General.SpaceChar + EqualString;
            localSource = this.VoucherNumberCondition(TableAlias + S.VoucherNumber);
            if (localSource.Length > 0)
            {
                // The first condition opens res with the 1402 prefix, and every later one is
                // joined with S.and; for example, local source and date-from both set give prefix,
                // source condition, space, EqualString, then and, date condition, space,
                // EqualString.
                if (res.Length > 0)
                    res = res + S.and + localSource + General.SpaceChar + EqualString;
                else
                    res = Str.GetString2(1402) + localSource + General.SpaceChar + EqualString;
            }
            localSource = this.DateFromCondition(TableAlias + S.TheDate);
            if (localSource.Length > 0)
            {
                if (res.Length > 0)
                    res = res + S.and + localSource + General.SpaceChar + EqualString;
                else 
                    res = Str.GetString2(1402) + localSource + General.SpaceChar + EqualString;
            }
            localSource = this.DateToCondition(TableAlias + S.TheDate);
            if (localSource.Length > 0)
            {
                if (res.Length > 0)
                    res = res + S.and + localSource + General.SpaceChar + EqualString;
                else
                    res = Str.GetString2(1402) + localSource + General.SpaceChar + EqualString;
            }
            localSource = this.UserCondition(TableAlias + S.UserId);
            if (localSource.Length > 0)
            {
                if (res.Length > 0)
                    res = res + S.and + localSource + General.SpaceChar + EqualString;
                else
                    res = Str.GetString2(1402) + localSource + General.SpaceChar + EqualString;
            }
            // The index-0 extra condition sits between the user and account conditions; index 1 is
            // added later through PrefixCondition.
            localSource = GetConditionText(0);
            if (localSource.Length > 0)
            {
                if (res.Length > 0)
                    res = res + S.and + localSource + General.SpaceChar + EqualString;
                else
                    res = Str.GetString2(1402) + localSource + General.SpaceChar + EqualString;
            }
            if (AccountSearch.Value.Length > 0)
                if (res.Length > 0)
                    res = res + S.and + DatabaseValues.AccountCondition(AccountSearch.Value, TableAlias + S.AccountId) + General.SpaceChar + EqualString;
                else
                    res = Str.GetString2(1402) + DatabaseValues.AccountCondition(AccountSearch.Value, TableAlias + S.AccountId) + General.SpaceChar + EqualString;
            // Doubling single quotes keeps a quote typed into the code from ending the string
            // literal early, so O'Neil is written as O''Neil.
            if (FromCodeSearch.Value.Length > 0)
                if (res.Length > 0)
                    res = res + S.and + TableAlias + Str.GetString2(432460) + FromCodeSearch.Value.Replace("'", "''") + Str.GetString2(2094);
                else
                    res = Str.GetString2(1402) + TableAlias + Str.GetString2(432460) + FromCodeSearch.Value.Replace("'", "''") + Str.GetString2(2094);
            if (ToCodeSearch.Value.Length > 0)
                if (res.Length > 0)
                    res = res + S.and + TableAlias + Str.GetString2(559742) + ToCodeSearch.Value.Replace("'", "''") + Str.GetString2(2094);
                else
                    res = Str.GetString2(1402) + TableAlias + Str.GetString2(559742) + ToCodeSearch.Value.Replace("'", "''") + Str.GetString2(2094);
            if (GroupSearch.Value.Length > 0)
                if (res.Length > 0)
                    res = res + S.and + DatabaseValues.GroupCondition(GroupSearch.Value, TableAlias + "GroupOfAccountId") + General.SpaceChar + EqualString;
                else
                    res = Str.GetString2(1402) + DatabaseValues.GroupCondition(GroupSearch.Value, TableAlias + "GroupOfAccountId") + General.SpaceChar + EqualString;
            if (CostCenterSearch.Value.Length > 0)
                if (res.Length > 0)
                    res = res + S.and + DatabaseValues.CostCenterCondition(CostCenterSearch.Value, TableAlias + "CostCenterId") + General.SpaceChar + EqualString;
                else
                    res = Str.GetString2(1402) + DatabaseValues.CostCenterCondition(CostCenterSearch.Value, TableAlias + "CostCenterId") + General.SpaceChar + EqualString;
            string clause = "";
            // The five multi-search controls feed a single comma-separated clause instead of
            // separate conditions.
            XtrSearchData[] controls = { MultiSearchOne, MultiSearchTwo, MultiSearchThree, MultiSearchFour, MultiSearchFive };
            foreach (XtrSearchData control in controls)
            {
                if (!control.IsEmpty)
                {
                    // A comma goes only between items, so the first item has none.
                    if (!Functions.NoText(clause))
                        clause = clause + S.comma;
                    // The item takes the last character of the control's Name property, so a name
                    // ending in 3 puts 3 into the text.
                    clause = clause + TableAlias + Str.GetString2(553724) + control.Name.Substring(control.Name.Length - 1, 1) + Str.GetString2(18708) + control.Value + Str.GetString2(1378);
                }
            }
            // The clause is added only when it is longer than 10 characters, so an empty clause
            // adds nothing.
            if (clause.Length > 10)
                if (res.Length > 0)
                    res = res + S.and + clause + General.SpaceChar + EqualString;
                else
                    res = Str.GetString2(1402) + clause + General.SpaceChar + EqualString;
            if (DepartmentSearch.Value.Length > 0)
                if (res.Length > 0)
                    res = res + S.and + TableAlias + Str.GetString2(1303370) + DepartmentSearch.Value.Replace("'", "''") + Str.GetString2(2094);
                else
                    res = Str.GetString2(1402) + TableAlias + Str.GetString2(1303370) + DepartmentSearch.Value.Replace("'", "''") + Str.GetString2(2094);
            if (ReferenceSearch.Value.Length > 0)
                if (res.Length > 0)
                    res = res + S.and + TableAlias + Str.GetString2(432574) + ReferenceSearch.Value.Replace("'", "''") + Str.GetString2(2094);
                else
                    res = Str.GetString2(1402) + TableAlias + Str.GetString2(432574) + ReferenceSearch.Value.Replace("'", "''") + Str.GetString2(2094);
            // PrefixCondition is passed whether res already holds a condition, so the same
            // first-or-joined choice is made as in the inline branches above.
            localSource = GetConditionText(1);
            if (localSource.Length > 0)
                res = res + PrefixCondition(res.Length > 0, localSource);
            // Invariant culture keeps the decimal separator a period whatever the user's locale; a
            // zero or negative amount adds no condition.
            if (FirstAmount.Value > 0)
                res = res + PrefixCondition(res.Length > 0, TableAlias + Str.GetString2(1191064) + FirstAmount.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (SecondAmount.Value > 0)
                res = res + PrefixCondition(res.Length > 0, TableAlias + Str.GetString2(1191094) + SecondAmount.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // The outer prefix is added once and only when at least one condition exists, so an
            // empty filter stays empty.
            if (res.Length > 0)
                res = Str.GetString2(18716) + res;
            // After the build, the field names point at the voucher security-level and status
            // values.
            SecurityLevelFieldForBills = S.GetVoucherSecurityLevel;
            PostedFieldForBills = S.GetVoucherStatus;
            PostedField = S.GetVoucherStatus;
            return res;
        }
    }
}
