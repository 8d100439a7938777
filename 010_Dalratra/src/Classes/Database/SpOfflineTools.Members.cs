// Members of SpOfflineTools (Classes/Database/SpOfflineTools.cs) that AllowSpecialOfflineCommand compares an item's lowered name
// with and nothing declares: the names of the cost-centre, project and branch items. The code does not show them, so each
// holds its own name.
namespace Dalratra.Classes.Database
{
    public partial class SpOfflineTools
    {
        private const string strCostCenter = "strCostCenter";
        private const string strProject = "strProject";
        private const string strBranch = "strBranch";
    }
}
