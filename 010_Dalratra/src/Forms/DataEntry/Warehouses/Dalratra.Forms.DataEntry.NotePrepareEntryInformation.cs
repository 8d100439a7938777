/*
 * Declares the form's control fields and a component container, and on disposal releases that
 * container's components before the base form runs its own cleanup.
 */
#region

using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

#endregion

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmNotePapre : FormDataEntryDalratra
    {
        /// <summary>
        /// May stay null, so Dispose checks it before touching it.
        /// </summary>
        private IContainer components;
        private SecurityComboBox LocationBox;
        private XtrDataDate lockDateBox;
        private XtrDataNumber numberEntry;
        private XtrSearchData searchData;
        private XtrDataNumber amountNumber;
        /// <summary>
        /// Public so code outside the class can read or set this control directly, like the other
        /// public control fields below.
        /// </summary>
        public XtrDataDate InDate;
        private XtrDataText textEntry;
        private XtrToggleButton PostedToggle;
        private XtrButton showEntryButton;
        private ObdavoButton saveButton;
        private EnterImageData FileImage;
        public XtrEnterDataGrid EntryGrid;
        private ObdavoLabel TopLabel;
        private XtrDataNumber debitNumber;
        private ObdavoLabel StatusLabel;
        private XtrDataNumber differenceNumber;
        private ObdavoLabel BottomLabel;
        private XtrDataNumber creditNumber;
        private XtrDataText descriptionEntry;
        private XtrDataText referenceEntry;
        private XtrDataText noteEntry;
        private XtrSearchData ReferenceSearch;
        private XtrDataButton RelatedBillButton;
        private XtrSearchData supplierSearch;
        private XtrSearchData warehouseSearch;
        public XtrSearchData SrhAccount;
        public XtrDataDate eDCollectDate;
        private ObdavoSplitContainer mainSplit;
        public XtrEnterDataGrid eGXtras;
        private ObdavoLabel footerLabel;
        private XtrDataNumber discountEntry;
        private EntryGridLocker entryGridLocker;
        private XtrColInformations ColumnInformation;
        private TBReader DataReader;
        /// <summary>
        /// Public flag that starts false.
        /// </summary>
        public bool TempOption = false;

        /// <summary>
        /// When disposing is true, the form's owned components are released; when it is false, only
        /// the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check skips release when no container was ever created.
            if (disposing && components != null)
            {
                CloseDisposer.Apply(components, CloseDisposer.DisposeAction);
            }
            // Runs on every path, so the base form's cleanup happens even when there is nothing to
            // release here.
            base.Dispose(disposing);
        }
    }
}
