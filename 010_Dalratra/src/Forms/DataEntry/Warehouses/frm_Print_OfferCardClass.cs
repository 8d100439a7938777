/*
 * Models one offer card and checks whether a bill triggers it. PrepareMe fills the header fields
 * and the two item lists from a header reader and two data tables, and must run before
 * OfferActivated. OfferActivated first merges the bill's lines per item with SumQ, keeping the
 * original lines in RelatedInfos. With ForceTogether set, every required item or group must be
 * covered, and the matched group lines plus the offer's non-group items are returned. Otherwise
 * the lines of the first merged item meeting some required item come back. ItemInfo is the value
 * type carried through every list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class OfferCardClass
    {

        #region definitions

        /// <summary>
        /// Items granted by the offer, loaded from detail rows whose SourceType is 1.
        /// </summary>
        public List<ItemInfo> OfferItems;
        /// <summary>
        /// Requirements the bill must meet: group rows (IsGroup true) plus detail rows whose
        /// SourceType is 0.
        /// </summary>
        public List<ItemInfo> BillItems;

        public bool CheckItems   ;
        public bool ForceTogether;

        public string   CardName  ;
        public Int32    OfferType ;
        public Double   OfferValue;

        public DateTime? DateStart;
        public DateTime? DateEnd  ;
        public DateTime? TimeStart;
        public DateTime? TimeEnd  ;

        #endregion


        #region methods

        /// <summary>
        /// Merges lines that share an ItemID, summing Quantity and TotalValue. For example, two "A"
        /// lines of 2/10 and 3/15 become one A line of 5/25 whose RelatedInfos holds both
        /// originals. Merged entries have no MyRow.
        /// </summary>
        List<ItemInfo> SumQ(List<ItemInfo> nLst)
        {
            List<ItemInfo> oLst = new List<ItemInfo>();

            Boolean xFound = false;

            foreach (ItemInfo cI in nLst)
            {
                xFound = false;
                for (Int32 j = 0; j < oLst.Count; j++)
                {
                    if (cI.ItemID.IsEqualString(oLst[j].ItemID))
                    {
                        ItemInfo nI = new ItemInfo(oLst[j].ItemID, oLst[j].Quantity + cI.Quantity, oLst[j].TotalValue + cI.TotalValue, null);
                        nI.RelatedInfos = oLst[j].RelatedInfos;
                        if (nI.RelatedInfos == null) nI.RelatedInfos = new List<ItemInfo>();
                        nI.RelatedInfos.Add(cI);
                        // ItemInfo is a struct, so the list slot must be overwritten; changing a
                        // copy would be lost.
                        oLst[j] = nI;
                        xFound = true;
                        break;
                    }
                }
                if (!xFound)
                {
                    ItemInfo nI = new ItemInfo(cI.ItemID, cI.Quantity, cI.TotalValue, null);
                    nI.RelatedInfos = new List<ItemInfo>();
                    nI.RelatedInfos.Add(cI);
                    oLst.Add(nI);
                }
            }

            return oLst;

        }

        /// <summary>
        /// Doubles single quotes so the IDs can be placed inside the quoted literals of the group
        /// query.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Adds up bill lines belonging to the group Im until both Im.Quantity and Im.TotalValue
        /// are reached. It returns the lines used, or null if the totals never reach both
        /// thresholds.
        /// </summary>
        public List<ItemInfo> IsOfferGroup(ItemInfo Im, List<ItemInfo> nLst)
        {
            List<ItemInfo> oLst = new List<ItemInfo>();

            Double gQ = 0;
            Double gT = 0;

            foreach (ItemInfo cI in nLst)
            {
                // Runs one database query per candidate line: a count of ItemGroups rows pairing
                // the line's ID as ItemGroup with the group's ID as Item.
                if (Dalratra.Classes.Functions.GetBoolean(string.Concat(new string[] {
                    "select count(*) from ItemGroups where ItemGroup = '", SqlText(cI.ItemID),
                    "' and Item = '", SqlText(Im.ItemID), "' " }),
                    DataAccessingType.ExecuteScalar))
                {
                    gQ = gQ + cI.Quantity;
                    gT = gT + cI.TotalValue;
                    oLst.Add(cI);
                    if (gQ >= Im.Quantity && gT >= Im.TotalValue)
                    {
                        //satisfied.
                        break;
                    }
                }
            }

            if ((oLst.Count > 0) && (gQ >= Im.Quantity && gT >= Im.TotalValue))
                return oLst;
            else
                return null;

        }

        /// <summary>
        /// Returns null when there are no requirements or a forced requirement fails. In the
        /// non-forced branch an empty list means no merged line matched.
        /// </summary>
        public List<ItemInfo> OfferActivated(List<ItemInfo> nLst)
        {

            if (BillItems.Count == 0) return null ;

            List<ItemInfo> xLst = SumQ(nLst);

            List<ItemInfo> oLst = new List<ItemInfo>();
            if (ForceTogether)
            {
                    foreach (ItemInfo I in BillItems)
                    {
                        ItemInfo cI = I;

                        if (cI.IsGroup)
                        {
                            // Any unmet group ends the whole check, since all requirements must
                            // hold together.
                            List<ItemInfo> Igg = IsOfferGroup(cI, xLst);
                            if (Igg == null) return null;
                            foreach (ItemInfo _cI in Igg) oLst.Add(_cI);
                        }
                        else
                        {
                            //find cI in xLst
                            ItemInfo? iI = IsItemIn(cI, xLst,false);
                            if (iI == null) return null;
                        }
                    }

                    //offer is available. add offer items to result list.

                    foreach (ItemInfo I in OfferItems)
                    {
                        ItemInfo cI = I;

                        // Group entries among OfferItems are skipped; only concrete items are
                        // granted.
                        if (!cI.IsGroup) oLst.Add(cI);
                    }

            } else
            {
                foreach (ItemInfo I in xLst)
                {
                   ItemInfo cI = I;

                   // F is true here, so a requirement matches when its thresholds are at most the
                   // merged line's totals.
                   ItemInfo? iI = IsItemIn(cI, BillItems, true);

                   if (iI != null)
                   {
                       if ((cI.RelatedInfos != null) && (cI.RelatedInfos.Count > 0))
                       {
                           foreach (ItemInfo _cI in cI.RelatedInfos) oLst.Add(_cI);
                       }
                       else
                           oLst.Add(cI);
                       // Only the first matching merged item contributes lines.
                       break;
                   }
                }
            }




            return oLst;
        }

        /// <summary>
        /// F selects which side holds the thresholds. True means each s in e is a requirement
        /// checked against c's totals. False means c is the requirement and s must reach it. Both
        /// comparisons are inclusive.
        /// </summary>
        ItemInfo? IsItemIn(ItemInfo c, List<ItemInfo> e, Boolean F)
        {
            foreach (ItemInfo s in e)
            {
                if (F)
                {
                    if (s.ItemID.IsEqualString(c.ItemID) && s.Quantity <= c.Quantity && s.TotalValue <= c.TotalValue)
                        return s;
                }
                else
                {
                    if (s.ItemID.IsEqualString(c.ItemID) && s.Quantity >= c.Quantity && s.TotalValue >= c.TotalValue)
                        return s;

                }
            }

            return null;
        }

        /// <summary>
        /// Empty lists let PrepareMe add rows directly.
        /// </summary>
        public OfferCardClass()
        {
            OfferItems = null;
            BillItems = null;

            OfferItems = new List<ItemInfo>();
            BillItems = new List<ItemInfo>();


        }

        /// <summary>
        /// CheckItems 1 enables item checking; 2 also sets ForceTogether. A date or time field
        /// stays null unless its column holds a DateTime.
        /// </summary>
        public void PrepareMe(TBReader HRd, DataTable DRd, DataTable GrpRd)
        {
 
            CardName = HRd.GetString("OfferName");
            OfferType = HRd.GetInt("OfferType");
            OfferValue = HRd.GetDouble("OfferPrice");
            CheckItems = HRd.GetInt("CheckItems") > 0;
            ForceTogether = HRd.GetInt("CheckItems") == 2;
            if (HRd["DateStart"] is DateTime) DateStart = (DateTime)HRd["DateStart"];
            if (HRd["DateEnd"] is DateTime) DateEnd = (DateTime)HRd["DateEnd"];
            if (HRd["TimeStart"] is DateTime) TimeStart = (DateTime)HRd["TimeStart"];
            if (HRd["TimeEnd"] is DateTime) TimeEnd = (DateTime)HRd["TimeEnd"];
            foreach (DataRow dR in GrpRd.Rows)
            {
                // Group requirement: the ID comes from the Mirror column and the flag IsGroup is
                // set.
                ItemInfo xI = new ItemInfo(Dalratra.Classes.Functions.CString(dR["Mirror"]), Dalratra.Classes.Functions.CNumber(dR["Quantity"]), Dalratra.Classes.Functions.CNumber(dR["TotalValue"]), null,true);
                BillItems.Add(xI);
            }


            foreach (DataRow dR in DRd.Rows)
            {
                ItemInfo xI = new ItemInfo(Dalratra.Classes.Functions.CString(dR["Item"]), Dalratra.Classes.Functions.CNumber(dR["Quantity"]), Dalratra.Classes.Functions.CNumber(dR["TotalValue"]), null);
                // SourceType values other than 0 or 1 are ignored.
                switch ((Dalratra.Classes.Functions.CInt(dR["SourceType"])))
                {
                    case 1:
                        OfferItems.Add(xI);
                        break;
                    case 0:
                        BillItems.Add(xI);
                        break;
                }

            }

            // Reorders requirements before OfferActivated walks them in order.
            BillItems = SortDesc(BillItems);
        }

        /// <summary>
        /// Lists with fewer than two entries come back untouched. Otherwise entries are swapped in
        /// place, comparing Quantity or TotalValue, and the same list instance is returned.
        /// </summary>
        public List<ItemInfo> SortDesc(List<ItemInfo> Lst)
        {
            if (Lst.Count < 2) return Lst;
            ItemInfo xI;
            for (Int32 i = 0; i < Lst.Count; i++)
            {
                for (Int32 j = 1; j < Lst.Count; j++)
                {
                    if ((Lst[j].Quantity > Lst[i].Quantity) || (Lst[j].TotalValue > Lst[i].TotalValue))
                    {
                        xI = (ItemInfo)Lst[i];
                        Lst[i] = Lst[j];
                        Lst[j] = xI;
                    }
                }
            }

            return Lst;

        }

        #endregion
}

    /// <summary>
    /// Value type, so copying an ItemInfo copies its fields, but RelatedInfos still points to the
    /// same list.
    /// </summary>
    public struct ItemInfo
    {
        public String        ItemID;
        public Boolean       IsGroup;
        public Double        Quantity;
        public Double        TotalValue;
        public iGRow         MyRow;
        /// <summary>
        /// Original bill lines folded into this entry by SumQ; null on entries built directly.
        /// </summary>
        public List<ItemInfo> RelatedInfos;

        public ItemInfo(String _itemID,Double _quantity, Double _totalValue, iGRow _inRw)
        {
            MyRow = _inRw;
            ItemID = _itemID;
            Quantity = _quantity;
            TotalValue = _totalValue;
            IsGroup = false;
            RelatedInfos = null;
        }

        /// <summary>
        /// Same as the four-argument constructor but sets IsGroup, used for group requirements.
        /// </summary>
        public ItemInfo(String _itemID, Double _quantity, Double _totalValue, iGRow _inRw, Boolean _isGroup)
        {
            MyRow = _inRw;
            ItemID = _itemID;
            Quantity = _quantity;
            TotalValue = _totalValue;
            IsGroup = _isGroup;
            RelatedInfos = null;
        }


    }
}
