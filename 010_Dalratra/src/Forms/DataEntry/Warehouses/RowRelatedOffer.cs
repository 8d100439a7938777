/*
 * Holds offer cards loaded from database readers and, once the form has saved, watches edits to
 * the item, quantity, value, discount and VAT columns of an item grid. On such an edit to a
 * non-offer row, it gathers the grid's qualifying plain item rows and asks each card which of them
 * activate it. For each card that returns items, it writes the card's offer items into free rows
 * flagged as offer rows, then tags the triggering rows with that card. Row tags of type
 * RowSaveInfo carry the shared state, and rows marked either way are left out of later scans.
 * PrepareMe must run first, because it subscribes the save handler.
 */
using Dalratra.Classes;
using System;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using System.Collections.Generic;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// Tracks the rows related to one offer and the offer's own row, hooking the grid's cell-change
    /// and pre-delete events when constructed.
    /// </summary>
    public class RowRelatedOffer
    {
        public List<iGRow> Rows;
        public OfferCardClass OfferCard;
        XtrEnterDataGrid Main;
        public iGRow MyRow;
        public RowRelatedOffer(XtrEnterDataGrid _tv, List<iGRow> Rws, iGRow inRw, OfferCardClass OfrCrd)
        {
            Main = _tv;
            Rows = Rws;
            OfferCard = OfrCrd;
            MyRow = inRw;
            Main.CellValueChanged += this.Main_CellValueChanged;
            Main.BeforeRowDeleted += this.Main_BeforeRowDeleted;
        }

        private void Main_CellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
        }
        private void Main_BeforeRowDeleted(object c, CancelRowEventArgs e)
        {
            // The grid removes the row itself once this event returns, so an offer row is not
            // removed here as well.
        }
        private bool IsMyRw(iGRow c)
        {
            return IsItemInRows(c.Index);
        }
        /// <summary>
        /// Compares the value with each row's grid Index, so a row counts as related when its
        /// current position matches, not an item code.
        /// </summary>
        private bool IsItemInRows(int MyItemCode)
        {
            //checking if this row is related to this offer
            foreach(var rw in Rows)
            {
                if (rw.Index == MyItemCode) return true;
            }
            return false;
        }


    }
    /// <summary>
    /// The list itself holds the loaded offer cards; Main is the item grid and myFrm the form whose
    /// save event starts the watching.
    /// </summary>
    public class OffersTools : List<OfferCardClass>
    {
        XtrEnterDataGrid Main = null;

        DataForm myFrm = null;
        List<int> __Offer_ColsToClear = null;


        XtrColInformations? __otherColInfo = null;
        public OffersTools(XtrEnterDataGrid _gv, DataForm _frm)
        {
            Main = null;
            myFrm = null;
            __Offer_ColsToClear = null;


            __otherColInfo = null;
            myFrm = _frm;
            Main = _gv;
        }
        /// <summary>
        /// Column indexes are read from the grid on the first call and reused after that.
        /// </summary>
        private List<int> OfferColsToClear()
        {
            if (__Offer_ColsToClear == null)
            {
                __Offer_ColsToClear = new List<int>();
                __Offer_ColsToClear.Add(Main.Cols["txtCol"].Index);
                __Offer_ColsToClear.Add(Main.Cols["numQty"].Index);
                __Offer_ColsToClear.Add(Main.Cols["numValue"].Index);
                __Offer_ColsToClear.Add(Main.Cols["numDiscountValue"].Index);
                __Offer_ColsToClear.Add(Main.Cols["numVat"].Index);
                __Offer_ColsToClear.Add(Main.Cols["numDiscountPercent"].Index);
            }
            return __Offer_ColsToClear;
        }
        private bool IsOfferColumn(int c)
        {
            foreach (int rw in OfferColsToClear()) if (rw == c) return true;
            return false;
        }

        /// <summary>
        /// Only edits in one of the six offer-related columns lead to an offer check for the edited
        /// row.
        /// </summary>
        private void CheckForRowAccessibility(XtrEnterDataGrid c, CellEventArgs e)
        {
            if (IsOfferColumn(e.ColIndex))
            {
                Main_CellValueChanged(e.RowIndex);
            }
        }

        /// <summary>
        /// Offer rows are skipped so that editing an inserted offer row does not trigger offers
        /// again. The item list is taken once before the loop, so rows inserted for one card are
        /// not seen by later cards in the same pass.
        /// </summary>
        private void Main_CellValueChanged(int c)
        {
            if (Main.Rows[c].Tag is RowSaveInfo rwsv)
            {
                if (rwsv.IsOffer)
                {
                    return;
                }
            }
            List<ItemInfo> itemafter = ItemsCovered;

            foreach (OfferCardClass Offr in this)
            {
                List<ItemInfo> itemsrelted = Offr.OfferActivated(itemafter);
                if (itemsrelted != null && itemsrelted.Count > 0) InsertNewItemsRelatedToOffer(Offr, itemsrelted);
            }
        }

        XtrColInformations _otherColInfo
        {
            get
            {
                // The numValue column's Tag must hold an XtrColInformations, or this cast throws.
                if (!__otherColInfo.HasValue) __otherColInfo = (XtrColInformations)Main.Cols["numValue"].Tag;
                return __otherColInfo.Value;
            }
        }
        /// <summary>
        /// Fills one free row per entry of c.OfferItems, marks it IsOffer, stores the row on the
        /// item and recalculates it. Then each triggering row in e is tagged with the card.
        /// </summary>
        private void InsertNewItemsRelatedToOffer(OfferCardClass c, List<ItemInfo> e)
        {
            for (int io = 0; io < c.OfferItems.Count; io++)
            {
                var itm = c.OfferItems[io];

                RowSaveInfo System__infos__row;
                int irs = ConfirmNewRow();
                var MyRw = Main.Rows[irs];

                // An existing RowSaveInfo is reused so other saved data on the row is kept.
                if (MyRw.Tag is RowSaveInfo) { System__infos__row = (RowSaveInfo)MyRw.Tag; } else System__infos__row = new RowSaveInfo();
                System__infos__row.IsOffer = true;
                MyRw.Tag = System__infos__row;

                Main["txtCol", irs] = itm.ItemID;
                Main["numQty", irs] = itm.Quantity;
                Main["numValue", irs] = itm.TotalValue;


                itm.MyRow = MyRw;
                c.OfferItems[io] = itm;

                XtrGridTools.RecalcRow(irs, _otherColInfo, Main);
            }
            for (int io = 0; io < e.Count; io++)
            {
                RowSaveInfo System__infos__row = null;
                if (e[io].MyRow.Tag is RowSaveInfo) { System__infos__row = (RowSaveInfo)e[io].MyRow.Tag; } else System__infos__row = new RowSaveInfo();
                System__infos__row.OfferOfCurrentRow = c;
                // Each triggering row gets the same list e, so every one of them knows all rows
                // that activated the offer.
                System__infos__row.SetRelatedRowsInOffer(e);

                e[io].MyRow.Tag = System__infos__row;
            }

        }



        /// <summary>
        /// Returns the first row whose txtCol has no text. If none is free, it adds ten rows and
        /// returns the old count, which is the first new index: with 25 filled rows the count
        /// becomes 35 and 25 is returned.
        /// </summary>
        private int ConfirmNewRow()
        {
            int ir = 0;
            for (ir = 0; ir < Main.Rows.Count; ir++)
            {
                if (Dalratra.Classes.Functions.NoText(Main["txtCol", ir])) return ir;
            }
            iGRowCollection Rws = Main.Rows;
            Rws.Count = Rws.Count + 10;
            Main.RefreshGrid();

            return ir;
        }

        /// <summary>
        /// Skips rows marked IsOffer or already linked to an offer. TotalValue is value plus VAT
        /// minus discount, so 100 + 15 − 10 gives 105. A row is kept only with item text, a
        /// quantity above zero and a total above zero.
        /// </summary>
        private List<ItemInfo> ItemsCovered
        {
            get
            {
                List<ItemInfo> IFO = new List<ItemInfo>();
                bool WorthIT = false;
                ItemInfo IIFO;
                for (int i = 0; i < Main.Rows.Count; i++)
                {
                    WorthIT = true;
                    if (Main.Rows[i].Tag is RowSaveInfo)
                    {
                        RowSaveInfo rfo = (RowSaveInfo)Main.Rows[i].Tag;
                        if (rfo.IsOffer || rfo.OfferOfCurrentRow != null) WorthIT = false;
                    }
                    if (WorthIT)
                    {
                        IIFO = new ItemInfo(Classes.Functions.CString(Main["txtCol", i]),
                                              Classes.Functions.CNumber(Main["numQty", i]),
                                              Classes.Functions.CNumber(Main["numValue", i]) + Classes.Functions.CNumber(Main["numVat", i]) - Classes.Functions.CNumber(Main["numDiscountValue", i]),
                                              Main.Rows[i]);
                        if (!Classes.Functions.NoText(IIFO.ItemID) && IIFO.Quantity > 0 && IIFO.TotalValue > 0) IFO.Add(IIFO);
                    }
                }
                return IFO;
            }
        }


        /// <summary>
        /// Builds one OfferCardClass per record of the first reader, giving it a table from the
        /// second reader whose query includes a field of that record, plus a table from the online
        /// database.
        /// </summary>
        public void PrepareMe()
        {
            TBReader Rd = Dalratra.Classes.Functions.GetTBReader(__x.__4, DataAccessingType.OfflineDb);
            TBReader __Rd = Dalratra.Classes.Functions.GetTBReader(__x.__5, DataAccessingType.OfflineDb);
            while (Rd.Read())
            {
                OfferCardClass RO = new OfferCardClass();
                RO.PrepareMe(Rd, __Rd.GetTable(__x.__6 + Rd.GetString(__x.__7) + __x.__8), Dalratra.Classes.Functions.GetTable(__x.__9, DataAccessingType.OnlineDb));
                Add(RO);
            }

            // Cell watching begins only after the form's first save, through this handler.
            myFrm.AfterDataSaved += MyFrm_AfterDataSaved;
        }

        private void MyFrm_AfterDataSaved(object sender, EventArgs e)
        {
            // Removing before adding keeps repeated saves from stacking more subscriptions of the
            // handler.
            Main.AfterCellValueChanged -= CheckForRowAccessibility;
            Main.AfterCellValueChanged += CheckForRowAccessibility;
        }
    }
}
