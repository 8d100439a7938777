// Members of the report base form FrmMainReport (Forms/Inherits/FrmMainReport.cs) that its report forms ask for:
// TotalsReportNew subscribes to ShowMoreOptions.
using System;

namespace Dalratra.Forms.Inherits
{
    public partial class FrmMainReport
    {
        // Nothing in FrmMainReport shows when the "more options" part is shown, so nothing raises it yet.
        public event EventHandler ShowMoreOptions;
    }
}
