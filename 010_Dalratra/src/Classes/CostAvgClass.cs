/*
 * Tracks stock lots as quantity and unit price pairs and prices them. AddPrice appends lots in
 * arrival order, GetTotal and GetAvrg read the list without changing it, and GetQty consumes lots
 * from the front, first in first out. Both pricing methods hand a total cost and a quantity to
 * Functions.Ratio.
 */
namespace Dalratra.Classes
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class CostAvgClass
    {
        /// <summary>
        /// Each entry holds the quantity in Value1 and the unit price in Value2.
        /// </summary>
        public List<TowDoubleValues> Items;

        public CostAvgClass()
        {
            this.Items = new List<TowDoubleValues>();
        }

        public void AddPrice(double Qty, double Price)
        {
            this.Items.Add(new TowDoubleValues(Qty, Price));
        }

        public double GetAvrg()
        {
            // The average is weighted by quantity. For example, lots 5 at 2 and 10 at 3 total 15
            // and 40, so the result is Ratio(40, 15).
            TowDoubleValues total = this.GetTotal();
            return Functions.Ratio(total.Value2, total.Value1);
        }

        public TowDoubleValues GetTotal()
        {
            // Value1 sums the quantities and Value2 sums quantity times price.
            TowDoubleValues values = new TowDoubleValues(0.0, 0.0);
            for (int i = 0; i < this.Items.Count; i++)
            {
                values.Value1 += this.Items[i].Value1;
                values.Value2 += this.Items[i].Value1 * this.Items[i].Value2;
            }
            return values;
        }

        public double GetQty(double Qty)
        {
            TowDoubleValues values = new TowDoubleValues(0.0, 0.0);
            // Qty of zero or less consumes nothing.
            while (this.Items.Count > 0 && (values.Value1 < Qty))
            {
                // A lot that would overshoot is split. Trace lots 5 at 2 and 10 at 3 with
                // GetQty(8): the first lot is taken whole (5, 10), then 3 of the second (8, 19),
                // and 7 at 3 stays.
                if ((this.Items[0].Value1 + values.Value1) > Qty)
                {
                    values.Value2 += (Qty - values.Value1) * this.Items[0].Value2;
                    // The entry is replaced rather than edited in place.
                    this.Items[0] = new TowDoubleValues(this.Items[0].Value1 - (Qty - values.Value1), this.Items[0].Value2);
                    values.Value1 += Qty - values.Value1;
                }
                else
                {
                    values.Value1 += this.Items[0].Value1;
                    values.Value2 += this.Items[0].Value1 * this.Items[0].Value2;
                    this.Items.RemoveAt(0);
                }
            }
            // The divisor always equals Qty, so if the lots run out, the missing quantity counts
            // at zero cost.
            return Functions.Ratio(values.Value2, values.Value1 + (Qty - values.Value1));
        }
    }
}
