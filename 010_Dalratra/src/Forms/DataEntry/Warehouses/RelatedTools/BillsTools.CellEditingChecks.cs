/*
 * Validates and adjusts the bill details grid EGDetails while cells are edited and before saving.
 * Cell-change handlers route each edited column to a stock-quantity check (ValidateRowQuantity),
 * to duplicate-row removal, or to keeping two price-related columns in step. Several settings that
 * do not change while the form is open are cached in fields: CustomerCheckState, PriceCheckState,
 * StringValues and BarcodeText. Item-code matching treats rows with an empty code as absent. The
 * cached totals used by TryIncrementExistingRow are reset to zero after every cell change and
 * after a successful increment.
 */
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools {
    public partial class BillsTools {

        /// <summary>
        /// Merges a new entry into an existing row with the same item code and unit (string-table
        /// keys 21854 and 26258), skipping sourceRow and rows whose 80100 flag is set. It returns
        /// false when no row matches, so the caller keeps the entry as a separate row.
        /// </summary>
        bool TryIncrementExistingRow(string itemCode, byte unit, int sourceRow)
        {
            // A unit below 1 means none was given, so the item's default unit from the database is
            // used for matching.
            if (unit < 1) unit = (byte)Dalratra.Classes.DatabaseValues.ItemDefaultUint(itemCode);
            for (int row = 0; row < EGDetails.RowsCount; row++)
            {
                if (row != sourceRow && !Dalratra.Classes.Functions.CBoolean(EGDetails[Localization.StringTable.GetString2(80100), row]) && Dalratra.Classes.Functions.IsEqualString(itemCode, EGDetails[Localization.StringTable.GetString2(21854), row]) && Dalratra.Classes.Functions.IsEqualInt(unit, EGDetails[Localization.StringTable.GetString2(26258), row]))
                {
                    // Recalculation is switched off so that the assignment below does not start a
                    // second recalculation before RecalcRow runs explicitly.
                    EGDetails.InRecalcRow = false;
                    // The amount added is CachedTotalThree if it is positive, otherwise the source
                    // row's own 22378 value, otherwise 1 when there is no source row. For example,
                    // if CachedTotalThree is 0 and source row 4 holds 3, a matching row holding 2
                    // becomes 5.
                    EGDetails[Localization.StringTable.GetString2(22378), row] = Dalratra.Classes.Functions.CNumber(EGDetails[Localization.StringTable.GetString2(22378), row]) + (CachedTotalThree > 0 ? CachedTotalThree : sourceRow > -1 ? EGDetails.GetNumber(sourceRow, Localization.StringTable.GetString2(22378)) : 1);
                    RecalcRow(row, (TALNEVAN.EmployeeController.XtrColInformations)EGDetails.Cols[Localization.StringTable.GetString2(22378)].Tag, EGDetails);
                    // The cached amount is consumed once, so a later merge cannot add it again.
                    CachedTotalThree = 0;
                    return true;
                }
            }
            return false;
        }

        double GetDocumentDate() => BillWForm.DataDateControl.DateValue;
        public bool CheckInnerStores
        {
            get
            {
                // The tri-state cache reads the reader flag only on first use. If the form is
                // neither FrmBill nor POS, the state stays NotSet, the property returns false, and
                // the check is repeated on the next call.
                if (CustomerCheckState == SpBoolean.NotSet)
                {
                    if (BillWForm is FrmBill)
                    {
                        if (((FrmBill)BillWForm).Reader.GetBoolean(Localization.StringTable.GetString2(62944))) CustomerCheckState = SpBoolean.True; else CustomerCheckState = SpBoolean.False;
                    }
                    else if (BillWForm is POS)
                    {
                        if (((POS)BillWForm).BillOrd.GetBoolean(Localization.StringTable.GetString2(62944))) CustomerCheckState = SpBoolean.True; else CustomerCheckState = SpBoolean.False;
                    }
                }
                return CustomerCheckState == SpBoolean.True;
            }
        }
        void OnCellEditing(Dalratra.Controls.EnterDataDalratra.XtrEditableGrid grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            // Edits are recalculated right away only when the grid is not in edit mode or the
            // column is index 1. Other columns wait until the edit ends.
            if (!EGDetails.InEdit || e.ColIndex == 1) RecalculateCell(e.RowIndex, e.ColIndex, true);
        }

        /// <summary>
        /// Two rows are equivalent when their 21854 and 30376 values match. In addition, each rules
        /// field whose two flags (Value1 and Value2) are both set in the rules reader must hold
        /// equal values in column Value3. When rules is null, only the first two columns are
        /// compared.
        /// </summary>
        bool AreRowsEquivalent(int firstRow, int secondRow, Dalratra.Classes.TBReader rules)
        {
            if (!Dalratra.Classes.Functions.IsEqualString(EGDetails[Localization.StringTable.GetString2(21854), firstRow], EGDetails[Localization.StringTable.GetString2(21854), secondRow]) || !Dalratra.Classes.Functions.IsEqualString(EGDetails[Localization.StringTable.GetString2(30376), firstRow], EGDetails[Localization.StringTable.GetString2(30376), secondRow])) return false;
            else
            {
                foreach (ThreeStringsValues field in BillStaticTools.ItemsRulesFields)
                {
                    if (rules != null && rules.GetBoolean(field.Value1) && rules.GetBoolean(field.Value2))
                    {
                        if (!Dalratra.Classes.Functions.IsEqualString(EGDetails[field.Value3, firstRow], EGDetails[field.Value3, secondRow])) return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Runs the quantity check in interactive mode. The boolean result is true when the row
        /// passes or is skipped.
        /// </summary>
        bool CheckRowQuantity(int row, bool skipWhileLoading) => ValidateRowQuantity(row, skipWhileLoading, true);

        bool ValidateRowQuantity(int row, bool skipWhileLoading, bool interactive)
        {
            // While data is loading, the check is skipped when the caller asks for that, so stored
            // rows are not re-validated.
            if ((IsLoadingData && skipWhileLoading)) return true;
            else
            {
                string itemCode = Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), row]);
                // A row with no location of its own uses the location chosen in LocationSearch.
                // The same fallback is applied when other rows are compared below.
                string location = Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(EGDetails[Localization.StringTable.GetString2(29916), row], LocationSearch.Value));
                double totalQuantity = 0;
                string rowCode = "";
                Dalratra.Classes.TBReader rulesReader = null;
                // Item rules are loaded only for codes longer than five characters. Single quotes
                // are doubled before the code is put into the query text. If the query returns no
                // record, the row is accepted without a stock check.
                if (itemCode.Length > 5 && CheckItemsRules)
                {
                    rulesReader = Dalratra.Classes.Functions.GetTBReader(Localization.StringTable.GetString2(1102278) + itemCode.Replace("'", "''") + Localization.StringTable.GetString2(2094), DataAccessingType.UserErrorsOnly);
                    if (!rulesReader.Read()) return true;
                }
                int otherRow = 0;
                double factor;
                for (; otherRow < EGDetails.RowsCount; otherRow++)
                {
                    rowCode = Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), otherRow]);
                    if (!Dalratra.Classes.Functions.NoText(rowCode))
                    {
                        // The total covers every row with the same code and location, including
                        // the row being checked. When CheckItemsRules is on, other rows count only
                        // if AreRowsEquivalent accepts them.
                        if (Dalratra.Classes.Functions.IsEqualString(rowCode, itemCode) && Dalratra.Classes.Functions.IsEqualString(location, Dalratra.Classes.Functions.IsNull(EGDetails[Localization.StringTable.GetString2(29916), otherRow], LocationSearch.Value)))
                        {
                            if (row != otherRow && CheckItemsRules)
                            {
                                if (AreRowsEquivalent(row, otherRow, rulesReader))
                                {
                                    factor = Dalratra.Classes.DatabaseValues.GetItemFactor(rowCode, Dalratra.Classes.Functions.CInt(EGDetails[Localization.StringTable.GetString2(26258), otherRow]), 1);
                                    // Each counted row adds (22378 + 26228) multiplied by its unit
                                    // factor. For example, 2+1 at factor 12 gives 36. Together
                                    // with another row holding 3+0 at factor 1, the total is 39.
                                    totalQuantity += (Dalratra.Classes.Functions.CNumber(EGDetails[Localization.StringTable.GetString2(22378), otherRow]) + Dalratra.Classes.Functions.CNumber(EGDetails[Localization.StringTable.GetString2(26228), otherRow])) * factor;
                                }
                            }
                            else
                            {
                                factor = Dalratra.Classes.DatabaseValues.GetItemFactor(rowCode, Dalratra.Classes.Functions.CInt(EGDetails[Localization.StringTable.GetString2(26258), otherRow]), 1);
                                totalQuantity += (Dalratra.Classes.Functions.CNumber(EGDetails[Localization.StringTable.GetString2(22378), otherRow]) + Dalratra.Classes.Functions.CNumber(EGDetails[Localization.StringTable.GetString2(26228), otherRow])) * factor;
                            }
                        }
                    }
                }
                // The date for the check is the row's own 79206 value when present, otherwise the
                // document date.
                double rowDate = Dalratra.Classes.Functions.NoText(EGDetails[Localization.StringTable.GetString2(79206), row]) ? GetDocumentDate() : Dalratra.Classes.Functions.GetDateValue(Dalratra.Classes.Functions.CDate(EGDetails[Localization.StringTable.GetString2(79206), row]));
                // The stock check runs only when the row's 1113866 value is positive. Otherwise
                // the row passes.
                if (EGDetails.GetNumber(row, Localization.StringTable.GetString2(1113866)) > 0)
                {
                    string error = "";
                    // A zero total is sent as 1. A negative balance is checked when
                    // CheckForBalance is set or the access level's MinusOut is below 1. When a
                    // record is being inserted, an empty guide is passed instead of CurrentGuide.
                    if (Dalratra.Classes.DatabaseVoids.CheckItmQuantity(MySide, Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), row]), totalQuantity > 0 ? totalQuantity : 1, CheckForBalance || BillWForm.AccessLevel.MinusOut < 1, CheckForMinLimit, Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(EGDetails[Localization.StringTable.GetString2(29916), row], LocationSearch.Value)), 1, BillWForm.RunningCommand == FormCommand.RecordInsert ? "" : BillWForm.CurrentGuide, CheckInnerStores, CheckReserveGoods, rowDate, ShowUnpostedAlerts, Dalratra.Classes.Functions.IsEmpty(EGDetails[Localization.StringTable.GetString2(30210), row], UnitSearch != null ? UnitSearch.Value : ""), Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(11760), row]), Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(30010), row]), Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(30060), row]), Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(30110), row]), Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(30160), row]), out error, interactive, (int)eDate.DateValue))
                    {
                        // The returned message is shown even when the check passes. An empty
                        // message is shown at level 0.
                        ShowRowError(row, error);
                        return true;
                    }
                    else
                    {
                        ShowRowError(row, error);
                        return false;
                    }
                }
                else return true;
            }
        }

        void ShowRowError(int row, string error)
        {
            // An empty error is shown at level 0 and any other error at level 2, so this call also
            // clears a row's earlier error.
            EGDetails.ShowError(TranslateError(error), row, Dalratra.Classes.Functions.NoText(error) ? 0 : 2);
        }
        string TranslateError(string error)
        {
            // Translations are cached per error text, so each distinct message is looked up
            // through ProgramLanguage.Term once. An empty error yields an empty string.
            if (StringValues == null) StringValues = new Dalratra.Classes.TowStringsValueCollection();
            string translated = "";
            if (!Dalratra.Classes.Functions.NoText(error))
            {
                translated = StringValues[error];
                if (Dalratra.Classes.Functions.NoText(translated))
                {
                    translated = Dalratra.Classes.ProgramLanguage.Term(error);
                    StringValues[error] = translated;
                }
            }
            return translated;
        }

        string GetCachedLabelText()
        {
            // The label term is looked up only while BarcodeText is empty. After that the cached
            // text is returned.
            if (BarcodeText == "") BarcodeText = Dalratra.Classes.ProgramLanguage.Term(Localization.StringTable.GetString2(1113914));
            return BarcodeText;
        }
        /// <summary>
        /// Runs only when PreventItemsRepetition is set. Item codes are counted without regard to
        /// case, and for each code seen two or more times a message is shown and one matching row
        /// is removed, searching from the last row upward.
        /// </summary>
        void RemoveDuplicateItems(int row)
        {
            if (!PreventItemsRepetition) return;
            Dalratra.Classes.StringAndDoubleCollection counts = new Dalratra.Classes.StringAndDoubleCollection();
            int index = 0;
            bool removed;
            for (; index < EGDetails.RowsCount; index++)
            {
                if (!Dalratra.Classes.Functions.NoText(EGDetails[Localization.StringTable.GetString2(21854), index]))
                {
                    string key = Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), index]).ToUpper();
                    // The counts collection is assumed to return 0 for a key it has not seen, so
                    // the first occurrence stores 1.
                    counts[key] = counts[key] + 1;
                }
            }
            removed = false;
            foreach (StringAndDouble item in counts.Items)
            {
                if (item.Value >= 2)
                {
                    Dalratra.Classes.Functions.MsgBox(Localization.StringTable.GetString2(1113988));
                    index = EGDetails.RowsCount - 1;
                    for (; index > 0; index--)
                    {
                        if (Dalratra.Classes.Functions.IsEqualString(EGDetails[Localization.StringTable.GetString2(21854), index], item.Txt))
                        {
                            EGDetails.RemoveRow(index);
                            removed = true;
                            break;
                        }
                    }
                }
            }
            // The grid is refreshed only once, after all removals, and only if at least one row
            // was removed.
            if (removed) EGDetails.RefreshGrid();
        }


        void OnGridCellChanged2(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            int row = e.RowIndex;
            // The column key is uppercased before it is compared with the string-table keys, so
            // each key must be stored in upper case to match.
            string column = EGDetails.Cols[e.ColIndex].Key.ToUpper();
            if (column == Localization.StringTable.GetString2(21854))
            {
                if (Dalratra.Classes.Functions.NoText(EGDetails[Localization.StringTable.GetString2(21854), row]))
                {
                }
                else
                {
                    if (!InitFlagOne)
                    {
                        // The quantity checks in this handler run only when MySide is negative.
                        if (MySide < 0)
                        {
                            if (CheckRowQuantity(row, true))
                            {
                            }
                            else if (!BillStaticTools.PricesConditionsAtInvoiceLevel)
                            {
                                // A row that fails the check is removed only when prices are not
                                // handled at invoice level and either CheckForBalance is set or
                                // MinusOut is below 1.
                                if (CheckForBalance || BillWForm.AccessLevel.MinusOut < 1) EGDetails.RemoveRow(row);
                            }
                        }
                    }
                }
                // Duplicate removal runs after every edit of the item code, including one that
                // clears it.
                RemoveDuplicateItems(row);
            }
            else if (column == Localization.StringTable.GetString2(26258))
            {
                if (MySide < 0)
                {
                    if (!CheckRowQuantity(row, true))
                    {
                        // When negative stock is not allowed, a unit that fails the check is reset
                        // to 1.
                        if (BillWForm.AccessLevel.MinusOut < 1) EGDetails[e.ColIndex, row] = 1;
                    }
                }
            }
            else if (column == Localization.StringTable.GetString2(79680) || column == Localization.StringTable.GetString2(27494))
            {
                if (MySide < 0)
                {
                    if (!CheckRowQuantity(row, true))
                    {
                        // On a posted bill where quantity changes are not allowed and a stock
                        // limit applies, a failing edit clears both the 79680 and 22378 values.
                        if (!AllowChangedQuantity && BillWForm.IsPosted && (BillWForm.AccessLevel.MinusOut < 1 || CheckForBalance || CheckForMinLimit))
                        {
                            EGDetails[Localization.StringTable.GetString2(79680), row] = null;
                            EGDetails[Localization.StringTable.GetString2(22378), row] = null;
                        }
                    }
                }
            }
            else if (column == Localization.StringTable.GetString2(27520))
            {
                // Editing 27520 recomputes 22354 as 79680 times 27520. For example, 4 and 2.5 give
                // 10.
                EGDetails[Localization.StringTable.GetString2(22354), row] = Dalratra.Classes.Functions.CNumber(EGDetails[Localization.StringTable.GetString2(79680), row]) * Dalratra.Classes.Functions.CNumber(EGDetails[Localization.StringTable.GetString2(27520), row]);
            }
            else if (column == Localization.StringTable.GetString2(22354))
            {
                // Editing 22354 recomputes 27520 from 22354 and 79680 through Functions.Ratio, so
                // the two branches keep these columns in step.
                EGDetails[Localization.StringTable.GetString2(27520), row] = Dalratra.Classes.Functions.Ratio(EGDetails[Localization.StringTable.GetString2(22354), row], EGDetails[Localization.StringTable.GetString2(79680), row]);
            }
            else if (column == Localization.StringTable.GetString2(29916) || column == Localization.StringTable.GetString2(22378) || column == Localization.StringTable.GetString2(79206) || column == Localization.StringTable.GetString2(26228))
            {
                if (MySide < 0)
                {
                    if (!CheckRowQuantity(row, true))
                    {
                        if (!AllowChangedQuantity && BillWForm.IsPosted && (BillWForm.AccessLevel.MinusOut < 1 || CheckForBalance || CheckForMinLimit))
                        {
                            // Here the edited cell itself is cleared, together with 79680.
                            EGDetails[e.ColIndex, row] = null;
                            EGDetails[Localization.StringTable.GetString2(79680), row] = null;
                        }
                    }
                }
            }
            // Any cell change invalidates the cached totals, so TryIncrementExistingRow falls back
            // to the source row's value.
            CachedTotalOne = CachedTotalThree = CachedTotalTwo = 0;
            // When items are not taxed individually, automatic calculation is on and the form has
            // the price control, the row's 22098 value is reset to 0.
            if (!Taxing.ItemsTax && AutoCalculate && HasPriceControl())
            {
                EGDetails[Localization.StringTable.GetString2(22098), e.RowIndex] = 0;
            }
        }
        bool HasPriceControl()
        {
            // The lookup of the price control by name is cached. Forms other than FrmBill always
            // count as lacking the control.
            if (PriceCheckState == SpBoolean.NotSet)
            {
                if (BillWForm is FrmBill)
                {
                    if (Dalratra.Classes.Functions.FindControl(Localization.StringTable.GetString2(78620), BillWForm) != null) PriceCheckState = SpBoolean.True; else PriceCheckState = SpBoolean.False;
                }
                else PriceCheckState = SpBoolean.False;
            }
            return PriceCheckState == SpBoolean.True;
        }
        void OnCellValidating(Dalratra.Controls.EnterDataDalratra.XtrEditableGrid grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CancelCellEventArgs e)
        {
            CustomValueBuilder.CheckCell(e.RowIndex, e.ColIndex);
        }

        public bool AllowSave()
        {
            // The price check runs first, so the code check in CodesReadyForSave is reached only
            // when the price check passes.
            if (!ValidatePricesOperation()) return false;
            else if (!CodesReadyForSave()) return false;
            return true;
        }
        bool ValidatePricesOperation()
        {
            // When the program message for 1114014 has Bool1 unset, the scan is skipped and Bool2
            // alone decides the result.
            if (!CheckForPricesOperation) return true;
            else if (!DatabaseProperties.ProgramMessages[Localization.StringTable.GetString2(1114014)].Bool1) return DatabaseProperties.ProgramMessages[Localization.StringTable.GetString2(1114014)].Bool2;
            else
            {
                int lastRow = -1;
                int count = 0;
                int row;
                for (row = 0; row < EGDetails.RowsCount; row++)
                {
                    if (Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.IsNotEmptyRow(row, EGDetails))
                    {
                        // Counts non-empty rows that have an item code but a 27558 value that is
                        // not positive. lastRow ends at the last such row.
                        if (!(Dalratra.Classes.Functions.CNumber(EGDetails[Localization.StringTable.GetString2(27558), row]) > 0) && !Dalratra.Classes.Functions.NoText(EGDetails[Localization.StringTable.GetString2(21854), row]))
                        {
                            lastRow = row;
                            count++;
                        }
                    }
                }
                string[] parts;
                if (count == 1)
                {
                    parts = new string[] { Translator.Term(Localization.StringTable.GetString2(25644)), Localization.StringTable.GetString2(8186), Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), lastRow]), Localization.StringTable.GetString2(8186), Translator.Term(Localization.StringTable.GetString2(1114078)) };
                    // With one such row, the user is asked to confirm. Declining selects that
                    // row's 27558 cell and blocks saving.
                    if (!Dalratra.Classes.Functions.BooleanMessege(string.Concat(parts)))
                    {
                        EGDetails.Select(lastRow, Localization.StringTable.GetString2(27558));
                        return false;
                    }
                }
                else if (count > 1)
                {
                    parts = new string[] { Translator.Term(Localization.StringTable.GetString2(1114132)), Localization.StringTable.GetString2(8186), count.ToString(), Localization.StringTable.GetString2(8186), Translator.Term(Localization.StringTable.GetString2(1114154)) };
                    // With several such rows, only a count message is shown and saving continues.
                    Dalratra.Classes.Functions.MsgBox(string.Concat(parts));
                }
                return true;
            }
        }
        void OnFormLoad(object sender, System.EventArgs e)
        {
            // Nothing runs in the designer.
            if (Dalratra.Classes.Statics.InDesignMode) return;
            // The rate is applied to details only when the form is not showing stored data and
            // IsAgentLockerInFind returns false.
            if (!BillWForm.InShowData && !IsAgentLockerInFind()) ApplyRateToDetails();
            // LastRate is updated from AlternateTotal on every load outside design mode, whether
            // or not the rate was applied.
            BillWForm.LastRate = AlternateTotal.Value;
        }
    }
}
