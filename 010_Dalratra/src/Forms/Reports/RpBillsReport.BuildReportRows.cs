/*
 * Sets up the report's columns and check-box choices in one straight run of calls. Every label and
 * expression text comes from StringTable.GetString2 by number, and many expressions are built by
 * joining Term(...) pieces with fixed separators. The column calls run first in three tiers: a
 * plain run, then three blocks that each grow from one leading entry. Seven fixed choices follow,
 * then one more choice for each row of a lookup table. While adding those row choices, the method
 * also refills the fieldSpecs field in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class RpBillsReport : FinalReport
    {

        /// <summary>
        /// Takes no parameters and returns nothing, so all it produces lands in the state kept by
        /// AddColumn, AddColumnWithFormat, RegisterColumn and CheckBoxes, and in fieldSpecs. The
        /// only part that depends on data is the final loop, whose length follows the row count of
        /// the table it reads.
        /// </summary>
        private void BuildReportRows()
        {
            // Assigned only once, by the read near the end; none of the column or choice calls use
            // it.
            DataTable table;
            // Each AddColumn call passes two texts and a flag. In the plain run down to the first
            // block, only this first call passes true; every other call passes false.
            AddColumn(StringTable.StringTable.GetString2(58828), StringTable.StringTable.GetString2(502740), true);
            AddColumn(StringTable.StringTable.GetString2(76654), StringTable.StringTable.GetString2(76266), false);
            AddColumn(StringTable.StringTable.GetString2(1023536), StringTable.StringTable.GetString2(32830), false);
            AddColumn(StringTable.StringTable.GetString2(380986), StringTable.StringTable.GetString2(381008), false);
            AddColumn(StringTable.StringTable.GetString2(45230), StringTable.StringTable.GetString2(381032), false);
            AddColumn(StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(33522), false);
            AddColumn(StringTable.StringTable.GetString2(978190), StringTable.StringTable.GetString2(74226), false);
            AddColumn(StringTable.StringTable.GetString2(978222), StringTable.StringTable.GetString2(215904), false);
            AddColumn(StringTable.StringTable.GetString2(1023566), StringTable.StringTable.GetString2(346150), false);
            AddColumn(StringTable.StringTable.GetString2(49400), StringTable.StringTable.GetString2(49460), false);
            AddColumn(StringTable.StringTable.GetString2(49440), StringTable.StringTable.GetString2(49482), false);
            // Both texts come from the same entry, so the two arguments are identical here.
            AddColumn(StringTable.StringTable.GetString2(25644), StringTable.StringTable.GetString2(25644), false);
            AddColumn(StringTable.StringTable.GetString2(302734), StringTable.StringTable.GetString2(302766), false);
            AddColumn(StringTable.StringTable.GetString2(302802), StringTable.StringTable.GetString2(302834), false);
            AddColumn(StringTable.StringTable.GetString2(12572), StringTable.StringTable.GetString2(302492), false);
            AddColumn(StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(180100), false);
            AddColumn(StringTable.StringTable.GetString2(302870), StringTable.StringTable.GetString2(302896), false);
            AddColumn(StringTable.StringTable.GetString2(182958), StringTable.StringTable.GetString2(182984), false);
            AddColumn(StringTable.StringTable.GetString2(302924), StringTable.StringTable.GetString2(302948), false);
            AddColumn(StringTable.StringTable.GetString2(302974), StringTable.StringTable.GetString2(183124), false);
            AddColumn(StringTable.StringTable.GetString2(190856), StringTable.StringTable.GetString2(381086), false);
            AddColumn(StringTable.StringTable.GetString2(190878), StringTable.StringTable.GetString2(381110), false);
            AddColumn(StringTable.StringTable.GetString2(1023592), StringTable.StringTable.GetString2(700500), false);
            // The only call in the plain run that takes a format, DatabaseProperties.DateFormat;
            // the calls around it pass none.
            AddColumnWithFormat(StringTable.StringTable.GetString2(138472), StringTable.StringTable.GetString2(138486), false, DatabaseProperties.DateFormat);
            AddColumn(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(60344), false);
            AddColumn(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(60188), false);
            AddColumn(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(60032), false);
            AddColumn(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(59876), false);
            AddColumn(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(59720), false);
            AddColumn(StringTable.StringTable.GetString2(978486), StringTable.StringTable.GetString2(220770), false);
            AddColumn(StringTable.StringTable.GetString2(978562), StringTable.StringTable.GetString2(220606), false);
            AddColumn(StringTable.StringTable.GetString2(978638), StringTable.StringTable.GetString2(350428), false);
            AddColumn(StringTable.StringTable.GetString2(978714), StringTable.StringTable.GetString2(350510), false);
            AddColumn(StringTable.StringTable.GetString2(978790), StringTable.StringTable.GetString2(350592), false);
            AddColumn(StringTable.StringTable.GetString2(218814), StringTable.StringTable.GetString2(149100), false);
            AddColumn(StringTable.StringTable.GetString2(218848), StringTable.StringTable.GetString2(149136), false);
            AddColumn(StringTable.StringTable.GetString2(218882), StringTable.StringTable.GetString2(149172), false);
            AddColumn(StringTable.StringTable.GetString2(218916), StringTable.StringTable.GetString2(149208), false);
            AddColumn(StringTable.StringTable.GetString2(218950), StringTable.StringTable.GetString2(149244), false);
            AddColumn(StringTable.StringTable.GetString2(25270), StringTable.StringTable.GetString2(31426), false);

            // Opens the first block. Its leading call passes true and the plain text of one entry.
            // Every later line in the block wraps that same entry in Term and joins it with other
            // Term pieces and separators. Changing the entry id therefore means changing it on
            // every line of the block.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023610), StringTable.StringTable.GetString2(65866), true, DatabaseProperties.QuantityFormat);
            // RegisterColumn takes the same four arguments as AddColumnWithFormat plus a trailing
            // false. The block's first three derived entries use it, all with QuantityFormat.
            RegisterColumn(StringTable.StringTable.GetString2(1023624), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(11890), Term(StringTable.StringTable.GetString2(61626))), false, DatabaseProperties.QuantityFormat, false);
            // Shape: Term(lead), separator, Term(second), separator, Term(third), closing piece.
            // The same shape recurs in the second block and in two fixed check-box choices below.
            RegisterColumn(StringTable.StringTable.GetString2(1023648), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(1402), Term(StringTable.StringTable.GetString2(12122)), StringTable.StringTable.GetString2(11890), Term(StringTable.StringTable.GetString2(61626)), StringTable.StringTable.GetString2(8254)), false, DatabaseProperties.QuantityFormat, false);
            // Joins the lead and one other entry with the same separator as the line before the
            // previous one; the third block later joins these two entries in reverse order.
            RegisterColumn(StringTable.StringTable.GetString2(1023680), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(11890), Term(StringTable.StringTable.GetString2(34864))), false, DatabaseProperties.QuantityFormat, false);
            // From here the second argument is Term of one inner entry placed between an opening
            // and a closing piece. The inner entry changes from line to line, and these lines use
            // ValuesFormat.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023704), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(326456)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023738), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(766364)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023770), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(766394)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023796), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(90340)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023814), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(450774)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            // Within the opening and closing pieces, two Term parts are joined by a further
            // separator, so the inner expression has two parts instead of one.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023830), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(450774)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(12098)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023852), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(450774)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(90186)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023872), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(90186)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(12098)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            // The block's last two entries keep the wrapped shape but switch back to
            // QuantityFormat.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023898), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(79260)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.QuantityFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023932), string.Concat(Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(79324)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.QuantityFormat);

            // The second block is built like the first but around a different leading entry. Both
            // blocks hold fourteen entries, ten of them wrapped, though the sets differ slightly
            // as noted below.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1023960), StringTable.StringTable.GetString2(65880), true, DatabaseProperties.QuantityFormat);
            // Here the joiner is the char '-', which string.Concat turns into its one-character
            // text. The matching line of the first block uses a table entry instead.
            RegisterColumn(StringTable.StringTable.GetString2(1023976), string.Concat(Term(StringTable.StringTable.GetString2(65880)), '-', Term(StringTable.StringTable.GetString2(61626))), false, DatabaseProperties.QuantityFormat, false);
            RegisterColumn(StringTable.StringTable.GetString2(1024002), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(1402), Term(StringTable.StringTable.GetString2(12122)), StringTable.StringTable.GetString2(11890), Term(StringTable.StringTable.GetString2(61626)), StringTable.StringTable.GetString2(8254)), false, DatabaseProperties.QuantityFormat, false);
            RegisterColumn(StringTable.StringTable.GetString2(1024036), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(11890), Term(StringTable.StringTable.GetString2(34864))), false, DatabaseProperties.QuantityFormat, false);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024062), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(326456)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024098), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(766364)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024132), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(766394)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024160), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(90340)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024180), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(450774)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024198), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(450774)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(12098)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            // These two inner entries have no counterpart in the first block. The first block's
            // own pair, built on a different inner term, does not appear here.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024222), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(235318)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024244), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(235318)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(12098)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024272), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(79260)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.QuantityFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024308), string.Concat(Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(15652), Term(StringTable.StringTable.GetString2(79324)), StringTable.StringTable.GetString2(15662)), false, DatabaseProperties.QuantityFormat);

            // Third block: a leading quantity entry marked true and a single derived entry.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024338), StringTable.StringTable.GetString2(90186), true, DatabaseProperties.QuantityFormat);
            // The other entry comes first and this block's leading entry second, the reverse of
            // the lead-first order used in the two blocks above.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024368), string.Concat(Term(StringTable.StringTable.GetString2(34864)), StringTable.StringTable.GetString2(11890), Term(StringTable.StringTable.GetString2(90186))), false, DatabaseProperties.QuantityFormat);
            // These three value entries each pass true and a plain text with no Term wrapping.
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024398), StringTable.StringTable.GetString2(562656), true, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024426), StringTable.StringTable.GetString2(562682), true, DatabaseProperties.ValuesFormat);
            AddColumnWithFormat(StringTable.StringTable.GetString2(1024456), StringTable.StringTable.GetString2(1024492), true, DatabaseProperties.ValuesFormat);

            // CheckBoxes.AddChoice is called in two argument orders. The first two and last two
            // fixed choices use the (text, text, flag) form. The middle three use (text, flag,
            // text), ending with a Term expression. The position of the flag shows which overload
            // is meant.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(285516), true);
            // This choice and the next are the only fixed choices that pass false.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(285554), false);
            // The expression has the bracketed two-term shape also used in the column blocks.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1024528), false, string.Concat(Term(StringTable.StringTable.GetString2(1024578)), StringTable.StringTable.GetString2(1402), Term(StringTable.StringTable.GetString2(83672)), StringTable.StringTable.GetString2(8254)));
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1024624), true, string.Concat(Term(StringTable.StringTable.GetString2(1024578)), StringTable.StringTable.GetString2(1402), Term(StringTable.StringTable.GetString2(1024670)), StringTable.StringTable.GetString2(8254)));
            // This expression wraps an entry that also serves as a join term in the column blocks.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1024718), true, string.Concat(Term(StringTable.StringTable.GetString2(95084)), StringTable.StringTable.GetString2(1402), Term(StringTable.StringTable.GetString2(34864)), StringTable.StringTable.GetString2(8254)));
            // The last two fixed choices both pass true and use the plain text form.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1024746), StringTable.StringTable.GetString2(1024776), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1024808), StringTable.StringTable.GetString2(1024842), true);

            // Reads a table through Functions.GetTable with DataAccessingType.ReadOnly; the loop
            // only reads rows and writes nothing back. With zero rows the loop does not run,
            // fieldSpecs stays empty and no further choices are added.
            table = Functions.GetTable(StringTable.StringTable.GetString2(24292), DataAccessingType.ReadOnly);
            // A new list replaces whatever fieldSpecs held, so calling this method again starts
            // the list afresh rather than appending to it.
            fieldSpecs = new List<StringAndInt>();
            // Each row adds one fieldSpecs entry and then one choice. The n-th list entry
            // therefore pairs with the n-th row-driven choice, in the table's row order.
            foreach (DataRow row in table.Rows)
            {
                // The caption is the row's text with every occurrence of one fixed string removed
                // by Replace. For example, if that string occurs twice in the value, both
                // occurrences are dropped. A database null reads as DBNull, whose ToString gives
                // an empty string, so such a row yields an empty caption rather than an exception.
                string caption = row[StringTable.StringTable.GetString2(24382)].ToString().Replace(StringTable.StringTable.GetString2(8186), "");
                // Pairs the cleaned caption with the integer Functions.CInt makes from a second
                // column of the same row. Duplicates are not checked, so two rows with the same
                // caption give two entries.
                fieldSpecs.Add(new StringAndInt(caption, Functions.CInt(row[StringTable.StringTable.GetString2(5704)])));
                // The label is the cleaned caption, but the expression wraps the raw, unreplaced
                // column value between two fixed pieces. Label and expression can therefore differ
                // whenever the removed text was present. Every row-driven choice passes true.
                CheckBoxes.AddChoice(caption, string.Concat(StringTable.StringTable.GetString2(285268), row[StringTable.StringTable.GetString2(24382)].ToString(), StringTable.StringTable.GetString2(285282)), true);
            }
        }
    }
}
