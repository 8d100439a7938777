/*
 * Builds an AccessLevel permission set for one card ID and returns it. There are three sources: a
 * fixed set for an empty ID, a blanket set for admin group members, and otherwise one row read
 * from a permission table chosen by Stp and Ctp. Every table read filters on the card ID and
 * Statics.CurrentGroup and uses only the first row returned; when no row comes back the result is
 * reset with SetAll(0). DatabaseProperties.PreventUpdate_Delete is checked after the grants are
 * filled in, so it overrides them for the card types it covers. Each call starts from a new
 * AccessLevel and keeps no state between calls.
 */
#pragma warning disable CS0436
using System;
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        #region DB Values

        /// <summary>
        /// Returns a new AccessLevel on every path. Stp chooses between the per-type tables
        /// (ByLevel) and the single ca110 table (ByAllow), and Ctp is consulted only under ByLevel.
        /// If Stp is neither value, or under ByLevel Ctp matches none of the listed cases, no table
        /// is read and the caller gets the object as constructed.
        /// </summary>
        public static AccessLevel CardAccessLevel(string CardID, CardSecurityType Ctp, SecurityType Stp)
        {
            AccessLevel ret = new AccessLevel();
            // Only the empty string takes this branch, which does no database read and skips the
            // admin check entirely. A null CardID does not equal "" and continues to the branches
            // below. Only these five fields are set to 4; every other field keeps its constructed
            // value.
            if (CardID == "")
            {
                ret.Browsing = 4;
                ret.Deleting = 4;
                ret.Inserting = 4;
                ret.Updating = 4;
                ret.CardUsing = 4;
                return ret;
            }

            // IsAdminGroup is tested before any query, so admin group members never cause a
            // database read here. Their result depends only on Ctp and the PreventUpdate_Delete
            // flag.
            if (IsAdminGroup)
            {
                // SetAll(4) runs first, and the eight ratio fields are then set to 100 each. The
                // RelatedNum fields are cleared afterwards, so these later assignments are what
                // the caller sees for those fields.
                ret.SetAll(4);

                ret.DiscountRatio = 100;
                ret.ExtraRatio = 100;
                ret.TotalDiscountRatio = 100;
                ret.TotalExtraRatio = 100;
                ret.UnPostedDiscountRatio = 100;
                ret.UnPostedExtraRatio = 100;
                ret.UnPostedTotalDiscountRatio = 100;
                ret.UnPostedTotalExtraRatio = 100;

                // The chained assignment sets RelatedNum1 to 0 and then copies that same 0 into
                // RelatedNum2. RelatedNum3 is left as SetAll(4) set it.
                ret.RelatedNum2 = (ret.RelatedNum1 = 0);

                // Even admins lose update and delete when this flag is on, but only for Bill and
                // OperationBill. All four update fields and all four delete fields are zeroed,
                // including the posted, unposted, level 1 and level 2 variants. Other Ctp values,
                // such as Entry, keep the 4 granted above.
                if (DatabaseProperties.PreventUpdate_Delete)
                {
                    switch (Ctp)
                    {
                        case CardSecurityType.Bill:
                        case CardSecurityType.OperationBill:
                            ret.Updating = 0;
                            ret.Updating2 = 0;
                            ret.UpdatingUnPosted = 0;
                            ret.UpdatingUnPosted2 = 0;

                            ret.Deleting = 0;
                            ret.Deleting2 = 0;
                            ret.DeletingUnPosted = 0;
                            ret.DeletingUnPosted2 = 0;
                            break;
                    }
                }
                return ret;
            }
            else
            {
                // tb is shared by all branches, and each case assigns it by a synchronous query
                // before reading it.
                System.Data.DataTable tb;
                switch (Stp)
                {
                    case SecurityType.ByLevel:
                        switch (Ctp)
                        {
                            #region Card Operations
                            // The Card case queries ca026, keyed on the CardNum column, unlike the
                            // CardNumber column the other tables use. Only basic card actions,
                            // balance display, printing and the Model* fields are filled.
                            case CardSecurityType.Card:
                                tb = Functions.GetTable("Select * From ca026 Where CardNum = '" + SqlText(CardID) + "'" +
                                    " And CardType=" + Statics.CurrentGroup + "", DataAccessingType.Synchronous);
                                if (tb != null && tb.Rows.Count > 0)
                                {
                                    #region
                                    // Convert.ToByte throws if a column holds DBNull or a value
                                    // outside 0–255, and that exception leaves the whole call
                                    // without returning an AccessLevel.
                                    ret.Browsing = Convert.ToByte(tb.Rows[0]["BrowseCard"]);
                                    ret.Deleting = Convert.ToByte(tb.Rows[0]["DeleteCard"]);
                                    ret.Inserting = Convert.ToByte(tb.Rows[0]["InsertCard"]);
                                    ret.Updating = Convert.ToByte(tb.Rows[0]["UpdateCard"]);
                                    ret.CardUsing = Convert.ToByte(tb.Rows[0]["CardUsingS"]);
                                    ret.ShowBalance = Convert.ToByte(tb.Rows[0]["ShowBalance"]);
                                    ret.Printing = Convert.ToByte(tb.Rows[0]["Print"]);
                                    ret.ModelDelete = Convert.ToByte(tb.Rows[0]["DeleteModel"]);
                                    ret.ModelInsert = Convert.ToByte(tb.Rows[0]["InsertModel"]);
                                    ret.ModelPrint = Convert.ToByte(tb.Rows[0]["ModelPrint"]);
                                    ret.ModelUpdate = Convert.ToByte(tb.Rows[0]["EditModel"]);
                                    #endregion
                                }
                                else
                                {
                                    // Resets every field with SetAll(0), so a card with no row for
                                    // the current group ends up with no grants at all.
                                    ret.SetAll(0);//without permission
                                }
                                break;
                            case CardSecurityType.OperationBill:
                                tb = Functions.GetTable("Select * From ca032 Where CardNumber = '" + SqlText(CardID) + "'" +
                                " And CardType=" + Statics.CurrentGroup + "", DataAccessingType.Synchronous);
                                if (tb.Rows.Count > 0)
                                {
                                    #region
                                    ret.Browsing = Convert.ToByte(tb.Rows[0]["View1"]);
                                    ret.Deleting = Convert.ToByte(tb.Rows[0]["Delete1"]);
                                    ret.Inserting = Convert.ToByte(tb.Rows[0]["Insert1"]);
                                    ret.Updating = Convert.ToByte(tb.Rows[0]["Edit1"]);
                                    ret.BrowsePrices = Convert.ToByte(tb.Rows[0]["View5"]);
                                    ret.ExtraRatio = Convert.ToDouble(tb.Rows[0]["ExtraValue"]);
                                    ret.DiscountRatio = Convert.ToDouble(tb.Rows[0]["DiscountValue"]);
                                    ret.BrowsingUnPosted = Convert.ToByte(tb.Rows[0]["ViewUnSaved1"]);
                                    ret.DeletingUnPosted = Convert.ToByte(tb.Rows[0]["DeleteUnSaved1"]);
                                    ret.InsertingUnPosted = Convert.ToByte(tb.Rows[0]["InsertUnSaved1"]);
                                    ret.UpdatingUnPosted = Convert.ToByte(tb.Rows[0]["EditUnSaved1"]);
                                    ret.UnPostedExtraRatio = Convert.ToDouble(tb.Rows[0]["ExtraValueUnSaved"]);
                                    ret.UnPostedDiscountRatio = Convert.ToDouble(tb.Rows[0]["DiscountValueUnSaved"]);
                                    ret.Printing = Convert.ToByte(tb.Rows[0]["Print1"]);
                                    ret.PrintingUnPosted = Convert.ToByte(tb.Rows[0]["PrintUnSaved1"]);
                                    ret.PrintingUnSaved = Convert.ToByte(tb.Rows[0]["PrintUnSaved"]);
                                    //Posting
                                    ret.Posting = Convert.ToByte(tb.Rows[0]["Post1"]);

                                    //Level 2
                                    ret.ChangePricesStoreItems = Convert.ToByte(tb.Rows[0]["ChangePricesStoreItems"]);
                                    ret.ChangePricesServiceItems = Convert.ToByte(tb.Rows[0]["ChangePricesServiceItems"]);
                                    ret.ChangeQty = Convert.ToByte(tb.Rows[0]["ChangeQty"]);
                                    ret.ChangeQty2 = Convert.ToByte(tb.Rows[0]["ChangeQty2"]);
                                    // RelatedNum3 is fixed at 1 here instead of being read from
                                    // the row. RelatedNum1 and RelatedNum2 are not touched in this
                                    // branch.
                                    ret.RelatedNum3 = 1;
                                    ret.MinusOut = Convert.ToByte(tb.Rows[0]["MinusOut"]);
                                    ret.ModelDelete = Convert.ToByte(tb.Rows[0]["DeleteModel"]);
                                    ret.ModelInsert = Convert.ToByte(tb.Rows[0]["InsertModel"]);
                                    ret.ModelPrint = Convert.ToByte(tb.Rows[0]["ModelPrint"]);
                                    ret.ModelUpdate = Convert.ToByte(tb.Rows[0]["EditModel"]);
                                    //End Level 2
                                    if (DatabaseProperties.PreventUpdate_Delete)
                                    {
                                        // Only the posted Updating/Updating2 and
                                        // Deleting/Deleting2 fields are zeroed here. The unposted
                                        // update and delete values read above stay as stored. The
                                        // admin branch, by contrast, also zeroes the unposted
                                        // variants.
                                        ret.Updating = 0;
                                        ret.Updating2 = 0;
                                        ret.Deleting = 0;
                                        ret.Deleting2 = 0;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    ret.SetAll(0);//without permission
                                }
                                break;
                            // Bill and ExternalSource share the ca022 table and the same field
                            // mapping, so they grant identically for a given card row.
                            case CardSecurityType.Bill:
                            case CardSecurityType.ExternalSource:
                                tb = Functions.GetTable("Select * From ca022 Where CardNumber = '" + SqlText(CardID) + "'" +
                               " And CardType=" + Statics.CurrentGroup + "", DataAccessingType.Synchronous);
                                if (tb.Rows.Count > 0)
                                {
                                    #region
                                    // ChangeQty is always 4 for these types, whatever the row
                                    // holds. The EditItems counts go through Functions.CInt
                                    // instead of the byte conversion used for the other fields.
                                    ret.ChangeQty = 4;
                                    ret.EditItemsForPosted = Functions.CInt(tb.Rows[0]["Mod1"]);
                                    ret.EditItemsForUnPosted = Functions.CInt(tb.Rows[0]["Mod2"]);

                                    // These level 1 fields map columns without a suffix. The level
                                    // 2 block below reads the same names with a "_1" suffix into
                                    // the fields ending in 2. For example, Edit1 goes to Updating
                                    // and Edit1_1 goes to Updating2.
                                    ret.Browsing = Convert.ToByte(tb.Rows[0]["View1"]);
                                    ret.Deleting = Convert.ToByte(tb.Rows[0]["Delete1"]);
                                    ret.Inserting = Convert.ToByte(tb.Rows[0]["Insert1"]);
                                    ret.Updating = Convert.ToByte(tb.Rows[0]["Edit1"]);
                                    ret.Posting = Convert.ToByte(tb.Rows[0]["Post1"]);
                                    ret.BrowsePrices = Convert.ToByte(tb.Rows[0]["View5"]);
                                    ret.BrowsingUnPosted = Convert.ToByte(tb.Rows[0]["ViewUnSaved1"]);
                                    ret.DeletingUnPosted = Convert.ToByte(tb.Rows[0]["DeleteUnSaved1"]);
                                    ret.InsertingUnPosted = Convert.ToByte(tb.Rows[0]["InsertUnSaved1"]);
                                    ret.UpdatingUnPosted = Convert.ToByte(tb.Rows[0]["EditUnSaved1"]);
                                    // All ratio columns in this branch, for posted, unposted and
                                    // total values, go through Functions.CNumber, while the
                                    // permission flags use Convert.ToByte.
                                    ret.ExtraRatio = Functions.CNumber(tb.Rows[0]["ExtraValue"]);
                                    ret.DiscountRatio = Functions.CNumber(tb.Rows[0]["DiscountValue"]);
                                    ret.TotalExtraRatio = Functions.CNumber(tb.Rows[0]["TotalExtraValue"]);
                                    ret.TotalDiscountRatio = Functions.CNumber(tb.Rows[0]["TotalDiscountValue"]);
                                    ret.Printing = Convert.ToByte(tb.Rows[0]["Print1"]);
                                    ret.MinusOut = Convert.ToByte(tb.Rows[0]["MinusOut"]);
                                    ret.PrintingUnPosted = Convert.ToByte(tb.Rows[0]["PrintUnSaved1"]);
                                    ret.PrintingUnSaved = Convert.ToByte(tb.Rows[0]["PrintUnSaved"]);
                                    ret.UnPostedExtraRatio = Functions.CNumber(tb.Rows[0]["ExtraValueUnSaved"]);
                                    ret.UnPostedDiscountRatio = Functions.CNumber(tb.Rows[0]["DiscountValueUnSaved"]);
                                    ret.UnPostedTotalExtraRatio = Functions.CNumber(tb.Rows[0]["TotalExtraValueUnSaved"]);
                                    ret.UnPostedTotalDiscountRatio = Functions.CNumber(tb.Rows[0]["TotalDiscountValueUnSaved"]);
                                    //Level 2
                                    ret.Browsing2 = Convert.ToByte(tb.Rows[0]["View1_1"]);
                                    ret.Deleting2 = Convert.ToByte(tb.Rows[0]["Delete1_1"]);
                                    ret.Inserting2 = Convert.ToByte(tb.Rows[0]["Insert1_1"]);
                                    ret.Updating2 = Convert.ToByte(tb.Rows[0]["Edit1_1"]);
                                    ret.BrowsingUnPosted2 = Convert.ToByte(tb.Rows[0]["ViewUnSaved1_1"]);
                                    ret.DeletingUnPosted2 = Convert.ToByte(tb.Rows[0]["DeleteUnSaved1_1"]);
                                    ret.InsertingUnPosted2 = Convert.ToByte(tb.Rows[0]["InsertUnSaved1_1"]);
                                    ret.UpdatingUnPosted2 = Convert.ToByte(tb.Rows[0]["EditUnSaved1_1"]);
                                    ret.ExtraRatio2 = Functions.CNumber(tb.Rows[0]["ExtraValue_1"]);
                                    ret.DiscountRatio2 = Functions.CNumber(tb.Rows[0]["DiscountValue_1"]);
                                    ret.Printing2 = Convert.ToByte(tb.Rows[0]["Print1_1"]);
                                    ret.PrintingUnPosted2 = Convert.ToByte(tb.Rows[0]["PrintUnSaved1_1"]);
                                    ret.PrintingUnSaved2 = Convert.ToByte(tb.Rows[0]["PrintUnSaved_1"]);

                                    //Level 3
                                    ret.ChangePricesStoreItems = Convert.ToByte(tb.Rows[0]["ChangePricesStoreItems"]);
                                    ret.ChangePricesServiceItems = Convert.ToByte(tb.Rows[0]["ChangePricesServiceItems"]);
                                    ret.ModelDelete = Convert.ToByte(tb.Rows[0]["DeleteModel"]);
                                    ret.ModelInsert = Convert.ToByte(tb.Rows[0]["InsertModel"]);
                                    ret.ModelPrint = Convert.ToByte(tb.Rows[0]["ModelPrint"]);
                                    ret.ModelUpdate = Convert.ToByte(tb.Rows[0]["EditModel"]);
                                    // Unlike the OperationBill case, all three RelatedNum values
                                    // come from the row, and each must fit in a byte.
                                    ret.RelatedNum1 = Convert.ToByte(tb.Rows[0]["RelatedNum1"]);
                                    ret.RelatedNum2 = Convert.ToByte(tb.Rows[0]["RelatedNum2"]);
                                    ret.RelatedNum3 = Convert.ToByte(tb.Rows[0]["RelatedNum3"]);
                                    ret.UnlimitedExtrasPosted = Convert.ToByte(tb.Rows[0]["UnlimitedExtraPosted1"]);
                                    ret.UnlimitedExtrasUnPosted = Convert.ToByte(tb.Rows[0]["UnlimitedExtraUnPosted1"]);
                                    // The PreventChangeCardNumber column value is assigned to
                                    // ChangeCardNumber exactly as converted by Convert.ToBoolean,
                                    // with no negation.
                                    ret.ChangeCardNumber = Convert.ToBoolean(tb.Rows[0]["PreventChangeCardNumber"]);
                                    // This override covers ExternalSource as well as Bill, while
                                    // the admin branch applies the flag to Bill and OperationBill
                                    // only. So with the flag on, a non-admin ExternalSource card
                                    // loses Updating and Deleting, but an admin on ExternalSource
                                    // keeps them.
                                    if (DatabaseProperties.PreventUpdate_Delete)
                                    {
                                        ret.Updating = 0;
                                        ret.Updating2 = 0;
                                        ret.Deleting = 0;
                                        ret.Deleting2 = 0;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    ret.SetAll(0);//without permission
                                }
                                break;
                            #endregion
                            #region Safe Operations
                            // Entry and Bond share the ca100 table. They read no ratios, no level
                            // 2 columns and no RelatedNum values.
                            case CardSecurityType.Entry:
                            case CardSecurityType.Bond:
                                tb = Functions.GetTable("Select * From ca100 Where CardNumber = '" + SqlText(CardID) + "'" +
                                " And CardType=" + Statics.CurrentGroup + "", DataAccessingType.Synchronous);
                                if (tb.Rows.Count > 0)
                                {
                                    #region
                                    // Both EditItems counts are fixed at 1 for these types instead
                                    // of being read from the row. The PreventUpdate_Delete flag is
                                    // not applied in this branch.
                                    ret.EditItemsForPosted = 1;
                                    ret.EditItemsForUnPosted = 1;

                                    ret.Browsing = Convert.ToByte(tb.Rows[0]["View1"]);
                                    ret.Deleting = Convert.ToByte(tb.Rows[0]["Delete1"]);
                                    ret.Inserting = Convert.ToByte(tb.Rows[0]["Insert1"]);
                                    ret.Updating = Convert.ToByte(tb.Rows[0]["Edit1"]);
                                    ret.Posting = Convert.ToByte(tb.Rows[0]["Post1"]);
                                    ret.BrowsingUnPosted = Convert.ToByte(tb.Rows[0]["ViewUnSaved1"]);
                                    ret.DeletingUnPosted = Convert.ToByte(tb.Rows[0]["DeleteUnSaved1"]);
                                    ret.InsertingUnPosted = Convert.ToByte(tb.Rows[0]["InsertUnSaved1"]);
                                    ret.UpdatingUnPosted = Convert.ToByte(tb.Rows[0]["EditUnSaved1"]);
                                    ret.Printing = Convert.ToByte(tb.Rows[0]["Print1"]);
                                    ret.PrintingUnPosted = Convert.ToByte(tb.Rows[0]["PrintUnSaved1"]);
                                    ret.PrintingUnPosted = Convert.ToByte(tb.Rows[0]["PrintUnSaved1"]);
                                    // PrintingUnSaved reads the PrintUnSaved column without the
                                    // "1" suffix, separate from PrintingUnPosted above.
                                    ret.PrintingUnSaved = Convert.ToByte(tb.Rows[0]["PrintUnSaved"]);
                                    ret.ModelDelete = Convert.ToByte(tb.Rows[0]["DeleteModel"]);
                                    ret.ModelInsert = Convert.ToByte(tb.Rows[0]["InsertModel"]);
                                    ret.ModelPrint = Convert.ToByte(tb.Rows[0]["ModelPrint"]);
                                    ret.ModelUpdate = Convert.ToByte(tb.Rows[0]["EditModel"]);
                                    ret.ChangeCardNumber = Convert.ToBoolean(tb.Rows[0]["PreventChangeCardNumber"]);

                                    #endregion
                                }
                                else
                                {
                                    ret.SetAll(0);//without permission
                                }
                                break;
                                #endregion
                        }
                        // This ends the outer ByLevel case. A Ctp with no matching inner case
                        // reaches it with ret untouched since construction.
                        break;
                    // ByAllow ignores Ctp and always reads ca110, filling only the four basic
                    // actions and, when the column exists, Printing.
                    case SecurityType.ByAllow:
                        tb = Functions.GetTable("Select * From ca110 Where CardNumber = '" + SqlText(CardID) + "'" +
                                " And CardType=" + Statics.CurrentGroup + "", DataAccessingType.Synchronous);
                        if (tb.Rows.Count > 0)
                        {
                            // Values pass through Functions.CNumber and are then cast to byte,
                            // unlike the Convert.ToByte calls in the ByLevel branches.
                            ret.Browsing = (byte)Functions.CNumber(tb.Rows[0]["BrowseCard"]);
                            ret.Deleting = (byte)Functions.CNumber(tb.Rows[0]["DeleteCard"]);
                            ret.Inserting = (byte)Functions.CNumber(tb.Rows[0]["InsertCard"]);
                            ret.Updating = (byte)Functions.CNumber(tb.Rows[0]["UpdateCard"]);

                            // Print is optional in ca110. Columns.IndexOf returns -1 when the
                            // column is absent, and in that case Printing keeps its constructed
                            // value instead of throwing on a missing column.
                            if (tb.Columns.IndexOf("Print") > -1) ret.Printing = (byte)Functions.CNumber(tb.Rows[0]["Print"]);
                        }
                        else
                        {
                            ret.SetAll(0);//without permission
                        }
                        break;
                }
                // The single return covers both the ByLevel and ByAllow outcomes, including the
                // SetAll(0) result for a missing row.
                return ret;
            }
        }
        #endregion
    }
}
