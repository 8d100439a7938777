namespace Dalratra.Forms.Tools
{
    using Dalratra.Classes;
    using Dalratra.Forms;
    using Dalratra.Forms.InheritsXtra;
    using System.Windows.Forms;
    using Dalratra.Forms.Reports;
    using Dalratra.Controls.Forms;
    using TenTec.Windows.iGridLib;
    using Dalratra.Controls.XtraControls.XtrGrid;
    using Dalratra.Controls.Explorer;
    using Dalratra.Controls.Ribbon;
}
