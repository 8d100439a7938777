// The column names and SQL words that DailyActivity builds its filter with (`using S =
// Xtra.Strings.DatabasePublicStrings`). The code does not show their values, so each holds its own name.
namespace Xtra.Strings
{
    public static class DatabasePublicStrings
    {
        public const string AccountId = "AccountId";
        public const string GetVoucherSecurityLevel = "GetVoucherSecurityLevel";
        public const string GetVoucherStatus = "GetVoucherStatus";
        public const string LocalSource = "LocalSource";
        public const string Posted = "Posted";
        public const string SL = "SL";
        public const string TheDate = "TheDate";
        public const string UserId = "UserId";
        public const string VoucherNumber = "VoucherNumber";
        public const string and = "and";
        public const string comma = "comma";
    }
}
