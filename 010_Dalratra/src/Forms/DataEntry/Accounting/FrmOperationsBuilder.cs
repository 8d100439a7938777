// FrmOperationsBuilder: the voucher entry form that DatabaseVoids.RunCommand opens for "trVoucherEntry" (ShowMe(key)).
// Its fields and table are not in the tree, so it stands in its plainest working form: FormDataEntryDalratra's data-entry
// window under its own name.
namespace Dalratra.Forms.DataEntry.Accounting
{
    public class FrmOperationsBuilder : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public FrmOperationsBuilder()
        {
            Name = "FrmOperationsBuilder";
            Text = "FrmOperationsBuilder";
        }
    }
}
