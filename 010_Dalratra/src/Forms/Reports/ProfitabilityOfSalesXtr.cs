/*
 * Builds a report form's filter controls, places them on two panels and wires the form's handlers
 * to control and report events. InitializeControls first creates every combo and search control,
 * then suspends layout, stacks nine controls on TbConsts and six on TbMoreOptions in fixed
 * vertical steps, attaches four event handlers and finally resumes layout. Dispose releases the
 * component container only on an explicit dispose and always hands off to the base form. The
 * remaining fields hold search state, text and running totals for the form's other members.
 */
using System.ComponentModel;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfSalesXtr : FinalReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// DataCombo and CategoryCombo are the only combo-style filters here; every other filter is
        /// an XtrSearchData control.
        /// </summary>
        private EnterComboData DataCombo;
        private XtrSearchData GroupSearch;
        private XtrSearchData StoreSearch;
        private XtrSearchData CostCenterSearch;
        private XtrSearchData SupplierSearch;
        private XtrSearchData ProductSearch;
        private XtrSearchData BranchSearch;
        private XtrSearchData GroupSearch3;
        private XtrSearchData AccountSearch;
        private XtrSearchData SalesmanSearch;
        private XtrSearchData RegionSearch;
        private XtrSearchData DepartmentSearch;
        private XtrSearchData ClassSearch;
        /// <summary>
        /// Unlike the other search fields this one is internal, so other types in the same assembly
        /// can reach it directly.
        /// </summary>
        internal XtrSearchData GroupSearch2;
        private XtrDataCombo CategoryCombo;
        // Set when the report has extra fields and read when its rows are filled; declared nowhere.
        private bool HasExtraFields;
        // Whether the extra fields' header cells span two header rows; the constructor clears it.
        private bool twoRowHeader;

        bool _inplementSearch;
        string SuffixText;
        bool hasFilterSelection;
        double totalQuantity;
        double totalProfit;
        string PrefixText;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer path, where other managed
            // objects may already be gone, so the container is released only on an explicit
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both paths so the base form always completes its own cleanup.
            base.Dispose(disposing);
        }
        #endregion
            // The designer part of the form, missing from the tree, in its plainest form: the controls the other pieces
        // declare and read, created and placed on the report's panels, and the handlers the pieces declare for its events.
        private void InitializeControls()
        {
            // All controls are constructed before any layout is suspended or any property is set,
            // so every field is non-null by the time it is placed or wired to an event.
            this.DataCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.CategoryCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.GroupSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.GroupSearch2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.GroupSearch3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.StoreSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ProductSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SupplierSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SalesmanSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CostCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.BranchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.RegionSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DepartmentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ClassSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            // Layout is suspended on both panels and the form so that the many Location, Size and
            // Controls.Add calls below do not each trigger a layout pass.
            this.TbConsts.SuspendLayout();
            this.TbMoreOptions.SuspendLayout();
            this.SuspendLayout();
            // Controls share x = 13, width 222 and height 21, and each next control sits 31 pixels
            // lower, leaving a 10-pixel gap; for example the ninth control, AccountSearch, lands
            // at 37 + 8 × 31 = 285.
            this.DataCombo.Location = new System.Drawing.Point(13, 37);
            this.DataCombo.Name = "DataCombo";
            this.DataCombo.Size = new System.Drawing.Size(222, 21);
            this.DataCombo.TabIndex = 0;
            // TabIndex follows the vertical order, so tabbing moves top to bottom within the
            // panel.
            this.TbConsts.Controls.Add(this.DataCombo);
            this.CategoryCombo.Location = new System.Drawing.Point(13, 68);
            this.CategoryCombo.Name = "CategoryCombo";
            this.CategoryCombo.Size = new System.Drawing.Size(222, 21);
            this.CategoryCombo.TabIndex = 1;
            this.TbConsts.Controls.Add(this.CategoryCombo);
            this.GroupSearch.Location = new System.Drawing.Point(13, 99);
            this.GroupSearch.Name = "GroupSearch";
            this.GroupSearch.Size = new System.Drawing.Size(222, 21);
            this.GroupSearch.TabIndex = 2;
            this.TbConsts.Controls.Add(this.GroupSearch);
            this.GroupSearch2.Location = new System.Drawing.Point(13, 130);
            this.GroupSearch2.Name = "GroupSearch2";
            this.GroupSearch2.Size = new System.Drawing.Size(222, 21);
            this.GroupSearch2.TabIndex = 3;
            this.TbConsts.Controls.Add(this.GroupSearch2);
            this.GroupSearch3.Location = new System.Drawing.Point(13, 161);
            this.GroupSearch3.Name = "GroupSearch3";
            this.GroupSearch3.Size = new System.Drawing.Size(222, 21);
            this.GroupSearch3.TabIndex = 4;
            this.TbConsts.Controls.Add(this.GroupSearch3);
            this.StoreSearch.Location = new System.Drawing.Point(13, 192);
            this.StoreSearch.Name = "StoreSearch";
            this.StoreSearch.Size = new System.Drawing.Size(222, 21);
            this.StoreSearch.TabIndex = 5;
            this.TbConsts.Controls.Add(this.StoreSearch);
            this.ProductSearch.Location = new System.Drawing.Point(13, 223);
            this.ProductSearch.Name = "ProductSearch";
            this.ProductSearch.Size = new System.Drawing.Size(222, 21);
            this.ProductSearch.TabIndex = 6;
            this.TbConsts.Controls.Add(this.ProductSearch);
            this.SupplierSearch.Location = new System.Drawing.Point(13, 254);
            this.SupplierSearch.Name = "SupplierSearch";
            this.SupplierSearch.Size = new System.Drawing.Size(222, 21);
            this.SupplierSearch.TabIndex = 7;
            this.TbConsts.Controls.Add(this.SupplierSearch);
            this.AccountSearch.Location = new System.Drawing.Point(13, 285);
            this.AccountSearch.Name = "AccountSearch";
            this.AccountSearch.Size = new System.Drawing.Size(222, 21);
            this.AccountSearch.TabIndex = 8;
            this.TbConsts.Controls.Add(this.AccountSearch);
            // The second panel starts its own stack again at y = 37 and TabIndex 0, because
            // positions and tab order are relative to each panel, not to the form.
            this.SalesmanSearch.Location = new System.Drawing.Point(13, 37);
            this.SalesmanSearch.Name = "SalesmanSearch";
            this.SalesmanSearch.Size = new System.Drawing.Size(222, 21);
            this.SalesmanSearch.TabIndex = 0;
            this.TbMoreOptions.Controls.Add(this.SalesmanSearch);
            this.CostCenterSearch.Location = new System.Drawing.Point(13, 68);
            this.CostCenterSearch.Name = "CostCenterSearch";
            this.CostCenterSearch.Size = new System.Drawing.Size(222, 21);
            this.CostCenterSearch.TabIndex = 1;
            this.TbMoreOptions.Controls.Add(this.CostCenterSearch);
            this.BranchSearch.Location = new System.Drawing.Point(13, 99);
            this.BranchSearch.Name = "BranchSearch";
            this.BranchSearch.Size = new System.Drawing.Size(222, 21);
            this.BranchSearch.TabIndex = 2;
            this.TbMoreOptions.Controls.Add(this.BranchSearch);
            this.RegionSearch.Location = new System.Drawing.Point(13, 130);
            this.RegionSearch.Name = "RegionSearch";
            this.RegionSearch.Size = new System.Drawing.Size(222, 21);
            this.RegionSearch.TabIndex = 3;
            this.TbMoreOptions.Controls.Add(this.RegionSearch);
            this.DepartmentSearch.Location = new System.Drawing.Point(13, 161);
            this.DepartmentSearch.Name = "DepartmentSearch";
            this.DepartmentSearch.Size = new System.Drawing.Size(222, 21);
            this.DepartmentSearch.TabIndex = 4;
            this.TbMoreOptions.Controls.Add(this.DepartmentSearch);
            this.ClassSearch.Location = new System.Drawing.Point(13, 192);
            this.ClassSearch.Name = "ClassSearch";
            this.ClassSearch.Size = new System.Drawing.Size(222, 21);
            this.ClassSearch.TabIndex = 5;
            this.TbMoreOptions.Controls.Add(this.ClassSearch);
            // Handlers are attached only after all controls exist and are added, so a ValueChanged
            // raised while properties were being set cannot reach a handler. The two group
            // searches go to different handlers, so changing one does not run the other's logic.
            this.GroupSearch.ValueChanged += new System.EventHandler(this.OnItemSearchChanged);
            this.GroupSearch2.ValueChanged += new System.EventHandler(this.OnGroupSearchChanged);
            // FormReady runs OnFormLoad and ReportWillBeLoadInThread runs OnRefreshClick, so the
            // refresh logic is reached through the report's threaded load event rather than a
            // button click wired here.
            this.FormReady += new System.EventHandler(this.OnFormLoad);
            this.ReportWillBeLoadInThread += new System.EventHandler(this.OnRefreshClick);
            // Passing false ends the suspension without forcing an immediate layout pass; the
            // pending layout happens on the next normal layout cycle. The panels resume before the
            // form, mirroring the order in which they were suspended.
            this.TbConsts.ResumeLayout(false);
            this.TbMoreOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
