/*
 * Checks whether the chosen price kind is a cost price, applies field permissions when the report
 * loads, and on close copies the category search value into the bill's store field before
 * refreshing the bill's item grid.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Warehouses;
namespace Dalratra.Forms.Reports
{
	public partial class InventoryCheckListXtra : Dalratra.Forms.Inherits.FinalReport
	{
		[System.Runtime.CompilerServices.SpecialName]
		private bool IsCostPriced()
		{
			// The combo's current value is read through SlotHolderA, converted to a string and
			// mapped to a price type before the cost test.
			return Dalratra.Classes.DatabaseValues.PriceIsCost(Dalratra.Classes.DatabaseValues.GetPriceType(Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(priceCombo, SlotHolderA.Slot07))));
		}
		private void OnReportLoad2(object c, System.EventArgs e)
		{
			ApplyFieldPermissions();
		}
		private void OnCheckListClosed(object c, System.Windows.Forms.FormClosedEventArgs e)
		{
			currentBill.SrhStore1.Value=CategorySearch.Value;
			currentBill.EGBill2Items.RefreshGrid();
		}
	}
}
