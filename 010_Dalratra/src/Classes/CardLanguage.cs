// CardLanguage.ConnAnd: the connector DataEntryNumberMethods puts between the conditions it adds to a card's where clause
// (WhereCondition + ConnAnd + field + "='" + value ...). Declared nowhere in the tree.
namespace Dalratra.Classes
{
    public static class CardLanguage
    {
        public const string ConnAnd = " AND ";
    }
}
