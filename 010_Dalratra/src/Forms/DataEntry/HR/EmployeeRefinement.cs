// EmployeeRefinement: the employees' refinement report that DatabaseVoids.RunCommand (ShowMe(key)) and
// FormsTools (GetReport, GetCustomSource) open; RefinementCards is the refinement card, a data-entry form, not this report.
// Its columns and query are not in the tree, so it stands in its plainest working form: FinalReport's report window under
// its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public class EmployeeRefinement : Dalratra.Forms.Inherits.FinalReport
    {
        public EmployeeRefinement()
        {
            Name = "EmployeeRefinement";
            Text = "EmployeeRefinement";
        }
    }
}
