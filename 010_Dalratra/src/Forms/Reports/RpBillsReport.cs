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
        private IContainer components;
        private ObdavoLabel criteriaLabel1;
        private XtrSearchData criteriaSearch1;
        private ObdavoLabel criteriaLabel2;
        private XtrSearchData agentsGroupFilter;
        private ObdavoLabel criteriaLabel3;
        private XtrSearchData storeFilter;
        private ObdavoLabel criteriaLabel4;
        private XtrSearchData groupFilter;
        private ObdavoLabel criteriaLabel5;
        private XtrSearchData branchFilter;
        private ObdavoLabel criteriaLabel6;
        private XtrSearchData projectFilter;
        private ObdavoLabel criteriaLabel7;
        private XtrSearchData costCenterFilter;
        private ObdavoLabel criteriaLabel8;
        private XtrSearchData codeFilter;
        private ObdavoLabel criteriaLabel9;
        private XtrSearchData nameFilter;

        /// <summary>
        /// Initialized inline, so both lists start empty rather than null.
        /// </summary>
        private List<string> addedFieldNames = new List<string>();
        private List<StringAndInt> fieldSpecs = new List<StringAndInt>();

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, not from the finalizer,
            // and stay null when the designer added no non-visual components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, so the base form still releases its controls and window handle.
            base.Dispose(disposing);
        }
    }
}
