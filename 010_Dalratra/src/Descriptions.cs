// Descriptions: names the reports pass to the grid menu and to DatabaseVoids.RunCommand (CardsBalances: the agents menu's
// caption and the command that sends the report). Their values are not in the tree, so each holds its own name.
namespace Dalratra
{
    internal static partial class Descriptions
    {
        /// <summary>Caption of the agents menu CardsBalances adds to its grid.</summary>
        public const string Excel = "Excel";

        /// <summary>The command CardsBalances runs to send the report to the selected row's agent.</summary>
        public const string ReportSent = "ReportSent";
    }
}
