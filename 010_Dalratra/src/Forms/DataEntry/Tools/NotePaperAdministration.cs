/*
 * Holds the control fields and disposal logic for one part of a data-entry form derived from
 * FormDataEntryDalratra. The fields cover combos, text and number inputs, search boxes paired with
 * labels, panels and checkbox groups. The Dispose override releases the component container before
 * handing off to the base form.
 */
using System.Windows.Forms;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class NotePaperAdministration : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components starts as null, so disposal is skipped when no container was assigned;
            // disposing is false on the finalizer path, where managed objects must not be touched.
            if (disposing && (components != null))
            {
                // Disposing the container releases every component that was added to it.
                components.Dispose();
            }
            // Runs on both paths so the base form still releases its own resources.
            base.Dispose(disposing);
        }
        #region โค้ดที่สร้างโดยตัวออกแบบ Windows Form

        /// <summary>
        /// Fields declared without a modifier are private to this class.
        /// </summary>
        XtrDataCombo TypeCombo;
        XtrDataText reasonTemplateText;
        XtrDataNumber periodNumber;
        XtrDataText notePaperText;
        XtrTabPanel sidePanel;
        XtrAnderControlList sidePanelList;
        /// <summary>
        /// searchPanel, modePanel, filterPanel and expandPanel are separate XtrAnderControl
        /// instances, each grouping its own set of inputs.
        /// </summary>
        XtrAnderControl searchPanel;
        XtrSearchData currencyIdSearch;
        ObdavoLabel currencyLabel;
        XtrSearchData branchSearch;
        ObdavoLabel branchLabel;
        XtrSearchData balanceAccountSearch;
        ObdavoLabel balanceAccountLabel;
        XtrSearchData treasuryAccountSearch;
        ObdavoLabel treasuryAccountLabel;
        XtrSearchData currencySearch;
        ObdavoLabel beneficiaryCurrencyLabel;
        XtrAnderControl modePanel;
        /// <summary>
        /// ModeChoices and FeatureChoices are internal, so other classes in the same assembly can
        /// read or change these checkbox groups.
        /// </summary>
        internal StyledCheckBoxes ModeChoices;
        XtrAnderControl filterPanel;
        internal StyledCheckBoxes FeatureChoices;
        XtrDataCombo ItemCombo;
        XtrDataCombo branchCombo;
        XtrDataCombo detailCombo;
        ObdavoGroupBox DetailsGroup;
        XtrDataCombo CategoryCombo;
        XtrAnderControl expandPanel;
        ObdavoLabel bankAccountLabel;
        XtrSearchData searchTo;
        ObdavoLabel accountLabel;
        XtrSearchData accountSearch;
        ObdavoLabel templateLabel;
        ObdavoLabel responsibleLabel;
        XtrSearchData templateSearch;
        XtrSearchData responsibleSearch;
        ObdavoLabel departmentLabel;
        ObdavoLabel taskTypeLabel;
        XtrSearchData departmentSearch;
        XtrSearchData taskTypeSearch;
        ObdavoLabel notePaperLabel;
        XtrSearchData notePaperSearch;
        XtrDataText branchInfoText;
        XtrDataText currencyInfoText;
        XtrSearchData companySearch;
        ObdavoLabel sourceDocumentLabel;

        #endregion

    }
}
