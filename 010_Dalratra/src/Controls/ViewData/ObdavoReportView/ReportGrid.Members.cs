// Members of ReportGrid (Controls/ViewData/ObdavoReportView) that FinalReport and FrmReportBuilder use and no piece declares.
using System;

namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public partial class ReportGrid
    {
        /// <summary>Whether the report groups its rows by itself (FrmReportBuilder hands its own flag on); kept with the grid.</summary>
        public bool AutoPrepareGroups { get; set; }

        /// <summary>Raised when the grid's rows are cleared for new data (FinalReport clears its temporary values on it).</summary>
        public event EventHandler RefereshCurrent;

        /// <summary>Raised when the rows' style is loaded (FinalReport numbers the rows on it); nothing shows when the grid loads a
        /// row style, so nothing raises it.</summary>
        public event EventHandler RowStyleLoaded;

        /// <summary>Removes the rows before a report runs again (FinalReport clears the header rows the same way).</summary>
        public void Clear()
        {
            Rows.Clear();
            if (RefereshCurrent != null) RefereshCurrent(this, EventArgs.Empty);
        }
    }
}
