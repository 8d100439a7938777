using System.Windows.Forms;

namespace Dalratra.Forms.Inherits
{
    /// <summary>
    /// The kind name under which a form control's values are saved and loaded: search box,
    /// check list, data combo or explorer list; null for any other control.
    /// </summary>
    public static class XtrInterface
    {
        public static string GetControlType(Control c)
        {
            if (c is Dalratra.Controls.EnterDataXtra.XtrSearchData) return "Xtra Combo Search";
            if (c is Dalratra.Controls.Explorer.StyledCheckBoxes) return "Xtra Check List";
            if (c is Dalratra.Controls.EnterData.EnterComboData) return "Xtra Combo Data";
            if (c is Dalratra.Controls.ViewData.ObdavoReportGrid) return "Xtra Explorer List";
            return null;
        }
    }
}
