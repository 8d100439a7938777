// The side of a closing-account report row.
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
