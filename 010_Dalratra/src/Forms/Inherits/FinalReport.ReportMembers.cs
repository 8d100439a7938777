// FinalReport members the reports read under other names and that build on its other members, so they stand apart from
// FinalReport.Members.cs (in the build alone): InventoryCheckListXtra's pnlFields (the fields panel), TrialBalanceXtr's
// GroupOptions (the totals row's options, GeneralJournal's GridTotals).
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Forms.Reports;

namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport
    {
        /// <summary>The panel holding the field choices (ChkFields): FieldsTab.</summary>
        internal XtrAnderControl pnlFields { get { return FieldsTab; } }

        /// <summary>The totals row of the details grid: GridTotals.</summary>
        internal GridTotalsClass GroupOptions { get { return GridTotals; } }
    }
}
