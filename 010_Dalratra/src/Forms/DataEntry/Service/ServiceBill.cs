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
		/// This container is owned by this form, and whatever is added to it is disposed together
		/// in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber billNumber;
		private Dalratra.Controls.EnterDataXtra.SecurityComboBox securityCombo;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate billDate;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData customerSearch;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber serialNumber;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData storeSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData locationSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData personnelSearch;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText descriptionText;
		private Dalratra.Controls.VSControls.ObdavoSplitContainer mainSplitContainer;
		/// <summary>
		/// This field is public, so code outside this class can read or replace it directly.
		/// Renaming it or changing its type affects those callers as well.
		/// </summary>
		public Dalratra.Controls.EnterDataXtra.XtrDataDate InDate;
		private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle1;
		private TenTec.Windows.iGridLib.iGColHdrStyle gridHeaderStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle2;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid itemsGrid;
		private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle3;
		private TenTec.Windows.iGridLib.iGColHdrStyle gridHeaderStyle2;
		private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle4;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData serviceSearch;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber totalNumber;
		private Dalratra.Controls.Ribbon.ObdavoLabel totalLabel;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber discountNumber;
		private Dalratra.Controls.Ribbon.ObdavoLabel discountLabel;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber taxNumber;
		private Dalratra.Controls.Ribbon.ObdavoLabel taxLabel;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber payableNumber;
		private Dalratra.Controls.Ribbon.ObdavoButton calculateButton;
		private Dalratra.Controls.EnterData.EnterImageData itemImage;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton printButton;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton largePictureToggle;
		public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAgAccount;
		public Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbPayMethod;
		public Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData2;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData agentSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData projectSearch;
		internal Dalratra.Controls.EnterDataDalratra.XtrDataText noteText;
		internal Dalratra.Controls.EnterDataDalratra.XtrDataText referenceText;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton settingsButton;
		internal Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid BillGrid;
		private Dalratra.Controls.GenaralControls.SpDropDown priceDropDown;
		public Dalratra.Controls.EnterDataXtra.XtrDataDate xtrDataDate1;
		private Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar;
		private Elegant.Ui.Separator separator1;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton toggleButton1;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupBox1;
		private Elegant.Ui.Separator separator2;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton toggleButton2;
		private Elegant.Ui.Separator separator3;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupBox2;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton servicesButton;
		private Dalratra.Forms.DataEntry.Service.Components.ServicesViewer servicesViewer;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber quantityNumber;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData itemSearch;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton toggleButton3;
		private Elegant.Ui.Separator separator4;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton toggleButton4;
		private Elegant.Ui.Separator separator5;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupBox3;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupBox4;
		private Dalratra.Controls.Ribbon.ObdavoLabel infoLabel;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid detailGrid;
		private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle5;
		private TenTec.Windows.iGridLib.iGColHdrStyle gridHeaderStyle3;
		private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle6;

		private IntAndDouble heightItem = new IntAndDouble();

		public PriceType MnPrice;

		public PriceType myPriceType;
		public PriceType myPriceType2;

		private int _cmbIndex;
		/// <summary>
		/// All these flags start false until the form's own logic sets them.
		/// </summary>
		private bool _enterGridLister,
			_doCalcDiscount,
			_inEditRow,
			_largePic,
			_addNew;
		private System.Data.DataView myView;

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
		private BalanceProperties newAccountBalance;
		/// <summary>
		/// This list is created with the form, so it is never null before first use. The other
		/// buffers start at their type defaults: null for strings, 0 for doubles and false for
		/// flags.
		/// </summary>
		List<string> refCodeBuffer = new List<string>();
		private double length;
		private string barcodeBuffer;
		private string barcodeBuffer2;
		private bool selectTextX;
		private double qtyBuffer, discountBuffer, rateBuffer;
		private string oldcmbPriceType;
		private string oldcmbNVoucher;
		private bool gridCommandReload;
		private AddAgentAccountLoc AddAgentAccountLoc;
		private double storeBuffer;
		private bool hesabIsZero;
		private bool ghestPardakht;

		string myVPaymentKindXX;
		private bool showChangeCalcQ1Q2;
		internal bool IsPrintRequired;
		private double sumPriceBuffer;
		private int IDSP;

		/// <summary>
		/// Disposing is true only on an explicit Dispose call. On the finalizer path it is false,
		/// and managed objects such as the container must not be touched.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components stays null when no designer component needed a container, so the null
			// check avoids a NullReferenceException.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			// This runs whether or not disposing is true, so the base form still releases its
			// controls and window handle. Leaving it out would leak them.
			base.Dispose(disposing);
		}

	}
}
