/*
 * Fills this form's checklists and combo boxes from database readers and switches which inputs are
 * visible as the user changes the mode and price selections. LoadBillData rebuilds billRows and
 * appends entries to the product, cost-center and warehouse lists, then fills the combos and
 * attaches UpdatePriceState and ApplyModeVisibility. billRows is shared with FindBillByValue1,
 * which looks bills up by trimmed name. ApplyModeVisibility first resets every control to a base
 * layout and then applies the changes for the selected mode. BuildDateFilterText turns the two
 * date controls into a filter string.
 */
#region Using directives



using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;

#endregion

namespace Dalratra.Forms.Tools
{
	public partial class FrmEnumerateAgain : XtrForm
	{
		public FrmEnumerateAgain()
		{
			InitializeControls();
			cancelButton.Image = ProgramResource.BtCancel;
			iconButton.Image = ProgramResource.Icon001;
			// Disposing the timer when the form closes stops it from firing against a closed form;
			// any exception thrown by Dispose is ignored.
			FormClosed += OnFormClosedStopTimer;
		}
		private void OnFormClosedStopTimer(object sender, FormClosedEventArgs e)
		{
			if (pollTimer != null) try { pollTimer.Dispose(); } catch { }
		}
		/// <summary>
		/// The start-date "checked" state is held only as the visibility of the date pickers, and
		/// SetStartDateChecked always shows or hides both pickers together.
		/// </summary>
		private bool IsStartDateChecked()
		{
			return startDate.Visible;
		}
		private void SetStartDateChecked(bool value)
		{
			startDate.Visible = endDate.Visible = value;
		}
		/// <summary>
		/// The comparison is exact and case-sensitive and returns the first match. If billRows is
		/// null or has no match, a new record is returned with the trimmed name and two empty
		/// strings, so callers never receive null.
		/// </summary>
		private ThreeStringsValues FindBillByValue1(string cnt)
		{
			if (billRows != null)
			{
				cnt = cnt.Trim();
				foreach (ThreeStringsValues TPTmp in billRows)
					if (string.Equals(TPTmp.Value1, cnt)) return TPTmp;
			}
			return new ThreeStringsValues(cnt, "", "");
		}
		private void LoadBillData(object sender, EventArgs e)
		{
			if (billRows == null) billRows = new List<ThreeStringsValues>();
			else billRows.Clear();
			TBReader reader = DatabaseValues.UserBonds();
			while (reader.Read())
				ProductCheckBoxes.AddChoice(reader.GetString("name"), true, reader.GetName("ParentID", "name"));
			reader = DatabaseValues.UserBills(PermissionsCommand.UpdatePosted);
			ListViewItem lvi = null;
			while (reader.Read())
			{
				// Names are trimmed when stored so that they match the trimmed argument in
				// FindBillByValue1.
				billRows.Add(new ThreeStringsValues(reader.GetString("name").Trim(), reader.GetString("Account"), reader.GetString("Bank")));
				// Every bill goes into billRows, but BillType 9 rows add no checkbox, and BillType
				// 2 rows add one only when Credit is negative.
				switch (reader.GetInt("BillType"))
				{
					case 8:
						lvi = CostCenterCheckBoxes.AddChoice(reader.GetString("name"), true, string.Concat(reader.GetName("SupID", "name"), " (", Term("123692"), ")"));
						lvi.Tag = reader["BillType"];
						lvi.ForeColor = Color.Green;
						break;
					case 9:
						break;
					case 2:
						if (reader.GetInt("Credit") < 0)
						{
							lvi = CostCenterCheckBoxes.AddChoice(reader.GetString("name"), true, Term("123692"));
							lvi.Tag = reader["BillType"];
							lvi.ForeColor = Color.Green;
						}
						break;
					default:
						lvi = CostCenterCheckBoxes.AddChoice(reader.GetString("name"), true, reader.GetName("ClientID", "name"));
						lvi.Tag = reader["BillType"];
						if (reader.GetInt("Credit") > 0) lvi.ForeColor = Color.Green;
						break;
				}
			}
			// Transactions
			reader = DatabaseValues.UserTransactions(PermissionsCommand.BrowsePosted);
			while (reader.Read())
			{
				// Only transactions with BillType 1 are added to the warehouse list.
				if (reader.GetInt("BillType") != 1) continue;
				WarehouseCheckBoxes.AddChoice(reader.GetString("name"), true, reader.GetName("SupID", "name")).Tag = reader["BillType"];
			}
			foreach (DataRow row in DatabaseValues.PricesTable().Rows)
				amountCombo.AddItem(row["daVer"], ProgramLanguage.Term(Functions.CString(row["Name"])));
			// The extra -1 entry is the value that UpdatePriceState uses to show QuantityInput.
			amountCombo.AddItem(-1, ProgramLanguage.Term("125088"));
			amountCombo.ValueChanged += UpdatePriceState;
			amountCombo.SetValue(0);
			ModeCombo.AddItem(0, "280883");
			ModeCombo.AddItem(1, "280905");
			ModeCombo.AddItem(2, "283523");
			ModeCombo.AddItem(3, "283550");
			ModeCombo.AddItem(4, "282023");
			ModeCombo.AddItem(5, "282378");
			ModeCombo.AddItem(6, string.Concat(Term("125088"), " (", Term("126805"), ")"));
			ModeCombo.SetValue(0);
			ModeCombo.ValueChanged += ApplyModeVisibility;
			modeChoices.AddChoice("283605", "283629", true);
			modeChoices.AddChoice("283659", "283693", false);
			sourceCombo.AddItem(0, "283715");
			sourceCombo.AddItem(1, "283747");
			sourceCombo.SetValue(0);
		}
		private void UpdatePriceState(object sender, EventArgs e)
		{
			QuantityInput.Visible = (Functions.CInt(amountCombo.Value) == -1);
			// The combo value is cast to PriceType, so the -1 entry is also passed to
			// IsCalculatingPrice.
			calcButton.Visible = DatabaseValues.IsCalculatingPrice((PriceType)Functions.CInt(amountCombo.Value));
		}
		private void ApplyModeVisibility(object sender, EventArgs e)
		{
			// Each mode change starts from this baseline, so visibility and height left over from
			// the previous mode never carry over.
			costCenterLabel.Visible = CostCenterCheckBoxes.Visible = true;
			SetStartDateChecked(false);
			ProductCheckBoxes.Visible = true;
			rangeGroup.Visible = dateGroup.Visible = amountGroup.Visible = sourceCombo.Visible = false;
			WarehouseCheckBoxes.Visible = captionLabel.Visible = false;
			CostCenterCheckBoxes.Height = 360;
			switch (ModeCombo.SelectedIndex)
			{
				case 1:
				case 2:
				case 3:
					SetStartDateChecked(true);
					break;
				case 0:
					sourceCombo.Visible = true;
					break;
				case 4:
					ProductCheckBoxes.Visible = false;
					rangeGroup.Visible = amountGroup.Visible = true;
					CostCenterCheckBoxes.Height = 215;
					WarehouseCheckBoxes.Visible = captionLabel.Visible = true;
					break;
				case 5:
					ProductCheckBoxes.Visible = false;
					rangeGroup.Visible = dateGroup.Visible = true;
					// Names returned by the query uncheck matching cost-center entries. Names not
					// in the list are skipped, and no other entries are rechecked.
					TBReader reader = Functions.GetTBReader("EXCLUDED_ITEMS_QUERY", DataAccessingType.Direct);
					while (reader.Read())
					{
						string name = reader.GetString(0);
						if (CostCenterCheckBoxes.Items.ContainsKey(name)) CostCenterCheckBoxes[name].Checked = false;
					}
					break;
				case 6:
					ProductCheckBoxes.Visible = false;
					costCenterLabel.Visible = CostCenterCheckBoxes.Visible = false;
					startDate.Visible = endDate.Visible = true;
					break;
			}
		}

		private string BuildDateFilterText(string DateField, string WhereCondition)
		{
			string Result = "";
			// For example, with field "D", condition "WHERE ", start 45000 and end 45010, the
			// result is "WHERE (D>=45000 AND D<45011)". Adding one makes the end bound exclusive
			// while still including the end value. If neither bound applies, the result is an
			// empty string.
			if (startDate.DateValue > 5) Result = DateField + ">=" + startDate.DateValue.ToString();
			if (endDate.DateValue > 0)
			{
				if (!Functions.NoText(Result)) Result += " AND ";
				Result = Result + DateField + "<" + (endDate.DateValue + 1d).ToString();
			}
			if (!Functions.NoText(Result)) Result = WhereCondition + "(" + Result + ")";
			return Result;
		}
	}
}
