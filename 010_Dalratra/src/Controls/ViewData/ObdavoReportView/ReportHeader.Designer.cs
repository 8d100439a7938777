namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public class ReportHeader : InheritsReportGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool AutoPrepareGroups { get; set; }

        public ReportHeader()
        {
            this.Header.Visible = false;
            this.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.System;
            this.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;

            this.Load += new System.EventHandler(this.ReportHeader_Load);
        }

        private void ReportHeader_Load(object c, System.EventArgs e)
        {
        }
    }

}
namespace Dalratra.Controls.ViewData
{
    public class BackGroundControl : System.Windows.Forms.Panel
    {
        public BackGroundControl()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor,true);
            this.BackColor=System.Drawing.Color.Transparent; 
        }
    }
}
