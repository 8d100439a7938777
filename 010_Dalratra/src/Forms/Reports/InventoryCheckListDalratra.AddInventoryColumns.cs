/*
 * Rebuilds the inventory check list grid's value, quantity and text columns, with their header
 * layout chosen by the status combo. It first reads five flags from the existing columns, then
 * drops every column this method can recreate, so that repeated calls start from the same base.
 * With a status selected, it inserts one plain column per measure. With no status selected, it
 * adds a header row and builds four-column groups under merged titles. Every insert goes to
 * position 4, so each new column pushes the earlier ones right and the final left-to-right order
 * is the reverse of the call order.
 */
using System.Windows.Forms;
using Elegant.Ui;
using FastReport;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : FinalReport
    {
        /// <summary>
        /// Assumes ReportGrid.Details already holds at least four leading columns and one header
        /// row, because inserts use position 4 and header cells are read at row 0.
        /// </summary>
        private void AddInventoryColumns()
        {
            // One column collection is fetched here and used for every lookup, removal and insert
            // below, so all of them see the same live set.
            var columns = UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols);
            // The five flags are read before the removal loop drops these columns, and each is
            // later passed with the Visible selector to the column rebuilt under the same key.
            bool quantityFlag = WorkbookHolder.MoveNext(FieldHolder.Invoke(columns, StringTable.StringTable.GetString2(22378), FieldHolder.Item), WorkbookHolder.Visible);
            bool secondQuantityFlag = WorkbookHolder.MoveNext(FieldHolder.Invoke(columns, StringTable.StringTable.GetString2(381158), FieldHolder.Item), WorkbookHolder.Visible);
            bool thirdQuantityFlag = WorkbookHolder.MoveNext(FieldHolder.Invoke(columns, StringTable.StringTable.GetString2(381172), FieldHolder.Item), WorkbookHolder.Visible);
            bool valueFlag = WorkbookHolder.MoveNext(FieldHolder.Invoke(columns, StringTable.StringTable.GetString2(27558), FieldHolder.Item), WorkbookHolder.Visible);
            bool textFlag = WorkbookHolder.MoveNext(FieldHolder.Invoke(columns, StringTable.StringTable.GetString2(26258), FieldHolder.Item), WorkbookHolder.Visible);

            // Lists every key this method can create in either branch, including the extra
            // sub-columns and the four hidden group columns, so that nothing from an earlier
            // layout survives the rebuild.
            string[] removableKeys = new[]
                {
                   StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(62106), StringTable.StringTable.GetString2(382480),
                   StringTable.StringTable.GetString2(381158), StringTable.StringTable.GetString2(382502), StringTable.StringTable.GetString2(382518),
                   StringTable.StringTable.GetString2(381172), StringTable.StringTable.GetString2(382534), StringTable.StringTable.GetString2(382552),
                   StringTable.StringTable.GetString2(27558), StringTable.StringTable.GetString2(61708), StringTable.StringTable.GetString2(382570),
                   StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(180614), StringTable.StringTable.GetString2(180828),
                   StringTable.StringTable.GetString2(235398), StringTable.StringTable.GetString2(235334), StringTable.StringTable.GetString2(235238),
                   StringTable.StringTable.GetString2(235178), StringTable.StringTable.GetString2(112480)
                };
            foreach (string key in removableKeys)
            {
                // A key is removed only when the check on it passes, so a key with no column is
                // skipped rather than removed.
                if (ShapeLibrary.HasFlag(columns, key, ShapeLibrary.Triangle))
                    RhoThreeStateHolder.Invoke(columns, key, RhoThreeStateHolder.Instance02);
            }

            // Runs up to Count - 1, so the last column is left out; with ten columns, indices 0
            // through 8 get their own index applied through the Value10 selector.
            for (int columnIndex = 0; columnIndex < ProductCategories.Compare(columns, ProductCategories.Count) - 1; columnIndex++)
                StateHolder92.Invoke(CalendarView.Invoke(columns, columnIndex, CalendarView.ItemProperty), columnIndex, StateHolder92.Value10);
            // The button starts hidden on every rebuild, and only status 5 in the branch below
            // turns it back on.
            SlotHolderV.Apply(btnMultipleRows, false, SlotHolderV.Visible);
            int index, count;
            string term;
            // A selected index above 0 takes the single-row layout, while index 0 (or below) takes
            // the grouped layout in the else branch.
            if (ProductCategories.Compare(statusCombo, ProductCategories.SelectedIndex) > 0)
            {
                // The selected item is converted with CInt, and only the exact value 5 shows the
                // button; any other status leaves it hidden.
                int status = Dalratra.Classes.Functions.CInt(SlotHolderA.ReadCurrent(statusCombo, SlotHolderA.Slot07));
                if (status == 5)
                    SlotHolderV.Apply(btnMultipleRows, true, SlotHolderV.Visible);
                // Called in the order third, second, first quantity, then value and text, all at
                // position 4. The result starting at column 4 is text, value, first, second, third
                // quantity.
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(381172), Translator.Term(StringTable.StringTable.GetString2(381172)), 100, DatabaseProperties.QuantityFormat), thirdQuantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(381158), Translator.Term(StringTable.StringTable.GetString2(381158)), 100, DatabaseProperties.QuantityFormat), secondQuantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(22378), Translator.Term(StringTable.StringTable.GetString2(22378)), 100, DatabaseProperties.QuantityFormat), quantityFlag, InstanceHolder67.Visible);
                // The value column keeps its own key but takes its header from a different
                // translated term, which the grouped branch also uses as the value group title.
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(27558), Translator.Term(StringTable.StringTable.GetString2(61658)), 100, DatabaseProperties.ValuesFormat), valueFlag, InstanceHolder67.Visible);
                // The text column is added through DiscountRule on the column collection, not
                // through InsertColumn, and so takes no number format.
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(26258), Translator.Term(StringTable.StringTable.GetString2(26258)), 100, DiscountRule.Insert), textFlag, InstanceHolder67.Visible);
                // Header rows may come from an earlier grouped build, so the method checks how
                // many exist before adjusting spans.
                var rows = SortOrder2.Invoke(ZipArchive.Invoke(ReportGrid.Details, ZipArchive.Header), SortOrder2.Rows);
                // With one header row nothing needs spanning; with two or more, the stacked layout
                // is flattened below.
                if (LambdaTwoStateHolder.Invoke(rows, LambdaTwoStateHolder.CountProperty) > 1)
                {
                    var cells = RuleScope.Invoke(ZipArchive.Invoke(ReportGrid.Details, ZipArchive.Header), RuleScope.Cells);
                    // Every row-0 cell spans all header rows, so each single-row column header
                    // fills the full header height, for example two rows when the count is 2.
                    for (index = 0; index < ProductCategories.Compare(columns, ProductCategories.Count); index++)
                        StateHolder92.Invoke(StateHolder19.Invoke(cells, 0, index, StateHolder19.Item), LambdaTwoStateHolder.Invoke(rows, LambdaTwoStateHolder.CountProperty), StateHolder92.SpanRows);
                    // Targets the second-to-last header row; with three header rows that is row
                    // index 1, and it passes false through the Slot09 selector.
                    InstanceHolder01.Invoke(LicenseInfo.Invoke(rows, LambdaTwoStateHolder.Invoke(rows, LambdaTwoStateHolder.CountProperty) - 2, LicenseInfo.Item), false, InstanceHolder01.Slot09);
                }
            }
            else
            {
                // The rows and cells are read from the header after this branch's columns are
                // gone, so they reflect the base layout.
                var rows = SortOrder2.Invoke(ZipArchive.Invoke(ReportGrid.Details, ZipArchive.Header), SortOrder2.Rows);
                // Adds a header row before the count is taken, so count includes it and count - 1
                // indexes it.
                SlotHolder17.Invoke(rows, SlotHolder17.Add);
                count = LambdaTwoStateHolder.Invoke(rows, LambdaTwoStateHolder.CountProperty);
                var cells = RuleScope.Invoke(ZipArchive.Invoke(ReportGrid.Details, ZipArchive.Header), RuleScope.Cells);
                // The four fixed leading columns have row-0 headers spanning all count rows, so
                // they sit beside the group titles.
                for (int column = 0; column < 4; column++)
                    StateHolder92.Invoke(StateHolder19.Invoke(cells, 0, column, StateHolder19.Item), count, StateHolder92.SpanRows);

                // Each group is built the same way: two suffixed sub-columns, the base column,
                // then a column shown with false. Because of position 4, the group reads hidden,
                // base, then the two suffixed columns.
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(382570), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(61658)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), 100, DatabaseProperties.ValuesFormat), valueFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(61708), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(61658)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), 100, DatabaseProperties.ValuesFormat), valueFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(27558), Translator.Term(StringTable.StringTable.GetString2(61658)), 100, DatabaseProperties.ValuesFormat), valueFlag, InstanceHolder67.Visible);
                // This column is added with visibility false; its header cell at (count - 1, 4) is
                // spanned below to carry the group title.
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(235398), StringTable.StringTable.GetString2(235398), 100, DiscountRule.Insert), false, InstanceHolder67.Visible);
                // Right after the group's four inserts, column 4 is the hidden column, so spanning
                // four columns from it covers the whole group on the last header row.
                StateHolder92.Invoke(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), 4, StateHolder92.SpanCols);
                // The group title text is the same translated term used for the value column
                // header in the other branch.
                CellTextHolder.SetCellValue2(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(61658)), CellTextHolder.Value);

                // The text group repeats the pattern with the text flag, and its columns go in
                // through DiscountRule, as in the single-row branch.
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(180828), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(26258)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), 100, DiscountRule.Insert), textFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(180614), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(26258)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), 100, DiscountRule.Insert), textFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(26258), Translator.Term(StringTable.StringTable.GetString2(26258)), 100, DiscountRule.Insert), textFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(235334), StringTable.StringTable.GetString2(235334), 100, DiscountRule.Insert), false, InstanceHolder67.Visible);
                StateHolder92.Invoke(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), 4, StateHolder92.SpanCols);
                CellTextHolder.SetCellValue2(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(26258)), CellTextHolder.Value);

                // The quantity group columns take the quantity number format and the first
                // quantity flag.
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(382480), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(22378)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), 100, DatabaseProperties.QuantityFormat), quantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(62106), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(22378)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), 100, DatabaseProperties.QuantityFormat), quantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(22378), Translator.Term(StringTable.StringTable.GetString2(22378)), 100, DatabaseProperties.QuantityFormat), quantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(235238), StringTable.StringTable.GetString2(235238), 100, DiscountRule.Insert), false, InstanceHolder67.Visible);
                StateHolder92.Invoke(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), 4, StateHolder92.SpanCols);
                CellTextHolder.SetCellValue2(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(22378)), CellTextHolder.Value);

                // Third quantity group, same four-insert pattern; inserted after the first
                // quantity group, it ends up to that group's left.
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(382552), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(381172)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), 100, DatabaseProperties.QuantityFormat), thirdQuantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(382534), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(381172)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), 100, DatabaseProperties.QuantityFormat), thirdQuantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(381172), Translator.Term(StringTable.StringTable.GetString2(381172)), 100, DatabaseProperties.QuantityFormat), thirdQuantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(235178), StringTable.StringTable.GetString2(235178), 100, DiscountRule.Insert), false, InstanceHolder67.Visible);
                StateHolder92.Invoke(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), 4, StateHolder92.SpanCols);
                CellTextHolder.SetCellValue2(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(381172)), CellTextHolder.Value);

                // The second quantity group is built last, so it ends up first after the four
                // leading columns, followed by the third quantity, first quantity, text and value
                // groups.
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(382518), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(381158)), StringTable.StringTable.GetString2(139896), UploadLimiter.Concat), 100, DatabaseProperties.QuantityFormat), secondQuantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(382502), UploadLimiter.MergeText(Translator.Term(StringTable.StringTable.GetString2(381158)), StringTable.StringTable.GetString2(90050), UploadLimiter.Concat), 100, DatabaseProperties.QuantityFormat), secondQuantityFlag, InstanceHolder67.Visible);
                InstanceHolder67.Invoke(ReportGrid.Details.InsertColumn(4, StringTable.StringTable.GetString2(381158), Translator.Term(StringTable.StringTable.GetString2(381158)), 100, DatabaseProperties.QuantityFormat), secondQuantityFlag, InstanceHolder67.Visible);
                // The fourth hidden group column; like the others it is never shown, since false
                // is passed in place of a captured flag.
                InstanceHolder67.Invoke(DiscountRule.Invoke(columns, 4, StringTable.StringTable.GetString2(112480), StringTable.StringTable.GetString2(112480), 100, DiscountRule.Insert), false, InstanceHolder67.Visible);
                // Spans and titles the second quantity group on the last header row, repeating the
                // step used for each earlier group.
                StateHolder92.Invoke(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), 4, StateHolder92.SpanCols);
                CellTextHolder.SetCellValue2(StateHolder19.Invoke(cells, count - 1, 4, StateHolder19.Item), Translator.Term(StringTable.StringTable.GetString2(381158)), CellTextHolder.Value);

                // Keys of other columns whose row-0 header cell must fill all header rows in the
                // grouped layout, like the four leading columns.
                string[] terms = new[]
                    {
                       StringTable.StringTable.GetString2(173330), StringTable.StringTable.GetString2(173062), StringTable.StringTable.GetString2(172902), StringTable.StringTable.GetString2(172742), StringTable.StringTable.GetString2(172582),
                       StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(302802), StringTable.StringTable.GetString2(302734), StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(30010),
                       StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(49400), StringTable.StringTable.GetString2(49440),
                       StringTable.StringTable.GetString2(381056), StringTable.StringTable.GetString2(381134), StringTable.StringTable.GetString2(30260), StringTable.StringTable.GetString2(61930), StringTable.StringTable.GetString2(146286),
                       StringTable.StringTable.GetString2(90058), StringTable.StringTable.GetString2(380986), StringTable.StringTable.GetString2(45230), StringTable.StringTable.GetString2(31742), StringTable.StringTable.GetString2(190856),
                       StringTable.StringTable.GetString2(190878), StringTable.StringTable.GetString2(12134), StringTable.StringTable.GetString2(381188), StringTable.StringTable.GetString2(381220), StringTable.StringTable.GetString2(381302),
                       StringTable.StringTable.GetString2(181020), StringTable.StringTable.GetString2(180978), StringTable.StringTable.GetString2(284868), StringTable.StringTable.GetString2(381828), StringTable.StringTable.GetString2(381860),
                       StringTable.StringTable.GetString2(381894), StringTable.StringTable.GetString2(223794), StringTable.StringTable.GetString2(381252), StringTable.StringTable.GetString2(380914), StringTable.StringTable.GetString2(380952)
                    };
                for (int termIndex = 0; termIndex < terms.Length; termIndex++)
                {
                    term = terms[termIndex];
                    // Looks the row-0 cell up by key, not by index, so it finds the column
                    // wherever the group inserts have moved it; each one spans count rows.
                    StateHolder92.Invoke(CryptoKeyStore.Invoke(cells, 0, term, CryptoKeyStore.Item), count, StateHolder92.SpanRows);
                }
            }
        }
    }
}
