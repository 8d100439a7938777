/*
 * Checks and resolves unit prices on bill grid rows against the current user's access level, and
 * fills in row taxes. CheckRowPermissions is the per-row gate. When price type RelatedNum1 or
 * RelatedNum2 is set, it holds an effective unit price between those prices. Otherwise it sends
 * stock and service items to a supervisor login, to CheckPriceDeviation, or to an exact-match
 * test. CheckPriceDeviation gets its reference price from ResolveUnitPrice, and
 * CheckAllRowsPermissions applies the row gate to every filled row. SerialNextAutomation keeps the
 * last login result between passes.
 */
using System;
using Dalratra.Classes;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        //'compares item price with fixed one
        private bool CheckRowPermissions(int c)
        {
            // Admin users, or a set external-checking flag on the grid, pass every price rule
            // without any checks.
            if (Dalratra.Classes.Statics.IsAdminGroup || EGDetails.BreakForExternalCheckingMethods)
                return true;
            else
            {
                // Whether the item is a stock item only matters in the branch where neither bound
                // price type is set.
                var ItemIsStore = Dalratra.Classes.DatabaseValues.ItemIsStockItem(EGDetails[DalratraEnterDataGrid._.GoodNumber, c].ToString());
                // Bounds mode: either bound alone turns it on, and when both are set the row is
                // tested against each in turn.
                if (BillWForm.AccessLevel.RelatedNum1 > 0 || BillWForm.AccessLevel.RelatedNum2 > 0)
                {
                    double _31, p;
                    _31 = 0d;
                    p = 0d;
                    double _Quan = EGDetails.GetNumber(c, DalratraEnterDataGrid._.Quan);

                    // The effective unit price is (entry price + tax per unit − discount per unit)
                    // × AlternateTotal.Value; Plentry 10, taxSum 6 and discount 4 over Quan 2 with
                    // a factor of 1 gives 10 + 3 − 2 = 11.
                    _31 = (EGDetails.GetNumber(c, DalratraEnterDataGrid._.Plentry) + Functions.Ratio(EGDetails.GetNumber(c, DalratraEnterDataGrid._.taxSum), _Quan) - Functions.Ratio(EGDetails.GetNumber(c, DalratraEnterDataGrid._.discount), _Quan)) * AlternateTotal.Value;
                    if (BillStaticTools.PricesConditionsAtInvoiceLevel)
                    {
                        // BreakForInternalTasks is raised only while the invoice discount and the
                        // line totals are read, so CheckPriceDeviation, which skips its checks
                        // when this flag is set, is bypassed during this span.
                        EGDetails.BreakForInternalTasks = true;
                        // The row's share of the invoice discount is taken per unit and weighted
                        // by its line total's share of all line totals; a discount of 20, Quan 2
                        // and a row total of 50 out of 200 remove 10 × 0.25 = 2.5.
                        _31 -= Functions.Ratio(GetTotalDiscount(), Functions.CNumber(EGDetails[DalratraEnterDataGrid._.Quan, c])) * Functions.Ratio(Functions.CNumber(EGDetails[DalratraEnterDataGrid._.LiTotal, c]), EGDetails.GetTotal(DalratraEnterDataGrid._.LiTotal));
                        EGDetails.BreakForInternalTasks = false;
                    }
                    if (BillWForm.AccessLevel.RelatedNum1 > 0)
                    {
                        // The lower bound is the item's price for the current unit under the price
                        // type numbered by RelatedNum1.
                        p = Functions.CNumber(Dalratra.Classes.DatabaseValues.ItemPrice(EGDetails[DalratraEnterDataGrid._.GoodNumber, c].ToString(), EGDetails.GetInt(c, DalratraEnterDataGrid._.ItemUnitType), (PriceType)BillWForm.AccessLevel.RelatedNum1, false));
                        if (_31 < p)
                        {
                            Functions.MsgBox("قيمة البيع أقل من قيمة محددة مسبقا." + "\r\n" + "Unit price must not be less than specified.");
                            // The message is shown whenever the price is below the bound;
                            // AllowCommand then decides whether the row is refused or the
                            // violation is only a warning.
                            if (DatabaseVoids.AllowCommand("CodeChkPricCondNotMsg", ICommandType.Command) == false)
                                return false;
                        }
                    }
                    if (BillWForm.AccessLevel.RelatedNum2 > 0)
                    {
                        p = Functions.CNumber(DatabaseValues.ItemPrice(EGDetails[DalratraEnterDataGrid._.GoodNumber, c].ToString(), EGDetails.GetInt(c, DalratraEnterDataGrid._.ItemUnitType), (PriceType)BillWForm.AccessLevel.RelatedNum2, false));
                        // The upper bound works the same way, using RelatedNum2 and its own
                        // command key.
                        if (_31 > p)
                        {
                            Functions.MsgBox("قيمة البيع أكثر من قيمة محددة مسبقا." + "\r\n" + "Unit price must not be more than specified.");
                            if (DatabaseVoids.AllowCommand("CodechkPricCondNotSel", ICommandType.Command) == false)
                                return false;
                        }
                    }
                }
                else
                {
                    {
                        // Value 2 of ChangePricesStoreItems sends stock items to a supervisor
                        // login and value 1 sends them to a deviation check. Service items go to
                        // the deviation check when ChangePricesServiceItems is positive; every
                        // other case requires an exact price.
                        var switchExpr3601 = BillWForm.AccessLevel.ChangePricesStoreItems;
                        if (ItemIsStore && switchExpr3601 == 2)
                        {
                            // During an after-change pass, the cached login result is returned so
                            // the login form is not opened a second time for the same edit.
                            if (EGDetails.InAfterChange)
                                return SerialNextAutomation;
                            // The supervisor result is cached in SerialNextAutomation so the next
                            // after-change pass can return it.
                            SerialNextAutomation = AuthorizePriceChange(c);
                            return SerialNextAutomation;
                        }
                        else if (ItemIsStore && switchExpr3601 == 1)
                            return CheckPriceDeviation(c);
                        else if (ItemIsStore == false && BillWForm.AccessLevel.ChangePricesServiceItems > 0)
                            return CheckPriceDeviation(c);
                        else
                        {
                            double _32, _5;
                            _32 = Functions.CNumber(EGDetails[DalratraEnterDataGrid._.Plentry, c]);
                            _5 = priceController.QuickPrice(c, myPriceType, eDate.DateValue);
                            // Both prices are rounded to four decimals before comparing, so
                            // 10.00004 and 10 count as equal.
                            if (!(Math.Round(_32, 4) == Math.Round(_5, 4)))
                            {
                                Functions.MsgBox("سعر الوحدة يجب أن يكون مساويا لقيمة محددة مسبقا." + "\r\n" + "Unit price must be equal to specified.");
                                return false;
                            }

                            return true;
                        }
                    }
                }
                // Reached only from bounds mode when no violation blocked the row.
                return true;
            }
        }

        //'check permissions
        private bool AuthorizePriceChange(int c)
        {
            // A row without an item number is refused without showing the login form.
            if (Functions.NoText(EGDetails[DalratraEnterDataGrid._.GoodNumber, c]))
                return false;
            else
            {
                // An empty return from the login form falls through to the refusal message below.
                string j = new Dalratra.Forms.Tools.FrmLogIn().OpendByUser(Dalratra.Classes.Statics.DataConnection, DatabaseProperties.CurrentUserName);
                if (Functions.CString(j).Length > 0)
                {
                    // j now holds the group of the user who logged in, and an admin group approves
                    // the change at once.
                    j = Dalratra.Classes.DatabaseValues.DatabaseUserGroup(j);
                    if (Dalratra.Classes.DatabaseValues.GroupIsAdmin(j))
                        return true;
                    // A positive Isn for the item selects the first table name for the lookup
                    // below, and zero or less selects the second.
                    int t = (int)Functions.GetNumber("SELECT Isn FROM ItemsCard WHERE ItemNum = '" + Functions.CString(EGDetails[DalratraEnterDataGrid._.GoodNumber, c]).Replace("'", "''") + @"'", DataAccessingType.Text);
                    string qTypeORf = t > 0 ? "LocalPriceTypes_A4D" : "LocalPriceTypes_A4C";
                    if ((int)Functions.GetNumber("SELECT LPT_BasicKey FROM " + qTypeORf + @" WHERE Isn = " + Functions.CString(BillWForm.AccessLevel.RelatedNum2) + "SELECT * FROM Users" + " WHERE UsrPw='" + Functions.CString(j).Replace("'", "''") + "'", DataAccessingType.Batch) == 1)
                        return true;
                }

                // Every path that did not approve the change ends here with the message and a
                // refusal.
                Functions.MsgBox("ليس لديك صلاحية للتعامل مع أسعار أقل من المحدد مسبقا!" + "\r\n" + "You Have Not Logged In By A User That Has The Necessary Privilege!");
                return false;
            }
        }

        /// <summary>
        /// Tries the price sources in order: a variable-price item, the cached totals on an
        /// editable bill, the price controller at the bill date, and finally the second price type.
        /// Only Value1 is filled, except when the controller's result is returned whole.
        /// </summary>
        private Double4Values ResolveUnitPrice(int c, int e)
        {
            double f = 0d;
            bool b = true;
            string givenPrice = Functions.CString(EGDetails[DalratraEnterDataGrid._.BigVariable_PriceInArb, c]);
            // When variable pricing is on and the row names an item in BigVariable_PriceInArb,
            // that item's ItemPrc_Up is used. A positive value skips all the other sources.
            if (UseVariableUnitPrice & Functions.NoText(givenPrice) == false)
            {
                f = Functions.GetNumber("SELECT ItemPrc_Up FROM ItemsCard WHERE LTRIM(RTRIM(ItemNum)) = '" + givenPrice.Replace("'", "''") + "'", DataAccessingType.Text);
                if (f > 0d)
                    b = false;
            }

            if (b)
            {
                if (IsEditable && CachedTotalTwo > 0d)
                {
                    f = CachedTotalTwo;
                }
                else if (IsEditable && CachedTotalOne > 0d)
                {
                    // CachedTotalOne is spread over the row's quantity, so 90 over Quan 3 gives
                    // 30, while CachedTotalTwo above is used as a unit price directly.
                    f = Functions.Ratio(CachedTotalOne, EGDetails.GetNumber(c, DalratraEnterDataGrid._.Quan));
                }
                else
                {
                    // 0.9999 is added to the date value before the lookup, and only a positive
                    // price from it is returned; otherwise f stays 0 and falls through.
                    var opric = priceController.GetPrice(c, myPriceType, eDate.DateValue + 0.9999);
                    if (opric.Value1 > 0d)
                        return opric;
                }
            }

            // Any source that leaves f at zero, including a zero cached value, falls back to the
            // second price type when one is set.
            if (f == 0d && myPriceType2 != PriceType.None)
            {
                return priceController.GetPrice(c, myPriceType2);
            }

            return new Double4Values(f, 0d, 0d, 0d);
        }

        private bool CheckAllRowsPermissions()
        {
            // Without invoice-level price conditions, this method checks nothing and approves the
            // bill.
            if (BillStaticTools.PricesConditionsAtInvoiceLevel == false)
                return true;
            for (int c = 0, loopTo = EGDetails.Rows.Count - 1; c <= loopTo; c++)
            {
                // Rows without an item number are skipped, and the loop stops at the first row
                // that fails.
                if (Functions.NoText(EGDetails[DalratraEnterDataGrid._.GoodNumber, c]) == false)
                {
                    if (CheckRowPermissions(c) == false)
                        return false;
                }
            }

            return true;
        }

        //' نظام الصلاحيات في تعديل الاسعار
        private bool CheckPriceDeviation(int c)
        {
            if (Dalratra.Classes.Statics.IsAdminGroup)
                return true;
            else
            {
                double _QuanWithComp = Functions.CNumber(EGDetails[DalratraEnterDataGrid._.Quan, c]);
                // The reference is the resolved unit price times the quantity, made non-negative;
                // a zero reference gives nothing to compare, so the row passes.
                double _31 = ResolveUnitPrice(c, (int)Dalratra.Classes.EnCoding.Val(EGDetails[DalratraEnterDataGrid._.ItemUnitType, c])).Value1 * _QuanWithComp;
                if (_31 < 0d)
                    _31 *= -1d;
                if (_31 == 0d)
                    return true;
                // The charged unit value is the line total over the quantity minus the discount;
                // LiTotal 120, Quan 4 and discount 2 give 28.
                double _IV = EGDetails.GetNumber(c, DalratraEnterDataGrid._.LiTotal) / _QuanWithComp - EGDetails.GetNumber(c, DalratraEnterDataGrid._.discount);
                double r = 0d;
                // The limits apply only when neither this form's skip flag nor the grid's
                // internal-task flag is set.
                if (BreackCheckForPermissions == false)
                {
                    if (!EGDetails.BreakForInternalTasks)
                    {
                        if (BillWForm.AccessLevel.RelatedNum2 > 0)
                        {
                            // A RelatedNum2 price type caps the charged value at that price
                            // divided by AlternateTotal.Value, and it takes the place of the
                            // markup-ratio test.
                            if (_IV > priceController.GetPrice(c, (PriceType)BillWForm.AccessLevel.RelatedNum2).Value1 / AlternateTotal.Value)
                            {
                                Functions.MsgBox("لن تفيد أي محاولات! سعر الوحدة في هذه الفاتورة لديك صلاحية التعديل فقط مادام مسموحا به تجاريا! \r\n" + "You are not allowed to set the unit price currently, you have just change privilege!");
                                return false;
                            }
                        }
                        else
                        {
                            // Without an upper price type, the allowed markup is a percentage of
                            // the reference, using the posted or unposted ratio; a ratio of 10 on
                            // 200 allows 20.
                            r = (IsPosted ? BillWForm.AccessLevel.ExtraRatio * _31 : BillWForm.AccessLevel.UnPostedExtraRatio * _31) / 100d;
                            if (r < 0d)
                                r *= -1d;
                            double IntValNoRounding = Math.Round(_IV - _31, 3);
                            if (IntValNoRounding < 0d)
                                IntValNoRounding *= -1d;
                            // The markup limit is skipped when the user has unlimited extras for
                            // the bill's current posted state. Otherwise, the absolute price
                            // difference and the allowance are each passed through SpMath.CEILING
                            // with 0.1 before they are compared.
                            if (((BillWForm.AccessLevel.UnlimitedExtrasPosted > 0 && BillWForm.IsPosted) || (BillWForm.AccessLevel.UnlimitedExtrasUnPosted > 0 && BillWForm.IsPosted == false)) == false && Dalratra.Classes.Methods.SpMath.CEILING(IntValNoRounding, 0.1) > Dalratra.Classes.Methods.SpMath.CEILING(r, 0.1))
                            {
                                Functions.MsgBox("لن تفيد أي محاولات! سعر الوحدة في هذه الفاتورة لديك صلاحية التعديل فقط مادام مسموحا به تجاريا! \r\n" + "You are not allowed to set the unit price currently, you have just change privilege!");
                                return false;
                            }
                        }

                        if (BillWForm.AccessLevel.RelatedNum1 > 0)
                        {
                            // A RelatedNum1 price type sets a floor in the same way and takes the
                            // place of the discount-ratio test.
                            if (_IV < priceController.GetPrice(c, (PriceType)BillWForm.AccessLevel.RelatedNum1).Value1 / AlternateTotal.Value)
                            {
                                Functions.MsgBox("لن تفيد أي محاولات! سعر الوحدة في هذه الفاتورة لديك صلاحية التعديل فقط مادام مسموحا به تجاريا! \r\n" + "You are not allowed to set the unit price currently, you have just change privilege!");
                                return false;
                            }
                        }
                        else
                        {
                            r = (IsPosted ? BillWForm.AccessLevel.DiscountRatio * _31 : BillWForm.AccessLevel.UnPostedDiscountRatio * _31) / 100d;
                            // Only a charged value below the reference counts here; with a
                            // reference of 200 and a ratio of 5, r is 10, so 189 is refused and
                            // 190 passes.
                            if (Math.Round(_31 - _IV, 4) > r)
                            {
                                Functions.MsgBox("لن تفيد أي محاولات! إن سعر الوحدة في هذه الفاتورة أقل من الحد المسموح به تجاريا" + "\r\n" + "Unit price exceids permitted range Try this again after changing its value!");
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
        }

        private void ApplyItemTax(int c)
        {
            // With item tax turned off, OtherAmount is cleared and the row is recalculated so
            // dependent columns follow.
            if (!Taxing.ItemsTax)
            {
                EGDetails[DalratraEnterDataGrid._.OtherAmount, c] = 0;
                RecalcRow(c, (XtrColInformations)EGDetails.Cols[DalratraEnterDataGrid._.OtherAmount].Tag, EGDetails);
            }
            else if ((object)AgentSearch != null)
            {
                // Tax applies when the agent allows it, when tax conditions are off, or when no
                // agent is chosen.
                if (Dalratra.Classes.DatabaseValues.AllowTaxForAgent(AgentSearch.Value) || Taxing.CheckConditions == false || Functions.CString(AgentSearch.Value).Length == 0)
                {
                    if (OptionFlagThree)
                    {
                        // In this mode, the item's tax for the bill's price type goes into
                        // OtherAmount, and only a positive amount is written.
                        double _Tax = Dalratra.Classes.DatabaseValues.GetItemTax(EGDetails.GetString(c, DalratraEnterDataGrid._.GoodNumber), myPriceType);
                        if (_Tax > 0d)
                        {
                            EGDetails[DalratraEnterDataGrid._.OtherAmount, c] = _Tax;
                            RecalcRow(c, (XtrColInformations)EGDetails.Cols[DalratraEnterDataGrid._.OtherAmount].Tag, EGDetails);
                        }
                    }
                    else
                    {
                        double roundTo001;
                        roundTo001 = Functions.GetNumber("SELECT LPT_S FROM LocalPriceTypes_A4C WHERE isn = '" + EGDetails[DalratraEnterDataGrid._.GoodNumber, c].ToString().Replace("'", "''") + "'", DataAccessingType.Text);
                        // A positive IntKey treats the looked-up value as a percent of the line
                        // total, rounded by the RateAndAmount rule, and writes it to SalesTax;
                        // LiTotal 250 at 14 gives 35 before rounding. Otherwise a positive value
                        // is written to OtherAmount as an amount.
                        if (RateAndAmount.IntKey > 0L)
                        {
                            roundTo001 = EGDetails.GetNumber(c, DalratraEnterDataGrid._.LiTotal) * roundTo001 / 100d;
                            roundTo001 = Functions.GetRound(roundTo001, RateAndAmount.Value, (RoundType)RateAndAmount.IntKey);
                            EGDetails[DalratraEnterDataGrid._.SalesTax, c] = roundTo001;
                            RecalcRow(c, (XtrColInformations)EGDetails.Cols[DalratraEnterDataGrid._.SalesTax].Tag, EGDetails);
                        }
                        else if (roundTo001 > 0d)
                        {
                            EGDetails[DalratraEnterDataGrid._.OtherAmount, c] = roundTo001;
                            RecalcRow(c, (XtrColInformations)EGDetails.Cols[DalratraEnterDataGrid._.OtherAmount].Tag, EGDetails);
                        }
                    }
                }
            }
        }
    }
}
