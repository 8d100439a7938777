/*
 * Builds one bill's block of rows in a report grid: a bill row, then an optional open-items row
 * and an optional payment row. The bill's guides and amount go into an MvInfo. The bill's detail
 * records are loaded with a query built around the bill guide, and each record is handed to
 * FillGridRow, which returns an amount summed into billTotal and updates openTotal by reference.
 * The field runningTotal is never reset here, so it carries over between calls. It is advanced by
 * the open total, by the bill total for bills of agentAccount and by the payment, and each balance
 * cell shows the total reached at that row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dalratra.Classes;
using FastReport;
using TenTec.Windows.iGridLib;
using System.Collections;
using Dalratra.Forms.Options;
using Dalratra.Controls;
using Inerfaces;
using Dalratra.Forms.Inherits;
using Dalratra.Classes.Managers;


namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementNew : FrmMainReport
    {
        /// <summary>
        /// Adds rows to the grid in a fixed order: the bill row first, then whatever FillGridRow
        /// adds, then the open row, then the payment row. The bill row's cells are filled last,
        /// after runningTotal has absorbed this bill, so its balance column already includes the
        /// bill.
        /// </summary>
        private void PopulateStatementGrid(DataRow billRow, Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid)
        {
            MvInfo info;
            // MvInfo starts from its default value; only Type, the two source guides and
            // AccountGuide are set below before it is stored in a cell and passed to FillGridRow
            // and CalculateAgentTotal.
            info = default(MvInfo);
            // The bill row is added before any detail is read, so it sits above every row added
            // later for this bill, even when the bill has no detail records.
            TenTec.Windows.iGridLib.iGRow billGridRow = RowFactory.GetGridRow(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), RowFactory.Add);
            info.Type = SourceType.Bill;
            info.SourceTypeGuide = Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(380092), RhoTwoStateHolder.Item));
            ProductFields.Apply(billGridRow, false, ProductFields.SalePrice);
            BannerSlot.Invoke(billGridRow, (iGTreeButtonState)3, BannerSlot.TreeButton);
            InstanceHolder67.Invoke(billGridRow, true, InstanceHolder67.Visible);
            double billTotal = 0d;
            double openTotal = 0d;
            int status = 0;
            // billGuide is both the SourceGuide in info and the piece spliced into the detail
            // query below.
            string billGuide = Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(66076), RhoTwoStateHolder.Item));
            bool headerWritten = false;
            info.SourceGuide = billGuide;
            // billAmount is read once here and later only its sign matters: it decides which
            // amount column the payment row uses and which way the payment moves runningTotal.
            double billAmount = StateHolder60.Invoke(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(24814), RhoTwoStateHolder.Item), StateHolder60.Value01);
            // This is the same bill field that is later compared with agentAccount to decide
            // whether billTotal counts toward runningTotal.
            info.AccountGuide = Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(749752), RhoTwoStateHolder.Item));
            // The info struct is written into the bill row's first cell, using an index instead of
            // a key, only when the check on the grid's columns returns a positive value.
            if (ProductCategories.Compare(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), ProductCategories.Count) > 0) CellWriter.SetCellValue2(StateHolder78.Invoke(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), 0, StateHolder78.ItemProperty), info, CellWriter.AutoSave);
            DataRow detailRow;
            TenTec.Windows.iGridLib.iGRow openRow;
            TenTec.Windows.iGridLib.iGCol column;
            double payment;
            TenTec.Windows.iGridLib.iGRow paymentRow;
            TenTec.Windows.iGridLib.iGCol paymentColumn;
            // The detail query text is a table string, the bill guide and a second table string
            // joined together, so the result only holds records tied to this bill. The enumerator
            // is walked by hand, with a finally block that disposes it the way a foreach would.
            System.Collections.IEnumerator enumerator = SlotHolderAD.GetEnumerator2(SlotHolder02.GetRows(Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1562094), billGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), (DataAccessingType)0), SlotHolder02.Rows), SlotHolderAD.GetEnumerator);
            IDisposable disposable;
            try {
                while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextCall)) {
                    detailRow = (DataRow)SlotHolderA.ReadCurrent(enumerator, SlotHolderA.Current);
                    // Only the first detail record sets the bill row's description and colour.
                    // With no detail records, status stays 0 and no colour is applied.
                    if (!headerWritten) {
                        headerWritten = true;
                        if (ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(284340), ShapeLibrary.Triangle)) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(284340), StateHolder67.Item), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(detailRow, StringTable.StringTable.GetString2(420694), RhoTwoStateHolder.Item)), CellWriter.Value);
                        // The status read from the first detail record picks the colour. Status 2
                        // gets Highlight when the bill amount is above zero and Hover otherwise;
                        // any other status gets Background.
                        status = CommentThread.Invoke(RhoTwoStateHolder.GetRowValue(detailRow, StringTable.StringTable.GetString2(32882), RhoTwoStateHolder.Item), CommentThread.Primary);
                        if (status == 2) {
                            if (StateHolder60.Invoke(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(24814), RhoTwoStateHolder.Item), StateHolder60.Value01) > 0d) {
                                SlotHolderAC.AddControl(billGridRow, ColorResolver.LookupSetting(ColorResolver.Highlight), SlotHolderAC.Slot03);
                            } else SlotHolderAC.AddControl(billGridRow, ThemeSlotRegistry.Invoke(ThemeSlotRegistry.Hover), SlotHolderAC.Slot03);
                        } else {
                            SlotHolderAC.AddControl(billGridRow, ThemeSlotRegistry.Invoke(ThemeSlotRegistry.Background), SlotHolderAC.Slot03);
                            // For any status other than 2, the description cell is rebuilt from
                            // its current text, two table strings and the translated value of a
                            // detail field. It therefore grows from what the header step wrote
                            // just above, if anything.
                            CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(284340), StateHolder67.Item), SlotHolderD.Invoke(Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(284340), StateHolder67.Item), SlotHolderA.Value)), StringTable.StringTable.GetString2(22464), Translator.Term(Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(detailRow, StringTable.StringTable.GetString2(24382), RhoTwoStateHolder.Item))), StringTable.StringTable.GetString2(6358), SlotHolderD.ConcatOperation), CellWriter.Value);
                        }
                    }
                    // Every detail record, including the first, contributes to billTotal and may
                    // change openTotal through the ref parameter. The totals below depend on this
                    // loop having run to the end.
                    billTotal += FillGridRow(detailRow, ref openTotal, grid, info);
                }
            } finally {
                // Runs even if FillGridRow throws, so the enumerator is released before the
                // exception leaves the method.
                disposable = enumerator as IDisposable;
                if (disposable != null) DisposeHelper.Apply(disposable, DisposeHelper.Dispose);
            }
            double negated;
            // The open row appears only when open items are requested and the accumulated
            // openTotal is non-zero. A zero total adds no row and leaves runningTotal unchanged.
            if (includeOpenItems && openTotal != 0d) {
                openRow = RowFactory.GetGridRow(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), RowFactory.Add);
                // The open row and the payment row both get this same call with the value 1; the
                // bill row never does.
                SlotHolderBB.Apply(openRow, 1, SlotHolderBB.Slot07);
                // The sign picks the column. For example, openTotal 25 is shown as 25 under key
                // 12478 (the case 0 column), while openTotal -25 is shown as 25 under key 12514
                // (the case 5 column). Each column is written only if the grid has it.
                if (openTotal > 0d) {
                    if (ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(12478), ShapeLibrary.Triangle)) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(openRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(12478), StateHolder67.Item), NumberFormatter2.Invoke(ref openTotal, DatabaseProperties.ValuesFormat, NumberFormatter2.Target), CellWriter.Value);
                } else {
                    if (ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(12514), ShapeLibrary.Triangle)) {
                        TenTec.Windows.iGridLib.iGCell creditCell = StateHolder67.GetCell(InstanceHolder10.GetCells(openRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(12514), StateHolder67.Item);
                        negated = -openTotal;
                        CellWriter.SetCellValue2(creditCell, NumberFormatter2.Invoke(ref negated, DatabaseProperties.ValuesFormat, NumberFormatter2.Target), CellWriter.Value);
                    }
                }
                if (ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(284340), ShapeLibrary.Triangle)) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(openRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(284340), StateHolder67.Item), Translator.Term(StringTable.StringTable.GetString2(299642)), CellWriter.Value);
                // openTotal is added to runningTotal whether or not the bill belongs to
                // agentAccount, unlike billTotal below.
                runningTotal += openTotal;
            }
            // CalculateAgentTotal's result goes into billTotal, not runningTotal, so it appears in
            // the bill row's amount column and counts toward the balance only through the account
            // check that follows.
            if (includeOpenItems) billTotal += CalculateAgentTotal(billGuide, grid, info);
            // Only bills whose account field matches agentAccount move runningTotal. For other
            // bills the balance cell repeats the total from earlier rows plus any open total.
            if (StringMatcher.MatchesText(agentAccount, Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(749752), RhoTwoStateHolder.Item)), StringMatcher.EqualsOperation)) runningTotal += billTotal;
            // Second pass: each column of the grid is visited and its key decides which value goes
            // into the bill row's cell. Columns whose key is null or not in the lookup are left
            // empty.
            enumerator = SlotHolderAD.GetEnumerator2(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), SlotHolderAD.GetEnumerator);
            string columnKey;
            try {
                while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextCall)) {
                    column = (TenTec.Windows.iGridLib.iGCol)SlotHolderA.ReadCurrent(enumerator, SlotHolderA.Current);
                    columnKey = ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key);
                    if (columnKey != null) {
                        // The key-to-case dictionary is built once and kept in
                        // CodeLookup.ColumnIndexes, so later calls reuse it. Its capacity of 9
                        // matches the nine keys added.
                        if (CodeLookup.ColumnIndexes == null) {
                            System.Collections.Generic.Dictionary<string, int> indexes = new System.Collections.Generic.Dictionary<string, int>(9);
                            indexes.Add(StringTable.StringTable.GetString2(12478), 0);
                            indexes.Add(StringTable.StringTable.GetString2(36596), 1);
                            indexes.Add(StringTable.StringTable.GetString2(30210), 2);
                            indexes.Add(StringTable.StringTable.GetString2(36484), 3);
                            indexes.Add(StringTable.StringTable.GetString2(31618), 4);
                            indexes.Add(StringTable.StringTable.GetString2(12514), 5);
                            indexes.Add(StringTable.StringTable.GetString2(33276), 6);
                            indexes.Add(StringTable.StringTable.GetString2(173422), 7);
                            indexes.Add(StringTable.StringTable.GetString2(235582), 8);
                            CodeLookup.ColumnIndexes = indexes;
                        }
                        int columnIndex;
                        if (CodeLookup.ColumnIndexes.TryGetValue(columnKey, out columnIndex)) {
                            switch (columnIndex) {
                            case 0:
                                // Positive billTotal goes into this column. Negative billTotal
                                // goes into the case 5 column instead, written as a positive
                                // number, and zero fills neither. For example, -120 shows as 120
                                // under case 5.
                                if (billTotal > 0d) {
                                    CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item), NumberFormatter2.Invoke(ref billTotal, DatabaseProperties.ValuesFormat, NumberFormatter2.Target), CellWriter.Value);
                                }
                                break;
                            case 1:
                                // The bill row's value under this column key only gates the write.
                                // The text written is built from two table strings with a
                                // separator, not from the row value. Cases 2 and 3 follow the same
                                // pattern with their own strings.
                                if (!Dalratra.Classes.Functions.NoText(RhoTwoStateHolder.GetRowValue(billRow, ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), RhoTwoStateHolder.Item))) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item), InstanceHolder26.Concatenate(Dalratra.Classes.Functions.CString(StringTable.StringTable.GetString2(302870)), StringTable.StringTable.GetString2(11890), Dalratra.Classes.Functions.CString(StringTable.StringTable.GetString2(182958)), InstanceHolder26.Concat), CellWriter.Value);
                                break;
                            case 2:
                                if (!Dalratra.Classes.Functions.NoText(RhoTwoStateHolder.GetRowValue(billRow, ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), RhoTwoStateHolder.Item))) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item), InstanceHolder26.Concatenate(Dalratra.Classes.Functions.CString(StringTable.StringTable.GetString2(302734)), StringTable.StringTable.GetString2(11890), Dalratra.Classes.Functions.CString(StringTable.StringTable.GetString2(302802)), InstanceHolder26.Concat), CellWriter.Value);
                                break;
                            case 3:
                                if (!Dalratra.Classes.Functions.NoText(RhoTwoStateHolder.GetRowValue(billRow, ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), RhoTwoStateHolder.Item))) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item), InstanceHolder26.Concatenate(Dalratra.Classes.Functions.CString(StringTable.StringTable.GetString2(302924)), StringTable.StringTable.GetString2(11890), Dalratra.Classes.Functions.CString(StringTable.StringTable.GetString2(302974)), InstanceHolder26.Concat), CellWriter.Value);
                                break;
                            case 4:
                                TenTec.Windows.iGridLib.iGCell dateCell = StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item);
                                // Unlike cases 1 to 3, the date is written without an emptiness
                                // check. The bill row's value is converted to a DateTime and
                                // formatted with DatabaseProperties.DateFormat.
                                DateTime date = HttpClientPool.Invoke(RhoTwoStateHolder.GetRowValue(billRow, ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), RhoTwoStateHolder.Item), HttpClientPool.ToDateTime);
                                CellWriter.SetCellValue2(dateCell, SlotHolderBJ.Invoke(ref date, DatabaseProperties.DateFormat, SlotHolderBJ.ToStringCall), CellWriter.Value);
                                break;
                            case 5:
                                if (billTotal < 0d) {
                                    TenTec.Windows.iGridLib.iGCell balanceCell = StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item);
                                    negated = -billTotal;
                                    CellWriter.SetCellValue2(balanceCell, NumberFormatter2.Invoke(ref negated, DatabaseProperties.ValuesFormat, NumberFormatter2.Target), CellWriter.Value);
                                }
                                break;
                            case 6:
                                // runningTotal here already includes this bill's open total and,
                                // for agentAccount bills, its bill total, because both were added
                                // before this loop.
                                CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item), NumberFormatter2.Invoke(ref runningTotal, DatabaseProperties.ValuesFormat, NumberFormatter2.Target), CellWriter.Value);
                                break;
                            case 7:
                                // Which bill field fills this column depends on
                                // ProgramLanguage.IsSecondLang: field 236274 when it is set, field
                                // 236250 otherwise.
                                if (Dalratra.Classes.ProgramLanguage.IsSecondLang) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(236274), RhoTwoStateHolder.Item)), CellWriter.Value); else CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item), Dalratra.Classes.Functions.CString(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(236250), RhoTwoStateHolder.Item)), CellWriter.Value);
                                break;
                            case 8:
                                TenTec.Windows.iGridLib.iGCell numberCell = StateHolder67.GetCell(InstanceHolder10.GetCells(billGridRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(column, ColumnKeyReader.Key), StateHolder67.Item);
                                // columnIndex is reused to hold the integer read from the bill
                                // row. The switch has already chosen this case, so overwriting the
                                // variable does not change which branch runs.
                                columnIndex = CommentThread.Invoke(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(25270), RhoTwoStateHolder.Item), CommentThread.Primary);
                                CellWriter.SetCellValue2(numberCell, NumberFormatter.Invoke(ref columnIndex, StringTable.StringTable.GetString2(10162), NumberFormatter.Target), CellWriter.Value);
                                break;
                            }
                        }
                    }
                }
            } finally {
                disposable = enumerator as IDisposable;
                if (disposable != null) DisposeHelper.Apply(disposable, DisposeHelper.Dispose);
            }
            // The payment row is added only when this value is above zero. Zero, a negative value
            // or text that gives 0 adds no row and leaves runningTotal as it was.
            payment = Dalratra.Classes.EnCoding.Val(RhoTwoStateHolder.GetRowValue(billRow, StringTable.StringTable.GetString2(35348), RhoTwoStateHolder.Item));
            if (payment > 0d) {
                paymentRow = RowFactory.GetGridRow(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), RowFactory.Add);
                SlotHolderAC.AddControl(paymentRow, ThemeSlotRegistry.Invoke(ThemeSlotRegistry.Background), SlotHolderAC.Slot03);
                ProductFields.Apply(paymentRow, false, ProductFields.SalePrice);
                SlotHolderBB.Apply(paymentRow, 1, SlotHolderBB.Slot07);
                // The bill's sign decides both the column and the direction. For example, a
                // payment of 40 on a bill with a positive amount goes in the case 0 column and
                // raises runningTotal by 40. Otherwise it goes in the case 5 column and lowers
                // runningTotal by 40.
                if (billAmount > 0d) {
                    if (ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(12478), ShapeLibrary.Triangle)) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(paymentRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(12478), StateHolder67.Item), NumberFormatter2.Invoke(ref payment, DatabaseProperties.ValuesFormat, NumberFormatter2.Target), CellWriter.Value);
                    runningTotal += payment;
                } else {
                    if (ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(12514), ShapeLibrary.Triangle)) CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(paymentRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(12514), StateHolder67.Item), NumberFormatter2.Invoke(ref payment, DatabaseProperties.ValuesFormat, NumberFormatter2.Target), CellWriter.Value);
                    runningTotal -= payment;
                }
                // Third column pass, for the payment row only. It fills the description column
                // with a translated term and the balance column (the case 6 key) with
                // runningTotal, which by now includes the payment.
                enumerator = SlotHolderAD.GetEnumerator2(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), SlotHolderAD.GetEnumerator);
                try {
                    while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextCall)) {
                        paymentColumn = (TenTec.Windows.iGridLib.iGCol)SlotHolderA.ReadCurrent(enumerator, SlotHolderA.Current);
                        columnKey = ColumnKeyReader.ToUpperText(paymentColumn, ColumnKeyReader.Key);
                        if (columnKey != null) {
                            // The comparison uses StringMatcher rather than the dictionary, so
                            // only these two keys are filled on the payment row.
                            if (StringMatcher.MatchesText(columnKey, StringTable.StringTable.GetString2(284340), StringMatcher.EqualsOperation)) {
                                CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(paymentRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(paymentColumn, ColumnKeyReader.Key), StateHolder67.Item), Translator.Term(StringTable.StringTable.GetString2(71766)), CellWriter.Value);
                            } else if (StringMatcher.MatchesText(columnKey, StringTable.StringTable.GetString2(33276), StringMatcher.EqualsOperation)) {
                                CellWriter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(paymentRow, InstanceHolder10.Cells), ColumnKeyReader.ToUpperText(paymentColumn, ColumnKeyReader.Key), StateHolder67.Item), NumberFormatter2.Invoke(ref runningTotal, DatabaseProperties.ValuesFormat, NumberFormatter2.Target), CellWriter.Value);
                            }
                        }
                    }
                } finally {
                    // The enumerator for this pass is released whether or not the loop completes.
                    disposable = enumerator as IDisposable;
                    if (disposable != null) DisposeHelper.Apply(disposable, DisposeHelper.Dispose);
                }
            }
        }
    }
}
