// The report grids' shared cell style for group (parent) rows; CardsBalances and ProfitabilityOfBillsItems give it to the
// expandable rows that hold their detail rows.
using System.Drawing;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    internal static class ReportStyles
    {
        /// <summary>A group row's style: its text in bold, so it stands apart from the detail rows under it.</summary>
        public static readonly iGCellStyle GroupRowStyle = new iGCellStyle { Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
    }
}
