/*
 * Runs a stock transfer data-entry form built on FormDataEntryDalratra. It prepares the header,
 * the grid columns and the event hooks, then checks grid rows against available stock as their
 * cells change. Before the form loads, SetForStoreInTransfare reads the bill settings and the
 * minus-stock permissions, and PrepareTransfareGrid adds the columns whose keys the cell handlers
 * later look up. Rows_BeforeCellNotFoundSearch turns typed item text into an item code through a
 * chain of barcode queries. After an insert or update, the bill guide is passed to
 * CheckTransfareBill, and on a delete or a confirmed load error the bill is removed by its guide.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class StockTransfare2 : FormDataEntryDalratra
    {
        /// <summary>
        /// Cached reader positioned on the first row of the bill-type query for FormID; it is
        /// loaded in SetForStoreInTransfare.
        /// </summary>
        private TBReader BillTypeReader;
        private string StoreTransferTableName;
        /// <summary>
        /// When true, and the user's MinusOut access level is below 1, a stock shortfall undoes the
        /// row edit instead of only warning.
        /// </summary>
        private bool StopOnMinus;
        private bool WarnOnMinus;
        /// <summary>
        /// Lets the barcode lookup fall back to an item search query when no barcode query matches.
        /// </summary>
        private bool OTxUseItemTSearchWithBarcodes;
        /// <summary>
        /// Prefix that marks a balance barcode; while it is empty, the balance-barcode branch of
        /// the lookup is skipped.
        /// </summary>
        private string OTxBalanceBarcodeStartWith;

        /// <summary>
        /// The field values set here are defaults only, because SetForStoreInTransfare replaces
        /// StopOnMinus, WarnOnMinus and the barcode prefix from database settings.
        /// </summary>
        public StockTransfare2()
        {
            Localization.StringTable.InitializeStrings();
            components = null;
            StoreTransferTableName = Localization.StringTable.GetString2(46280);
            StopOnMinus = true;
            WarnOnMinus = true;
            OTxUseItemTSearchWithBarcodes = true;
            OTxBalanceBarcodeStartWith = "";
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The same form id goes both into FormID and into KeysToSave under key 13880, and
            // A_23_FormLoaded later compares a stored field against that saved key.
            FormID = KeysToSave[Localization.StringTable.GetString2(13880)] = Localization.StringTable.GetString2(46204);
            CardSecurityType = global::CardSecurityType.Bill;
            BtnPrint.BackgroundImage = Dalratra.Classes.ProgramResource.BTPrint1;
            Statics.InfoWillShow += Statics_InfoWillShow;
            // Adds a grid menu item whose click runs a command for the current row's item, through
            // Rows_MyClick.
            Rows.AddMenuItem(Localization.StringTable.GetString2(446848), ProgramLanguage.Term(Localization.StringTable.GetString2(344004))).Click += new EventHandler(Rows_MyClick);
            Rows.AfterCellValueChanged += Rows_AfterCellValueChanged;
        }

        /// <summary>
        /// Runs after a grid edit and undoes edits that fail the stock check: it removes the row
        /// for an item change, resets the unit to 1 for a unit change, and sets a 22378 or 26228
        /// value to 0. The undo happens only when the user's MinusOut level is below 1, and for an
        /// item change StopOnMinus must also be set.
        /// </summary>
        private void Rows_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            int Rindex = e.RowIndex;
            string ParentHeader = Rows.Cols[e.ColIndex].Key;
            if (ParentHeader != null)
                if (ParentHeader == Localization.StringTable.GetString2(21854))
                {
                    // An empty item cell is left as it is, and a row that passes CheckRowQuantity
                    // is kept.
                    if (Functions.NoText(Rows[Localization.StringTable.GetString2(21854), Rindex])) { }
                    else if (CheckRowQuantity(Rindex)) { }
                    else if (StopOnMinus && AccessLevel.MinusOut < 1) Rows.RemoveRow(Rindex);
                }
                else if (ParentHeader == Localization.StringTable.GetString2(26258))
                {
                    if (!CheckRowQuantity(Rindex))
                        if (AccessLevel.MinusOut < 1)
                        {
                            // The unit cell is reset to 1 because the chosen unit failed the stock
                            // check.
                            Rows[e.ColIndex, Rindex] = 1;
                        }
                }
                else if (ParentHeader == Localization.StringTable.GetString2(22378) || ParentHeader == Localization.StringTable.GetString2(26228))
                {
                    if (!CheckRowQuantity(Rindex))
                        if (AccessLevel.MinusOut < 1)
                        {
                            // A value that fails the stock check is reset to 0.
                            Rows[e.ColIndex, Rindex] = 0;
                        }
                }
        }

        /// <summary>
        /// Returns true when the row needs no check or when DatabaseVoids.CheckItmQuantity accepts
        /// it. The unit cell, read as an int, gives the item factor, and that factor is multiplied
        /// by the number in column 1113866; a factor of 12 and a value of 3 send 36 to the check.
        /// Rows whose 1113866 value is zero or negative are not checked, so they return true.
        /// </summary>
        private bool CheckRowQuantity(int Aindex)
        {
            int A = Functions.CInt(Rows[Localization.StringTable.GetString2(26258), Aindex]);
            // GetItemFactor is given 1 as its last argument.
            double Fact = DatabaseValues.GetItemFactor(Functions.CString(Rows[Localization.StringTable.GetString2(21854), Aindex]), A, 1);
            // Inside this branch the value is already above 0, so the conditional always picks the
            // column value and never the 1. The store passed is the row's store cell (key 29916),
            // or FromStore.Value when that cell is null.
            if (Rows.GetNumber(Aindex, Localization.StringTable.GetString2(1113866)) > 0)
                return DatabaseVoids.CheckItmQuantity(-1, Functions.CString(Rows[Localization.StringTable.GetString2(21854), Aindex]), Fact * ((Rows.GetNumber(Aindex, Localization.StringTable.GetString2(1113866)) > 0) ? Rows.GetNumber(Aindex, Localization.StringTable.GetString2(1113866)) : 1), StopOnMinus && AccessLevel.MinusOut < 1, WarnOnMinus, Functions.CString(Functions.IsNull(Rows[Localization.StringTable.GetString2(29916), Aindex], FromStore.Value)), A);
            else return true;
        }

        /// <summary>
        /// Menu handler that runs command 344146 with the current row's item code, and does nothing
        /// when no row is current or the code is empty.
        /// </summary>
        private void Rows_MyClick(object sender, EventArgs e)
        {
            if (Rows.CurRow != null)
            {
                // Rows marked not selectable are ignored by the menu command.
                if (Rows.CurRow.CellStyle.Selectable == iGBool.False) return;
                string ItmCode = Functions.CString(Rows[Localization.StringTable.GetString2(21854), Rows.CurRow.Index]);
                if (ItmCode.Length > 0) DatabaseVoids.RunCommand(Localization.StringTable.GetString2(344146), 0, ItmCode, "");
            }
        }

        /// <summary>
        /// Resolves typed text in the item column into an item code. It first tries balance
        /// barcodes, then the full text, then an optional item search. On a match it cancels the
        /// event, writes the code into the cell, and records which query matched in the unit
        /// column's NumberParametr1.
        /// </summary>
        private void Rows_BeforeCellNotFoundSearch(XtrEditableGrid sender, CancelCellEventArgs e)
        {
            //Barcodes
            string ParentHeader = Rows.Cols[e.ColIndex].Key;
            if (ParentHeader != null)
                if (ParentHeader == Localization.StringTable.GetString2(21854))
                {
                    // Records which lookup query matched: 1, 2 or 3 for the three barcode queries
                    // tried in order, with 1 also used by the item search. It stays 0 when nothing
                    // matched.
                    byte Temp = 0;
                    string ItmCode = Functions.CString(Rows.Cells[e.RowIndex, e.ColIndex].Text);
                    string BarCode = "";
                    string OneBarcode = "";

                    // A balance barcode must be longer than the prefix plus 6 characters, so text
                    // that only holds the prefix and the trailing part is skipped.
                    if (OTxBalanceBarcodeStartWith.Length > 0 && 
                        ItmCode.Length > 6 + OTxBalanceBarcodeStartWith.Length)      //Balance
                        if (ItmCode.StartsWith(OTxBalanceBarcodeStartWith))
                        {
                            // Removes the prefix and the last 6 characters. With prefix "21" and
                            // text "211234567890" (12 characters), Substring(2, 12 - 8) gives
                            // "1234".
                            BarCode = ItmCode.Substring(OTxBalanceBarcodeStartWith.Length, ItmCode.Length - (OTxBalanceBarcodeStartWith.Length + 6));
                            // Single quotes are doubled because the code is joined straight into
                            // the query text.
                            OneBarcode = Functions.GetString(
                                string.Concat(new string[] { Localization.StringTable.GetString2(237122), BarCode.Replace("'", "''"),
                                Localization.StringTable.GetString2(237214), BarCode.Replace("'", "''"), Localization.StringTable.GetString2(1378) }), DataAccessingType.Object);
                            if (OneBarcode.Length > 0)
                                Temp = 1;
                            else
                            {
                                OneBarcode = Functions.GetString(
                                    string.Concat(Localization.StringTable.GetString2(237246), BarCode.Replace("'", "''"),
                                    Localization.StringTable.GetString2(1378)), DataAccessingType.Object);
                                if (OneBarcode.Length > 0)
                                    Temp = 2;
                                else
                                {
                                    OneBarcode = Functions.GetString(
                                    string.Concat(Localization.StringTable.GetString2(237340), BarCode.Replace("'", "''"),
                                    Localization.StringTable.GetString2(1378)), DataAccessingType.Object);
                                    if (OneBarcode.Length > 0)
                                        Temp = 3;
                                }
                            }
                        }
                    // Also runs when the balance branch found nothing or was skipped, and tries
                    // the same three queries with the full typed text.
                    if (Functions.NoText(OneBarcode))
                    {
                        OneBarcode = Functions.GetString(
                            string.Concat(Localization.StringTable.GetString2(237122), ItmCode.Replace("'", "''"),
                            Localization.StringTable.GetString2(1378)), DataAccessingType.Object);
                        if (OneBarcode.Length > 0)
                            Temp = 1;
                        else
                        {
                            OneBarcode = Functions.GetString(
                                string.Concat(Localization.StringTable.GetString2(237246), ItmCode.Replace("'", "''"),
                                Localization.StringTable.GetString2(1378)), DataAccessingType.Object);
                            if (OneBarcode.Length > 0)
                                Temp = 2;
                            else
                            {
                                OneBarcode = Functions.GetString(
                                string.Concat(Localization.StringTable.GetString2(237340), ItmCode.Replace("'", "''"),
                                Localization.StringTable.GetString2(1378)), DataAccessingType.Object);
                                if (OneBarcode.Length > 0)
                                    Temp = 3;
                            }
                        }
                    }

                    if (OTxUseItemTSearchWithBarcodes && 
                        Functions.NoText(OneBarcode))           //SearchInItems
                    {
                        // Falls back to a single item query on the typed text, and only the first
                        // returned row is used.
                        TBReader DTsR = Functions.GetTBReader(
                            string.Concat(Localization.StringTable.GetString2(1595816), ItmCode.Replace("'", "''"), 
                            Localization.StringTable.GetString2(2094)), DataAccessingType.Object);
                        if (DTsR.Read())
                        {
                            Rows.CancelTempChange = true;
                            OneBarcode = Functions.CString(DTsR[Localization.StringTable.GetString2(21854)]);
                            Temp = 1;
                            List<string> SearchVocs = new List<string>();
                            SearchVocs.Add(ItmCode);
                            // Stores the typed text in a list on the row Tag and puts the list
                            // count in column 62152.
                            Rows.Rows[e.RowIndex].Tag = SearchVocs;
                            Rows.Cells[e.RowIndex, Localization.StringTable.GetString2(62152)].Value = SearchVocs.Count;
                            Rows.CancelTempChange = true;
                            // Sets CancelTempChange and TempForRowValueChanged, the grid's
                            // temporary-change markers, after the row values are written.
                            Rows.TempForRowValueChanged = -1;
                        }
                    }

                    if (OneBarcode.Length > 0)
                    {
                        // Cancelling the event with a code already found keeps the grid from
                        // treating the text as not found.
                        e.Cancel = true;
                        Rows[e.ColIndex, e.RowIndex] = OneBarcode;
                        if (Temp > 0)
                        {
                            // The column Tag is read, changed and written back, so the match type
                            // reaches whatever later reads that column's NumberParametr1.
                            XtrColInformations ThisColInfo = (XtrColInformations)Rows.Cols[Localization.StringTable.GetString2(26258)].Tag;
                            ThisColInfo.NumberParametr1 = Temp;
                            Rows.Cols[Localization.StringTable.GetString2(26258)].Tag = ThisColInfo;
                        }
                    }
                }
        }

        /// <summary>
        /// Loads the form's bill settings and hooks the save events. It must run before
        /// PrepareTransfareGrid, as A_23_FormWillBeLoad calls them, because later checks depend on
        /// the stop and warn flags set here.
        /// </summary>
        private void SetForStoreInTransfare()
        {
            Text = DatabaseValues.BillName(FormID);
            BillTypeReader = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(23416), FormID, Localization.StringTable.GetString2(1378)), DataAccessingType.Cached);
            // A single Read leaves the reader on the first row of the bill-type query.
            BillTypeReader.Read();
            OTxBalanceBarcodeStartWith = DatabaseProperties.BalanceBarcodeStartWith;
            DataInsertedSuccessfully += A_23_DataInsertedSuccessfully;
            DataUpdateSuccessfully += A_23_DataUpdateSuccessfully;
            Rows.CellValueChanged += Rows_CellValueChanged;
            Dalratra.Controls.ControlsLibraries.PrepareXtrPostedToggleButton(PostThis, true, this, GuideDescr);
            // Minus stock stops an edit unless operation 25080 is allowed, and warns unless
            // operation 25128 is allowed; both calls pass false as their default.
            StopOnMinus = !DatabaseValues.OperationIsAllowedAllow(Localization.StringTable.GetString2(25080), false);
            WarnOnMinus = !DatabaseValues.OperationIsAllowedAllow(Localization.StringTable.GetString2(25128), false);
            // The default currency is saved with the bill under key 11784.
            ExtraToSave[Localization.StringTable.GetString2(11784)] = DatabaseProperties.DefaultCurrency;
        }

        private void A_23_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            // Re-runs the transfer bill check for the saved guide after an update, with the same
            // call as after an insert.
            DatabaseValues.CheckTransfareBill(CurrentGuide, StoreTransferTableName, true);
        }

        private void A_23_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CheckTransfareBill(CurrentGuide, StoreTransferTableName, true);
        }

        /// <summary>
        /// Adds the extra item columns and then the editable and hidden grid columns. The keys used
        /// here (21854 item, 26258 unit, 22378, 29916 row store, 30260 date) are the ones the other
        /// handlers look up, so this must run before any cell event.
        /// </summary>
        private void PrepareTransfareGrid()
        {
            XtrGridTools.AddExtraCol(Rows, Localization.StringTable.GetString2(49400), Localization.StringTable.GetString2(49460), Localization.StringTable.GetString2(447164), Localization.StringTable.GetString2(21854));
            XtrGridTools.AddExtraCol(Rows, Localization.StringTable.GetString2(49440), Localization.StringTable.GetString2(49482), Localization.StringTable.GetString2(447180), Localization.StringTable.GetString2(21854));
            XtrGridTools.AddExtraCol(Rows, Localization.StringTable.GetString2(447196), Localization.StringTable.GetString2(146286), Localization.StringTable.GetString2(447004), Localization.StringTable.GetString2(21854));
            XtrGridTools.AddExtraCol(Rows, Localization.StringTable.GetString2(19232), Localization.StringTable.GetString2(19254), Localization.StringTable.GetString2(446988), Localization.StringTable.GetString2(21854));
            XtrGridTools.AddExtraCol(Rows, Localization.StringTable.GetString2(7304), Localization.StringTable.GetString2(150364), Localization.StringTable.GetString2(174516), Localization.StringTable.GetString2(21854), ValueColType.Image);
            Rows.AddSearchColumn(Localization.StringTable.GetString2(21854), Localization.StringTable.GetString2(25644), true, ICardType.Items, 200, Localization.StringTable.GetString2(26258));
            Rows.AddNumber(Localization.StringTable.GetString2(22378), Localization.StringTable.GetString2(22378), true, 125, "", "", null, DatabaseProperties.QuantityFormat, 0, "");
            Rows.AddItemUnitCol(Localization.StringTable.GetString2(26258), Localization.StringTable.GetString2(26258), false, 100, Localization.StringTable.GetString2(21854), "");
            Rows.AddNumber(Localization.StringTable.GetString2(30330), Localization.StringTable.GetString2(30330), false, "", "", DatabaseProperties.QuantityFormat).Visible = false;
            Rows.AddNumber(Localization.StringTable.GetString2(30344), Localization.StringTable.GetString2(79472), false, "", "", DatabaseProperties.QuantityFormat).Visible = false;
            Rows.AddNumber(Localization.StringTable.GetString2(30360), Localization.StringTable.GetString2(30360), false, "", "", DatabaseProperties.QuantityFormat).Visible = false;
            Rows.AddNumber(Localization.StringTable.GetString2(11838), Localization.StringTable.GetString2(79440), false, "", "", DatabaseProperties.QuantityFormat).Visible = false;
            Rows.AddTextColumn(Localization.StringTable.GetString2(12624));
            Rows.AddTextColumn(Localization.StringTable.GetString2(29954), Localization.StringTable.GetString2(61816), 150, false);
            Rows.AddDateColumn(Localization.StringTable.GetString2(30260), Localization.StringTable.GetString2(61904), 125, false, DatabaseProperties.ShortDateFormat);
            Rows.AddTextColumn(Localization.StringTable.GetString2(61930), Localization.StringTable.GetString2(61952), 100, false);
            // Per-row store column, kept hidden; CheckRowQuantity reads it and falls back to
            // FromStore.Value when it is null.
            Rows.AddSearchColumn(Localization.StringTable.GetString2(29916), Localization.StringTable.GetString2(31742), false, ICardType.Stores).Visible = false;
            Rows.CellValueChanged += Rows_CellValueChanged;
        }

        /// <summary>
        /// When the item cell changes and column 22378 holds no number, column 22378 is set to 1.
        /// </summary>
        private void Rows_CellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            string ParentHeader = Rows.Cols[e.ColIndex].Key;
            if (ParentHeader != null)
                if (ParentHeader == Localization.StringTable.GetString2(21854))
                {
                    if (Functions.NoNumber(Rows[Localization.StringTable.GetString2(22378), e.RowIndex])) Rows[Localization.StringTable.GetString2(22378), e.RowIndex] = 1;
                }
        }

        private void A_23_FormWillBeLoad(object sender, EventArgs e)
        {
            SetForStoreInTransfare();
            PrepareTransfareGrid();
        }

        private void A_23_FormLoaded(object sender, EventArgs e)
        {
            // Only guides longer than 5 characters are looked up. If the field read for this guide
            // differs from the form id saved in KeysToSave, CurrentGuide is replaced by the guide
            // from a second query, so the form shows that record instead.
            if (CurrentGuide.Length > 5)
            {
                string ToStoreField = Functions.GetString(string.Concat(Localization.StringTable.GetString2(167504), CurrentGuide.Replace("'", "''"), Localization.StringTable.GetString2(1378)), DataAccessingType.Object).Trim();
                if (ToStoreField != KeysToSave[Localization.StringTable.GetString2(13880)].Trim()) CurrentGuide = Functions.GetString(string.Concat(Localization.StringTable.GetString2(1422348), CurrentGuide.Replace("'", "''"), Localization.StringTable.GetString2(1378)), DataAccessingType.Object);
            }
            // Expiry date tools are added only when the date column (key 30260) is visible.
            if (Rows.Cols[Localization.StringTable.GetString2(30260)].Visible) XtrGridTools.AddExpiryDateTools(Rows);
        }

        /// <summary>
        /// Runs one command that passes the bill guide twice, with single quotes doubled because
        /// the guide is joined into the command text.
        /// </summary>
        private void DeleteCurrentBill()
        {
            string BillGuide = CurrentGuide.Replace("'", "''");
            Functions.ExcuteThis(string.Concat(new string[] { Localization.StringTable.GetString2(4305616), BillGuide, Localization.StringTable.GetString2(1124648), BillGuide, Localization.StringTable.GetString2(1378) }));
        }

        private void A_23_ErrorInLoadData(object sender, EventArgs e)
        {
            // After a load error the user is asked to confirm; on yes the bill is deleted, opening
            // is cancelled and the form closes.
            if (Functions.BooleanMessege(Localization.StringTable.GetString2(4363832)))
            {
                DeleteCurrentBill();
                CancelOpenForm = true;
                Close();
            }
        }

        private void A_23_DataDeletedSuccessfully(object sender, EventArgs e)
        {
            // Runs the same guide-based command after the base delete succeeds.
            DeleteCurrentBill();
        }

        private void A_23_DataRecordNew(object sender, EventArgs e)
        {
            // A new record starts with the current date and time from Functions.Now.
            InDate.Value = Functions.Now();
        }

        private void Statics_InfoWillShow(object sender, EventArgs e)
        {
            // Passes the selected source store to Statics as the key for the information display,
            // before that information is shown.
            Statics.TempKeyForInformations = FromStore.Value;
        }
    }
}
