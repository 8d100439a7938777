// The table and column names that DatabaseValues.CardBalanceAndSources.cs puts into its statements (`Tables.Groups.Cards.NAME`,
// `Tables.Groups.CardsView.SHOWACCOUNTSBALANCE`, ...). `Tables` and `Tables.Groups` are namespaces, as
// `Tables.Groups.Groups.NAME` shows; a value that the code does not show is the member's own name.
namespace Dalratra.Classes.Tables.Groups
{
    public static class Cards
    {
        public const string NAME = "NAME";
    }

    public static class CardsView
    {
        public const string SHOWACCOUNTSBALANCE = "SHOWACCOUNTSBALANCE";
        public const string SHOWCLOSINGACCOUNTBALANCE = "SHOWCLOSINGACCOUNTBALANCE";
        public const string SHOWCOSTCENTERSBALANCE = "SHOWCOSTCENTERSBALANCE";
        public const string SHOWPROJECTSBALANCE = "SHOWPROJECTSBALANCE";
        public const string SHOWBRANCHESBALANCE = "SHOWBRANCHESBALANCE";
        public const string SHOWCREDITCARDSBALANCE = "SHOWCREDITCARDSBALANCE";
        public const string SHOWCURRENCYBALANCE = "SHOWCURRENCYBALANCE";
        public const string SHOWITEMSBALANCE = "SHOWITEMSBALANCE";
        public const string SHOWSTORESBALANCE = "SHOWSTORESBALANCE";
    }

    public static class Groups
    {
        public const string NAME = "NAME";
    }

    public static class GroupsView
    {
        public const string SHOWACCOUNTSBALANCE = "SHOWACCOUNTSBALANCE";
        public const string SHOWITEMSGROUPSBALANCE = "SHOWITEMSGROUPSBALANCE";
    }
}

namespace Dalratra.Classes.Tables.Accounts
{
    public static class Cards
    {
        public const string NAME = "NAME";
    }

    public static class CardsView
    {
        public const string SHOWACCOUNTSBALANCE = "SHOWACCOUNTSBALANCE";
    }
}

namespace Dalratra.Classes.Tables.Currency
{
    public static class CURRENCYPARTS
    {
        public const string FINALPRICE = "FINALPRICE";
    }
}

namespace Dalratra.Classes.Tables
{
    public static class GeneralProperties
    {
        public const string AcDependonInAcc = "AcDependonInAcc";
    }

    public static class MainAccounts
    {
        public const string AcSequance = "AcSequance";
    }
}
