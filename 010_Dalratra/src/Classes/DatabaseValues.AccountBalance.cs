// Member of 010's DatabaseValues that RestaurantTools (the cash close) calls and no piece declares: the three-argument AccountBalance.
namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        /// <summary>
        /// An account's balance in a currency at a rate over all dates: the five-argument form with no dates, as
        /// AccountBalance(account, posted) calls it (DataBaseValues.AccountAndBillValues.cs).
        /// </summary>
        public static double AccountBalance(string ACID, string CRID, double Rate)
        {
            return AccountBalance(ACID, CRID, Rate, 0, 0);
        }
    }
}
