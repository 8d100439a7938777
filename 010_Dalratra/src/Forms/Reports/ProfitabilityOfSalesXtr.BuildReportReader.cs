/*
 * Builds this report's SQL statement by joining fragments looked up by numeric id through
 * StringTable.StringTable.GetString2 with values from the form's controls and helper methods, then
 * opens a reader on it through Functions.GetReader. BuildReportReader drives the whole process,
 * and BuildFilterClause, BuildDetailLevelText and BuildSortClause each return one fragment that it
 * inserts. BuildFilterClause also sets the hasFilterSelection field, so that field reflects the
 * category combo only after a build has run.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfSalesXtr : FinalReport
    {
        private string PassThrough(string c) { return c; }

        #region sql

        /// <summary>
        /// Executes the sql sentence
        /// </summary>
        private SqlDataReader BuildReportReader()
        {
            // Short alias for the lookup, so every numeric id in the fragment lists below goes
            // through GetString2.
            Func<int, string> text = StringTable.StringTable.GetString2;
            // SuffixText is refreshed from ValueProvider before any fragment is built.
            SuffixText = ValueProvider.Invoke(ValueProvider.SuffixText).ToString();
            // DropPercent picks which of two fragment pairs appears near the end of the statement:
            // ids 558192 and 558338 when true, 558162 and 558322 when false.
            var DropPercent = WorkbookHolder.MoveNext(CheckBoxes[text(381642)], WorkbookHolder.Checked);

            // Set before the extra-field statement is built, so it matches this run's ExtraFields;
            // an empty array gives false.
            HasExtraFields = ExtraFields.Length > 0;
            var _extra_fields = GetExtraFielsStatement(BuildHeaderValues());
            // The array order is the text order of the SQL. The same fragment pattern appears
            // twice, and each half calls BuildFilterCondition once, so reordering elements changes
            // the statement.
            var sql = String.Concat(new string[] {
                text(553940), BuildSummaryHtml(0),
                text(554758), PrefixText,
                text(554788), PrefixText,
                text(554836), PrefixText,
                text(554874), PrefixText,
                text(386704), PrefixText,
                text(554916), PrefixText,
                text(386910), PrefixText,
                text(555016), BuildSummaryHtml(1),
                text(157600), PrefixText,
                text(8186), BuildFilterCondition(),
                text(555094), PrefixText,
                text(555126), BuildSummaryHtml(2),
                text(555158), BuildSummaryHtml(0),
                text(556068), PrefixText,
                text(554788), PrefixText,
                text(556096), PrefixText,
                text(556166), PrefixText,
                text(386704), PrefixText,
                text(554916), PrefixText,
                text(386910), PrefixText,
                text(556240), BuildSummaryHtml(1),
                text(157600), PrefixText,
                text(8186), BuildFilterCondition(),
                text(555094), PrefixText,
                text(555126), BuildSummaryHtml(2)
            });
            // The filter, detail-level, extra-field, percent and sort fragments are wrapped by
            // BuildSelectionFilter before being appended.
            sql = sql + BuildSelectionFilter(String.Concat(new string[] {
                text(556320), BuildFilterClause(),
                text(556348), BuildDetailLevelText(),
                text(556486), _extra_fields, BuildSummaryHtml(3),
                text(558144),
                DropPercent ? text(558192) : text(558162),
                DropPercent ? text(558338) : text(558322),
                text(558352), BuildSummaryHtml(4),
                BuildSortClause(),
                text(559196)
            }));
            // The reader is returned open, and the caller is responsible for closing it.
            var soli = Functions.GetReader(sql);

            return soli;
        }

        private string BuildFilterClause() {
            string ss = "";
            // A filter counts as selected only when Compare returns a positive value; otherwise
            // the method returns an empty string.
            hasFilterSelection = ProductCategories.Compare(CategoryCombo, ProductCategories.SelectedIndex) > 0;
            if (hasFilterSelection) {
                ss = CategoryCombo.Value;
                // The combo value is placed between four fixed fragments three times, so a value X
                // gives f1 X f2 X f3 X f4.
                ss = String.Concat(new string[] {
                    StringTable.StringTable.GetString2(559296), ss,
                    StringTable.StringTable.GetString2(559364), ss,
                    StringTable.StringTable.GetString2(559400), ss,
                    StringTable.StringTable.GetString2(559422)
                });
            }
            return ss;
        }

        private string BuildDetailLevelText() {
            string ss = "";
            // Results 3, 2 and 1 each pick their own fragment. Any other value, including zero or
            // a negative, falls through to the default.
            switch (ProductCategories.Compare(DataCombo, ProductCategories.SelectedIndex)) {
                case 3:
                    ss = StringTable.StringTable.GetString2(559464);
                    break;
                case 2:
                    ss = StringTable.StringTable.GetString2(559598);
                    break;
                case 1:
                    ss = StringTable.StringTable.GetString2(31510);
                    break;
                default:
                    ss = StringTable.StringTable.GetString2(559684);
                    break;
            }
            // Whichever fragment was chosen is always wrapped between the fragments with ids 5004
            // and 559714.
            ss = String.Concat(StringTable.StringTable.GetString2(5004), ss, StringTable.StringTable.GetString2(559714));
            return ss;
        }

        private string BuildSortClause() {
            string ss = BuildSecurityGroupCondition();
            // The 18716 prefix is added only when the upper-cased condition compares positive;
            // otherwise the condition is returned unchanged, even if it is empty.
            if (ProductCategories.Compare(TextNormalizer.ToUpperText(ss, TextNormalizer.Slot11), ProductCategories.Length) > 0)
                ss = String.Concat(StringTable.StringTable.GetString2(18716), ss);
            return ss;
        }

        #endregion
    }
}
