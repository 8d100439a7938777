/*
 * Configures the form's two grids, GridItems and GridExtras, from a single settings row loaded
 * when the method runs. LoadBillDetails reads that row, BillIniRow, once and uses its fields for
 * four things: choosing the item search source, setting the print and preview flags, showing or
 * hiding columns named in a comma-separated setting, and picking the number format and price
 * types. The order matters. All columns have to be added before the visibility pass and before
 * SetupGrid, and the EditingForDoc check reads a column that is only added earlier in the method.
 * It also sets form fields such as shortBill, billSetting, EditingForDoc and localAdminTax that
 * other members of the partial class read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using System.Data;
using Elegant.Ui;
using Dalratra.Controls.EnterData;
using System.Collections;
using Dalratra.Forms.Inherits;
using System.Data.SqlClient;


namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBillOLD : FormDataEntry
    {
        /// <summary>
        /// Builds every column of both grids and stores per-form settings, all taken from one row.
        /// The steps are order-dependent: the columns, then the visibility pass, then SetupGrid,
        /// then styles and handlers.
        /// </summary>
        private void LoadBillDetails()
        {
            // Every later setting in this method is read from this one row. The query text
            // combines fixed strings with the form's upper-cased text, so a different form text
            // loads a different row. The call passes index 0 to NavigationBar.Invoke.
            DataRow BillIniRow = NavigationBar.Invoke(SlotHolder02.GetRows(Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(23416), TextConverter.ToUpperText(this, TextConverter.Slot03), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Normal), SlotHolder02.Rows), 0, NavigationBar.Item);
            // Uses the same upper-cased form text as the query above, so shortBill matches the row
            // just loaded.
            shortBill = Dalratra.Classes.DatabaseValues.ShortBill(TextConverter.ToUpperText(this, TextConverter.Slot03));
            string TxtDirValue = StringTable.StringTable.GetString2(46540);
            double BillNumber = Functions.CNumber(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(5704), RhoTwoStateHolder.Item));
            // docTableName is TxtDirValue followed by BillNumber formatted with a fixed format
            // string. The next check and the first branch of the item search setup both depend on
            // this name.
            string docTableName = UploadLimiter.MergeText(TxtDirValue, NumberFormatter2.Invoke(ref BillNumber, StringTable.StringTable.GetString2(3008), NumberFormatter2.Token), UploadLimiter.Concat);
            billSetting = Functions.CString(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(24494), RhoTwoStateHolder.Item));
            // The branches differ only in their source. When the lookup built around docTableName
            // returns a positive count, the item search and its two search-only fields use
            // docTableName. A count of zero or below falls back to fixed sources.
            if (Functions.GetNumber(UploadLimiter.MergeText(StringTable.StringTable.GetString2(21730), docTableName, UploadLimiter.Concat), DataAccessingType.Direct) > 0)
            {
                // The join argument is assembled around docTableName twice, so the search reads
                // from that per-number source. The remaining arguments match the else branch.
                GridItems.AddSearchColumn(StringTable.StringTable.GetString2(21854), Translator.Term(StringTable.StringTable.GetString2(25644)), docTableName, TextConverter.ToUpperText(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(446892), RhoTwoStateHolder.Item), TextConverter.Slot05), StringTable.StringTable.GetString2(436908), true, StringTable.StringTable.GetString2(6330), (Control)null, "", "", PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(446924), docTableName, StringTable.StringTable.GetString2(446938), docTableName, StringTable.StringTable.GetString2(344974) }, PrinterSetup.Concat), "", "", "", 175, false, StringTable.StringTable.GetString2(46156), SearchControlType.Items);
                // The two search-only entries prefix their names with docTableName, so they follow
                // the same source as the column above.
                GridItems.AddSearchOnly(UploadLimiter.MergeText(docTableName, StringTable.StringTable.GetString2(446964), UploadLimiter.Concat), StringTable.StringTable.GetString2(19232), Translator.Term(StringTable.StringTable.GetString2(19254)), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(446988), StringTable.StringTable.GetString2(174516), 150);
                GridItems.AddSearchOnly(UploadLimiter.MergeText(docTableName, StringTable.StringTable.GetString2(344974), UploadLimiter.Concat), StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(447004), StringTable.StringTable.GetString2(174516), 150);
            }
            else
            {
                // Same column key and caption as the first branch, but with a fixed source and a
                // fixed join string in place of the docTableName-based ones.
                GridItems.AddSearchColumn(StringTable.StringTable.GetString2(21854), Translator.Term(StringTable.StringTable.GetString2(25644)), StringTable.StringTable.GetString2(218394), TextConverter.ToUpperText(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(446892), RhoTwoStateHolder.Item), TextConverter.Slot05), StringTable.StringTable.GetString2(436908), true, StringTable.StringTable.GetString2(6330), (Control)null, "", "", StringTable.StringTable.GetString2(447020), "", "", "", 175, false, StringTable.StringTable.GetString2(46156), SearchControlType.Items);
                GridItems.AddSearchOnly(StringTable.StringTable.GetString2(447096), StringTable.StringTable.GetString2(19232), Translator.Term(StringTable.StringTable.GetString2(19254)), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(446988), StringTable.StringTable.GetString2(174516), 150);
                GridItems.AddSearchOnly(StringTable.StringTable.GetString2(447132), StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(447004), StringTable.StringTable.GetString2(174516), 150);
            }
            // The default is the negation of the stored boolean: a stored true leaves rateCheckBox
            // unchecked by default.
            rateCheckBox.DefaultValue = !SharedStateO.Invoke(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(23154), RhoTwoStateHolder.Item), SharedStateO.ToBooleanOperation);

            // Each of the four print and preview flags is true only when its stored number is
            // above zero. Zero or a negative value leaves it false.
            PrintAfterInsert = Functions.CNumber(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(23496), RhoTwoStateHolder.Item)) > 0;
            PrintAfterUpdate = Functions.CNumber(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(23532), RhoTwoStateHolder.Item)) > 0;

            PreviewAfterInsert = Functions.CNumber(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(24890), RhoTwoStateHolder.Item)) > 0;
            PreviewAfterUpdate = Functions.CNumber(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(24930), RhoTwoStateHolder.Item)) > 0;

            // Extra columns register a key, a translated caption, a source field and a shared
            // final argument. The last one uses ValueColType.NoSign.
            GridItems.AddExtraCol(StringTable.StringTable.GetString2(49400), Translator.Term(StringTable.StringTable.GetString2(49460)), StringTable.StringTable.GetString2(447164), StringTable.StringTable.GetString2(21854));
            GridItems.AddExtraCol(StringTable.StringTable.GetString2(49440), Translator.Term(StringTable.StringTable.GetString2(49482)), StringTable.StringTable.GetString2(447180), StringTable.StringTable.GetString2(21854));
            GridItems.AddExtraCol(StringTable.StringTable.GetString2(447196), Translator.Term(StringTable.StringTable.GetString2(146286)), StringTable.StringTable.GetString2(447004), StringTable.StringTable.GetString2(21854));
            GridItems.AddExtraCol(StringTable.StringTable.GetString2(19232), Translator.Term(StringTable.StringTable.GetString2(19254)), StringTable.StringTable.GetString2(446988), StringTable.StringTable.GetString2(21854));
            GridItems.AddExtraCol(StringTable.StringTable.GetString2(7304), Translator.Term(StringTable.StringTable.GetString2(150364)), StringTable.StringTable.GetString2(174516), StringTable.StringTable.GetString2(21854), ValueColType.NoSign);

            // This quantity column is added with DatabaseProperties.QuantityFormat, the same
            // format the next column uses.
            GridItems.AddNumber(StringTable.StringTable.GetString2(22378), true, DatabaseProperties.QuantityFormat, "", StringTable.StringTable.GetString2(447222), StringTable.StringTable.GetString2(447266));

            GridItems.AddNumber(StringTable.StringTable.GetString2(26228), StringTable.StringTable.GetString2(61626), DatabaseProperties.QuantityFormat, "", "");
            // The search column keyed GetString2(26258) is 100 wide and uses
            // SearchControlType.None.
            GridItems.AddSearchColumn(StringTable.StringTable.GetString2(26258), Translator.Term(StringTable.StringTable.GetString2(26258)), StringTable.StringTable.GetString2(447308), StringTable.StringTable.GetString2(190836), StringTable.StringTable.GetString2(190836), false, StringTable.StringTable.GetString2(5704), (Control)null, StringTable.StringTable.GetString2(447324), StringTable.StringTable.GetString2(447380), StringTable.StringTable.GetString2(447418), StringTable.StringTable.GetString2(447458), "", StringTable.StringTable.GetString2(21854), 100, false, "", SearchControlType.None);
            // View-only value column formatted with DatabaseProperties.ValuesFormat.
            GridItems.AddNumberViewOnly(StringTable.StringTable.GetString2(27558), Translator.Term(StringTable.StringTable.GetString2(61658)), 125, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(447474), StringTable.StringTable.GetString2(447516), "", "");

            // LastScanCmd is reset from the database setting each time the settings are loaded.
            LastScanCmd = DatabaseProperties.BalanceBarcodeStartWith;
            // The two AddNumber calls differ only in their last argument. Which one runs depends
            // on whether the stored number is positive.
            if (Functions.CNumber(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(80618), RhoTwoStateHolder.Item)) > 0)
                GridItems.AddNumber(StringTable.StringTable.GetString2(22354), Translator.Term(StringTable.StringTable.GetString2(61682)), false, 125, DatabaseProperties.ValuesFormat, "", StringTable.StringTable.GetString2(447626), StringTable.StringTable.GetString2(447666));
            else
                GridItems.AddNumber(StringTable.StringTable.GetString2(22354), Translator.Term(StringTable.StringTable.GetString2(61682)), false, 125, DatabaseProperties.ValuesFormat, "", StringTable.StringTable.GetString2(447626), StringTable.StringTable.GetString2(447418));
            // These two columns name each other's key as an argument, so they are set up as a
            // linked pair.
            GridItems.AddNumber(StringTable.StringTable.GetString2(22044), Translator.Term(StringTable.StringTable.GetString2(79292)), false, 100, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(22074), StringTable.StringTable.GetString2(447704), StringTable.StringTable.GetString2(447764));
            GridItems.AddNumber(StringTable.StringTable.GetString2(22074), Translator.Term(StringTable.StringTable.GetString2(79350)), false, 100, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(22044), StringTable.StringTable.GetString2(447812), StringTable.StringTable.GetString2(447866));
            // This column's key is reused by the third ratio column below.
            GridItems.AddNumber(StringTable.StringTable.GetString2(22098), Translator.Term(StringTable.StringTable.GetString2(79376)), false, 100, DatabaseProperties.ValuesFormat, "", StringTable.StringTable.GetString2(447908), StringTable.StringTable.GetString2(447958));

            // The ratio columns are view-only and use DatabaseProperties.RatioFormat. The third
            // one refers to the key added just above.
            GridItems.AddRatioViewOnly(StringTable.StringTable.GetString2(21970), Translator.Term(StringTable.StringTable.GetString2(79260)), 100, DatabaseProperties.RatioFormat, StringTable.StringTable.GetString2(447996), StringTable.StringTable.GetString2(448056), StringTable.StringTable.GetString2(34266), StringTable.StringTable.GetString2(448108));
            GridItems.AddRatioViewOnly(StringTable.StringTable.GetString2(22000), Translator.Term(StringTable.StringTable.GetString2(79324)), 100, DatabaseProperties.RatioFormat, StringTable.StringTable.GetString2(448160), StringTable.StringTable.GetString2(448214), StringTable.StringTable.GetString2(34266), StringTable.StringTable.GetString2(448266));
            GridItems.AddRatioViewOnly(StringTable.StringTable.GetString2(22024), Translator.Term(StringTable.StringTable.GetString2(69944)), 100, DatabaseProperties.RatioFormat, StringTable.StringTable.GetString2(448312), StringTable.StringTable.GetString2(22098), StringTable.StringTable.GetString2(448362), StringTable.StringTable.GetString2(448388));

            // The same string is passed in two argument positions of this view-only column.
            GridItems.AddNumberViewOnly(StringTable.StringTable.GetString2(22416), Translator.Term(StringTable.StringTable.GetString2(34040)), 100, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(448430), "", StringTable.StringTable.GetString2(448430), "");

            // The store column is tied to the SrhStore control on the form. The cost center column
            // further down gets no control.
            GridItems.AddSearchColumn(StringTable.StringTable.GetString2(29916), Translator.Term(StringTable.StringTable.GetString2(31742)), StringTable.StringTable.GetString2(183194), StringTable.StringTable.GetString2(183350), StringTable.StringTable.GetString2(183350), false, StringTable.StringTable.GetString2(6330), (Control)SrhStore, 125, SearchControlType.Stors);
            GridItems.AddText(StringTable.StringTable.GetString2(12624));
            GridItems.AddText(StringTable.StringTable.GetString2(29954), Translator.Term(StringTable.StringTable.GetString2(61816)), 150, false);
            GridItems.AddSearchColumn(StringTable.StringTable.GetString2(30210), Translator.Term(StringTable.StringTable.GetString2(32698)), StringTable.StringTable.GetString2(180244), StringTable.StringTable.GetString2(180260), StringTable.StringTable.GetString2(180260), false, StringTable.StringTable.GetString2(6330), (Control)null, 150, SearchControlType.CostCenters);
            GridItems.AddDate(StringTable.StringTable.GetString2(30284), StringTable.StringTable.GetString2(79554), false);
            // The EditingForDoc check later in this method looks up the column added here by the
            // same key, so this column must be added before that check.
            GridItems.AddDate(StringTable.StringTable.GetString2(30260), StringTable.StringTable.GetString2(61904), false);

            // Five plain text columns added by key only, with no caption or width arguments.
            GridItems.AddText(StringTable.StringTable.GetString2(61976));
            GridItems.AddText(StringTable.StringTable.GetString2(62002));
            GridItems.AddText(StringTable.StringTable.GetString2(62028));
            GridItems.AddText(StringTable.StringTable.GetString2(62054));
            GridItems.AddText(StringTable.StringTable.GetString2(62080));

            // Final extra column of GridItems, added after the text columns.
            GridItems.AddExtraCol(StringTable.StringTable.GetString2(448522), Translator.Term(StringTable.StringTable.GetString2(192466)), StringTable.StringTable.GetString2(448550), StringTable.StringTable.GetString2(21854));

            // The flags column uses a fixed format string and a final true argument. It is kept in
            // a variable so that its cell style can be changed next.
            iGCol flagsColumn = GridItems.AddNumber(StringTable.StringTable.GetString2(62152), Translator.Term(StringTable.StringTable.GetString2(62152)), false, 50, StringTable.StringTable.GetString2(10162), "", "", "", true);
            // The column's cell style type flags are set through InstanceHolder40.
            InstanceHolder40.Invoke(DeviceDriver.Invoke(flagsColumn, DeviceDriver.CellStyle), (iGCellTypeFlags)20, InstanceHolder40.TypeFlags);

            // GridExtras gets its own columns. The cost center search repeats the arguments used
            // on GridItems.
            GridExtras.AddSearchColumn(StringTable.StringTable.GetString2(147080), Translator.Term(StringTable.StringTable.GetString2(12554)), StringTable.StringTable.GetString2(183438), StringTable.StringTable.GetString2(180144), StringTable.StringTable.GetString2(180144), true, StringTable.StringTable.GetString2(6330), (Control)null, 150, SearchControlType.Accounts);
            // Like the pairs on GridItems, these two columns name each other's key.
            GridExtras.AddNumber(StringTable.StringTable.GetString2(29788), Translator.Term(StringTable.StringTable.GetString2(33312)), true, 100, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(83554), StringTable.StringTable.GetString2(237434), StringTable.StringTable.GetString2(448566));
            GridExtras.AddNumber(StringTable.StringTable.GetString2(83554), Translator.Term(StringTable.StringTable.GetString2(34970)), true, 100, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(29788), StringTable.StringTable.GetString2(237476), StringTable.StringTable.GetString2(448626));
            GridExtras.AddSearchColumn(StringTable.StringTable.GetString2(169074), Translator.Term(StringTable.StringTable.GetString2(65976)), StringTable.StringTable.GetString2(180058), StringTable.StringTable.GetString2(180144), StringTable.StringTable.GetString2(180144), false, StringTable.StringTable.GetString2(6330), (Control)null, 150, SearchControlType.Accounts);
            GridExtras.AddSearchColumn(StringTable.StringTable.GetString2(30210), Translator.Term(StringTable.StringTable.GetString2(32698)), StringTable.StringTable.GetString2(180244), StringTable.StringTable.GetString2(180260), StringTable.StringTable.GetString2(180260), false, StringTable.StringTable.GetString2(6330), (Control)null, 150, SearchControlType.CostCenters);
            GridExtras.AddText(StringTable.StringTable.GetString2(12624));
            // The currency column is tied to the SrhCurrency form control, and the rate column
            // below to NmbRate.
            GridExtras.AddSearchColumn(StringTable.StringTable.GetString2(11784), Translator.Term(StringTable.StringTable.GetString2(30860)), StringTable.StringTable.GetString2(180188), StringTable.StringTable.GetString2(12672), StringTable.StringTable.GetString2(12672), true, StringTable.StringTable.GetString2(6330), (Control)SrhCurrency, (string)null, 150, SearchControlType.Currencies);
            // The rate column is view-only and formatted with DatabaseProperties.RateFormat.
            GridExtras.AddNumberViewOnly(StringTable.StringTable.GetString2(31012), Translator.Term(StringTable.StringTable.GetString2(31012)), 125, DatabaseProperties.RateFormat, StringTable.StringTable.GetString2(448680), StringTable.StringTable.GetString2(237598), StringTable.StringTable.GetString2(34266), StringTable.StringTable.GetString2(448766), (Control)NmbRate, false);
            // A third pair of mutually referencing number columns.
            GridExtras.AddNumber(StringTable.StringTable.GetString2(168728), Translator.Term(StringTable.StringTable.GetString2(237654)), true, 125, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(168760), StringTable.StringTable.GetString2(237686), StringTable.StringTable.GetString2(237716));
            GridExtras.AddNumber(StringTable.StringTable.GetString2(168760), Translator.Term(StringTable.StringTable.GetString2(237756)), true, 125, DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(168728), StringTable.StringTable.GetString2(237782), StringTable.StringTable.GetString2(237716));

            // Dirs holds a comma-separated list read from the settings row and upper-cased.
            string Dirs = TextConverter.ToUpperText(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(58064), RhoTwoStateHolder.Item), TextConverter.Slot05);
            // Splitting on commas gives one DocsDir entry per listed name. The column loop checks
            // against this list.
            string[] DocsDir = InstanceHolder73.Invoke(Dirs, new char[] { ',' }, InstanceHolder73.SplitCall);

            // The loop goes over every column of GridItems, which is why it has to run after all
            // the Add calls above.
            IEnumerator columns = SlotHolderAD.GetEnumerator2(UpsilonStateHolder.GetColumns(GridItems, UpsilonStateHolder.Cols), SlotHolderAD.GetEnumerator);
            try
            {
                // A column is changed only when both tests pass: the LambdaTwoStateHolder value is
                // positive and the upper-cased column text matches a fixed pattern. All other
                // columns keep their visibility.
                while (WorkbookHolder.MoveNext(columns, WorkbookHolder.MoveNextCall))
                {
                    // Columns that pass are made visible or hidden according to Functions.InRange
                    // of their upper-cased text against DocsDir.
                    iGCol icolumnA = (iGCol)SlotHolderA.ReadCurrent(columns, SlotHolderA.Current);
                    if (LambdaTwoStateHolder.Invoke(icolumnA, LambdaTwoStateHolder.Instance10) > 0 && StringMatcher.MatchesText(TextConverter.ToUpperText(icolumnA, TextConverter.Slot13), StringTable.StringTable.GetString2(448816), StringMatcher.Token))
                        InstanceHolder67.Invoke(icolumnA, Functions.InRange(TextConverter.ToUpperText(icolumnA, TextConverter.Slot13), DocsDir), InstanceHolder67.Visible);
                }
            }
            finally
            {
                // The finally block disposes the enumerator when it implements IDisposable, even
                // if the loop throws, which is the same cleanup a foreach would do.
                IDisposable disposable = columns as IDisposable;
                if (disposable != null)
                    DisposeHelper.Invoke(disposable, DisposeHelper.Dispose);
            }

            // This needs the column added with AddDate earlier. Because of the &&, the stored
            // number is read only when the first test is true, and EditingForDoc is true only when
            // that number is negative.
            EditingForDoc = WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(GridItems, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(30260), FieldHolder.Item), WorkbookHolder.Visible) && Functions.CNumber(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(24814), RhoTwoStateHolder.Item)) < 0;

            // DecFormat is a custom number format read from the settings row.
            string DecFormat = Functions.CString(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(448838), RhoTwoStateHolder.Item));
            // The same custom format is applied to both formatColumn and formatColumn2. When the
            // check returns zero or less, both keep their existing format.
            if (ProductCategories.Compare(DecFormat, ProductCategories.Length) > 0)
            {
                formatColumn.Formatetype = IFormatetype.Custom;
                formatColumn.NumberCustomFormat = DecFormat;
                formatColumn2.Formatetype = IFormatetype.Custom;
                formatColumn2.NumberCustomFormat = DecFormat;
            }

            // SetupGrid runs only after all columns, visibility changes and formats are in place.
            SetupGrid();

            // MnPrice starts equal to myPriceType. myPriceType2 is read from a separate field of
            // the same row.
            myPriceType = Dalratra.Classes.DatabaseValues.GetPriceType(RhoTwoStateHolder.GetRowValue(BillIniRow, "PriceType", RhoTwoStateHolder.Item));
            MnPrice = myPriceType;
            myPriceType2 = Dalratra.Classes.DatabaseValues.GetPriceType(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(24694), RhoTwoStateHolder.Item));

            // Styles are loaded only after the grids are fully configured.
            this.GridItems.LoadStyle();
            this.GridExtras.LoadStyle();
            // Attaches OnGridRecalc to GridItems. Each call to this method attaches it again.
            SlotHolderAM.Invoke(GridItems, new EventHandler(OnGridRecalc), SlotHolderAM.Slot18);
            // EntersColumns comes from another comma-separated setting, split into one entry per
            // name.
            GridItems.EntersColumns = InstanceHolder73.Invoke(Functions.CString(RhoTwoStateHolder.GetRowValue(BillIniRow, StringTable.StringTable.GetString2(448882), RhoTwoStateHolder.Item)), new char[] { ',' }, InstanceHolder73.SplitCall);

            // The same upper-cased form text as the row query is used here. ApplyItemLayout runs
            // only when the result is positive; zero or a negative value skips it.
            localAdminTax = Dalratra.Classes.DatabaseValues.BillLocalAdminTax(TextConverter.ToUpperText(this, TextConverter.Slot03));
            if (localAdminTax > 0)
                ApplyItemLayout();

        }

    }
}
