/*
 * Builds the option lists and helpers for this report form. AddFieldChoices fills the column
 * chooser from existing ReportGrid columns and ties two of those column keys to the grid's two
 * calculated columns. It then loads a four-entry lookup into DataCombo, registers eight check-box
 * options and adds five extra fields. AddSummaryField adds one translated column whose footer sums
 * its values. ToRatio and Ratio scale a value by the AmountField setting, so their results follow
 * whatever that control holds when they run.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData;
using Fnc = Dalratra.Classes.Functions;

namespace Dalratra.Forms.Reports {
    public partial class ProfitabilityOfSalesXtr : FinalReport {

        /// <summary>
        /// The footer cell is looked up by the same key passed to AddField, so AddField has to run
        /// first; otherwise footer row 0 would have no column with that key. Each column added this
        /// way shows a summed total in that footer row.
        /// </summary>
        private void AddSummaryField(string item, string trm) {
            AddField(item, Translator.Term(trm), false);
            ReportGrid.Details.Footer.Cells[0, item].AggregateFunction = iGAggregateFunction.Sum;
        }

        private void AddFieldChoices() {
            // Each choice uses the column key as its identifier and starts checked only if that
            // grid column is already visible, so every column must exist in ReportGrid before
            // this runs. The label is translated from its own term, which for some rows differs
            // from the column key.
            ChkFields.AddChoice(StringTable.StringTable.GetString2(25644), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(25644)].Visible, Translator.Term(StringTable.StringTable.GetString2(25644)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(49400), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(49400)].Visible, Translator.Term(StringTable.StringTable.GetString2(49460)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(49440), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(49440)].Visible, Translator.Term(StringTable.StringTable.GetString2(49482)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(146286), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(146286)].Visible, Translator.Term(StringTable.StringTable.GetString2(146286)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(90058), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(90058)].Visible, Translator.Term(StringTable.StringTable.GetString2(90058)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(380986), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(380986)].Visible, Translator.Term(StringTable.StringTable.GetString2(381008)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(45230), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(45230)].Visible, Translator.Term(StringTable.StringTable.GetString2(381032)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(26258), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(26258)].Visible, Translator.Term(StringTable.StringTable.GetString2(26258)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560554), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(560554)].Visible, Translator.Term(StringTable.StringTable.GetString2(560990)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560584), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(560584)].Visible, Translator.Term(StringTable.StringTable.GetString2(561022)));
            // This column key is reused for ReportGrid.CalcCol1 below, so changing it here means
            // changing it there too.
            ChkFields.AddChoice(StringTable.StringTable.GetString2(235154), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(235154)].Visible, Translator.Term(StringTable.StringTable.GetString2(561052)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560612), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(560612)].Visible, Translator.Term(StringTable.StringTable.GetString2(561078)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560644), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(560644)].Visible, Translator.Term(StringTable.StringTable.GetString2(561112)));
            // This column key is reused for ReportGrid.CalcCol2 below, so the two places must stay
            // in step.
            ChkFields.AddChoice(StringTable.StringTable.GetString2(235212), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(235212)].Visible, Translator.Term(StringTable.StringTable.GetString2(561144)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560684), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(560684)].Visible, Translator.Term(StringTable.StringTable.GetString2(33276)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560718), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(560718)].Visible, Translator.Term(StringTable.StringTable.GetString2(561172)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560804), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(560804)].Visible, Translator.Term(StringTable.StringTable.GetString2(561206)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(235318), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(235318)].Visible, Translator.Term(StringTable.StringTable.GetString2(560832)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(560858), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(560858)].Visible, Translator.Term(StringTable.StringTable.GetString2(551888)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(420928), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(420928)].Visible, Translator.Term(StringTable.StringTable.GetString2(420954)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(61854), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(61854)].Visible, Translator.Term(StringTable.StringTable.GetString2(61878)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(181390), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(181390)].Visible, Translator.Term(StringTable.StringTable.GetString2(181414)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(181256), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(181256)].Visible, Translator.Term(StringTable.StringTable.GetString2(192466)));
            ChkFields.AddChoice(StringTable.StringTable.GetString2(181062), ReportGrid.Details.Cols[StringTable.StringTable.GetString2(181062)].Visible, Translator.Term(StringTable.StringTable.GetString2(181088)));

            // Lookup table for DataCombo, with an Int32 key column and a String text column,
            // filled with four rows keyed 0 to 3 whose texts are translated terms.
            DataTable ch = new DataTable();
            // Both calculated columns are built from a field key together with
            // DatabaseProperties.ValuesFormat, so they follow the database's configured value
            // format rather than a fixed one.
            ReportGrid.CalcCol1 = Fnc.GetTowStringsValues(StringTable.StringTable.GetString2(235154), DatabaseProperties.ValuesFormat);
            ReportGrid.CalcCol2 = Fnc.GetTowStringsValues(StringTable.StringTable.GetString2(235212), DatabaseProperties.ValuesFormat);
            ch.Columns.Add(StringTable.StringTable.GetString2(382176), typeof(System.Int32));
            ch.Columns.Add(StringTable.StringTable.GetString2(174788), typeof(System.String));
            ch.Rows.Add(0, Translator.Term(StringTable.StringTable.GetString2(75656)));
            ch.Rows.Add(1, Translator.Term(StringTable.StringTable.GetString2(78946)));
            ch.Rows.Add(2, Translator.Term(StringTable.StringTable.GetString2(78970)));
            ch.Rows.Add(3, Translator.Term(StringTable.StringTable.GetString2(78996)));
            // The column names passed here are the same string-table keys used to create the two
            // columns, so renaming one requires changing both places. The text column is given
            // first and the integer key column second.
            DataCombo.LoadTable(ch, StringTable.StringTable.GetString2(174788), StringTable.StringTable.GetString2(382176));
            // The footer layout is set once here for the whole grid, including the columns that
            // AddSummaryField gives a Sum aggregate.
            ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;

            // CheckBoxes.AddChoice takes the default state as its last argument, unlike
            // ChkFields.AddChoice, where it comes second. Of the eight options, four start
            // checked: the first, third, seventh and eighth.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), Translator.Term(StringTable.StringTable.GetString2(382268)), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), Translator.Term(StringTable.StringTable.GetString2(382306)), false);
            // From this option on, the label string is passed without Translator.Term, so these
            // six labels appear as stored rather than in the user's language.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(130946), StringTable.StringTable.GetString2(381502), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(130980), StringTable.StringTable.GetString2(381538), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285846), StringTable.StringTable.GetString2(285914), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(381642), StringTable.StringTable.GetString2(381670), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(130926), StringTable.StringTable.GetString2(343872), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(140616), StringTable.StringTable.GetString2(140642), true);

            // Each of the five extra fields is given as a pair of string-table keys. This first
            // pair's second key is the same key as the first column choice above.
            AddExtraField(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(25644));
            AddExtraField(StringTable.StringTable.GetString2(380542), StringTable.StringTable.GetString2(117932));
            AddExtraField(StringTable.StringTable.GetString2(380558), StringTable.StringTable.GetString2(118146));
            AddExtraField(StringTable.StringTable.GetString2(380574), StringTable.StringTable.GetString2(31742));
            AddExtraField(StringTable.StringTable.GetString2(561236), StringTable.StringTable.GetString2(173422));
        }

        /// <summary>
        /// Runs the value through Fnc.CNumber first, so callers can pass an untyped object. The
        /// number then goes through Ratio and depends on AmountField in the same way.
        /// </summary>
        private double ToRatio(object cObj) { return Ratio(Fnc.CNumber(cObj)); }
        /// <summary>
        /// Amounts are scaled by the current value of AmountField, so the same amount can
        /// give a different result each time the option changes.
        /// </summary>
        private double Ratio(double objAmount) { return Fnc.Ratio(objAmount, AmountField.Value); }
    }
}
