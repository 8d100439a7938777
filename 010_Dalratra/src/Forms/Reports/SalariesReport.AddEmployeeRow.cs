/*
 * Adds one employee's row to the salaries report grid, taking the employee record from the form's
 * current `reader` and a per-employee summary query. Fixed cells are copied from the reader first.
 * Each summary row then sets a base net salary, which may be prorated by the ratio of the
 * firstTotal..endDate day count to the FromDate2..ClosingDate day count. Deduction columns, extra
 * values, refinements and a vacation total then adjust it. The net goes through
 * HRStaticsTools.NetSalary and is written with a text form of its integer part, with
 * LoadEmployeeExtras run before and after. Extra-field queries are filled from reader values, and
 * the collected Fields are attached to the row last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Dalratra.Forms.Settings;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.DataEntry.HR;


using Dalratra.Classes;

namespace Dalratra.Forms.Reports {
	#region SalariesReport
	public partial class SalariesReport : FinalReport {
		/// <summary>
		/// Maps an upper-cased result column name to a kind from 0 to 18, which selects how the
		/// column's value is written and whether it changes the net salary. It is static, so it is
		/// filled on first use and then shared by every report instance. Names missing from the map
		/// use the generic fill at the end of the column loop.
		/// </summary>
		static Dictionary<string, int> columnKinds;

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
		/// O'Neil becomes O''Neil. Null is returned as null rather than turned into an empty
		/// string.
		/// </summary>
		static string SqlText(string Value) {
			return Value == null ? null : Value.Replace("'", "''");
		}

		/// <summary>
		/// Builds the whole grid row for the record the reader is currently positioned on, so the
		/// caller must have advanced the reader first. The row's cells, its net salary and any
		/// extra-field results all come from that one record and the queries derived from it.
		/// </summary>
		void AddEmployeeRow() {
            // Index is the position of the row just added to ReportGrid.Details. Every later cell
            // write and Fill call targets this row through it.
            int Index = LambdaTwoStateHolder.GetIndex(RowFactory.GetGridRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), RowFactory.Add), LambdaTwoStateHolder.ColumnName);
            // Fields collects values that are attached to the row as a whole at the very end. It
            // only receives an entry when the summary result carries a non-empty value in the
            // checked column; otherwise an empty collection is attached.
            ValuesCollection Fields = new ValuesCollection();
            string Currency = reader.GetString(StringTable.StringTable.GetString2(24432));
            // Rate stays 1.0 unless the comparison with ProductCategories.Length is positive, in
            // which case it is looked up for the employee's currency. It later divides
            // foreign-currency extra amounts before they are added to the net.
            double Rate = 1.0;
            if (ProductCategories.Compare(Currency, ProductCategories.Length) > 0) Rate = DatabaseValues.CurrencyRate(Currency);
            // A second SetKey on the same row comes later, using the reader column that also
            // identifies the employee in every follow-up query.
            CommandHolder.SetKey(StateHolder72.GetRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), Index, StateHolder72.Item), reader.GetString(StringTable.StringTable.GetString2(147080)), CommandHolder.Key);
            // This cell is set to the constant true, not to a value read from the record.
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(6306), PropertyHolder.Item), true, ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(19160), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(19160)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(145942), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(145942)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(146286), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(146286)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(45230), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(45230)], ValueSetter.Value);
            // The reader value is coerced with Functions.CBoolean and shown as one of two Term
            // texts, not as a raw flag.
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(85490), PropertyHolder.Item), Functions.CBoolean(reader[StringTable.StringTable.GetString2(85490)]) ? Term(StringTable.StringTable.GetString2(248898)) : Term(StringTable.StringTable.GetString2(249018)), ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493756), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(493756)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493806), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(493806)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493838), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(493838)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493864), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(493864)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493888), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(493888)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493920), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(493920)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493952), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(493952)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493984), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(493984)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(494016), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(494016)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(147102), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(147102)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(147136), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(147136)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(147354), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(147354)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(147366), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(147366)], ValueSetter.Value);
            ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(147264), PropertyHolder.Item), reader[StringTable.StringTable.GetString2(147264)], ValueSetter.Value);
            CommandHolder.SetKey(StateHolder72.GetRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), Index, StateHolder72.Item), reader.GetString(StringTable.StringTable.GetString2(6330)), CommandHolder.Key);
            // The summary query is built from the employee identifier and the row index. Only a
            // result whose comparison with ProductCategories.Length exceeds 1 is executed.
            // Otherwise no net salary, extras or refinements are computed for the row.
            string Query = BuildAttendanceSummary(reader.GetString(StringTable.StringTable.GetString2(6330)), Index);
            // LastRowTime carries a date value across the summary rows. Kind-17 columns display
            // it, and the extra-values lookup receives it through AsDate.
            object LastRowTime = null;
            // LastNetSalary starts at 1 so extra values stay unscaled when no proration happens.
            // After a prorated row it holds that row's ratio, for example 0.5.
            double LastNetSalary = 1;
            // NetSalary is reassigned by each summary row. Adjustments made while handling an
            // earlier row are therefore replaced, and only the last row's result is carried past
            // the loop.
            if (ProductCategories.Compare(Query, ProductCategories.Length) > 1) {
                double NetSalary = 0;
                string LastID = "";
                // The summary query is read with DataAccessingType.Full, and each Read advances to
                // the next summary row.
                TBReader R = Functions.GetTBReader(Query, DataAccessingType.Full);
                while (R.Read()) {
                    // In detailed mode six time-related columns are also written through TimeText,
                    // each under its own caption text. These cells are written again for every
                    // summary row.
                    if (isDetailed) {
                        Fill(StringTable.StringTable.GetString2(138786), Index, TimeText(R[StringTable.StringTable.GetString2(138786)]), StringTable.StringTable.GetString2(141644), false);
                        Fill(StringTable.StringTable.GetString2(138898), Index, TimeText(R[StringTable.StringTable.GetString2(138898)]), StringTable.StringTable.GetString2(138928), false);
                        Fill(StringTable.StringTable.GetString2(138960), Index, TimeText(R[StringTable.StringTable.GetString2(138960)]), StringTable.StringTable.GetString2(138984), false);
                        Fill(StringTable.StringTable.GetString2(139010), Index, TimeText(R[StringTable.StringTable.GetString2(139010)]), StringTable.StringTable.GetString2(139038), false);
                        Fill(StringTable.StringTable.GetString2(139068), Index, TimeText(R[StringTable.StringTable.GetString2(139068)]), StringTable.StringTable.GetString2(139090), false);
                        Fill(StringTable.StringTable.GetString2(139114), Index, TimeText(R[StringTable.StringTable.GetString2(139114)]), StringTable.StringTable.GetString2(139142), false);
                    }
                    // When LastID matches the row's upper-cased key text, the date column is taken
                    // as it is and LastID is reset to that key. Otherwise the date is only used
                    // when it really is a DateTime.
                    if (StringMatcher.MatchesText(LastID, TextConverter.ToUpperText(StateHolder72.GetRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), Index, StateHolder72.Item), TextConverter.RowKey), StringMatcher.TextComparer)) {
                        LastRowTime = R[StringTable.StringTable.GetString2(138786)];
                        LastID = TextConverter.ToUpperText(StateHolder72.GetRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), Index, StateHolder72.Item), TextConverter.RowKey);
                    } else if (R[StringTable.StringTable.GetString2(138786)] is DateTime) {
                        // When a previous date exists, both dates are turned into day numbers with
                        // the same format. The two day numbers are summed, 2 is subtracted, and
                        // PathResolver.FromDayNumber turns the result back into a date value. The
                        // first date seen is stored unchanged.
                        if (LastRowTime is DateTime) {
                            DateTime Date = (DateTime)LastRowTime;
                            double FirstDay = StateHolder77.ToDayNumber(ref Date, StateHolder77.DateFormat2);
                            Date = (DateTime)R[StringTable.StringTable.GetString2(138786)];
                            LastRowTime = FirstDay + StateHolder77.ToDayNumber(ref Date, StateHolder77.DateFormat2) - 2;
                            LastRowTime = PathResolver.FromDayNumber((double)LastRowTime, PathResolver.Base);
                        } else
                            LastRowTime = R[StringTable.StringTable.GetString2(138786)];
                    }
                    // Both the check and the values read here use row 0 of R.Rows, not the row the
                    // reader has just advanced to. Every summary row therefore writes the same
                    // values. They are written only when the column exists and its text is not
                    // empty.
                    if (R.ColumnExsits(StringTable.StringTable.GetString2(30860))
                        && !Functions.NoText(RhoTwoStateHolder.GetRowValue(NavigationBar.GetRow(R.Rows, 0, NavigationBar.Item), StringTable.StringTable.GetString2(30860), RhoTwoStateHolder.Item))) {
                        Fields[StringTable.StringTable.GetString2(11784)] = RhoTwoStateHolder.GetRowValue(NavigationBar.GetRow(R.Rows, 0, NavigationBar.Item), StringTable.StringTable.GetString2(11784), RhoTwoStateHolder.Item);
                        Fill(StringTable.StringTable.GetString2(499608), Index, RhoTwoStateHolder.GetRowValue(NavigationBar.GetRow(R.Rows, 0, NavigationBar.Item), StringTable.StringTable.GetString2(30860), RhoTwoStateHolder.Item), Term(StringTable.StringTable.GetString2(30860)), false);
                    }

                    // Proration applies only when the option is on and both FromDate2 and
                    // ClosingDate hold day values above 5. Example: From 100 and Closing 129 give
                    // Days 30; endDate 114.6 truncates to 114, and with firstTotal 100 JFV is 15,
                    // so the ratio is 0.5. With amounts of 1200 and 1000 and an added 50, the net
                    // becomes 1000 × 0.5 + 50 + 200 = 750.
                    if (this[StringTable.StringTable.GetString2(140830)] && FromDate2.DateValue > 5 && ClosingDate.DateValue > 5) {
                        // IntervalBaseSalary is the part of the first amount above the second. It
                        // is added back unprorated after the second amount has been scaled.
                        double IntervalBaseSalary = R.GetDouble(StringTable.StringTable.GetString2(141674)) - R.GetDouble(StringTable.StringTable.GetString2(141734));
                        NetSalary = R.GetDouble(StringTable.StringTable.GetString2(141734));
                        double Days = ClosingDate.DateValue - FromDate2.DateValue + 1;
                        // Casting endDate to int drops any time of day before the inclusive day
                        // count.
                        double JFV = (int)endDate - firstTotal + 1;
                        LastNetSalary = JFV / Days;
                        NetSalary *= LastNetSalary;
                        NetSalary += R.GetDouble(StringTable.StringTable.GetString2(140670)) + IntervalBaseSalary;
                    } else {
                        // Without proration, the net starts from the same result column that the
                        // final net salary cell is written to.
                        NetSalary = R.GetDouble(StringTable.StringTable.GetString2(141760));
                    }

                    // The columns are walked with an explicit enumerator. The finally block
                    // disposes it when it implements IDisposable, so it is released even if a Fill
                    // call throws.
                    IEnumerator Columns = SlotHolderAD.GetEnumerator2(R.Columns, SlotHolderAD.GetEnumerator);
                    try {
                        while (WorkbookHolder.MoveNext(Columns, WorkbookHolder.MoveNextCall)) {
                            DataColumn Column = (DataColumn)SlotHolderA.ReadCurrent(Columns, SlotHolderA.Current);
                            string Name = InstanceHolder20.GetColumnName(Column, InstanceHolder20.Slot06);
                            // Matching against columnKinds uses the upper-cased name, while Fill
                            // and R lookups keep the original Name. A null key skips the map and
                            // goes straight to the generic fill.
                            string Key = TextConverter.ToUpperText(Name, TextConverter.ToUpper);
                            if (Key != null) {
                                // The map is built on the first column seen anywhere and then
                                // reused. Dictionary.Add throws ArgumentException if two of these
                                // string lookups produce the same text.
                                if (columnKinds == null) {
                                    Dictionary<string, int> Kinds = new Dictionary<string, int>(19);
                                    Kinds.Add(StringTable.StringTable.GetString2(493434), 0);
                                    Kinds.Add(StringTable.StringTable.GetString2(494286), 1);
                                    Kinds.Add(StringTable.StringTable.GetString2(494512), 2);
                                    Kinds.Add(StringTable.StringTable.GetString2(494720), 3);
                                    Kinds.Add(StringTable.StringTable.GetString2(494752), 4);
                                    Kinds.Add(StringTable.StringTable.GetString2(499626), 5);
                                    Kinds.Add(StringTable.StringTable.GetString2(494124), 6);
                                    Kinds.Add(StringTable.StringTable.GetString2(494206), 7);
                                    Kinds.Add(StringTable.StringTable.GetString2(494178), 8);
                                    Kinds.Add(StringTable.StringTable.GetString2(494154), 9);
                                    Kinds.Add(StringTable.StringTable.GetString2(494228), 10);
                                    Kinds.Add(StringTable.StringTable.GetString2(499648), 11);
                                    Kinds.Add(StringTable.StringTable.GetString2(499670), 12);
                                    Kinds.Add(StringTable.StringTable.GetString2(499694), 13);
                                    Kinds.Add(StringTable.StringTable.GetString2(499714), 14);
                                    Kinds.Add(StringTable.StringTable.GetString2(494346), 15);
                                    Kinds.Add(StringTable.StringTable.GetString2(499742), 16);
                                    Kinds.Add(StringTable.StringTable.GetString2(494256), 17);
                                    Kinds.Add(StringTable.StringTable.GetString2(144364), 18);
                                    columnKinds = Kinds;
                                }
                                int Kind;
                                if (columnKinds.TryGetValue(Key, out Kind)) {
                                    switch (Kind) {
                                        case 0:
                                            // Kind 0 is a deduction. A factor is fetched with a
                                            // scalar query that embeds the quote-escaped employee
                                            // identifier. The integer count goes to a companion
                                            // column named Name plus a suffix, and the negated
                                            // product goes to the column itself. Example: count 3
                                            // with factor 20 shows -60 and lowers NetSalary by 60.
                                            double Factor = Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(142360), SqlText(reader.GetString(StringTable.StringTable.GetString2(6330))), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Normal);
                                            Fill(UploadLimiter.MergeText(Name, StringTable.StringTable.GetString2(199596), UploadLimiter.Concat), Index, R.GetInt(Name), StringTable.StringTable.GetString2(499764), false);
                                            Fill(Name, Index, R.GetDouble(Name) * Factor * -1, "", true);
                                            NetSalary -= R.GetDouble(Name) * Factor;
                                            // Each continue skips the generic fill after the
                                            // switch, so a column handled here is written only
                                            // once.
                                            continue;
                                        case 1:
                                            // Kind 1 columns produce no cell and do not touch the
                                            // net salary.
                                            continue;
                                        case 2:
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 9:
                                        case 10:
                                        case 11:
                                        case 12:
                                        case 13:
                                        case 14:
                                        case 15:
                                        case 16:
                                            // Kinds 2 to 16 copy the raw value with the final Fill
                                            // flag false. Unmapped columns use true unless their
                                            // name passes the ShapeLibrary check below.
                                            Fill(Name, Index, R[Name], "", false);
                                            continue;
                                        case 17:
                                            // Kind 17 ignores the column's own value and shows the
                                            // LastRowTime computed above for this summary row.
                                            Fill(Name, Index, LastRowTime, "", false);
                                            continue;
                                        case 18:
                                            // Kind 18 applies the same proration ratio as the base
                                            // salary under the same conditions. For example, 900
                                            // with JFV 15 and Days 30 becomes 450. The result is
                                            // displayed only and not added to NetSalary.
                                            double BaseValue = R.GetDouble(Name);
                                            if (this[StringTable.StringTable.GetString2(140830)] && FromDate2.DateValue > 5 && ClosingDate.DateValue > 5) {
                                                double Days = ClosingDate.DateValue - FromDate2.DateValue + 1;
                                                double JFV = (int)endDate - firstTotal + 1;
                                                BaseValue *= JFV / Days;
                                            }
                                            Fill(Name, Index, BaseValue, "", true);
                                            continue;
                                    }
                                }
                            }
                            // Columns not handled by the switch land here. Those whose upper-cased
                            // name passes the ShapeLibrary check are written with the flag false,
                            // and all others with true.
                            if (ShapeLibrary.HasFlag(TextConverter.ToUpperText(Name, TextConverter.ToUpper), StringTable.StringTable.GetString2(499794), ShapeLibrary.StartsWith)) Fill(Name, Index, R[Name], "", false);
                            else Fill(Name, Index, R[Name], "", true);
                        }
                    } finally {
                        IDisposable Disposable = Columns as IDisposable;
                        if (Disposable != null) DisposeHolder.Dispose(Disposable, DisposeHolder.DisposeCall);
                    }
                }
                // The first LoadEmployeeExtras call, with true, gets the net before extra values,
                // refinements and vacation are added. The second call, with false, gets the final
                // net.
                LoadEmployeeExtras(Index, reader.GetString(StringTable.StringTable.GetString2(6330)), true, NetSalary);
                // extraValues is a field, so the values fetched for this employee over firstTotal
                // to endDate remain available after this method returns.
                extraValues = ReportsTools.GetExtraValuesOfEmployee(reader.GetString(StringTable.StringTable.GetString2(6330)), firstTotal, endDate, true, AsDate(LastRowTime), 0);
                foreach (Strings4Doubles3 V in extraValues) {
                    double Amount = V.Number;
                    double ForeignAmount = V.Number2;
                    // When this option is on, both amounts are scaled by the last proration ratio.
                    // They pass unchanged when no summary row was prorated.
                    if (this[StringTable.StringTable.GetString2(140962)]) {
                        Amount *= LastNetSalary;
                        ForeignAmount *= LastNetSalary;
                    }
                    // An empty currency code means the amount is in the base currency and is added
                    // to the net as it is. Otherwise the cell shows the formatted foreign amount
                    // with the currency shortcut, and Amount / Rate is added; for example, 300 at
                    // rate 1.5 adds 200.
                    if (Functions.NoText(V.Value3)) {
                        Fill(V.Value2, Index, Amount, Functions.IsEmpty(V.Value4, V.Value1), true);
                        NetSalary += Amount;
                    } else {
                        SetCurrencyValue(Fill(V.Value2, Index, InstanceHolder26.Concatenate(SessionToken.Format(ref ForeignAmount, SessionToken.ToStringCall), StringTable.StringTable.GetString2(8186), DatabaseValues.CurrencyShortcut(V.Value3), InstanceHolder26.Concat), Functions.IsEmpty(V.Value4, V.Value1), true), ForeignAmount, Amount, V.Value3);
                        NetSalary += Amount / Rate;
                    }
                }
                // Refinements are looked up with LastID, which stays empty unless the key match in
                // the summary loop succeeded. The day bounds are truncated to integers, and each
                // refinement's amount is both added to the net and written to the same column.
                if (this[StringTable.StringTable.GetString2(141132)]) {
                    foreach (TowStringsAndDouble V in HRStaticsTools.GetRefinements(LastID, (int)firstTotal, (int)endDate)) {
                        NetSalary += V.Number;
                        Fill(StringTable.StringTable.GetString2(141132), Index, V.Number, StringTable.StringTable.GetString2(141166), true);
                    }
                }
                // The vacation total is added before HRStaticsTools.NetSalary, so that function
                // sees every adjustment made above.
                NetSalary += CalculateVacationTotal(Index, reader.GetString(StringTable.StringTable.GetString2(6330)));
                NetSalary = HRStaticsTools.NetSalary(NetSalary);
                Fill(StringTable.StringTable.GetString2(141760), Index, NetSalary, "", true);
                LoadEmployeeExtras(Index, reader.GetString(StringTable.StringTable.GetString2(6330)), false, NetSalary);
                // The formatted net is split on '.', and V4 takes GetNumberString's text for the
                // first piece that yields non-empty text. Example: "1234.50" gives the text for
                // 1234, and the fraction is ignored.
                string V4 = "", V5 = SessionToken.Format(ref NetSalary, SessionToken.ToStringCall);
                foreach (string s in InstanceHolder73.Split(V5, new char[] { '.' }, InstanceHolder73.SplitCall))
                    if (Functions.NoText(V4)) V4 = NumberToString.GetNumberString((long)EnCoding.Val(s), "", false);
                ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, StringTable.StringTable.GetString2(493730), PropertyHolder.Item), V4, ValueSetter.Value);
            }
            // This block runs even when the summary query was skipped, so extra fields are filled
            // for every employee row.
            if (hasExtraFields) {


                foreach (TowStringsValue Field in ExtraFields) {
                    string Query2 = Field.Value2;
                    // Only queries containing the marker text, checked after upper-casing, are
                    // run. Fields whose query lacks it leave their cell unset.
                    if (GridLayout.IndexOf(TextConverter.ToUpperText(Query2, TextConverter.ToUpper), StringTable.StringTable.GetString2(10288), GridLayout.IndexOfCall) > -1) {
                        foreach (TowStringsValue Gr in EnableManyItems()) {
                            // Each placeholder is replaced with a fixed text when the reader value
                            // is empty. Otherwise it becomes a quoted literal escaped by SqlText,
                            // and the finished query's scalar result is written to the cell named
                            // by the field.
                            if (Functions.NoText(reader[Gr.Value2]))
                                Query2 = PublisherHolder.Replace(Query2, Gr.Value1, StringTable.StringTable.GetString2(4992), PublisherHolder.ReplaceCall);
                            else
                                Query2 = PublisherHolder.Replace(Query2, Gr.Value1, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1378), SqlText(reader.GetString(Gr.Value2)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), PublisherHolder.ReplaceCall);
                        }
                        ValueSetter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), Index, Field.Value1, PropertyHolder.Item), Functions.GetObject(Query2, DataAccessingType.Full), ValueSetter.Value);
                    }
                }
            }
            // Fields is attached last, after every cell has been written, and uses
            // ValueSetter.Language as the target.
            ValueSetter.SetCellValue2(StateHolder72.GetRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), Index, StateHolder72.Item), Fields, ValueSetter.Language);
        }
    }
	#endregion
}
