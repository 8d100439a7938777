/*
 * Lets the user pair rows of a left grid (SetCourceGrid) with rows of a right result grid
 * (ResultGrid) and then save the pairs. InFillPage fills both grids from read-only readers, and
 * the result query takes an optional date-range condition from InGetCondition. A toolbar button or
 * a double click copies the current result row's key and label into the selected left-grid rows.
 * Accept then runs one command per assigned row and closes the form. InFillPage first runs from
 * FormLoaded, and BtBack reruns it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Forms.DataEntry.SP.Education
{
	// تعریف کلاس 
	public class FrmSetCource : Dalratra.Controls.Forms.XtrForm
	{
		#region خصوصیات

		private IContainer components = null;
		private Dalratra.Controls.VSControls.ObdavoSplitContainer splitContainer1;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtAccept;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtCancel;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip XsToolStrip1;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip XsToolStrip2;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripLabel XsLabel4;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripLabel XsLabel3;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton XsBStart;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton XsBEnd;
		/// <summary>
		/// Left grid. Each row's Key comes from the reader, and the String87694 cell's AuxValue
		/// holds the assigned result key that BtAcceptClick saves.
		/// </summary>
		private xGrid SetCourceGrid;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle3;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle2;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle4;
		/// <summary>
		/// Right grid. InSetCource reads the row Key, the PersonalID value and the String87694
		/// AuxValue from here.
		/// </summary>
		private xGrid ResultGrid;
		/// <summary>
		/// When checked, InGetCondition ignores both date pickers. It starts checked, which matches
		/// XsGroupBox1 starting disabled.
		/// </summary>
		private Dalratra.Controls.Ribbon.XtrCheckBox XsCheckState;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox XsGroupBox1;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate XsEndDate;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate XsStartDate;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtBack;

		#endregion خصوصیات

		#region ایجاد کنندهی کلاس

		/// <summary>برای آغاز هر کلاس یک سازنده وجود دارد</summary>
		public FrmSetCource()
		{
			// Must run first because it creates the controls whose images are set below.
			InitializeComponent();

			// تنظیم تصویر دکمه های فرم
			BtCancel.Image = Dalratra.Classes.ProgramResource.BtCancel;
			BtAccept.Image = Dalratra.Classes.ProgramResource.BtAccept;
			XsBEnd.Image = Dalratra.Classes.ProgramResource.ArEndB;
			XsBStart.Image = Dalratra.Classes.ProgramResource.ArBeginB;

		} //برای آغاز هر کلاس یک سازنده وجود دارد

		#endregion ایجاد کنندهی کلاس

		#region شروع فرم

		// پس از بارگذاری فرم
		private void InShown(object sender, System.EventArgs e)
		{
			// جهت نوار ابزار جدول دوره ها مخالف جهت فرم تنظیم می شود
			if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
				XsToolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			else XsToolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

			// اضافه کردن عنوان برای ستون های جدول دوره ها
			this.SetCourceGrid.Cols.Add("FirstItemID", Translator.Term("FirstItemID"), 150);
			// InFillPage, InSetCource and BtAcceptClick address cells by these keys, so the
			// columns must exist before InFillPage runs at the end of this method.
			this.SetCourceGrid.Cols.Add("String87694", Translator.Term("LastItemID"), 150);
			this.SetCourceGrid.Cols.Add("String1618970", Translator.Term("Number"), 150);
			// The command acts on the current cell's value but does not reload the grid; BtBack
			// reloads it through InFillPage.
			SetCourceGrid.AddMenuItem("String1618986", Translator.Term("Delete")).Click += new EventHandler(this.DellSetCource);

			//--//
			this.ResultGrid.Cols.Add("PersonalID", Translator.Term("PersonalID"), 100);
			this.ResultGrid.Cols.Add("String87694", Translator.Term("String87694"), 150);
			this.ResultGrid.Cols.Add("String1619004", Translator.Term("Family"), 100);
			this.ResultGrid.Cols.Add("StationFamilyID", Translator.Term("StationFamilyID"), 100);
			this.ResultGrid.Cols.Add("String325182", Translator.Term("Char117932"));
			this.ResultGrid.Cols.Add("String86222", Translator.Term("Char118146"));
			this.ResultGrid.Cols.Add("String749544", Translator.Term("String301268"));
			// ستون های انتخابی
			this.ResultGrid.Cols.Add("String1215460", Translator.Term("String146740"), 100).CellStyle.Type = iGCellType.Check;
			this.ResultGrid.Cols.Add("String1215492", Translator.Term("String146782"), 100).CellStyle.Type = iGCellType.Check;
			this.ResultGrid.Cols.Add("String1069662", Translator.Term("String146820"), 100).CellStyle.Type = iGCellType.Check;
			this.ResultGrid.Cols.Add("String1215524", Translator.Term("String146858"), 100).CellStyle.Type = iGCellType.Check;
			this.ResultGrid.Cols.Add("String1215556", Translator.Term("String146898"), 100).CellStyle.Type = iGCellType.Check;
			this.ResultGrid.Cols.Add("String1215588", Translator.Term("String146942"), 100).CellStyle.Type = iGCellType.Check;
			this.ResultGrid.Cols.Add("String1215620", Translator.Term("String146984"), 100).CellStyle.Type = iGCellType.Check;
			this.ResultGrid.AddMenuItem("String1618986", Translator.Term("Delete")).Click += new EventHandler(this.InDecMinGrid);
			// آماده سازی برای جستجو
			InFillPage();
		} // پایان عملیات پس از بارگذاری فرم

		// اجرای فرمان برای سطر جاری جدول نتایج
		private void InDecMinGrid(object sender, EventArgs e)
		{
			// With no current cell there is nothing to act on.
			if (ResultGrid.CurCell == null)
				return;
			// Takes the value of whichever column the current cell is in, not a fixed column. An
			// empty result skips the command.
			string MyBeginAlert = Functions.CString(ResultGrid.CurCell.Value);
			if (MyBeginAlert.Length > 0)
				DatabaseVoids.RunCommand("UpdateAlwaysMinutes", 0, MyBeginAlert, "");
		} // پایان عملیات اجرای فرمان برای سطر جاری جدول نتایج

		// اجرای فرمان برای سطر جاری جدول دوره ها
		private void DellSetCource(object sender, EventArgs e)
		{
			// Same guard and empty-value rule as InDecMinGrid, but for the left grid.
			if (SetCourceGrid.CurCell == null)
				return;
			string MyString = Functions.CString(SetCourceGrid.CurCell.Value);
			if (MyString.Length > 0)
				DatabaseVoids.RunCommand("String795918", 0, MyString, "");
		} // پایان عملیات اجرای فرمان برای سطر جاری جدول دوره ها

		// آماده سازی و نمایش داده های هر دو جدول
		private void InFillPage()
		{
			// Clearing first keeps a reload from BtBack from adding rows to the previous ones.
			SetCourceGrid.Rows.Clear();
			ResultGrid.Rows.Clear();
			TBReader MyReader = Functions.GetTBReader("String1619042", Dalratra.Classes.DataAccessingType.ReadOnly);
			// Rows are created up front and then addressed by CurrentRowIndex, so the reader's
			// index must stay within 0..Count-1.
			SetCourceGrid.Rows.Count = MyReader.Rows.Count;
			iGRow MyRow;
			iGCell MyCell;
			while (MyReader.Read())
			{
				SetCourceGrid.Rows[MyReader.CurrentRowIndex].Key = MyReader.GetString("String6330");
				SetCourceGrid.Cells[MyReader.CurrentRowIndex, "FirstItemID"].Value = MyReader["String145942"];
				SetCourceGrid.Cells[MyReader.CurrentRowIndex, "String87694"].Value = MyReader["String302802"];
				// Starts with the stored key, so a row nobody reassigns is still written back on
				// Accept with its existing value.
				SetCourceGrid.Cells[MyReader.CurrentRowIndex, "String87694"].AuxValue = MyReader["String87710"];
				iGCell MyDateCell = SetCourceGrid.Cells[MyReader.CurrentRowIndex, "String1618970"];
				DateTime MyDate = MyReader.GetDate("String242566");
				// The cell shows formatted text while AuxValue keeps the raw reader value.
				MyDateCell.Value = MyDate.ToString(DatabaseProperties.DateFormat);
				SetCourceGrid.Cells[MyReader.CurrentRowIndex, "String1618970"].AuxValue = MyReader["String242566"];
				SetCourceGrid.Rows[MyReader.CurrentRowIndex].Visible = true;
			}

			// The condition text is appended directly to the query text. An empty condition leaves
			// the query unchanged.
			MyReader = Functions.GetTBReader(string.Concat("String1620170", InGetCondition()), Dalratra.Classes.DataAccessingType.ReadOnly);
			while (MyReader.Read())
			{
				MyRow = ResultGrid.Rows.Add();
				MyRow.Visible = true;
				// سطرهای علامت خورده رنگی می شوند
				if (MyReader.GetBoolean("String1214972"))
					foreach (iGCell MyRowCell in MyRow.Cells)
					{
						// When the reader flag is true, every cell of the row is colored, not just
						// one column.
						MyCell = MyRowCell;
						MyCell.BackColor = System.Drawing.Color.LightGreen;
					}
				MyRow.Key = MyReader.GetString("String6330");
				MyRow.Cells["PersonalID"].Value = MyReader["String19160"];
				// Shows two reader fields joined by a separator, but AuxValue keeps only the
				// second; InSetCource later reads that AuxValue.
				MyRow.Cells["String87694"].Value = string.Concat(MyReader.GetString("String897652"), "String11890", MyReader.GetString("String897672"));
				MyRow.Cells["String87694"].AuxValue = MyReader.GetString("String897672");
				MyRow.Cells["String1619004"].Value = MyReader["String1619004"];
				MyRow.Cells["StationFamilyID"].Value = MyReader["String8452"];
				InSetDateCell(MyRow.Cells["String325182"], MyReader["String325182"], DatabaseProperties.ShortDateFormat);
				InSetDateCell(MyRow.Cells["String86222"], MyReader["String86222"], DatabaseProperties.ShortDateFormat);
				// Uses the same source field as the first date column, only with a different
				// format.
				InSetDateCell(MyRow.Cells["String749544"], MyReader["String325182"], "String829212");
				MyRow.Cells["String1069662"].Value = MyReader["String1069662"];
				MyRow.Cells["String1215524"].Value = MyReader["String1215524"];
				MyRow.Cells["String1215556"].Value = MyReader["String1215556"];
				MyRow.Cells["String1215588"].Value = MyReader["String1215588"];
				MyRow.Cells["String1215620"].Value = MyReader["String1215620"];
				MyRow.Cells["String1215460"].Value = MyReader["String1215460"];
				MyRow.Cells["String1215492"].Value = MyReader["String1215492"];
			}
		} // پایان عملیات آماده سازی و نمایش داده های هر دو جدول

		// نمایش تاریخ در خانه جدول با قالب داده شده
		private void InSetDateCell(iGCell XCell, object XValue, string XFormat)
		{
			// A date whose OLE value is 5 or less counts as empty and leaves the cell untouched.
			// For example, DateTime.MinValue gives 0 and is skipped.
			DateTime MyDate = Functions.CDate(XValue);
			if (MyDate.ToOADate() > 5d)
			{
				iGCell MyCell = XCell;
				// Only the displayed text is converted to local time; AuxValue keeps the
				// unconverted date.
				DateTime MyLocalDate = MyDate.ToLocalTime();
				MyCell.Value = MyLocalDate.ToString(XFormat);
				XCell.AuxValue = MyDate;
			}
		} // پایان عملیات نمایش تاریخ در خانه جدول

		// ساخت شرط جستجو بر اساس بازه تاریخ
		private string InGetCondition()
		{
			// When the box is checked, this fixed text is returned as is and the pickers are not
			// read.
			string MyCondition = "String1621078";
			if (!XsCheckState.Checked)
			{
				MyCondition = "";
				int MyDay;
				// A value of 1 or less means no bound on that side. If neither side is set, the
				// result is an empty string; if only the end is set, the result is the end
				// fragment alone.
				if (XsStartDate.DateValue > 1d)
				{
					string MyStart = "String1621142";
					// The cast drops the time of day and one day is subtracted, while the end adds
					// one. For example, start and end both 42318.75 give 42317 and 42319, a range
					// around that one day.
					MyDay = (int)XsStartDate.DateValue - 1;
					MyCondition = string.Concat(MyStart, MyDay.ToString());
				}
				if (XsEndDate.DateValue > 1d)
				{
					string MyPrior = MyCondition;
					string MyEnd = "String1213778";
					MyDay = (int)XsEndDate.DateValue + 1;
					MyCondition = string.Concat(MyPrior, MyEnd, MyDay.ToString());
				}
			}
			return MyCondition;
		} // پایان عملیات ساخت شرط جستجو

		// فعال یا غیر فعال کردن بازه تاریخ
		private void InCheckState(object sender, EventArgs e)
		{
			// Only toggles the pickers; new results need BtBack to reload.
			XsGroupBox1.Enabled = !XsCheckState.Checked;
		} // پایان عملیات فعال یا غیر فعال کردن بازه تاریخ

		// بارگذاری دوباره جدول ها
		private void InPageSettingReset(object sender, EventArgs e)
		{
			InFillPage();
		} // پایان عملیات بارگذاری دوباره جدول ها

		private void InSplitterMoved(object sender, SplitterEventArgs e)
		{
			InResizeLabels();
		}

		// تنظیم پهنای برچسب های نوار ابزار
		private void InResizeLabels()
		{
			// The 35 pixels leave room for the 32-pixel button on the same strip. For example, a
			// 388-wide panel gives a 353-wide label.
			XsLabel4.Width = splitContainer1.Panel1.Width - 35;
			XsLabel3.Width = splitContainer1.Panel2.Width - 35;
		} // پایان عملیات تنظیم پهنای برچسب ها

		private void InFormResize(object sender, EventArgs e)
		{
			InResizeLabels();
		}

		private void InBEndClick(object sender, EventArgs e)
		{
			// Both toolbar buttons and both double-click handlers run the same assignment.
			InInsertCource();
		}

		private void InBStartClick(object sender, EventArgs e)
		{
			InInsertCource();
		}

		// افزودن دوره انتخاب شده به سطرهای انتخاب شده
		private void InInsertCource()
		{
			// -1 marks "no row". Either side still at -1 cancels the assignment.
			int MyCourceRow = -1;
			int MyResultRow = -1;
			if (ResultGrid.CurCell != null)
				MyResultRow = ResultGrid.CurCell.RowIndex;
			// With several cells selected, every selected cell's row gets the same result row.
			// Several cells in one row just rewrite the same values.
			if (SetCourceGrid.SelectedCells.Count > 1)
			{
				if (MyResultRow < 0)
					return;
				foreach (iGCell MyCell in SetCourceGrid.SelectedCells)
					InSetCource(MyCell.RowIndex, MyResultRow);
			}
			else
			{
				if (SetCourceGrid.CurCell != null)
					MyCourceRow = SetCourceGrid.CurCell.RowIndex;
				if (MyCourceRow < 0 || MyResultRow < 0)
					return;
				InSetCource(MyCourceRow, MyResultRow);
			}
		} // پایان عملیات افزودن دوره

		// ثبت دوره در سطر جدول دوره ها
		private void InSetCource(int XCourceRow, int XResultRow)
		{
			// AuxValue is what BtAcceptClick saves. The visible text joins PersonalID, a separator
			// and the result row's String87694 AuxValue.
			SetCourceGrid.Cells[XCourceRow, "String87694"].AuxValue = ResultGrid.Rows[XResultRow].Key;
			SetCourceGrid.Cells[XCourceRow, "String87694"].Value = string.Concat(Functions.CString(ResultGrid.Cells[XResultRow, "PersonalID"].Value), "String11890", Functions.CString(ResultGrid.Cells[XResultRow, "String87694"].AuxValue));
		} // پایان عملیات ثبت دوره در سطر

		private void InSetCourceGridDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
		{
			InInsertCource();
		}

		private void InResultGridDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
		{
			InInsertCource();
		}

		// تمامی داده ها قبول شوند
		private void BtAcceptClick(object sender, System.EventArgs e)
		{
			// Rows whose AuxValue is empty by NoText are skipped, and each other row runs its own
			// command. Single quotes are doubled before the values go into the command text. The
			// form closes whether or not any command ran.
			for (int MyRow = 0; MyRow < SetCourceGrid.Rows.Count; MyRow++)
				if (!Functions.NoText(SetCourceGrid.Cells[MyRow, "String87694"].AuxValue))
					Functions.ExcuteThis(string.Concat(new string[] { "String1621186", Functions.CString(SetCourceGrid.Cells[MyRow, "String87694"].AuxValue).Replace("'", "''"), "String1621260", Functions.CString(SetCourceGrid.Rows[MyRow].Key).Replace("'", "''"), "String1378" }));
			Close();
		} // پایان عملیات تمامی داده ها قبول شوند

		#endregion شروع فرم

		// تخریب برنامه در پی خروج از آنها به منظور جمع آوری حافظه اشغال شده 
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when it is non-null and disposing is true; the base
			// class handles the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and wires the controls. FormLoaded runs InShown, BtBack reruns InFillPage, and
		/// XsCheckState's change toggles XsGroupBox1.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetCource));
			this.splitContainer1 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
			this.SetCourceGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
			this.iGCellStyle3 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGColHdrStyle2 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGCellStyle4 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.XsToolStrip1 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip();
			this.XsBEnd = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.XsLabel4 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripLabel();
			this.ResultGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
			this.XsToolStrip2 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip();
			this.XsBStart = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.XsLabel3 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripLabel();
			this.BtAccept = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.BtCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.XsCheckState = new Dalratra.Controls.Ribbon.XtrCheckBox();
			this.XsGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			this.XsEndDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
			this.XsStartDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
			this.BtBack = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SetCourceGrid)).BeginInit();
			this.XsToolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ResultGrid)).BeginInit();
			this.XsToolStrip2.SuspendLayout();
			this.XsGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Location = new System.Drawing.Point(4, 49);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.SetCourceGrid);
			this.splitContainer1.Panel1.Controls.Add(this.XsToolStrip1);
			this.splitContainer1.Panel1Word = "";
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.ResultGrid);
			this.splitContainer1.Panel2.Controls.Add(this.XsToolStrip2);
			this.splitContainer1.Panel2Word = "";
			this.splitContainer1.Size = new System.Drawing.Size(776, 365);
			this.splitContainer1.SplitterDistance = 388;
			this.splitContainer1.TabIndex = 1;
			this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.InSplitterMoved);
			// 
			// SetCourceGrid
			// 
			this.SetCourceGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.System;
			this.SetCourceGrid.DefaultCol.CellStyle = this.iGCellStyle3;
			this.SetCourceGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle2;
			this.SetCourceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SetCourceGrid.ForeColor = System.Drawing.SystemColors.WindowText;
			this.SetCourceGrid.Header.Height = 20;
			this.SetCourceGrid.Location = new System.Drawing.Point(0, 26);
			this.SetCourceGrid.Name = "SetCourceGrid";
			this.SetCourceGrid.RowTextCol.CellStyle = this.iGCellStyle4;
			this.SetCourceGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.SetCourceGrid.Size = new System.Drawing.Size(388, 339);
			this.SetCourceGrid.TabIndex = 1;
			this.SetCourceGrid.TreeCol = null;
			this.SetCourceGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.SetCourceGrid.UseProgramStyle = true;
			this.SetCourceGrid.WindowKey = "";
			this.SetCourceGrid.Word = "";
			this.SetCourceGrid.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.InSetCourceGridDoubleClick);
			// 
			// XsToolStrip1
			// 
			this.XsToolStrip1.AutoPrepareSystemMode = true;
			this.XsToolStrip1.CausesValidation = false;
			this.XsToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.XsToolStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
			this.XsToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.XsBEnd,
			this.XsLabel4});
			this.XsToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.XsToolStrip1.Name = "XsToolStrip1";
			this.XsToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.XsToolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.XsToolStrip1.Size = new System.Drawing.Size(388, 26);
			this.XsToolStrip1.TabIndex = 0;
			this.XsToolStrip1.Text = "xToolStrip1";
			// 
			// XsBEnd
			// 
			this.XsBEnd.AutoToolTip = false;
			this.XsBEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.XsBEnd.Image = ((System.Drawing.Image)(resources.GetObject("XsBEnd.Image")));
			this.XsBEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.XsBEnd.MyCommand = Dalratra.Classes.FormCommand.None;
			this.XsBEnd.Name = "XsBEnd";
			this.XsBEnd.Size = new System.Drawing.Size(32, 24);
			this.XsBEnd.Text = "xToolStripButton1";
			this.XsBEnd.Word = "xToolStripButton1";
			this.XsBEnd.Click += new System.EventHandler(this.InBEndClick);
			// 
			// XsLabel4
			// 
			this.XsLabel4.AutoToolTip = false;
			this.XsLabel4.Name = "XsLabel4";
			this.XsLabel4.Size = new System.Drawing.Size(320, 32);
			this.XsLabel4.Text = "XsLabel4";
			this.XsLabel4.Word = "XsLabel4";
			// 
			// ResultGrid
			// 
			this.ResultGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.System;
			this.ResultGrid.DefaultCol.CellStyle = this.iGCellStyle3;
			this.ResultGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle2;
			this.ResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ResultGrid.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ResultGrid.Header.Height = 20;
			this.ResultGrid.Location = new System.Drawing.Point(0, 26);
			this.ResultGrid.Name = "ResultGrid";
			this.ResultGrid.RowTextCol.CellStyle = this.iGCellStyle4;
			this.ResultGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.ResultGrid.Size = new System.Drawing.Size(384, 339);
			this.ResultGrid.TabIndex = 2;
			this.ResultGrid.TreeCol = null;
			this.ResultGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.ResultGrid.UseProgramStyle = true;
			this.ResultGrid.WindowKey = "";
			this.ResultGrid.Word = "";
			this.ResultGrid.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.InResultGridDoubleClick);
			// 
			// XsToolStrip2
			// 
			this.XsToolStrip2.AutoPrepareSystemMode = true;
			this.XsToolStrip2.CausesValidation = false;
			this.XsToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.XsToolStrip2.ImageScalingSize = new System.Drawing.Size(28, 28);
			this.XsToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.XsBStart,
			this.XsLabel3});
			this.XsToolStrip2.Location = new System.Drawing.Point(0, 0);
			this.XsToolStrip2.Name = "XsToolStrip2";
			this.XsToolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.XsToolStrip2.Size = new System.Drawing.Size(384, 26);
			this.XsToolStrip2.TabIndex = 1;
			this.XsToolStrip2.Text = "xToolStrip1";
			// 
			// XsBStart
			// 
			this.XsBStart.AutoToolTip = false;
			this.XsBStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.XsBStart.Image = ((System.Drawing.Image)(resources.GetObject("XsBStart.Image")));
			this.XsBStart.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.XsBStart.MyCommand = Dalratra.Classes.FormCommand.None;
			this.XsBStart.Name = "XsBStart";
			this.XsBStart.Size = new System.Drawing.Size(32, 24);
			this.XsBStart.Text = "xToolStripButton1";
			this.XsBStart.Word = "xToolStripButton1";
			this.XsBStart.Click += new System.EventHandler(this.InBStartClick);
			// 
			// XsLabel3
			// 
			this.XsLabel3.AutoToolTip = false;
			this.XsLabel3.Name = "XsLabel3";
			this.XsLabel3.Size = new System.Drawing.Size(320, 32);
			this.XsLabel3.Text = "XsLabel3";
			this.XsLabel3.Word = "XsLabel3";
			// 
			// BtAccept
			// 
			this.BtAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BtAccept.Id = "String1621516";
			this.BtAccept.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtAccept.Location = new System.Drawing.Point(668, 423);
			this.BtAccept.MyCommand = Dalratra.Classes.FormCommand.None;
			this.BtAccept.Name = "BtAccept";
			this.BtAccept.Size = new System.Drawing.Size(107, 30);
			this.BtAccept.TabIndex = 8;
			this.BtAccept.Text = "Accept";
			this.BtAccept.Word = "Accept";
			this.BtAccept.Click += new System.EventHandler(this.BtAcceptClick);
			// 
			// BtCancel
			// 
			this.BtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtCancel.Id = "String1621592";
			this.BtCancel.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtCancel.Location = new System.Drawing.Point(552, 423);
			this.BtCancel.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
			this.BtCancel.Name = "BtCancel";
			this.BtCancel.Size = new System.Drawing.Size(107, 30);
			this.BtCancel.TabIndex = 9;
			this.BtCancel.Text = "Close";
			this.BtCancel.Word = "Close";
			// 
			// XsCheckState
			// 
			this.XsCheckState.Checked = true;
			this.XsCheckState.CheckState = System.Windows.Forms.CheckState.Checked;
			this.XsCheckState.Id = "String1621668";
			this.XsCheckState.Location = new System.Drawing.Point(7, 18);
			this.XsCheckState.Name = "XsCheckState";
			this.XsCheckState.Size = new System.Drawing.Size(120, 23);
			this.XsCheckState.TabIndex = 10;
			this.XsCheckState.Text = "XsCheckState";
			this.XsCheckState.Word = "XsCheckState";
			this.XsCheckState.CheckedChanged += new System.EventHandler(this.InCheckState);
			// 
			// XsGroupBox1
			// 
			this.XsGroupBox1.BackColor = System.Drawing.Color.Transparent;
			this.XsGroupBox1.Controls.Add(this.XsEndDate);
			this.XsGroupBox1.Controls.Add(this.XsStartDate);
			this.XsGroupBox1.Enabled = false;
			this.XsGroupBox1.Location = new System.Drawing.Point(130, 4);
			this.XsGroupBox1.Name = "XsGroupBox1";
			this.XsGroupBox1.RelatedControl = null;
			this.XsGroupBox1.ReplasmentLabel = "";
			this.XsGroupBox1.Size = new System.Drawing.Size(407, 44);
			this.XsGroupBox1.TabIndex = 11;
			this.XsGroupBox1.TabStop = false;
			this.XsGroupBox1.Text = "XsGroupBox1";
			this.XsGroupBox1.Word = "XsGroupBox1";
			// 
			// XsEndDate
			// 
			this.XsEndDate.AllowNullValues = true;
			this.XsEndDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
			this.XsEndDate.DateType = IDateType.Miladi;
			this.XsEndDate.DateValue = 42318D;
			this.XsEndDate.DefaultValue = new DateTime(((long)(0)));
			this.XsEndDate.Id = "String1621788";
			this.XsEndDate.LabelText = "Char118146";
			this.XsEndDate.Location = new System.Drawing.Point(212, 16);
			this.XsEndDate.MinimumSize = new System.Drawing.Size(50, 21);
			this.XsEndDate.Name = "XsEndDate";
			this.XsEndDate.OnlyDate = false;
			this.XsEndDate.SaveInField = "";
			this.XsEndDate.Size = new System.Drawing.Size(186, 21);
			this.XsEndDate.TabIndex = 0;
			this.XsEndDate.TextEditorWidth = 81;
			this.XsEndDate.Value = new DateTime(2015, 11, 12, 0, 0, 0, 0);
			this.XsEndDate.ValueEquation = "";
			this.XsEndDate.Word = "Char118146";
			// 
			// XsStartDate
			// 
			this.XsStartDate.AllowNullValues = true;
			this.XsStartDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
			this.XsStartDate.DateType = IDateType.Miladi;
			this.XsStartDate.DateValue = 42318D;
			this.XsStartDate.DefaultValue = new DateTime(((long)(0)));
			this.XsStartDate.Id = "String1621898";
			this.XsStartDate.LabelText = "Char117932";
			this.XsStartDate.Location = new System.Drawing.Point(7, 16);
			this.XsStartDate.MinimumSize = new System.Drawing.Size(50, 21);
			this.XsStartDate.Name = "XsStartDate";
			this.XsStartDate.OnlyDate = false;
			this.XsStartDate.SaveInField = "";
			this.XsStartDate.Size = new System.Drawing.Size(186, 21);
			this.XsStartDate.TabIndex = 0;
			this.XsStartDate.TextEditorWidth = 81;
			this.XsStartDate.Value = new DateTime(2015, 11, 12, 0, 0, 0, 0);
			this.XsStartDate.ValueEquation = "";
			this.XsStartDate.Word = "Char117932";
			// 
			// BtBack
			// 
			this.BtBack.Id = "String1621984";
			this.BtBack.Location = new System.Drawing.Point(544, 18);
			this.BtBack.MyCommand = Dalratra.Classes.FormCommand.None;
			this.BtBack.Name = "BtBack";
			this.BtBack.Size = new System.Drawing.Size(115, 23);
			this.BtBack.TabIndex = 12;
			this.BtBack.Text = "Back";
			this.BtBack.Word = "Back";
			this.BtBack.Click += new System.EventHandler(this.InPageSettingReset);
			// 
			// FrmSetCource
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 462);
			this.Controls.Add(this.BtBack);
			this.Controls.Add(this.XsGroupBox1);
			this.Controls.Add(this.BtAccept);
			this.Controls.Add(this.XsCheckState);
			this.Controls.Add(this.BtCancel);
			this.Controls.Add(this.splitContainer1);
			this.Name = "FrmSetCource";
			this.Text = "FirstItemID";
			this.Word = "FirstItemID";
			this.Resize += new System.EventHandler(this.InFormResize);
			this.FormLoaded += this.InShown;
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SetCourceGrid)).EndInit();
			this.XsToolStrip1.ResumeLayout(false);
			this.XsToolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ResultGrid)).EndInit();
			this.XsToolStrip2.ResumeLayout(false);
			this.XsToolStrip2.PerformLayout();
			this.XsGroupBox1.ResumeLayout(false);
			this.XsGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
	} // تعریف کلاس
}
