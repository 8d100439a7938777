/*
 * Holds the state of the service bill data-entry form, a partial class deriving from
 * FormDataEntryDalratra. It declares the controls the form lays out: number, date, text and search
 * fields, three entry grids with their iGrid styles, and ribbon buttons, toggles and group boxes.
 * It also declares the working values that members across the partial class share between calls,
 * such as table readers, price types, entry flags and buffers for barcodes, quantities, discounts
 * and rates. Fields without initializers begin at their type defaults, so flags are false, numbers
 * zero and references null until other code assigns them. Dispose frees the component container
 * and then hands off to the base form.
 */
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Service
{
	public partial class ServiceBill : FormDataEntryDalratra
	{
		/// <summary>
		/// Container for the form's non-visual components; it stays null unless designer code
		/// assigns it, which is why Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber ExchangeRate;
		private Dalratra.Controls.EnterDataXtra.SecurityComboBox securityCombo;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate LockDate;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData AccountSearch;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber serialNumber;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchWarehouse;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData ItemSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData currencySearch;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText descriptionBox;
		private Dalratra.Controls.VSControls.ObdavoSplitContainer gridsSplitContainer;
		/// <summary>
		/// Public, unlike most controls here, so code holding a ServiceBill reference can reach
		/// this date field directly; SrhAgAccount, CmbPayMethod, xtrSearchData2 and xtrDataDate1
		/// are exposed the same way.
		/// </summary>
		public Dalratra.Controls.EnterDataXtra.XtrDataDate InDate;
		/// <summary>
		/// Each set of iGrid styles has three objects, two cell styles and one column-header style;
		/// these three carry the bill prefix, the next three the detail prefix, and the last three
		/// declared here the components prefix.
		/// </summary>
		private TenTec.Windows.iGridLib.iGCellStyle billGridCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle billGridColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle billGridRowTextColCellStyle;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid DetailGrid;
		private TenTec.Windows.iGridLib.iGCellStyle detailGridCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle detailGridColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle detailGridRowTextColCellStyle;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData branchSearch;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber NetTotal;
		private Dalratra.Controls.Ribbon.ObdavoLabel totalExtraLabel;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber TotalExtra;
		private Dalratra.Controls.Ribbon.ObdavoLabel totalDiscountLabel;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber TotalDiscount;
		private Dalratra.Controls.Ribbon.ObdavoLabel grossTotalLabel;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber GrossTotal;
		private Dalratra.Controls.Ribbon.ObdavoButton browseImageButton;
		private Dalratra.Controls.EnterData.EnterImageData clientImage;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton actionButton;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton postedToggle;
		public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAgAccount;
		public Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbPayMethod;
		public Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData2;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchCostCenter;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData projectSearch;
		/// <summary>
		/// Internal, so other types in this assembly, not only the form, can read or set these two
		/// text fields and the BillGrid field below.
		/// </summary>
		internal Dalratra.Controls.EnterDataDalratra.XtrDataText problemCausesText;
		internal Dalratra.Controls.EnterDataDalratra.XtrDataText problemResultText;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnShowEntry;
		internal Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid BillGrid;
		private Dalratra.Controls.GenaralControls.SpDropDown billDropDown;
		public Dalratra.Controls.EnterDataXtra.XtrDataDate xtrDataDate1;
		private Dalratra.Controls.Ribbon.ObdavoNavigationBar tabsNavigationBar;
		private Elegant.Ui.Separator separator1;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton basicDataToggle;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox basicDataGroup;
		private Elegant.Ui.Separator separator2;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton serviceToggle;
		private Elegant.Ui.Separator separator3;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox serviceGroup;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton addTabButton;
		private Dalratra.Forms.DataEntry.Service.Components.ServicesViewer servicesViewer;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber Balance;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData Reference;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton personalToggle;
		private Elegant.Ui.Separator separator4;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton paymentToggle;
		private Elegant.Ui.Separator separator5;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox personalGroup;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox paymentGroup;
		private Dalratra.Controls.Ribbon.ObdavoLabel componentsLabel;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid componentsGrid;
		private TenTec.Windows.iGridLib.iGCellStyle componentsGridCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle componentsGridColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle componentsGridRowTextColCellStyle;

		/// <summary>
		/// Created with the form rather than left null, so members can read or set it without
		/// allocating one first; amountPair below is set up the same way.
		/// </summary>
		private IntAndDouble heightItem = new IntAndDouble();

		public PriceType MnPrice;

		public PriceType myPriceType;
		public PriceType myPriceType2;

		private int _cmbIndex;
		/// <summary>
		/// Five flags declared together; as class fields they all start false until assigned.
		/// </summary>
		private bool _enterGridLister,
			_doCalcDiscount,
			_inEditRow,
			_largePic,
			_addNew;
		private System.Data.DataView billView;

		TBReader myTbGroup;
		TBReader myTbItem;
		TBReader myDtDraft;
		string Location;
		string LocSetting;
		string DatePeriodPart;

		internal Dalratra.Controls.XtrPaymentButtonRelate paymentButton;
		private bool _addDiscountToPercent,
			_doCalcPercent,
			_useChange;
		private BalanceProperties balanceBarcodeProperties;
		/// <summary>
		/// Starts as an empty list, not null, so entries can be added at once; alertTexts is
		/// initialized the same way.
		/// </summary>
		List<string> refCodeBuffer = new List<string>();
		private double length;
		private string barcodeBuffer;
		private string barcodeBuffer2;
		private bool selectTextX;
		/// <summary>
		/// These three buffers, like the other double fields here, start at 0 until assigned.
		/// </summary>
		private double qtyBuffer, discountBuffer, rateBuffer;
		private string oldcmbPriceType;
		private string oldcmbNVoucher;
		private bool gridCommandReload;
		private AddAgentAccountLoc addAgentAccount;
		private double storeBuffer;
		private bool hesabIsZero;
		private bool ghestPardakht;

		string myVPaymentKindXX;
		private bool showChangeCalcQ1Q2;
		internal bool IsPrintRequired;
		private double sumPriceBuffer;
		private int IDSP;
		// The bill's settings, read in the load handler (ServiceBill.ServiceRows.cs) from the bill definition rows.
		private TBReader BillReader;
		private TBReader billHeaderReader;
		private TBReader detailReader;
		private int billStatus;
		private bool isPrinted;
		/// <summary>
		/// Given an initial value so it is never null on first read; agentCode and chequeFormCode
		/// below start the same way.
		/// </summary>
		private string balanceBarcodePrefix = "";
		private string QuickPrintReport;
		private bool QuickPrintAfterSave;
		private bool QuickPrintAfterPost;
		private string ReferenceDefault;
		private string accountCode;
		private List<string> alertTexts = new List<string>();
		private bool UseSecondTotal;
		private string agentCode = "";
		private double balance;
		private bool SearchOnLoad;
		private string chequeFormCode = "";
		private bool isLocked;
		private bool PrintRecordAfterPost;
		private bool PostJournalEntries;
		private IntAndDouble amountPair = new IntAndDouble();
		private bool allowEdit;
		private bool allowDelete;
		private string CreditAccount;
		private string DebitAccount;
		// The row state the grid handlers keep between calls.
		private bool isDiscounted;
		private double discountRate;
		private double pendingPrice;
		private double parsedQuantity;
		private bool isRefreshing;
		private double agentDiscount;
		private bool isEnabled;
		private double exchangeRate;
		// The grid row the recursive service load (LoadServiceItem) writes next.
		private int rowIndex;

		/// <summary>
		/// Standard WinForms disposal: on an explicit dispose (disposing true) the container and
		/// the components added to it are released, while on the finalizer path (disposing false)
		/// managed components are left alone. In both cases the base form's Dispose runs last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			// Sits outside the if so the base form always releases its own resources, even when
			// components was never created.
			base.Dispose(disposing);
		}

	}
}
