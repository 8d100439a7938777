using System.Collections.Generic;
using TenTec.Windows.iGridLib;


namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class OfferInfo
    {
        /// <summary>
        /// صفوف الفاتورة في العرض
        /// </summary>
        public List<iGRow> BillRows;
        /// <summary>
        /// صفوف بنود العرض
        /// </summary>
        public List<iGRow> OfferRows;

        /// <summary>
        /// Both lists start null; callers must create them before adding rows.
        /// </summary>
        public OfferInfo()
        {
            BillRows = null;
            OfferRows = null;

        }


    }
}
