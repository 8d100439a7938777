/*
 * Rescales each grid row's AMOUNT by LastRate divided by NmbRate after a yes answer to a prompt,
 * and recomputes PAKE as AMOUNT over TOTAL; event handlers trigger this, refresh totals and copy
 * the checkbox state into IsSecuredCard.
 */
#region

using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;

#endregion

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class FrmBillOLD : FormDataEntry
	{
		private void DistributeRate()
		{
			//' حالت محاسبه نرخ ارز خارجی

			if (NmbRate.Number > 0)
			{
				if (Functions.BooleanMessege("محاسبه نمایم؟"))
				{
					var fctrFrdrdt = 0.0;
					var cnvrtdV = 0.0;
					var totalAmntFrdrdt = 0.0;

					// With LastRate 2 and rate 4, the factor is 0.5, so AMOUNT 100 becomes 50, and
					// with TOTAL 10, PAKE becomes 5.
					if (LastRate > 0)
						fctrFrdrdt = LastRate/NmbRate.Number;
					else
						fctrFrdrdt = 1/NmbRate.Number;

					for (var i = 0; i < GridItems.Rows.Count; i++)
					{
						if (GridItems[@"AMOUNT", i] != null)
						{
							cnvrtdV = Functions.CNumber(GridItems[@"AMOUNT", i].ToString());
							if (cnvrtdV > 0)
							{
								cnvrtdV = cnvrtdV*fctrFrdrdt;
								GridItems[@"AMOUNT", i] = cnvrtdV;

								totalAmntFrdrdt = Functions.CNumber(GridItems[@"TOTAL", i].ToString());
								// Rows with no positive TOTAL keep their old PAKE.
								if (totalAmntFrdrdt > 0)
									GridItems[@"PAKE", i] = cnvrtdV/totalAmntFrdrdt;
							}
						}
					}
				}
			}
		}

		private void OnAutoRecalc(object c, EventArgs e)
		{
			// Recalculation runs only for user edits, not while a record is shown, navigated or
			// reset.
			if (IsChanging && !InShowRecord && !isNavigate && !IsReset)
				DistributeRate();
		}

		private void OnTotalsRefresh(object c, EventArgs e)
		{
			SetTotals();
		}

		private void OnRateCheckChanged(object c, EventArgs e)
		{
			IsSecuredCard = rateCheckBox.IsChecked;
		}
	}
}
