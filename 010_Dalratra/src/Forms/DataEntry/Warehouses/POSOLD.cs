/*
 * Declares part of the POSOLD form, which derives from FormDataEntry. It holds private settings
 * and flags with explicit starting values, plus references to the entry controls, grid, panels,
 * labels and buttons that make up its layout. Only Dispose has behaviour here: it releases the
 * components container and then hands off to the base class, so anything registered in that
 * container is disposed along with the form.
 */
using System.ComponentModel;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.Inherits;


namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POSOLD : FormDataEntry
    {
        #region "Local Variables"

        /// <summary>
        /// Each setting and flag below starts at zero, false or null until something assigns it.
        /// </summary>
        private int DefaultPayType = 0;
        
        private bool ShowCardBalance = false;
        
        private string currentCode = null;
        
        private System.IO.Ports.SerialPort serialPort;
        
        private byte PendingQuantity = 0;
        
        private double scaleWeight = 0;
        
        private string BarcodeStartWith = null;
        
        private double TaxRate = 0.0;
        
        /// <summary>
        /// Public and without an initializer, so it holds PriceType's default value until assigned.
        /// </summary>
        public PriceType myPriceType;
        
        private bool isDirty = false;
        
        private string CashAccount = null;
        
        private bool isReadOnly = false;
        
        private bool isPrinting = false;
        
        private string PrintFormCode = null;
        
        private bool CanSaveWithoutItems = false;
        
        private bool IsCustomerLoading = false;
        
        /// <summary>
        /// Separate from the payButton field declared below; C# names are case-sensitive, so these
        /// are two independent references.
        /// </summary>
        private ObdavoButton PayButton = null;
        
        private bool ClearCostCenterOnNew = false;
        
        private bool ButtonAccessEnabled = false;
        
        private bool isRatioChanged = false;
        
        private bool AlwaysShowButton = false;
        
        #endregion
        
        #region "Component Designer Generated Code"

        /// <summary>
        /// Designer container for non-visual components; it can remain null, which is why Dispose
        /// checks it first.
        /// </summary>
        private IContainer components;

        private EnterDateData dateEntry;
        /// <summary>
        /// Public control fields like this one can be read or replaced directly by code outside the
        /// form.
        /// </summary>
        public EnterComboData CmbPayTerm;
        private EnterBySearch AgentSearch;
        private EnterNumberData quantityEntry;
        private EnterDateData DueDate;
        private EnterTextData noteEntry;
        public EnterBySearch SrhAccount;
        private EnterBySearch priceLookup;
        public EnterNumberData NmbRate;
        public EnterBySearch SrhCurrency;
        private EnterDataGrid itemGrid;
        private FlowGridPanel GroupButtonsPanel;
        private FlowGridPanel ItemButtonsPanel;
        private FlowGridPanel summaryPanel;
        public EnterBySearch SrhPOSType;
        public EnterBySearch SrhBill;
        private ObdavoLabel statusLabel;
        private NumberView totalView;
        private ObdavoLabel discountLabel;
        private NumberView amountView;
        private ObdavoToolStripItem toolStripItem;
        public EnterComboData CmbTables;
        private EnterCheckButton ConfirmCheck;
        private EnterDateData BillDate;
        private ObdavoLabel dueLabel;
        private EnterNumberData partInput;
        private ObdavoLabel balanceLabel;
        private Elegant.Ui.TextBox ratioTextBox;
        private EnterTextData referenceEntry;
        private EnterTextData descriptionEntry;
        private EnterNumberData DiscountAmount;
        private NumberView SubTotal;
        private ObdavoLabel subtotalLabel;
        private EnterBySearch CostCenterSearch;
        private ObdavoButton payButton;
        private EnterNumberData CardBalanceBox;
        private ObdavoButton expenseButton;
        private ObdavoButton clearButton;
        private ObdavoButton closeButton;
        private ObdavoButton refreshButton;
        private ObdavoButton deleteButton;
        private EnterNumberData BillNumber;
        private EnterNumberData numberEntry;
        private EnterNumberData secondNumberEntry;
        private ObdavoLabel countLabel;
        private NumberView ChangeAmount;
        private ObdavoSplitContainer splitPanel;
        
        protected override void Dispose(bool disposing)
        {
            // Disposing is true only on an explicit Dispose call; from a finalizer it is false and
            // the container is skipped, since its managed members may already be finalized.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Runs in every case after the container check, so FormDataEntry still cleans up when
            // components is null.
            base.Dispose(disposing);
        }
        
        #endregion
    }
}
