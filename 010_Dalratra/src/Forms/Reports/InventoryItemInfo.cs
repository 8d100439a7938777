/*
 * Holds an inventory item's balance and unit factor; IBalance multiplies them.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Dalratra.Forms.Reports {
    /// <summary>
    /// Inventory item balance and unit factor
    /// </summary>
    public struct InventoryItemInfo {
        public double Balance;
        public double Factor;
        /// <summary>
        /// For example, a balance of 3 with factor 12 gives 36.
        /// </summary>
        public double IBalance { get { return Balance * Factor; } }
        public InventoryItemInfo(double _balance, double _factor) { Factor = _factor;  Balance = _balance; }
    }
}
