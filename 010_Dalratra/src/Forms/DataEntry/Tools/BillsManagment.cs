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
        /// Holds designer-created components that are not child controls, and is released in
        /// Dispose. It may be null, so Dispose checks it first.
        /// </summary>
        private IContainer components;
        private ObdavoUnderControl underControl;
        private ObdavoCheckboxesTabControls checkboxesTabMain;
        private EnterTextData enterTextData1;
        private EnterTextData enterTextData2;
        private EnterComboData enterComboData1;
        private EnterBySearch enterBySearch1;
        private EnterBySearch enterBySearch2;
        private EnterBySearch enterBySearch3;
        private EnterBySearch enterBySearch4;
        private EnterBySearch enterBySearch5;
        private EnterBySearch enterBySearch6;
        private EnterBySearch enterBySearch7;
        private EnterBySearch enterBySearch8;
        private ObdavoCheckboxesTabControls checkboxesTabSecond;
        private EnterComboData enterComboData2;
        private EnterBySearch enterBySearch9;
        private EnterBySearch enterBySearch10;
        private EnterComboData enterComboData3;
        private ObdavoUpDownCheckboxes upDownCheckboxes;
        private EnterBySearch enterBySearch11;
        private EnterNumberData enterNumberData1;
        private EnterComboData enterComboData4;
        private EnterBySearch enterBySearch12;
        private EnterTextData enterTextData3;
        private EnterComboData enterComboData5;
        private EnterBySearch enterBySearch13;
        private EnterBySearch enterBySearch14;
        private ObdavoGroupBox groupBox;
        private EnterCheckBoxData enterCheckBoxData;
        private EnterBySearch enterBySearch15;
        private EnterBySearch enterBySearch16;
        private EnterComboData enterComboData6;
        private EnterBySearch enterBySearch17;
        private EnterBySearch enterBySearch18;
        private EnterBySearch enterBySearch19;
        private EnterBySearch enterBySearch20;
        private EnterBySearch enterBySearch21;
        private EnterComboData enterComboData7;
        private ObdavoExpando expando;
        private CompleteTree completeTree;
        private Elegant.Ui.Button button;
        private BoolAnd5StringsInt boolAnd5StringsInt;
        private bool flag;
        private EnterNumberData enterNumberData2;
        private EnterComboData enterComboData8;

        /// <summary>
        /// Follows the standard Dispose(bool) pattern. A true argument means an explicit Dispose
        /// call, and false means finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose. During finalization
            // they may already be collected.
            if (disposing && (this.components != null)) this.components.Dispose();
            // Runs on both paths, even with no components, so the base form still frees its own
            // resources.
            base.Dispose(disposing);
        }
    } // end BillsManagment
} // end namespace
