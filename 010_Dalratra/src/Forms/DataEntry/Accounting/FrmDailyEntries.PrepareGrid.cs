/*
 * PrepareGrid builds the column layout of EntriesGrid and connects the grid to the rest of the
 * form. It adds number, date, search, text, extra and check columns, and for several search
 * columns it reads the XtrColInformations held in the column tag, changes it and stores it back.
 * It then sets each column's visibility from a comma-separated list in DataReader, may replace two
 * column captions and the matching labels, and hides the summary controls when either of those
 * columns is not visible. Last, it hooks grid events and a menu item, fills OptionTypes slots 1 to
 * 4, and builds gridLocker around the four amount columns and the currency and rate controls.
 * DataReader must already hold the current card's values, because many steps read from it.
 */
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry.Accounting
{
    // Disable Most Warnings
    #region Warnings

    #pragma warning disable 105, 109, 108, 162, 168, 219, 253, 414, 649, 693, 1522, 1570, 1572, 1573, 1574, 1581, 1587, 1591, 1592, 1701, 1702, 1591

    #endregion

    // Usings
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls;
    using Dalratra.Controls.EnterDataXtra;

    public partial class FrmDailyEntries : Dalratra.Forms.InheritsDalratra.DataForm
    {
        public void PrepareGrid()
        {
            // Adds the first number column and passes its cell style to DeltaFourStateHolder,
            // which sets one iGBool setting of that style to False.
            DeltaFourStateHolder.SetBool(DeviceDriver.GetCells(EntriesGrid.AddNumber(TextResources.StringTable.GetString2(284362), TextResources.StringTable.GetString2(252842), false, "", "", TextResources.StringTable.GetString2(10162)), DeviceDriver.CellStyle), TenTec.Windows.iGridLib.iGBool.False, DeltaFourStateHolder.DefaultBool);
            EntriesGrid.AddDateColumn(TextResources.StringTable.GetString2(12650), TextResources.StringTable.GetString2(31606), 100, false, DatabaseProperties.ShortDateFormat);
            // This column and the next one name each other's key in the same argument position
            // (12492 points to 12530, and 12530 points to 12492), so they work as a pair. The keys
            // of this pair are used again later for the caption override, the visibility check and
            // gridLocker.
            EntriesGrid.AddNumberView(TextResources.StringTable.GetString2(12492), TextResources.StringTable.GetString2(12478), 125, TextResources.StringTable.GetString2(176080), TextResources.StringTable.GetString2(12478), DatabaseProperties.ValuesFormat, TextResources.StringTable.GetString2(12530), null, false, false, TextResources.StringTable.GetString2(1077440));
            EntriesGrid.AddNumberView(TextResources.StringTable.GetString2(12530), TextResources.StringTable.GetString2(12514), 125, TextResources.StringTable.GetString2(176104), TextResources.StringTable.GetString2(12514), DatabaseProperties.ValuesFormat, TextResources.StringTable.GetString2(12492), null, false, false, TextResources.StringTable.GetString2(1077476));
            // Both variables are reused for each column customized below, so each read, change and
            // write-back cycle must finish before col is reassigned.
            XtrColInformations colInformations;
            TenTec.Windows.iGridLib.iGCol col;
            // The condition runs a numeric lookup built from the form's upper-cased Text. If it
            // returns more than zero, the account search column gets an extra argument built the
            // same way from the same Text. If it returns zero or less, the shorter overload is
            // used without that argument.
            if (Functions.GetNumber(InstanceHolder26.Concatenate(TextResources.StringTable.GetString2(997510), TextAccessor.ToUpperText(this, TextAccessor.Text), TextResources.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Integer) > 0)
                col = EntriesGrid.AddSearchColumn(TextResources.StringTable.GetString2(169074), TextResources.StringTable.GetString2(12554), true, ICardType.NormalAccounts, 200, "", null, "", TextResources.StringTable.GetString2(997604), InstanceHolder26.Concatenate(TextResources.StringTable.GetString2(997620), TextAccessor.ToUpperText(this, TextAccessor.Text), TextResources.StringTable.GetString2(1378), InstanceHolder26.Concat));
            else
                col = EntriesGrid.AddSearchColumn(TextResources.StringTable.GetString2(169074), TextResources.StringTable.GetString2(12554), true, ICardType.NormalAccounts);
            // Each customization follows one pattern: cast the column tag to XtrColInformations,
            // set fields, then store the object back into the tag with SetCellValue2 so the grid
            // uses the changed settings. If a tag holds another type, the cast throws.
            colInformations = (XtrColInformations)SlotHolderA.ReadCurrent(col, SlotHolderA.Tag);
            colInformations.StringParametr6 = TextResources.StringTable.GetString2(651638);
            colInformations.StringParametr7 = ProgramLanguage.Term(TextResources.StringTable.GetString2(1077514));
            colInformations.BoolParametr3 = true;
            PropertySetter.SetCellValue2(col, colInformations, PropertySetter.Tag);
            // The plain text column only gets SourceNameInShowStatement changed in its tag
            // settings.
            col = EntriesGrid.AddTextColumn(TextResources.StringTable.GetString2(13206));
            colInformations = (XtrColInformations)SlotHolderA.ReadCurrent(col, SlotHolderA.Tag);
            colInformations.SourceNameInShowStatement = TextResources.StringTable.GetString2(1077536);
            PropertySetter.SetCellValue2(col, colInformations, PropertySetter.Tag);
            // The currency search column is bound to the CurrencySearch control, and the rate
            // column added next receives RateNumber. gridLocker receives both controls again at
            // the end of the method.
            EntriesGrid.AddSearchColumn(TextResources.StringTable.GetString2(11784), TextResources.StringTable.GetString2(30860), false, ICardType.Currency, 150, "", CurrencySearch);
            EntriesGrid.AddNumberView(TextResources.StringTable.GetString2(31012), TextResources.StringTable.GetString2(31012), 125, TextResources.StringTable.GetString2(176130), TextResources.StringTable.GetString2(176200), DatabaseProperties.RateFormat, "", RateNumber, false, false, TextResources.StringTable.GetString2(1077618));
            // This pair uses keys 12478 and 12514, each naming the other's key, and both pass the
            // rate column key 31012 as a related column.
            EntriesGrid.AddNumberView(TextResources.StringTable.GetString2(12478), TextResources.StringTable.GetString2(176228), 125, TextResources.StringTable.GetString2(176252), TextResources.StringTable.GetString2(31012), DatabaseProperties.ValuesFormat, TextResources.StringTable.GetString2(12514), null, false, false, TextResources.StringTable.GetString2(1077752));
            EntriesGrid.AddNumberView(TextResources.StringTable.GetString2(12514), TextResources.StringTable.GetString2(176284), 125, TextResources.StringTable.GetString2(176310), TextResources.StringTable.GetString2(31012), DatabaseProperties.ValuesFormat, TextResources.StringTable.GetString2(12478), null, false, false, TextResources.StringTable.GetString2(1077780));
            EntriesGrid.AddSearchColumn(TextResources.StringTable.GetString2(30210), TextResources.StringTable.GetString2(32698), false, ICardType.CostCenters);
            // This account search column's key (83526) is referenced later by both extra columns
            // and by the visibility loop, which swaps it with the key of the first account search
            // column.
            col = EntriesGrid.AddSearchColumn(TextResources.StringTable.GetString2(83526), TextResources.StringTable.GetString2(65976), false, ICardType.NormalAccounts, 125, "", null, TextResources.StringTable.GetString2(311786), "");
            colInformations = (XtrColInformations)SlotHolderA.ReadCurrent(col, SlotHolderA.Tag);
            colInformations.StringParametr6 = TextResources.StringTable.GetString2(651638);
            PropertySetter.SetCellValue2(col, colInformations, PropertySetter.Tag);
            EntriesGrid.AddSearchColumn(TextResources.StringTable.GetString2(36596), TextResources.StringTable.GetString2(36596), false, ICardType.Projects);
            EntriesGrid.AddSearchColumn(TextResources.StringTable.GetString2(36484), TextResources.StringTable.GetString2(36484), false, ICardType.Branches);
            // This is the first of five Category search columns that share one shape. Each reads
            // the DataReader field with the same key as the column. When that field has no text,
            // the filter argument is an empty string. Otherwise the filter is built from the
            // stored value.
            col = Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddSearchCol(EntriesGrid, TextResources.StringTable.GetString2(11760), TextResources.StringTable.GetString2(302998), false, ICardType.Category, 125, "", null, TextResources.StringTable.GetString2(1077810), "", Functions.NoText(DataReader[TextResources.StringTable.GetString2(11760)]) ? "" : InstanceHolder26.Concatenate(TextResources.StringTable.GetString2(150212), DataReader.GetString(TextResources.StringTable.GetString2(11760)), TextResources.StringTable.GetString2(1378), InstanceHolder26.Concat));
            colInformations = (XtrColInformations)SlotHolderA.ReadCurrent(col, SlotHolderA.Tag);
            colInformations.StringParametr6 = TextResources.StringTable.GetString2(651638);
            PropertySetter.SetCellValue2(col, colInformations, PropertySetter.Tag);
            col = Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddSearchCol(EntriesGrid, TextResources.StringTable.GetString2(30010), TextResources.StringTable.GetString2(303046), false, ICardType.Category, 125, "", null, TextResources.StringTable.GetString2(1077878), "", Functions.NoText(DataReader[TextResources.StringTable.GetString2(30010)]) ? "" : InstanceHolder26.Concatenate(TextResources.StringTable.GetString2(150212), DataReader.GetString(TextResources.StringTable.GetString2(30010)), TextResources.StringTable.GetString2(1378), InstanceHolder26.Concat));
            colInformations = (XtrColInformations)SlotHolderA.ReadCurrent(col, SlotHolderA.Tag);
            colInformations.StringParametr6 = TextResources.StringTable.GetString2(651638);
            PropertySetter.SetCellValue2(col, colInformations, PropertySetter.Tag);
            col = Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddSearchCol(EntriesGrid, TextResources.StringTable.GetString2(30060), TextResources.StringTable.GetString2(303126), false, ICardType.Category, 125, "", null, TextResources.StringTable.GetString2(1077946), "", Functions.NoText(DataReader[TextResources.StringTable.GetString2(30060)]) ? "" : InstanceHolder26.Concatenate(TextResources.StringTable.GetString2(150212), DataReader.GetString(TextResources.StringTable.GetString2(30060)), TextResources.StringTable.GetString2(1378), InstanceHolder26.Concat));
            colInformations = (XtrColInformations)SlotHolderA.ReadCurrent(col, SlotHolderA.Tag);
            colInformations.StringParametr6 = TextResources.StringTable.GetString2(651638);
            PropertySetter.SetCellValue2(col, colInformations, PropertySetter.Tag);
            col = Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddSearchCol(EntriesGrid, TextResources.StringTable.GetString2(30110), TextResources.StringTable.GetString2(303206), false, ICardType.Category, 125, "", null, TextResources.StringTable.GetString2(1078014), "", Functions.NoText(DataReader[TextResources.StringTable.GetString2(30110)]) ? "" : InstanceHolder26.Concatenate(TextResources.StringTable.GetString2(150212), DataReader.GetString(TextResources.StringTable.GetString2(30110)), TextResources.StringTable.GetString2(1378), InstanceHolder26.Concat));
            colInformations = (XtrColInformations)SlotHolderA.ReadCurrent(col, SlotHolderA.Tag);
            colInformations.StringParametr6 = TextResources.StringTable.GetString2(651638);
            PropertySetter.SetCellValue2(col, colInformations, PropertySetter.Tag);
            col = Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddSearchCol(EntriesGrid, TextResources.StringTable.GetString2(30160), TextResources.StringTable.GetString2(303286), false, ICardType.Category, 125, "", null, TextResources.StringTable.GetString2(1078082), "", Functions.NoText(DataReader[TextResources.StringTable.GetString2(30160)]) ? "" : InstanceHolder26.Concatenate(TextResources.StringTable.GetString2(150212), DataReader.GetString(TextResources.StringTable.GetString2(30160)), TextResources.StringTable.GetString2(1378), InstanceHolder26.Concat));
            colInformations = (XtrColInformations)SlotHolderA.ReadCurrent(col, SlotHolderA.Tag);
            colInformations.StringParametr6 = TextResources.StringTable.GetString2(651638);
            PropertySetter.SetCellValue2(col, colInformations, PropertySetter.Tag);
            // Both extra columns pass 83526, the key of the account search column added above, as
            // their last argument, so that column must already exist when these are added.
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddExtraCol(EntriesGrid, TextResources.StringTable.GetString2(12572), TextResources.StringTable.GetString2(302492), TextResources.StringTable.GetString2(437958), TextResources.StringTable.GetString2(83526));
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddExtraCol(EntriesGrid, TextResources.StringTable.GetString2(12598), TextResources.StringTable.GetString2(180100), TextResources.StringTable.GetString2(437974), TextResources.StringTable.GetString2(83526));
            // tbcCheck is added after every other column, so it is the last column in the grid,
            // and its cells are check boxes.
            tbcCheck = EntriesGrid.Cols.Add("tbcCheck", "");
            tbcCheck.CellStyle.Type = TenTec.Windows.iGridLib.iGCellType.Check;
            valueBuilder = new Dalratra.Controls.GridCustomValueBuilder(this, null, EntriesGrid, TextResources.StringTable.GetString2(1078150));
            // The DataReader field is upper-cased and split on commas. Each resulting key controls
            // the Visible flag of the column with the same upper-cased key in the loop below. An
            // empty field yields no matching keys.
            var readOnlyStatus = InstanceHolder73.Split(TextAccessor.ToUpperText(DataReader[TextResources.StringTable.GetString2(58064)], TextAccessor.ToStringCall), new char[] { ',' }, InstanceHolder73.SplitCall);
            foreach (TenTec.Windows.iGridLib.iGCol mxCol in UpsilonStateHolder.GetColumns(EntriesGrid, UpsilonStateHolder.ColsProperty))
            {
                // A column is skipped when either inequality test is false, meaning its key equals
                // one of two fixed keys. Skipped columns keep the visibility they already have.
                if (!StringMatcher.MatchesText(TextAccessor.ToUpperText(mxCol, TextAccessor.EmptyValue), TextResources.StringTable.GetString2(5704), StringMatcher.Inequality)
                    || !StringMatcher.MatchesText(TextAccessor.ToUpperText(mxCol, TextAccessor.EmptyValue), TextResources.StringTable.GetString2(448816), StringMatcher.Inequality))
                    continue;
                string key = TextAccessor.ToUpperText(mxCol, TextAccessor.EmptyValue);
                // The two account search columns are crossed. The first one (169074) is shown only
                // if 83526 is in the list, and the 83526 column is shown only if 169074 is in the
                // list. For example, a list holding only 169074 hides the 169074 column and shows
                // the 83526 column. Every other column is shown only when its own key is listed.
                if (StringMatcher.MatchesText(key, TextResources.StringTable.GetString2(169074), StringMatcher.EqualsOperation))
                    InstanceHolder67.Assign(mxCol, Functions.InRange(TextResources.StringTable.GetString2(83526), readOnlyStatus), InstanceHolder67.Visible);
                else if (StringMatcher.MatchesText(key, TextResources.StringTable.GetString2(83526), StringMatcher.EqualsOperation))
                    InstanceHolder67.Assign(mxCol, Functions.InRange(TextResources.StringTable.GetString2(169074), readOnlyStatus), InstanceHolder67.Visible);
                else
                    InstanceHolder67.Assign(mxCol, Functions.InRange(TextAccessor.ToUpperText(mxCol, TextAccessor.EmptyValue), readOnlyStatus), InstanceHolder67.Visible);
            }
            // When the DataReader flag is set, non-empty fields replace the captions of the paired
            // columns from the top of the grid. Empty fields leave the default captions in place.
            if (Functions.CBoolean(DataReader[TextResources.StringTable.GetString2(646290)]))
            {
                string name;
                if (!Functions.NoText(DataReader[TextResources.StringTable.GetString2(646548)]))
                {
                    // The 12492 column's caption and secondLabel both get the same text through
                    // the chained assignment to name.
                    TenTec.Windows.iGridLib.iGCol captionColumn = FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(EntriesGrid, UpsilonStateHolder.ColsProperty), TextResources.StringTable.GetString2(12492), FieldHolder.ItemProperty);
                    secondLabel.Word = name = Functions.CString(DataReader[TextResources.StringTable.GetString2(646548)]);
                    PropertySetter.SetCellValue2(captionColumn, name, PropertySetter.Notifications);
                }
                if (!Functions.NoText(DataReader[TextResources.StringTable.GetString2(646436)]))
                {
                    // The 12530 column's caption goes to firstLabel, so the label order is the
                    // reverse of the column order above.
                    TenTec.Windows.iGridLib.iGCol captionColumn = FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(EntriesGrid, UpsilonStateHolder.ColsProperty), TextResources.StringTable.GetString2(12530), FieldHolder.ItemProperty);
                    firstLabel.Word = name = Functions.CString(DataReader[TextResources.StringTable.GetString2(646436)]);
                    PropertySetter.SetCellValue2(captionColumn, name, PropertySetter.Notifications);
                }
            }
            // This test runs after the visibility loop and the caption step, so it uses the final
            // Visible state of the two paired columns. If either one is hidden, both labels and
            // both summary number controls are hidden, and thirdLabel gets a fixed text.
            if (!WorkbookHolder.MoveNext(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(EntriesGrid, UpsilonStateHolder.ColsProperty), TextResources.StringTable.GetString2(12492), FieldHolder.ItemProperty), WorkbookHolder.Visible)
                || !WorkbookHolder.MoveNext(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(EntriesGrid, UpsilonStateHolder.ColsProperty), TextResources.StringTable.GetString2(12530), FieldHolder.ItemProperty), WorkbookHolder.Visible))
            {
                SlotHolderV.Apply(secondLabel, false, SlotHolderV.Visible);
                SlotHolderV.Apply(firstLabel, false, SlotHolderV.Visible);
                SlotHolderV.Apply(CreditNumber, false, SlotHolderV.Visible);
                SlotHolderV.Apply(DebitNumber, false, SlotHolderV.Visible);
                thirdLabel.Word = TextResources.StringTable.GetString2(12134);
            }
            // Key presses on the grid are sent to OnGridKeyDown.
            MetricHolder.Bind(EntriesGrid, new System.Windows.Forms.KeyEventHandler(OnGridKeyDown), MetricHolder.KeyDown);
            // Keeps the tag settings of the rate column (31012) in the columnInformations field
            // for use outside this method. The column must exist, so this line has to stay after
            // the column is added.
            columnInformations = (XtrColInformations)SlotHolderA.ReadCurrent(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(EntriesGrid, UpsilonStateHolder.ColsProperty), TextResources.StringTable.GetString2(31012), FieldHolder.ItemProperty), SlotHolderA.Tag);
            // The form's upper-cased Text is added as an extra text value that the grid saves with
            // its rows. Each call adds another entry, so running this method twice would save it
            // twice.
            EntriesGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, TextResources.StringTable.GetString2(13880), TextAccessor.ToUpperText(this, TextAccessor.Text)));
            // The load and save handlers are attached here, after the columns exist. Attaching
            // them again would run each handler twice per row.
            EntriesGrid.RowLoaded += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(EgrData_AfterLoadData);
            EntriesGrid.RowWillBeSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(EgrData_BeforeChangeRow);
            // Adds a grid context menu item with a translated caption and wires its Click event to
            // DatabasePanel1_DeleteRow.
            SlotHolderAM.AttachHandler(EntriesGrid.AddMenuItem(TextResources.StringTable.GetString2(184428), ProgramLanguage.Term(TextResources.StringTable.GetString2(234682))), new System.EventHandler(this.DatabasePanel1_DeleteRow), SlotHolderAM.Click);
            // Slots 1 to 4 of OptionTypes are filled here, each from two DataReader booleans. Slot
            // 0 is not assigned in this method.
            OptionTypes[1] = SetRowPropertiesDependsOnRowOperationType(
                DataReader.GetBoolean(TextResources.StringTable.GetString2(80766)), DataReader.GetBoolean(TextResources.StringTable.GetString2(80732)));
            OptionTypes[2] = SetRowPropertiesDependsOnRowOperationType(
                DataReader.GetBoolean(TextResources.StringTable.GetString2(81038)), DataReader.GetBoolean(TextResources.StringTable.GetString2(81010)));
            OptionTypes[3] = SetRowPropertiesDependsOnRowOperationType(
                DataReader.GetBoolean(TextResources.StringTable.GetString2(81188)), DataReader.GetBoolean(TextResources.StringTable.GetString2(81162)));
            OptionTypes[4] = SetRowPropertiesDependsOnRowOperationType(
                DataReader.GetBoolean(TextResources.StringTable.GetString2(81386)), DataReader.GetBoolean(TextResources.StringTable.GetString2(81352)));
            // gridLocker is given the four amount column keys in the order 12478, 12492, 12514,
            // 12530, with two empty arguments, followed by the CurrencySearch and RateNumber
            // controls.
            gridLocker = new EntryGridLocker(this, EntriesGrid, TextResources.StringTable.GetString2(12478), TextResources.StringTable.GetString2(12492), TextResources.StringTable.GetString2(12514), TextResources.StringTable.GetString2(12530), "", "", CurrencySearch, RateNumber);
            // gridLocker reads card settings through the same DataReader object the form uses, not
            // through a separate copy.
            gridLocker.CardProperties = DataReader;
            // When gridLocker raises NeedRecalcTotals, the form runs DateSelector1_DateChanged.
            gridLocker.NeedRecalcTotals += new System.EventHandler(this.DateSelector1_DateChanged);
            // Hands the form's summary number controls to gridLocker. DebitNumber and CreditNumber
            // are the same controls hidden above when either paired column is not visible.
            gridLocker.NmbCredit = DebitNumber;
            gridLocker.NmbDebit = CreditNumber;
            gridLocker.NmbDifference = AmountNumber;
        }
    }
}
