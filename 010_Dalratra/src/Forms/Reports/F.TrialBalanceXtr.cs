/*
 * Registers the fields, option choices and level limits of a report form derived from FinalReport,
 * and turns the state of its field checkboxes into condition text. BuildFieldLayout sets up the
 * form: it adds the report fields and choices, hooks the two ItemChecked handlers, reads one
 * database row to bound two numeric controls, and adds extra report properties. BuildFieldFilter
 * and BuildAllFilters later read the same ChkFields entries, four fixed keys plus five numbered
 * ones, and append one string-table fragment for each checked entry. The two builders also share
 * ShowDetails as a switch, and BuildAllFilters gets each fragment from BuildCheckedClause.
 */
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;

using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;

using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : FinalReport
    {

        /// <summary>
        /// Every label and key here comes from StringTable.GetString2, so a field is identified
        /// only by the ids passed in each call, and changing an id changes which text the field is
        /// known by.
        /// </summary>
        private void BuildFieldLayout()
        {
            SlotHolderV.Apply(ReportGrid.Header, false, SlotHolderV.Visible);

            //--------------------------------------
            //reports list - fields to display
            //--------------------------------------
            AddField(StringTable.StringTable.GetString2(12554), StringTable.StringTable.GetString2(12554), true);
            // AddField receives two string-table texts and a flag; the flag is true for some
            // fields and false for others, and the first and second ids are sometimes the same.
            AddField(StringTable.StringTable.GetString2(12572), StringTable.StringTable.GetString2(302492), false);
            AddField(StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(180100), false);
            // From here most fields pass a fourth argument, a display format, which is
            // DatabaseProperties.ValuesFormat in all but one call.
            AddField(StringTable.StringTable.GetString2(1256448), StringTable.StringTable.GetString2(1256478), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256510), StringTable.StringTable.GetString2(1256542), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256576), StringTable.StringTable.GetString2(1256620), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256668), StringTable.StringTable.GetString2(1256714), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(12478), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(12514), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(33276), StringTable.StringTable.GetString2(33276), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(176228), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(176284), false, DatabaseProperties.ValuesFormat);
            // The only field given DatabaseProperties.DateFormat instead of ValuesFormat.
            AddField(StringTable.StringTable.GetString2(189714), StringTable.StringTable.GetString2(189846), false, DatabaseProperties.DateFormat);
            AddField(StringTable.StringTable.GetString2(189748), StringTable.StringTable.GetString2(189884), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(899734), StringTable.StringTable.GetString2(899762), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(899792), StringTable.StringTable.GetString2(899822), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256764), StringTable.StringTable.GetString2(1256800), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256840), StringTable.StringTable.GetString2(1256878), false, DatabaseProperties.ValuesFormat);
            // Uses the shorter overload with a single string-table text and the flag, with no
            // second text and no format.
            AddField(StringTable.StringTable.GetString2(30860), false);
            AddField(StringTable.StringTable.GetString2(1256920), StringTable.StringTable.GetString2(1256962), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1257008), StringTable.StringTable.GetString2(1257052), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(899854), StringTable.StringTable.GetString2(899880), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(19232), StringTable.StringTable.GetString2(19254), false);
            AddField(StringTable.StringTable.GetString2(180420), StringTable.StringTable.GetString2(180452), false);
            // These four ids are the same ones BuildFieldFilter and BuildAllFilters look up in
            // ChkFields, so the ids here and there have to stay in step.
            AddField(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false);
            AddField(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false);
            AddField(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false);
            AddField(StringTable.StringTable.GetString2(33522), StringTable.StringTable.GetString2(33522), false);
            AddField(StringTable.StringTable.GetString2(169074), StringTable.StringTable.GetString2(65976), false);
            AddField(StringTable.StringTable.GetString2(302520), StringTable.StringTable.GetString2(302558), false);
            AddField(StringTable.StringTable.GetString2(302600), StringTable.StringTable.GetString2(302638), false);
            AddField(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(302998), false);
            AddField(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(303046), false);
            AddField(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(303126), false);
            AddField(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(303206), false);
            AddField(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(303286), false);

            // Each choice takes a key text, a second text and its starting checked state; of the
            // fixed states, only the first and fourth choices start checked.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(899908), StringTable.StringTable.GetString2(899942), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(778054), StringTable.StringTable.GetString2(778094), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(700672), StringTable.StringTable.GetString2(700710), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(235720), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(235762), false);
            // This starting state is not fixed: it is read from
            // DatabaseProperties.GeneralProperties under the same string-table key that names the
            // choice.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(129522)));
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(700588), StringTable.StringTable.GetString2(700628), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(631904), StringTable.StringTable.GetString2(631946), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1016048), StringTable.StringTable.GetString2(1257100), false);

            (CheckBoxes).ItemChecked += OnDetailsItemChecked;

            ChkFields.ItemChecked += OnAccountItemChecked;

            ReportGrid.AutoPrepareGroups = false;

            // Calling the details handler directly once, after it is subscribed, applies the
            // starting choice states without waiting for a click, so the handler has to accept a
            // null sender and null event args.
            OnDetailsItemChecked(null, null);

            InstanceHolder67.Invoke(ReportGrid, false, InstanceHolder67.Slot04);

            //------------------------
            // Controls
            //------------------------
            Dalratra.Classes.TBReader d = Functions.GetTBReader(StringTable.StringTable.GetString2(1257144), DataAccessingType.DataBase);
            // Only the first row of the reader is used; when the query returns no row, both
            // numeric controls are hidden instead of being bounded.
            if (d.Read())
            {
                // The int from GetInt widens implicitly to decimal, so a stored 4 becomes 4m and
                // is then passed as the limit for both controls.
                decimal maxLevel = d.GetInt(StringTable.StringTable.GetString2(1257304));
                ScoreBoard.Invoke(MaxLevelNumeric, maxLevel, ScoreBoard.Maximum);
                ScoreBoard.Invoke(AmountNumeric, maxLevel, ScoreBoard.Maximum);

                // After the limit is passed with ScoreBoard.Maximum, both controls get 0m with
                // ScoreBoard.Value, so they start at zero whatever the stored level is.
                ScoreBoard.Invoke(MaxLevelNumeric, 0m, ScoreBoard.Value);
                ScoreBoard.Invoke(AmountNumeric, 0m, ScoreBoard.Value);
            }
            else
            {
                AmountNumeric.Visible = MaxLevelNumeric.Visible = false;
            }
            //--------------------------------------
            // report properties 
            //--------------------------------------
            AddExtraField(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(12554));
            // The first of these three extra properties reuses id 12554 as its second text, the
            // same id as the first report field.
            AddExtraField(StringTable.StringTable.GetString2(380542), StringTable.StringTable.GetString2(117932));
            AddExtraField(StringTable.StringTable.GetString2(380558), StringTable.StringTable.GetString2(118146));
        }


        /// <summary>
        /// Builds condition text around targetText from checked ChkFields entries and ShowDetails,
        /// appending in a fixed order: the four fixed keys, then the five numbered keys, then
        /// details. cc changes only the first three fragments: when Functions.NoText(cc) is true,
        /// two pieces wrap targetText; otherwise a three-piece form also embeds cc. With only the
        /// first key checked and cc empty, the result is piece A + targetText + piece B; with
        /// nothing checked and ShowDetails false, it is the empty string.
        /// </summary>
        private string BuildFieldFilter(string targetText, string cc)
        {
            string condition = "";
            // The bool returned by WorkbookHolder.MoveNext for the entry and
            // WorkbookHolder.Checked decides whether the entry contributes; every later check uses
            // the same call pattern.
            if (WorkbookHolder.MoveNext(ChkFields[StringTable.StringTable.GetString2(30210)], WorkbookHolder.Checked))
            {
                if (Functions.NoText(cc))
                    condition = condition + StringTable.StringTable.GetString2(1257326) + targetText + StringTable.StringTable.GetString2(1257376);
                else
                    condition = condition + StringTable.StringTable.GetString2(1257436) + targetText + StringTable.StringTable.GetString2(1257500) + cc + StringTable.StringTable.GetString2(1257528);
            }

            if (WorkbookHolder.MoveNext(ChkFields[StringTable.StringTable.GetString2(36596)], WorkbookHolder.Checked))
            {
                if (Functions.NoText(cc))
                    condition = condition + StringTable.StringTable.GetString2(1257590) + targetText + StringTable.StringTable.GetString2(1257640);
                else
                    condition = condition + StringTable.StringTable.GetString2(1257694) + targetText + StringTable.StringTable.GetString2(1257758) + cc + StringTable.StringTable.GetString2(1257780);
            }

            if (WorkbookHolder.MoveNext(ChkFields[StringTable.StringTable.GetString2(36484)], WorkbookHolder.Checked))
            {
                if (Functions.NoText(cc))
                    condition = condition + StringTable.StringTable.GetString2(1257836) + targetText + StringTable.StringTable.GetString2(1257886);
                else
                    condition = condition + StringTable.StringTable.GetString2(1257938) + targetText + StringTable.StringTable.GetString2(1258002) + cc + StringTable.StringTable.GetString2(1258022);
            }

            // Unlike the three checks above, this entry ignores cc and has one form only.
            if (WorkbookHolder.MoveNext(ChkFields[StringTable.StringTable.GetString2(33522)], WorkbookHolder.Checked))
            {
                condition = condition + StringTable.StringTable.GetString2(1258076) + targetText + StringTable.StringTable.GetString2(1258126);
            }

            // i takes the values 1 to 5, because the bound 6 is exclusive.
            int i = 1;
            for (; i < 6; i++)
            {
                // block1 appends i in plain form while block2 formats i with a string-table
                // pattern, so the two can differ for the same i; block2 is also the ChkFields key
                // that is checked.
                string block1 = StringTable.StringTable.GetString2(199596) + i.ToString();
                string block2 = StringTable.StringTable.GetString2(5798) + i.ToString(StringTable.StringTable.GetString2(45252));
                if (WorkbookHolder.MoveNext(ChkFields[block2], WorkbookHolder.Checked))
                {
                    // The fragment uses block1 twice and targetText and block2 once each, so a
                    // change to either name changes the text in two or three places.
                    condition = condition + StringTable.StringTable.GetString2(1258186) + block1 + StringTable.StringTable.GetString2(8402) + targetText + StringTable.StringTable.GetString2(8414) + block2 + StringTable.StringTable.GetString2(8420) + block1 + StringTable.StringTable.GetString2(553916);
                }
            }

            // ShowDetails is tested after the numbered entries, so when set its fragment is always
            // the last part of the text.
            if (ShowDetails)
                condition = condition + StringTable.StringTable.GetString2(1258230) + targetText + StringTable.StringTable.GetString2(1258286);
            return condition;
        }

        #region Functions
        /// <summary>
        /// Returns five fixed string-table pieces with field placed between them four times, or an
        /// empty string when isChecked is false, so callers can concatenate the result without
        /// testing it first.
        /// </summary>
        private string BuildCheckedClause(string field, bool isChecked)
        {
            if (isChecked)
                return StringTable.StringTable.GetString2(1258344) + field + StringTable.StringTable.GetString2(418084) + field + StringTable.StringTable.GetString2(1258368)
                    + field + StringTable.StringTable.GetString2(1258384) + field + StringTable.StringTable.GetString2(1258416);
            else
                return "";
        }
        /// <summary>
        /// Checks the same ChkFields keys as BuildFieldFilter, but it takes no target text or cc
        /// and builds each fragment from a separate field name through BuildCheckedClause; the
        /// names passed are different ids from the keys that are checked.
        /// </summary>
        private string BuildAllFilters()
        {
            string condition = "";
            condition = condition + BuildCheckedClause(StringTable.StringTable.GetString2(527918), WorkbookHolder.MoveNext(ChkFields[StringTable.StringTable.GetString2(30210)], WorkbookHolder.Checked));
            condition = condition + BuildCheckedClause(StringTable.StringTable.GetString2(527798), WorkbookHolder.MoveNext(ChkFields[StringTable.StringTable.GetString2(36596)], WorkbookHolder.Checked));
            condition = condition + BuildCheckedClause(StringTable.StringTable.GetString2(527674), WorkbookHolder.MoveNext(ChkFields[StringTable.StringTable.GetString2(36484)], WorkbookHolder.Checked));
            condition = condition + BuildCheckedClause(StringTable.StringTable.GetString2(1058758), WorkbookHolder.MoveNext(ChkFields[StringTable.StringTable.GetString2(33522)], WorkbookHolder.Checked));
            // Here ShowDetails is fifth, before the numbered entries, whereas BuildFieldFilter
            // appends its details fragment last, so the two results are ordered differently.
            condition = condition + BuildCheckedClause(StringTable.StringTable.GetString2(65942), ShowDetails);

            int i = 1;
            for (; i < 6; i++)
            {
                // block2 is only the ChkFields key; the field passed below is the same text built
                // again with one more string-table suffix, so for i = 2 it is block2 followed by
                // that suffix.
                string block2 = StringTable.StringTable.GetString2(5798) + i.ToString(StringTable.StringTable.GetString2(45252));

                condition = condition + BuildCheckedClause(StringTable.StringTable.GetString2(5798) + i.ToString(StringTable.StringTable.GetString2(45252)) + StringTable.StringTable.GetString2(5704), WorkbookHolder.MoveNext(ChkFields[block2], WorkbookHolder.Checked));
            }

            // Empty when no entry is checked and ShowDetails is false, because BuildCheckedClause
            // then adds nothing.
            return condition;
        }
        #endregion
    }
}
