namespace Dalratra.Forms.Reports
{
    public static class DLinqResource
    {
        public const string CBranchCode = "CBranchCode";
        public const string CProjectCode = "CProjectCode";
        public const string CCostCenter = "CCostCenter";
        public const string CGroupKind = "CGroupKind";
        public const string flexnumber = "flexnumber";
        public const string CExchangeRate = "CExchangeRate";
        public const string CDollarPrice = "CDollarPrice";
        public const string CExchangeRateC = "CExchangeRateC";
        public const string CDollarPriceC = "CDollarPriceC";
        public const string CJournal8 = "CJournal8";
        public const string COperationTypeCode = "COperationTypeCode";
    }
}
