/*
 * Applies the offers stored in the Offers table to the rows of a bill grid and writes the results
 * back as gift rows, fixed amounts and discount values. Grid cell edits are debounced through a
 * 200 ms timer, while row deletions recalculate at once. Calc drives each pass: it clears earlier
 * discounts and tagged gift rows, then for each offer calls CheckOffer repeatedly. CheckOffer
 * books quantities on a cloned row collection and returns that clone when the offer is complete,
 * or null otherwise. BreakCalculation blocks the grid handlers while Calc edits rows itself, and
 * when the Offers table is empty the constructor returns before hooking any events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class ToolsForOffers
    {
        /// <summary>
        /// The bill grid whose rows are matched against offers and rewritten; it is assigned only
        /// when at least one offer exists.
        /// </summary>
        readonly XtrEnterDataGrid EG;
        readonly DataForm frm;
        /// <summary>
        /// نشان دهنده این است که مبلغ‌ها شامل مالیات هستند
        /// </summary>
        public bool TotalIncludeTax;
        /// <summary>
        /// Holds one DefinedOffer per row of the Offers table; it stays null when the table is
        /// empty.
        /// </summary>
        readonly List<DefinedOffer> myOffers;
        #region SearchColumns
        /// <summary>
        /// Lookup controls passed unchanged into every BillRowsCollection built from the grid.
        /// </summary>
        readonly XtrSearchData C_CostCen;
        readonly XtrSearchData C_Projects;
        readonly XtrSearchData C_Branch;
        readonly XtrSearchData C_Agents;
        #endregion
        /// <summary>
        /// این تایمر برای زمانی که تعداد جنس‌ها زیاد است پشت سر هم فراخوانی ها را نگیرد
        /// </summary>
        Timer changeTimer;
        /// <summary>
        /// While true, the row-deleted and cell-changed handlers skip recalculation; Calc sets it
        /// around its own gift-row edits so they do not start another pass.
        /// </summary>
        public bool BreakCalculation;
        public event EventHandler AfterCheckOffers;
        /// <summary>
        /// Row indexes written by AddOfferRow in the current pass; the same index can appear more
        /// than once when gifts accumulate on one row. Once created it stays non-null, which tells
        /// Calc to remove the tagged gift rows on the next pass.
        /// </summary>
        List<int> allExtraGiftsRows;

        public ToolsForOffers(XtrEnterDataGrid EGDetails, DataForm _frm,
            XtrSearchData _costCr, XtrSearchData _projectCr, XtrSearchData _branchCr,
            XtrSearchData _agentCr)
        {
            EG = null;
            frm = null;
            TotalIncludeTax = false;
            C_CostCen = null;
            C_Projects = null;
            C_Branch = null;
            C_Agents = null;
            changeTimer = null;
            BreakCalculation = false;
            allExtraGiftsRows = null;
            C_CostCen = _costCr;
            C_Projects = _projectCr;
            C_Branch = _branchCr;
            C_Agents = _agentCr;
            // Loads every defined offer first; with no offers the early return leaves the grid,
            // the form and all event hooks unset.
            TBReader Ofr = Functions.GetTBReader("select * from Offers");
            if (Ofr.Count > 0)
            {
                myOffers = new List<DefinedOffer>();
                while (Ofr.Read())
                    myOffers.Add(new DefinedOffer(Ofr));
            }
            else
                return;
            frm = _frm;
            // The tax flag comes from the form's saved keys and is forwarded into each
            // BillRowsCollection.
            TotalIncludeTax = Functions.GetBoolean(frm.KeysToSave["TotalIncludeTax"], DataAccessingType.DataFill);
            EG = EGDetails;
            // Deletions and cell edits on the grid and new records on the form are the triggers
            // for recalculation.
            EG.RowDeleted += new RowEventHandler(EG_RowDeleted);
            EG.AfterCellValueChanged += new CellEventHandler(EG_AfterCellValueChanged);
            frm.DataRecordNew += new EventHandler(frm_DataRecordNew);
            AfterCheckOffers += new EventHandler(ToolsForOffers_AfterCheckOffers);
        }

        void EG_RowDeleted(object sender, EventArgs e)
        {
            if (BreakCalculation)
                return;
            // Deletion recalculates at once instead of going through the debounce timer.
            Calc();
        }
        /// <summary>
        /// فهرستی از ردیف‌های فاکتور را باز می‌گرداند که ورودها را تبدیل به یک رسته می‌کند
        /// </summary>
        public BillRowsCollection GetGridItemsRowsIndex(bool ClearDiscounts, bool ClearGifts)
        {
            // The two flags tell the collection whether to drop existing discounts and gifts when
            // it reads the rows.
            return new BillRowsCollection(EG, C_Agents, C_CostCen, C_Projects, C_Branch, TotalIncludeTax, ClearDiscounts, ClearGifts);
        }

        void frm_DataRecordNew(object sender, EventArgs e)
        {
            // The list is emptied but kept non-null, so the next Calc still strips the tagged gift
            // rows left from the previous record.
            if (allExtraGiftsRows != null)
                allExtraGiftsRows.Clear();
            RecalcMe();
        }

        void RecalcMe()
        {
            // Nothing is scheduled until the form is ready to accept data.
            if (!frm.ReadyForData)
                return;
            if (changeTimer == null)
            {
                changeTimer = new Timer();
                changeTimer.Tick += new EventHandler(changeTimer_Tick);
                changeTimer.Interval = 200;
            }
            // Turning the timer off and on again restarts the 200 ms countdown, so a burst of
            // edits yields one Calc. For example, edits at 0, 100 and 150 ms cause a single Calc
            // at about 350 ms.
            changeTimer.Enabled = false;
            changeTimer.Enabled = true;
        }
        /// <summary>
        /// عامل ساعت در محاسبات حساب پس از اتمام عملیات
        /// </summary>
        void changeTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so each restart gives exactly one Calc.
            changeTimer.Enabled = false;
            Calc();
        }

        void ToolsForOffers_AfterCheckOffers(object sender, EventArgs e)
        {
            // Any offer check marks the form as having unsaved changes.
            frm.SetPendingChange(true);
        }

        void EG_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            if (BreakCalculation)
                return;
            RecalcMe();
        }
        /// <summary>
        /// باز گرداندن یک ردیف به عنوان جایگاه اعلام شده
        /// </summary>
        int PrepareRow()
        {
            int RowIndex = 0;
            // Finds the first row with an empty CardID, or Rows.Count when every row is filled.
            while (RowIndex < EG.Rows.Count && !Functions.NoText(EG[BillColumns.CardID, RowIndex]))
                RowIndex++;
            // When that index is the grid's new-entry position, SetRowsCount adjusts the row count
            // before the index is used.
            if (XtrGridTools.IsNewRow(EG, RowIndex))
                XtrGridTools.SetRowsCount(RowIndex, EG);
            return RowIndex;
        }
        /// <summary>
        /// پیدا کردن ردیف قبلی از جنس که به عنوان هدیه اضافه کرده بودیم
        /// </summary>
        int FindRowIndex(string CardID, int Unit)
        {
            // Both sides are upper-cased, so the CardID match ignores case.
            CardID = CardID.ToUpper();
            for (int i = 0; i < EG.Rows.Count; i++)
            {
                // Only rows tagged as offer rows are reused, and the unit must match too, so gifts
                // of the same card and unit add up on one row.
                if (EG.Rows[i].Tag is OfferBillRowInfo && ((OfferBillRowInfo)EG.Rows[i].Tag).InOffer)
                    if (EG.Cells[i, BillColumns.CardID].Value != null)
                        if (Functions.CString(EG.Cells[i, BillColumns.CardID].Value).ToUpper() == CardID &&
                            Functions.CInt(EG[BillColumns.Unit, i]) == Unit)
                            return i;
            }
            return -1;
        }
        /// <summary>
        /// ردیف محاسبه شده را در گرید فاکتور قرار می‌دهد
        /// </summary>
        /// <param name="info">ردیف قیمت گذاری شده</param>
        void AddOfferRow(OfferRelatedInfo info, bool Fixed)
        {
            // Stays 0 for a new row, so the row gets only this offer's quantity.
            double oldDoubleAmount = 0;
            int rowPos = FindRowIndex(info.CardID, info.Unit);
            // خود ردیف جدید است
            if (rowPos < 0)
                rowPos = PrepareRow();
            else
            {
                // Fixed selects the Gifts column and otherwise Quantity, so the amount is added to
                // the same column it will be written to.
                if (Fixed)
                    oldDoubleAmount = Functions.CNumber(EG[BillColumns.Gifts, rowPos]);
                else
                    oldDoubleAmount = Functions.CNumber(EG[BillColumns.Quantity, rowPos]);
            }
            EG[BillColumns.CardID, rowPos] = info.CardID;
            // بسته به نوع کمی و همچنین اینکه کمیت های قبلی از چه نوعی بواند آن را جمع‌زده و به سیستم می‌فرستیم
            if (Fixed)
            {
                // The quantity is divided by UnitFactor to express it in the row's unit: with 2
                // existing gifts, a quantity of 12 and a factor of 6, the cell becomes 4. Quantity
                // is cleared because the gift is carried in the Gifts column.
                EG[BillColumns.Gifts, rowPos] = oldDoubleAmount + info.Quantity / info.UnitFactor;
                EG[BillColumns.Quantity, rowPos] = null;
            }
            else
                EG[BillColumns.Quantity, rowPos] = oldDoubleAmount + info.Quantity / info.UnitFactor;
            // باز گزاشتن یونت در حالی که نیاز نداریم
            EG[BillColumns.Unit, rowPos] = info.Unit;
            // Gift rows carry no price or amount.
            EG[BillColumns.Amount, rowPos] = EG[BillColumns.UnitPrice, rowPos] = 0;
            EG.Rows[rowPos].ReadOnly = iGBool.False;
            // The InOffer tag lets FindRowIndex reuse this row and lets the next Calc remove it.
            EG.Rows[rowPos].Tag = new OfferBillRowInfo(true);
            if (allExtraGiftsRows == null)
                allExtraGiftsRows = new List<int>();
            allExtraGiftsRows.Add(rowPos);
        }
        /// <summary>
        /// همه تخفیف‌ها را پاکسازی می‌کند
        /// </summary>
        void ClearDiscounts()
        {
            // Only rows with a positive DiscountValue lose both discount cells; all other rows
            // keep theirs.
            for (int r = 0; r < EG.Rows.Count; r++)
                if (Functions.CNumber(EG.Cells[r, BillColumns.DiscountValue].Value) > 0)
                {
                    EG[BillColumns.DiscountPercent, r] = null;
                    EG[BillColumns.DiscountValue, r] = null;
                }
            // Asks the form to recompute its totals after the discount cells change.
            frm.SetNeedToRecalcEvent();
        }

        void Calc()
        {
            ClearDiscounts();
            if (allExtraGiftsRows != null)
            {
                // Walking backwards keeps the indexes of rows still to visit valid after RemoveAt.
                for (int i = EG.Rows.Count - 1; i >= 0; i--)
                {
                    iGRow innerItm = EG.Rows[i];
                    if (EG.Rows[i].Tag is OfferBillRowInfo)
                    {
                        if (((OfferBillRowInfo)EG.Rows[i].Tag).InOffer)
                        {
                            innerItm.ReadOnly = iGBool.True;
                            EG.Rows.RemoveAt(innerItm.Index);
                        }
                    }
                }
                allExtraGiftsRows.Clear();
            }
            // This loop decides which cleared state the row snapshot needs. It stops at the first
            // discount offer, or at the first Gifts or FixedTotalValue offer with an
            // Add_To_Discounts item. useGifts holds the result from the last such offer checked
            // before that stop.
            bool useItemsDiscount = false;
            bool useGifts = false;
            foreach (DefinedOffer itm in myOffers)
            {
                DefinedOffer innerItm = itm;
                innerItm.Clear();
                switch (innerItm.OfferType)
                {
                    case OfferType.DiscountForBillTotal:
                    case OfferType.DiscountForItems:
                        useItemsDiscount = true;
                        break;
                    case OfferType.Gifts:
                    case OfferType.FixedTotalValue:
                        foreach (OfferRelatedInfo itm2 in innerItm.BillItems)
                            if (itm2.ExtraQuantityRule == ExtraQuantityRule.Add_To_Discounts)
                            {
                                useItemsDiscount = true;
                                break;
                            }
                        if (!useItemsDiscount)
                            useGifts = innerItm.OfferType == OfferType.Gifts;
                        break;
                }
                if (useItemsDiscount)
                    break;
            }
            // The row snapshot shared by every offer below; each successful CheckOffer replaces it
            // with its updated clone.
            BillRowsCollection rowIndex = GetGridItemsRowsIndex(useItemsDiscount, useGifts);
            // Counts successful matches and is shared across offers; a Gifts offer turns it back
            // into gift rows and consumes it to zero.
            int w = 0;
            foreach (DefinedOffer innerItm in myOffers)
            {
                switch (innerItm.OfferType)
                {
                    case OfferType.Gifts:
                    case OfferType.FixedTotalValue:
                    case OfferType.FixedPrice:
                        // The first check clears the offer's values, and later checks on the same
                        // offer do not.
                        BillRowsCollection newRow = CheckOffer(innerItm, rowIndex, true);
                        while (newRow != null)
                        {
                            bool changed = false;
                            foreach (BillRowinfo itm in newRow)
                            {
                                // A pass counts only if some row's Quantity now differs from its
                                // MainQuantity; otherwise the loop stops without counting.
                                if (itm.Quantity != itm.MainQuantity)
                                {
                                    changed = true;
                                    break;
                                }
                            }
                            if (!changed)
                                break;
                            w++;
                            rowIndex = newRow;
                            // Repeated matching also ends when the returned collection has no
                            // remaining quantity.
                            if (newRow.RestQuantity <= 0)
                                break;
                            newRow = CheckOffer(innerItm, rowIndex, false);
                        }
                        break;
                    case OfferType.DiscountForItems:
                        switch (innerItm.OfferItemsCondition)
                        {
                            case OfferCondition.None:
                            case OfferCondition.AnyOfThem:
                                // Only the None and AnyOfThem conditions are matched for item
                                // discounts; other conditions leave the snapshot unchanged.
                                // Matching repeats until CheckOffer returns null.
                                BillRowsCollection newRow2 = CheckOffer(innerItm, rowIndex, true);
                                while (newRow2 != null)
                                {
                                    w++;
                                    rowIndex = newRow2;
                                    newRow2 = CheckOffer(innerItm, rowIndex, false);
                                }
                                break;
                        }
                        break;
                }
                switch (innerItm.OfferType)
                {
                    case OfferType.FixedPrice:
                        foreach (BillRowinfo rw in rowIndex)
                        {
                            if (rw.QuantityInOffer > 0)
                            {
                                // Units outside the remaining quantity take FixedTotalPrice, and
                                // the remaining units keep the regular Price. With a grid quantity
                                // of 10, a remaining quantity of 4, a fixed price of 8 and a price
                                // of 10, the amount is 8×6 + 10×4 = 88.
                                double newrwProd = rw.FixedTotalPrice * (Functions.CNumber(EG[BillColumns.Quantity, rw.RowIndex]) - rw.Quantity) + rw.Price * rw.Quantity;
                                EG[BillColumns.Amount, rw.RowIndex] = newrwProd;
                            }
                        }
                        break;
                    case OfferType.Gifts:
                        // Each counted match adds one full set of the offer's gift items.
                        for (; w > 0; w--)
                        {
                            foreach (OfferRelatedInfo itm2 in innerItm.OfferItems)
                            {
                                OfferRelatedInfo info = itm2;
                                AddOfferRow(info, innerItm.UseGiftsCol);
                            }
                        }
                        if (innerItm.OfferGiftsOnItems != null)
                        {
                            IntAndDoubleCollection gdt = new IntAndDoubleCollection();
                            for (int i = 0; i < innerItm.OfferGiftsOnItems.Count; i++)
                            {
                                OfferRelatedInfo itm = innerItm.OfferGiftsOnItems[i];
                                foreach (BillRowinfo rw in rowIndex)
                                {
                                    if (itm.SourceRow != null && rw.RowIndex == itm.SourceRow.Value.RowIndex)
                                    {
                                        // When the gift's stored source row has a larger
                                        // MainQuantity than the current snapshot row, the stored
                                        // row is replaced. Later quantities are then read from the
                                        // current row.
                                        if (itm.SourceRow.Value.MainQuantity > rw.MainQuantity)
                                        {
                                            itm.SourceRow = rw;
                                            innerItm.OfferGiftsOnItems[i] = itm;
                                        }
                                        break;
                                    }
                                }
                                AddOfferRow(itm, innerItm.UseGiftsCol);
                                if (itm.SourceRow != null)
                                    if (itm.SourceRow.Value.Quantity > 0)
                                    {
                                        // Remaining quantity of the source row, plus any shortfall
                                        // already recorded in gdt for that row by earlier gifts of
                                        // this offer.
                                        double restQty = innerItm.GetRestQuantity(itm.SourceRow.Value, true) + gdt[itm.SourceRow.Value.RowIndex];
                                        double ofrQty = innerItm.GetOfferQuantity(itm.SourceRow.Value);
                                        // Only a partial match gets extra handling: the remaining
                                        // quantity must be above zero but below the offer
                                        // quantity.
                                        if (restQty > 0 && restQty < ofrQty)
                                            switch (itm.ExtraQuantityRule)
                                            {
                                                case ExtraQuantityRule.Split_Gifts:
                                                    // Adds another gift row sized by Functions.Ratio of
                                                    // the shortfall to the offer quantity. With an offer
                                                    // quantity of 10 and a remaining quantity of 4, that
                                                    // is the ratio of 6 to 10.
                                                    AddOfferRow(new OfferRelatedInfo(itm.ExtraQuantityRule, itm.SourceRow, itm.ByOffer, itm.CardID, itm.CardType, itm.Unit, itm.TotalValue, Functions.Ratio(ofrQty - restQty, ofrQty), 0), innerItm.UseGiftsCol);
                                                    break;
                                                case ExtraQuantityRule.Add_To_Discounts:
                                                    // BillRowinfo is a struct, so the row is copied,
                                                    // changed and written back into the collection.
                                                    BillRowinfo info = rowIndex[itm.SourceRow.Value.RowIndex];
                                                    info.DiscountedValue += (Functions.Ratio(rowIndex[itm.SourceRow.Value.RowIndex].Price * (ofrQty - restQty), ofrQty));
                                                    rowIndex[itm.SourceRow.Value.RowIndex] = info;
                                                    break;
                                            }
                                        // Records the shortfall per row, so later gifts on the
                                        // same source row see it in restQty.
                                        gdt[itm.SourceRow.Value.RowIndex] += (ofrQty - restQty);
                                    }
                            }
                        }
                        break;
                }
            }
            // Discount cells are written only when some offer matched or a discount offer exists.
            if (w > 0 || useItemsDiscount)
            {
                foreach (BillRowinfo rw in rowIndex)
                {
                    if (rw.DiscountedValue > 0)
                    {
                        // Rows with a negative quantity get a negated discount so the sign follows
                        // the quantity.
                        if (EG.GetNumber(rw.RowIndex, BillColumns.Quantity) < 0)
                            EG[BillColumns.DiscountValue, rw.RowIndex] = rw.DiscountedValue * -1;
                        else
                            EG[BillColumns.DiscountValue, rw.RowIndex] = rw.DiscountedValue;
                        // The percentage is Functions.Ratio of the discount to the row's Amount.
                        EG[BillColumns.DiscountPercent, rw.RowIndex] = Functions.Ratio(rw.DiscountedValue, EG[BillColumns.Amount, rw.RowIndex]);
                        // Calculated fields are cleared, and the row is then recomputed starting
                        // from the DiscountValue column.
                        EG.CalcedFields.Clear();
                        XtrGridTools.RecalcRow(rw.RowIndex, (XtrColInformations)EG.Cols[BillColumns.DiscountValue].Tag, EG);
                    }
                }
            }
            if (allExtraGiftsRows != null)
            {
                // SelectDate edits the grid, so recalculation is blocked while it runs;
                // changedRows makes each gift row processed once despite duplicates in the list.
                BreakCalculation = true;
                List<int> changedRows = new List<int>();
                foreach (int i in allExtraGiftsRows)
                {
                    if (changedRows.IndexOf(i) < 0)
                    {
                        XtrGridTools.SelectDate(i, EG, false, false);
                        changedRows.Add(i);
                    }
                }
                BreakCalculation = false;
            }
            frm.SetNeedToRecalcEvent();
        }
        /// <summary>
        /// محاسبات مربوط به این آفر را انجام می‌دهد و به همراه آن فهرست دگرگونی‌ها را باز می‌گرداند
        /// </summary>
        private BillRowsCollection CheckOffer(DefinedOffer offerInfo, BillRowsCollection billRows, bool ClearValues)
        {
            // Returns null when the offer has no required items or the bill has no rows.
            if (offerInfo.BillItems == null || offerInfo.BillItems.Count == 0 ||
                billRows == null || billRows.Count == 0)
                return null;
            // Earlier bookings are reset so this check starts from a clean booking state.
            offerInfo.ClearBooked();
            // Copy of Bill Items
            OfferRelatedInfoCollection itemIDs = offerInfo.BillItems.Clone();
            List<IntAndDouble> priceSumInRow = new List<IntAndDouble>();
            double priceSum = 0;
            // Search for Items in Offer Products List
            BillRowsCollection tC = billRows.Clone();
            int haveNItem = 0;
            int inItem = -1;
            BillRowinfo? newrw = null;
            double asdf = 0;
            bool offerCompleted = false;
            for (int c = 0; c < itemIDs.Count; c++)
            {
                for (int cc = 0; cc < tC.Count; cc++)
                {
                    BillRowinfo itemRow = tC[cc];
                    // Rows with no remaining quantity cannot be booked and are skipped.
                    if (itemRow.Quantity > 0)
                    {
                        // Find in Billing List
                        int itemIn = offerInfo.ProductInOfferBill(itemRow.ProductID, itemRow.AgentID, itemRow.CostCenterID, itemRow.ProjectID, itemRow.BranchID);
                        if (itemIn >= 0)
                        {
                            //Bill have this item
                            inItem = itemIn;
                            // BookFromQuantity returns how much of this row was booked to the
                            // offer item; that amount drives the price sums below.
                            asdf = offerInfo.BookFromQuantity(itemRow.RowIndex, itemIn, itemRow.Quantity);
                            haveNItem++;
                            newrw = itemRow;
                            itemRow.BookToOffer(offerInfo, asdf);
                            // The offer item's price is used only when the row has no fixed price
                            // yet.
                            if (itemRow.FixedTotalPrice == 0) itemRow.FixedTotalPrice = offerInfo.BillItems[itemIn].PriceValue;
                            // Keeps each row's booked value by its position in the clone, so
                            // discounts can later be spread across those rows.
                            priceSumInRow.Add(new IntAndDouble(cc, asdf * itemRow.Price));
                            priceSum += asdf * itemRow.Price;
                            // The offer is complete once this row leaves no remaining quantity;
                            // the clone is updated before leaving the loop.
                            if (offerInfo.GetRestQuantity(tC[cc], false) == 0)
                            {
                                tC[cc] = itemRow;
                                offerCompleted = true;
                                break;
                            }
                            //Check needed Qty
                            if (offerInfo.OfferItemsCondition == OfferCondition.AnyOfThem && cc >= tC.Count - 1)
                            {
                                return null;
                            }
                        }
                        tC[cc] = itemRow;
                    }
                }
                if (offerCompleted || offerInfo.RestQuantity == 0) { break; }
                // Under AnyOfThem an item that did not complete the offer is not counted as a
                // match.
                if (offerInfo.OfferItemsCondition == OfferCondition.AnyOfThem) haveNItem--;
            }
            if (haveNItem <= 0)
                return null;
            // Only a fully satisfied offer, with no remaining quantity, produces a result.
            if (offerInfo.RestQuantity <= 0)
            {
                if (offerInfo.OfferValue > 0 && priceSum > offerInfo.OfferValue)
                {
                    // Caps the matched rows at OfferValue and spreads the excess over them by
                    // their share. With a sum of 200 and a value of 150 the rate is 0.25, so a row
                    // worth 80 gets 20 off.
                    double multiplyRate = 1 - Functions.Ratio(offerInfo.OfferValue, priceSum);
                    //load Gifts and disc. cols
                    foreach (IntAndDouble items in priceSumInRow)
                    {
                        IntAndDouble curItem = items;
                        BillRowinfo info = tC[curItem.IntKey];
                        info.DiscountedValue += Math.Round(curItem.Value * multiplyRate, 5);
                        tC[curItem.IntKey] = info;
                    }
                }
                else if (offerInfo.OfferDiscount > 0 && priceSum > offerInfo.OfferDiscount)
                {
                    //load Gifts and disc. cols
                    foreach (IntAndDouble items in priceSumInRow)
                    {
                        IntAndDouble curItem = items;
                        BillRowinfo info = tC[curItem.IntKey];
                        // OfferDiscount is applied as a rate to each row's booked value: a row
                        // worth 80 at 0.1 gets 8 off.
                        info.DiscountedValue += Math.Round(curItem.Value * offerInfo.OfferDiscount, 5);
                        tC[curItem.IntKey] = info;
                    }
                }
                else
                {
                    // Gifts and FixedPrice offers return the clone without discounts; any other
                    // type under AnyOfThem is rejected.
                    switch (offerInfo.OfferType)
                    {
                        case OfferType.Gifts:
                        case OfferType.FixedPrice:
                            foreach (IntAndDouble items in priceSumInRow)
                            {
                                IntAndDouble innerItm = items;
                                BillRowinfo info = tC[innerItm.IntKey];
                                tC[innerItm.IntKey] = info;
                            }
                            break;
                        default:
                            if (offerInfo.OfferItemsCondition == OfferCondition.AnyOfThem) return null;
                            break;
                    }
                }
                // A gift is queued from the last matched item and row, but only when that item
                // defines gifts and some quantity, clearing or AnyOfThem condition holds.
                if (newrw.Value.RowIndex < tC.Count && (tC.RestQuantity > 0 || (ClearValues && offerInfo.BillItems[inItem].Quantity == 0) || (offerInfo.OfferItemsCondition == OfferCondition.AnyOfThem && haveNItem > 0)) && itemIDs[inItem].Gifts > 0)
                    offerInfo.AddGift(new OfferRelatedInfo(offerInfo.BillItems[inItem].ExtraQuantityRule, tC[newrw.Value.RowIndex], offerInfo, newrw.Value.ProductID, ICardType.Items, itemIDs[inItem].Unit, itemIDs[inItem].Gifts, itemIDs[inItem].Gifts, 0));
                return tC;
            }
            return null;
        }
    }
}
