/*
 * Locks report filter fields to the current user's group defaults. The constructor stores the form
 * and four search fields, then waits for the form's FormReady event. When that event fires, each
 * field whose group flag is set gets the group's ID, is marked as needed, and is passed to
 * ProductFields.Apply with false and Enabled. It also gets an IsNeededChanged handler that sets
 * IsNeeded back to true whenever that property changes.
 */
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public class ReportGroupController
    {
        #region _iv

        private readonly FinalReport _frm;
        private readonly XtrSearchData _costSearchData;
        private readonly XtrSearchData _projectSearchData;
        private readonly XtrSearchData _branchSearchData;
        private readonly XtrSearchData _cashAcSearchData;

        #endregion

        public ReportGroupController(FinalReport _frm, XtrSearchData _cost, XtrSearchData _project,
            XtrSearchData _branch, XtrSearchData _cashAc)
        {
            this._frm = _frm;
            _costSearchData = _cost;
            _branchSearchData = _branch;
            _projectSearchData = _project;
            _cashAcSearchData = _cashAc;
            // No field is touched here; group defaults are applied only once the form raises
            // FormReady, so the search controls must exist by then.
            this._frm.FormReady += ChildrenReady;
        }

        #region  Events

        private void ChildrenReady(object c, System.EventArgs e)
        {
            if (Classes.Database.UserProperties.Group.SetCostCenter)
            {
                // The four blocks follow the same pattern and are independent, so any mix of group
                // flags works.
                _costSearchData.Value = Classes.Database.UserProperties.Group.CostID;
                _costSearchData.IsNeeded = true;
                ProductFields.Apply(_costSearchData, false, ProductFields.Enabled);
                // Although named for value changes, this handler is wired to IsNeededChanged, so
                // clearing IsNeeded gets reverted.
                _costSearchData.IsNeededChanged += CostSearchDataOnValueChanged;
            }
            if (Classes.Database.UserProperties.Group.SetProject)
            {
                _projectSearchData.Value = Classes.Database.UserProperties.Group.ProjectID;
                _projectSearchData.IsNeeded = true;
                ProductFields.Apply(_projectSearchData, false, ProductFields.Enabled);
                _projectSearchData.IsNeededChanged += ProjectSearchDataOnValueChanged;
            }
            if (Classes.Database.UserProperties.Group.SetBranch)
            {
                _branchSearchData.Value = Classes.Database.UserProperties.Group.BranchID;
                _branchSearchData.IsNeeded = true;
                ProductFields.Apply(_branchSearchData, false, ProductFields.Enabled);
                _branchSearchData.IsNeededChanged += BranchSearchDataOnValueChanged;
            }
            // Only the cash-account field is null-checked; the other three are used directly
            // whenever their flag is set.
            if (_cashAcSearchData != null && Classes.Database.UserProperties.Group.SetCashAc)
            {
                _cashAcSearchData.Value = Classes.Database.UserProperties.Group.CashAcID;
                _cashAcSearchData.IsNeeded = true;
                ProductFields.Apply(_cashAcSearchData, false, ProductFields.Enabled);
                _cashAcSearchData.IsNeededChanged += CashAcSearchDataOnValueChanged;
            }
        }

        /// <summary>
        /// Each handler reasserts IsNeeded on its own field, keeping the group-imposed requirement
        /// after ChildrenReady.
        /// </summary>
        private void CashAcSearchDataOnValueChanged(object c, System.EventArgs e)
        {
            _cashAcSearchData.IsNeeded = true;
        }

        private void BranchSearchDataOnValueChanged(object c, System.EventArgs e)
        {
            _branchSearchData.IsNeeded = true;
        }

        private void ProjectSearchDataOnValueChanged(object c, System.EventArgs e)
        {
            _projectSearchData.IsNeeded = true;
        }

        private void CostSearchDataOnValueChanged(object c, System.EventArgs e)
        {
            _costSearchData.IsNeeded = true;
        }

        #endregion
    }
}
