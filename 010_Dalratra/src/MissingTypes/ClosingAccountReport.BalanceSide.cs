// Missing nested enum of 010 (declared nowhere in the tree), written from its call sites: the side of a closing-account report row.
namespace Dalratra.Forms.Reports
{
    public partial class ClosingAccountReport
    {
        public enum BalanceSide
        {
            None,
            Undefined,
            Debit,
            Credit,
            ActiveRow,
            PassiveRow,
            MakeDebitToCreditOutComes,
        }
    }
}
