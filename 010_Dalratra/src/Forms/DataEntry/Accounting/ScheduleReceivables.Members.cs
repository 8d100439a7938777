// ScheduleReceivables.CodeVoucherGroup: the voucher group DatabaseVoids.BarcodesAndOpeners opens the card with (beside KeysToSave's
// CodeVoucherGroup), as FrmNotePapre and SingleNotePaper declare theirs.
namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class ScheduleReceivables
    {
        public string CodeVoucherGroup = "";
    }
}
