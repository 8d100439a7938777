/*
 * Declares the controls of a data-entry form derived from FormDataEntry as fields of a partial
 * class, and releases the form's component container when the form is disposed.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class FrmBorrowBillOLD : FormDataEntry
	{
		/// <summary>
		/// Container for non-visual components; it can be null, so Dispose checks it before use.
		/// </summary>
		private IContainer components;

		private EnterDateData EdDate;

		private EnterNumberData NmbSerial;

		private EnterTextData TxtNotes;

		private EnterBySearch SrhAgent;

		private ObdavoSplitContainer SplitContainer;

		private EnterDataGrid BillGrid;

		private EnterDataGrid LowerGrid;

		private EnterBySearch StoreSearch;

		private EnterBySearch BillSearch;

		private ObdavoLabel LblTotal;

		private NumberView NvTotal;

		private NumberView NvCost;

		private NumberView NvEquivalent;

		private ObdavoLabel LblEquivalent;

		private ObdavoLabel LblCost;

		private EnterNumberData NmbDiscount;

		/// <summary>
		/// Unlike most controls here, this one and a few others are public, so code outside the
		/// form can reach them directly.
		/// </summary>
		public EnterBySearch SrhAccount;

		public EnterNumberData NmbRate;

		public EnterBySearch SrhCurrency;

		public EnterComboData CmbPayTerm;

		private BtSearchInFastItemList BtnFastItems;

		private ObdavoLabel LblSummation;

		private NumberView NvSummation;

		private ObdavoButton BtnExecute;

		public EnterDateData InDate;

		private ObdavoButton BtnBrowseImage;

		private EnterImageData ImgData;

		private ObdavoEditRent EditRent;

		public EnterDateData EdReturnDate;

		public PriceType myPriceType;

		private bool isInitialized;

		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose, not from a finalizer;
			// base.Dispose still runs in both cases.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
