// FrmTouchPOS.PaymentsAndRefunds takes DataGenerator.GetNextBondNo() as the No_ of the BondEntry rows it inserts.
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    internal static class DataGenerator
    {
        // The next bond number: one past the highest No_ in BondEntry.
        public static long GetNextBondNo()
        {
            return (long)Functions.GetNumber("Select Max(No_) From BondEntry", DataAccessingType.ExecuteReader) + 1;
        }
    }
}
