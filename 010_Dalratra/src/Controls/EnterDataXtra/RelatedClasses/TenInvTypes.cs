// The shared grid cell styles XtrGridTools.ShowGridData puts on balance rows; each style is named back colour _ fore colour (a
// row "shaded silver" takes silver_WhiteStyle, a greyed cell lightGray_WhiteStyle).
using System.Drawing;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static class TenInvTypes
    {
        public static readonly iGCellStyle lightGray_WhiteStyle = new iGCellStyle { BackColor = Color.LightGray, ForeColor = Color.White };
        public static readonly iGCellStyle silver_WhiteStyle = new iGCellStyle { BackColor = Color.Silver, ForeColor = Color.White };
    }
}
