/*
 * Builds text for the bills report by joining fragments from StringTable.GetString2 with values
 * taken from the form. Those values are the checked boxes in ChkFields, boolean flags read through
 * the form's string indexer, records from a read-only table reader, and the CurrencySearch2 and
 * AmountField values. IsSelected, AppendFieldValue and its two wrappers turn each field into a
 * fragment, and BuildReportBody chains twenty-one of them into one string in either of two layouts
 * chosen by forTenderString. BuildReportDocument assembles a larger string from fixed fragments,
 * reader rows, field headers, column definitions and filter criteria. OnPrintClicked calls
 * BuildReportRows and then hands the grid's Details to an invoke chain.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using FastReport;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using System.Management;
using System.Data.OleDb;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;


namespace Dalratra.Forms.Reports
{
    public partial class RpBillsReport : FinalReport
    {

        /// <summary>
        /// Handles the print click by calling BuildReportRows and then passing ReportGrid.Details
        /// through the ValidatorHolder and InstanceHolder67 invoke calls.
        /// </summary>
        private void OnPrintClicked(object c, System.EventArgs e)
        {
            BuildReportRows();
            // ReportGrid.Details goes through ValidatorHolder.Invoke with ValidatorHolder.Primary
            // first, and that result is passed to InstanceHolder67.Invoke together with true and
            // InstanceHolder67.Slot01.
            InstanceHolder67.Invoke(ValidatorHolder.Invoke(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
        }

        /// <summary>
        /// Returns true when at least one of up to three ChkFields keys is checked. The keys are
        /// tried in order and the first checked one returns at once.
        /// </summary>
        bool IsSelected(string Fd1, string Fd2 , string Fd3)
        {
            // A key for which Functions.NoText is true is skipped before ChkFields is indexed, so
            // callers can pass empty strings for unused slots, and three such keys give false.
            if (!Functions.NoText(Fd1) && ChkFields[Fd1].Checked)
                return true;
            else if (!Functions.NoText(Fd2) && ChkFields[Fd2].Checked)
                return true;
            else if (!Functions.NoText(Fd3) && ChkFields[Fd3].Checked)
                return true; 
            else 
                return false;
        }

        /// <summary>
        /// Chains twenty-one fields through AppendField, each call passing the fragment, the title
        /// and the ChkFields key in that order; some calls use one string-table entry for both the
        /// title and the key. When forTenderString is false, every field adds text whether checked
        /// or not. When it is true, only checked fields add text.
        /// </summary>
        string BuildReportBody(bool forTenderString)
        {
            // The 5004 fragment, which is also the separator used in AppendFieldValue, sits
            // between the two opening fragments only outside tender mode.
            string sl = StringTable.StringTable.GetString2(392176) + (forTenderString ? "" : StringTable.StringTable.GetString2(5004)) + StringTable.StringTable.GetString2(1024878);
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025320), StringTable.StringTable.GetString2(1025346), StringTable.StringTable.GetString2(58828));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025370), StringTable.StringTable.GetString2(1025394), StringTable.StringTable.GetString2(76654));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025418), StringTable.StringTable.GetString2(1023536), StringTable.StringTable.GetString2(1023536));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(560044), StringTable.StringTable.GetString2(1025452), StringTable.StringTable.GetString2(45230));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025470), StringTable.StringTable.GetString2(25270), StringTable.StringTable.GetString2(25270));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(286274), StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(25270));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025498), StringTable.StringTable.GetString2(90522), StringTable.StringTable.GetString2(90522));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025516), StringTable.StringTable.GetString2(1025548), StringTable.StringTable.GetString2(25644));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(297830), StringTable.StringTable.GetString2(527918), StringTable.StringTable.GetString2(30210));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025570), StringTable.StringTable.GetString2(527798), StringTable.StringTable.GetString2(36596));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(297880), StringTable.StringTable.GetString2(527674), StringTable.StringTable.GetString2(36484));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025600), StringTable.StringTable.GetString2(29916), StringTable.StringTable.GetString2(31742));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025618), StringTable.StringTable.GetString2(1023592), StringTable.StringTable.GetString2(1023592));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025644), StringTable.StringTable.GetString2(138472), StringTable.StringTable.GetString2(138472));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(385202), StringTable.StringTable.GetString2(978346), StringTable.StringTable.GetString2(11760));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(385230), StringTable.StringTable.GetString2(978374), StringTable.StringTable.GetString2(30010));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(385258), StringTable.StringTable.GetString2(978402), StringTable.StringTable.GetString2(30060));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(385286), StringTable.StringTable.GetString2(978430), StringTable.StringTable.GetString2(30110));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(385314), StringTable.StringTable.GetString2(978458), StringTable.StringTable.GetString2(30160));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025668), StringTable.StringTable.GetString2(29764), StringTable.StringTable.GetString2(145942));
            sl = this.AppendField(sl, forTenderString, StringTable.StringTable.GetString2(1025696), StringTable.StringTable.GetString2(32436), StringTable.StringTable.GetString2(12554));
            // The tender prefix goes in front only when the joined fields have text, so a tender
            // string with no checked fields comes back without it.
            if (forTenderString && !Functions.NoText(sl)) sl = StringTable.StringTable.GetString2(562600) + sl;
            return sl;
        }

        /// <summary>
        /// Single-key form: both extra keys are empty, so IsSelected looks at fieldName alone.
        /// </summary>
        string AppendField(string sl, bool forTenderStr, string fieldEquation, string fieldTitle, string fieldName)
        {
            return AppendFieldValue(sl, forTenderStr, fieldEquation, fieldTitle, fieldName, "", "");
        }

        /// <summary>
        /// Two-key form: the field counts as selected when either fieldName or field1 is checked.
        /// </summary>
        string AppendFieldPair(string sl, bool forTenderStr, string fieldEquation, string fieldTitle, string fieldName, string field1)
        {
            return AppendFieldValue(sl, forTenderStr, fieldEquation, fieldTitle, fieldName, field1, "");
        }

        /// <summary>
        /// Appends one field to allFields and returns the new string; allFields is never changed in
        /// place by the caller's variable, so each call's result must be assigned back.
        /// </summary>
        string AppendFieldValue(string allFields, bool forTender, string fieldEquation, string fieldTitle, string fieldName, string field1, string field2)
        {
            // An unchecked field adds nothing in tender mode, while outside it the field appends
            // the 821844 fragment and its title. Either way the non-tender string keeps one entry
            // per field in call order.
            if (IsSelected(fieldName, field1, field2))
            {
                if (forTender)
                {
                    // In tender mode the separator goes only between entries, never before the
                    // first: for checked fields A then B, starting from empty text gives A, then
                    // A, separator, B.
                    if (!Functions.NoText(allFields)) allFields = allFields + StringTable.StringTable.GetString2(5004);
                    allFields = allFields + fieldEquation;
                }
                else
                {
                    // Outside tender mode the separator is always put in front, even for the first
                    // field, and the 8656 fragment joins the field's fragment to its title.
                    string tmp = allFields;
                    allFields = tmp + StringTable.StringTable.GetString2(5004) + fieldEquation + StringTable.StringTable.GetString2(8656) + fieldTitle;
                }
            }
            else if (!forTender) allFields = allFields + StringTable.StringTable.GetString2(821844) + fieldTitle;
            return allFields;
        }

        /// <summary>
        /// Builds the whole document in one pass and returns it. The reader loop runs first, then
        /// the array below is filled left to right, which is the order in which GetFieldHeader,
        /// BuildColumnDefinitions and BuildFilterCriteria are called.
        /// </summary>
        string BuildReportDocument()
        {
            string sl = StringTable.StringTable.GetString2(1025730);
            // fromClause and tcn start empty, so after the branches each holds exactly the one
            // fragment chosen.
            string fromClause = "";
            string tcn = "";
            // Two indexer flags pick one fragment for both fromClause and tcn. Both set, or
            // neither set, gives the 1025758 fragment. Only the 1024528 flag gives 1025784, and
            // only the 1024624 flag gives 1025810.
            if (this[StringTable.StringTable.GetString2(1024528)] && this[StringTable.StringTable.GetString2(1024624)])
            {
                fromClause = fromClause + StringTable.StringTable.GetString2(1025758);
                tcn = StringTable.StringTable.GetString2(1025758);
            }
            else if (this[StringTable.StringTable.GetString2(1024528)])
            {
                fromClause = fromClause + StringTable.StringTable.GetString2(1025784);
                tcn = StringTable.StringTable.GetString2(1025784);
            }
            else if (this[StringTable.StringTable.GetString2(1024624)])
            {
                fromClause = fromClause + StringTable.StringTable.GetString2(1025810);
                tcn = StringTable.StringTable.GetString2(1025810);
            }
            else
            {
                fromClause = fromClause + StringTable.StringTable.GetString2(1025758);
                tcn = StringTable.StringTable.GetString2(1025758);
            }

            // fromClause is wrapped only after the choice, so tcn keeps the bare fragment while sl
            // and the document get the wrapped one. sl therefore ends with the 8254 fragment
            // twice, once inside fromClause and once after it.
            fromClause = StringTable.StringTable.GetString2(1025836) + fromClause + StringTable.StringTable.GetString2(8254);
            sl = sl + StringTable.StringTable.GetString2(1025900) + fromClause + StringTable.StringTable.GetString2(8254);
            // A third indexer flag adds one more fragment to sl.
            if (this[StringTable.StringTable.GetString2(1024718)]) sl = sl + StringTable.StringTable.GetString2(1025908);

            string rows = "";
            // Each record read adds one entry built from its 5704 field and from its 24382 field
            // passed through Term, joined by fixed fragments, so rows keeps the reader's order.
            TBReader reader = Functions.GetTBReader(StringTable.StringTable.GetString2(421012), DataAccessingType.ReadOnly);
            while (reader.Read())
            {
                string previous = rows;
                rows = previous + StringTable.StringTable.GetString2(1025954) + reader.GetString(StringTable.StringTable.GetString2(5704)) + StringTable.StringTable.GetString2(1025970) + Term(reader.GetString(StringTable.StringTable.GetString2(24382))) + StringTable.StringTable.GetString2(1378);
            }
            // The wrapper is added even when the reader returned no records. Two of its pieces
            // depend on ProgramLanguage.IsSecondLang.
            rows = StringTable.StringTable.GetString2(1025990) + rows + StringTable.StringTable.GetString2(1026036)
                + (ProgramLanguage.IsSecondLang ? StringTable.StringTable.GetString2(1026156) : StringTable.StringTable.GetString2(1026086))
                + StringTable.StringTable.GetString2(1026226)
                + (ProgramLanguage.IsSecondLang ? StringTable.StringTable.GetString2(1026322) : StringTable.StringTable.GetString2(1026258))
                + StringTable.StringTable.GetString2(1026386);

            // The order of the elements matters, because each value is placed right after the
            // fragment before it. The first six GetFieldHeader calls pass true and the next
            // fourteen pass false. CurrencySearch2.Value and AmountField.Value alternate eight
            // times each, tcn appears four times, and BuildFilterCriteria comes just before the
            // closing fragment. string.Concat calls ToString on each element and treats a null
            // element as empty.
            string document = string.Concat(new object[]
            {
                StringTable.StringTable.GetString2(1028530), rows,
                StringTable.StringTable.GetString2(1029748), GetFieldHeader(StringTable.StringTable.GetString2(1023680), true),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1024036), true),
                StringTable.StringTable.GetString2(1029902), GetFieldHeader(StringTable.StringTable.GetString2(1023704), true),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1024062), true),
                StringTable.StringTable.GetString2(1029902), GetFieldHeader(StringTable.StringTable.GetString2(1024398), true),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1024426), true),
                StringTable.StringTable.GetString2(1029902), GetFieldHeader(StringTable.StringTable.GetString2(1023610), false),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1023960), false),
                StringTable.StringTable.GetString2(1029902), GetFieldHeader(StringTable.StringTable.GetString2(1023624), false),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1023976), false),
                StringTable.StringTable.GetString2(1029902), GetFieldHeader(StringTable.StringTable.GetString2(1023648), false),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1024002), false),
                StringTable.StringTable.GetString2(1029902), GetFieldHeader(StringTable.StringTable.GetString2(1023738), false),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1024098), false),
                StringTable.StringTable.GetString2(1029902), GetFieldHeader(StringTable.StringTable.GetString2(1023770), false),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1024132), false),
                StringTable.StringTable.GetString2(1029902), GetFieldHeader(StringTable.StringTable.GetString2(1023796), false),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1024160), false),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1024180), false),
                StringTable.StringTable.GetString2(5004), GetFieldHeader(StringTable.StringTable.GetString2(1023814), false),
                StringTable.StringTable.GetString2(1029912), BuildColumnDefinitions(),
                StringTable.StringTable.GetString2(1034606), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(1034700), AmountField.Value,
                StringTable.StringTable.GetString2(1034790), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(1034890), AmountField.Value,
                StringTable.StringTable.GetString2(1034988), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(1035092), AmountField.Value,
                StringTable.StringTable.GetString2(1035202), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(1035312), AmountField.Value,
                StringTable.StringTable.GetString2(1035426), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(1035538), AmountField.Value,
                StringTable.StringTable.GetString2(1035640), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(1035746), AmountField.Value,
                StringTable.StringTable.GetString2(1035940), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(1036056), AmountField.Value,
                StringTable.StringTable.GetString2(1036226), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(1036336), AmountField.Value,
                StringTable.StringTable.GetString2(1036434), sl,
                StringTable.StringTable.GetString2(1036680), fromClause,
                StringTable.StringTable.GetString2(1036716), tcn,
                StringTable.StringTable.GetString2(1039132), tcn,
                StringTable.StringTable.GetString2(1039156), tcn,
                StringTable.StringTable.GetString2(1039254), tcn,
                StringTable.StringTable.GetString2(1039278), BuildFilterCriteria(),
                StringTable.StringTable.GetString2(1039778)
            });
            return document;
        }
    }
}
