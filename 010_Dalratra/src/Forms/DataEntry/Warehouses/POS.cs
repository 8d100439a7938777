/*
 * Sets up a point-of-sale bill entry form from two settings records and wires its save, post and
 * discount events. LoadBillData opens the form's order record as MyOrder and reads it. It then
 * opens the bill-type record named by that order as BillOrd and copies its defaults, colors, tax,
 * pay methods and account codes onto the controls. OnFormLoad2 runs LoadBillData before building
 * the bill tools, because those read BillOrd. Both confirm getters share printItems, which is
 * filled only when one of the two confirm flags is on. Before a save, OnValidateExtra recalculates
 * totals, fixes negative quantities and puts the next serial number into ExtraToSave.
 */
using Elegant.Ui;
using Dalratra.Classes;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POS : FormDataEntryDalratra
    {
        /// <summary>
        /// LoadBillData must come first, since InitializeBillTools and the checks below read
        /// BillOrd and MyOrder, which it opens and moves to their first row.
        /// </summary>
        private void OnFormLoad2(object c, System.EventArgs e)
        {
            LoadBillData();
            InitializeBillTools();
            // When the bill type multiplies quantities, the tools turn on item rule checks and the
            // form gets the matching input rules.
            if (BillOrd.GetBoolean("MultiplyQuantity"))
            {
                billsTools.CheckItemsRules = true;
                RelatedTools.BillStaticTools.AddItemsInputRules(this);
            }
            // The toggle's state is the inverse of the order's Posted field, and the returned
            // button is kept in postedToggleButton for the AutoPost setting below.
            postedToggleButton = ControlsLibraries.PrepareXtrPostedToggleButton(
                xtrToggleButton1, !Functions.CBoolean(MyOrder["Posted"]), this, CmbForVat);
            // AutoPost is set only when the bill type allows posting, and it is on only for an
            // order whose Posted field is false.
            if (BillOrd.GetBoolean("CanPostBill")) postedToggleButton.SetOfficialBill(this).AutoPost = !MyOrder.GetBoolean("Posted");
        }

        #region // Properties

        /// <summary>
        /// Returns true only when WorkbookHolder.MoveNext succeeds, printItems holds at least one
        /// entry, isTaxIncluded is set and the user answers yes. Because of the short-circuit, no
        /// prompt appears when the flag is off.
        /// </summary>
        private bool GetConfirmItemRemoval()
        {
            if (!WorkbookHolder.MoveNext(this, WorkbookHolder.Nu)) return false;
            if (printItems == null || printItems.Count == 0) return false;
            return isTaxIncluded && Functions.BooleanMessegeYesNo(Localization.StringTable.GetString2(23226));
        }

        /// <summary>
        /// Writes isTaxIncluded, the flag that GetConfirmItemRemoval tests before prompting.
        /// </summary>
        private void SetConfirmItemRemoval(bool value)
        {
            isTaxIncluded = value;
        }

        /// <summary>
        /// Follows the same rules as the item-removal check, but is gated by isAlternateMode.
        /// </summary>
        private bool GetConfirmPayment()
        {
            if (!WorkbookHolder.MoveNext(this, WorkbookHolder.Nu)) return false;
            if (printItems == null || printItems.Count == 0) return false;
            // isAlternateMode is tested before the prompt, so the yes/no question is asked only
            // while it is set.
            return isAlternateMode && Functions.BooleanMessegeYesNo(Localization.StringTable.GetString2(23226));
        }

        /// <summary>
        /// Writes isAlternateMode, the flag that GetConfirmPayment tests.
        /// </summary>
        private void SetConfirmPayment(bool value)
        {
            isAlternateMode = value;
        }
        #endregion

        /// <summary>
        /// The order of steps matters: the order key, then MyOrder, then BillOrd chosen by
        /// billFilter from MyOrder. Each reader is moved to its first row before its fields are
        /// used.
        /// </summary>
        private void LoadBillData()
        {
            string value;
            // When the saved key is blank, a default is taken from settings, applied as resource
            // text and written back, so every later lookup in this method uses it.
            if (Functions.NoText(KeysToSave[Localization.StringTable.GetString2(23290)]))
            {
                value = Functions.GetString(Localization.StringTable.GetString2(23310), DataAccessingType.Settings);
                CommandHolder.Apply(this, value, CommandHolder.ResourceTextProperty);
                KeysToSave[Localization.StringTable.GetString2(23290)] = value;
            }
            // The key is quote-escaped before being concatenated into the query. MyOrder.Read()
            // positions the reader on its first row, which every MyOrder field read below depends
            // on.
            MyOrder = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(23416), EscapeSql(KeysToSave[Localization.StringTable.GetString2(23290)]), Localization.StringTable.GetString2(1378)), DataAccessingType.Settings);
            MyOrder.Read();
            CommandHolder.Apply(this, KeysToSave[Localization.StringTable.GetString2(23290)], CommandHolder.ResourceTextProperty);
            SetConfirmPayment(MyOrder.GetBoolean(Localization.StringTable.GetString2(23496)));
            SetConfirmItemRemoval(MyOrder.GetBoolean(Localization.StringTable.GetString2(23532)));
            // printItems is loaded only when a confirm flag is on. If the query returns no rows,
            // both flags are cleared, so neither getter will prompt.
            if (isAlternateMode || isTaxIncluded)
            {
                TBReader reader = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(23570), EscapeSql(Name), Localization.StringTable.GetString2(7206)), DataAccessingType.Reading);
                if (reader.Count > 0)
                {
                    printItems = new List<IntStringBoolean>();
                    while (reader.Read())
                    {
                        // Each entry stores the row's integer, its string, and true when a count
                        // query for that string returns more than zero.
                        printItems.Add(new IntStringBoolean(
                            reader.GetInt(Localization.StringTable.GetString2(18104)),
                            reader.GetString(Localization.StringTable.GetString2(6330)),
                            Functions.GetNumber(string.Concat(Localization.StringTable.GetString2(23686), EscapeSql(reader.GetString(Localization.StringTable.GetString2(6330))), Localization.StringTable.GetString2(23802)), DataAccessingType.Reading) > 0d));
                    }
                }
                else
                {
                    SetConfirmItemRemoval(false);
                    SetConfirmPayment(false);
                }
            }
            openCashBoxOnSave = Functions.CBoolean(MyOrder[Localization.StringTable.GetString2(23920)]);
            Color backColor = Color.Empty;
            // A stored value of zero means no custom color. Any other value is read as ARGB, so
            // -65536 gives opaque red. The theme background is switched off first so the color is
            // not overridden, and a color equal to the default setting is left alone.
            if (Functions.CNumber(MyOrder[Localization.StringTable.GetString2(23952)]) != 0d)
            {
                backColor = Color.FromArgb(Functions.CInt(MyOrder[Localization.StringTable.GetString2(23952)]));
                if (backColor != Color.Empty && backColor != ColorResolver.LookupSetting(ColorResolver.DefaultColor))
                {
                    MenuItems.SetFlag(NmbNetTotal, false, MenuItems.UseVisualThemeForBackground);
                    NmbNetTotal.BackColor = backColor;
                }
            }
            // Applies the same color rule to the balance box.
            if (Functions.CNumber(MyOrder[Localization.StringTable.GetString2(23982)]) != 0d)
            {
                backColor = Color.FromArgb(Functions.CInt(MyOrder[Localization.StringTable.GetString2(23982)]));
                if (backColor != Color.Empty && backColor != ColorResolver.LookupSetting(ColorResolver.DefaultColor))
                {
                    MenuItems.SetFlag(TxBlnce, false, MenuItems.UseVisualThemeForBackground);
                    TxBlnce.BackColor = backColor;
                }
            }
            ShowPrintingButtons = Functions.CBoolean(MyOrder[Localization.StringTable.GetString2(24018)]);
            // billFilter is the bill-type key. It selects BillOrd below and is also shown in
            // TgPrint and EventID.
            billFilter = Functions.CString(MyOrder[Localization.StringTable.GetString2(24060)]);
            TgPrint.Value = billFilter;
            EventID = billFilter;
            // The group code is read only when the field that later sets MultiPOS is true.
            if (MyOrder.GetBoolean(Localization.StringTable.GetString2(22148)))
            {
                lastGroupCode = Functions.CString(MyOrder[Localization.StringTable.GetString2(24080)]);
                CardTypeToggle.Value = lastGroupCode;
                Type2Value = lastGroupCode;
            }
            BillOrd = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(23416), EscapeSql(billFilter), Localization.StringTable.GetString2(1378)), DataAccessingType.Settings);
            agentCodeText = DatabaseProperties.BalanceBarcodeStartWith;
            AccountCode = Functions.CString(MyOrder[Localization.StringTable.GetString2(24102)]);
            // A cash account code shorter than five characters falls back to the bill type's cash
            // account, so "" or "1234" is replaced and "12345" is kept.
            if (AccountCode.Length < 5) AccountCode = DatabaseValues.BillCachAccount(billFilter);
            BillOrd.Read();
            BtPayments.RoundValue = BillOrd.GetDouble(Localization.StringTable.GetString2(22242));
            if (BillOrd.GetBoolean(Localization.StringTable.GetString2(22180)))
            {
                new ItemsActionsClass(this);
            }
            SrhCostCenter.ClearOnNew = MyOrder.GetBoolean(Localization.StringTable.GetString2(24128));
            if (!Functions.NoText(BillOrd[Localization.StringTable.GetString2(24172)])) LocalAdminTax = Functions.CNumber(BillOrd[Localization.StringTable.GetString2(24234)]);
            TaxRatio = Functions.IsNoNumber(MyOrder[Localization.StringTable.GetString2(22024)], BillOrd[Localization.StringTable.GetString2(22024)]);
            // A positive tax ratio makes NmbLcTax save into a field. A zero LocalAdminTax then
            // clears that field, so zero admin tax wins even when the ratio is, say, 0.15.
            if (TaxRatio > 0d)
            {
                NmbLcTax.SaveInField = Localization.StringTable.GetString2(22098);
            }
            if (LocalAdminTax == 0d) NmbLcTax.SaveInField = "";
            // Each table row adds one pay method, with its name translated.
            foreach (DataRow row in Functions.GetTable(Localization.StringTable.GetString2(24292), DataAccessingType.Tables).Rows)
            {
                CmbPayMethod.AddItem(row[Localization.StringTable.GetString2(5704)], Translator.Term(Functions.CString(row[Localization.StringTable.GetString2(24382)])));
            }
            // The two toggles are added to each other's lists.
            TgPrint.AddToList(CardTypeToggle);
            CardTypeToggle.AddToList(TgPrint);
            // A pay method of -1 or less in MyOrder counts as unset and BillOrd's default is used
            // instead. For example, 2 stays 2 and -1 takes the bill type's value.
            CmbPayMethod.DefaultValue = MyOrder.GetInt(Localization.StringTable.GetString2(24400)) > -1 ? (object)MyOrder.GetInt(Localization.StringTable.GetString2(24400)) : BillOrd[Localization.StringTable.GetString2(24400)];
            currencyCode = Functions.CString(Functions.IsNull(MyOrder[Localization.StringTable.GetString2(24432)], BillOrd[Localization.StringTable.GetString2(24432)]));
            ReceiverSearch.DefaultValue = currencyCode;
            OpeningBalance = DatabaseValues.CurrencyRate(currencyCode);
            // Store and the following defaults take MyOrder's value and fall back to BillOrd's.
            // For the store only, empty text also falls back.
            SrhStore.DefaultValue = Functions.NoText(MyOrder[Localization.StringTable.GetString2(24466)]) ? Functions.CString(BillOrd[Localization.StringTable.GetString2(24466)]) : Functions.CString(MyOrder[Localization.StringTable.GetString2(24466)]);
            SrhCostCenter.DefaultValue = Functions.CString(Functions.IsNull(MyOrder[Localization.StringTable.GetString2(24494)], BillOrd[Localization.StringTable.GetString2(24494)]));
            ExtraSearchTwo.DefaultValue = Functions.CString(Functions.IsNull(MyOrder[Localization.StringTable.GetString2(24532)], BillOrd[Localization.StringTable.GetString2(24532)]));
            ExtraSearchOne.DefaultValue = Functions.CString(Functions.IsNull(MyOrder[Localization.StringTable.GetString2(24564)], BillOrd[Localization.StringTable.GetString2(24564)]));
            CashAccountDefault = Functions.CString(MyOrder[Localization.StringTable.GetString2(24102)]);
            CardCode = Functions.CString(MyOrder[Localization.StringTable.GetString2(24594)]);
            PostedAccountCode = MyOrder.GetString(Localization.StringTable.GetString2(24620));
            CommandHolder.Apply(this, DatabaseValues.BillName(KeysToSave[Localization.StringTable.GetString2(23290)]), CommandHolder.TextProperty);
            currentPosType = Functions.GetPOSType(MyOrder["POSType"]);
            // The restaurant type passes two extra strings when preparing the posted toggle.
            if (currentPosType == POSType.Retaurant)
            {
                ControlsLibraries.PrepareXtrPostedToggleButton(xtrToggleButton1, !Functions.CBoolean(MyOrder["Posted"]), this, Localization.StringTable.GetString2(24656), Localization.StringTable.GetString2(24670), CmbForVat);
            }
            else
            {
                ControlsLibraries.PrepareXtrPostedToggleButton(xtrToggleButton1, !Functions.CBoolean(MyOrder["Posted"]), this, CmbForVat);
            }
            MultiPOS = Functions.CBoolean(MyOrder[Localization.StringTable.GetString2(22148)]);
            // A successful update runs OnPostClicked and a successful insert runs OnSaveClicked.
            DataUpdateSuccessfully += new EventHandler(OnPostClicked);
            DataInsertedSuccessfully += new EventHandler(OnSaveClicked);
            AgentAccountLocator = new AddAgentAccountLoc(SrhAgent, SrhAgAccount, this, ReceiverSearch, SrhCostCenter, CmbPayMethod);
            myPriceType = DatabaseValues.GetPriceType(MyOrder["PriceType"]);
            MnPrice = myPriceType;
            myPriceType2 = DatabaseValues.GetPriceType(BillOrd[Localization.StringTable.GetString2(24694)]);
            PaymentReference = Functions.CString(BillOrd[Localization.StringTable.GetString2(24718)]);
            intDoubleValue = new IntAndDouble(BillOrd.GetInt(Localization.StringTable.GetString2(24760)), BillOrd.GetDouble(Localization.StringTable.GetString2(24784)));
            SecurityCategory = Functions.CString(MyOrder[Localization.StringTable.GetString2(24718)]);
            paymentButtonHelper.PrepareMe(BtnPayments, this, NmbNetTotal, NmbDownPayment, (XtrDateControl)InDate);
            agentCodeText = DatabaseProperties.BalanceBarcodeStartWith;
            quantityCheckMode = Functions.CInt(BillOrd[Localization.StringTable.GetString2(24814)]);
            CommandArgument = Functions.CString(BillOrd[Localization.StringTable.GetString2(24856)]);
            printOnSave = MyOrder.GetBoolean(Localization.StringTable.GetString2(24890));
            printOnPost = MyOrder.GetBoolean(Localization.StringTable.GetString2(24930));
            // A change in the discount ratio initializes the form only the first time. Pressing
            // Return in it always reinitializes.
            SlotHolderAM.AttachHandler(NbDiscRatio, new EventHandler(OnDiscountRatioChanged), SlotHolderAM.Slot13);
            MetricHolder.Bind(NbDiscRatio, new KeyEventHandler(OnDiscountRatioKeyDown), MetricHolder.KeyDown);
            useDefaultTax = Functions.CBoolean(MyOrder[Localization.StringTable.GetString2(24972)]);
            postFlagA = MyOrder.GetString(Localization.StringTable.GetString2(24996));
            postFlagB = MyOrder.GetString(Localization.StringTable.GetString2(25020));
            billFlag = BillOrd.GetBoolean(Localization.StringTable.GetString2(25046));
            // Cash and card codes fall back to BillOrd when MyOrder leaves them empty.
            if (Functions.NoText(CashAccountDefault)) CashAccountDefault = Functions.CString(BillOrd[Localization.StringTable.GetString2(24102)]);
            if (Functions.NoText(CardCode)) CardCode = Functions.CString(BillOrd[Localization.StringTable.GetString2(24594)]);
            if (agentCodeText.Length > 0) balanceProperties = DatabaseProperties.BalanceBarcodeProperties;
            // With a negative check mode, the price-edit and item-lock flags are the inverse of
            // two permission checks.
            if (quantityCheckMode < 0)
            {
                isPriceEdited = !DatabaseValues.OperationIsAllowedAllow(Localization.StringTable.GetString2(25080), false);
                isItemsLocked = !DatabaseValues.OperationIsAllowedAllow(Localization.StringTable.GetString2(25128), false);
            }
            LoadPosType();
            SlotHolderAM.AttachHandler(CardTypeToggle, new EventHandler(OnPayMethodChanged2), SlotHolderAM.Slot14);
            // Only in multi-POS mode are the grid helper, the row remover on EGDetails and the
            // pre-update handler set up.
            if (MultiPOS)
            {
                gridHelper = new OGrid();
                RowRemover.Apply(EGDetails, 0, RowRemover.Slot04);
                DataWillBeUpdated += new EventHandler(OnDataWillBeUpdated);
            }
            creditAccountForm = ControlsLibraries.AddCreditAccountLoc(SrhCreditCard, ReceiverSearch, SrhAgAccount, this, NmbNetTotal, ExtraNumber, MyOrder.GetInt(Localization.StringTable.GetString2(24814)) < 0);
            // SideEmp gets the check mode with its sign flipped, so -2 becomes 2.
            creditAccountForm.SideEmp = quantityCheckMode * -1;
            SubAccountCode = Functions.GetString(string.Concat(Localization.StringTable.GetString2(25170), EscapeSql(Name), Localization.StringTable.GetString2(1378)), DataAccessingType.Settings);
            // The balance box is visible only when the user may view the balance of AccountCode.
            SlotHolderV.Apply(TxBlnce, DatabaseValues.AllowAction(PermissionsCommand.ViewBalance, AccountCode, ICardType.NormalAccounts), SlotHolderV.Visible);
        }

        #region // Controls

        #region // CashAndCreditTotalValues

        /// <summary>
        /// Recalculates the bill totals whenever a refresh is requested.
        /// </summary>
        private void OnRefreshRequested(object c, System.EventArgs e)
        {
            CalculateTotals();
        }

        // Called before a save and declared nowhere: the cash and credit totals are the bill totals CalculateTotals writes
        // (as OnRefreshRequested in this region). Nothing shows when a second save pass is wanted, so it asks for none.
        private bool UpdateCashAndCreditTotalValues()
        {
            CalculateTotals();
            return false;
        }
        #endregion

        #region // Others Classes

        /// <summary>
        /// Ignored while data is being shown or a new record is being set, so values loaded into
        /// controls don't trigger a recalculation of discounts and tax.
        /// </summary>
        public void ResitTax_Discounts(double TxValue, double NewNetTotal, double NewTaxRatio)
        {
            if (InShowData || InSetNewRecord) return;
            billsTools.ResitNewTotal_Discount(TxValue, NewNetTotal, NewTaxRatio, false);
        }
        #endregion

        #endregion

        #region // Type Options

        /// <summary>
        /// Runs before an update in multi-POS mode: totals are recalculated first, then negative
        /// quantities are corrected.
        /// </summary>
        private void OnDataWillBeUpdated(object c, System.EventArgs e)
        {
            UpdateCashAndCreditTotalValues();
            FixNegativeQuantities();
        }

        private void OnValidateExtra(object c, BooleanEventArgs e)
        {
            #region // Set Value

            // The key entry is saved before Items.Clear() and written back at the end, so the
            // clear does not lose it.
            string oldKey = ExtraToSave[Localization.StringTable.GetString2(22098)];
            ExtraToSave.Items.Clear();

            // ---- Prepare Extra To Save --->
            e.Value = UpdateCashAndCreditTotalValues();
            if (!e.Value)
                FixNegativeQuantities();

            RefreshOrderNumber();

            // The next serial number is the query result plus one, so a result of 41 stores "42".
            double nextNumber = Functions.GetNumber(string.Concat(Localization.StringTable.GetString2(25294), EscapeSql(BillOrd.GetString(Localization.StringTable.GetString2(6330))), Localization.StringTable.GetString2(1378)), DataAccessingType.Writing) + 1d;
            ExtraToSave[Localization.StringTable.GetString2(25270)] = nextNumber.ToString();
            ExtraToSave[Localization.StringTable.GetString2(22098)] = oldKey;

            #endregion
        }

        private void OnDiscountRatioChanged(object c, System.EventArgs e)
        {
            // Initializes the form only while isInitialized is false.
            if (!isInitialized)
                InitializeForm();
        }

        private void OnDiscountRatioKeyDown(object c, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Return key triggers reinitialization. Other keys are ignored.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                InitializeForm();
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null input returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
