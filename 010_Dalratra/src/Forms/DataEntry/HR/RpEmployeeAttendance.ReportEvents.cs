/*
 * Event handlers and helpers for the employee attendance report form. They load attendance types
 * and expand the panel, keep the "Opcional" and "Null" check boxes in step, and build the report
 * while adding a one-time button that opens attendance cards. Opened card and bond forms are
 * hooked so that a new record copies the selected employee or recalculates attendance.
 */
namespace Dalratra.Forms.DataEntry.HR
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Elegant.Ui;

	using BSE.Windows.Forms;

	using Dalratra;
	using Dalratra.Classes;
	using Dalratra.Controls.EnterDataXtra;
	using Dalratra.Forms.Inherits;

	public partial class RpEmployeeAttendance : FinalReport
	{
		/// <summary>
		/// Appends the suffix to both the list item's text and the Tag of the grid column keyed by
		/// name, so the two carry the same ending; that column must exist in Details.Columns.
		/// </summary>
		private void AddFieldRow(string name, string caption, bool flag, string syntax, string suffix)
		{
			ListViewItem item = AddField(name, caption, flag, syntax);
			item.Text = item.Text + suffix;
			ReportGrid.Details.Columns[name].Tag = Functions.CString(ReportGrid.Details.Columns[name].Tag) + suffix;
		}

		private void OnExpanderStateChanged(object sender, XPanderStateChangeEventArgs e)
		{
			XtrSearchData searchControl = CurrencySearch2;
			Elegant.Ui.Button searchButton = CurrencySearch2.mBt;
			bool visible;
			// The chained assignment hides the amount field, search button and search control
			// together on every state change, whether expanding or collapsing.
			AmountField.Visible = visible = false;
			searchButton.Visible = visible;
			searchControl.Visible = visible;
		}

		private void OnExpandedLoad(object sender, System.EventArgs e)
		{
			LoadAttendanceTypes();
			ReportGrid.Footer.Height = 100;
			ExpanderPanel.IsExpand = true;
		}

		void OnFormClosing(object sender, CancelEventArgs e)
		{
			BuildAttendanceReport();
			// The flag is cleared before the button is added, so later calls build the report but
			// never add a second button.
			if (rpButtonPending)
			{
				rpButtonPending = false;
				AddRpButton("Ver tarjetas").Click += OpenRefinementCards;
			}
		}

		private void OnItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Ordinal match: checking "Opcional" forces Null on, and unchecking the Null item
			// turns its box off; any other change leaves Null untouched.
			if (string.Equals(e.Item.Text, "Opcional", StringComparison.Ordinal) && e.Item.Checked)
				CheckBoxes["Null"].Checked = true;
			else if (string.Equals(e.Item.Text, "Null", StringComparison.Ordinal) && !e.Item.Checked)
				CheckBoxes["Null"].Checked = false;
		}

		void OpenRefinementCards(object sender, EventArgs e)
		{
			// Kept in a field so CopyEmployeeToCards can reach it later; a null result returns
			// without subscribing.
			refinementCards = (RefinementCards)DatabaseVoids.RunCommand("EntryAttendanceCards");
			if (refinementCards == null) return;
			refinementCards.DataRecordNew += CopyEmployeeToCards;
		}

		void CopyEmployeeToCards(object sender, EventArgs e)
		{
			// Copies the employee selected when the new card record is created, not when the cards
			// were opened.
			refinementCards.SrhAgent.Value = SrhEmployee.Value;
		}

		private void OnEmptyEvent(object sender, EventArgs e)
		{
		}

		private void OpenBondEntry(object sender, EventArgs e)
		{
			// A zero or negative threshold makes this a no-op.
			if (bondThreshold <= 0) return;
			string optionGuid = DatabaseProperties.GetGuidOption("EntryBondSupportAttendance");
			if (Functions.NoText(optionGuid))
			{
				Functions.MsgBox("No hay asignada una comprobante de seguimiento para asistencia.");
				return;
			}
			Form bondForm = (Form)DatabaseVoids.RunCommand(ICardType.NormalBonds, optionGuid);
			// Only an EntryBond form is hooked; its new records trigger CalculateAttendance.
			if (bondForm is EntryBond) ((EntryBond)bondForm).DataRecordNew += CalculateAttendance;
		}

		private List<TowStringsValue> BuildStringList()
		{
			// Twenty-two code pairs whose value and text are identical.
			List<TowStringsValue> result = new List<TowStringsValue>();
			result.Add(new TowStringsValue("RO", "RO"));
			result.Add(new TowStringsValue("LN", "LN"));
			result.Add(new TowStringsValue("FN", "FN"));
			result.Add(new TowStringsValue("FI", "FI"));
			result.Add(new TowStringsValue("NI", "NI"));
			result.Add(new TowStringsValue("FS", "FS"));
			result.Add(new TowStringsValue("PV", "PV"));
			result.Add(new TowStringsValue("AT", "AT"));
			result.Add(new TowStringsValue("DU", "DU"));
			result.Add(new TowStringsValue("VS", "VS"));
			result.Add(new TowStringsValue("LIC", "LIC"));
			result.Add(new TowStringsValue("PS", "PS"));
			result.Add(new TowStringsValue("PCS", "PCS"));
			result.Add(new TowStringsValue("V", "V"));
			result.Add(new TowStringsValue("PL", "PL"));
			result.Add(new TowStringsValue("EOL", "EOL"));
			result.Add(new TowStringsValue("VP", "VP"));
			result.Add(new TowStringsValue("VD", "VD"));
			result.Add(new TowStringsValue("ND", "ND"));
			result.Add(new TowStringsValue("PP", "PP"));
			result.Add(new TowStringsValue("NP", "NP"));
			result.Add(new TowStringsValue("Aus", "Aus"));

			return result;
		}
	}
}
