/*
 * Sets up the columns, handlers and extra values of the bill form's two grids, BillGrid and
 * DetailGrid, using fields of the current BillReader row and counts returned by
 * Functions.GetNumber. Every column key and filter is looked up by number through
 * Strings.GetString2, and some captions are also passed through Translator.Term. BillGrid columns
 * are added in a fixed order, then a pass over them sets visibility from a comma-separated list
 * held in the bill row, and only after that are most event handlers attached. The method leaves
 * its results in shared fields (CreditAccount, DebitAccount, isPrinted, billView, isDiscounted)
 * for the rest of the partial class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Service
{
    using Strings = StringTable.StringTable;

    public partial class ServiceBill : FormDataEntryDalratra
    {
        /// <summary>
        /// Reads BillReader from start to end, so the reader must already hold the bill's row when
        /// this runs; both grids are filled by the calls below in the order written.
        /// </summary>
        private void BuildBillColumns()
        {
            // SqlBillStr is built once, from a Strings text and the bill code read from BillReader
            // and formatted by NumberFormatter2. It is then reused by the count in the next test,
            // by the count that picks the item column, and as that column's filter. billCode is a
            // local, so passing it by ref cannot change the reader's field.
            string sqlTemplate = Strings.GetString2(46540);
            double billCode = Functions.CNumber(BillReader[Strings.GetString2(5704)]);
            string SqlBillStr = UploadLimiter.MergeText(sqlTemplate, NumberFormatter2.Format(ref billCode, Strings.GetString2(3008), NumberFormatter2.Slot01), UploadLimiter.Concat);
            // The GetNumber result is cast to int and compared with zero. Only a zero result calls
            // DatabaseVoids.SetBillGroupsAndItems; a positive count leaves the bill's groups and
            // items untouched.
            if ((int)Functions.GetNumber(InstanceHolder26.Concatenate(Strings.GetString2(1103678), SqlBillStr, Strings.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.ThisBranchWithoutRelations) == 0)
            {
                DatabaseVoids.SetBillGroupsAndItems(TextAccessor.ToUpperText(this, TextAccessor.Text));
            }

            // CreditAccount and DebitAccount are set from translated terms before any column
            // exists. The debit term's key is reused as the key and caption of the quantity column
            // below.
            CreditAccount = Translator.Term(Strings.GetString2(25644));
            DebitAccount = Translator.Term(Strings.GetString2(22378));

            // Picks one of three filter setups for the item search column, which otherwise keeps
            // the same key, caption, true flag and width 175. A positive count over SqlBillStr
            // passes SqlBillStr itself as the filter. Otherwise, a positive integer field in the
            // bill row drops the trailing filter arguments, and anything else passes a fixed
            // filter from Strings.
            if (Functions.GetNumber(UploadLimiter.MergeText(Strings.GetString2(21730), SqlBillStr, UploadLimiter.Concat), DataAccessingType.ThisBranchWithoutRelations) > 0)
            {
                BillGrid.AddSearchColumn(Strings.GetString2(21854), Strings.GetString2(25644), true, ICardType.Items, 175, Strings.GetString2(90366), null, "", SqlBillStr);
            }
            else
            {
                // Reached only when the count in the previous test is zero or less. For example, a
                // count of 0 with this field at 3 gives the column with no trailing filter
                // arguments, while a field value of 0 gives the fixed filter.
                if (BillReader.GetInt(Strings.GetString2(80436)) > 0)
                    BillGrid.AddSearchColumn(Strings.GetString2(21854), Strings.GetString2(25644), true, ICardType.Items, 175, Strings.GetString2(90366));
                else
                    BillGrid.AddSearchColumn(Strings.GetString2(21854), Strings.GetString2(25644), true, ICardType.Items, 175, Strings.GetString2(90366), null, "", Strings.GetString2(514926));
            }

            // This first extra column is the only one of type Price and the only extra column tied
            // to the AccountSearch control. The one after it is the only Ratio column.
            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(1103770), Strings.GetString2(1103792), Strings.GetString2(22354),
                Strings.GetString2(1103816), ValueColType.Price, AccountSearch);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(7304), Strings.GetString2(150364), Strings.GetString2(174516),
                Strings.GetString2(21854), ValueColType.Ratio);

            // Thirteen Values columns with ValueColType.None as their last type follow, and then
            // eighteen with ValueColType.Costing. All of them share the same third argument and
            // differ in key, caption and fourth argument.
            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(49400), Strings.GetString2(49460), Strings.GetString2(21854),
                Strings.GetString2(1103970), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(49440), Strings.GetString2(49482), Strings.GetString2(21854),
                Strings.GetString2(1104018), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(19232), Strings.GetString2(19254), Strings.GetString2(21854),
                Strings.GetString2(1104066), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(173422), Strings.GetString2(173422), Strings.GetString2(21854),
                Strings.GetString2(1104114), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(173330), Strings.GetString2(181910), Strings.GetString2(21854),
                Strings.GetString2(1104166), ValueColType.Values, null, ValueColType.None);

            // This column and the next three share one caption key, so they show the same caption
            // while keeping distinct keys and fourth arguments.
            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(173062), Strings.GetString2(181936), Strings.GetString2(21854),
                Strings.GetString2(1104218), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(172902), Strings.GetString2(181936), Strings.GetString2(21854),
                Strings.GetString2(1104270), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(172742), Strings.GetString2(181936), Strings.GetString2(21854),
                Strings.GetString2(1104322), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(172582), Strings.GetString2(181936), Strings.GetString2(21854),
                Strings.GetString2(1104374), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(146286), Strings.GetString2(146286), Strings.GetString2(21854),
                Strings.GetString2(1104428), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(180644), Strings.GetString2(180664), Strings.GetString2(21854),
                Strings.GetString2(1104482), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(180858), Strings.GetString2(180878), Strings.GetString2(21854),
                Strings.GetString2(1104536), ValueColType.Values, null, ValueColType.None);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(173546), Strings.GetString2(173546), Strings.GetString2(21854),
                Strings.GetString2(1104590), ValueColType.Values, null, ValueColType.None);

            // The six Costing columns from here use caption keys that the two groups of six
            // further down reuse in the same order. Each base caption therefore has two derived
            // captions.
            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(61854), Strings.GetString2(61878), Strings.GetString2(21854),
                Strings.GetString2(1104644), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181390), Strings.GetString2(181414), Strings.GetString2(21854),
                Strings.GetString2(1104698), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181256), Strings.GetString2(192466), Strings.GetString2(21854),
                Strings.GetString2(1104752), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181508), Strings.GetString2(181532), Strings.GetString2(21854),
                Strings.GetString2(1104806), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181548), Strings.GetString2(181572), Strings.GetString2(21854),
                Strings.GetString2(1104860), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181062), Strings.GetString2(181088), Strings.GetString2(21854),
                Strings.GetString2(1104914), ValueColType.Values, null, ValueColType.Costing);

            // Captions from here are built at run time by merging the translated base caption of
            // one of the six Costing columns above with the text at 90050. The group starting with
            // key 191304 repeats the same six bases, merged with the text at 139896 instead.
            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181230), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(61878)), Strings.GetString2(90050), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1104968), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181482), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(181414)), Strings.GetString2(90050), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105022), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181360), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(192466)), Strings.GetString2(90050), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105076), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(191252), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(181532)), Strings.GetString2(90050), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105130), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(191278), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(181572)), Strings.GetString2(90050), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105184), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(181160), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(181088)), Strings.GetString2(90050), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105238), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(191304), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(61878)), Strings.GetString2(139896), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105292), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(191330), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(181414)), Strings.GetString2(139896), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105346), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(191356), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(192466)), Strings.GetString2(139896), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105400), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(191386), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(181532)), Strings.GetString2(139896), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105454), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(191412), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(181572)), Strings.GetString2(139896), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105508), ValueColType.Values, null, ValueColType.Costing);

            XtrGridTools.AddExtraCol(BillGrid, Strings.GetString2(191438), UploadLimiter.MergeText(Translator.Term(Strings.GetString2(181088)), Strings.GetString2(139896), UploadLimiter.Concat), Strings.GetString2(21854),
                Strings.GetString2(1105562), ValueColType.Values, null, ValueColType.Costing);

            // The quantity column uses QuantityFormat and is the only number column in this method
            // given 1 where every other one passes 0 in that position.
            BillGrid.AddNumber(Strings.GetString2(22378), Strings.GetString2(22378), true, 100, Strings.GetString2(447222), Strings.GetString2(1595494), null, DatabaseProperties.QuantityFormat, 1, "", false, false);

            // The unit column's last argument is the same Strings text that the number column
            // below gets when the bill field tested there is zero or less.
            BillGrid.AddItemUnitCol(Strings.GetString2(26258), Strings.GetString2(26258), true, 100, Strings.GetString2(21854), Strings.GetString2(447418));

            BillGrid.AddNumberView(Strings.GetString2(27558), Strings.GetString2(61658), 125, Strings.GetString2(447474), Strings.GetString2(447516), DatabaseProperties.ValuesFormat, "", null, true);

            // Both branches add the same column and differ only in the sixth argument. A positive
            // bill-row value selects the text at 447666; zero or less selects the text at 447418,
            // which the unit column also uses.
            if (Functions.CNumber(BillReader[Strings.GetString2(80618)]) > 0)
                BillGrid.AddNumber(Strings.GetString2(22354), Strings.GetString2(61682), false, 125, Strings.GetString2(447626), Strings.GetString2(447666), null, DatabaseProperties.ValuesFormat, 0, "", false, true);
            else
                BillGrid.AddNumber(Strings.GetString2(22354), Strings.GetString2(61682), false, 125, Strings.GetString2(447626), Strings.GetString2(447418), null, DatabaseProperties.ValuesFormat, 0, "", false, true);

            // These two number columns each name the other's key as their last argument, while the
            // third passes an empty string there. The same mutual pairing appears in the first two
            // ratio views and in two pairs of DetailGrid number columns.
            BillGrid.AddNumber(Strings.GetString2(22044), Strings.GetString2(79292), false, 125, Strings.GetString2(447704), Strings.GetString2(447764), null, DatabaseProperties.ValuesFormat, 0, Strings.GetString2(22074));
            BillGrid.AddNumber(Strings.GetString2(22074), Strings.GetString2(79350), false, 125, Strings.GetString2(447812), Strings.GetString2(447866), null, DatabaseProperties.ValuesFormat, 0, Strings.GetString2(22044));
            BillGrid.AddNumber(Strings.GetString2(22098), Strings.GetString2(79376), false, 125, Strings.GetString2(447908), Strings.GetString2(447958), null, DatabaseProperties.ValuesFormat, 0, "");

            // The three views from here use RatioFormat, and the first two name each other as
            // their last argument. The fourth view uses ValuesFormat with an empty sixth argument.
            BillGrid.AddNumberView(Strings.GetString2(21970), Strings.GetString2(79260), 100, Strings.GetString2(1107416), Strings.GetString2(1595604), DatabaseProperties.RatioFormat, Strings.GetString2(22000));
            BillGrid.AddNumberView(Strings.GetString2(22000), Strings.GetString2(79324), 100, Strings.GetString2(1107586), Strings.GetString2(1595652), DatabaseProperties.RatioFormat, Strings.GetString2(21970));
            BillGrid.AddNumberView(Strings.GetString2(22024), Strings.GetString2(69944), 100, Strings.GetString2(1595694), Strings.GetString2(1595744), DatabaseProperties.RatioFormat, "");
            BillGrid.AddNumberView(Strings.GetString2(22416), Strings.GetString2(34040), 100, Strings.GetString2(448430), "", DatabaseProperties.ValuesFormat, "");

            BillGrid.AddSearchColumn(Strings.GetString2(29916), Strings.GetString2(31742), false, ICardType.Stores);
            BillGrid.AddTextColumn(Strings.GetString2(13206));
            // This text column, with key 29954 and width 150, is the column looked up again near
            // the end to set isDiscounted.
            BillGrid.AddTextColumn(Strings.GetString2(29954), Strings.GetString2(61816), 150, false);

            // Each category column gets a filter only when the bill row holds text for that
            // category. An empty field gives an empty filter, which leaves the search open. A
            // filled field is combined with InstanceHolder26.Concat.
            BillGrid.AddSearchColumn(Strings.GetString2(11760), Strings.GetString2(60344), false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(BillReader[Strings.GetString2(11760)]) ? "" : InstanceHolder26.Concatenate(Strings.GetString2(150212), BillReader.GetString(Strings.GetString2(11760)), Strings.GetString2(1378), InstanceHolder26.Concat));
            // Each of the five category columns reads its own field from the bill row, so one
            // empty field opens only that column's search.
            BillGrid.AddSearchColumn(Strings.GetString2(30010), Strings.GetString2(60188), false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(BillReader[Strings.GetString2(30010)]) ? "" : InstanceHolder26.Concatenate(Strings.GetString2(150212), BillReader.GetString(Strings.GetString2(30010)), Strings.GetString2(1378), InstanceHolder26.Concat));
            BillGrid.AddSearchColumn(Strings.GetString2(30060), Strings.GetString2(60032), false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(BillReader[Strings.GetString2(30060)]) ? "" : InstanceHolder26.Concatenate(Strings.GetString2(150212), BillReader.GetString(Strings.GetString2(30060)), Strings.GetString2(1378), InstanceHolder26.Concat));
            BillGrid.AddSearchColumn(Strings.GetString2(30110), Strings.GetString2(59876), false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(BillReader[Strings.GetString2(30110)]) ? "" : InstanceHolder26.Concatenate(Strings.GetString2(150212), BillReader.GetString(Strings.GetString2(30110)), Strings.GetString2(1378), InstanceHolder26.Concat));
            BillGrid.AddSearchColumn(Strings.GetString2(30160), Strings.GetString2(59720), false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(BillReader[Strings.GetString2(30160)]) ? "" : InstanceHolder26.Concatenate(Strings.GetString2(150212), BillReader.GetString(Strings.GetString2(30160)), Strings.GetString2(1378), InstanceHolder26.Concat));

            BillGrid.AddSearchColumn(Strings.GetString2(30210), Strings.GetString2(32698), false, ICardType.CostCenters);
            // The date column shows values in DatabaseProperties.ShortDateFormat and is not marked
            // with the true flag.
            BillGrid.AddDateColumn(Strings.GetString2(30284), Strings.GetString2(79554), 125, false, DatabaseProperties.ShortDateFormat);
            BillGrid.AddTextColumn(Strings.GetString2(61976));
            BillGrid.AddTextColumn(Strings.GetString2(62002));
            BillGrid.AddTextColumn(Strings.GetString2(62028));
            BillGrid.AddTextColumn(Strings.GetString2(62054));
            BillGrid.AddTextColumn(Strings.GetString2(62080));

            // A number extra value under key 1595782, starting at 0, is added to BillGrid here and
            // again to DetailGrid further down.
            BillGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, Strings.GetString2(1595782), 0));

            // The bill row's visible-column field is turned to text and split on commas alone.
            // visibleColumns is used twice: by the loop below, to show or hide BillGrid columns,
            // and to decide whether the serials column is added.
            string visibleText = TextAccessor.ToUpperText(BillReader[Strings.GetString2(58064)], TextAccessor.ToStringCall);
            string[] visibleColumns = InstanceHolder73.Split(visibleText, new char[] { ',' }, InstanceHolder73.SplitCall);

            // The column enumerator is walked by hand inside try/finally and disposed if it
            // implements IDisposable, which is the same cleanup a foreach performs. The walk
            // covers every BillGrid column added above but not the serials column, which is added
            // after the loop.
            IEnumerator columns = SlotHolderAD.GetEnumerator2(UpsilonStateHolder.GetColumns(BillGrid, UpsilonStateHolder.ColsProperty), SlotHolderAD.GetEnumerator);
            try
            {
                while (WorkbookHolder.MoveNext(columns, WorkbookHolder.MoveNextCall))
                {
                    iGCol column = (iGCol)SlotHolderA.ReadCurrent(columns, SlotHolderA.Current);
                    // Only columns passing both tests are touched: a positive ReadValue and a text
                    // match against the pattern at 448816. Every other column keeps the visibility
                    // it was created with.
                    if (LambdaTwoStateHolder.ReadValue(column, LambdaTwoStateHolder.Instance10) > 0
                        && StringMatcher.MatchesText(TextAccessor.ToUpperText(column, TextAccessor.Slot13), Strings.GetString2(448816), StringMatcher.Slot01))
                    {
                        // A matching column becomes visible exactly when its text appears in
                        // visibleColumns, and is hidden otherwise. For example, the list "A,B"
                        // shows matching columns A and B and hides a matching column C.
                        InstanceHolder67.SetValue(column, Functions.InRange(TextAccessor.ToUpperText(column, TextAccessor.Slot13), visibleColumns), InstanceHolder67.Visible);
                    }
                }
            }
            finally
            {
                IDisposable disposable = columns as IDisposable;
                if (disposable != null)
                    DisposeProxy.Invoke(disposable, DisposeProxy.Dispose);
            }

            // ColumnsSort is replaced only when the bill row's sort field has text; an empty field
            // leaves the grid's current sort in place. The sort list is split on commas the same
            // way as the visibility list.
            if (!Functions.NoText(BillReader[Strings.GetString2(448882)]))
            {
                string sortText = TextAccessor.ToUpperText(BillReader[Strings.GetString2(448882)], TextAccessor.ToStringCall);
                BillGrid.ColumnsSort = InstanceHolder73.Split(sortText, new char[] { ',' }, InstanceHolder73.SplitCall);
            }

            // The serials setup runs only when the key at 62152 is in visibleColumns. Otherwise
            // isPrinted and billView are not assigned here and keep their earlier values.
            if (Functions.InRange(Strings.GetString2(62152), visibleColumns))
            {
                isPrinted = Functions.CBoolean(BillReader[Strings.GetString2(80588)]);
                // A billStatus above zero loads billView from one table source, and zero or less
                // from the other. Both loads go through DataAccessingType.Database, while the
                // counts above use ThisBranchWithoutRelations.
                if (billStatus > 0)
                    billView = new DataView(Functions.GetTable(Strings.GetString2(1109808), DataAccessingType.Database));
                else
                    billView = new DataView(Functions.GetTable(Strings.GetString2(1109904), DataAccessingType.Database));

                // AddSerialsCol receives billStatus and a flag from the bill row, and it runs
                // after isPrinted and billView have been set.
                XtrGridTools.AddSerialsCol(BillGrid, billStatus, Functions.CBoolean(BillReader[Strings.GetString2(62296)]), "");
            }

            // CellValueChanged gets two handlers in this method: OnGridCellEdited here and
            // OnItemCellChanged near the end. Both are attached only after the columns exist.
            BillGrid.CellValueChanged += OnGridCellEdited;

            // Search text that finds no match in BillGrid is passed to ParseBarcodeEdit through
            // BeforeCellNotFoundSearch.
            BillGrid.BeforeCellNotFoundSearch += ParseBarcodeEdit;

            // DetailGrid begins with an account search column 250 wide and two number columns that
            // name each other, all given the true flag, followed by a text column.
            DetailGrid.AddSearchColumn(Strings.GetString2(147080), Strings.GetString2(12554), true, ICardType.NormalAccounts, 250, "");
            DetailGrid.AddNumber(Strings.GetString2(29788), Strings.GetString2(33312), true, 175, Strings.GetString2(237434), Strings.GetString2(168728), null, DatabaseProperties.ValuesFormat, 0, Strings.GetString2(83554));
            DetailGrid.AddNumber(Strings.GetString2(83554), Strings.GetString2(34970), true, 175, Strings.GetString2(237476), Strings.GetString2(168760), null, DatabaseProperties.ValuesFormat, 0, Strings.GetString2(29788));
            DetailGrid.AddTextColumn(Strings.GetString2(12624));

            DetailGrid.AddSearchColumn(Strings.GetString2(169074), Strings.GetString2(65976), false, ICardType.NormalAccounts);
            DetailGrid.AddSearchColumn(Strings.GetString2(30210), Strings.GetString2(32698), false, ICardType.CostCenters);
            // The currency column is tied to AccountSearch, and the rate view is tied to
            // ExchangeRate and uses RateFormat. The two number columns after them again name each
            // other and share the same sixth argument.
            DetailGrid.AddSearchColumn(Strings.GetString2(11784), Strings.GetString2(30860), true, ICardType.Currency, 150, "", AccountSearch);
            DetailGrid.AddNumberView(Strings.GetString2(31012), Strings.GetString2(31012), 125, Strings.GetString2(237512), Strings.GetString2(237598), DatabaseProperties.RateFormat, "", ExchangeRate, true);
            DetailGrid.AddNumber(Strings.GetString2(168728), Strings.GetString2(237654), false, 125, Strings.GetString2(237686),
                Strings.GetString2(237716), null, DatabaseProperties.ValuesFormat, 0, Strings.GetString2(168760));
            DetailGrid.AddNumber(Strings.GetString2(168760), Strings.GetString2(237756), false, 125, Strings.GetString2(237782),
                Strings.GetString2(237716), null, DatabaseProperties.ValuesFormat, 0, Strings.GetString2(168728));

            // Rows of DetailGrid go through ValidateRowFields via RowWillBeSaved.
            DetailGrid.RowWillBeSaved += ValidateRowFields;

            DetailGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, Strings.GetString2(1595782), 0));

            // Three special values take only a key and a second text. The eight after them take
            // ItemSearch's text, and the last two take SrhAgAccount's text, all with
            // ValueColType.None.
            AddSpecialValue(Strings.GetString2(1114650), Strings.GetString2(449964));
            AddSpecialValue(Strings.GetString2(1115008), Strings.GetString2(1595800));
            AddSpecialValue(Strings.GetString2(449980), Strings.GetString2(450014));

            AddSpecialValue(Strings.GetString2(147120), Strings.GetString2(450030), TextAccessor.ToUpperText(ItemSearch, TextAccessor.Slot02), ValueColType.None);
            AddSpecialValue(Strings.GetString2(147186), Strings.GetString2(450046), TextAccessor.ToUpperText(ItemSearch, TextAccessor.Slot02), ValueColType.None);
            AddSpecialValue(Strings.GetString2(146286), Strings.GetString2(450062), TextAccessor.ToUpperText(ItemSearch, TextAccessor.Slot02), ValueColType.None);
            AddSpecialValue(Strings.GetString2(146304), Strings.GetString2(450078), TextAccessor.ToUpperText(ItemSearch, TextAccessor.Slot02), ValueColType.None);
            AddSpecialValue(Strings.GetString2(146352), Strings.GetString2(450094), TextAccessor.ToUpperText(ItemSearch, TextAccessor.Slot02), ValueColType.None);
            AddSpecialValue(Strings.GetString2(146392), Strings.GetString2(450110), TextAccessor.ToUpperText(ItemSearch, TextAccessor.Slot02), ValueColType.None);
            AddSpecialValue(Strings.GetString2(147366), Strings.GetString2(450126), TextAccessor.ToUpperText(ItemSearch, TextAccessor.Slot02), ValueColType.None);
            AddSpecialValue(Strings.GetString2(147354), Strings.GetString2(450142), TextAccessor.ToUpperText(ItemSearch, TextAccessor.Slot02), ValueColType.None);

            AddSpecialValue(Strings.GetString2(302492), Strings.GetString2(437958), TextAccessor.ToUpperText(SrhAgAccount, TextAccessor.Slot02), ValueColType.None);
            AddSpecialValue(Strings.GetString2(180100), Strings.GetString2(437974), TextAccessor.ToUpperText(SrhAgAccount, TextAccessor.Slot02), ValueColType.None);

            // isDiscounted is computed from the column with key 29954 after the visibility pass,
            // so it reflects any change that pass made to that column.
            isDiscounted = WorkbookHolder.MoveNext(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(BillGrid, UpsilonStateHolder.ColsProperty), Strings.GetString2(29954), FieldHolder.Item), WorkbookHolder.Visible);

            // UpdateCodeFlag is attached after the visibility pass and after the isDiscounted
            // read, so the visibility changes made above cannot invoke it.
            BillGrid.ColVisibleChanged += UpdateCodeFlag;
            BillGrid.CellValueChanged += OnItemCellChanged;

            // CmbPayMethod is wired to OnPayMethodChanged through SlotHolderAM.Attach with
            // SelectedValueChanged, once both grids are set up.
            SlotHolderAM.Attach(CmbPayMethod, new EventHandler(OnPayMethodChanged), SlotHolderAM.SelectedValueChanged);

            // The last step registers the custom value builder for BillGrid under the form's text,
            // after all of BillGrid's columns and handlers are in place.
            ControlsLibraries.AddGridCustomValueBuilder(TextAccessor.ToUpperText(this, TextAccessor.Text), BillGrid);
        }
    }
}
