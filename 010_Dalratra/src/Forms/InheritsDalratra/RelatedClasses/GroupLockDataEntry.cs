/*
 * Presets search controls (cost, project, branch, store, cash account) to the IDs held by the
 * user's group, and locks those that get a group value. The constructor handles one set of
 * controls. PrepareControls2 handles an optional second cost/project/branch set, which reuses the
 * first set's flags. For each locked control a ValueChanged handler resets Enabled to its flag
 * after every value change. ForceEnableControls only changes the flags, so a control is re-enabled
 * at its next value change.
 */
using System;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
    public class GroupLockDataEntry
    {
        DataForm Frm;
        XtrSearchData Cost;
        XtrSearchData Project;
        XtrSearchData Branch;
        XtrSearchData Store;
        XtrSearchData CashAc;

        XtrSearchData Cost2;
        XtrSearchData Project2;
        XtrSearchData Branch2;

        /// <summary>
        /// Enabled state per field; false by default, and it stays false when the control is null
        /// or the group has no ID.
        /// </summary>
        bool lCost;
        bool lProject;
        bool lBranch;
        bool lStore;
        bool lCashAc;

        /// <summary>
        /// Any control argument may be null; that field is then skipped and its flag stays false.
        /// </summary>
        public GroupLockDataEntry(DataForm _frm, XtrSearchData _cost, XtrSearchData _project, XtrSearchData _branch,
            XtrSearchData _store, XtrSearchData _cashAc)
        {
            lCost = false;
            lProject = false;
            lBranch = false;
            lStore = false;
            lCashAc = false;

            Frm = _frm;
            Cost = _cost;
            if (Cost != null)
            {
                if (!Functions.NoText(UserProperties.Group.CostID))
                {
                    Cost.DefaultValue = UserProperties.Group.CostID;
                    // The control is enabled, and its flag set, only if DefaultValue reads back
                    // empty after being set to the group ID. Otherwise the handler below keeps it
                    // disabled.
                    lCost = Cost.Enabled = Functions.NoText(Cost.DefaultValue);
                    if (!lCost) Cost.ValueChanged += new System.EventHandler(this.Cost_ValueChanged);
                }
            }
            Project = _project;
            if (Project != null)
            {
                if (!Functions.NoText(UserProperties.Group.ProjectID))
                {
                    Project.DefaultValue = UserProperties.Group.ProjectID;
                    lProject = Project.Enabled = Functions.NoText(Project.DefaultValue);
                    if (!lProject) Project.ValueChanged += new System.EventHandler(this.Project_ValueChanged);
                }
            }
            Branch = _branch;
            if (Branch != null)
            {
                if (!Functions.NoText(UserProperties.Group.BranchID))
                {
                    Branch.DefaultValue = UserProperties.Group.BranchID;
                    lBranch = Branch.Enabled = Functions.NoText(Branch.DefaultValue);
                    if (!lBranch) Branch.ValueChanged += new System.EventHandler(this.Branch_ValueChanged);
                }
            }
            Store = _store;
            if (Store != null)
            {
                if (!Functions.NoText(UserProperties.Group.StoreID))
                {
                    Store.DefaultValue = UserProperties.Group.StoreID;
                    lStore = Store.Enabled = Functions.NoText(Store.DefaultValue);
                    if (!lStore) Store.ValueChanged += new System.EventHandler(this.Store_ValueChanged);
                }
            }
            CashAc = _cashAc;
            if (CashAc != null)
            {
                if (!Functions.NoText(UserProperties.Group.CashAcID))
                {
                    CashAc.DefaultValue = UserProperties.Group.CashAcID;
                    lCashAc = CashAc.Enabled = Functions.NoText(CashAc.DefaultValue);
                    if (!lCashAc) CashAc.ValueChanged += new System.EventHandler(this.CashAc_ValueChanged);
                }
            }
        }
        /// <summary>
        /// Does not touch Enabled right away; each hooked control picks up the true flag at its
        /// next ValueChanged. Called before PrepareControls2, it also stops the second set from
        /// being hooked.
        /// </summary>
        public void ForceEnableControls()
        {
            lCost = lProject = lBranch = lStore = lCashAc = true;
        }
        /// <summary>
        /// Must run after the constructor, because the hook decision reads lCost, lProject and
        /// lBranch as the constructor left them. It does not use the Enabled result worked out
        /// here. Example: if Cost was null, lCost is false, so Cost2 is hooked and every change
        /// disables it again.
        /// </summary>
        public void PrepareControls2(XtrSearchData _cost, XtrSearchData _project, XtrSearchData _branch)
        {
            Cost2 = _cost;
            if (Cost2 != null)
            {
                if (!Functions.NoText(UserProperties.Group.CostID))
                {
                    Cost2.DefaultValue = UserProperties.Group.CostID;
                    Cost2.Enabled = Functions.NoText(Cost2.DefaultValue);
                    if (!lCost) Cost2.ValueChanged += new System.EventHandler(this.Cost2_ValueChanged);
                }
            }
            Project2 = _project;
            if (Project2 != null)
            {
                if (!Functions.NoText(UserProperties.Group.ProjectID))
                {
                    Project2.DefaultValue = UserProperties.Group.ProjectID;
                    Project2.Enabled = Functions.NoText(Project2.DefaultValue);
                    if (!lProject) Project2.ValueChanged += new System.EventHandler(this.Project2_ValueChanged);
                }
            }
            Branch2 = _branch;
            if (Branch2 != null)
            {
                if (!Functions.NoText(UserProperties.Group.BranchID))
                {
                    Branch2.DefaultValue = UserProperties.Group.BranchID;
                    Branch2.Enabled = Functions.NoText(Branch2.DefaultValue);
                    if (!lBranch) Branch2.ValueChanged += new System.EventHandler(this.Branch2_ValueChanged);
                }
            }
        }
        /// <summary>
        /// Each handler writes the shared flag instead of toggling, so repeated changes keep a
        /// control in the same state.
        /// </summary>
        void CashAc_ValueChanged(object c, EventArgs e)
        {
            CashAc.Enabled = lCashAc;
        }
        void Store_ValueChanged(object c, EventArgs e)
        {
            Store.Enabled = lStore;
        }
        void Branch_ValueChanged(object c, EventArgs e)
        {
            Branch.Enabled = lBranch;
        }
        void Project_ValueChanged(object c, EventArgs e)
        {
            Project.Enabled = lProject;
        }
        void Cost_ValueChanged(object c, EventArgs e)
        {
            Cost.Enabled = lCost;
        }
        void Branch2_ValueChanged(object c, EventArgs e)
        {
            Branch2.Enabled = lBranch;
        }
        void Project2_ValueChanged(object c, EventArgs e)
        {
            Project2.Enabled = lProject;
        }
        void Cost2_ValueChanged(object c, EventArgs e)
        {
            Cost2.Enabled = lCost;
        }
    }
}
