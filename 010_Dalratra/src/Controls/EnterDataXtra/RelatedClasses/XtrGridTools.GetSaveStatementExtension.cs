/*
 * Offers a shorter extension overload for building a grid row's save statement by delegating to
 * the fuller overload.
 */
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        public static string GetSaveStatement(this XtrEnterDataGrid Cr, int Rw, string ByGuide, string RKey, bool WithExtrasValues)
        {
            // Supplies null and false for the fuller overload's last two parameters.
            return GetSaveStatement(Cr, Rw, ByGuide, RKey, WithExtrasValues, null, false);
        }
}
}
