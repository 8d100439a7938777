// The help texts and choice captions of CardsActivitySummary's condition boxes (ReportsMessages.X).
// The texts are not in the tree, so each holds its own name.
namespace Dalratra.Forms.Reports
{
    public static class ReportsMessages
    {
        public const string Account = "Account";
        public const string AccusationType = "AccusationType";
        public const string AllOfIt = "AllOfIt";
        public const string Benefits = "Benefits";
        public const string CostCenter = "CostCenter";
        public const string Costs = "Costs";
        public const string Debits = "Debits";
        public const string Projects = "Projects";
        public const string TBranch = "TBranch";
        public const string ValuesCategory = "ValuesCategory";
    }
}
