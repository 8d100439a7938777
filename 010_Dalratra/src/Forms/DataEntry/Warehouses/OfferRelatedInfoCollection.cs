/*
 * Holds offer entries as a list of OfferRelatedInfo structs and adds lookup by card ID and type.
 * Both AddItem overloads normalize the card ID, and both FindIndex overloads normalize the search
 * ID, so stored and searched IDs are compared in the same form. Indexing and enumeration hand out
 * struct copies, but each copy shares the entry's booked-rows list.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class OfferRelatedInfoCollection : List<OfferRelatedInfo>
    {
        public void AddItem(string _cardID, ICardType _cardType, Int32 _unit, Double _totalValue, double _quantity)
        {
            // _cardID must not be null, since Normalize is called on it. This form uses
            // ExtraQuantityRule.All, no source row or offer, and price 0, and Gifts stays 0 from
            // the constructor.
            OfferRelatedInfo U = new OfferRelatedInfo(ExtraQuantityRule.All, null, null, _cardID.Normalize(), _cardType, _unit,
                _totalValue, _quantity, 0);
            this.Add(U);
        }
        public void AddItem(BillRowinfo? _rwInf, DefinedOffer _byOffer, String _cardID, ICardType _cardType,
            Int32 _unit, Double _totalValue, Double _quantity, Double _gifts, ExtraQuantityRule _extraQuantityRule,
            Double _priceValue)
        {
            OfferRelatedInfo U = new OfferRelatedInfo(_extraQuantityRule, _rwInf, _byOffer, _cardID.Normalize(), _cardType, _unit,
                _totalValue, _quantity, _priceValue);
            // Gifts is set on the local copy before Add, so the stored copy carries the value.
            U.Gifts = _gifts;
            this.Add(U);
        }

        /// <summary>
        /// اختبار وجود بطاقة في المجموعة
        /// </summary>
        /// <param name="_cid"></param>
        /// <param name="_tp"></param>
        /// <returns></returns>
        public bool CardExists(string _cid, ICardType _tp)
        {
            return FindIndex(_cid, _tp) > -1;
        }
        public int FindIndex(string _cid, ICardType _tp)
        {
            // Returns the first entry matching both ID and type, or -1.
            _cid = _cid.Normalize();
            for (int i = 0; i < this.Count; i++)
            {
                if (_cid.IsEqualString(this[i].CardID) && this[i].CardType == _tp)
                    return i;
            }
            return -1;
        }
        public List<OfferRelatedInfo> GetTypeList(ICardType Tp)
        {
            // The returned list holds copies, and its indexes do not match this collection's.
            List<OfferRelatedInfo> Out = new List<OfferRelatedInfo>();
            foreach (OfferRelatedInfo I in this)
            {
                if (I.CardType == Tp)
                    Out.Add(I);
            }
            return Out;
        }
        public int FindIndex(String _cid)
        {
            // The type is ignored, so the first entry with the ID wins whatever its type.
            _cid = _cid.Normalize();
            for (int i = 0; i < this.Count; i++)
            {
                if (_cid.IsEqualString(this[i].CardID))
                    return i;
            }
            return -1;

        }
        public OfferRelatedInfoCollection Clone()
        {
            // Shallow copy: each entry is copied by value, but it still shares its booked-rows
            // list and ByOffer reference with the original.
            OfferRelatedInfoCollection Out = new OfferRelatedInfoCollection();
            foreach (OfferRelatedInfo OINF in this)
                Out.Add(OINF);
            return Out;
        }
    }
}
