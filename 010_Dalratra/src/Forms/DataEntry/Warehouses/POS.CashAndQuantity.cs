/*
 * Backs the POS form's detail grid and its cash actions: it moves the grid cursor, changes the
 * quantity of an existing line, opens the cash box, and posts cash entries. The quantity handlers
 * walk up from the current row to the nearest row that has a code, then pass a signed step of 1 or
 * -1 to AddItem. OnSaveClick first calls CheckPOSEntries, then chooses RecordAccountPayment or
 * RecordCashIn from a MyOrder setting. Each of those posting methods inserts a header row and a
 * detail row that share one new GUID, then checks the entry and refreshes the button states and
 * the stored date.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Elegant.Ui;

using Dalratra.Forms.Tools;
using Dalratra.Forms.InheritsXtra;


using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class POS : InheritsDalratra.FormDataEntryDalratra
	{
		/// <summary>
		/// Picks where typing continues. If any sort column, upper-cased, equals string-table entry
		/// 28184, the cursor goes to the first row whose 21854 cell is empty. Otherwise it advances
		/// one cell, but only when the current row's 22378 value is above zero.
		/// </summary>
		public void SetNewCurCell()
		{
			if (Statics.InDesignMode)
				return;

			// Called on every run outside the designer, before any cursor move.
			XtrGridTools.SetErorr(EGDetails);

			bool Found = false;
			foreach (string Column in EGDetails.ColumnsSort)
				if (Column.ToUpper() == Localization.StringTable.GetString2(28184))
				{
					Found = true;
					break;
				}

            if (Found)
			{
				// If no row has an empty 21854 cell, the loop ends and the cursor stays where it
				// was.
				for (int J = 0; J < EGDetails.Rows.Count; J++)
					if (Functions.NoText(EGDetails.Cells[J, Localization.StringTable.GetString2(21854)].Value))
					{
						EGDetails.CurCell = EGDetails.Cells[J, Localization.StringTable.GetString2(21854)];
						return;
					}
			}
            else if (EGDetails.CurRow != null && EGDetails.GetNumber(EGDetails.CurRow.Index, Localization.StringTable.GetString2(22378)) > 0)
				XtrGridTools.SelectNextCell(EGDetails);
		}
		/// <summary>
		/// Lowers the quantity of the item line at or above the cursor by one, through AddItem.
		/// </summary>
		private void DecreaseQuantity(object Sender, EventArgs ee)
		{
			// With no current row, selecting cell (0,1) gives CurRow a value, so the Index read
			// below has a row.
			if (Functions.NoText(EGDetails.CurRow))
				EGDetails.SetCurCell(0, 1);

			int Row = EGDetails.CurRow.Index;

			// Climbs to the nearest row above that has a code. For example, with the cursor on row
			// 5, rows 4 and 5 empty and row 3 coded, Row ends at 3. The loop stops at row 0 even
			// if that row is empty, and then Code is empty and nothing changes.
			while (Functions.NoText(EGDetails[Localization.StringTable.GetString2(21854), Row]) && Row > 0)
				Row--;
			string Code = Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), Row]);
			if (Code.Length > 0)
			{
				// A row whose ReadOnly equals the default iGBool value is left unchanged.
				if (EGDetails.Rows[Row].ReadOnly == default(TenTec.Windows.iGridLib.iGBool))
					return;
				// A step of -1 plus the found row index makes AddItem adjust that row.
				AddItem(Code, -1, false, Row);
			}
		}
		/// <summary>
		/// Same walk and checks as DecreaseQuantity, but it passes a step of +1.
		/// </summary>
		private void IncreaseQuantity(object Sender, EventArgs ee)
		{
			if (Functions.NoText(EGDetails.CurRow))
				EGDetails.SetCurCell(0, 1);

			int Row = EGDetails.CurRow.Index;

			while (Functions.NoText(EGDetails[Localization.StringTable.GetString2(21854), Row]) && Row > 0)
				Row--;
			string Code = Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), Row]);
			if (Code.Length > 0)
			{
				if (EGDetails.Rows[Row].ReadOnly == default(TenTec.Windows.iGridLib.iGBool))
					return;
				AddItem(Code, 1, false, Row);
			}
		}
		private void OpenCashBoxClick(object Sender, EventArgs ee)
		{
			DatabaseVoids.OpenCashBox();
		}
		/// <summary>
		/// Prompts for a number and posts it as a cash receipt. Only an amount above zero writes
		/// anything.
		/// </summary>
		void RecordCashIn()
		{
			string TheAmino = Functions.InpuBox(Localization.StringTable.GetString2(28212), "", Localization.StringTable.GetString2(10162), Dalratra.Forms.Tools.Messages.ValueType.Number).StringValue;
			double Amount = EnCoding.Val(TheAmino);
			if (Amount > 0)
			{
				string CuCenter = DatabaseProperties.CurrentUser.DefaultCostCenter;
				// An empty default cost center becomes entry 4992. Otherwise the value is wrapped
				// on both sides with entry 1378 before it goes into the insert text.
				CuCenter = Functions.NoText(CuCenter) ? Localization.StringTable.GetString2(4992) : Localization.StringTable.GetString2(1378) + CuCenter + Localization.StringTable.GetString2(1378);
				// The new entry number is the queried number plus one, for example 41 becomes 42.
				int rececontity = (int)Functions.GetNumber(Localization.StringTable.GetString2(28264) + SecurityCategory + Localization.StringTable.GetString2(1378), DataAccessingType.IntUnSigned) + 1;
				// This GUID ties the header row and the detail row together, and CheckBondEntry
				// receives it afterwards.
				string EntryID = Guid.NewGuid().ToString();
				string Drecon = Translator.Term(Localization.StringTable.GetString2(28370));

				Functions.InsertValues(10, Localization.StringTable.GetString2(28398),
					Localization.StringTable.GetString2(1378) + EntryID +
					Localization.StringTable.GetString2(4984) + rececontity +
					Localization.StringTable.GetString2(5020) + SecurityCategory +
					Localization.StringTable.GetString2(4984) + Functions.TodayValue().ToString() +
					Localization.StringTable.GetString2(5020) + currencyCode +
					Localization.StringTable.GetString2(3056) + AccountCode +
					Localization.StringTable.GetString2(4984) + OpeningBalance.ToString() +
					Localization.StringTable.GetString2(5004) + Functions.TodayValue().ToString() +
					Localization.StringTable.GetString2(5010) + Drecon +
					Localization.StringTable.GetString2(28642) + this.FormID +
					Localization.StringTable.GetString2(4984) + CuCenter, false);

				// The detail line carries the amount twice, once multiplied by OpeningBalance and
				// once as typed. For example, 50 with OpeningBalance 2 gives 100 and 50. Each of
				// the three search defaults uses the same empty or wrapped rule as CuCenter.
				Functions.InsertValues(38, Localization.StringTable.GetString2(28658),
					Localization.StringTable.GetString2(1378) + EntryID +
					Localization.StringTable.GetString2(3056) + SubAccountCode +
					Localization.StringTable.GetString2(3056) + currencyCode +
					Localization.StringTable.GetString2(4984) + (Amount * OpeningBalance) +
					Localization.StringTable.GetString2(5004) + Amount +
					Localization.StringTable.GetString2(5010) + Drecon +
					Localization.StringTable.GetString2(4984) + (Functions.NoText(SrhCostCenter.DefaultValue) ? Localization.StringTable.GetString2(4992) : Localization.StringTable.GetString2(1378) + SrhCostCenter.DefaultValue + Localization.StringTable.GetString2(1378)) +
					Localization.StringTable.GetString2(5004) + (Functions.NoText(ExtraSearchTwo.DefaultValue) ? Localization.StringTable.GetString2(4992) : Localization.StringTable.GetString2(1378) + ExtraSearchTwo.DefaultValue + Localization.StringTable.GetString2(1378)) +
					Localization.StringTable.GetString2(5004) + (Functions.NoText(ExtraSearchOne.DefaultValue) ? Localization.StringTable.GetString2(4992) : Localization.StringTable.GetString2(1378) + ExtraSearchOne.DefaultValue + Localization.StringTable.GetString2(1378)), true);

				DatabaseValues.CheckBondEntry(EntryID);
				UpdateButtonStates();
				ExecuteDateUpdate();
			}
		}
		/// <summary>
		/// Posts the part of the account balance that the entered payment does not cover. An empty
		/// or negative entry posts nothing.
		/// </summary>
		void RecordAccountPayment()
		{
			string TheAmino = Functions.InpuBox(Localization.StringTable.GetString2(28830), "", Localization.StringTable.GetString2(10162), Dalratra.Forms.Tools.Messages.ValueType.Number).StringValue;
			if (TheAmino.Length > 0)
			{
				double Diff = EnCoding.Val(TheAmino);
				if (Diff < 0)
					return;

				// For example, a balance of 300 with 120 entered gives 180 to post. Entering 300
				// or more gives zero or less, so nothing is written.
				Diff = DatabaseValues.AccountBalance(AccountCode, currencyCode, OpeningBalance, 0, 0, false) - Diff;
				if (Diff > 0)
				{
					string CuCenter = DatabaseProperties.CurrentUser.DefaultCostCenter;
					CuCenter = Functions.NoText(CuCenter) ? Localization.StringTable.GetString2(4992) : Localization.StringTable.GetString2(1378) + CuCenter + Localization.StringTable.GetString2(1378);
					int rececontity = (int)Functions.GetNumber(Localization.StringTable.GetString2(28264) + SecurityCategory + Localization.StringTable.GetString2(1378), DataAccessingType.IntUnSigned) + 1;
					string EntryID = Guid.NewGuid().ToString();
					string Drecon = Translator.Term(Localization.StringTable.GetString2(28370));

					// Built like the cash-in header, except that entry 28906 takes the place of
					// the second date segment.
					Functions.InsertValues(10, Localization.StringTable.GetString2(28398),
						Localization.StringTable.GetString2(1378) + EntryID +
						Localization.StringTable.GetString2(4984) + rececontity +
						Localization.StringTable.GetString2(5020) + SecurityCategory +
						Localization.StringTable.GetString2(4984) + Functions.TodayValue().ToString() +
						Localization.StringTable.GetString2(5020) + currencyCode +
						Localization.StringTable.GetString2(3056) + AccountCode +
						Localization.StringTable.GetString2(4984) + OpeningBalance.ToString() +
						Localization.StringTable.GetString2(28906) + Drecon +
						Localization.StringTable.GetString2(28642) + this.FormID +
						Localization.StringTable.GetString2(4984) + CuCenter, false);

					Functions.InsertValues(38, Localization.StringTable.GetString2(28658),
						Localization.StringTable.GetString2(1378) + EntryID +
						Localization.StringTable.GetString2(3056) + SubAccountCode +
						Localization.StringTable.GetString2(3056) + currencyCode +
						Localization.StringTable.GetString2(4984) + (Diff * OpeningBalance) +
						Localization.StringTable.GetString2(5004) + Diff +
						Localization.StringTable.GetString2(5010) + Drecon +
						Localization.StringTable.GetString2(4984) + (Functions.NoText(SrhCostCenter.DefaultValue) ? Localization.StringTable.GetString2(4992) : Localization.StringTable.GetString2(1378) + SrhCostCenter.DefaultValue + Localization.StringTable.GetString2(1378)) +
						Localization.StringTable.GetString2(5004) + (Functions.NoText(ExtraSearchTwo.DefaultValue) ? Localization.StringTable.GetString2(4992) : Localization.StringTable.GetString2(1378) + ExtraSearchTwo.DefaultValue + Localization.StringTable.GetString2(1378)) +
						Localization.StringTable.GetString2(5004) + (Functions.NoText(ExtraSearchOne.DefaultValue) ? Localization.StringTable.GetString2(4992) : Localization.StringTable.GetString2(1378) + ExtraSearchOne.DefaultValue + Localization.StringTable.GetString2(1378)), true);

					// Here the date update runs before UpdateButtonStates, the reverse of the
					// order in RecordCashIn.
					DatabaseValues.CheckBondEntry(EntryID);
					ExecuteDateUpdate();
					UpdateButtonStates();
				}
			}
		}
		/// <summary>
		/// Runs one statement built from today's value plus 0.00005 and this form's FormID.
		/// </summary>
		void ExecuteDateUpdate()
		{
			double Now = Functions.TodayValue() + .00005;
			Functions.ExcuteThis(Localization.StringTable.GetString2(28936) + Now.ToString() +
				Localization.StringTable.GetString2(28996) + this.FormID + Localization.StringTable.GetString2(29034));
		}
		/// <summary>
		/// Posting happens only when the security category, the account and the sub-account are all
		/// non-empty.
		/// </summary>
		private void OnSaveClick(object Sender, EventArgs ee)
		{
			DatabaseValues.CheckPOSEntries();

			if (SecurityCategory.Length > 0 && AccountCode.Length > 0 && SubAccountCode.Length > 0)
			{
				// Any value other than 0 or 1 posts nothing, but the report below still opens.
				switch (MyOrder.GetInt(Localization.StringTable.GetString2(24760)))
				{
					case 0:
						RecordAccountPayment();
						break;
					case 1:
						RecordCashIn();
						break;
				}
				// The report opens even when the prompt posted nothing, for example after an empty
				// or zero entry.
				OpenPosReport(null, null);
			}
		}
	}
}
