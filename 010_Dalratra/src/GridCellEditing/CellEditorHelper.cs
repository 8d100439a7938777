/*
 * Configures grid cells as typed value editors and normalizes what users enter in them.
 * ApplyCellCondition picks number, date, search or text behaviour for a cell and stores a
 * CellValueInformation on its row. BuildValueTypeDropDown supplies the item list for a value type,
 * and WireGridHandlers hooks commit and ellipsis events so that ApplyCellText can rewrite the
 * edited cell. Search cells are looked up through GetTBReader or GetRandomSearchList, and extra
 * matches spill into new rows below, each copying the row above. Results are written in pairs: a
 * display value through ValueSetter.Value and another through ValueSetter.AutoSave. GetCellValue
 * returns Value or Slot10, depending on the row's option type.
 */
using System.Collections;

using Dalratra;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Forms.Reports.Controls;
using Dalratra.Controls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

using TenTec.Windows.iGridLib;

using Elegant.Ui;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace GridCellEditing {
  /// <summary>
  /// The class has no fields; all per-cell state lives on the grid, row and cell objects passed in.
  /// </summary>
  static class CellEditorHelper {
    /// <summary>
    /// Returns a new iGDropDownList on each call. Number and Date get the same eight items, Search
    /// gets four and Text gets eight, and any other ValueType yields an empty list. Each item pairs
    /// a string-table value with a display text passed through ProgramLanguage.Term.
    /// </summary>
    public static iGDropDownList BuildValueTypeDropDown (ValueType inputType) {
      var dd = new iGDropDownList ();

      switch (inputType) {
        case ValueType.Number:
        case ValueType.Date:
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093384), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564504))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093396), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564526))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093408), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564548))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093422), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564588))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093436), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(485824))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093448), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564628))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093462), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564650))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093496), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564668))), SigmaTwoStateHolder.AddCall);
          break;

        case ValueType.Search:
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093524), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(485824))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093540), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564628))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093586), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(24656))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093610), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(1093642))), SigmaTwoStateHolder.AddCall);
          break;

        case ValueType.Text:
          // Starts with the same item as the Search list; the other seven use value ids that no
          // other list uses.
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093524), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(485824))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093664), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564628))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093682), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(485804))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093710), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(564694))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093746), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(358128))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093772), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(1093806))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093838), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(358152))), SigmaTwoStateHolder.AddCall);
          SigmaTwoStateHolder.Add(dd.Items, new iGDropDownListItem (StringTable.StringTable.GetString2(1093864), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(1093898))), SigmaTwoStateHolder.AddCall);
          break;
      }

      return dd;
    }

    /// <summary>
    /// Stores ddCols on the grid through ValueSetter.Brightness, then attaches two handlers. Both
    /// resolve the edited cell from the event's row and column index and pass it to ApplyCellText;
    /// they differ only in the ignoreText flag.
    /// </summary>
    public static void WireGridHandlers (xGrid grid, int[] ddCols) {
      ValueSetter.SetCellValue2(grid, ddCols, ValueSetter.Brightness);

      // After a committed edit, ignoreText is false, so an emptied search cell is cleared instead
      // of looked up.
      UserProfile2.AddHandler(grid, new iGAfterCommitEditEventHandler ((s2, e2) => {
        ApplyCellText (SupplierOptions.GetCell(GridAccess.GetGridCells((xGrid)s2, GridAccess.CellsKey), e2.RowIndex, e2.ColIndex, SupplierOptions.Item), false);
      }), UserProfile2.AfterCommitEdit);

      // An ellipsis click passes ignoreText true, so GetRandomSearchList is called even when the
      // cell text is empty.
      EllipsisClickBinder.Bind(grid, new iGEllipsisButtonClickEventHandler ((s2, e2) => {
        ApplyCellText (SupplierOptions.GetCell(GridAccess.GetGridCells((xGrid)s2, GridAccess.CellsKey), e2.RowIndex, e2.ColIndex, SupplierOptions.Item), true);
      }), EllipsisClickBinder.EllipsisButtonClick);
    }

    /// <summary>
    /// Reads a cell back in a form that depends on the option type stored on its row.
    /// </summary>
    public static object GetCellValue (iGCell cell) {
      // A cell whose Value holds no text yields null, whatever its option type.
      if (Dalratra.Classes.Functions.NoText(SlotHolderA.ReadCurrent(cell, SlotHolderA.Value)))
        return null;

      // If the row tag is not a CellValueInformation, as with plain drop-down rows, the raw Value
      // is returned.
      if (!(SlotHolderA.ReadCurrent(RowFactory.GetGridRow(cell, RowFactory.Row), SlotHolderA.Tag) is CellValueInformation cell2))
        return SlotHolderA.ReadCurrent(cell, SlotHolderA.Value);

      switch (cell2.OpetionType) {
        case OptionType.Date:
          // Date cells return GetDateValue applied to CDate of Slot10, not the displayed text.
          return Dalratra.Classes.Functions.GetDateValue (Dalratra.Classes.Functions.CDate (SlotHolderA.ReadCurrent(cell, SlotHolderA.Slot10)));

        case OptionType.Number:
        case OptionType.DataSearch:
          // Number and search cells return Slot10 as it is.
          return SlotHolderA.ReadCurrent(cell, SlotHolderA.Slot10);
      }

      // Text and any other option type return Value.
      return SlotHolderA.ReadCurrent(cell, SlotHolderA.Value);
    }

    /// <summary>
    /// Fills a cell from text in code, following the same per-type rules as ApplyCellText. Untagged
    /// rows instead pick a matching drop-down item.
    /// </summary>
    public static void SetCellValueFromText (iGCell cell, string value) {
      // Does nothing unless the grid's Slot03 holds something; ApplyCellText uses the same guard.
      if (Dalratra.Classes.Functions.NoText(SlotHolderA.ReadCurrent(SensorHub.GetGrid(cell, SensorHub.Grid), SlotHolderA.Slot03)))
        return;

      // A non-null row tag means the row was set up by one of the Set*Cell methods below.
      // Otherwise the text is matched against drop-down items.
      if (SlotHolderA.ReadCurrent(RowFactory.GetGridRow(cell, RowFactory.Row), SlotHolderA.Tag) != null) {
        double newValue = 0;
        var cell2 = (CellValueInformation)SlotHolderA.ReadCurrent(RowFactory.GetGridRow(cell, RowFactory.Row), SlotHolderA.Tag);

        switch (cell2.OpetionType) {
          case OptionType.Number:
            // The same parsed double goes into both slots.
            newValue = Dalratra.Classes.EnCoding.Val (value);
            ValueSetter.SetCellValue2(cell, newValue, ValueSetter.Value);
            ValueSetter.SetCellValue2(cell, newValue, ValueSetter.AutoSave);
            break;

          case OptionType.DataSearch:
            // Text that fails the Length check skips the database lookup and clears both slots.
            if (ProductCategories.Compare(value, ProductCategories.Length) > 0) {
              // The query text is joined from string-table fragments and the String1, String3 and
              // String2 parts of the row info. Single quotes in the value are doubled before it is
              // spliced in. Only the first row the reader returns is used.
              var tbReader = Dalratra.Classes.Functions.GetTBReader(PrinterSetup.Join(new [] { StringTable.StringTable.GetString2(6482), cell2.String1, StringTable.StringTable.GetString2(157600), cell2.String3, StringTable.StringTable.GetString2(18716), cell2.String2, StringTable.StringTable.GetString2(18708), value.Replace ("'", "''"), StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat), DataAccessingType.Data);

              if (tbReader.Read ()) {
                var newValue2 = "";

                // String1 is a comma-separated column list. Each entry that passes the Length
                // check is read from the reader and appended. The separator is added only when
                // newValue2 already holds something, so it falls between values. For example,
                // "A,B" gives the value of A, the separator, then the value of B.
                foreach (var col in InstanceHolder73.Split(cell2.String1, new [] { ',' }, InstanceHolder73.SplitCall))
                  if (ProductCategories.Compare(col, ProductCategories.Length) > 0) {
                    if (ProductCategories.Compare(newValue2, ProductCategories.Length) > 0)
                      newValue2 = UploadLimiter.MergeText(newValue2, StringTable.StringTable.GetString2(11890), UploadLimiter.Concat);

                    newValue2 = UploadLimiter.MergeText(newValue2, tbReader.GetString (col), UploadLimiter.Concat);
                  }

                // The joined column values are shown, while AutoSave receives the typed text
                // itself.
                ValueSetter.SetCellValue2(cell, newValue2, ValueSetter.Value);
                ValueSetter.SetCellValue2(cell, value, ValueSetter.AutoSave);
              }
              else {
                ValueSetter.SetCellValue2(cell, null, ValueSetter.Value);
                ValueSetter.SetCellValue2(cell, null, ValueSetter.AutoSave);
              }
            }
            else {
              ValueSetter.SetCellValue2(cell, null, ValueSetter.Value);
              ValueSetter.SetCellValue2(cell, null, ValueSetter.AutoSave);
            }
            
            break;
          
          case OptionType.Date:
            // Date text is parsed as a number, not as a date string.
            newValue = Dalratra.Classes.EnCoding.Val (value);

            if (newValue > 0) {
              // Adds 2 before CDate; for example, "45000" becomes CDate(45002). Values of 0 or
              // below go to the else branch and clear both slots.
              System.DateTime newDate = Dalratra.Classes.Functions.CDate (newValue + 2);
              // The display gets the date formatted with ShortDateFormat, and AutoSave gets the
              // DateTime itself.
              ValueSetter.SetCellValue2(cell, SlotHolderBJ.FormatDate(ref newDate, Dalratra.DatabaseProperties.ShortDateFormat, SlotHolderBJ.ToStringCall), ValueSetter.Value);
              ValueSetter.SetCellValue2(cell, newDate, ValueSetter.AutoSave);
            }
            else {
              ValueSetter.SetCellValue2(cell, null, ValueSetter.AutoSave);
              ValueSetter.SetCellValue2(cell, null, ValueSetter.Value);
            }

            break;

          default:
            // Other option types put the text into Value only and leave AutoSave untouched.
            ValueSetter.SetCellValue2(cell, value, ValueSetter.Value);
            break;
        }
      }
      else {
        // Uses the cell's own DropDownControl. When that is empty, it falls back to the one on the
        // column's cell style.
        iGDropDownList dd = Dalratra.Classes.Functions.NoText (ControlFinder.GetDropDown(cell, ControlFinder.DropDownControl)) ? (iGDropDownList)ControlFinder.GetDropDown(DeviceDriver.GetStyle(ButtonStyles.GetColumn(cell, ButtonStyles.Hover), DeviceDriver.CellStyle), ControlFinder.DropDownControl) : (iGDropDownList)ControlFinder.GetDropDown(cell, ControlFinder.DropDownControl);

        // The text is transformed once here. Each item's Value gets the Slot11 and then the Slot10
        // transform before the EqualsOperation comparison.
        value = TextTransform.ToUpperText(value, TextTransform.Slot10);

        IEnumerator items = SlotHolderAD.GetEnumerator2(dd.Items, SlotHolderAD.GetEnumerator);

        try {
          // The first matching item wins and the method returns at once. If no item matches, the
          // cell keeps its current contents.
          while (WorkbookHolder.MoveNext(items, WorkbookHolder.MoveNextCall)) {
            var item = (iGDropDownListItem)SlotHolderA.ReadCurrent(items, SlotHolderA.Current);

            if (StringMatcher.MatchesText(TextTransform.ToUpperText(TextTransform.ToUpperText(Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(item, SlotHolderA.Value)), TextTransform.Slot11), TextTransform.Slot10), value, StringMatcher.EqualsOperation)) {
              // The item text obtained through InstanceHolder20.Slot19 becomes the display value,
              // and the item's Value goes to AutoSave.
              ValueSetter.SetCellValue2(cell, InstanceHolder20.GetText(item, InstanceHolder20.Slot19), ValueSetter.Value);
              ValueSetter.SetCellValue2(cell, SlotHolderA.ReadCurrent(item, SlotHolderA.Value), ValueSetter.AutoSave);
              return;
            }
          }
        }
        finally {
          // Runs on a normal end, an early return or an exception, and disposes the enumerator
          // only if it implements IDisposable.
          var disposable = items as System.IDisposable;

          if (disposable != null)
            Disposer.Dispose(disposable, Disposer.DisposeCall);
        }
      }
    }

    /// <summary>
    /// Normalizes a cell after a commit or an ellipsis click. Only cells whose column index appears
    /// in the int array on the grid's Slot03 are touched.
    /// </summary>
    static void ApplyCellText (iGCell cell, bool ignoreText) {
      if (Dalratra.Classes.Functions.NoText(SlotHolderA.ReadCurrent(SensorHub.GetGrid(cell, SensorHub.Grid), SlotHolderA.Slot03)))
        return;

      // The explicit cast throws InvalidCastException if Slot03 holds anything other than an int
      // array.
      var ca = (int[])SlotHolderA.ReadCurrent(SensorHub.GetGrid(cell, SensorHub.Grid), SlotHolderA.Slot03);

      // Only the first matching column entry is processed; the break at the end of the body stops
      // the loop.
      foreach (var c in ca)
        if (c == LambdaTwoStateHolder.GetIndex(cell, LambdaTwoStateHolder.ColIndex)) {
          // The cell's Value as a string after NetText. The search and default branches use it.
          var newValue = Dalratra.Classes.Functions.NetText (Dalratra.Classes.Functions.CString (SlotHolderA.ReadCurrent(cell, SlotHolderA.Value)));

          // Rows without option info are left as they are.
          if (Dalratra.Classes.Functions.NoText (SlotHolderA.ReadCurrent(RowFactory.GetGridRow(cell, RowFactory.Row), SlotHolderA.Tag)))
            return;

          var cell2 = (CellValueInformation)SlotHolderA.ReadCurrent(RowFactory.GetGridRow(cell, RowFactory.Row), SlotHolderA.Tag);

          switch (cell2.OpetionType) {
            case OptionType.Number:
              // Number cells parse the raw Value and write the same double to both slots.
              double val = Dalratra.Classes.EnCoding.Val (SlotHolderA.ReadCurrent(cell, SlotHolderA.Value));
              ValueSetter.SetCellValue2(cell, val, ValueSetter.Value);
              ValueSetter.SetCellValue2(cell, val, ValueSetter.AutoSave);
              
              break;

            case OptionType.DataSearch:
              // After an ordinary commit, empty text clears the cell. An ellipsis click continues
              // into the search even with empty text.
              if (Dalratra.Classes.Functions.NoText (newValue) && !ignoreText) {
                ValueSetter.SetCellValue2(cell, null, ValueSetter.AutoSave);
                ValueSetter.SetCellValue2(cell, null, ValueSetter.Value);
              }
              else {
                // Passes the text, the form value read through FindForm and transformed with
                // Slot02, the row's card type, ignoreText and CustomSecurityFilter.None. Each
                // returned string fills one row.
                var values = Dalratra.Classes.DatabaseValues.GetRandomSearchList (newValue, TextTransform.ToUpperText(SlotHolder01.Read(SensorHub.GetGrid(cell, SensorHub.Grid), SlotHolder01.FindForm), TextTransform.Slot02), cell2.CardType, ignoreText, CustomSecurityFilter.None);

                // Example: three results for a cell on row 5 of 10. Result 0 fills row 5, result 1
                // goes into a row inserted at 6, and result 2 goes into a row inserted at 7,
                // because the cell has moved to row 6 by then.
                for (int i = 0; i < values.Length; i++) {
                  var oldValue = values [i];

                  if (ProductCategories.Compare(oldValue, ProductCategories.Length) > 0) {
                    // Every result after the first moves the cell to a new row directly below the
                    // current one.
                    if (i > 0) {
                      // Captured before the cell moves, so the new row copies from the row just
                      // filled.
                      var oldRow = RowFactory.GetGridRow(cell, RowFactory.Row);

                      // On the last row (for example, index 9 of 10 rows), a row is appended
                      // through RowFactory.Add. Otherwise, a row is inserted at the current index
                      // plus 1. Both branches keep the same column.
                      if (!(ProductCategories.Compare(cell, ProductCategories.RowIndex) < LambdaTwoStateHolder.GetIndex(InstanceHolder59.GetRows(SensorHub.GetGrid(cell, SensorHub.Grid), InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty) - 1))
                        cell = StateHolder78.GetCell(InstanceHolder10.GetCells(RowFactory.GetGridRow(InstanceHolder59.GetRows(SensorHub.GetGrid(cell, SensorHub.Grid), InstanceHolder59.Rows), RowFactory.Add), InstanceHolder10.Cells), LambdaTwoStateHolder.GetIndex(cell, LambdaTwoStateHolder.ColIndex), StateHolder78.ItemProperty);
                      else
                        cell = StateHolder78.GetCell(InstanceHolder10.GetCells(StateHolder72.InsertRow(InstanceHolder59.GetRows(SensorHub.GetGrid(cell, SensorHub.Grid), InstanceHolder59.Rows), ProductCategories.Compare(cell, ProductCategories.RowIndex) + 1, StateHolder72.Item), InstanceHolder10.Cells), LambdaTwoStateHolder.GetIndex(cell, LambdaTwoStateHolder.ColIndex), StateHolder78.ItemProperty);

                      // Copies the row tag so that the new row has the same option info as the one
                      // above.
                      ValueSetter.SetCellValue2(RowFactory.GetGridRow(cell, RowFactory.Row), SlotHolderA.ReadCurrent(oldRow, SlotHolderA.Tag), ValueSetter.Language);

                      // Copies Value, and Slot10 into AutoSave, for the first four columns. If the
                      // search cell is among them, its copy is overwritten just below.
                      for (int ii = 0; ii < 4; ii++) {
                        ValueSetter.SetCellValue2(StateHolder78.GetCell(InstanceHolder10.GetCells(RowFactory.GetGridRow(cell, RowFactory.Row), InstanceHolder10.Cells), ii, StateHolder78.ItemProperty), SlotHolderA.ReadCurrent(StateHolder78.GetCell(InstanceHolder10.GetCells(oldRow, InstanceHolder10.Cells), ii, StateHolder78.ItemProperty), SlotHolderA.Value), ValueSetter.Value);
                        ValueSetter.SetCellValue2(StateHolder78.GetCell(InstanceHolder10.GetCells(RowFactory.GetGridRow(cell, RowFactory.Row), InstanceHolder10.Cells), ii, StateHolder78.ItemProperty), SlotHolderA.ReadCurrent(StateHolder78.GetCell(InstanceHolder10.GetCells(oldRow, InstanceHolder10.Cells), ii, StateHolder78.ItemProperty), SlotHolderA.Slot10), ValueSetter.AutoSave);
                      }
                    }

                    // Builds and runs the same query as SetCellValueFromText, this time for the
                    // current search result.
                    var tbReader = Dalratra.Classes.Functions.GetTBReader(PrinterSetup.Join(new [] { StringTable.StringTable.GetString2(6482), cell2.String1, StringTable.StringTable.GetString2(157600), cell2.String3, StringTable.StringTable.GetString2(18716), cell2.String2, StringTable.StringTable.GetString2(18708), oldValue.Replace ("'", "''"), StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat), DataAccessingType.Data);

                    if (tbReader.Read ()) {
                      var newValue2 = "";

                      foreach (var col in InstanceHolder73.Split(cell2.String1, new [] { ',' }, InstanceHolder73.SplitCall))
                        if (ProductCategories.Compare(col, ProductCategories.Length) > 0) {
                          if (ProductCategories.Compare(newValue2, ProductCategories.Length) > 0)
                            newValue2 = UploadLimiter.MergeText(newValue2, StringTable.StringTable.GetString2(11890), UploadLimiter.Concat);

                          newValue2 = UploadLimiter.MergeText(newValue2, tbReader.GetString (col), UploadLimiter.Concat);
                        }

                      // Shows the joined columns and keeps the search result itself in AutoSave.
                      ValueSetter.SetCellValue2(cell, newValue2, ValueSetter.Value);
                      ValueSetter.SetCellValue2(cell, oldValue, ValueSetter.AutoSave);
                    }
                    else {
                      ValueSetter.SetCellValue2(cell, null, ValueSetter.Value);
                      ValueSetter.SetCellValue2(cell, null, ValueSetter.AutoSave);
                    }
                  }
                  else {
                    // A result that fails the Length check clears both slots of the current cell,
                    // without moving to a new row.
                    ValueSetter.SetCellValue2(cell, null, ValueSetter.Value);
                    ValueSetter.SetCellValue2(cell, null, ValueSetter.AutoSave);
                  }
                }
              }

              break;

            case OptionType.Date:
              // An emptied date cell is cleared in both slots.
              if (Dalratra.Classes.Functions.NoText (SlotHolderA.ReadCurrent(cell, SlotHolderA.Value))) {
                ValueSetter.SetCellValue2(cell, null, ValueSetter.AutoSave);
                ValueSetter.SetCellValue2(cell, null, ValueSetter.Value);
              }
              else {
                // GetDateFromText returns a nullable value; text it cannot read gives no value and
                // clears the cell.
                var result = Dalratra.Classes.Functions.GetDateFromText (Dalratra.Classes.Functions.CString (SlotHolderA.ReadCurrent(cell, SlotHolderA.Value)));

                if (result.HasValue) {
                  System.DateTime date = result.Value;
                  // Typed text is replaced with the date formatted with ShortDateFormat, and the
                  // parsed DateTime goes to AutoSave.
                  ValueSetter.SetCellValue2(cell, SlotHolderBJ.FormatDate(ref date, Dalratra.DatabaseProperties.ShortDateFormat, SlotHolderBJ.ToStringCall), ValueSetter.Value);
                  ValueSetter.SetCellValue2(cell, result.Value, ValueSetter.AutoSave);
                }
                else {
                  ValueSetter.SetCellValue2(cell, null, ValueSetter.Value);
                  ValueSetter.SetCellValue2(cell, null, ValueSetter.AutoSave);
                }
              }

              break;

            default:
              // Text and other option types write the NetText result back into Value only.
              ValueSetter.SetCellValue2(cell, newValue, ValueSetter.Value);
              break;
          }

          break;
        }
    }

    /// <summary>
    /// Only stores Number option info on the row. The cell's type flags and drop-down control stay
    /// as they were.
    /// </summary>
    static void SetNumberCell (iGCell cell) {
      ValueSetter.SetCellValue2(RowFactory.GetGridRow(cell, RowFactory.Row), new CellValueInformation (OptionType.Number, ICardType.None, "", "", ""), ValueSetter.Language);
    }

    static void SetDateCell (iGCell cell) {
      // Stores Date option info, then gives the cell a calendar drop-down and the ComboPreferValue
      // flag.
      ValueSetter.SetCellValue2(RowFactory.GetGridRow(cell, RowFactory.Row), new CellValueInformation (OptionType.Date, ICardType.None, "", "", ""), ValueSetter.Language);
      InstanceHolder41.SetDropDownControl(cell, new SpDropDownCalendar (), InstanceHolder41.Slot01);
      InstanceHolder40.SetTypeFlags(cell, iGCellTypeFlags.ComboPreferValue, InstanceHolder40.TypeFlags);
    }

    static void SetTextCell (iGCell cell) {
      // Resetting the flags to None removes an ellipsis button or combo flag left by another type.
      // The drop-down control is not reset here.
      InstanceHolder40.SetTypeFlags(cell, iGCellTypeFlags.None, InstanceHolder40.TypeFlags);
      ValueSetter.SetCellValue2(RowFactory.GetGridRow(cell, RowFactory.Row), new CellValueInformation (OptionType.Text, ICardType.None, "", "", ""), ValueSetter.Language);
    }

    static void SetSearchCell (iGCell cell, ICardType cardType) {
      // Search cells get an ellipsis button, whose click the handler in WireGridHandlers sends
      // through ApplyCellText.
      InstanceHolder40.SetTypeFlags(cell, iGCellTypeFlags.HasEllipsisButton, InstanceHolder40.TypeFlags);
      var values = Dalratra.Classes.Functions.GetSearchInformation (cardType);
      // The three values from GetSearchInformation for the card type go into the row info. The
      // lookups above read them as String1, String2 and String3.
      ValueSetter.SetCellValue2(RowFactory.GetGridRow(cell, RowFactory.Row), new CellValueInformation (OptionType.DataSearch, cardType, values.Value1, values.Value2, values.Value3), ValueSetter.Language);
    }

    /// <summary>
    /// The option info is stored on the row, so every cell in a row shares one option type. The
    /// default branch covers Text and any other ValueType.
    /// </summary>
    public static void ApplyCellCondition (iGCell cell, ConditionInfo condition) {
      switch (condition.ValueType) {
        case ValueType.Number:
          SetNumberCell (cell);
          break;

        case ValueType.Date:
          SetDateCell (cell);
          break;

        case ValueType.Search:
          SetSearchCell (cell, condition.CardType);
          break;

        default:
          SetTextCell (cell);
          break;
      }
    }
  }
}
