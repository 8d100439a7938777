/*
 * Builds a report grid's column layout. After two settings on the grid's details object, it clears
 * the columns and adds forty-one in a fixed order. A few are added through helper calls on one
 * shared columns collection, and most through ReportGrid.AddCol with a width and a number format.
 * It then adds a header row, spans the first eight header cells over two rows, and places
 * translated group captions over runs of columns on row 1. It ends by registering summary fields
 * as key and caption pairs. The row 1 starts and counts are hard-coded against the column order,
 * so the two sections must change together.
 */
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfSalesXtr : Inherits.FinalReport
    {
        private void igProfitabilityOfSales()
        {
            // Applied to the details object before any column exists: true is passed through
            // InstanceHolder67.Slot01 on the part selected by ValidatorHolder.Primary.
            InstanceHolder67.Invoke(ValidatorHolder.Invoke(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
            // Sets iGContentAlignment.MiddleCenter through InstanceHolder80 on the horizontal part
            // of the details' SharedStateAw slot.
            InstanceHolder80.Invoke(ScrollState.Invoke(SharedStateAw.Invoke(ReportGrid.Details, SharedStateAw.Slot), ScrollState.Horizontal), iGContentAlignment.MiddleCenter, InstanceHolder80.ContentAlignment);

            // Every header index below counts from column 0 of the columns added after this call,
            // so any column left in place would shift all of them.
            ReportGrid.ClearCols();
            // The columns collection is fetched once and reused for every MessageHolder and
            // SlotHolder22 add below, so those columns keep their order alongside the
            // ReportGrid.AddCol calls.
            var columns = UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols);

            // Columns 0 to 7 come from eight MessageHolder calls, each with a key, a translated
            // caption and a width of 150 or 100. Here and in three more of them, the key and the
            // caption term use the same string id.
            MessageHolder.Invoke(columns, StringTable.StringTable.GetString2(25644), Translator.Term(StringTable.StringTable.GetString2(25644)), 150, MessageHolder.Add);
            // Four of the eight (indices 1, 2, 5 and 6) get false through
            // InstanceHolder67.Visible. Those four take their caption term from a different string
            // id than their key.
            InstanceHolder67.Invoke(MessageHolder.Invoke(columns, StringTable.StringTable.GetString2(49400), Translator.Term(StringTable.StringTable.GetString2(49460)), 100, MessageHolder.Add), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(MessageHolder.Invoke(columns, StringTable.StringTable.GetString2(49440), Translator.Term(StringTable.StringTable.GetString2(49482)), 150, MessageHolder.Add), false, InstanceHolder67.Visible);
            MessageHolder.Invoke(columns, StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), 150, MessageHolder.Add);
            MessageHolder.Invoke(columns, StringTable.StringTable.GetString2(90058), Translator.Term(StringTable.StringTable.GetString2(90058)), 150, MessageHolder.Add);
            InstanceHolder67.Invoke(MessageHolder.Invoke(columns, StringTable.StringTable.GetString2(380986), Translator.Term(StringTable.StringTable.GetString2(381008)), 100, MessageHolder.Add), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(MessageHolder.Invoke(columns, StringTable.StringTable.GetString2(45230), Translator.Term(StringTable.StringTable.GetString2(381032)), 150, MessageHolder.Add), false, InstanceHolder67.Visible);
            MessageHolder.Invoke(columns, StringTable.StringTable.GetString2(26258), Translator.Term(StringTable.StringTable.GetString2(26258)), 100, MessageHolder.Add);

            // Columns 8 to 11 hold three AddCol calls of width 100, first with the quantity format
            // and then twice with the value format, followed by a SlotHolder22 column at 11. The
            // same three caption terms repeat in the group at 12.
            ReportGrid.AddCol(StringTable.StringTable.GetString2(560554), Translator.Term(StringTable.StringTable.GetString2(22378)), 100, DatabaseProperties.QuantityFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(560584), Translator.Term(StringTable.StringTable.GetString2(12098)), 100, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(235154), Translator.Term(StringTable.StringTable.GetString2(12134)), 100, DatabaseProperties.ValuesFormat);
            // SlotHolder22 columns take key and caption from one string id, with no
            // Translator.Term, width or format, and each gets false through
            // InstanceHolder67.Visible. They fall at 11, 15, 20, 25, 29, 33 and 37.
            InstanceHolder67.Invoke(SlotHolder22.Invoke(columns, StringTable.StringTable.GetString2(112480), StringTable.StringTable.GetString2(112480), SlotHolder22.Add), false, InstanceHolder67.Visible);

            // Columns 12 to 15 follow the previous group's pattern with the same caption terms and
            // formats, and a SlotHolder22 column at 15.
            ReportGrid.AddCol(StringTable.StringTable.GetString2(560612), Translator.Term(StringTable.StringTable.GetString2(22378)), 100, DatabaseProperties.QuantityFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(560644), Translator.Term(StringTable.StringTable.GetString2(12098)), 100, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(235212), Translator.Term(StringTable.StringTable.GetString2(12134)), 100, DatabaseProperties.ValuesFormat);
            InstanceHolder67.Invoke(SlotHolder22.Invoke(columns, StringTable.StringTable.GetString2(560674), StringTable.StringTable.GetString2(560674), SlotHolder22.Add), false, InstanceHolder67.Visible);

            // Columns 16 to 20: column 17 is an AddCol marked false. The quantity column's caption
            // term is the same one used for the row 1 caption at 16.
            ReportGrid.AddCol(StringTable.StringTable.GetString2(560684), Translator.Term(StringTable.StringTable.GetString2(33276)), 100, DatabaseProperties.QuantityFormat);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560718), Translator.Term(StringTable.StringTable.GetString2(12098)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(560750), Translator.Term(StringTable.StringTable.GetString2(560776)), 100, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(560804), Translator.Term(StringTable.StringTable.GetString2(12134)), 100, DatabaseProperties.ValuesFormat);
            InstanceHolder67.Invoke(SlotHolder22.Invoke(columns, StringTable.StringTable.GetString2(235178), StringTable.StringTable.GetString2(235178), SlotHolder22.Add), false, InstanceHolder67.Visible);

            // Columns 21 to 25 all use the value format, and column 24 is marked false. The first
            // key's string id is the term used later for the row 1 caption at 21.
            ReportGrid.AddCol(StringTable.StringTable.GetString2(235318), Translator.Term(StringTable.StringTable.GetString2(560832)), 100, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(560858), Translator.Term(StringTable.StringTable.GetString2(551888)), 100, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(420928), Translator.Term(StringTable.StringTable.GetString2(420954)), 100, DatabaseProperties.ValuesFormat);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560882), Translator.Term(StringTable.StringTable.GetString2(34266)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(SlotHolder22.Invoke(columns, StringTable.StringTable.GetString2(235238), StringTable.StringTable.GetString2(235238), SlotHolder22.Add), false, InstanceHolder67.Visible);

            // Columns 26 to 40 form four groups that share the same three caption terms, with
            // every column marked false. Only the first column here uses QuantityFormat; the
            // matching first columns at 30, 34 and 38 use ValuesFormat.
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(61854), Translator.Term(StringTable.StringTable.GetString2(90522)), 100, DatabaseProperties.QuantityFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560070), Translator.Term(StringTable.StringTable.GetString2(560908)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560128), Translator.Term(StringTable.StringTable.GetString2(560948)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(SlotHolder22.Invoke(columns, StringTable.StringTable.GetString2(235334), StringTable.StringTable.GetString2(235334), SlotHolder22.Add), false, InstanceHolder67.Visible);

            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(181390), Translator.Term(StringTable.StringTable.GetString2(90522)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560188), Translator.Term(StringTable.StringTable.GetString2(560908)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560246), Translator.Term(StringTable.StringTable.GetString2(560948)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(SlotHolder22.Invoke(columns, StringTable.StringTable.GetString2(235398), StringTable.StringTable.GetString2(235398), SlotHolder22.Add), false, InstanceHolder67.Visible);

            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(181256), Translator.Term(StringTable.StringTable.GetString2(90522)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560306), Translator.Term(StringTable.StringTable.GetString2(560908)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560368), Translator.Term(StringTable.StringTable.GetString2(560948)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(SlotHolder22.Invoke(columns, StringTable.StringTable.GetString2(235462), StringTable.StringTable.GetString2(235462), SlotHolder22.Add), false, InstanceHolder67.Visible);

            // The last group has no SlotHolder22 column, so the grid ends at column 40, forty-one
            // columns in all.
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(181062), Translator.Term(StringTable.StringTable.GetString2(90522)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560432), Translator.Term(StringTable.StringTable.GetString2(560908)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Invoke(ReportGrid.AddCol(StringTable.StringTable.GetString2(560492), Translator.Term(StringTable.StringTable.GetString2(560948)), 100, DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);

            // Adds a row to the header's rows. The row 1 cell lookups below are made only after
            // this call.
            SlotHolder17.Invoke(SortOrder2.Invoke(ZipArchive.Invoke(ReportGrid.Details, ZipArchive.Header), SortOrder2.Rows), SlotHolder17.Add);

            // headerCells is taken from the same header object and is indexed below by row, then
            // column.
            var headerCells = RuleScope.Invoke(ZipArchive.Invoke(ReportGrid.Details, ZipArchive.Header), RuleScope.Cells);
            // Row 0 cells for columns 0 to 7 all get the value 2 through StateHolder92.SpanRows.
            // The bound is exclusive, so eight columns are affected.
            for (int col = 0; col < 8; col++)
            {
                // Columns 0 to 7 are exactly the eight MessageHolder columns, which get no row 1
                // group caption. If that count changes, the loop bound must change with it.
                StateHolder92.Invoke(StateHolder19.Invoke(headerCells, 0, col, StateHolder19.Item), 2, StateHolder92.SpanRows);
            }

            // On row 1, each group caption sits at a fixed start column and gets a count through
            // StateHolder92.SpanCols. The starts and counts are 8 with 3, 12 with 3, 16 with 4, 21
            // with 5, then 26, 30 and 34 with 4 each, and 38 with 3. Each start equals the previous
            // start plus its count, except that 12 leaves a gap after 8 plus 3, 16 after 12 plus 3
            // and 21 after 16 plus 4.
            var cell = StateHolder19.Invoke(headerCells, 1, 8, StateHolder19.Item);
            // Each group follows the same steps: fetch the row 1 cell at its start column, set its
            // span count, then set its value to a translated term. Here 8 with 3 covers columns 8,
            // 9 and 10 and leaves out the SlotHolder22 column at 11, which is why the next start
            // is 12 and not 11.
            StateHolder92.Invoke(cell, 3, StateHolder92.SpanCols);
            CellValueHolder.SetCellValue2(cell, Translator.Term(StringTable.StringTable.GetString2(65866)), CellValueHolder.SetValue);

            // Covers 12 to 14, leaving the SlotHolder22 column at 15 outside the span.
            cell = StateHolder19.Invoke(headerCells, 1, 12, StateHolder19.Item);
            StateHolder92.Invoke(cell, 3, StateHolder92.SpanCols);
            CellValueHolder.SetCellValue2(cell, Translator.Term(StringTable.StringTable.GetString2(65880)), CellValueHolder.SetValue);

            // Count 4 covers 16 to 19, which takes in the false-marked AddCol at 17 but not the
            // SlotHolder22 column at 20. The caption term matches the one on the quantity column
            // at 16.
            cell = StateHolder19.Invoke(headerCells, 1, 16, StateHolder19.Item);
            StateHolder92.Invoke(cell, 4, StateHolder92.SpanCols);
            CellValueHolder.SetCellValue2(cell, Translator.Term(StringTable.StringTable.GetString2(33276)), CellValueHolder.SetValue);

            // Count 5 from 21 reaches 25, so unlike the groups before it, this span includes its
            // SlotHolder22 column. The caption term is the string id of column 21's key.
            cell = StateHolder19.Invoke(headerCells, 1, 21, StateHolder19.Item);
            StateHolder92.Invoke(cell, 5, StateHolder92.SpanCols);
            CellValueHolder.SetCellValue2(cell, Translator.Term(StringTable.StringTable.GetString2(235318)), CellValueHolder.SetValue);

            // The last four captions have starts spaced 4 apart: 26, 30, 34 and 38. The first three
            // have a count of 4 and the last a count of 3. A group added before them shifts all
            // four starts.
            cell = StateHolder19.Invoke(headerCells, 1, 26, StateHolder19.Item);
            // Covers 26 to 29: all four columns are marked false, and the last of them is the
            // SlotHolder22 column.
            StateHolder92.Invoke(cell, 4, StateHolder92.SpanCols);
            CellValueHolder.SetCellValue2(cell, Translator.Term(StringTable.StringTable.GetString2(61878)), CellValueHolder.SetValue);

            cell = StateHolder19.Invoke(headerCells, 1, 30, StateHolder19.Item);
            // Covers 30 to 33 in the same shape as the group at 26.
            StateHolder92.Invoke(cell, 4, StateHolder92.SpanCols);
            CellValueHolder.SetCellValue2(cell, Translator.Term(StringTable.StringTable.GetString2(181414)), CellValueHolder.SetValue);

            cell = StateHolder19.Invoke(headerCells, 1, 34, StateHolder19.Item);
            // Covers 34 to 37 in the same shape, ending on the SlotHolder22 column at 37.
            StateHolder92.Invoke(cell, 4, StateHolder92.SpanCols);
            CellValueHolder.SetCellValue2(cell, Translator.Term(StringTable.StringTable.GetString2(192466)), CellValueHolder.SetValue);

            cell = StateHolder19.Invoke(headerCells, 1, 38, StateHolder19.Item);
            // Count 3 from 38 reaches 40, the last column, because this group has no SlotHolder22
            // column.
            StateHolder92.Invoke(cell, 3, StateHolder92.SpanCols);
            CellValueHolder.SetCellValue2(cell, Translator.Term(StringTable.StringTable.GetString2(181088)), CellValueHolder.SetValue);

            // Summary fields are registered as key and caption pairs. The first eight pass their
            // caption strings as they are, without Translator.Term, and the last of those uses one
            // string id for both.
            AddSummaryField(StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(145964));
            AddSummaryField(StringTable.StringTable.GetString2(302802), StringTable.StringTable.GetString2(302834));
            AddSummaryField(StringTable.StringTable.GetString2(302734), StringTable.StringTable.GetString2(302766));
            AddSummaryField(StringTable.StringTable.GetString2(182958), StringTable.StringTable.GetString2(182984));
            AddSummaryField(StringTable.StringTable.GetString2(302870), StringTable.StringTable.GetString2(302896));
            AddSummaryField(StringTable.StringTable.GetString2(302974), StringTable.StringTable.GetString2(183124));
            AddSummaryField(StringTable.StringTable.GetString2(302924), StringTable.StringTable.GetString2(302948));
            AddSummaryField(StringTable.StringTable.GetString2(31742), StringTable.StringTable.GetString2(31742));
            // These three captions are assembled by SlotHolderD from one shared term, two fixed
            // strings and the same terms used as the row 1 captions at columns 8, 12 and 16.
            // Renaming one of those terms changes both the header and its summary caption.
            AddSummaryField(StringTable.StringTable.GetString2(381828), SlotHolderD.Invoke(Term(StringTable.StringTable.GetString2(79648)), StringTable.StringTable.GetString2(129678), Term(StringTable.StringTable.GetString2(65866)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation));
            AddSummaryField(StringTable.StringTable.GetString2(381860), SlotHolderD.Invoke(Term(StringTable.StringTable.GetString2(79648)), StringTable.StringTable.GetString2(129678), Term(StringTable.StringTable.GetString2(65880)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation));
            AddSummaryField(StringTable.StringTable.GetString2(381894), SlotHolderD.Invoke(Term(StringTable.StringTable.GetString2(79648)), StringTable.StringTable.GetString2(129678), Term(StringTable.StringTable.GetString2(33276)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation));
            // Passes, as a plain caption, the same string id that the three calls above run
            // through Term as their shared first part.
            AddSummaryField(StringTable.StringTable.GetString2(284868), StringTable.StringTable.GetString2(79648));
            // The remaining seven pairs also pass both key and caption untranslated.
            AddSummaryField(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(60344));
            AddSummaryField(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(60188));
            AddSummaryField(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(60032));
            AddSummaryField(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(59876));
            AddSummaryField(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(59720));
            AddSummaryField(StringTable.StringTable.GetString2(381188), StringTable.StringTable.GetString2(220770));
            AddSummaryField(StringTable.StringTable.GetString2(381220), StringTable.StringTable.GetString2(220606));
        }
    }
}
