/*
 * Fills in and totals the rows of the form's entry grid, and loads the form's default values from
 * a stored record. CheckRowValues completes a row's currency, rate and local amounts. After each
 * row is added, SetTotals sums the rows into the debit, credit and difference fields. Every grid
 * access goes through ReadGridValue and WriteGridValue, which address a cell by row index and
 * column name. LoadFormData reads one record and seeds the search fields, the posted toggle and
 * the attachment file type, while HandleLeave cleans the grid and moves a pending number from
 * DatabaseValues.TempNumber into InDate.
 */
using System;
using System.Windows.Forms;

using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterData;

using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class FrmNotePapre : FormDataEntryDalratra
	{
		/// <summary>
		/// Returns the current value of the cell at the given row and column name, read from the
		/// grid's cell collection; callers convert it with Functions.CNumber or Functions.CString.
		/// </summary>
		private object ReadGridValue(int row, string column)
		{
			return ColumnInfoResolver.ReadCurrent(CellRangeFactory.ReadCell(GridCellReference.GetGridCells(EntryGrid, GridCellReference.CellsKey), row, column, CellRangeFactory.Item), ColumnInfoResolver.Slot10);
		}
		/// <summary>
		/// Writes a value into the cell at the given row and column name, passing
		/// CellWriter.AutoSave along with it.
		/// </summary>
		private void WriteGridValue(int row, string column, object value)
		{
			CellWriter.SetCellValue2(CellRangeFactory.ReadCell(GridCellReference.GetGridCells(EntryGrid, GridCellReference.CellsKey), row, column, CellRangeFactory.Item), value, CellWriter.AutoSave);
		}
		/// <summary>
		/// Fills the local amount only when the foreign amount is positive and the local cell holds
		/// no number, so a value already entered is kept; for example, foreign 20 at rate 3.75
		/// writes 75.
		/// </summary>
		private void FillAmount(int row, string foreignColumn, string localColumn, string rateColumn)
		{
			if (Functions.CNumber(ReadGridValue(row, foreignColumn)) > 0d && Functions.NoNumber(ReadGridValue(row, localColumn)))
				WriteGridValue(row, localColumn, Functions.CNumber(ReadGridValue(row, foreignColumn)) * Functions.CNumber(ReadGridValue(row, rateColumn)));
		}
		void CheckRowValues(XtrEditableGrid c, RowEventArgs e)
		{
			string currencyColumn = Localization.StringTable.GetString2(11784);
			string rateColumn = Localization.StringTable.GetString2(31012);
			// The currency is filled before the rate so the rate lookup below sees it, and the
			// rate is filled before the FillAmount calls so their products use it; an empty
			// currency defaults to the form's searchData value.
			if (Functions.NoText(ReadGridValue(e.RowIndex, currencyColumn)))
				WriteGridValue(e.RowIndex, currencyColumn, searchData.Value);
			if (Functions.NoNumber(ReadGridValue(e.RowIndex, rateColumn)))
			{
				string currency = TextConverter.ToUpperText(Functions.CString(ReadGridValue(e.RowIndex, currencyColumn)), TextConverter.ToUpper);
				// A currency equal to the form currency (compared in upper case) takes the form's
				// rate from rateNumber; any other currency takes its stored rate.
				WriteGridValue(e.RowIndex, rateColumn, StringMatcher.MatchesText(currency, TextConverter.ToUpperText(searchData.Value, TextConverter.ToUpper), StringMatcher.EqualsOperation) ? rateNumber.Value : DatabaseValues.CurrencyRate(currency));
			}
			// Three foreign and local column pairs are each filled from the same row rate.
			FillAmount(e.RowIndex, Localization.StringTable.GetString2(12492), Localization.StringTable.GetString2(12478), rateColumn);
			FillAmount(e.RowIndex, Localization.StringTable.GetString2(12530), Localization.StringTable.GetString2(12514), rateColumn);
			FillAmount(e.RowIndex, Localization.StringTable.GetString2(648752), Localization.StringTable.GetString2(648826), rateColumn);
		}
		/// <summary>
		/// Both bond-entry handlers run the same check against CurrentGuide.
		/// </summary>
		void HandleBondEntryCheck(object sender, EventArgs e)
		{
			Dalratra.Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
		}
		void HandleBondEntryChanged(object sender, EventArgs e)
		{
			Dalratra.Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
		}
		void HandleGridRowAdded(object sender, EventArgs e)
		{
			// Applies the order state to the grid starting from its first cell, then recomputes
			// the totals so the new row is counted.
			OrderStates.Apply(EntryGrid, SupplierOptions.GetCell(GridCellReference.GetGridCells(EntryGrid, GridCellReference.CellsKey), 0, 0, SupplierOptions.Item), OrderStates.CurCell);
			SetTotals();
		}
		public void SetTotals()
		{
			double Total = rateNumber.Value;
			double totalSum = 0, disSum = 0;
			string englis = searchData.Value;
			string debitForeignColumn = Localization.StringTable.GetString2(12492);
			string debitColumn = Localization.StringTable.GetString2(12478);
			string creditForeignColumn = Localization.StringTable.GetString2(12530);
			string creditColumn = Localization.StringTable.GetString2(12514);
			string accountColumn = Localization.StringTable.GetString2(83526);
			string currencyColumn = Localization.StringTable.GetString2(11784);
			// When the form rate is zero or negative, the loop is skipped and all three totals are
			// set to zero, so the divisions below never divide by zero.
			if(Total > 0)
				for(int i = 0; i < IntOperators.GetCount(GridMembers.GetRows(EntryGrid, GridMembers.RowsProperty), IntOperators.Count); i++)
				{
					// A row counts only if its two foreign amounts add up to more than zero and it
					// has an account; both branches below divide the row's local debit and credit
					// by the form rate.
					if (Functions.CNumber(ReadGridValue(i, debitForeignColumn)) + Functions.CNumber(ReadGridValue(i, creditForeignColumn)) > 0 && !Functions.NoText(ReadGridValue(i, accountColumn)))
					{
						if (!Functions.NoText(ReadGridValue(i, currencyColumn)) && StringMatcher.MatchesText(Functions.CString(ReadGridValue(i, currencyColumn)), englis, StringMatcher.Alternate))
						{
							totalSum += Functions.CNumber(ReadGridValue(i, debitColumn)) / Total;
							disSum += Functions.CNumber(ReadGridValue(i, creditColumn)) / Total;
						}
						else
						{
							totalSum += Functions.CNumber(ReadGridValue(i, debitColumn)) / Total;
							disSum += Functions.CNumber(ReadGridValue(i, creditColumn)) / Total;
						}
					}
				}
			// For example, local debit 300 and local credit 150 at form rate 1.5 give debit 200,
			// credit 100 and difference 100.
			creditNumber.Value = disSum;
			debitNumber.Value = totalSum;
			differenceNumber.Value = totalSum - disSum;
		}
		void HandleCellChanged(XtrEditableGrid c, CellEventArgs e)
		{
		}
		void HandleLeave(object sender, EventArgs e)
		{
			// Grid rows are cleaned through RowCleaner before the pending date is applied.
			RowCleaner.Apply(EntryGrid, RowCleaner.LowPrice);
			if (DatabaseValues.TempNumber > 0)
			{
				InDate.Value = PathResolver.ToDate(DatabaseValues.TempNumber, PathResolver.Base);
				// Resetting TempNumber to zero means a later leave does not set InDate again from
				// the same value.
				DatabaseValues.TempNumber = 0;
			}
		}
		void LoadFormData()
		{
			DataReader = Functions.GetTBReader(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(438468), TextConverter.ToUpperText(this, TextConverter.Slot03), Localization.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.OpenOneByKey);
			// Read must advance to the record before any field below is accessed.
			DataReader.Read();
			searchData.DefaultValue = Functions.CString(DataReader[Localization.StringTable.GetString2(24432)]);
			SrhAccount.DefaultValue = TextConverter.ToUpperText(DataReader[Localization.StringTable.GetString2(250918)], TextConverter.Slot05);
			searchData.DefaultValue = TextConverter.ToUpperText(DataReader[Localization.StringTable.GetString2(24432)], TextConverter.Slot05);
			costCenterSearch.DefaultValue = Functions.CString(DataReader[Localization.StringTable.GetString2(24494)]);
			// The toggle is prepared with the negation of the stored flag.
			ControlsLibraries.PrepareXtrPostedToggleButton(toggleButton, !SharedStateO.ToBoolean(DataReader[Localization.StringTable.GetString2(438548)], SharedStateO.ToBooleanOperation), this, securityCombo);
			// The new RelatedBillButtonLocker is not stored in a field; it is given the form,
			// dataButton, searchData, rateNumber and EntryGrid.
			new RelatedBillButtonLocker(this, dataButton, searchData, rateNumber, EntryGrid);
			attachmentImage.FileType = DataReader.GetInt(Localization.StringTable.GetString2(77048));
		}
	}
}
