/*
 * Declares the fields of a bill data-entry form built on FormDataEntry. These include input
 * controls for dates, numbers, text and searches, item and discount grids, total views and a
 * payments editor, plus plain state such as rates, print and preview flags, price types and
 * loading flags. Its only logic is the Dispose override, which releases the components container
 * before handing off to the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dalratra.Forms.Inherits;
using Dalratra.Forms.DataEntry.Warehouses;

using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Explorer;

using TenTec.Windows.iGridLib;
using System.IO.Ports;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBillOLD : FormDataEntry
    {
        /// <summary>
        /// Holds child components owned by the form; it is the only field Dispose releases here,
        /// and it may be null.
        /// </summary>
        private IContainer components;
        private EnterDateData invoiceDate;
        private EnterNumberData amountEntry;
        private EnterTextData noteEntry;
        private EnterBySearch storeSearch;
        private ObdavoSplitContainer splitContainer;
        private EnterDataGrid ItemsGrid;
        private EnterDataGrid DiscountGrid;
        private EnterBySearch DateSearch;
        private EnterBySearch billSearch;
        private ObdavoLabel TitleLabel;
        private NumberView NetTotal;
        private NumberView DiscountView;
        private NumberView TotalView;
        private ObdavoLabel AmountLabel;
        private ObdavoLabel DiscountLabel;
        private EnterNumberData AgentAmount;
        public EnterBySearch SrhAccount;
        public EnterNumberData NmbRate;
        public EnterBySearch SrhCurrency;
        public EnterComboData CmbPayTerm;
        private BtSearchInFastItemList itemSearchButton;
        private ObdavoLabel SubtotalLabel;
        private NumberView SubtotalView;
        private ObdavoButton GuideButton;
        public EnterDateData InDate;
        private ObdavoButton previewButton;
        private EnterImageData signatureImage;
        private ObdavoEditPayments PaymentsEditor;
        private Elegant.Ui.TextBox TaxPercentBox;
        private ObdavoLabel ExtraLabel;
        private EnterNumberData DiscountAmount;
        private ObdavoLabel TaxLabel;
        private EnterNumberData TaxAmount;
        private EnterTextData descriptionEntry;
        private EnterTextData codeEntry;
        private EnterBySearch customerSearch;
        private EnterTextData addressEntry;
        private EnterTextData commentEntry;
        private EnterCheckButton rateCheckBox;

        /// <summary>
        /// Public rate value, zero until something assigns it.
        /// </summary>
        public double LastRate = 0;
        private double ItemVat = 0;
        private string currencyCode;
        /// <summary>
        /// These four public print and preview flags all start false.
        /// </summary>
        public Boolean PrintAfterInsert = false;
        public Boolean PrintAfterUpdate = false;
        public Boolean PreviewAfterInsert = false;
        public Boolean PreviewAfterUpdate = false;
        public PriceType MnPrice;
        public PriceType myPriceType;
        public PriceType myPriceType2;
        string ItemId = "";
        /// <summary>
        /// The serial port object is created along with the form using default SerialPort settings,
        /// and nothing here opens it.
        /// </summary>
        SerialPort scalePort = new SerialPort();
        /// <summary>
        /// new byte() yields 0, so index starts at zero.
        /// </summary>
        byte index = new byte();
        double pendingRate = 0;
        string Rec = "";
        bool CanPickDate;
        double grossTotal;
        bool TaxCalculated;
        bool isLoading;
        bool isRecalculating;
        int defaultPayType;
        bool customerUpdating;
        bool IsCompact;
    
        /// <summary>
        /// Components are released only when disposing is true, which means Dispose() was called
        /// rather than a finalizer; the base Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
