/*
 * Validates and adjusts the rows of the bill details grid EGDetails. ValidateRow builds SQL
 * filters from a row's item and its non-empty date, guide and invoice columns, then reads stored
 * totals. It subtracts the grid's own matching rows using GetItemTotal and compares the scaled
 * result with limits read from BillReader. Grid event handlers recalculate changed cells, swap in
 * alternative items, fill missing quantities and units, and set column replace values for users
 * without price access. ValidateAllRows and OnCellValidated both drive ValidateRow.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
	public partial class BillsTools
	{
		/// <summary>
		/// Returns true at once when IsBusy is false. Otherwise it checks every row and does not
		/// stop at the first failure, so each failing row still gets marked. reslt is passed as the
		/// alert flag, so after the first failure, later rows raise no message box.
		/// </summary>
		bool ValidateAllRows(bool requestalerts)
		{
			if (!IsBusy) { return true; }

			bool reslt = true;

			for (int r = 0; r < EGDetails.Rows.Count; r++)
			{
				if (!ValidateRow(EGDetails, r, requestalerts, reslt))
				{
					reslt = false;
				}
			}
			return reslt;
		}

		/// <summary>
		/// Skipped when CheckForPatchCode is false. It counts each non-empty Code across the rows,
		/// and the first code seen more than once shows a message and fails. Example: codes A, B, A
		/// give A=2, so the result is false.
		/// </summary>
		bool ValidateNoDuplicateItems()
		{
			if (!CheckForPatchCode) { return true; }

			StringAndDoubleCollection items = new StringAndDoubleCollection();
			string itemNo;

			for (int r = 0; r < EGDetails.Rows.Count; r++)
			{
				if (Functions.NoText(EGDetails[("Code"), r]) == false)
				{
					itemNo = Functions.CString(EGDetails["Code", r]);
					items[itemNo] = items[itemNo] + 1;
				}
			}

			foreach (StringAndDouble ist in items.Items)
			{
				if (ist.Value > 1)
				{
					Functions.MsgBox("الرجاء التأكد من صحة رقم الدفعة المدخل .. يوجد احد الاصناف لديه نفس رقم الدفعة الظاهر ولا يسمح باستخدام نفس الدفعة لصنفين في نفس الفاتورة");
					return false;
				}
			}

			return true;
		}

		bool ValidateInvoiceLevelPrices()
		{
			// No check runs when the bill is unposted and unposted alerts are off, or when price
			// conditions are not enforced at invoice level.
			if (!BillWForm.IsPosted && !ShowUnpostedAlerts) { return true; }
			if (!BillStaticTools.PricesConditionsAtInvoiceLevel) { return true; }

			bool reslt = true;

			for (int r = 0; r < EGDetails.Rows.Count; r++)
			{
				if (!Functions.NoText(EGDetails.Cells[r, "ItemNo"].Value))
				{
					// The first row holding an item that fails ValidateRowQuantity ends the whole
					// check with false.
					if (!ValidateRowQuantity(r, false, reslt))
					{
						return false;
					}
					reslt = false;
				}
			}
			return true;
		}

		void OnAlternativesRequested(object sender, System.EventArgs e)
		{
			// Does nothing without a current row or when that row has no item number.
			if (EGDetails.CurRow == null) { return; }

			FrmAlternativesItems itemalts = new FrmAlternativesItems();
			int currRow = EGDetails.CurRow.Index;
			string itemCode = Functions.CString(EGDetails["ItemNo", currRow]);

			if (Functions.NoText(itemCode)) { return; }

			StringBoolDoubleInt altResults = itemalts.GetAlternatives(itemCode, Functions.CInt(EGDetails["BillUnit", currRow]),
																		 Functions.CInt(EGDetails["BillQty", currRow]));

			// Only when the alternatives form reports a choice are the item, unit and quantity
			// replaced, and the row recalculated from them.
			if (altResults.BoolValue)
			{
				EGDetails["ItemNo", currRow] = altResults.Text;
				EGDetails["BillUnit", currRow] = altResults.IntValue;
				EGDetails["BillQty", currRow] = altResults.NumberValue;

				RecalculateRow(currRow);
			}
		}

		void OnGridCellChanged3(XtrEnterDataGrid sender, CellEventArgs e)
		{
			double discWeight = NmbDisc == null ? 0 : CurrentLineIndex > 0 ? NmbDisc.Value : 0;

			// Recalculates only when the grid is not in edit mode or the change is in column 1. A
			// change spanning several rows recalculates the same column on each changed row.
			if (!EGDetails.InEdit || e.ColIndex == 1)
			{
				if (sender.ChangedRows != null && sender.ChangedRows.Count > 1)
				{
					foreach (int gR in sender.ChangedRows)
					{
						RecalculateCell(gR, e.ColIndex, false);
					}
				}
				else
				{
					RecalculateCell(e.RowIndex, e.ColIndex, false);
				}
			}

			// After the recalculation, the handler chains to OnGridCellChanged2 and, unless tax
			// tools are disabled, resets the total and discount using PendingAmount.
			OnGridCellChanged2(sender, e);

			if (DisableTaxCheckTools) { return; }

			ResitNewTotal_Discount(0, 0, PendingAmount, true);
		}

		void OnCellValidated(XtrEnterDataGrid sender, CellEventArgs e)
		{
			// Row validation on cell exit runs only when UsePatchBatches is off. Item-transaction
			// checks are requested only when the bill has a current guide, and alerts are always
			// on here.
			if (!DatabaseProperties.GeneralProperties.GetBoolean("UsePatchBatches"))
				ValidateRow(sender, e.RowIndex, !Functions.NoText(BillWForm.CurrentGuide), true);
		}

		static string EscapeSqlText(string value)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal; for
			// example O'Neil becomes O''Neil. A null value returns null.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Sums BillQty, or BillRate when isDisc is set, over every row matching this row's item,
		/// each multiplied by that row's unit factor. Example: qty 2 with factor 12 plus qty 3 with
		/// factor 1 gives 27. A row without an item number gives 0.
		/// </summary>
		double GetItemTotal(int row, bool isDisc)
		{
			double reslt = 0;
			string itemNo = Functions.CString(EGDetails["ItemNo", row]);
			if (Functions.NoText(itemNo)) { return 0; }

			byte unit = (byte)Functions.CInt(EGDetails["BillUnit", row]);
			double unt = unit > 1 ? DatabaseValues.ItemUnitVactor(itemNo, unit) : 1;
			TBReader ItemProperties = null;

			// Under item rules, matching uses AreRowsEquivalent against the item's properties
			// record. If no record is read, ItemProperties stays null, no row matches and the
			// total is 0.
			if (CheckItemsRules)
			{
				ItemProperties = Functions.GetTBReader(Localization.StringTable.GetString2(1102278) + EscapeSqlText(itemNo) + Localization.StringTable.GetString2(2094), DataAccessingType.ReadOnly); if (!ItemProperties.Read()) { ItemProperties = null; }
			}

			for (int r = 0; r < EGDetails.Rows.Count; r++)
			{
				if ((CheckItemsRules && ItemProperties != null && AreRowsEquivalent(row, r, ItemProperties))
					|| (!CheckItemsRules && Functions.IsEqualString(itemNo, EGDetails["ItemNo", r])))
				{
					double unt2 = DatabaseValues.ItemUnitVactor(Functions.CString(EGDetails["ItemNo", r]), (byte)Functions.CInt(EGDetails["BillUnit", r]));
					reslt += Functions.CNumber(isDisc ? EGDetails["BillRate", r] : EGDetails["BillQty", r]) * unt2;
				}
			}
			return reslt;
		}

		bool ValidateRow(XtrEnterDataGrid eg, int row, bool checkItemTransactions, bool aleart)
		{
			string itemCode = Functions.CString(eg[Localization.StringTable.GetString2(30376), row]);
			string itemNo = Functions.CString(eg["ItemNo", row]);
			// guid starts a filter on the item number. Each non-empty column in nonPItmsProps
			// appends a condition comparing that column with the row's value, and adds its name to
			// guid2 for the transaction query.
			string guid = Localization.StringTable.GetString2(1102450) + EscapeSqlText(itemNo) + Localization.StringTable.GetString2(1378);
			string guid2 = "";
			string whareText;
			TowStringsValue[] nonPItmsProps = new TowStringsValue[] {
															new TowStringsValue("BillDate", "BillDate"),
															new TowStringsValue("BillTime", "BillTime"),
															new TowStringsValue("FromGuide", "FromGuide"),
															new TowStringsValue("FromInv", "FromInv"),
															new TowStringsValue("IDate", "IDate"),
															new TowStringsValue("PrevIDate", "PrevIDate")};
			foreach (TowStringsValue v in nonPItmsProps)
			{
				whareText = Functions.CString(eg[v.Value1, row]);
				if (!Functions.NoText(whareText))
				{
					guid = string.Concat(new string[] {
						guid,
						Localization.StringTable.GetString2(19388),
						v.Value2,
						Localization.StringTable.GetString2(1102492),
						v.Value2,
						Localization.StringTable.GetString2(18708),
						EscapeSqlText(whareText),
						Localization.StringTable.GetString2(2094) });
					guid2 = guid2 + Localization.StringTable.GetString2(414952) + v.Value2;
				}
			}

			// Rows lacking either the item code or the item number pass without any query.
			if ((Functions.NoText(itemCode) || Functions.NoText(itemNo)))
			{
				return true;
			}

			string sql = string.Concat(new string[] {
				Localization.StringTable.GetString2(1102520),
				BillStaticTools.LinkedBillStatement(BillWForm.CurrentGuide),
				Localization.StringTable.GetString2(1102956),
				EscapeSqlText(itemCode),
				Localization.StringTable.GetString2(1378),
				guid });

			TBReader reader2 = Functions.GetTBReader(sql, DataAccessingType.ReadOnly);

			double total = 0;
			double itemBltCls = 0;
			double aRatio = 0;
			double mRatio = 0;

			TBReader v2 = null;

			if (checkItemTransactions)
			{
				sql = string.Concat(new string[] {
					Localization.StringTable.GetString2(1103000),
					guid2,
					Localization.StringTable.GetString2(1103046),
					BillWForm.CurrentGuide,
					Localization.StringTable.GetString2(1103410),
					guid2 });

				v2 = Functions.GetTBReader(sql, DataAccessingType.ReadOnly);
			}

			if (reader2.Read())
			{
				// Stored totals are reduced by this grid's own matching rows: quantities from
				// TotalPrices, and rates from the second column.
				total = reader2.GetDouble("TotalPrices") - GetItemTotal(row, false);
				itemBltCls = reader2.GetDouble(Localization.StringTable.GetString2(1103490)) - GetItemTotal(row, true);
				aRatio = reader2.GetDouble("BillQty");
				mRatio = reader2.GetDouble("BillRate");

				// With transaction checks on, a matching record for the same item and filters adds
				// its value to total.
				if (checkItemTransactions && v2 != null)
				{
					string v210 = Functions.CString(eg["ItemNo", row]);
					TBReader v211 = v2.GetTBReader(
						Localization.StringTable.GetString2(1103526) +
						EscapeSqlText(v210) +
						Localization.StringTable.GetString2(1378) +
						guid);

					if (v211.Read()) { total += v211.GetDouble(Localization.StringTable.GetString2(33276)); }
				}
			}

			// Two mirrored checks follow. A negative net value under FobritaryOfItems, or a
			// positive one under the other flag, is turned into a percentage of BillQty and
			// compared with a limit. Example: total -5 and aRatio 50 give -5*-100/50 = 10, which
			// fails against a limit of 8.
			if (BillReader.GetBoolean("FobritaryOfItems") && (itemBltCls < 0 || total < 0))
			{
				total *= -100;
				total /= aRatio;

				itemBltCls *= -100;
				itemBltCls /= aRatio;

				if (itemBltCls > BillReader.GetDouble("TotalDifferences") || total > BillReader.GetDouble("TotalDifferences"))
				{
					// On failure, focus moves to the row's ItemNo cell, a message box shows when
					// alerts are on, and the row is marked with an error unless
					// AllowChangedQuantity is set.
					eg.CurCell = eg.Cells[row, "ItemNo"];

					if (aleart) { Functions.MsgBox("لقد تم الغاء تسعير هذا الصنف لعدم الموالفة"); }

					if (!AllowChangedQuantity)
					{
						eg.ShowError(ProgramLanguage.Term("لقد تم الغاء تسعير هذا الصنف لعدم الموالفة"), row);
					}

					return false;
				}
			}
			else if (BillReader.GetBoolean(Localization.StringTable.GetString2(64076)) && (itemBltCls > 0 || total > 0))
			{
				total *= 100;
				total /= aRatio;

				itemBltCls *= 100;
				itemBltCls /= aRatio;

				if (itemBltCls > BillReader.GetDouble(Localization.StringTable.GetString2(72836)) || total > BillReader.GetDouble(Localization.StringTable.GetString2(72836)))
				{
					eg.CurCell = eg.Cells[row, "ItemNo"];

					if (aleart) { Functions.MsgBox("لقد تم الغاء تسعير هذا الصنف لعدم الموالفة"); }

					if (!AllowChangedQuantity)
					{
						eg.ShowError(ProgramLanguage.Term("لقد تم الغاء تسعير هذا الصنف لعدم الموالفة"), row);
					}

					return false;
				}
			}

			return true;
		}

		void OnGridCellEditEnded(XtrEnterDataGrid sender, CellEventArgs e)
		{
		}

		void HidePricesIfRestricted(object sender, EventArgs e)
		{
			// Admin users, and bills without price checks, are left untouched. Otherwise
			// OfferFilter is applied to the listed columns when BrowsePrices is below the record's
			// TID, and an empty value is applied when it is not.
			if (!CheckForPrices || Statics.IsAdminGroup) { return; }

			string paramtrs = BillWForm.AccessLevel.BrowsePrices < BillWForm.MyReader.GetInt("TID") ? OfferFilter : "";
			SetColumnReplaceValue(paramtrs, Localization.StringTable.GetString2(27558));
			SetColumnReplaceValue(paramtrs, "Vat");
			SetColumnReplaceValue(paramtrs, "WhouseNo");
			SetColumnReplaceValue(paramtrs, "WhouseID");
			SetColumnReplaceValue(paramtrs, "CollectionNo");
			SetColumnReplaceValue(paramtrs, "CollectionID");
			SetColumnReplaceValue(paramtrs, "LocationNo");
			SetColumnReplaceValue(paramtrs, "LocationID");
			SetColumnReplaceValue(paramtrs, "Size");
			SetColumnReplaceValue(paramtrs, "Type");

		}

		void ClearGridHighlight(XtrEnterDataGrid sender, CellEventArgs e)
		{
			EGDetails.CurRow.BackColor = Color.Empty;
		}

		#region Prepare Value Builder

		/// <summary>
		/// All overloads end in the three-argument form, which creates a GridCustomValueBuilder for
		/// EGDetails and stores CstmOrd as SecondaryReader. The shorter forms pass no reader.
		/// </summary>
		public void PrepareValueBuilder()
		{
			PrepareValueBuilder("");
		}

		public void PrepareValueBuilder(string KID)
		{
			PrepareValueBuilder(Functions.IsEmpty(KID, BillWForm.Name), null);
		}

		public void PrepareValueBuilder(string TypeName, TBReader CstmOrd)
		{
			CustomValueBuilder = new GridCustomValueBuilder(TypeName, EGDetails);
			SecondaryReader = CstmOrd;
		}

		#endregion

		public bool ShowUnpostedAlerts
		{
			// The setter writes only HasPendingChanges, so on a posted bill this still reads true
			// after being set to false.
			get { return HasPendingChanges || BillWForm.IsPosted; }
			set { HasPendingChanges = value; }
		}

		void FillMissingDefaults(object sender, EventArgs e)
		{
			// Only rows with an item are filled: a missing quantity becomes 1 and a blank unit
			// becomes the item's default unit.
			for (int r = 0; r < EGDetails.Rows.Count; r++)
			{
				string itemNo = Functions.CString(EGDetails["ItemNo", r]);

				if (!Functions.NoText(itemNo))
				{
					if (Functions.NoNumber(XtrGridTools.CellValue(r, "BillQty", EGDetails)))
					{
						EGDetails["BillQty", r] = (object)1;
					}

					if (Functions.NoText(XtrGridTools.CellValue(r, "BillUnit", EGDetails)))
					{
						// Vat is saved and written back so that assigning the unit leaves the
						// row's Vat as it was.
						object vat = EGDetails["Vat", r];
						EGDetails["BillUnit", r] = (object)DatabaseValues.ItemDefaultUint(itemNo);
						EGDetails["Vat", r] = vat;
					}
				}
			}

			// Recalculation is raised once, after all rows are filled.
			RaiseRecalculate();
		}
	}
}
