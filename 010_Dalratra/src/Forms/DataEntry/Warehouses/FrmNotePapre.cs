/*
 * Sets up a data-entry form for vouchers of one voucher group, with the voucher lines held in an
 * account grid. The constructor sets the security type, the print image and the grid sort columns.
 * Load titles the form from CodeVoucherGroup, so that field must be set before the form is shown,
 * and attaches account lookups to the grid. SetupEntryGrid loads the data, prepares the grid, then
 * builds an EntryGridLocker whose total-recalculation event feeds SetTotals.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web.UI.WebControls;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	using Accounting;

	public partial class FrmNotePapre : FormDataEntryDalratra
	{
		// The voucher (bond) type this form is opened on: DatabaseVoids sets it beside KeysToSave["CodeVoucherGroup"].
		public string CodeVoucherGroup = "";

		public FrmNotePapre()
		{
			InitializeComponent();

			CardSecurityType = CardSecurityType.Bond;
			
			BtnPrint.Image = ProgramResource.BTPrint1;
			
			ControlsLibraries.PrepareButtonForShowEntry(showEntryButton, this, false);
			
			// Rows sort by account key, then sub-account, then account name.
			EntryGrid.ColumnsSort = new string[] {"CAccountKey", "CSubAccount", "CAccountName"};
		}

		private void FormAccountingNotePapre_Load(object sender, EventArgs e)
		{
			Text = DatabaseValues.EntryName(CodeVoucherGroup);
			
			ControlsLibraries.AddAccountCurrencyGridLoc(this, EntryGrid, "CSubAccount", "CAccountName", "CAccountKey", searchData, DataDateControl);
		}

		private void SetupEntryGrid(object sender, EventArgs e)
		{
			LoadFormData();
			
			PrepareGrid();
			
			// Prepare Entry Locking
			entryGridLocker = new EntryGridLocker(this,
				EntryGrid, "NNoteItemKey", "CSubAccount", "CDebit",
				"CCredit", "", "", searchData,
				rateNumber);

			// Each total recalculation the locker asks for runs SetTotals through
			// OnNeedRecalcTotals.
			entryGridLocker.NeedRecalcTotals += OnNeedRecalcTotals;

			entryGridLocker.TotalForEntry = true;

			entryGridLocker.NmbCredit = creditNumber;
			entryGridLocker.NmbDebit = debitNumber;
			entryGridLocker.NmbDifference = differenceNumber;
		}

		private void OnNeedRecalcTotals(object sender, EventArgs e)
		{
			SetTotals();
		}
	}
}
