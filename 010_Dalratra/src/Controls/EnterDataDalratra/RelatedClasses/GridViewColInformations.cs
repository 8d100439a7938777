/*
 * Shows column statistics in a tip when the mouse rests on a grid column header. Entering a header
 * records its column index and starts a one-second timer. Leaving stops the timer, and a tick
 * stops it before calling ShowColumnInfo, so each hover produces at most one tip. ShowColumnInfo
 * gets the host form and translated labels through the lazily resolved Frm property. It then scans
 * every row of the column and builds a sum, maximum, minimum, average and count, which the form
 * displays next to the header.
 */
using Dalratra.Controls.EnterDataXtra;
using TALNEVAN.EmployeeController;
namespace Dalratra.Controls.EnterDataDalratra.RelatedClasses {
	public class GridViewColInformations {
		private XtrEnterDataGrid grid;
		private System.Windows.Forms.Timer tipTimer;
		/// <summary>
		/// This starts at -1 and is overwritten on every header enter. The timer only starts after
		/// that assignment, so a tick never sees -1.
		/// </summary>
		private int hoveredColIndex;
		/// <summary>
		/// NotSet means the host form has not been looked up yet; True or False caches the result.
		/// </summary>
		private SpBoolean formState;
		private Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra dataEntryForm;
		/// <summary>
		/// These are translated labels for the tip, keyed by their source strings. They are filled
		/// only when a data-entry form is found.
		/// </summary>
		private Dalratra.Classes.TowStringsValueCollection terms;
		public GridViewColInformations(XtrEnterDataGrid Grd) {
			StringTable.StringTable.InitializeStrings();RuntimeBootstrap.ModuleBootstrap.Initialize();hoveredColIndex = -1;
			formState = SpBoolean.NotSet;
			terms = null;
			grid = Grd;
			ThemeOptions2.AddHandler(grid, new TenTec.Windows.iGridLib.iGColHdrMouseEnterLeaveEventHandler(Grid_ColHdrMouseEnter), ThemeOptions2.ColHdrMouseEnter);
			ThemeOptions2.AddHandler(grid, new TenTec.Windows.iGridLib.iGColHdrMouseEnterLeaveEventHandler(Grid_ColHdrMouseLeave), ThemeOptions2.ColHdrMouseLeave);
			tipTimer = new System.Windows.Forms.Timer();
			// The interval is 1000 ms: the delay between entering a header and showing the tip.
			SlotHolderBB.Apply(tipTimer, 1000, SlotHolderBB.Interval);
			SlotHolderAM.AttachHandler(tipTimer, new System.EventHandler(TipTimer_Tick), SlotHolderAM.Tick);
		}
		private void TipTimer_Tick(object sender, System.EventArgs e) {
			// The timer is stopped first so the tip for this hover is shown only once.
			ActionInvoker.Apply(tipTimer, ActionInvoker.StopAction);ShowColumnInfo(hoveredColIndex);
		}
		private void Grid_ColHdrMouseLeave(object sender, TenTec.Windows.iGridLib.iGColHdrMouseEnterLeaveEventArgs e) {
			ActionInvoker.Apply(tipTimer, ActionInvoker.StopAction);
		}
		private void Grid_ColHdrMouseEnter(object sender, TenTec.Windows.iGridLib.iGColHdrMouseEnterLeaveEventArgs e) {
			hoveredColIndex = e.ColIndex;ActionInvoker.Apply(tipTimer, ActionInvoker.StartAction);
		}
		private Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra Frm {
			get {
				// The form is looked up on the first access only. If the grid is not on a
				// FormDataEntryDalratra, formState becomes False, the property keeps returning
				// null, and the lookup is never retried.
				if (formState == SpBoolean.NotSet) {
					System.Windows.Forms.Form form = SlotHolder01.Get(grid, SlotHolder01.FindForm);
					if (form is Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra) {
						formState = SpBoolean.True;dataEntryForm = (Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)form;
						terms = new Dalratra.Classes.TowStringsValueCollection();
						terms[StringTable.StringTable.GetString2(12134)] = Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(12134));terms[StringTable.StringTable.GetString2(867014)] = Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(867014));terms[StringTable.StringTable.GetString2(939716)] = Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(939716));terms[StringTable.StringTable.GetString2(12098)] = Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(12098));terms[StringTable.StringTable.GetString2(12018)] = Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(12018));
					} else formState = SpBoolean.False;
				}
				return dataEntryForm;
			}
		}
		private void ShowColumnInfo(int colIndex) {
			// Returning here also guards every later use of terms, which is filled in the same
			// branch that sets the form.
			if (Frm == null) return;
			// Only columns whose Tag holds an XtrColInformations get a tip.
			if (!(SlotHolderA.ReadCurrent(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.ColsProperty), colIndex, CalendarView.Item), SlotHolderA.Tag) is XtrColInformations)) return;
			XtrColInformations colInfo = (XtrColInformations)SlotHolderA.ReadCurrent(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.ColsProperty), colIndex, CalendarView.Item), SlotHolderA.Tag);
			bool first = true;int count = 0;
			double sum = 0d;
			double max = 0d;
			double min = 0d;
			// NotSet means the column type alone cannot decide whether values are numeric. Any
			// type not listed in the switch stays NotSet, and the first non-empty cell decides it
			// through IsNumber.
			SpBoolean isNumeric = SpBoolean.NotSet;
			SpBoolean isCheckBox = SpBoolean.False;
			switch (colInfo.ColType) {
				case XtrColType.Number:
				case XtrColType.NumberView:
				case XtrColType.SearchNumber:{
					isNumeric = SpBoolean.True;break;
				}
				case XtrColType.CheckBox:{
					isCheckBox = SpBoolean.True;isNumeric = SpBoolean.False;break;
				}
				case XtrColType.Text:
				case XtrColType.SearshData:
				case XtrColType.ItemUnit:
				case XtrColType.Date:
				case XtrColType.MultiChoices:
				case XtrColType.SearchOnly:
				case XtrColType.Script:
				case XtrColType.Como:
				case XtrColType.Image:
				case XtrColType.TimeAndDate:
				case XtrColType.DateView:
				case XtrColType.TowValues:
				case XtrColType.Color:
				case XtrColType.TimeOnly:{
					isNumeric = SpBoolean.False;break;
				}
			}
			double number = 0d;
			object value = null;int row = 0;
			// Rows whose cell text is empty are skipped entirely, so they affect neither the
			// statistics nor the count.
			for (; row < LambdaTwoStateHolder.GetCount(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty); row++) {
				if (!Dalratra.Classes.Functions.NoText(SlotHolderA.ReadCurrent(SupplierOptions.CellAt(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, colIndex, SupplierOptions.ItemProperty), SlotHolderA.Text2))) {
					value = grid[colIndex, row];
					if (isNumeric == SpBoolean.NotSet) {
						isNumeric = Dalratra.Classes.Functions.IsNumber(value) ? SpBoolean.True : SpBoolean.False;
					}
					if (isNumeric == SpBoolean.True) {
						try {
							number = Dalratra.Classes.Functions.CNumber(value);
						}catch {
							isNumeric = SpBoolean.False;
						}
						sum += number;
						// The first flag seeds both max and min from the first numeric value, so
						// an all-negative column does not report 0 as its maximum.
						if (number > max || first) max = number;
						if (number < min || first) {
							min = number;first = false;
						}
						// Only non-zero numbers are counted, while zeros still pass through sum,
						// max and min. For values 4, 0 and 8, sum is 12, max is 8, min is 0 and
						// count is 2.
						if (!(number == 0d)) count++;
					} else {
						// Checkbox columns count only the values that pass the checker; every
						// other non-numeric column counts each non-empty cell.
						if (isCheckBox == SpBoolean.True) {
							if (SharedStateO.Test(value, SharedStateO.Checker)) count++;
						} else count++;
					}
				}
			}
			string text = "";
			string format;
			string[] parts;
			double average;
			if (isNumeric == SpBoolean.True) {
				// The format comes from Functions.IsEmpty applied to the column's StringParametr2
				// and the database ValuesFormat.
				format = Dalratra.Classes.Functions.IsEmpty(colInfo.StringParametr2, DatabaseProperties.ValuesFormat);
				parts = new string[16];
				parts[0] = terms[StringTable.StringTable.GetString2(12134)];parts[1] = StringTable.StringTable.GetString2(1402);parts[2] = NumberFormatter2.Format(ref sum, format, NumberFormatter2.Formatter);parts[3] = StringTable.StringTable.GetString2(939734);parts[4] = terms[StringTable.StringTable.GetString2(867014)];parts[5] = StringTable.StringTable.GetString2(1402);parts[6] = NumberFormatter2.Format(ref max, format, NumberFormatter2.Formatter);parts[7] = StringTable.StringTable.GetString2(939782);parts[8] = terms[StringTable.StringTable.GetString2(939716)];parts[9] = StringTable.StringTable.GetString2(1402);parts[10] = NumberFormatter2.Format(ref min, format, NumberFormatter2.Formatter);parts[11] = StringTable.StringTable.GetString2(939782);parts[12] = terms[StringTable.StringTable.GetString2(12098)];parts[13] = StringTable.StringTable.GetString2(1402);
				// The average divides by the non-zero count, so in the 4, 0, 8 example it is
				// Ratio(12, 2).
				average = Dalratra.Classes.Functions.Ratio(sum, count);
				parts[14] = NumberFormatter2.Format(ref average, format, NumberFormatter2.Formatter);parts[15] = StringTable.StringTable.GetString2(939782);
				text = PrinterSetup.Join(parts, PrinterSetup.Concat);
			}
			// The count line is added for every column type; the numeric block before it stays
			// empty when the column is not numeric.
			parts = new string[5];
			parts[0] = text;parts[1] = terms[StringTable.StringTable.GetString2(12018)];parts[2] = StringTable.StringTable.GetString2(1402);parts[3] = FileScanner.Reference(ref count, FileScanner.ToStringCall);parts[4] = StringTable.StringTable.GetString2(8254);
			text = PrinterSetup.Join(parts, PrinterSetup.Concat);
			// The tip is anchored at the column's Left position, with the grid's default row
			// height as the vertical coordinate.
			Frm.ShowTip(grid, new System.Nullable<System.Drawing.Point>(new System.Drawing.Point(InstanceHolder04.Read(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.ColsProperty), colIndex, CalendarView.Item), InstanceHolder04.Left), GatewayHolder.Read(ZipArchive.Read(grid, ZipArchive.DefaultRow), GatewayHolder.Height))), text);
		}
	}
}
