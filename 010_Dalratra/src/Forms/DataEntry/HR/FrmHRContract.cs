/*
 * Declares the controls of a contract data-entry form built on FormDataEntryDalratra, and releases
 * its component container on disposal. Each control lives in a private field, so only this partial
 * class can reach it. The fields span text, number, date, search, check-box, radio, image and grid
 * inputs, plus ribbon groups, toggle buttons and separators. Dispose is the only method: it frees
 * the container, then hands off to the base form.
 */
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class FrmHRContract : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Holds the components that are disposed with the form; it stays null unless something
        /// assigns it, which is why Dispose tests it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText codeText;
        /// <summary>
        /// The number inputs are of the XtrDataNumber type; daysCount is the only one typed
        /// XtrDataNumeric.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber contractNumber;
        /// <summary>
        /// Several search fields share the XtrSearchData type, so each is told apart only by its
        /// field name.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData codeSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData primarySearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData secondarySearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData tertiarySearch;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText primaryNote;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText secondaryNote;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText tertiaryNote;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber otherTotalCost;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber extraTotalCost;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber baseTotalCost;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox discountsGroup;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid discountsGrid;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate startDate;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate endDate;
        /// <summary>
        /// Both searchName and optionsSearchName are declared, one for the main inputs and one
        /// carrying the options prefix.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchName;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar;
        private Elegant.Ui.Separator firstSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton mainToggleButton;
        private Elegant.Ui.Separator secondSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton costsToggleButton;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox mainGroup;
        private Elegant.Ui.Separator thirdSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton imagesToggleButton;
        private Elegant.Ui.Separator fourthSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox workDaysGroup;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox costsGroup;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox imagesGroup;
        /// <summary>
        /// Seven day check boxes numbered 1 to 7; a second set with the option prefix follows, all
        /// of the same EnterCheckBoxData type.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterCheckBoxData dayCheck7;
        private Dalratra.Controls.EnterData.EnterCheckBoxData dayCheck6;
        private Dalratra.Controls.EnterData.EnterCheckBoxData dayCheck5;
        private Dalratra.Controls.EnterData.EnterCheckBoxData dayCheck4;
        private Dalratra.Controls.EnterData.EnterCheckBoxData dayCheck3;
        private Dalratra.Controls.EnterData.EnterCheckBoxData dayCheck2;
        private Dalratra.Controls.EnterData.EnterCheckBoxData dayCheck1;
        private Dalratra.Controls.Ribbon.ObdavoButton browseButton;
        private Dalratra.Controls.EnterData.EnterImageData imageData;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid detailsGrid;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton toggleEditButton;
        private Elegant.Ui.Separator ribbonSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox optionsGroup;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox scriptsGroup;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid scriptsGrid;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData contractSearch;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber otherCost;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber extraCost;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber discountPercent;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumeric daysCount;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData optionsPrimarySearch;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton applyButton;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber baseCost;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox optionsDaysGroup;
        private Dalratra.Controls.EnterData.EnterCheckBoxData costOptionCheck;
        private Dalratra.Controls.EnterData.EnterCheckBoxData optionDayCheck7;
        private Dalratra.Controls.EnterData.EnterCheckBoxData optionDayCheck6;
        private Dalratra.Controls.EnterData.EnterCheckBoxData optionDayCheck5;
        private Dalratra.Controls.EnterData.EnterCheckBoxData optionDayCheck4;
        private Dalratra.Controls.EnterData.EnterCheckBoxData optionDayCheck3;
        private Dalratra.Controls.EnterData.EnterCheckBoxData optionDayCheck2;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData optionsCategorySearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData optionsTertiarySearch;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate optionsEndDate;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData optionsSearchName;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate optionsStartDate;
        /// <summary>
        /// The two XtrDataRadio fields, percentRadio and fixedRadio, are separate controls; nothing
        /// in this class ties them together.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio percentRadio;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio fixedRadio;
        private Dalratra.Controls.Ribbon.ObdavoLabel statusLabel;
        /// <summary>
        /// The first option day check box is declared after the others; field declaration order has
        /// no effect on how they behave.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterCheckBoxData optionDayCheck1;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber baseExtraCost;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber baseOtherCost;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData vacationTypeSearch;

        /// <summary>
        /// Disposing is true on an explicit Dispose call and false on the finalizer path; only in
        /// the first case may other managed objects be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: without the disposing test, the finalizer path would
            // touch managed objects, and without the null test, a form whose container was never
            // set would throw a NullReferenceException.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // Runs whether or not the container was disposed, and only after it, so the base form
            // always frees its own resources last.
            base.Dispose(disposing);
        }

    }
}
