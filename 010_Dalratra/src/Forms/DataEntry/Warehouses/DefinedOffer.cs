/*
 * Wraps one offer record read from the database and its two item lists, and decides whether a bill
 * row qualifies for the offer and how much of it the row can take. The constructor keeps the
 * reader's current row and turns the optional cost center, project, branch, price category and
 * agent fields into filter lists. It then runs two queries to fill BillItems and OfferItems.
 * ProductInOfferBill checks the filters and returns the index of the matching BillItems entry.
 * GetRestQuantity, GetOfferQuantity and BookFromQuantity read and reserve quantities on those
 * entries, and reservations accumulate until ClearBooked or ResitOfferValues empties them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// حسم على الفاتورة أو بند وهدية على الفاتورة أو بند، أو تخفيض فئة
    /// </summary>
    public class DefinedOffer
    {
        /// <summary>
        /// مصفوفة لمراكز التكاليف المشاركة في العرض
        /// </summary>
        ListIDCollection CostCensIDs;
        /// <summary>
        /// مصفوفة للمشاريع المشاركة في العرض
        /// </summary>
        ListIDCollection ProjectsIDs;
        /// <summary>
        /// مصفوفة للفروع التي يقبلهاو العرض
        /// </summary>
        ListIDCollection BranchesIDs;

        /// <summary>
        /// مصفوفة للفئات التي ينطبق عليها العرض
        /// </summary>
        ListIDCollection PriceCategoriesIDs;
        /// <summary>
        /// Agent filter. When it holds any card it is checked in place of PriceCategoriesIDs (see
        /// AgentAccepted).
        /// </summary>
        ListIDCollection AgentsIDs;
        /// <summary>
        /// هل يعطى العرض بند، أم عرض للفئة
        /// </summary>
        public Boolean UseGiftsCol;

        /// <summary>
        /// إذا كان العرض على بند معين فإن قائمة البنود سوف تتضمن بند واحد يؤخذ السعر على أساسه
        /// </summary>
        public OfferRelatedInfoCollection BillItems;
        /// <summary>
        /// قائمة بنود العرض، إذا كان العرض تخفيض سعر فردي
        /// </summary>
        public OfferRelatedInfoCollection OfferItems;
        /// <summary>
        /// قائمة بنود العرض، إذا كان العرض هدية على الفاتورة أو بند، أو تخفيض فئة
        /// </summary>
        public OfferRelatedInfoCollection OfferGiftsOnItems;


        /// <summary>
        /// Offer record row that the code, type, condition, discount and value properties read on
        /// every access. It is set once by the constructor.
        /// </summary>
        System.Data.DataRow TheRow;
        /// <summary>
        /// مواقع ومنادب
        /// </summary>
        public AgentOptions AgenInfos;

        public String OfferID
        {
            get
            {
                // Read from the stored row, so the constructor must assign TheRow before the two
                // item queries that format this code into their query text.
                return Functions.CString(
                    VarFunctions.ReadDataRow(TheRow, Fields.OfferCode, DefaultValues.TBReader_AccessData));
            }
        }

        public void AddGift(OfferRelatedInfo _gift)
        {
            // The gift list is created on first use, so OfferGiftsOnItems stays null until a gift
            // is added.
            if (OfferGiftsOnItems == null)
                OfferGiftsOnItems = new OfferRelatedInfoCollection();
            OfferGiftsOnItems.Add(_gift);
        }

        public void Clear()
        {
            // Empties only the gift list. BillItems, OfferItems and their bookings are left
            // untouched.
            if (OfferGiftsOnItems != null)
                OfferGiftsOnItems.Clear();
        }


        /// <summary>
        /// نوع العرض
        /// </summary>
        public OfferType OfferType
        {
            get
            {
                // The stored number is cut to a byte before the enum cast.
                return (OfferType)(byte)Functions.CInt(
                    VarFunctions.ReadDataRow(TheRow, Fields.OfferType, DefaultValues.TBReader_AccessData));
            }

        }
        /// <summary>
        /// طريقة إستعمال مواد العرض. جميع أو أي مادة
        /// </summary>
        public OfferCondition OfferItemsCondition
        {
            get
            {
                return (OfferCondition)(byte)Functions.CInt(
                    VarFunctions.ReadDataRow(TheRow, Fields.OfferItemsType, DefaultValues.TBReader_AccessData));
            }
        }

        /// <summary>
        /// نسبة التخفيض إذا كان العرض حسم
        /// </summary>
        public double OfferDiscount
        {
            get
            {
                // The field holds a percentage, so a stored 15 comes back as 0.15.
                return (Functions.CNumber(
                    VarFunctions.ReadDataRow(TheRow, Fields.Discount, DefaultValues.TBReader_AccessData)) / 100);
            }
        }
        /// <summary>
        /// حساب الكمية الناتجة عن عرض
        /// </summary>
        public double GetRestQuantity(BillRowinfo BInf, Boolean CloseRest)
        {
            double Out = 0;
            // Under AnyOfThem, each BillItems entry that matches the product adds its unbooked
            // quantity. An entry matches by card ID, or because it is a group the item belongs to.
            // Every other condition falls back to the offer-wide RestQuantity and ignores BInf.
            switch (OfferItemsCondition)
            {
                default:
                    return this.RestQuantity;
                case OfferCondition.AnyOfThem:
                    foreach (OfferRelatedInfo I in BillItems)
                    {
                        switch (I.CardType)
                        {
                            case ICardType.ItemsGroups:
                                if (DatabaseValues.CardRelatedToMainCard(ICardType.Items, BInf.ProductID, I.CardID))
                                {
                                    Out += I.Quantity;
                                    // With CloseRest set, each matching entry asks the bill row to
                                    // book its quantity to this offer, so a product matched by two
                                    // entries makes two such calls.
                                    if (CloseRest && BInf.Quantity > 0)
                                        BInf.BookToOffer(this, BInf.Quantity);
                                }
                                break;
                            default:
                                // Entries that are not groups, including Items and Void entries,
                                // match by comparing card IDs.
                                if (Functions.IsEqualString(I.CardID, BInf.ProductID))
                                {
                                    Out += I.Quantity;
                                    if (CloseRest && BInf.Quantity > 0)
                                        BInf.BookToOffer(this, BInf.Quantity);
                                }
                                break;
                        }
                    }
                    break;
            }
            return Out;
        }
        /// <summary>
        /// حساب كمية العرض الناتجة عن رصيد مادة
        /// </summary>
        /// <param name="BInf"></param>
        /// <returns></returns>
        public double GetOfferQuantity(BillRowinfo BInf)
        {
            double Out = 0;
            // Mirrors GetRestQuantity but sums each entry's full offer quantity, ignoring
            // bookings, and books nothing. For example, matching entries of 2 and 3 give 5.
            switch (OfferItemsCondition)
            {
                default:
                    // OfferQuantity is nonzero only for AllItemsShouldbeTogether, so any other
                    // condition that is not AnyOfThem gives 0 here.
                    return this.OfferQuantity;
                case OfferCondition.AnyOfThem:
                    foreach (OfferRelatedInfo I in BillItems)
                    {
                        switch (I.CardType)
                        {
                            case ICardType.ItemsGroups:
                                if (DatabaseValues.CardRelatedToMainCard(ICardType.Items, BInf.ProductID, I.CardID))
                                    Out += I.OfferQuantity;
                                break;
                            default:
                                if (Functions.IsEqualString(I.CardID, BInf.ProductID))
                                    Out += I.OfferQuantity;
                                break;
                        }
                    }
                    break;
            }
            return Out;
        }

        public double RestQuantity
        {
            get
            {
                double Out = 0;
                OfferRelatedInfo INf;
                switch (OfferItemsCondition)
                {
                    // For every condition except AllItemsShouldbeTogether the result is the
                    // smallest remaining quantity. Entries of 5, 3 and 8 give 3, any entry at 0
                    // returns 0 at once, and an empty list also gives 0.
                    default:
                        foreach (OfferRelatedInfo I in BillItems)
                        {
                            INf = I;
                            if (INf.Quantity == 0)
                                return 0;
                            else
                            {
                                // The Out == 0 test lets the first entry set the starting minimum.
                                if (INf.Quantity < Out || Out == 0)
                                    Out = INf.Quantity;
                            }
                        }
                        break;
                    // When all items must appear together, the remaining quantities are summed
                    // instead: 5, 3 and 8 give 16.
                    case OfferCondition.AllItemsShouldbeTogether:
                        foreach (OfferRelatedInfo I in BillItems)
                        {
                            INf = I;
                            Out += INf.Quantity;
                        }
                        break;
                }
                return Out;
            }
        }
        /// <summary>
        /// حساب كمية العرض
        /// </summary>
        /// <returns></returns>
        public double OfferQuantity
        {
            get
            {
                double Out = 0;
                // Full offer quantities are summed only when all items must be together. Every
                // other condition yields 0.
                switch (this.OfferItemsCondition)
                {
                    case OfferCondition.AllItemsShouldbeTogether:
                        foreach (OfferRelatedInfo I in BillItems)
                        {
                            Out += I.OfferQuantity;
                        }
                        return Out;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// قيمة العرض
        /// </summary>
        public double OfferValue
        {
            get
            {
                return Functions.CNumber(
                    VarFunctions.ReadDataRow(TheRow, Fields.OfferValue, DefaultValues.TBReader_AccessData));
            }
        }
        /// <summary>
        /// حجز كمية من الرصيد
        /// </summary>
        public Double BookFromQuantity(int RwIndex, int Ix, Double Qty)
        {
            // Reserves at most what is left on entry Ix for bill row RwIndex. Asking for 7 when 4
            // remain books 4 and returns 4, after which that entry's Quantity reads 0.
            double _Out = 0;
            double TvQ = BillItems[Ix].Quantity;
            if (Qty <= TvQ)
                _Out = Qty;
            else
                _Out = TvQ;
            // BillItems[Ix] returns a copy of the struct, yet the booking persists because the
            // copy shares the entry's booked-rows list.
            BillItems[Ix].BookQuantity(RwIndex, _Out);
            return _Out;
        }
        public void ClearBooked()
        {
            // Drops every reservation so each entry's Quantity reads its full offer amount again.
            foreach (OfferRelatedInfo Inf in BillItems)
                Inf.ClearBooked();
        }

        #region المنشئ



        /// <summary>
        /// Filter lists are created only for non-empty fields. An empty field leaves its list null,
        /// which the Accepted methods treat as accepting every card.
        /// </summary>
        public DefinedOffer(Dalratra.Classes.TBReader Rd)
        {
            UseGiftsCol = false;
            TheRow = null;
            AgenInfos = null;
            TheRow = Rd.CurrentRow;
            if (!Functions.NoText(Rd[Fields.CostCenters]))
                CostCensIDs = new ListIDCollection(Rd.GetString(Fields.CostCenters), ICardType.CostCenters);
            if (!Functions.NoText(Rd[Fields.Projects]))
                ProjectsIDs = new ListIDCollection(Rd.GetString(Fields.Projects), ICardType.Projects);
            if (!Functions.NoText(Rd[Fields.Branches]))
                BranchesIDs = new ListIDCollection(Rd.GetString(Fields.Branches), ICardType.Branches);
            // Accepted price categories are read as agent group cards.
            if (!Functions.NoText(Rd[Fields.AcceptedPriceCats]))
                PriceCategoriesIDs = new ListIDCollection(Rd.GetString(Fields.AcceptedPriceCats), ICardType.AgentsGroups);
            if (!Functions.NoText(Rd[Fields.UsesWith]))
                AgentsIDs = new ListIDCollection(Rd.GetString(Fields.UsesWith), ICardType.AllAgents);
            // AgenInfos is assigned here on every construction, so ProductInOfferBill's
            // agent-options check runs unless the field is later set to null.
            AgenInfos = new AgentOptions(
                Rd.GetString(Fields.AgentCode),
                Rd.GetString(Fields.AgentName),
                Rd.GetString(Fields.AgentTagsCode),
                Rd.GetString(Fields.AcceptedPriceCats),
                Rd.GetString(Fields.AgentSalesZoneCode),
                Rd.GetString(Fields.AgentCurrencyCode),
                "",
                "","","");
            //قم بقراءة بنود العرض
            BillItems = new OfferRelatedInfoCollection();
            UseGiftsCol = Rd.GetBoolean(Fields.UseGiftCol);
            // Loads the offer's bill rows with a query built from OfferID. Each row becomes a
            // BillItems entry.
            TBReader Re = Functions.GetTBReader(
                string.Format(AccessQueryStrings.DB_FIND_OfferBill, OfferID, Fields.OfferBillRows),
                DataAccessingType.TB) as TBReader;

            #region أضف جميع بنود العرض إلى قائمة البنود المخزنة
            while (Re.Read())
            {
                // A missing card record is stored as ID "-1" with type Void; any other is an Items
                // card. The total value starts at 0 and the owning offer is left null. The entry's
                // constructor multiplies the quantity by the factor of UnitCode.
                BillItems.AddItem(
                    default(BillRowinfo?),
                    null,
                    Functions.CString(Re.IsNull(Fields.CardRcrd, "-1")),
                    (Functions.NoText(Re[Fields.CardRcrd])
                        ? ICardType.Void
                        : ICardType.Items),
                    Re.GetInt(Fields.UnitCode),
                    0,
                    Re.GetDouble(Fields.Quantity),
                    Re.GetDouble(Fields.Gifts),
                    (ExtraQuantityRule)(byte)Functions.CInt(Re[Fields.ExtraQuantityRule]),
                    Re.GetDouble(Fields.Price));
            }
            #endregion
            OfferItems = new OfferRelatedInfoCollection();
            // The same query with the offer-items field fills OfferItems through the shorter
            // AddItem overload. Each entry gets the All rule, price 0 and no gifts.
            Re = Functions.GetTBReader(
                string.Format(AccessQueryStrings.DB_FIND_OfferBill, OfferID, Fields.OfferItemsRows),
                DataAccessingType.TB) as TBReader;

            #region أضف جميع بنود العرض إلى قائمة البنود المخزنة
            while (Re.Read())
            {
                OfferItems.AddItem(
                    Functions.CString(Re.IsNull(Fields.CardRcrd, "-1")),
                    (Functions.NoText(Re[Fields.CardRcrd])
                        ? ICardType.Void
                        : ICardType.Items),
                    Re.GetInt(Fields.UnitCode),
                    0,
                    Re.GetDouble(Fields.Quantity));
            }
            #endregion

        }
        #endregion
        #region دوال مساعدة للتحقق من السعر
        /// <summary>
        /// اعادة حساب القيم الإفتراضية لبنود العرض
        /// </summary>
        public void ResitOfferValues()
        {
            // Clears the reservations on every BillItems entry, and does nothing when BillItems is
            // null.
            if (BillItems == null)
                return;
            for (int i = 0; i < BillItems.Count; i++)
                BillItems[i].ResitCalculatedValues();
        }
        /// <summary>
        /// هل ينطبق العرض على هذه الفاتورة أم لا، في حالة عرض مادة معينة
        /// </summary>
        /// <param name="Im"></param>
        /// <returns></returns>
        public int ProductInOfferBill(string Im, string _agent, string _costCenter,
            string _project, string _branch)
        {
            // Each filter can reject with -1 before any item lookup. An offer with no branches
            // listed passes any branch.
            if (!AgentAccepted(_agent)) return -1;
            if (!CostCenterAccepted(_costCenter)) return -1;
            if (!ProjectAccepted(_project)) return -1;
            if (!BranchAccepted(_branch)) return -1;
            if (this.AgenInfos != null)
            {
                // The agent code is wrapped in a new AgentOptions and must be contained in the
                // offer's agent options.
                if (!this.AgenInfos.Contains(new AgentOptions(_agent)))
                    return -1;
            }

            return ItemAccepted(Im);
        }
        public int ItemAccepted(string CardID)
        {
            // A null BillItems gives -1. Otherwise a direct Items match is tried first, and group
            // entries are searched only if it fails.
            if (BillItems == null) return -1;
            int idx;
            idx = BillItems.FindIndex(CardID, ICardType.Items);
            if (idx < 0)
            {
                // The item's group is compared against each group entry in list order. The first
                // related group's index is returned, and an item in no listed group keeps -1.
                String TryG = DatabaseValues.ItemGroup(CardID);
                List<OfferRelatedInfo> grL = BillItems.GetTypeList(ICardType.ItemsGroups);
                for (int i = 0; i < grL.Count; i++)
                {
                    OfferRelatedInfo Inf = grL[i];
                    if (DatabaseValues.CardRelatedToMainCard(ICardType.ItemsGroups, TryG, Inf.CardID))
                    {
                        // FindIndex gives the position in the full BillItems list, not in grL.
                        idx = BillItems.FindIndex(Inf.CardID, ICardType.ItemsGroups);
                        break;
                    }
                }
            }
            return idx;




        }

        public Boolean CostCenterAccepted(string CardID)
        {
            // Returns true when no cost centers are listed; otherwise the list decides.
            if (CostCensIDs == null || CostCensIDs.Count == 0) return true;
            return CostCensIDs.CardAccepted(CardID);
        }
        public Boolean ProjectAccepted(string CardID)
        {
            if (ProjectsIDs == null || ProjectsIDs.Count == 0) return true;
            return ProjectsIDs.CardAccepted(CardID);

        }
        public Boolean BranchAccepted(string CardID)
        {
            if (BranchesIDs == null || BranchesIDs.Count == 0) return true;
            return BranchesIDs.CardAccepted(CardID);

        }
        public Boolean AgentAccepted(String CardID)
        {
            // Agents take precedence: when AgentsIDs holds any card, the price category list is
            // not consulted. With both lists empty or null, every agent is accepted.
            if (AgentsIDs != null && AgentsIDs.Count > 0)
                return AgentsIDs.CardAccepted(CardID);
            if (PriceCategoriesIDs != null && PriceCategoriesIDs.Count > 0)
                return PriceCategoriesIDs.CardAccepted(CardID);
            return true;

        }

        #endregion


    }
}
