// Members of the report grid (Controls/ViewData/ObdavoReportGrid.cs) that the report forms ask for: GeneralLadgerXtr
// sets ShowBalance from its balance-column choice.
namespace Dalratra.Controls.ViewData
{
    public partial class ObdavoReportGrid
    {
        /// <summary>Whether the report shows its balance column; the grid keeps the report's choice.</summary>
        public bool ShowBalance { get; set; }
    }
}
