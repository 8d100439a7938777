/*
 * Declares the controls of the BillsManagment data-entry form, which inherits from FormDataEntry,
 * and releases the form's component container when the form is disposed. Because the class is
 * partial, these fields are shared by every part of the class, and Dispose cleans up this class's
 * container before handing control to the base class.
 */
namespace Dalratra.Forms.DataEntry.Tools
{
    #region Using

    using System.ComponentModel;
    using System.Windows;
    using Dalratra.Forms.Inherits;
    using Dalratra.Controls.Explorer;
    using Dalratra.Controls.Ribbon;
    using Dalratra.Controls.ViewData;
    using Dalratra.Controls.EnterData;

    #endregion

    public partial class BillsManagment : FormDataEntry
    {
        /// <summary>
        /// Disposed by Dispose only when disposing is true; it can stay null, and then only the
        /// base cleanup runs.
        /// </summary>
        private IContainer components;
        private ObdavoUnderControl explorerTree;
        private ObdavoCheckboxesTabControls primaryChoices;
        private EnterTextData nameInput;
        private EnterTextData refNoInput;
        private EnterComboData BillTypeCombo;
        private EnterBySearch costCenterSearch;
        private EnterBySearch addStoreSearch;
        private EnterBySearch opponentAccountSearch;
        private EnterBySearch otherAccountSearch;
        private EnterBySearch otherAccountDueSearch;
        private EnterBySearch cashAccountSearch;
        private EnterBySearch cashIncomeSearch;
        private EnterBySearch cashOutcomeSearch;
        private ObdavoCheckboxesTabControls checkboxTabs;
        private Dalratra.Controls.Ribbon.ObdavoPanel optionsPanel;
        private EnterComboData ProviderCombo;
        private EnterBySearch supplierAccountSearch;
        private EnterBySearch notesSearch;
        private EnterComboData ServiceCombo;
        private ObdavoUpDownCheckboxes upDownChoices;
        private EnterBySearch customerAccountSearch;
        private EnterNumberData amountInput;
        private EnterComboData priceDiscountTypeCombo;
        private EnterBySearch collectionCenterSearch;
        private EnterTextData refDataInput;
        private EnterComboData PaymentMethodCombo;
        private EnterBySearch expNoteSearch;
        private EnterBySearch searchInput;
        private ObdavoGroupBox detailsGroup;
        private EnterCheckBoxData activeCheckBox;
        private EnterBySearch secondSearch;
        private EnterBySearch firstSearch;
        private EnterComboData CurrencyCombo;
        private EnterBySearch ciAccountSearch;
        private EnterBySearch cdAccountSearch;
        private EnterBySearch cdAccountRLSearch;
        private EnterBySearch rdAccountSearch;
        private EnterBySearch rdAccountRLSearch;
        private EnterComboData PeriodCombo;
        private ObdavoExpando expando;
        private CompleteTree billTree;
        private Elegant.Ui.Button editColumnsButton;
        private BoolAnd5StringsInt columnSaveKey;
        private bool isLoaded;
        private EnterNumberData quantityInput;
        private EnterComboData typeCombo;

        /// <summary>
        /// Follows the dispose pattern. disposing is true for an explicit Dispose call and false
        /// when called from a finalizer, where other managed objects may already have been
        /// collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets the form be disposed even if its container was never created.
            // When disposing is false, the container is left untouched.
            if (disposing && (this.components != null)) this.components.Dispose();
            // Runs last whatever the value of disposing, so the inherited FormDataEntry always
            // gets to release its own resources.
            base.Dispose(disposing);
        }
    } // end BillsManagment
} // end namespace
