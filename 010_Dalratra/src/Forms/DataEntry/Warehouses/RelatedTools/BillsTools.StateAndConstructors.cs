/*
 * Provides helper routines for a bill-entry grid: finding or reserving a row for a lowered text
 * key, summing two columns over the filled rows, choosing how offers are prepared, and
 * recalculating every filled line when the tax setting or tax method changes. The three
 * constructors reset the same long list of fields to defaults. Each then passes its controls to
 * WireBillForm; they differ only in which arguments they forward and which they fix. The TaxType
 * setter and CheckTaxMethod share one pattern: raise InitFlagOne, recalculate each row whose key
 * column has text, lower the flag, raise a totals recalculation and mark the form as changed.
 */
#region

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#endregion

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
	public partial class BillsTools
	{
		/// <summary>
		/// Returns a row index in c for key e. A cached index in c.TempObjects is reused while that
		/// row still holds e. Otherwise the first row with an empty key column is taken, or ten
		/// rows are appended. When f is false and an empty row is found, its index is returned
		/// without writing e into it or caching it.
		/// </summary>
		private int AddToTempList(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c, string e, bool f)
		{
			// The key is lowered before building the cache key, so "ABC" and "abc" share one
			// TempObjects entry.
			e = e.ToLower();
			string text = Localization.StringTable.GetString2(1101754) + e;
			object obj = c.TempObjects[text];
			// A missing cache entry gives -1, which skips straight to the scan for an empty row.
			int num = Dalratra.Classes.Functions.NoText(obj) ? -1 : Dalratra.Classes.Functions.CInt(obj);
			if (num >= 0)
			{
				// The cached index is trusted only if that row's key cell still matches e; rows
				// can be cleared or reused after they were cached.
				if (Dalratra.Classes.Functions.IsEqualString(c.Cells[num, Localization.StringTable.GetString2(147080)].Value, e))
				{
					// A reused row keeps its key, but four other columns lose both style and
					// value, so the caller gets a fresh line for that key.
					c.Cells[num, Localization.StringTable.GetString2(168760)].Style = null;
					c.Cells[num, Localization.StringTable.GetString2(83554)].Style = null;
					c.Cells[num, Localization.StringTable.GetString2(168728)].Style = null;
					c.Cells[num, Localization.StringTable.GetString2(29788)].Style = null;
					c.Cells[num, Localization.StringTable.GetString2(168760)].Value = null;
					c.Cells[num, Localization.StringTable.GetString2(83554)].Value = null;
					c.Cells[num, Localization.StringTable.GetString2(168728)].Value = null;
					c.Cells[num, Localization.StringTable.GetString2(29788)].Value = null;
					return num;
				}
				// The cached index points at a row that now holds another key, so it is dropped
				// and a free row is searched for instead.
				num = -1;
			}
			// The scan stops at the first row whose key column holds no text.
			int num2 = 0;
			int count = c.Rows.Count;
			while (num2 < count)
			{
				if (Dalratra.Classes.Functions.NoText(c.Cells[num2, Localization.StringTable.GetString2(147080)].Value))
				{
					num = num2;
					if (!f)
					{
						return num;
					}
					break;
				}
				else
				{
					num2++;
				}
			}
			// No usable row was found, so the new row's index is the old count. Example: with 25
			// rows, num becomes 25 and the grid grows to 35 rows.
			if (num < 0)
			{
				num = checked(c.Rows.Count);
				TenTec.Windows.iGridLib.iGRowCollection rows = c.Rows;
				rows.Count = rows.Count + 10;
				c.RefreshGrid();
			}
			// Reached when f is true or rows were appended. The key is written into the row and
			// the index cached, so the next call for the same key takes the fast path above.
			c[Localization.StringTable.GetString2(147080), num] = RuntimeHelpers.GetObjectValue(e);
			c.TempObjects[text] = RuntimeHelpers.GetObjectValue(num);
			return num;
		}

		/// <summary>
		/// Adds up two numeric columns, but only over rows whose key column holds text; a cell that
		/// is not a number counts as 0. Example: filled rows holding 2 and 3 in the first column,
		/// plus an unfilled row holding 5, give 5 as the first value.
		/// </summary>
		private TowDoubleValues GetSum()
		{
			double num = 0.0;
			double num2 = 0.0;
			int num3 = 0;
			checked
			{
				// On an empty grid this is -1, so the loop does not run and both sums stay 0.
				int num4 = EGDetails.Rows.Count - 1;
				for (int i = num3; i <= num4; i++)
				{
					if (!Dalratra.Classes.Functions.NoText(EGDetails.Cells[i, Localization.StringTable.GetString2(21854)].Value))
					{
						num += Dalratra.Classes.Functions.NoNumber(EGDetails.Cells[i, Localization.StringTable.GetString2(22098)].Value) ? 0.0 : Convert.ToDouble(EGDetails.Cells[i, Localization.StringTable.GetString2(22098)].Value);
						num2 += Dalratra.Classes.Functions.NoNumber(EGDetails.Cells[i, Localization.StringTable.GetString2(22398)].Value) ? 0.0 : Convert.ToDouble(EGDetails.Cells[i, Localization.StringTable.GetString2(22398)].Value);
					}
				}
				return new TowDoubleValues(num, num2);
			}
		}

		/// <summary>
		/// A general database setting selects the SQL-based preparation, which leaves offerTools
		/// unchanged; the other path replaces offerTools with its result.
		/// </summary>
		public void PrepareOfferTools()
		{
			if (DatabaseProperties.GeneralProperties.GetBoolean(Localization.StringTable.GetString2(356944)))
			{
				OffersProperties.CheckAndPrepareOffersSQL(EGDetails, BillWForm, UnitSearch, BatchSearch, ExpirySearch, AgentSearch);
			}
			else
			{
				offerTools = OffersProperties.CheckAndPrepareOffers(EGDetails, BillWForm, UnitSearch, BatchSearch, ExpirySearch, AgentSearch);
			}
		}

		/// <summary>
		/// The getter returns false only when the tax conditions are checked, an agent is selected,
		/// and that agent is not subject to tax; in every other case it returns true.
		/// </summary>
		public bool TaxType
		{
			get
			{
				bool result;
				if (Taxing.CheckConditions && AgentSearch != null && !AgentSearch.IsEmpty)
				{
					if (!Dalratra.Classes.DatabaseValues.AgentSubjectToTax(AgentSearch.Value))
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
				else
				{
					result = true;
				}
				return result;
			}
			// The assigned value is not read. Setting the property only reruns the recalculation
			// of every filled line.
			set
			{
				// Skipped while the form is showing a record or setting up a new one, so loading
				// data neither recalculates lines nor marks the form as changed.
				if (!BillWForm.InShowData && !BillWForm.InSetNewRecord)
				{
					string text = "";
					checked
					{
						int num = EGDetails.Cols[Localization.StringTable.GetString2(21854)].Index;
						// InitFlagOne stays true for the whole loop and is cleared before
						// RaiseRecalculate, so the totals pass runs with it false.
						InitFlagOne = true;
						int num2 = EGDetails.Rows.Count - 1;
						for (int i = 0; i <= num2; i++)
						{
							text = Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), i]);
							if (!Dalratra.Classes.Functions.NoText(text))
							{
								// Each filled row is recalculated and then reported as changed in
								// its key column, so the handlers react as if that cell had been
								// edited.
								RecalculateCell(i, num, false);
								OnGridCellChanged2(EGDetails, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs(i, num));
							}
						}
						InitFlagOne = false;
						RaiseRecalculate();
						// The rows were rewritten, so the form is flagged as having unsaved
						// changes.
						BillWForm.SetPendingChange(true);
					}
				}
			}
		}

		/// <summary>
		/// Loads the tax method with id TxID, then recalculates every filled line under it. The
		/// load happens only outside show-data and new-record mode, so in those modes nothing
		/// changes.
		/// </summary>
		public void CheckTaxMethod(string TxID)
		{
			if (!BillWForm.InShowData && !BillWForm.InSetNewRecord)
			{
				// The method must be loaded before the loop, because RecalculateCell works from
				// the tax settings in place when it runs.
				Taxing.LoadID(TxID);
				string text = "";
				checked
				{
					int num = EGDetails.Cols[Localization.StringTable.GetString2(21854)].Index;
					InitFlagOne = true;
					int num2 = EGDetails.Rows.Count - 1;
					for (int i = 0; i <= num2; i++)
					{
						text = Dalratra.Classes.Functions.CString(EGDetails[Localization.StringTable.GetString2(21854), i]);
						if (!Dalratra.Classes.Functions.NoText(text))
						{
							RecalculateCell(i, num, false);
							OnGridCellChanged2(EGDetails, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs(i, num));
						}
					}
					// Same ending as the TaxType setter: clear the flag, recalculate the totals,
					// then mark the form as changed.
					InitFlagOne = false;
					RaiseRecalculate();
					BillWForm.SetPendingChange(true);
				}
			}
		}

		/// <summary>
		/// Subscribers are combined into RecalcTotalsHandler. The synchronized accessors lock the
		/// instance, so concurrent adds and removes do not lose a delegate.
		/// </summary>
		public event System.EventHandler NeedToRecalc
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				RecalcTotalsHandler = (System.EventHandler)Delegate.Combine(RecalcTotalsHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				RecalcTotalsHandler = (System.EventHandler)Delegate.Remove(RecalcTotalsHandler, value);
			}
		}

		private bool IsAgentLockerInFind()
		{
			// Returns false when there is no agent locker.
			return AgntLocker?.InFind ?? false;
		}

		/// <summary>
		/// Gives the selected index of the pay-method combo, or -1 when no combo was supplied.
		/// </summary>
		private int PayMethod
		{
			get
			{
				if (AgentCombo == null)
				{
					return -1;
				}
				return AgentCombo.SelectedIndex;
			}
		}

		private bool IsPosted
		{
			get
			{
				return BillWForm.IsPosted;
			}
		}

		/// <summary>
		/// Most basic constructor. It forwards SpBoolean.NotSet for the negative setting, true for
		/// the query-name check, no bill reader and iBillFeatures.None, even though BillFeatures
		/// itself is reset to Normal first.
		/// </summary>
		public BillsTools(Dalratra.Forms.InheritsDalratra.DataForm MyFrm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid iEGDetails, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhStore, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhAgent, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhCostCenter, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhProject, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhBranch, Dalratra.Classes.TBReader OptionRd, Dalratra.Controls.EnterDataXtra.XtrDataNumber iNmbRate, Dalratra.Controls.EnterDataDalratra.XtrDataCombo iCmbPayMethod, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhCurrency, string PersonalQry, bool IsNormalBill)
		{
			// The string table is prepared before anything else, so the field defaults and
			// WireBillForm run with it ready.
			Localization.StringTable.InitializeStrings();
			Taxing = null;
			BillFeatures = iBillFeatures.Normal;
			DiscountsLib = null;
			PreventItemsRepetition = false;
			SearchInPatchCode = false;
			ItemsReader = null;
			InitFlagOne = false;
			TaxInludeInValue = false;
			InitFlagTwo = false;
			SerachInVariableUnits = false;
			CheckForPrices = false;
			ForceDefaultUnit = 0;
			BreackCheckForPermissions = false;
			LocalOptionPrepared = false;
			BaseDiscount = 0.0;
			BillKey = "";
			AffectCustomPrice = false;
			WithCodes = false;
			CustomValueBuilder = null;
			SecondaryReader = null;
			UseVariableUnitPrice = false;
			// The rate and amount pair starts at zero rather than null.
			RateAndAmount = new IntAndDouble(0, 0.0);
			BarcodeFinder = null;
			QryName = "";
			LocalAdminTax = 0.0;
			CheckForBalance = false;
			CheckForMinLimit = false;
			ShowNameB = false;
			MySide = 0;
			OptionFlagThree = false;
			// All three price-type fields start at the agent price, so the bill has one price
			// source until WireBillForm or later settings change them.
			MnPrice = PriceType.AgentPrice;
			myPriceType = PriceType.AgentPrice;
			myPriceType2 = PriceType.AgentPrice;
			CachedTotalOne = 0.0;
			CachedTotalTwo = 0.0;
			CachedTotalThree = 0.0;
			PricesLocked = false;
			// AutoCalculate is one of the few flags that starts true; most of the other booleans
			// start false.
			AutoCalculate = true;
			SerialsSource = "";
			ExtraProperties = null;
			PendingAmount = 0.0;
			CurrentLineIndex = 0;
			IsLoadingData = false;
			IsBusy = false;
			// The three-state options start as NotSet rather than true or false, so code that
			// reads them can tell an unset option apart.
			TriStateOption = SpBoolean.NotSet;
			StatusIcons = null;
			CheckForPatchCode = false;
			DisableTaxCheckTools = false;
			SerialNextAutomation = false;
			IsEditable = true;
			HasPendingChanges = false;
			OfferFilter = "";
			SelectedRowIds = null;
			SearchFilter = "";
			BillOptionName = "";
			ForceSetCustomPrice = false;
			InSet = false;
			SimilarBarcode1 = false;
			SimilarBarcode2 = false;
			SimilarBarcode3 = false;
			LastSelectedItem = default(TowIntAndString?);
			CheckReserveGoods = false;
			CustomerCheckState = SpBoolean.NotSet;
			CheckItemsRules = false;
			StringValues = null;
			BarcodeText = "";
			PriceCheckState = SpBoolean.NotSet;
			CheckForPricesOperation = true;
			MergeDoublicated = false;
			RefreshTimer = null;
			SelectedTag = null;
			dataNumber2 = null;
			// DefaultAgentAccounts is the only collection created up front; the other reference
			// fields start null.
			DefaultAgentAccounts = new List<string>();
			AccountGrids = null;
			GridLocker = null;
			// All controls and options are passed to WireBillForm, which runs after every field
			// above has its default.
			WireBillForm(MyFrm, iEGDetails, iSrhStore, iSrhAgent, OptionRd, iNmbRate, iCmbPayMethod, iSrhCurrency, PersonalQry, IsNormalBill, SpBoolean.NotSet, true, null, false, false, iSrhCostCenter, iSrhProject, iSrhBranch, iBillFeatures.None);
		}

		/// <summary>
		/// Same as the basic constructor, except the caller's IsAllowNegative is forwarded in place
		/// of NotSet.
		/// </summary>
		public BillsTools(Dalratra.Forms.InheritsDalratra.DataForm MyFrm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid iEGDetails, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhStore, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhAgent, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhCostCenter, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhProject, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhBranch, Dalratra.Classes.TBReader OptionRd, Dalratra.Controls.EnterDataXtra.XtrDataNumber iNmbRate, Dalratra.Controls.EnterDataDalratra.XtrDataCombo iCmbPayMethod, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhCurrency, string PersonalQry, bool IsNormalBill, SpBoolean IsAllowNegative)
		{
			Localization.StringTable.InitializeStrings();
			Taxing = null;
			BillFeatures = iBillFeatures.Normal;
			DiscountsLib = null;
			PreventItemsRepetition = false;
			SearchInPatchCode = false;
			ItemsReader = null;
			InitFlagOne = false;
			TaxInludeInValue = false;
			InitFlagTwo = false;
			SerachInVariableUnits = false;
			CheckForPrices = false;
			ForceDefaultUnit = 0;
			BreackCheckForPermissions = false;
			LocalOptionPrepared = false;
			BaseDiscount = 0.0;
			BillKey = "";
			AffectCustomPrice = false;
			WithCodes = false;
			CustomValueBuilder = null;
			SecondaryReader = null;
			UseVariableUnitPrice = false;
			RateAndAmount = new IntAndDouble(0, 0.0);
			BarcodeFinder = null;
			QryName = "";
			LocalAdminTax = 0.0;
			CheckForBalance = false;
			CheckForMinLimit = false;
			ShowNameB = false;
			MySide = 0;
			OptionFlagThree = false;
			MnPrice = PriceType.AgentPrice;
			myPriceType = PriceType.AgentPrice;
			myPriceType2 = PriceType.AgentPrice;
			CachedTotalOne = 0.0;
			CachedTotalTwo = 0.0;
			CachedTotalThree = 0.0;
			PricesLocked = false;
			AutoCalculate = true;
			SerialsSource = "";
			ExtraProperties = null;
			PendingAmount = 0.0;
			CurrentLineIndex = 0;
			IsLoadingData = false;
			IsBusy = false;
			TriStateOption = SpBoolean.NotSet;
			StatusIcons = null;
			CheckForPatchCode = false;
			DisableTaxCheckTools = false;
			SerialNextAutomation = false;
			IsEditable = true;
			HasPendingChanges = false;
			OfferFilter = "";
			SelectedRowIds = null;
			SearchFilter = "";
			BillOptionName = "";
			ForceSetCustomPrice = false;
			InSet = false;
			SimilarBarcode1 = false;
			SimilarBarcode2 = false;
			SimilarBarcode3 = false;
			LastSelectedItem = default(TowIntAndString?);
			CheckReserveGoods = false;
			CustomerCheckState = SpBoolean.NotSet;
			CheckItemsRules = false;
			StringValues = null;
			BarcodeText = "";
			PriceCheckState = SpBoolean.NotSet;
			CheckForPricesOperation = true;
			MergeDoublicated = false;
			RefreshTimer = null;
			SelectedTag = null;
			dataNumber2 = null;
			DefaultAgentAccounts = new List<string>();
			AccountGrids = null;
			GridLocker = null;
			// Only the negative setting differs from the basic constructor's call.
			WireBillForm(MyFrm, iEGDetails, iSrhStore, iSrhAgent, OptionRd, iNmbRate, iCmbPayMethod, iSrhCurrency, PersonalQry, IsNormalBill, IsAllowNegative, true, null, false, false, iSrhCostCenter, iSrhProject, iSrhBranch, iBillFeatures.None);
		}

		/// <summary>
		/// Also forwards the caller's CheckForQryName and BillOrd reader in place of true and null.
		/// </summary>
		public BillsTools(Dalratra.Forms.InheritsDalratra.DataForm MyFrm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid iEGDetails, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhStore, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhAgent, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhCostCenter, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhProject, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhBranch, Dalratra.Classes.TBReader OptionRd, Dalratra.Controls.EnterDataXtra.XtrDataNumber iNmbRate, Dalratra.Controls.EnterDataDalratra.XtrDataCombo iCmbPayMethod, Dalratra.Controls.EnterDataXtra.XtrSearchData iSrhCurrency, string PersonalQry, bool IsNormalBill, SpBoolean IsAllowNegative, bool CheckForQryName, Dalratra.Classes.TBReader BillOrd)
		{
			Localization.StringTable.InitializeStrings();
			Taxing = null;
			BillFeatures = iBillFeatures.Normal;
			DiscountsLib = null;
			PreventItemsRepetition = false;
			SearchInPatchCode = false;
			ItemsReader = null;
			InitFlagOne = false;
			TaxInludeInValue = false;
			InitFlagTwo = false;
			SerachInVariableUnits = false;
			CheckForPrices = false;
			ForceDefaultUnit = 0;
			BreackCheckForPermissions = false;
			LocalOptionPrepared = false;
			BaseDiscount = 0.0;
			BillKey = "";
			AffectCustomPrice = false;
			WithCodes = false;
			CustomValueBuilder = null;
			SecondaryReader = null;
			UseVariableUnitPrice = false;
			RateAndAmount = new IntAndDouble(0, 0.0);
			BarcodeFinder = null;
			QryName = "";
			LocalAdminTax = 0.0;
			CheckForBalance = false;
			CheckForMinLimit = false;
			ShowNameB = false;
			MySide = 0;
			OptionFlagThree = false;
			MnPrice = PriceType.AgentPrice;
			myPriceType = PriceType.AgentPrice;
			myPriceType2 = PriceType.AgentPrice;
			CachedTotalOne = 0.0;
			CachedTotalTwo = 0.0;
			CachedTotalThree = 0.0;
			PricesLocked = false;
			AutoCalculate = true;
			SerialsSource = "";
			ExtraProperties = null;
			PendingAmount = 0.0;
			CurrentLineIndex = 0;
			IsLoadingData = false;
			IsBusy = false;
			TriStateOption = SpBoolean.NotSet;
			StatusIcons = null;
			CheckForPatchCode = false;
			DisableTaxCheckTools = false;
			SerialNextAutomation = false;
			IsEditable = true;
			HasPendingChanges = false;
			OfferFilter = "";
			SelectedRowIds = null;
			SearchFilter = "";
			BillOptionName = "";
			ForceSetCustomPrice = false;
			InSet = false;
			SimilarBarcode1 = false;
			SimilarBarcode2 = false;
			SimilarBarcode3 = false;
			LastSelectedItem = default(TowIntAndString?);
			CheckReserveGoods = false;
			CustomerCheckState = SpBoolean.NotSet;
			CheckItemsRules = false;
			StringValues = null;
			BarcodeText = "";
			PriceCheckState = SpBoolean.NotSet;
			CheckForPricesOperation = true;
			MergeDoublicated = false;
			RefreshTimer = null;
			SelectedTag = null;
			dataNumber2 = null;
			DefaultAgentAccounts = new List<string>();
			AccountGrids = null;
			GridLocker = null;
			// CheckForQryName and BillOrd go in the two places where the shorter constructors pass
			// true and null.
			WireBillForm(MyFrm, iEGDetails, iSrhStore, iSrhAgent, OptionRd, iNmbRate, iCmbPayMethod, iSrhCurrency, PersonalQry, IsNormalBill, IsAllowNegative, CheckForQryName, BillOrd, false, false, iSrhCostCenter, iSrhProject, iSrhBranch, iBillFeatures.None);
		}
	}
}
