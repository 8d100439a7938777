using System;
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// يستخدم لتخزين المعلومات الخاصة بالمواد التي يعطى عليها عرض مثل عرض حسم
    /// </summary>
    public struct OfferRelatedInfo
    {
        /// <summary>
        /// القاعدة الإضافية للكمية
        /// </summary>
        public ExtraQuantityRule ExtraQuantityRule;
        /// <summary>
        /// رقم
        /// </summary>
        public string CardID;
        /// <summary>
        /// رقم الوحدة
        /// </summary>
        public Int32 Unit;
        public BillRowinfo? SourceRow;
        /// <summary>
        /// نوع البطاقة
        /// </summary>
        public ICardType CardType;

        public Double Gifts;
        /// <summary>
        /// الكمية الإجمالية التي يعطى على أساسها العرض، 
        /// والتي يتم طرحها من كمية المادة المباعة ليتم أخذ عرض عليها
        /// </summary>
        public Double TotalValue;
        public Double PriceValue;
        public DefinedOffer ByOffer;
        /// <summary>
        /// الكميات المحجوزة للعرض من الكميات الإجمالية للمادة
        /// </summary>
        List<IntAndDouble> BookedRows;
        Double _Quantity;
        Double UnitV;
        public Double BookedQuantity
        {
            get
            {
                Double BQ = 0;
                foreach (IntAndDouble Short in BookedRows)
                    BQ += Short.Value;
                return BQ;
            }
        }
        public void ClearBooked()
        {
            if (BookedRows != null)
                BookedRows.Clear();
        }
        public Double Quantity
        {
            get
            {
                // Unbooked part of the offered amount, e.g. 10 minus bookings of 3 and 4 leaves 3.
                // BookQuantity does not cap, so BookFromQuantity is what keeps this from going
                // negative.
                return (_Quantity - this.BookedQuantity);
            }

        }
        public Double UnitFactor
        {
            get
            {
                // 0 stands for "not loaded yet". Units 0 and 1 count as factor 1 without a
                // database lookup.
                if (this.UnitV == 0)
                {
                    if (Unit > 1)
                        UnitV = DatabaseValues.ItemUnitVactor(CardID, (byte)Unit);
                    else
                        UnitV = 1;
                }
                return UnitV;
            }
        }
        /// <summary>
        /// كمية العرض
        /// </summary>
        public Double OfferQuantity
        {
            // Full amount in base units, with no bookings subtracted.
            get { return _Quantity; }
        }

        public void ResitCalculatedValues()
        {
            // Unlike ClearBooked, this has no null check and needs a constructed instance.
            BookedRows.Clear();
        }

        public void BookQuantity(int RowIndex, Double Quantity)
        {
            BookedRows.Add(new IntAndDouble(RowIndex, Quantity));
        }
        #region المنشئ
        public OfferRelatedInfo(ExtraQuantityRule _extraQuantityRule, BillRowinfo? _sourceRow, DefinedOffer _byOffer,
            String _cardID, ICardType _cardType, int _unt, double _totalValue, double _quantity, double _priceValue)
        {
            UnitV = DatabaseValues.ItemUnitVactor(_cardID, (byte)_unt);
            SourceRow = _sourceRow;
            // Stored in base units: 2 of a unit with factor 12 gives 24.
            _Quantity = _quantity * UnitV;
            this.CardID = _cardID;
            this.Unit = _unt;
            this.CardType = _cardType;
            this.TotalValue = _totalValue;
            this.Gifts = 0;
            this.ByOffer = _byOffer;
            this.ExtraQuantityRule = _extraQuantityRule;
            BookedRows = new List<IntAndDouble>();
            PriceValue = _priceValue;
        }
        #endregion

    }
}
