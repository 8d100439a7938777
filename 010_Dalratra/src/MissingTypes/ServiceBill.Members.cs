// ServiceBill.CodeVoucherGroup: the voucher group DatabaseVoids.10 opens the bill with (beside KeysToSave's
// CodeVoucherGroup), as FrmNotePapre and SingleNotePaper declare theirs.
namespace Dalratra.Forms.DataEntry.Service
{
    public partial class ServiceBill
    {
        public string CodeVoucherGroup = "";
    }
}
