/*
 * Builds the report form's setup: it clears the grid's column list and rebuilds it through a long
 * run of AddField calls, then hides the first column. It fills the CheckBoxes option list, first
 * from rows of a database table and then from a fixed set of choices. It creates two small
 * in-memory id/text tables for typeCombo and countCombo, and loads translated texts from a second
 * table into ValuePairs. Last, it registers two extra fields and sets the range of the two amount
 * inputs, so all these controls must already exist when BuildReportFields runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity : Inherits.FinalReport
    {
        private void BuildReportFields()
        {
            // Emptying the column collection first means a second call starts from a blank grid
            // rather than appending the same fields again.
            ReportGrid.Details.Columns.Clear();

            // Two AddField overloads appear below: one takes a string and a flag, the other takes
            // two strings, a flag and a display format. Where the same id is passed twice, as
            // here, both string arguments are the same text.
            AddField(Strings.GetString2(31606), Strings.GetString2(31606), true, DatabaseProperties.DateFormat);
            // The short overload gives no format argument, so any formatting comes from AddField's
            // own default.
            AddField(Strings.GetString2(12554), false);
            AddField(Strings.GetString2(30860), false);
            AddField(Strings.GetString2(12572), Strings.GetString2(302492), false);
            AddField(Strings.GetString2(12598), Strings.GetString2(180100), false);
            AddField(Strings.GetString2(420588), Strings.GetString2(420624), false);
            AddField(Strings.GetString2(33522), true);
            AddField(Strings.GetString2(420664), Strings.GetString2(89374), true);
            AddField(Strings.GetString2(420694), Strings.GetString2(420716), false);
            AddField(Strings.GetString2(25644), true);
            AddField(Strings.GetString2(49400), Strings.GetString2(49460), false);
            AddField(Strings.GetString2(49440), Strings.GetString2(49482), false);
            AddField(Strings.GetString2(381056), Strings.GetString2(420740), false);
            AddField(Strings.GetString2(146286), false);
            AddField(Strings.GetString2(26258), false);
            // Fields from here onward take DatabaseProperties.QuantityFormat, ValuesFormat or
            // RatioFormat, so the numeric display follows the database settings rather than a
            // fixed pattern.
            AddField(Strings.GetString2(22378), Strings.GetString2(22378), true, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(47912), Strings.GetString2(47912), false, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(284388), Strings.GetString2(284416), false, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(27558), Strings.GetString2(61658), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(284572), Strings.GetString2(90340), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(427692), Strings.GetString2(1283152), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(79398), Strings.GetString2(79418), true, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(22416), Strings.GetString2(34040), true, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(978894), Strings.GetString2(766364), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(978960), Strings.GetString2(766394), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(1283208), Strings.GetString2(766418), false, DatabaseProperties.ValuesFormat);
            // These two fields use RatioFormat instead of the values format applied to the fields
            // around them.
            AddField(Strings.GetString2(21970), Strings.GetString2(79260), false, DatabaseProperties.RatioFormat);
            AddField(Strings.GetString2(22000), Strings.GetString2(79324), false, DatabaseProperties.RatioFormat);
            AddField(Strings.GetString2(766482), Strings.GetString2(766514), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(1283226), Strings.GetString2(766664), true);
            AddField(Strings.GetString2(31742), false);
            AddField(Strings.GetString2(190856), Strings.GetString2(381086), false);
            AddField(Strings.GetString2(190878), Strings.GetString2(381110), false);
            AddField(Strings.GetString2(29954), Strings.GetString2(61816), false);
            AddField(Strings.GetString2(90058), false);
            AddField(Strings.GetString2(1283248), Strings.GetString2(32542), false);
            AddField(Strings.GetString2(284868), Strings.GetString2(79648), false);
            AddField(Strings.GetString2(284896), Strings.GetString2(79708), false);
            AddField(Strings.GetString2(27520), Strings.GetString2(79756), false, DatabaseProperties.ValuesFormat);
            AddField(Strings.GetString2(11838), Strings.GetString2(79440), false, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(30314), Strings.GetString2(30314), false, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(30330), Strings.GetString2(30330), false, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(30344), Strings.GetString2(30344), false, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(380986), Strings.GetString2(381008), false);
            AddField(Strings.GetString2(45230), Strings.GetString2(381032), false);
            AddField(Strings.GetString2(1283280), Strings.GetString2(32698), false);
            AddField(Strings.GetString2(302734), Strings.GetString2(302766), false);
            AddField(Strings.GetString2(302802), Strings.GetString2(302834), false);
            AddField(Strings.GetString2(36596), Strings.GetString2(36596), false);
            AddField(Strings.GetString2(302870), Strings.GetString2(302896), false);
            AddField(Strings.GetString2(182958), Strings.GetString2(182984), false);
            AddField(Strings.GetString2(36484), Strings.GetString2(36484), false);
            AddField(Strings.GetString2(302924), Strings.GetString2(302948), false);
            AddField(Strings.GetString2(302974), Strings.GetString2(183124), false);
            AddField(Strings.GetString2(25270), Strings.GetString2(31426), false);
            AddField(Strings.GetString2(502740), Strings.GetString2(502740), false);
            AddField(Strings.GetString2(32190), Strings.GetString2(32144), false);
            AddField(Strings.GetString2(32044), Strings.GetString2(31998), false);
            AddField(Strings.GetString2(163362), Strings.GetString2(163316), false);
            AddField(Strings.GetString2(163216), Strings.GetString2(163170), false);
            AddField(Strings.GetString2(1283312), Strings.GetString2(60344), false);
            AddField(Strings.GetString2(1283342), Strings.GetString2(60188), false);
            AddField(Strings.GetString2(1283372), Strings.GetString2(60032), false);
            AddField(Strings.GetString2(1283402), Strings.GetString2(59876), false);
            AddField(Strings.GetString2(1283432), Strings.GetString2(59720), false);
            // These fields take DateFormat, as the first field does.
            AddField(Strings.GetString2(30260), Strings.GetString2(61904), false, DatabaseProperties.DateFormat);
            AddField(Strings.GetString2(30284), Strings.GetString2(79554), false, DatabaseProperties.DateFormat);
            AddField(Strings.GetString2(61930), Strings.GetString2(61952), false);
            AddField(Strings.GetString2(61976), false);
            AddField(Strings.GetString2(62002), false);
            AddField(Strings.GetString2(62028), false);
            AddField(Strings.GetString2(62054), false);
            AddField(Strings.GetString2(62080), false);
            // The format for this field comes from the string table, not from DatabaseProperties.
            AddField(Strings.GetString2(301268), Strings.GetString2(301268), false, Strings.GetString2(829212));
            AddField(Strings.GetString2(146304), false);
            AddField(Strings.GetString2(146352), false);
            AddField(Strings.GetString2(173422), false);
            AddField(Strings.GetString2(173546), false);
            AddField(Strings.GetString2(31484), Strings.GetString2(50182), false);
            AddField(Strings.GetString2(285020), Strings.GetString2(149100), false);
            AddField(Strings.GetString2(285052), Strings.GetString2(149136), false);
            AddField(Strings.GetString2(285084), Strings.GetString2(149172), false);
            AddField(Strings.GetString2(285116), Strings.GetString2(149208), false);
            AddField(Strings.GetString2(285148), Strings.GetString2(149244), false);
            AddField(Strings.GetString2(1283462), Strings.GetString2(149304), false);
            AddField(Strings.GetString2(1283494), Strings.GetString2(149364), false);
            AddField(Strings.GetString2(1283526), Strings.GetString2(149424), false);
            AddField(Strings.GetString2(1283558), Strings.GetString2(149484), false);
            AddField(Strings.GetString2(79798), Strings.GetString2(79822), false);

            // Index 0 points at the first field added after the Clear above, as long as AddField
            // appends in call order. Adding or reordering the first AddField call therefore
            // changes which column is hidden.
            ReportGrid.Details.Columns[0].Visible = false;

            // The table is read with DataAccessingType.Direct, while the amount maximum further
            // down uses Cached.
            var dTable = Functions.GetTable(Strings.GetString2(24292), DataAccessingType.Direct);

            // Each row adds one choice. The first argument is the row's value with a fixed
            // substring removed, the second is the unaltered value between two fixed strings, and
            // the flag is true for every row.
            foreach (DataRow dRow in dTable.Rows)
                CheckBoxes.AddChoice(dRow[Strings.GetString2(24382)].ToString().Replace(Strings.GetString2(8186), ""), Strings.GetString2(285268) + dRow[Strings.GetString2(24382)].ToString() + Strings.GetString2(285282), true);

            // These choices have fixed keys, which follow the rows added from the database. Some
            // captions go through Translator.Term or Term, and others are passed as raw table
            // strings.
            CheckBoxes.AddChoice(Strings.GetString2(129028), Translator.Term(Strings.GetString2(382268)), true);
            CheckBoxes.AddChoice(Strings.GetString2(129650), Translator.Term(Strings.GetString2(382306)), false);
            // The caption is built by concatenation: a translated term, a separator, a second
            // translated term and a closing string. The boolean sits in the second position here,
            // which is a different overload from the calls around it.
            CheckBoxes.AddChoice(Strings.GetString2(129608), false, string.Concat(Term(Strings.GetString2(382348)), Strings.GetString2(15652), Term(Strings.GetString2(36914)), Strings.GetString2(15662)));
            CheckBoxes.AddChoice(Strings.GetString2(129562), false, string.Concat(Term(Strings.GetString2(382348)), Strings.GetString2(15652), Term(Strings.GetString2(62836)), Strings.GetString2(15662)));
            // The same id serves as the choice key and as the setting name, so this option's
            // initial flag follows the stored general property instead of a literal.
            CheckBoxes.AddChoice(Strings.GetString2(129522), Strings.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(129522)));
            CheckBoxes.AddChoice(Strings.GetString2(285412), Strings.GetString2(285446), true);
            CheckBoxes.AddChoice(Strings.GetString2(285298), Strings.GetString2(285336), true);
            CheckBoxes.AddChoice(Strings.GetString2(285846), Strings.GetString2(285914), false);
            CheckBoxes.AddChoice(Strings.GetString2(130946), Strings.GetString2(381502), true);
            CheckBoxes.AddChoice(Strings.GetString2(130980), Strings.GetString2(381538), true);
            CheckBoxes.AddChoice(Strings.GetString2(285992), Strings.GetString2(286022), true);
            CheckBoxes.AddChoice(Strings.GetString2(1283590), Strings.GetString2(376774), true);
            CheckBoxes.AddChoice(Strings.GetString2(1283616), Strings.GetString2(1283660), false);
            CheckBoxes.AddChoice(Strings.GetString2(767078), Strings.GetString2(92778), false);

            // This is an in-memory id/text table: an int column and a string column, with ids 0 to
            // 3 paired to translated labels.
            DataTable dTable2 = new DataTable();

            dTable2.Columns.Add(Strings.GetString2(382176), typeof(int));
            dTable2.Columns.Add(Strings.GetString2(174788), typeof(string));

            dTable2.Rows.Add(0, Translator.Term(Strings.GetString2(420982)));
            dTable2.Rows.Add(1, Translator.Term(Strings.GetString2(78946)));
            dTable2.Rows.Add(2, Translator.Term(Strings.GetString2(78970)));
            dTable2.Rows.Add(3, Translator.Term(Strings.GetString2(78996)));

            // The string column is passed before the int column, so LoadTable receives the text
            // column first and the id column second.
            typeCombo.LoadTable(dTable2, Strings.GetString2(174788), Strings.GetString2(382176));

            // This table reuses the text column name of the one above but has a different id
            // column, and its ids are 0, 1 and -1. The row with -1 is third, so list position and
            // value differ for it.
            DataTable dTable3 = new DataTable();

            dTable3.Columns.Add(Strings.GetString2(5704), typeof(int));
            dTable3.Columns.Add(Strings.GetString2(174788), typeof(string));

            dTable3.Rows.Add(0, Translator.Term(Strings.GetString2(12122)));
            dTable3.Rows.Add(1, Translator.Term(Strings.GetString2(1283712)));
            dTable3.Rows.Add(-1, Translator.Term(Strings.GetString2(1283784)));

            // Binding the DataTable directly makes the combo's items follow the row order, and
            // ValueMember and DisplayMember select the int and text columns.
            countCombo.DataSource = dTable3;
            countCombo.ValueMember = Strings.GetString2(5704);
            countCombo.DisplayMember = Strings.GetString2(174788);
            // Index 0 is the first row, so the combo starts on value 0.
            countCombo.SelectedIndex = 0;

            // The dTable variable is reused for a second query, and its earlier rows are no longer
            // needed once the choice loop above has run.
            dTable = Functions.GetTable(Strings.GetString2(421012), DataAccessingType.Direct);

            // The key is the id column converted with ToString, and the value is the translated
            // text of the other column. Because the dictionary indexer is assigned, a repeated id
            // overwrites the earlier entry instead of throwing, and zero rows leave ValuePairs
            // unchanged.
            for (int i = 0; i < dTable.Rows.Count; i++)
                ValuePairs[dTable.Rows[i][Strings.GetString2(5704)].ToString()] = Translator.Term(dTable.Rows[i][Strings.GetString2(24382)].ToString());

            #region Prefixes
            // Two extra fields are registered, each with a pair of table strings.
            AddExtraField(Strings.GetString2(286226), Strings.GetString2(767138));
            AddExtraField(Strings.GetString2(380542), Strings.GetString2(286242));
            #endregion

            // The chained assignment gives both inputs the same lower bound of 0.
            FirstAmount.Minimum = SecondAmount.Minimum = 0;
            // The upper bound is a cached numeric setting cast to int, so any fractional part is
            // dropped. For example, 99.9 becomes 99 and both inputs share that maximum.
            FirstAmount.Maximum = SecondAmount.Maximum = (int)Functions.GetNumber(Strings.GetString2(1283856), DataAccessingType.Cached);
        }
    }
}
