/*
 * Handles a data-entry form's events: reading a settings row on load, keeping linked fields in
 * step during edits, and validating before save. OnFormLoad uses that row to set up the posted
 * toggle, a bill-button locker and the image file type. OnFormValidating either shows a due-date
 * error or registers extra save values and runs the account checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class SingleNotePaper : FormDataEntryDalratra
	{
		/// <summary>
		/// When the confirm box passes WorkbookHolder.MoveNext and dueDate.DateValue is below 5,
		/// only the error is shown, and nothing in the else branch runs.
		/// </summary>
		private void OnFormValidating(object c, CancelEventArgs e)
		{
			if (WorkbookHolder.MoveNext(confirmCheckBox, WorkbookHolder.Checked) && dueDate.DateValue < 5) ShowError((Elegant.Ui.ControlBase)dueDate);
			else
			{
				relatedWindow.ReAddExtraValueToSave(Localization.StringTable.GetString2(11784), referenceSearch.Value);
				relatedWindow.KeysToSave[Localization.StringTable.GetString2(13880)] = CurrentGuide;
				// Each check runs only while e.Cancel is still false, so once one sets it the rest
				// are skipped. The account checks pair SrhAccount and defaultSearchTwo with each
				// of DteBondDate, secondDate and thirdDate, six pairs in all.
				if (e.Cancel == false) SlotHolderV.Apply(e, PublicMessages.LockDateNotValid(fourthDate.Value), SlotHolderV.Cancel);
				if (e.Cancel == false) SlotHolderV.Apply(e, !PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, NmbValue.Value, DteBondDate.Value), SlotHolderV.Cancel);
				if (e.Cancel == false) SlotHolderV.Apply(e, !PublicMessages.ChangesAllowedForAccount(defaultSearchTwo.Value, NmbValue.Value, DteBondDate.Value), SlotHolderV.Cancel);
				if (e.Cancel == false) SlotHolderV.Apply(e, !PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, NmbValue.Value, secondDate.Value), SlotHolderV.Cancel);
				if (e.Cancel == false) SlotHolderV.Apply(e, !PublicMessages.ChangesAllowedForAccount(defaultSearchTwo.Value, NmbValue.Value, secondDate.Value), SlotHolderV.Cancel);
				if (e.Cancel == false) SlotHolderV.Apply(e, !PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, NmbValue.Value, thirdDate.Value), SlotHolderV.Cancel);
				if (e.Cancel == false) SlotHolderV.Apply(e, !PublicMessages.ChangesAllowedForAccount(defaultSearchTwo.Value, NmbValue.Value, thirdDate.Value), SlotHolderV.Cancel);
			}
		}

		private void OnBondEntryChanged(object c, EventArgs e)
		{
			// Runs the same CurrentGuide check as OnBondCheckRequested.
			DatabaseValues.CheckBondEntry(CurrentGuide);
		}

		private void OnBondCheckRequested(object c, EventArgs e)
		{
			DatabaseValues.CheckBondEntry(CurrentGuide);
		}

		private void OnDataRowChanged(object c, EventArgs e)
		{
			// The sender must be a TBReader, or these casts throw. Each rule only turns a control
			// on and none turns it off, so a state set earlier stays when a field is empty.
			if (ProductCategories.Compare(Functions.CString(((TBReader)c)[Localization.StringTable.GetString2(438374)]), ProductCategories.Length) > 0) MenuItems.SetFlag(firstRadio, true, MenuItems.Checked);
			if (Functions.NoText(((TBReader)c)[Localization.StringTable.GetString2(438420)]) == false) MenuItems.SetFlag(secondGroupRadio, true, MenuItems.Checked);
			if (Functions.NoText(((TBReader)c)[Localization.StringTable.GetString2(438444)]) == false)
			{
				SlotHolderV.Apply(confirmCheckBox, true, SlotHolderV.Checked);
			}
		}

		private void OnFormLoad(object c, EventArgs e)
		{
			_rd = Functions.GetTBReader(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(438468), NameFormatter.ToUpperText(this, NameFormatter.Slot03), Localization.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.ReadOnly);
			// Read is called before the indexed lookups below, which read from that row.
			_rd.Read();
			ControlsLibraries.PrepareXtrPostedToggleButton(postedToggle, !SharedStateO.Evaluate(_rd[Localization.StringTable.GetString2(438548)], SharedStateO.ToBooleanOperation), (DataForm)this, securityCombo);
			RelatedBillButtonLocker f = new RelatedBillButtonLocker((DataForm)this, dataButton, referenceSearch, numberField, NmbValue, SrhAccount);
			imageData.FileType = _rd.GetInt(Localization.StringTable.GetString2(77048));
		}

		private void OnAgentChanged(object c, EventArgs e)
		{
			// Returns early while InSetNewRecord or InShowData is set or no agent is chosen, so
			// SrhAccount is replaced only in other cases.
			if (InSetNewRecord || InShowData || SrhAgent.IsEmpty) return;
			SrhAccount.Value = DatabaseValues.AgentAccount(SrhAgent.Value);
		}

		private void OnConfirmChanged(object c, EventArgs e)
		{
			XtrDataDate i = dueDate;
			bool f;
			SlotHolderV.Apply(SrhSetoffAcc, f = WorkbookHolder.MoveNext(confirmCheckBox, WorkbookHolder.Checked), SlotHolderV.Visible);
			SlotHolderV.Apply(i, f, SlotHolderV.Visible);
			// Unchecking resets DateValue to 0; checking fills in today only when DateValue is 0,
			// so an existing date is kept.
			if (WorkbookHolder.MoveNext(confirmCheckBox, WorkbookHolder.Checked) == false) dueDate.DateValue = 0;
			else if (dueDate.DateValue == 0) dueDate.Value = Functions.Today();
		}

		private void OnDueDateChanged(object c, EventArgs e)
		{
			// A DateValue above 10 passes true; 10 or less, including the 0 set on unchecking,
			// passes false.
			SlotHolderV.Apply(confirmCheckBox, dueDate.DateValue > 10, SlotHolderV.Checked);
		}

		private void OnFormClosing(object c, CancelEventArgs e)
		{
		}

		private void OnFormShown(object c, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true; the base form is disposed in
			// both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
