// Members of the report grid (Controls/ViewData/ObdavoReportGrid.cs) that the report forms call and that build on its other
// members, so they stand apart from ObdavoReportGrid.Members.cs (in the build alone): POSReports adds columns with their
// visibility, CardsBalances adds a menu item with a picture.
using System.Drawing;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.ViewData
{
    public partial class ObdavoReportGrid
    {
        /// <summary>A column as AddCol(key, text, width) adds it, shown or hidden (POSReports hides the key columns it reads).</summary>
        public iGCol AddCol(string CKey, string Txt, int Wd, bool Visible)
        {
            iGCol result = AddCol(CKey, Txt, Wd);
            result.Visible = Visible;
            return result;
        }

        /// <summary>A menu item of the details grid named and captioned by BName (a term, as AddMenu(name, text) takes it), with its picture.</summary>
        public System.Windows.Forms.Control AddMenu(string BName, Image Icn)
        {
            return Details.AddMenuItem(BName, BName, Icn, true);
        }
    }
}
