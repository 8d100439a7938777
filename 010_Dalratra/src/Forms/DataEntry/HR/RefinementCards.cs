/*
 * Declares the controls of a data entry form: number, date, text, check-box and search inputs,
 * several editable grids with iGrid cell and header styles, and ribbon toggle buttons, separators,
 * group boxes and a print button. It also declares two double bounds and two integer counters.
 * Dispose releases the form's component container before handing off to the base form's disposal.
 */
using System.ComponentModel; 
using System.Windows.Forms; 
using Dalratra; 
using Dalratra.Controls; 
using Dalratra.Forms.InheritsXtra; 
using System.ComponentModel;
using Dalratra.Forms.InheritsDalratra; 

namespace Dalratra.Forms.DataEntry.HR {
    public partial class RefinementCards : FormDataEntryDalratra
    {
        /// <summary>
        /// Container for components registered with the form. Dispose checks it for null before
        /// releasing it, so a form with no registered components still disposes.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber amountInput;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox securityComboBox;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData agentCodeSearch;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar;
        private Elegant.Ui.Separator firstSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton firstToggleButton;
        private Elegant.Ui.Separator secondSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton secondToggleButton;
        private Elegant.Ui.Separator thirdSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton thirdToggleButton;
        private Elegant.Ui.Separator fourthSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox firstGroupBox;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton fourthToggleButton;
        private Elegant.Ui.Separator fifthSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox secondGroupBox;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox thirdGroupBox;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox fourthGroupBox;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid mainDataGrid;
        private TenTec.Windows.iGridLib.iGCellStyle primaryCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle columnHeaderStyle;
        private TenTec.Windows.iGridLib.iGCellStyle secondaryCellStyle;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid optionsGrid;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid deductionsGrid;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText descriptionText;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate documentDateInput;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText noteTextInput;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber grossAmount;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate dueDateInput;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber netAmount;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData accountSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData guideSearch;
        private Dalratra.Controls.EnterData.EnterCheckBoxData activeCheckBox;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton printButton;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton fifthToggleButton;
        private Elegant.Ui.Separator sixthSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox fifthGroupBox;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid dataGrid;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate createdDateInput;
        /// <summary>
        /// This is one of three public search fields, along with the two Srh fields below. Code
        /// outside the form can reach them directly, while every other control here is private.
        /// </summary>
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAgent;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton sixthToggleButton;
        private Elegant.Ui.Separator seventhSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox sixthGroupBox;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox groupBox;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate rateDate;
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAccountGuide02;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber negatedNetAmount;
        private Dalratra.Controls.EnterData.EnterCheckBoxData checkBoxData;
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCurrencyGuide02;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber balanceInput;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber currencyRate;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText descriptionInput;
        /// <summary>
        /// LowerBound, UpperBound, rowCount and pageCounter are plain value fields, not controls.
        /// Dispose therefore leaves them untouched.
        /// </summary>
        private double LowerBound;
        private double UpperBound;
        private int rowCount;
        private int pageCounter;
        /// <summary>
        /// Follows the standard Windows Forms dispose pattern. disposing is true for an explicit
        /// Dispose call and false when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releasing the container only when disposing is true avoids touching other managed
            // objects during finalization, when they may already have been finalized.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs in both cases and after the container is released, so the base form's own
            // cleanup comes last.
            base.Dispose(disposing);
        }
    }
}
