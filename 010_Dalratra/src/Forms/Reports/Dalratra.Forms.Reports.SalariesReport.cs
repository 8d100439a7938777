/*
 * Builds a salaries report on top of FinalReport, with search filters for employee, agent, branch,
 * project, cost center, department, job, grade, position and level, plus a salary period combo.
 * The constructor resets the state fields, creates the components, then wires the form events, a
 * refresh timer and two grid context menu items, and finally prepares the period combo from the
 * base form's date controls. On load, stored general properties may set the search conditions of
 * five of the filters. Picking a detail row opens either an attendance report for that row's key
 * over the same date range or the employee card. LookupSetting tries up to three scalar queries in
 * turn, falling back while the result is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using TenTec.Windows.iGridLib;
using Dalratra;
using System.Management;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Reports
{
	public partial class SalariesReport
		: Dalratra.Forms.Inherits.FinalReport
	{
		/// <summary>
		/// Ticks into OnReportRefresh every 10 ms once started; the constructor only creates it and
		/// never enables it.
		/// </summary>
		private System.Windows.Forms.Timer refreshTimer;
		
		private bool hasExtraFields;
		
		private List<StringAndBool> salaryItems;
		
		private bool buttonsNeedBuild;
		
		private Control refinementButton;
		
		private Control stoppingButton;
		
		private Dalratra.Forms.DataEntry.HR.RefinementCards refinementCards;
		
		private List<string> columnKeys;
		
		private bool isDetailed;
		
		private Dalratra.Classes.TBReader reader;
		
		private List<Strings4Doubles3> valuePairs;
		
		private double firstTotal;
		// The employee's extra values that the report loop reads; declared nowhere.
		private List<Strings4Doubles3> extraValues;
		
		private double endDate;
		
		private System.ComponentModel.IContainer components;
		
		private Dalratra.Controls.Ribbon.ObdavoLabel agentLabel;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData employeeSearch;
		
		private Dalratra.Controls.Ribbon.ObdavoLabel employeeLabel;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData agentSearch;
		
		private Dalratra.Controls.Ribbon.ObdavoLabel salaryPeriodLabel;
		
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo salaryPeriodCombo;
		
		private Dalratra.Controls.Ribbon.ObdavoLabel costCenterLabel;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData branchSearch;
		
		private Dalratra.Controls.Ribbon.ObdavoLabel projectLabel;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData projectSearch;
		
		private Dalratra.Controls.Ribbon.ObdavoLabel branchLabel;
		// The column and field names the pieces read through these holders; the code does not show their values, so each
		// holds its own name.
		static class MybNames { public const string Details = "Details"; public const string ManTyName = "ManTyName"; }
		static class MibaneNames { public const string vTime = "vTime"; public const string vTotal = "vTotal"; }
		static class MyNames { public const string OR = "OR"; public const string _R = "_R"; }
		static class RDB { public const string vCommand = "vCommand"; public const string vFnValue = "vFnValue"; }
		static class NacTbl { public const string IDName = "IDName"; }
		static class NmioApp { public const string LocEn = "LocEn"; }
		static class NobNbNames { public const string Value = "Value"; }
		static class MomaNames { public const string mEId = "mEId"; }
		// The start of the hire-date query, by key (BuildAttendanceSummary); the code does not show it, so each key gives its own name, like the holders above.
		static class Box { public static readonly Dictionary<string, string> Value = new Dictionary<string, string> { { BuInit.UserName, BuInit.UserName } }; }
		// The filter control the report disables when it opens; nothing creates or places it, so it stands off the form.
		private Control reportFilterControl = new Control();
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData costCenterSearch;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData departmentSearch;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData jobSearch;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData gradeSearch;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData positionSearch;
		
		private Dalratra.Controls.EnterDataXtra.XtrSearchData levelSearch;
		
		public SalariesReport()
		{
			// Runs first because every later GetString2 call in the constructor and the handlers
			// reads from this table.
			StringTable.StringTable.InitializeStrings();
			
			hasExtraFields = false;
			salaryItems = null;
			buttonsNeedBuild = true;
			refinementButton = null;
			stoppingButton = null;
			isDetailed = false;
			valuePairs = null;
			firstTotal = 0.0;
			endDate = 0.0;
			components = null;
			
			this.InitializeComponent();
			columnKeys = new List<string>();
			
			// FormReady, not Load, drives OnFormLoad; Load is used separately for
			// ApplySearchConditions below.
			base.FormReady += new System.EventHandler(this.OnFormLoad);
			refreshTimer = new System.Windows.Forms.Timer();
			refreshTimer.Interval = 10;
			refreshTimer.Tick += new System.EventHandler(this.OnReportRefresh);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			// A double click and the first menu item both lead to OpenAttendanceReport; the second
			// menu item opens the employee card.
			base.ReportGrid.Details.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.OnDetailsDoubleClick);
			base.ReportGrid.AddMenu(StringTable.StringTable.GetString2(492864), StringTable.StringTable.GetString2(113526)).Click += new System.EventHandler(this.OpenAttendanceFromDetails);
			base.ReportGrid.AddMenu(StringTable.StringTable.GetString2(486608), StringTable.StringTable.GetString2(342074)).Click += new System.EventHandler(this.OpenEmployeeCard);
			base.Load += new System.EventHandler(this.ApplySearchConditions);
			base.BeforeOptionsLoad += new BeforeOptionsLoadHandler(this.OnBeforeOptionsLoad);
			
			// Done last, once the events are wired, passing the base form's from and closing date
			// controls so the combo works with the same range the report uses.
			Dalratra.Forms.DataEntry.HR.HRStaticsTools.PreparePeriodCombo(salaryPeriodCombo, this, base.FromDate2, base.ClosingDate);
		}
		
		/// <summary>
		/// Empty, so the options table passes through unchanged.
		/// </summary>
		private void OnBeforeOptionsLoad(DataTable adasd)
		{
		}
		
		
		private void OpenEmployeeCard(object sender, EventArgs e)
		{
			// With no current row there is no key to open, so the click does nothing.
			if (this.ReportGrid.Details.CurRow == null) return;
			string str = this.ReportGrid.Details.CurRow.Key;
			DatabaseVoids.RunCommand(ICardType.Employees, str);
		}

		/// <summary>
		/// Returns a list with one pair of table strings.
		/// </summary>
		private List<TowStringsValue> BuildValueList()
		{
			List<TowStringsValue> list = new List<TowStringsValue>();
			list.Add(new TowStringsValue(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(6330)));
			return list;
		}
		
		
		
		/// <summary>
		/// Loops num from 1 to 5 and reads a general property whose key is a table string followed
		/// by num formatted with another table string. A non-empty value is wrapped between two
		/// table strings and becomes the search condition of department (1), position (2), level
		/// (3), grade (4) or job (5). For example, a value stored only for num 3 changes
		/// levelSearch alone, and an empty value leaves that search's condition as it was.
		/// </summary>
		private void ApplySearchConditions(object sender, EventArgs e)
		{
			// Expands the filter panel before the conditions are applied.
			base.TabPanel.IsExpand = true;
			
			for (int num = 1; num < 6; num++)
			{
				string @GlobalKey = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(492888) + num.ToString(StringTable.StringTable.GetString2(10162)));
				
				if ((Functions.NoText(@GlobalKey) == false))
				{
					@GlobalKey = StringTable.StringTable.GetString2(150212) + @GlobalKey + StringTable.StringTable.GetString2(1378);
					if ((num == 1))
					{
						departmentSearch.SearchCondition = @GlobalKey;
					}
					else
					if ((num == 2))
					{
						positionSearch.SearchCondition = @GlobalKey;
					}
					else
					if ((num == 3))
					{
						levelSearch.SearchCondition = @GlobalKey;
					}
					else
					if ((num == 4))
					{
						gradeSearch.SearchCondition = @GlobalKey;
					}
					else
					if ((num == 5))
					{
						jobSearch.SearchCondition = @GlobalKey;
					}
				}
			}
		}
		
		private void OpenAttendanceFromDetails(object sender, EventArgs e)
		{
			if (this.ReportGrid.Details.CurRow == null) return;
			this.OpenAttendanceReport(this.ReportGrid.Details.CurRow.Index);
		}
		
		private void OnDetailsDoubleClick(object sender, iGCellDoubleClickEventArgs e)
		{
			this.OpenAttendanceReport(e.RowIndex);
		}
		
		/// <summary>
		/// rowIndex is a row index in the detail grid, taken from the double click or from the
		/// current row.
		/// </summary>
		private void OpenAttendanceReport(int rowIndex)
		{
			// The command returns an object. Only when that object is an RpEmployeeAttendance does
			// the report copy both dates and the row key into it and reload it; any other result
			// is ignored.
			object object_0 = DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(492928));
			if ((object_0 is Dalratra.Forms.DataEntry.HR.RpEmployeeAttendance))
			{
				Dalratra.Forms.DataEntry.HR.RpEmployeeAttendance attendance = (Dalratra.Forms.DataEntry.HR.RpEmployeeAttendance)object_0;
				attendance.FromDate2.Value = base.FromDate2.Value;
				attendance.ClosingDate.Value = base.ClosingDate.Value;
				attendance.SrhEmployee.Value = this.ReportGrid.Details.Rows[rowIndex].Key;
				// Reloads only after the dates and the employee are set, so the attendance report
				// runs with this report's range.
				attendance.ReloadReport();
			}
		}
		
		/// <summary>
		/// Returns silently when the grid has no column under the table-string key. When the guid
		/// option is empty, it only shows a message.
		/// </summary>
		private void OpenNormalBond(object sender, EventArgs e)
		{
			if (!this.ReportGrid.Details.Cols.KeyExists(StringTable.StringTable.GetString2(141760)))
			{
				return;
			}
			string guidOption = DatabaseProperties.GetGuidOption(StringTable.StringTable.GetString2(141326));
			if ((Functions.NoText(guidOption) == true))
			{
				Functions.MsgBox(StringTable.StringTable.GetString2(141356));
			}
			else
			{
				// Opens the normal bond card for the stored guid. If the card is an EntryBond,
				// FillEntryGrid on this report is attached to its DataRecordNew event.
				Form bondForm = (Form)DatabaseVoids.RunCommand(ICardType.NormalBonds, guidOption);
				if ((bondForm is Dalratra.Forms.DataEntry.EntryBond))
				{
					((Dalratra.Forms.DataEntry.EntryBond)bondForm).DataRecordNew += new System.EventHandler(this.FillEntryGrid);
				}
			}
		}

		/// <summary>
		/// Before the arguments are added to the query text, each single quote is doubled so the
		/// value stays inside its quoted literal; a null argument stays null and is concatenated as
		/// an empty string.
		/// </summary>
		private string LookupSetting(string string_5, string string_6)
		{
			string safeFirst = (string_5 == null) ? null : string_5.Replace("'", "''");
			string safeSecond = (string_6 == null) ? null : string_6.Replace("'", "''");
			// First lookup uses only the first argument.
			string text = Functions.GetString(StringTable.StringTable.GetString2(144410) + safeFirst + StringTable.StringTable.GetString2(1378), DataAccessingType.Scalar);
			if ((Functions.NoText(text) == true))
			{
				// Runs only while the first result is empty, using both arguments.
				text = Functions.GetString(string.Concat(new string[]{
					StringTable.StringTable.GetString2(492968), safeFirst, StringTable.StringTable.GetString2(493158), safeSecond, StringTable.StringTable.GetString2(1378)}), DataAccessingType.Scalar);
			}
			if ((Functions.NoText(text) == true))
			{
				// Last fallback, using only the second argument.
				text = Functions.GetString(StringTable.StringTable.GetString2(493198) + safeSecond + StringTable.StringTable.GetString2(1378), DataAccessingType.Scalar);
			}
			// Can still be empty when none of the three lookups returns text.
			return text;
		}
	}
}
