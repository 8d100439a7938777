// The kind of value a search box accepts (XtrSearchData.ValidType, which CurrencyExchangeReport's designer sets); the member
// used.
namespace Dalratra.Classes
{
    public enum DbDataType
    {
        VarcharType,
    }
}
