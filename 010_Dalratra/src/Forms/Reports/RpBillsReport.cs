/*
 * Declares the filter controls of a bills report form built on FinalReport, as ObdavoLabel and
 * XtrSearchData pairs, along with two lists and the release of the component container.
 */
namespace Dalratra.Forms.Reports
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.Ribbon;
    using Dalratra.Forms.Inherits;

    public partial class RpBillsReport : FinalReport
    {
        /// <summary>
        /// Holds the form's non-visual components and is released in Dispose only when disposing is
        /// true.
        /// </summary>
        private IContainer components;
        private ObdavoLabel ObdavoLabel49;
        private XtrSearchData XtrSearchData22;
        private ObdavoLabel ObdavoLabel47;
        private XtrSearchData agentsGroupFilter;
        private ObdavoLabel ObdavoLabel53;
        private XtrSearchData storeFilter;
        private ObdavoLabel ObdavoLabel51;
        private XtrSearchData groupFilter;
        private ObdavoLabel branchLabel;
        private XtrSearchData branchFilter;
        private ObdavoLabel projectLabel;
        private XtrSearchData projectFilter;
        private ObdavoLabel costCenterLabel;
        private XtrSearchData costCenterFilter;
        private ObdavoLabel nameLabel;
        private XtrSearchData codeFilter;
        private ObdavoLabel ObdavoLabel63;
        private XtrSearchData nameFilter;

        /// <summary>
        /// Both lists start empty instead of null, so code adding to them needs no null check.
        /// </summary>
        private List<string> addedFieldNames = new List<string>();
        private List<StringAndInt> fieldSpecs = new List<StringAndInt>();

        protected override void Dispose(bool disposing)
        {
            // The null check covers a container that was never created, and a finalizer call with
            // disposing false leaves managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so that FinalReport can release its own resources.
            base.Dispose(disposing);
        }
    }
}
