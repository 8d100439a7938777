// FrmPOS9 names a card type (its search boxes' word and its found-values key) and ends its item query with OrderByLimit1.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class DataBase
    {
        public const string OrderByLimit1 = " Order By 1";

        public static string CardTypeName(ICardType type) { return type.ToString(); }
    }
}
