// FinalReport members its pieces and the reports built on it call and no piece declares: the names the reports read its
// controls by, the obfuscated names of the ribbon, the template combo and the cached access level (kept at their call
// sites), and the few methods the pieces call.
using System;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;

namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport
    {
        /// <summary>The currency box (CurrencySearch2), as the reports read it.</summary>
        internal XtrSearchData CurrencyOption { get { return CurrencySearch2; } }

        /// <summary>The exchange-rate box (AmountField), as the reports read it.</summary>
        internal XtrDataNumber ExchangeRateOption { get { return AmountField; } }

        /// <summary>The start date (FromDate2), as the reports read it.</summary>
        internal XtrDataDate DateSource { get { return FromDate2; } }

        /// <summary>The end date (ClosingDate), as the reports read it.</summary>
        internal XtrDataDate AltDateHolder { get { return ClosingDate; } }

        /// <summary>The report's choices (CheckBoxes), as the reports read them.</summary>
        internal StyledCheckBoxes ChoiceAdder { get { return CheckBoxes; } }

        /// <summary>The print view (PrintView), as the heading and export code reads it.</summary>
        internal ObdavoPrintReportView Tv { get { return PrintView; } }

        /// <summary>The report grid (ReportGrid), as the heading, menu and export code reads it.</summary>
        internal ObdavoReportGrid ReportGrid2 { get { return ReportGrid; } }

        // The access level read once from the database (AccessLevel caches it here).
        private int cachedAccessLevel;

        // Adds the page calculation lines to the print headings; the print view is the sender.
        private EventHandler ShowPageCalcs = delegate { };

        /// <summary>Whether the report options and manual buttons show.</summary>
        public bool ShowReportButtons = true;

        private void OnZoomChanged(object c, EventArgs e)
        {
            // The percent is divided as a decimal before conversion, so 125 gives a zoom of 1.25.
            PrintView.Zoom = (double)(EndNumeric.Value / 100m);
        }

        // A previous-year choice was toggled: the report is run again with the years now checked.
        private void OnPreviousYearChecked()
        {
            RunReport();
        }

        private void DisableRows(bool disable)
        {
            ReportGrid.Enabled = !disable;
        }

        // Nothing at its call site tells what a change of the criteria combo does; it does nothing.
        private void ChangeCriteriaClicked(object c, EventArgs e)
        {
        }

        // Nothing at its call site tells what it triggers after a field box follows its column; it does nothing.
        private void TriggregeVisiblMethod()
        {
        }

        // Nothing at its call sites tells how the footer follows the column order; it does nothing.
        private void ResetFooterTree()
        {
        }

        // Nothing at its call site tells what the step number marks once the export is written; it does nothing.
        private void CompleteWork(int step)
        {
        }
    }
}
