/*
 * A report-preview options panel: its designer half lays out head (1–6) and row-limit (25–300)
 * spin boxes plus preview, hide, export and zoom controls, while MyView only stores a report view.
 */
using System.Windows.Forms;
using Dalratra.Controls.ViewData;

namespace Dalratra.Controls.Report.ReportOptions
{
    public partial class PreviewOptions : UserControl
	{
		private ObdavoPrintReportView gridReport;

		public PreviewOptions()
		{
			components = null;

			// Set before InitializeComponent, which assigns a Transparent BackColor.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);	
            InitializeComponent();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}


		public ObdavoPrintReportView MyView
		{
			get
			{
				return gridReport;
			}
			set
			{
				gridReport = value;
			}
		}
	}
}
