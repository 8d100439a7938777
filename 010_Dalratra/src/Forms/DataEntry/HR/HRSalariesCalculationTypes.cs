/*
 * Drives a data-entry form for calculation types whose detail grid lists one row per Degree step.
 * Before load, the grid columns are defined and the salary calculation combo is filled from a
 * register table. Changes to that combo, to the date or to Degree all rerun CreateRows, which
 * rebuilds the step rows from the current values. Once the form is loaded, the combo is disabled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.HR
{
	public partial class HRSalariesCalculationTypes : InheritsDalratra.FormDataEntryDalratra
	{
		#region CTOR

		public HRSalariesCalculationTypes()
		{
			components = null;
			InitializeComponent();
			KeysToSave["SalaryCalculationCode"] = "HRDCfgCalculationTypes.HRDCfgCalculationTypesID";
		}

		#endregion

		#region Event Handlers

		private void HRSalariesCalculationTypes_FormWillBeLoad(object c, EventArgs e)
		{
			DetailGrid.AddTextColumn("Title", "HRDCfgCalculationTypesDtlsID", 120, true);
			DetailGrid.AddDateColumn("FromDate", "FromDate", 100, true, DatabaseProperties.ShortDateFormat);
			DetailGrid.AddDateColumn("ToDate", "ToDate", 100, true, DatabaseProperties.ShortDateFormat);
			DetailGrid.AddTextColumn("Quota");
			DetailGrid.ExtraOnShowStatement = @"SELECT SalaryCalculationCode=HRDCfgCalculationTypesID,Title=Term FROM HRDCfgCalculationTypes LEFT OUTER JOIN Terms ON Terms.Word=HRDCfgCalculationTypes.Word ORDER BY HRDCfgCalculationTypes.Word";
			DataRow drType;
			var table = (DataTable)Dalratra.Classes.Functions.GetTable("HRrulesCalculateSalaryHour", DataAccessingType.Register);
			foreach(DataRow drows in table.Rows)
			{
				drType = drows;
				SalaryCalculationCode.AddItem(drType["HRDCfgCalculationTypesID"], Translator.Term(Dalratra.Classes.Functions.CString(drType["Title"])));
			}
			// Only preselect the first item when the register table returned rows.
			if(SalaryCalculationCode.Items.Count > 0)
				SalaryCalculationCode.SelectedIndex = 0;
		}

		private void HRSalariesCalculationTypes_DataInsertedSuccessfully(object c, EventArgs e)
		{
		}

		private void HRSalariesCalculationTypes_DataUpdateSuccessfully(object c, EventArgs e)
		{
		}

		private void SalaryCalculationCode_SelectedIndexChanged(object c, EventArgs e)
		{
			CreateRows();
		}

		private void HourlyFee_ValueChanged(object c, EventArgs e)
		{
			CreateRows();
		}

		private void Degree_ValueChanged(object c, EventArgs e)
		{
			CreateRows();
		}

		/// <summary>
		/// Each step starts where the previous one ended and ends the day before the next start, so
		/// the ranges are contiguous. For example, a start of 1 Jan with a next date of 1 Feb gives
		/// 1 Jan to 31 Jan, and the following row starts 1 Feb.
		/// </summary>
		private void CreateRows()
		{
			var date = Date.Value;
			DateTime toDate, nextDate;
			var rowCount = 0;
			while (rowCount < Degree.Value)
			{
				nextDate = Dalratra.Classes.Functions.AddDate(date, SalaryCalculationCode.Value, 1);
				toDate = nextDate.AddDays(-1);
				DetailGrid["Title", rowCount] = Term("پایه") + " " + (rowCount + 1);
				DetailGrid["FromDate", rowCount] = date;
				DetailGrid["ToDate", rowCount] = toDate;
				date = nextDate;
				++rowCount;
			}
			// Rows left over from a larger Degree keep their place but get a blank title and blank
			// dates. With Degree at 0, every row is blanked.
			while (rowCount < DetailGrid.Rows.Count)
			{
				DetailGrid["Title", rowCount] = null;
				DetailGrid["FromDate", rowCount] = null;
				DetailGrid["ToDate", rowCount] = null;
				++rowCount;
			}
		}

		private void HRSalariesCalculationTypes_FormLoaded(object c, EventArgs e)
		{
			SalaryCalculationCode.Enabled = false;
		}

		#endregion
	}
}
