/*
 * Builds three kinds of text for the bills report from the state of the form's filter controls and
 * its boolean indexer: a criteria string, a column list and the finished document.
 * BuildFilterCriteria starts from the date range and appends one wrapped clause for each filter
 * that holds a value. BuildColumnDefinitions runs a fixed list of columns through FormatColumn,
 * which emits each column in a selected or an unselected form. BuildReportRows2 reads rows from a
 * read-only reader and wraps them with the header, contacts, currency, amount, filter and notes
 * text. The style, summary, notes and filter helpers here return empty strings, so they add
 * nothing.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Reports
{
    public partial class RpBillsReport : FinalReport
    {
        /// <summary>
        /// Only the date-range clause is always present, and every later clause is appended to it.
        /// Each optional clause is added only when its source is not empty, and most are wrapped in
        /// the same leading and trailing fragments, so a filter left blank leaves no trace in the
        /// result. The name and code filters use their own leading fragment and close with a
        /// different fragment.
        /// </summary>
        string BuildFilterCriteria()
        {
            string Cond = StringTable.StringTable.GetString2(130170) + BuildDateRangeCondition(StringTable.StringTable.GetString2(811938)) + StringTable.StringTable.GetString2(8254);
            string Part = "";

            // LDxg4Fuepc, BuildCondition and GetCategoriesQuery each return a ready-made part, and
            // that part is appended only when Functions.NoText says it holds text.
            Part = LDxg4Fuepc(StringTable.StringTable.GetString2(313854));
            if (!Functions.NoText(Part))
                Cond = Cond + StringTable.StringTable.GetString2(19388) + Part + StringTable.StringTable.GetString2(8254);

            Part = BuildCondition(StringTable.StringTable.GetString2(811682));
            if (!Functions.NoText(Part))
                Cond = Cond + StringTable.StringTable.GetString2(19388) + Part + StringTable.StringTable.GetString2(8254);

            Part = GetCategoriesQuery();
            if (!Functions.NoText(Part))
                Cond = Cond + StringTable.StringTable.GetString2(19388) + Part + StringTable.StringTable.GetString2(8254);

            if (!storeFilter.IsEmpty)
                Cond = Cond + StringTable.StringTable.GetString2(19388) + DatabaseValues.StoreCondition(storeFilter.Value, StringTable.StringTable.GetString2(811452)) + StringTable.StringTable.GetString2(8254);

            if (!costCenterFilter.IsEmpty)
                Cond = Cond + StringTable.StringTable.GetString2(19388) + DatabaseValues.CostCenterCondition(costCenterFilter.Value, StringTable.StringTable.GetString2(1043950)) + StringTable.StringTable.GetString2(8254);

            if (!projectFilter.IsEmpty)
                Cond = Cond + StringTable.StringTable.GetString2(19388) + DatabaseValues.ProjectsCondition(projectFilter.Value, StringTable.StringTable.GetString2(811896)) + StringTable.StringTable.GetString2(8254);

            if (!branchFilter.IsEmpty)
                Cond = Cond + StringTable.StringTable.GetString2(19388) + DatabaseValues.BranchsCondition(branchFilter.Value, StringTable.StringTable.GetString2(811918)) + StringTable.StringTable.GetString2(8254);

            if (!agentsGroupFilter.IsEmpty)
                Cond = Cond + StringTable.StringTable.GetString2(19388) + DatabaseValues.AgentsGroupCondition(agentsGroupFilter.Value, StringTable.StringTable.GetString2(990740)) + StringTable.StringTable.GetString2(8254);

            // EscapeText doubles any single quote in the typed value before it is embedded, so a
            // name such as O'Neil goes in as O''Neil.
            if (!nameFilter.IsEmpty)
                Cond = Cond + StringTable.StringTable.GetString2(811816) + EscapeText(nameFilter.Value) + StringTable.StringTable.GetString2(1378);

            if (!groupFilter.IsEmpty)
                Cond = Cond + StringTable.StringTable.GetString2(19388) + DatabaseValues.GroupCondition(groupFilter.Value, StringTable.StringTable.GetString2(897404)) + StringTable.StringTable.GetString2(8254);

            if (!codeFilter.IsEmpty)
                Cond = Cond + StringTable.StringTable.GetString2(1043978) + EscapeText(codeFilter.Value) + StringTable.StringTable.GetString2(1378);

            // A clause is added only when exactly one of the two flags is set. Convert.ToByte
            // turns the second flag into "1" when it is set and "0" when it is not. When both
            // flags are set, or neither, no clause is added.
            if (this[StringTable.StringTable.GetString2(1024746)] != this[StringTable.StringTable.GetString2(1024808)])
            {
                Cond = Cond + StringTable.StringTable.GetString2(1044024) + Convert.ToByte(this[StringTable.StringTable.GetString2(1024808)]).ToString();
            }

            // State collects one fragment and number for each checked entry in fieldSpecs, with a
            // separator between entries. For example, if the entries with Value 2 and Value 5 are
            // checked, the result is prefix+"2", separator, prefix+"5". When no entry is checked,
            // State stays empty and no clause is appended.
            string State = "";
            foreach (StringAndInt Action in fieldSpecs)
            {
                if (this[Action.Txt])
                {
                    if (!Functions.NoText(State))
                        State = State + StringTable.StringTable.GetString2(130158);
                    State = State + StringTable.StringTable.GetString2(1044070) + Action.Value.ToString();
                }
            }
            if (!Functions.NoText(State))
                Cond = Cond + StringTable.StringTable.GetString2(19388) + State + StringTable.StringTable.GetString2(8254);

            return Cond;
        }

        /// <summary>
        /// Passes null through unchanged and doubles each single quote, so "it's" becomes "it''s".
        /// </summary>
        static string EscapeText(string Text)
        {
            return Text == null ? null : Text.Replace("'", "''");
        }

        /// <summary>
        /// Places Text on both sides of a fixed middle fragment after a fixed prefix. Main plays no
        /// part in the result.
        /// </summary>
        string GetFieldHeader(string Text, bool Main)
        {
            return StringTable.StringTable.GetString2(562576) + Text + StringTable.StringTable.GetString2(415052) + Text;
        }

        /// <summary>
        /// The order of the FormatColumn calls sets the order of the columns in the output. Each
        /// call passes the column name and up to three field names, and IsSelected checks those
        /// field names. The last call passes the same string as both the column and the field.
        /// </summary>
        string BuildColumnDefinitions()
        {
            string Columns = FormatColumn(StringTable.StringTable.GetString2(279382), StringTable.StringTable.GetString2(58828), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1025394), StringTable.StringTable.GetString2(76654), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044100), StringTable.StringTable.GetString2(1023536), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(173672), StringTable.StringTable.GetString2(45230), StringTable.StringTable.GetString2(380986), "")
                + FormatColumn(StringTable.StringTable.GetString2(29764), StringTable.StringTable.GetString2(145942), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044126), StringTable.StringTable.GetString2(978222), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044158), StringTable.StringTable.GetString2(1023566), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(145844), StringTable.StringTable.GetString2(978190), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(25644), StringTable.StringTable.GetString2(49400), StringTable.StringTable.GetString2(49440))
                + FormatColumn(StringTable.StringTable.GetString2(32436), StringTable.StringTable.GetString2(12572), StringTable.StringTable.GetString2(12598), "")
                + FormatColumn(StringTable.StringTable.GetString2(527918), StringTable.StringTable.GetString2(302734), StringTable.StringTable.GetString2(302802), "")
                + FormatColumn(StringTable.StringTable.GetString2(527798), StringTable.StringTable.GetString2(302870), StringTable.StringTable.GetString2(182958), "")
                + FormatColumn(StringTable.StringTable.GetString2(527674), StringTable.StringTable.GetString2(302924), StringTable.StringTable.GetString2(302974), "")
                + FormatColumn(StringTable.StringTable.GetString2(29916), StringTable.StringTable.GetString2(190856), StringTable.StringTable.GetString2(190878), "")
                + FormatColumn(StringTable.StringTable.GetString2(1044188), StringTable.StringTable.GetString2(1023592), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(31634), StringTable.StringTable.GetString2(138472), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(978346), StringTable.StringTable.GetString2(11760), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(978374), StringTable.StringTable.GetString2(30010), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(978402), StringTable.StringTable.GetString2(30060), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(978430), StringTable.StringTable.GetString2(30110), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(978458), StringTable.StringTable.GetString2(30160), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044210), StringTable.StringTable.GetString2(978486), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044254), StringTable.StringTable.GetString2(978562), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044298), StringTable.StringTable.GetString2(978638), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044342), StringTable.StringTable.GetString2(978714), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044386), StringTable.StringTable.GetString2(978790), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044430), StringTable.StringTable.GetString2(218814), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044468), StringTable.StringTable.GetString2(218848), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044506), StringTable.StringTable.GetString2(218882), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044544), StringTable.StringTable.GetString2(218916), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(1044582), StringTable.StringTable.GetString2(218950), "", "")
                + FormatColumn(StringTable.StringTable.GetString2(25270), StringTable.StringTable.GetString2(25270), "", "");
            return Columns;
        }

        /// <summary>
        /// The choice depends on IsSelected over the given field names, and empty strings fill the
        /// slots a column does not use. A selected column whose upper-cased name equals one special
        /// string is written in the same repeated-name shape GetFieldHeader produces, while other
        /// selected columns get a single prefix. An unselected column gets one of two prefixes,
        /// depending on whether its upper-cased name matches one of two special strings.
        /// </summary>
        string FormatColumn(string Column, string Field, string Field2, string Field3)
        {
            string Upper;
            if (IsSelected(Field, Field2, Field3))
            {
                Upper = Column.ToUpper();
                if (Upper != null && Upper == StringTable.StringTable.GetString2(1044620))
                    return StringTable.StringTable.GetString2(1044640) + Column + StringTable.StringTable.GetString2(415052) + Column;
                return StringTable.StringTable.GetString2(1044684) + Column;
            }
            else
            {
                Upper = Column.ToUpper();
                if (Upper != null && (Upper == StringTable.StringTable.GetString2(1044694) || Upper == StringTable.StringTable.GetString2(1044718)))
                    return StringTable.StringTable.GetString2(1044744) + Column;
                return StringTable.StringTable.GetString2(1044792) + Column;
            }
        }

        string BuildReportRows2()
        {
            string Rows = "";
            // Each row read adds one entry built from one column as read and a second column
            // passed through Term. The whole set of rows is then wrapped once in an opening and a
            // closing fragment.
            TBReader Reader = Functions.GetTBReader(StringTable.StringTable.GetString2(421012), DataAccessingType.ReadOnly);
            while (Reader.Read())
            {
                Rows = Rows + StringTable.StringTable.GetString2(1025954) + Reader.GetString(StringTable.StringTable.GetString2(5704)) + StringTable.StringTable.GetString2(1025970) + Term(Reader.GetString(StringTable.StringTable.GetString2(24382))) + StringTable.StringTable.GetString2(1378);
            }
            Rows = StringTable.StringTable.GetString2(1044866) + Rows + StringTable.StringTable.GetString2(1044906);

            // The notes prefix is added only when BuildNotesText returns text, so an empty notes
            // section leaves no dangling prefix.
            string Notes = BuildNotesText();
            if (!Functions.NoText(Notes))
                Notes = StringTable.StringTable.GetString2(18716) + Notes;

            // The parts are joined in a fixed order: language-dependent opening, style block,
            // rows, header text, contacts for selector 2 and then selector 1, summary, currency
            // value, amount text, filter text, notes and closing style block.
            // Functions.IsSecondLanguage chooses between two opening strings.
            return StringTable.StringTable.GetString2(1044956)
                + Functions.IsSecondLanguage(StringTable.StringTable.GetString2(1044982), StringTable.StringTable.GetString2(1045056))
                + StringTable.StringTable.GetString2(1045130)
                + BuildStyleSection(false)
                + StringTable.StringTable.GetString2(1048826)
                + Rows
                + StringTable.StringTable.GetString2(1052018)
                + GetHeaderText()
                + StringTable.StringTable.GetString2(1053100)
                + GetSelectedContacts(2)
                + StringTable.StringTable.GetString2(1054460)
                + GetSelectedContacts(1)
                + StringTable.StringTable.GetString2(1054818)
                + BuildSummaryText()
                + StringTable.StringTable.GetString2(5020)
                + CurrencySearch2.Value
                + StringTable.StringTable.GetString2(4984)
                + AmountField.Text
                + StringTable.StringTable.GetString2(1055226)
                + BuildFilterText()
                + StringTable.StringTable.GetString2(1055382)
                + Notes
                + StringTable.StringTable.GetString2(1055656)
                + BuildStyleSection(true)
                + StringTable.StringTable.GetString2(1055678);
        }

        [System.Runtime.CompilerServices.SpecialName]
        string GetHeaderText()
        {
            // When both flags are set, or neither, the first string is returned. When only the
            // first flag is set, the second string is returned, and when only the second flag is
            // set, the third.
            if (this[StringTable.StringTable.GetString2(1024528)] && this[StringTable.StringTable.GetString2(1024624)])
                return StringTable.StringTable.GetString2(1025758);
            else if (this[StringTable.StringTable.GetString2(1024528)])
                return StringTable.StringTable.GetString2(1025784);
            else if (this[StringTable.StringTable.GetString2(1024624)])
                return StringTable.StringTable.GetString2(1025810);
            else
                return StringTable.StringTable.GetString2(1025758);
        }

        // RpBillsReport's HTML sections that BuildReportRows2 (RpBillsReport.DocumentSections.cs) puts around the rows and no piece declares.
        // The page's style block (first near the top, then at the end); its text is nowhere in the tree, so it adds nothing.
        string BuildStyleSection(bool closing)
        {
            // BuildReportRows2 calls this twice, with false near the top and true near the end,
            // and both calls get the same empty result.
            return "";
        }

        // The summary line after the totals rows; nothing at its call site shows what it holds, so it adds nothing.
        string BuildSummaryText()
        {
            return "";
        }

        // The notes under the filter; the form has no notes box, so there are none.
        string BuildNotesText()
        {
            return "";
        }

        // The filter line after the currency and rate (FinalReport's BuildFilterText(m) is private); nothing at the call site
        // shows its text, so it adds nothing.
        string BuildFilterText()
        {
            // This takes no arguments, so the text it returns depends on nothing passed in from
            // BuildReportRows2.
            return "";
        }
    }
}
