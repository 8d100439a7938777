/*
 * Holds the control fields of a data-entry form built on DataForm: a date selector, search boxes,
 * numeric fields with labels, buttons, an auto-save grid and check box, an attached image, and a
 * few state values. Its only logic is disposal, which releases the component container before
 * handing off to the base form.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class FrmDaylyDocumentary : DataForm
    {
        /// <summary>
        /// Container for components owned by the form; Dispose frees it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal XtrAutoSaveGrid AutoSaveGrid;
        private DateSelector DocumentDate;
        private XtrSearchData ReferenceSearch;
        private XtrSearchData lcDelegate;
        private XtrDataNumber CurrencyRate;
        private XtrSearchData DescriptionSearch;
        private XtrButton actionButton;
        private Dalratra.Controls.Ribbon.XtrCheckBox autoSaveCheckBox;
        public XtrButton BtClose;
        public XtrButton xtrButton1;
        private Dalratra.Controls.Ribbon.ObdavoLabel labelOne;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber netDifference;
        private Dalratra.Controls.Ribbon.ObdavoLabel SecondNumberLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber SecondNumber;
        private Dalratra.Controls.Ribbon.ObdavoLabel FirstNumberLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber FirstNumber;
        private Dalratra.Controls.Ribbon.ObdavoLabel ThirdNumberLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber ThirdNumber;
        private Dalratra.Controls.EnterData.EnterImageData AttachedImage;
        private bool isSettingImage;
        private TBReader DataReader;
        private XtrColInformations columnInfo;
        /// <summary>
        /// Nullable, so the form can hold no selected date at all.
        /// </summary>
        private DateTime? selectedDate;
        private string defaultText;
        private bool ReindexRows;

        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose frees the container, not finalizer cleanup, and it is
            // skipped when the container was never created.
            if (disposing && this.components != null)
                this.components.Dispose();
            // Runs on every path, so DataForm's own cleanup always happens.
            base.Dispose(disposing);
        }
    }
}
