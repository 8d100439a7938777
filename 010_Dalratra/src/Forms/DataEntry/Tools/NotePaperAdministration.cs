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
            // Only dispose components when disposing is true. A false value means the call came
            // from the finalizer, where managed objects may already be finalized. The components
            // field stays null when nothing was added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed last, after the components this form owns.
            base.Dispose(disposing);
        }
        #region โค้ดที่สร้างโดยตัวออกแบบ Windows Form

        /// <summary>
        /// None of these fields has an initializer, so each one is null until it is assigned. Using
        /// one before that throws NullReferenceException.
        /// </summary>
        XtrDataCombo cmdGroup;
        XtrDataText txtDescription;
        XtrDataNumber txtSeqSet;
        XtrDataText txtSetCode;
        XtrTabPanel tabPanelMain;
        XtrAnderControlList anderControlList;
        XtrAnderControl anderControlConditions;
        XtrSearchData cmdQuestionLevelSet;
        ObdavoLabel lblQuestionLevelSet;
        XtrSearchData cmdHistoryType2;
        ObdavoLabel lblHistoryType2;
        XtrSearchData cmdSexSet;
        ObdavoLabel lblSexSet;
        XtrSearchData cmdMemberType1;
        ObdavoLabel lblMemberType1;
        XtrSearchData cmdRatingSet;
        ObdavoLabel lblRatingSet;
        XtrAnderControl anderControlMode;
        /// <summary>
        /// ModeChoices and FeatureChoices are internal, so other code in the same assembly can
        /// reach them. Every other field here is private.
        /// </summary>
        internal StyledCheckBoxes ModeChoices;
        XtrAnderControl anderControlFeature;
        internal StyledCheckBoxes FeatureChoices;
        XtrDataCombo cmdAddictiveType;
        XtrDataCombo cmdQuestionActiveType;
        XtrDataCombo cmdSubQuestionActiveType;
        ObdavoGroupBox groupBoxOptions;
        XtrDataCombo cmdActiveType;
        XtrAnderControl anderControlOther;
        ObdavoLabel lblHistoryType1;
        XtrSearchData cmdHistoryType1;
        ObdavoLabel lblDegreeSet;
        XtrSearchData cmdDegreeSet;
        ObdavoLabel lblMemberType2;
        ObdavoLabel lblSearch1;
        XtrSearchData cmdMemberType2;
        XtrSearchData cmdSearch1;
        ObdavoLabel lblSearch2;
        ObdavoLabel lblSearch3;
        XtrSearchData cmdSearch2;
        XtrSearchData cmdSearch3;
        ObdavoLabel lblSearch4;
        XtrSearchData cmdSearch4;
        XtrDataText txtRemark1;
        XtrDataText txtRemark2;
        XtrSearchData cmdSearch5;
        ObdavoLabel lblSearch5;

        #endregion

    }
}
