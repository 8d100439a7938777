/*
 * Holds tax settings for one card (whether item tax, bill tax and condition checks apply, a bill
 * tax ratio, and the card's ID and name), either as defaults or as read from a TBReader row.
 */
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class TaxSingleClass
    {
        public bool ItemsTax;
        public bool BillTax;
        public bool CheckConditions;
        public double BillTaxRatio;
        public string CardID;
        public string CardName;
        public TaxSingleClass()
        {
            ItemsTax = true;
            BillTax = true;
            CheckConditions = true;
            BillTaxRatio = 0;
            CardID = "";
            CardName = "";
        }
        /// <summary>
        /// Sets the same defaults as the parameterless constructor, then overwrites each field from
        /// a column whose name is looked up through StringTable.GetString2.
        /// </summary>
        public TaxSingleClass(TBReader Rd)
        {
            ItemsTax = true;
            BillTax = true;
            CheckConditions = true;
            BillTaxRatio = 0;
            CardID = "";
            CardName = "";
            CardName = Rd.GetString(global::StringTable.StringTable.GetString2(7012));
            // The card ID goes through TextHelper.ToUpperText with TextHelper.ToUpper before it is
            // stored.
            CardID = TextHelper.ToUpperText(Rd.GetString(global::StringTable.StringTable.GetString2(6330)), TextHelper.ToUpper);
            ItemsTax = Rd.GetBoolean(global::StringTable.StringTable.GetString2(827038));
            BillTax = Rd.GetBoolean(global::StringTable.StringTable.GetString2(827070));
            BillTaxRatio = Rd.GetDouble(global::StringTable.StringTable.GetString2(1118610));
            CheckConditions = Rd.GetBoolean(global::StringTable.StringTable.GetString2(827100));
        }
    }
}
