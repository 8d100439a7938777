/*
 * Ties posting behaviour to a bill or POS data-entry form. The constructors collect the form's
 * text, date, combo and grid controls and subscribe to the form's record events. Those controls
 * are locked while the loaded record is posted and unlocked for new or unposted records. Switching
 * posting on saves the record through RecordUpdate_InsertAndNew and undoes the posted state if
 * that save fails. Before an insert or update of a posted record, an empty note box is filled with
 * a quantity sum read from ItemOrderHeeds for the form's POS_ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
	public class ApprovedBillTools
	{
		/// <summary>
		/// Bill variant: POS_ID comes from the form's Reader; an empty value later stops the note
		/// from being filled.
		/// </summary>
		public ApprovedBillTools(FrmBill _frm)
		{
			AutoPost = false;

			frm = null;
			btnPost = null;
			lstLockControls = null;
			txtNote = null;
			POS_ID = "";
			boolPosting = false;

			CreatingForm(_frm, _frm.xtrToggleButton1);
			_frm.TxNote2.Word = "40263:مشاهدة";
			txtNote = _frm.TxNote2;
			POS_ID = _frm.Reader.GetString("POS_ID");

			// Walks the whole control tree of the form, so every matching control anywhere on it
			// is collected.
			LockControls(_frm);
		}

		/// <summary>
		/// POS variant: same setup, but POS_ID is read from BillOrd.
		/// </summary>
		public ApprovedBillTools(POS _frm)
		{
			AutoPost = false;

			frm = null;
			btnPost = null;
			lstLockControls = null;
			txtNote = null;
			POS_ID = "";
			boolPosting = false;

			CreatingForm(_frm, _frm.xtrToggleButton1);
			_frm.TxNote2.Word = "40263:مشاهدة";
			txtNote = _frm.TxNote2;
			POS_ID = _frm.BillOrd.GetString("POS_ID");

			LockControls(_frm);
		}

		/// <summary>
		/// When true, a normal insert is cancelled and turned into the posting path instead.
		/// </summary>
		public bool AutoPost;
		private FormDataEntryDalratra frm;
		private XtrToggleButton btnPost;
		private List<Control> lstLockControls;
		private XtrDataText txtNote;
		private string POS_ID;
		/// <summary>
		/// Re-entry guard for frm_BeforeDataInsert while it toggles IsPosted.
		/// </summary>
		private bool boolPosting;

		/// <summary>
		/// Stops at the first data control on each branch and does not descend into it; any other
		/// control is treated as a container and searched recursively.
		/// </summary>
		private void LockControls(Control c)
		{
			if (c is XtrDataText || c is XtrDataDate || c is XtrDataCombo || c is XtrEnterDataGrid)
				AddLockControl(c);
			else
			{
				foreach (Control ctr in c.Controls)
					LockControls(ctr);
			}
		}

		public void AddLockControl(Control Cr)
		{
			if (lstLockControls == null) lstLockControls = new List<Control>();
			lstLockControls.Add(Cr);
		}

		/// <summary>
		/// True makes grids read-only and disables every other collected control; false reverses
		/// both. With no collected controls this does nothing.
		/// </summary>
		private void LockControls(bool c)
		{
			if (lstLockControls == null) return;

			foreach (Control c1 in lstLockControls)
			{
				if (c1 is XtrEnterDataGrid) ((XtrEnterDataGrid)c1).ReadOnly = c;
				else c1.Enabled = !c;
			}
		}

		private void CreatingForm(FormDataEntryDalratra c, XtrToggleButton e)
		{
			frm = c;
			btnPost = e;

			frm.Click += new EventHandler(btnPost_Click);

			frm.AfterRecordLoad += new EventHandler(frm_AfterRecordLoad);
			frm.PostedChanged += new EventHandler(frm_PostedChanged);
			frm.DataRecordNew += new EventHandler(frm_DataRecordNew);
			frm.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(frm_BeforeDataInsert);
			frm.DataWillBeInserted += new BooleanEventHandler(frm_DataWillBeInserted);
			frm.DataWillBeUpdated += new EventHandler(frm_DataWillBeUpdated);
		}

		private void frm_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A nested call made while boolPosting is set returns here without clearing the flag,
			// so only the outer call resets it.
			if (boolPosting) return;
			if (AutoPost)
			{
				boolPosting = true;
				e.Cancel = true;
				frm.IsPosted = true;
				frm.IsPosted = false;
			}
			boolPosting = false;
		}

		/// <summary>
		/// Runs only for a posted record that has a note box and a non-empty POS_ID, and never
		/// overwrites text the note already holds.
		/// </summary>
		private void ExpiryDateRemain()
		{
			if (frm.IsPosted && txtNote != null && !Functions.NoText(POS_ID))
			{
				if (Functions.NoText(txtNote.Text))
					txtNote.Text = Functions.GetString("Select Sum(IOH_Qut) From ItemOrderHeeds Where POS_ID='" + POS_ID.Replace("'", "''") + "' Group By ITM_ID,SR_Serial,IOH_EstablishDate,IOH_ExpiryDate", DataAccessingType.ToText);
			}
		}

		private void frm_DataWillBeUpdated(object sender, EventArgs e)
		{
			ExpiryDateRemain();
		}

		private void frm_DataWillBeInserted(object sender, BooleanEventArgs e)
		{
			ExpiryDateRemain();
		}

		private void frm_DataRecordNew(object sender, EventArgs e)
		{
			LockControls(false);
		}

		private void frm_PostedChanged(object sender, EventArgs e)
		{
			// The post button is re-enabled on every change, undoing LockedMode, before the
			// loading and new-record cases are filtered out.
			btnPost.Enabled = true;

			if (frm.InShowData || frm.InSetNewRecord) return;

			if (frm.IsPosted)
			{
				// If the save fails, the record is returned to unposted with the button released
				// and the controls unlocked; on success it locks only when CurrentGuide has text.
				if (!DataEntryMethods.RunFormCommand((DataForm)frm, FormCommand.RecordUpdate_InsertAndNew))
				{
					frm.IsPosted = false;
					btnPost.Pressed = false;
					LockControls(false);
				}
				else if (!Functions.NoText(frm.CurrentGuide) && frm.IsPosted) LockedMode();
			}
		}

		private void frm_AfterRecordLoad(object sender, EventArgs e)
		{
			// Each loaded record sets the lock state from its own posted flag, so locking never
			// carries over from the previous record.
			if (frm.IsPosted) LockedMode();
			else LockControls(false);
		}

		/// <summary>
		/// Disables insert, update, delete and post, then locks the data controls.
		/// </summary>
		private void LockedMode()
		{
			XtrButton bi = frm.BtnInsert, bu = frm.BtnUpdate, bd = frm.BtnDelete;
			bi.Enabled = bu.Enabled = bd.Enabled = btnPost.Enabled = false;
			LockControls(true);
		}

		private void btnPost_Click(object sender, EventArgs e)
		{

		}
	}
}
