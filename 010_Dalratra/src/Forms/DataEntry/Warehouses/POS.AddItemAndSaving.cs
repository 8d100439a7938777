/*
 * Handles item entry and saving for the POS form, working on the EGDetails grid. AddItem finds or
 * fills a row for an item, changes its quantity, then recalculates that row, every item row and
 * the totals, raising isAddingItem and isDirty while it works. ValidateBeforeSave first recomputes
 * rows and totals. It then checks the extra and discount limits, the bill date and the account
 * rules, and can cancel the save. ClearForNewBill resets the form for the next bill, and
 * LoadPosType fills the tables combo only for POS type 2.
 */
#define TRACE
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry.Warehouses {
	public partial class POS : FormDataEntryDalratra {
		/// <summary>
		/// Returns the row index used, or -1 in four cases: editing is refused, no row is found,
		/// the stock check fails without MinusOut, or the quantity drops to zero and the row is
		/// removed. A negative ItmDx makes the method pick the row itself, and an nUnt of 0 matches
		/// any unit.
		/// </summary>
		public int AddItem(string Itm, int Ctn, bool AndGotoNextCell, int ItmDx, int nUnt) {
			if (!IsEditingLocked()) return -1;
			isAddingItem = true;
			isDirty = true;
			if (ItmDx < 0) {
				XtrGridTools.CheckNewRow(EGDetails);
				bool findEmpty = true;
				// The first empty row becomes the target, but a row with the same code, a matching
				// unit and no CantU flag replaces it and ends the search. Merging happens only
				// when AutoIncrementEnabled is set or Ctn is negative.
				for (int row = 0; row < EGDetails.Rows.Count; row++) {
					if (findEmpty && Functions.NoText(EGDetails[CharsU.ItmCode, row])) {
						findEmpty = false;
						ItmDx = row;
					} else if ((AutoIncrementEnabled || Ctn < 0) && Functions.CString(EGDetails[CharsU.ItmCode, row]) == Itm && (nUnt == 0 || Functions.CInt(EGDetails[CharsU.ItmUnit, row]) == nUnt) && !Functions.CBoolean(EGDetails[CharsU.CantU, row])) {
						ItmDx = row;
						break;
					}
				}
			}
			if (ItmDx < 0) return -1;
			// The check is given the row's CantQ plus CntPb, scaled by the unit factor, plus Ctn.
			// For example, factor 12, quantity 2 and Ctn 1 checks 25. A failing check aborts only
			// when the MinusOut level is below 1.
			if (quantityCheckMode < 0)
				if (!DatabaseVoids.CheckItmQuantity(quantityCheckMode, Itm, DatabaseValues.GetItemFactor(Functions.CString(EGDetails[CharsU.ItmCode, ItmDx]), Functions.CInt(EGDetails[CharsU.ItmUnit, ItmDx]), 1) * (Functions.CNumber(EGDetails[CharsU.CantQ, ItmDx]) + Functions.CNumber(EGDetails[CharsU.CntPb, ItmDx])) + Ctn, isRefreshing, isItemsLocked, SrhStore.Value, Functions.CInt(EGDetails[CharsU.ItmUnit, ItmDx]))) {
					isAddingItem = false;
					isDirty = true;
					if (AccessLevel.MinusOut < 1) return -1;
					isAddingItem = true;
				}
			if (Functions.CString(EGDetails[CharsU.ItmCode, ItmDx]) == Itm && (nUnt == 0 || Functions.CInt(EGDetails[CharsU.ItmUnit, ItmDx]) == nUnt) && !Functions.CBoolean(EGDetails[CharsU.CantU, ItmDx])) {
				// A row with a positive CantPb counts downward, so Ctn is subtracted there instead
				// of added.
				if (EGDetails[CharsU.CantPb, ItmDx].CNumber() > 0) EGDetails[CharsU.CantQ, ItmDx] = Functions.CNumber(EGDetails[CharsU.CantQ, ItmDx]) - Ctn;
				else EGDetails[CharsU.CantQ, ItmDx] = Functions.CNumber(EGDetails[CharsU.CantQ, ItmDx]) + Ctn;
				// The quantity is compared as an integer. A row at 1 given a Ctn of -1 reaches 0
				// and is removed, then the grid is refilled and the totals redone before -1 is
				// returned.
				if (Functions.CInt(EGDetails[CharsU.CantQ, ItmDx]) == 0) {
					EGDetails.RemoveRow(ItmDx);
					XtrGridTools.CheckNewRow(EGDetails);
					RecalculateRows();
					isAddingItem = false;
					CalculateTotals();
					isDirty = true;
					return -1;
				}
			} else if (Ctn > 0) {
				// Only a changed code triggers unit selection and related items, so a repeated
				// code keeps its unit and price.
				if (Functions.CString(EGDetails[CharsU.ItmCode, ItmDx]) != Itm) {
					EGDetails[CharsU.ItmCode, ItmDx] = Itm;
					if (!DisableUnitFind && Functions.CBoolean(EGDetails.GetExtraProperties(CharsU.EnforcePriceByCard))) {
						ICardType cty = EGDetails.Cols[Localization.StringTable.GetString2(27494)].Visible ? ICardType.VariableUnits : ICardType.ItemUnits;
						string[] UntCt = new FrmRecordSelector().ShowMe(cty, Itm, myPriceType);
						// A null or empty selector result leaves the unit and price unchanged.
						if (UntCt != null && UntCt.Length > 0)
							if (cty == ICardType.ItemUnits) EGDetails[CharsU.ItmUnit, ItmDx] = UntCt[0];
							else {
								EGDetails[Localization.StringTable.GetString2(27494), ItmDx] = UntCt[0];
								EGDetails[Localization.StringTable.GetString2(27520), ItmDx] = EGDetails[CharsU.Price, ItmDx] = DatabaseValues.VariableUnitPrice(UntCt[0]);
							}
					}
					if (EGDetails.Cols.KeyExists(Localization.StringTable.GetString2(21882)) && EGDetails.Cols[Localization.StringTable.GetString2(21882)].Visible) EditRelatedItems(ItmDx);
				}
			}
			NegateRowAmount(ItmDx);
			EGDetails.InRecalcRow = false;
			// The permission-check break flag is raised only for this row recalculation and
			// lowered right after.
			billsTools.BreackCheckForPermissions = true;
			XtrGridTools.RecalcRow(ItmDx, (XtrColInformations)EGDetails.Cols[CharsU.CantQ].Tag, EGDetails);
			EGDetails.AffectAfterValueChanged(ItmDx, EGDetails.Cols[CharsU.PriceWithDis].Index);
			billsTools.BreackCheckForPermissions = false;
			XtrGridTools.CheckNewRow(EGDetails);
			if (AndGotoNextCell) SetNewCurCell();
			RecalculateRows();
			isAddingItem = false;
			CalculateTotals();
			Voids.PlaySound(1);
			isDirty = true;
			return ItmDx;
		}
		void FixNegativeQuantities() {
			double value = 0;
			for (int row = 0; row < EGDetails.Rows.Count; row++) {
				if (!Functions.NoText(EGDetails[CharsU.ItmCode, row])) {
					string column;
					// In each row with an item code, every listed column is made non-negative, so
					// -3 becomes 3. Rows without a code are skipped.
					string[] columns = new string[]{CharsU.CantQ, CharsU.PriceWithDis, CharsU.Price, CharsU.cpmPrice, CharsU.PriceWithTax, Localization.StringTable.GetString2(22024), CharsU.TaxValue, CharsU.TaxPercent, Localization.StringTable.GetString2(22098)};
					for (int i = 0; i < columns.Length; ++i) {
						column = columns[i];
						value = Functions.CNumber(EGDetails[column, row]);
						if (value < 0) {
							EGDetails[column, row] = value * -1;
						}
					}
				}
			}
		}
		// Called before the totals and declared nowhere: each item row is recalculated from its quantity, as AddItem does.
		void RecalculateRows() {
			for (int row = 0; row < EGDetails.Rows.Count; row++)
				if (!Functions.NoText(EGDetails[CharsU.ItmCode, row]))
					XtrGridTools.RecalcRow(row, (XtrColInformations)EGDetails.Cols[CharsU.CantQ].Tag, EGDetails);
		}
		void ValidateBeforeSave(object sender, CancelEventArgs e) {
			RecalculateRows();
			CalculateTotals();
			if (!Statics.IsAdminGroup) {
				// Limits are a percentage of NmbTotal, using the posted or unposted ratio, and are
				// taken as absolute values. For example, a total of 200 at ratio 10 gives a limit
				// of 20, so an extra of 25 cancels the save. Admin group members skip both limits.
				double ratio = IsPosted ? AccessLevel.TotalExtraRatio : AccessLevel.UnPostedTotalExtraRatio;
				double limit = NmbTotal.Value * (ratio / 100);
				if (limit < 0) limit *= -1;
				if (NmbEx.Value > limit) {
					Functions.MsgBox(CharsU.ExBg90Pro);
					e.Cancel = true;
					return;
				}
				ratio = IsPosted ? AccessLevel.TotalDiscountRatio : AccessLevel.UnPostedTotalDiscountRatio;
				limit = NmbTotal.Value * (ratio / 100);
				if (limit < 0) limit *= -1;
				// The discount limit applies to the sum of both discount fields.
				if (InMath.DoubleCheck((NmbDs.Value + NmbDisc.Value), 2) > limit) {
					Functions.MsgBox(CharsU.DisBg50Pro);
					e.Cancel = true;
					return;
				}
			}
			DateTime date = InDate.Value;
			DateTime billDay = date.Date;
			// A bill dated another day needs the user's confirmation, while a bill dated today is
			// restamped with the current time.
			if (billDay != Functions.Now().Date) {
				e.Cancel = !Functions.BooleanMessege(CharsU.DateNotValid);
				if (e.Cancel) return;
			} else {
				BreakDateChange = true;
				InDate.Value = Functions.Now();
			}
			BreakDateChange = true;
			InDate.RefreshTime();
			e.Cancel = !billsTools.AllowSave();
			// The lock-date check uses the earlier of the print date and the bill date.
			if (!e.Cancel) e.Cancel = PublicMessages.LockDateNotValid(DtPrintDate.DateValue > InDate.DateValue ? InDate.Value : DtPrintDate.Value);
			BreakDateChange = false;
			if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccount(SrhAgAccount.Value, NmbNetTotal.Value, InDate.Value);
		}
		void ClearForNewBill(object sender, EventArgs e) {
			RefreshOrderNumber();
			EGDetails.CurrentRowReadOnly = false;
			EGDetails.SaveVerticalScroll();
			int x = 0;
			// Column 0 is skipped. If no later column is visible, x stays 0 and the cursor lands
			// on cell 0,0.
			for (int R = 1; R < EGDetails.Cols.Count; R++) {
				if (EGDetails.Cols[R].Visible) {
					x = EGDetails.Cols[R].Index;
					break;
				}
			}
			EGDetails.CurCell = EGDetails.Cells[0, x];
			OnPayMethodChanged(null, null);
			SetPendingChange(false);
			CardType2 = false;
			NbDiscRatio.Text = "";
			SaveNonZeroAmounts(0, 0);
			UpdateButtonStates();
			// Print controls are disabled for users whose PrintingUnSaved level is below 1.
			if (AccessLevel.PrintingUnSaved < 1) {
				foreach (Control control in GrPrints.Controls) control.Enabled = false;
			}
		}
		void RefreshOnIdle(object sender, EventArgs e) {
			// isDownPaymentMode is raised during CalculateTotals, so a nested idle call returns at
			// once. Nothing is recalculated while data is being shown.
			if (InShowData || isDownPaymentMode) return;
			isDownPaymentMode = true;
			CalculateTotals();
			isDownPaymentMode = false;
		}
		void CheckDeletedBills(object sender, EventArgs e) {
			DatabaseValues.CheckDeletedBill(CurrentGuide);
		}
		void LoadPosType() {
			// Only POSType 2 marks the grid as loaded and fills the tables list.
			isGridLoaded = Functions.CInt(MyOrder["POSType"]) == 2;
			if (isGridLoaded) {
				LoadTables();
			}
		}
		void LoadTables() {
			string tables = Localization.StringTable.GetString2(27912) + Name;
			tables = Functions.GetString(Localization.StringTable.GetString2(2710) + tables + Localization.StringTable.GetString2(1378), DataAccessingType.ReadOnly);
			try {
				// An empty first entry allows no table to be chosen, and failures from Add are
				// ignored.
				CmbTables.Items.Add("");
			} catch {
			}
			// The second query runs only when the first result is longer than five characters. The
			// first column of each returned row becomes one entry.
			if (tables.Length > 5) {
				DataTable table = Functions.GetTable(Localization.StringTable.GetString2(27948) + tables + Localization.StringTable.GetString2(28052), DataAccessingType.ReadOnly);
				foreach (DataRow row in table.Rows) {
					try {
						CmbTables.Items.Add(Functions.CString(row[0]));
					} catch {
					}
				}
			}
			// The combo is shown and made editable even when no tables were found.
			CmbTables.Visible = true;
			CmbTables.ReadOnly = false;
		}
	}
}
