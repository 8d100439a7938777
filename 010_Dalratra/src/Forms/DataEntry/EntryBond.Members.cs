// Members of the bond entry form (Forms/DataEntry/EntryBond.cs) that the reports call and no piece declares: SalariesReport
// calls ColTPVisible(false) once it has filled the entry's rows.
namespace Dalratra.Forms.DataEntry
{
    public partial class EntryBond
    {
        // Nothing in the tree shows which column "TP" is (no grid key or field of that name), so it does nothing.
        public void ColTPVisible(bool visible)
        {
        }
    }
}
