// ObdavoRibbonForm.ShowTip(control, text, icon): the tip with an icon that FormDataEntry shows beside a field that fails its check (FormDataEntry.ValidationAndBrowsing.cs);
// Id: the identifier a form's designer gives it (FrmReportBuilder).
using System.Windows.Forms;

namespace Dalratra.Controls.Forms
{
    public partial class ObdavoRibbonForm
    {
        /// <summary>The identifier the form's designer gives it (FrmReportBuilder).</summary>
        public string Id { get; set; }

        /// <summary>The title key the form's designer gives it (POSRestaurantDesign: its full class name); nothing reads it.</summary>
        public string Title { get; set; }

        public void ShowTip(Control Cr, string Stmnt, ToolTipIcon Icon)
        {
            ToolTip tip = new ToolTip();
            tip.ToolTipIcon = Icon;
            // Three seconds, as ObdavoForm.ShowTip shows its tips.
            tip.Show(Stmnt, Cr, 3000);
        }
    }
}
