// RestaurantTools numbers the bond entries it writes with GetString.GetBondCode(table), one past the
// highest code of that table (as it numbers their IDs with max(ID) + 1). The code column is named as the callers name the
// value (Code); the code does not show the stored name.
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public static class GetString
    {
        public static int GetBondCode(string Table)
        {
            return (int)Functions.GetNumber("SELECT ISNULL(MAX(Code), 0) + 1 FROM " + Table, DataAccessingType.Scalar);
        }
    }
}
