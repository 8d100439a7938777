/*
 * Carries public flags and amounts, all set to false or zero by both constructors, on top of a
 * TBReader that one constructor builds from a given DataTable.
 */
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class PaymentDetailsBox : TBReader
    {
        public bool ChangeAccepted;
        public bool DiscountChanged;
        public double TaxRatio;
        public double NewNetBalance;
        public double NewDiscount;
        public double NewNetTotal;
        public double NewTax;
        public double NewViewDiscount;

        /// <summary>
        /// Passes the table to the base constructor before resetting the fields.
        /// </summary>
        public PaymentDetailsBox(DataTable Dt)
            : base(Dt)
        {
            ChangeAccepted = false;
            DiscountChanged = false;
            TaxRatio = 0;
            NewNetBalance = 0;
            NewDiscount = 0;
            NewNetTotal = 0;
            NewTax = 0;
            NewViewDiscount = 0;
        }

        /// <summary>
        /// Uses the base's parameterless constructor, then applies the same field resets as the
        /// table-based constructor.
        /// </summary>
        public PaymentDetailsBox()
        {
            ChangeAccepted = false;
            DiscountChanged = false;
            TaxRatio = 0;
            NewNetBalance = 0;
            NewDiscount = 0;
            NewNetTotal = 0;
            NewTax = 0;
            NewViewDiscount = 0;
        }
    }
}
