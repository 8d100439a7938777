/*
 * Event handlers for a manufacturing entry form that keep a materials grid and a products grid
 * balanced against their summary grids, and spread material totals across product rows. Edits to
 * material cells rebalance the materials side and then run DistributeManufactureCosts. That method
 * gives each product row a share of the linked material sum, then spreads the unallocated amount
 * from materialsSummaryGrid over the same rows in proportion to those shares. Product and material
 * rows are linked by matching text in the column keyed by GetString2(1071316); an empty value
 * there links a row to every row.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using System;
using System.ComponentModel;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Manufacture
{
	public partial class ManufacturingForm : FormDataEntryDalratra
	{
		private void RefreshGrids(object c, EventArgs e)
		{
			// Materials are balanced before products; the boolean passed to CalculateBalance
			// differs between the two grids.
			CalculateBalance(materialsGrid, materialsSummaryGrid, false);
			CalculateBalance(productsGrid, productsSummaryGrid, true);
		}
		private void ValidateBillOnChange(object c, EventArgs e)
		{
			DatabaseValues.CheckManufactureBill(CurrentGuide, false);
		}
		private void ValidateBillOnSave(object c, EventArgs e)
		{
			DatabaseValues.CheckManufactureBill(CurrentGuide, false);
		}

		private void ConfirmNonZeroAdjustment(object c, CancelEventArgs e)
		{
			// Values within ±0.001 count as zero and skip the prompt; any other value cancels the
			// event unless the user confirms.
			if (adjustmentBox.Value > 0.001 || adjustmentBox.Value < - 0.001)
				e.Cancel = !Functions.BooleanMessege(StringTable.StringTable.GetString2(1398350));
		}
		private void OnMaterialCellChanged(XtrEnterDataGrid c, CellEventArgs e)
		{
			// The materials balance runs before the distribution, which reads materialsSummaryGrid
			// through SumUnallocatedAmount.
			CalculateBalance(materialsGrid, materialsSummaryGrid, false);
			DistributeManufactureCosts(c, e);
		}
		private void OnProductCellEntered(XtrEnterDataGrid c, CellEventArgs e)
		{
		}
		private void UpdateMaterialRatio(XtrEnterDataGrid c, CellEventArgs e)
		{
			// Only edits in the column keyed by GetString2(22378) update ratioValue; a null key or
			// any other column returns early.
			string Fac = c.Cols[e.ColIndex].Key;
			if (Fac == null)
				return;
			if (Fac != StringTable.StringTable.GetString2(22378))
				return;
			if (!Functions.NoText(materialsGrid[StringTable.StringTable.GetString2(21854), e.RowIndex]))
			{
				// ratioValue comes from the new cell text, evaluated by Functions.Calculate, and
				// the grid's OLDValue, the value before the edit.
				ratioValue = Functions.Ratio(Functions.Calculate(materialsGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(22378)].Text)
							, Functions.CNumber(materialsGrid.OLDValue));
			};
		}
		private void UpdateProductRatio(XtrEnterDataGrid c, CellEventArgs e)
		{
			string Fac = c.Cols[e.ColIndex].Key;
			if (Fac == null)
				return;
			if (Fac != StringTable.StringTable.GetString2(22378))
				return;
			if (!Functions.NoText(productsGrid[StringTable.StringTable.GetString2(21854), e.RowIndex]))
			{
				ratioValue = Functions.Ratio(Functions.Calculate(c.Cells[e.RowIndex, StringTable.StringTable.GetString2(22378)].Text)
							, Functions.CNumber(productsGrid.OLDValue));
			};
		}

		#region Distributions
		/// <summary>
		/// Sums the GetString2(22416) column over every material row that IsMaterialLinked pairs
		/// with product row iLine.
		/// </summary>
		double SumMaterialsForRow(int iLine)
		{
			double HasTotal = 0;
			for (int i = 0; i < materialsGrid.Rows.Count; i++)
				if (IsMaterialLinked(iLine, i))
					HasTotal += Functions.CNumber(materialsGrid[StringTable.StringTable.GetString2(22416), i]);
			return HasTotal;
		}
		double SumProductsForRow(int iLine)
		{
			double HasTotal = 0;
			for (int i = 0; i < productsGrid.Rows.Count; i++)
				if (IsProductLinked(iLine, i))
					HasTotal += Functions.CNumber(productsGrid[StringTable.StringTable.GetString2(22378), i]);
			return HasTotal;
		}
		/// <summary>
		/// Both rows need text in the GetString2(21854) column. They then link if either
		/// GetString2(1071316) cell is empty or both cells are equal strings. Example: for a
		/// product row with "A", material rows "A", "B" and empty give true, false, true.
		/// </summary>
		bool IsMaterialLinked(int iLine, int c)
		{
			if (Functions.NoText(productsGrid.Cells[iLine, StringTable.StringTable.GetString2(21854)].Value)
				|| Functions.NoText(materialsGrid.Cells[c, StringTable.StringTable.GetString2(21854)].Value))
				return false;
			return (Functions.NoText(productsGrid.Cells[iLine, StringTable.StringTable.GetString2(1071316)].Value) ||
				Functions.NoText(materialsGrid.Cells[c, StringTable.StringTable.GetString2(1071316)].Value)) ||
				Functions.IsEqualString(productsGrid.Cells[iLine, StringTable.StringTable.GetString2(1071316)].Value
					, materialsGrid.Cells[c, StringTable.StringTable.GetString2(1071316)].Value);
		}
		bool IsProductLinked(int iLine, int c)
		{
			if (Functions.NoText(productsGrid.Cells[iLine, StringTable.StringTable.GetString2(21854)].Value)
				|| Functions.NoText(productsGrid.Cells[c, StringTable.StringTable.GetString2(21854)].Value))
				return false;
			// A product row always links to itself once it has text in the GetString2(21854)
			// column, even when its own group cell is empty.
			if (c == iLine)
				return true;
			return (Functions.NoText(productsGrid.Cells[iLine, StringTable.StringTable.GetString2(1071316)].Value) ||
				Functions.NoText(productsGrid.Cells[c, StringTable.StringTable.GetString2(1071316)].Value)) ||
				Functions.IsEqualString(productsGrid.Cells[iLine, StringTable.StringTable.GetString2(1071316)].Value
					, productsGrid.Cells[c, StringTable.StringTable.GetString2(1071316)].Value);
		}

		private void DistributeManufactureCosts(object c, EventArgs e)
		{
			IntAndDoubleCollection NewCalc = new IntAndDoubleCollection();
			double CalcByLine = 0;
			double HaHBB = 0;

			// Only product rows with text in the GetString2(21854) column get an entry in NewCalc.
			// Later passes loop over NewCalc, so the other rows are never written.
			for (int i = 0; i < productsGrid.Rows.Count; i++)
				if (!Functions.NoText(productsGrid.Cells[i, StringTable.StringTable.GetString2(21854)].Value))
				{
					HaHBB = Functions.IsNoNumber((object)
						(Functions.CNumber(productsGrid[StringTable.StringTable.GetString2(90492), i]) / 100)
							, (object)DatabaseValues.ItemUnitVactor(productsGrid.Cells[i, StringTable.StringTable.GetString2(21854)].Value.ToString()
							, (byte)Functions.CNumber(productsGrid.Cells[i, StringTable.StringTable.GetString2(26258)].Value)));
					NewCalc[i] = Functions.CNumber(productsGrid.Cells[i, StringTable.StringTable.GetString2(22378)].Value)
							* HaHBB;
				}

			// This starting value is replaced for each row by SumMaterialsForRow.
			double newMat = outputQuantityBox.Value;
			double wasUpdate = 0;
			double ThisUpdate = 0;
			foreach (IntAndDouble iad in NewCalc.Items)
			{
				CalcByLine = SumProductsForRow(iad.IntKey);
				newMat = SumMaterialsForRow(iad.IntKey);
				// A row with a number in the GetString2(90492) column takes that percentage of its
				// linked material sum. For example, 200 and 25 give 50. A row without one uses
				// Functions.Ratio of its NewCalc value and CalcByLine.
				if (Functions.NoNumber(productsGrid[StringTable.StringTable.GetString2(90492), iad.IntKey]))
					ThisUpdate = newMat * Functions.Ratio(iad.Value, CalcByLine);
				else
					ThisUpdate = newMat
						* Functions.CNumber(productsGrid[StringTable.StringTable.GetString2(90492), iad.IntKey]) / 100;
				// wasUpdate totals every row's share and is the denominator for spreading Dif
				// below.
				wasUpdate += ThisUpdate;
				productsGrid[StringTable.StringTable.GetString2(22354), iad.IntKey] = ThisUpdate;
				productsGrid[StringTable.StringTable.GetString2(27558), iad.IntKey] = Functions.Ratio(
							productsGrid.Cells[iad.IntKey, StringTable.StringTable.GetString2(22354)].Value
							, productsGrid.Cells[iad.IntKey, StringTable.StringTable.GetString2(22378)].Value);

				CalculateBalance(productsGrid, productsSummaryGrid, true);
			};
			foreach (IntAndDouble iad in NewCalc.Items)
			{
				// Both columns are zeroed on every distributed row before the early return. A zero
				// Dif therefore clears earlier spreads instead of leaving them in place.
				productsGrid[StringTable.StringTable.GetString2(22044), iad.IntKey] = productsGrid[StringTable.StringTable.GetString2(22074), iad.IntKey] = 0;
			};

			double Dif = SumUnallocatedAmount(materialsSummaryGrid);
			if (Dif == 0)
				return;
			double Ratio = 0;
			double ToApply = 0;
			foreach (IntAndDouble iad in NewCalc.Items)
			{
				ToApply = Functions.CNumber(productsGrid[StringTable.StringTable.GetString2(22354), iad.IntKey]);
				// Each row gets Dif in proportion to its share. For example, shares of 50 and 30
				// with Dif 16 give 10 and 6.
				Ratio = Functions.Ratio(ToApply, wasUpdate);
				productsGrid.CalcedFields.Clear();
				// A positive Dif goes to the GetString2(22044) column and a negative one to
				// GetString2(22074). Each write recalculates the row through that column's
				// XtrColInformations tag.
				if (Dif > 0)
				{
					productsGrid[StringTable.StringTable.GetString2(22044), iad.IntKey] = Ratio * Dif;
					XtrGridTools.RecalcRow(iad.IntKey, (XtrColInformations)productsGrid.Cols[StringTable.StringTable.GetString2(22044)].Tag, productsGrid);
				}
				else
				{
					productsGrid[StringTable.StringTable.GetString2(22074), iad.IntKey] = Ratio * Dif;
					XtrGridTools.RecalcRow(iad.IntKey, (XtrColInformations)productsGrid.Cols[StringTable.StringTable.GetString2(22074)].Tag, productsGrid);
				}
			}
		}

		double SumUnallocatedAmount(XtrEnterDataGrid fPLTable)
		{
			double HasTotal = 0;
			double Dif = 0;
			string FinalCode = "";
			for (int i = 0; i < fPLTable.Rows.Count; i++)
			{
				FinalCode = Functions.CString(fPLTable[StringTable.StringTable.GetString2(147080), i]);
				if (!Functions.NoText(FinalCode))
				{
					// Only rows with text in the GetString2(147080) column count, and only when
					// the difference between the two columns is nonzero. For example, 120 minus
					// 100 contributes 20.
					Dif = Functions.CNumber(fPLTable[StringTable.StringTable.GetString2(29788), i]) - Functions.CNumber(fPLTable[StringTable.StringTable.GetString2(83554), i]);
					if (Dif != 0)
					{
						// The difference is added as is when the GetString2(11784) cell is empty
						// or matches searchBox.Value. Otherwise the row adds Functions.Ratio of
						// its two other amounts and baseAmountBox.Value.
						if (Functions.NoText(fPLTable[StringTable.StringTable.GetString2(11784), i])
									|| Functions.IsEqualString(fPLTable[StringTable.StringTable.GetString2(11784), i], searchBox.Value))
							HasTotal += Dif;
						else
							HasTotal += Functions.Ratio(
								Functions.CNumber(fPLTable[StringTable.StringTable.GetString2(168728), i])
								- Functions.CNumber(fPLTable[StringTable.StringTable.GetString2(168760), i])
								, baseAmountBox.Value);
					}
				}
			}
			return HasTotal;
		}
		#endregion

	}
}
