// Missing enum of 010 (declared nowhere in the tree): the kind of value a search box accepts (XtrSearchData.ValidType, which
// CurrencyExchangeReport's designer sets); the member used.
namespace Dalratra.Classes
{
    public enum DbDataType
    {
        VarcharType,
    }
}
