// The table and column names that WithdrawalBond builds its queries and keys with. The code does not show their values, so each holds its own name.
namespace Dalratra.Forms.DataEntry.SP.Education
{
    public static class Entry
    {
        public const string CdrCrdDelivery = "CdrCrdDelivery";
        public const string CrdAccounts = "CrdAccounts";
        public const string DeliveryCostCenter = "DeliveryCostCenter";
        public const string ExtraBond = "ExtraBond";
        public const string IDEntry = "IDEntry";
        public const string MoveHeader_DelevryNbr = "MoveHeader_DelevryNbr";
        public const string NewDatyPosted = "NewDatyPosted";
        public const string NormalAccounts_AccountNmb = "NormalAccounts_AccountNmb";
        public const string NormalAccounts_CostCenter = "NormalAccounts_CostCenter";
    }
}
