// FrmPOS7: what its constructor sets under a name that no piece, designer or base form declares.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmPOS7
    {
        // The constructor turns off InPeriod.AllowCheck; nothing at its call site shows which control InPeriod is, so it is a
        // holder of that flag on no form, which nothing reads.
        private readonly PeriodCheckHolder InPeriod = new PeriodCheckHolder();

        private sealed class PeriodCheckHolder
        {
            public bool AllowCheck { get; set; }
        }
    }
}
