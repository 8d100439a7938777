/*
 * Opens an ordering dialog for one group of the main form's controls, passing a numeric code and
 * that group's Controls collection. When the dialog's ShowMe returns true, the matching
 * DatabaseOperations loader reloads that group. The file also adds one language button per entry
 * in ProgramLanguage.Items, records the style combo's selection, and disposes the designer
 * components.
 */
using System;
using System.Windows.Forms;
using Dalratra.Forms.Tools.RelatedForms;
using Dalratra.Classes;
namespace Dalratra
{
    public partial class FrmMain : MnForm
    {
        /// <summary>
        /// Each ordering handler creates a new dialog per click and reloads only when ShowMe
        /// returns true, so a false result leaves the group untouched.
        /// </summary>
        private void BndCustomize_Click(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(1, GrBonds.Controls))
                DatabaseOperations.LoadBonds();
        }
        private void OnCustomizeClick(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(2, GrCustomize.Controls))
                DatabaseOperations.LoadCustomizeForms();
        }
        private void OnCustomOperationsClick(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(3, GrCustomOperations.Controls))
                DatabaseOperations.LoadCustomizeForms();
        }
        private void OnPosClick(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(4, GrPOS.Controls))
                DatabaseOperations.LoadPOS();
        }

        private void OnCustomButtonsClick(object c, EventArgs e)
        {
            // The dialog is kept in a variable here so that AutoNameForButtons can be set before
            // ShowMe runs.
            FrmCostomizeOrder frmx = new FrmCostomizeOrder();
            frmx.AutoNameForButtons = true;
            if (frmx.ShowMe(5, RdCustomButtons.Controls))
                DatabaseOperations.LoadQuickCommands();
        }

        private void OnTransfersClick(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(7, GrTransfers.Controls))
                DatabaseOperations.LoadTransareBills();
        }
        private void OnNotesClick(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(8, TbNotes.Controls))
                DatabaseOperations.LoadNotePaper();
        }
        private void OnCustomReportsClick(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(6, GrCustomReports.Controls))
                DatabaseOperations.LoadDesignedReports();
        }

        private void OnToggleClick(object c, EventArgs e)
        {
            // The group's visibility follows the button's checked state, so hiding and showing
            // come from the same handler.
            GrToggleGroup.Visible = BtnToggle.Checked;
        }
        private void OnAttendanceClick(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(10, GrAttendance.Controls))
                DatabaseOperations.LoadGeneralAttendance();
        }

        private void OnWorkFlowsClick(object c, EventArgs e)
        {
            if (new FrmCostomizeOrder().ShowMe(11, GrWorkFlows.Controls))
                DatabaseOperations.LoadWorkFlows();
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Buttons are appended to LanguageDropDown in the order of ProgramLanguage.Items.
        /// </summary>
        public void PrepareLangsButtons()
        {
            Control c;
            foreach (SpLanguage v in ProgramLanguage.Items)
            {
                c = LanguageDropDown.AddButton(v.ID.ToString(), v.Name);
                // Each button's Tag carries its language ID, and all of these buttons share
                // ProgramLanguage.Btn_Click as their handler.
                c.Tag = v.ID;
                c.Click += new System.EventHandler(ProgramLanguage.Btn_Click);
            }
        }

        private void OnStyleChanged2(object sender, EventArgs e)
        {
            // Only the index is stored here, with no range check.
            SelectedStyleIndex = CmbStyle.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, when disposing is
            // true, and not from a finalizer; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
