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
		/// Stays null until the designer adds a non-visual component.
		/// </summary>
		private IContainer components;

		private EnterDateData dateData;

		private EnterNumberData quantityData;

		private EnterTextData textData;

		private EnterBySearch agentSearch;

		private ObdavoSplitContainer SplitContainer;

		private EnterDataGrid BillGrid;

		private EnterDataGrid accountsGrid;

		private EnterBySearch StoreSearch;

		private EnterBySearch BillSearch;

		private ObdavoLabel titleLabel;

		private NumberView netTotalView;

		private NumberView balanceView;

		private NumberView discountView2;

		private ObdavoLabel rateLabel;

		private ObdavoLabel noteLabel;

		private EnterNumberData agentNumber;

		public EnterBySearch SrhAccount;

		public EnterNumberData NmbRate;

		public EnterBySearch SrhCurrency;

		public EnterComboData CmbPayTerm;

		private BtSearchInFastItemList fastItemSearch;

		private ObdavoLabel dueLabel;

		private NumberView discountView;

		private ObdavoButton guideButton;

		public EnterDateData InDate;

		private ObdavoButton printButton;

		private EnterImageData imageData;

		private ObdavoEditRent rentEditor;

		public EnterDateData EdReturnDate;

		public PriceType myPriceType;

		private bool isInitialized;

		protected override void Dispose(bool disposing)
		{
			// Only on an explicit dispose, and only when the designer created a container. On the
			// finalizer path other managed objects may already be gone, so they are left alone.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Always reached, so the base form still releases its own handle and child controls
			// when there is no container.
			base.Dispose(disposing);
		}
	}
}
