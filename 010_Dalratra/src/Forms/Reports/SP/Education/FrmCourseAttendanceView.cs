/*
 * Builds a read-only attendance grid for one course: one row per session record and one checkbox
 * column per date. ShowMe assigns the course code, then ShowReport runs; ShowReport runs again
 * whenever the course field changes. ShowReport reads the course's weekday flags, date range, hall
 * and cost center, and builds the date columns. The dates come from a CourseFilters range when one
 * is present, or else from the course's weekdays. Each cell is then matched against DailyAttend by
 * session number and date. Cells that carry a time are tinted and get a hover tip, which AddTip
 * and iGrid1_CellMouseEnter supply.
 */
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using System.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports.SP.Education
{
    /// <summary>
    /// مشاهده حضور و غیاب ها
    /// </summary>
    public class FrmCourseAttendanceView : XtrCloseForm
    {
        #region بدنه کلاس
        /// <summary>
        /// Weekday flags that ShowReport reloads from the course row and IsCourseDay reads when it
        /// generates column dates. They keep their last values when no course row is found.
        /// </summary>
        bool hasMonday = false;
        bool hasTuesday = false;
        bool hasWednesday = false;
        bool hasThursday = false;
        bool hasFriday = false;
        bool hasSaturday = false;
        bool hasSunday = false;
        /// <summary>
        /// Hover tips keyed by grid row and column. The list stays null until the first AddTip call
        /// creates it and attaches the mouse-enter handler.
        /// </summary>
        List<TowIntAndString> tips = null;

        private System.ComponentModel.IContainer components = null;
        private XtrDataDate DtStartDate;
        public XtrSearchData SrhCostCenter;
        public XtrSearchData SrhCource;
        private XtrEnterDataGrid iGrid1;
        private iGCellStyle iGrid1DefaultCellStyle;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        private iGCellStyle iGrid1RowTextColCellStyle;
        private XtrDataDate DtEndDate;
        public XtrSearchData SrhHall;
        public XtrDataTime TmFTime;

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public FrmCourseAttendanceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// رها سازی منابع مصرفی کلاس
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// نمایش فرم
        /// </summary>
        public void ShowMe(string ForCourse, XtrForm Frm)
        {
            // The value is assigned before the handler is attached, so this assignment is not
            // handled by SrhCource_ValueChanged.
            this.SrhCource.Value = ForCourse;
            this.SrhCource.ValueChanged += SrhCource_ValueChanged;
            ShowMe(Frm);
            ShowReport();
        }

        private void SrhCource_ValueChanged(object c, EventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Takes DayOfWeek plus one, so Sunday (0) becomes 1 and returns hasSunday, and Friday (5)
        /// becomes 6. Any other number, including Saturday's 7, falls to the default and returns
        /// hasSaturday.
        /// </summary>
        bool IsCourseDay(int c)
        {
            switch (c)
            {
                case 1:
                    return hasSunday;
                case 2:
                    return hasMonday;
                case 3:
                    return hasTuesday;
                case 4:
                    return hasWednesday;
                case 5:
                    return hasThursday;
                case 6:
                    return hasFriday;
                default:
                    return hasSaturday;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside the quoted literals of the SQL
        /// strings built below; for example, O'Neil becomes O''Neil.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        void ShowReport()
        {
            // Course codes shorter than five characters leave the grid and fields unchanged.
            if (SrhCource.Value.Length < 5)
                return;

            bool hasFilter = false;

            TBReader courseReader = Functions.GetTBReader("Select * From Courses Where No = '" + SqlText(SrhCource.Value) + "'", DataAccessingType.Fast);
            DateTime startDate = default(DateTime);
            DateTime endDate = default(DateTime);

            if (courseReader.Read())
            {
                SrhHall.Value = courseReader.GetString("Place");
                // Weekday flags are taken from these columns as they stand: Monday from Late,
                // Tuesday from Early, Wednesday from Absent and Thursday from Quit.
                hasMonday = Functions.CBoolean(courseReader.Rows[0]["Late"]);
                hasTuesday = Functions.CBoolean(courseReader.Rows[0]["Early"]);
                hasWednesday = Functions.CBoolean(courseReader.Rows[0]["Absent"]);
                hasThursday = Functions.CBoolean(courseReader.Rows[0]["Quit"]);
                hasFriday = Functions.CBoolean(courseReader.Rows[0]["Friday"]);
                hasSaturday = Functions.CBoolean(courseReader.Rows[0]["Saturday"]);
                hasSunday = Functions.CBoolean(courseReader.Rows[0]["Sunday"]);
                DateTime dateValue;
                dateValue = Convert.ToDateTime(courseReader.Rows[0]["Date"]);
                startDate = dateValue.Date;
                dateValue = Convert.ToDateTime(courseReader.Rows[0]["EndDate"]);
                endDate = dateValue.Date;
                SrhCostCenter.Value = courseReader.GetString("CostCenter");

                DtStartDate.Value = Functions.CDate(courseReader["Date"]).Date;
                DtEndDate.Value = Functions.CDate(courseReader["EndDate"]).Date;
                TmFTime.Value = Functions.CDate(courseReader["Date"]);
            }

            // A CourseFilters row whose first column has text overrides the displayed dates with
            // its first two columns. It also switches the date columns to those found in the
            // attendance data.
            TBReader filterReader = Functions.GetTBReader("Select * From CourseFilters Where Course = '" + SqlText(SrhCource.Value) + "'", DataAccessingType.Fast);
            if (filterReader.Read() &&
                !Functions.NoText(filterReader[0]))
            {
                DtStartDate.Value = Functions.CDate(filterReader[0]);
                DtEndDate.Value = Functions.CDate(filterReader[1]);
                hasFilter = true;
            }

            TBReader dates;
            if (hasFilter)
                dates = Functions.GetTBReader("Select Date FROM DAILYATTEND WHERE CARD = '" + SqlText(SrhCource.Value) + "'  Group BY Date", DataAccessingType.Fast);
            else
            {
                dates = new TBReader();
                dates.Columns.Add("Date", typeof(DateTime));
                dates.Columns.Add("InType", typeof(int));
                DateTime day = startDate;
                // Adding a day makes the range inclusive: from Mon 1st to Wed 3rd, the loop visits
                // the 1st, 2nd and 3rd and keeps those whose weekday flag is set.
                endDate = endDate.AddDays(1);
                while (day < endDate)
                {
                    if (IsCourseDay((int)day.DayOfWeek + 1))
                        dates.Rows.Add(day, (int)day.ToOADate());
                    day = day.AddDays(1);
                }
            }
            // Attendance dates not already among the columns are appended, so sessions held
            // outside the scheduled weekdays still get a column.
            TBReader attendance = Functions.GetTBReader("Select Date From DAILYATTEND WHERE CARD = '" + SqlText(SrhCource.Value) + "'", DataAccessingType.Fast);
            DataView datesView = new DataView(dates.Data);
            while (attendance.Read())
            {
                if (!DateExists(datesView, attendance.GetDate("Date")))
                {
                    if (dates.ColumnExsits("InType"))
                        dates.Rows.Add(attendance["Date"], int.Parse(attendance.GetDate("Date").ToOADate().ToString("0")));
                    else
                        dates.Rows.Add(attendance["Date"]);
                }
            }
            // Appended attendance dates land at the end, so the table is re-sorted into date order
            // before the columns are created.
            SortByDate(dates.Data);

            TBReader sessions = Functions.GetTBReader("Select KindDay1, Description, No, Date,Minute,Second,KindDay2,Inout From DailyAttend Where Card = '" + SqlText(SrhCource.Value) + "' Order By Date,No", DataAccessingType.Fast);

            iGrid1.Rows.Clear();
            iGrid1.Cols.Clear();
            XtrGridTools.SetNumberCol(iGrid1);
            iGrid1.AddTextColumn("گواهینامه");

            iGrid1.FrozenArea.ColCount = 1;
            // One grid row per session record plus a trailing title row, which is the last index
            // and holds per-date descriptions.
            iGrid1.Rows.Count = sessions.Rows.Count + 1;

            int titleRow = iGrid1.Rows.Count - 1;
            iGrid1.Rows[titleRow].Font = new System.Drawing.Font(iGrid1.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            iGrid1.Rows[titleRow].ForeColor = System.Drawing.SystemColors.HotTrack;
            iGrid1.Rows[titleRow].Height = 130;
            iGrid1.Rows[titleRow].TextAlign = iGContentAlignment.MiddleCenter;
            iGrid1.Cells[titleRow, 0].Value = null;

            while (sessions.Read())
            {
                // Rows whose Inout value is 1 are drawn in navy bold italic.
                if (sessions.GetInt("Inout") == 1)
                {
                    iGrid1.Rows[sessions.CurrentRowIndex].ForeColor = System.Drawing.Color.Navy;
                    iGrid1.Rows[sessions.CurrentRowIndex].Font = new System.Drawing.Font(iGrid1.Font.FontFamily, 10f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }
                // The row key stores the session No that the per-cell RowFilter below matches
                // against.
                iGrid1.Rows[sessions.CurrentRowIndex].Key = sessions.GetString("No");
                iGrid1.Cells[sessions.CurrentRowIndex, 1].Value = sessions.GetString("Description");
                iGrid1.Cells[sessions.CurrentRowIndex, 0].Value = sessions.CurrentRowIndex + 1;
            }
            iGrid1.Cells[titleRow, 1].Value = Translator.Term("تاریخ");
            DataTable attendTable = Functions.GetTable("Select Date,KindDay1,KindDay2,No,Time,Description2 From DailyAttend Where Card = '" + SqlText(SrhCource.Value) + "' Order By Date,No", DataAccessingType.Fast);
            DataView attendView = new DataView(attendTable);
            int rowCount = iGrid1.Rows.Count - 1;
            while (dates.Read())
            {
                DataRow attendRow = null;
                DateTime columnDate = dates.GetDate("Date");
                iGCol column = iGrid1.AddBoolean("Date", columnDate.ToString(DatabaseProperties.DateFormat));
                // Columns whose InType is below 2 get red text. Dates from the filtered query have
                // no InType and stay uncolored.
                if (dates.ColumnExsits("InType") && dates.GetInt("InType") < 2)
                    column.CellStyle.ForeColor = System.Drawing.Color.Red;
                column.Width = 23;
                column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                column.ColHdrStyle.FormatFlags = iGStringFormatFlags.DirectionVertical;
                for (int row = 0; row < rowCount; row++)
                {
                    DataView view = attendView;
                    double dateNumber = Functions.GetDateValue(dates.GetDate("Date"));
                    // Filters the attendance rows to this session row and this column's date
                    // value; the first match fills the cell.
                    view.RowFilter = "No = " + iGrid1.Rows[row].Key.ToString() + " and date = " + dateNumber.ToString();
                    if (view.ToTable().Rows.Count > 0)
                    {
                        attendRow = view.ToTable().Rows[0];
                        column.Cells[row].Value = attendRow["KindDay1"];
                        if (!Functions.NoText(attendRow["Time"]))
                        {
                            AddTip(row, column.Index, Functions.CString(attendRow["Time"]));
                            // Cells with a recorded time get a hover tip. The background is the
                            // Info color when KindDay1 is true and LightPink otherwise.
                            column.Cells[row].BackColor = Functions.CBoolean(attendRow["KindDay1"]) ? System.Drawing.SystemColors.Info : System.Drawing.Color.LightPink;
                        }
                    }
                }
                column.Cells[titleRow].Type = iGCellType.Text;
                column.Cells[titleRow].FormatFlags = iGStringFormatFlags.DirectionVertical;
                // attendRow still holds the last match found for this date, so the title cell
                // shows that row's Description2 when it has text.
                if (attendRow != null)
                {
                    if (!Functions.NoText(attendRow["Description2"]))
                        column.Cells[titleRow].Value = attendRow["Description2"];
                }
            }
        }
        /// <summary>
        /// Appends a tip for cell (r, c). The mouse-enter handler is attached only once, when the
        /// list is first created.
        /// </summary>
        void AddTip(int r, int c, string text)
        {
            if (tips == null)
            {
                tips = new System.Collections.Generic.List<TowIntAndString>();
                iGrid1.CellMouseEnter += new iGCellMouseEnterLeaveEventHandler(iGrid1_CellMouseEnter);
            }
            tips.Add(new TowIntAndString(r, c, text));
        }
        /// <summary>
        /// Searches the tips in order, and the first one matching the entered cell is shown at that
        /// cell's top-left corner.
        /// </summary>
        void iGrid1_CellMouseEnter(object c, iGCellMouseEnterLeaveEventArgs e)
        {
            if (tips == null)
                return;
            foreach (TowIntAndString tip in tips)
            {
                if (tip.FirstNumber == e.RowIndex && tip.SecondNumber == e.ColIndex)
                {
                    XtrEnterDataGrid grid = iGrid1;
                    System.Drawing.Rectangle bounds = iGrid1.Cells[e.RowIndex, e.ColIndex].Bounds;
                    var left = bounds.Left;
                    ShowTip(grid, new System.Drawing.Point(left, bounds.Top), tip.Text);
                    return;
                }
            }
        }

        /// <summary>
        /// With an InType column, the view is filtered to the rounded OLE Automation day number of
        /// the date. The result is true when any row passes the view's current filter.
        /// </summary>
        bool DateExists(DataView view, DateTime date)
        {
            if (view.Table.Columns.IndexOf("InType") >= 0)
                view.RowFilter = "InType = " + date.ToOADate().ToString("0");
            return view.ToTable().Rows.Count > 0;
        }
        #endregion
        /// <summary>
        /// Exchange sort: each position i is compared with every later row, and an earlier date is
        /// swapped in. For example, [3rd, 1st, 2nd] becomes [1st, 3rd, 2nd] at i=0 and [1st, 2nd,
        /// 3rd] at i=1.
        /// </summary>
        void SortByDate(DataTable table)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = i; j < table.Rows.Count; j++)
                {
                    var date = Functions.CDate(table.Rows[j][0]);
                    var laterValue = date.ToOADate();
                    date = Functions.CDate(table.Rows[i][0]);
                    if (laterValue < date.ToOADate())
                    {
                        // The spare row is never added to the table and only buffers the values.
                        // At most the first two columns are swapped, which covers Date and InType.
                        var temp = table.NewRow();
                        for (int k = 0; k < Math.Min(2, table.Columns.Count); k++)
                        {
                            temp[k] = table.Rows[j][k];
                            table.Rows[j][k] = table.Rows[i][k];
                            table.Rows[i][k] = temp[k];
                        }
                    }
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the input controls and the grid. The date, hall and cost-center fields are
        /// read-only and are filled by ShowReport.
        /// </summary>
        private void InitializeComponent()
        {
            this.DtStartDate = new XtrDataDate();
            this.SrhCostCenter = new XtrSearchData();
            this.SrhCource = new XtrSearchData();
            this.iGrid1 = new XtrEnterDataGrid();
            this.iGrid1DefaultCellStyle = new iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new iGCellStyle(true);
            this.DtEndDate = new XtrDataDate();
            this.SrhHall = new XtrSearchData();
            this.TmFTime = new XtrDataTime();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(529, 352);
            // 
            // DtStartDate
            // 
            this.DtStartDate.AllowNullValues = false;
            this.DtStartDate.DateFormat = DateFormats.MinusShort;
            this.DtStartDate.DateType = IDateType.Miladi;
            this.DtStartDate.DateValue = 43957D;
            this.DtStartDate.DefaultValue = new System.DateTime(((long)(0)));
            this.DtStartDate.FieldGuid = "";
            this.DtStartDate.KeyboardLanguage = "";
            this.DtStartDate.LabelText = "";
            this.DtStartDate.Location = new System.Drawing.Point(359, 9);
            this.DtStartDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.DtStartDate.Name = "DtStartDate";
            this.DtStartDate.OnlyDate = false;
            this.DtStartDate.ReadOnly = true;
            this.DtStartDate.SaveInField = "";
            this.DtStartDate.Size = new System.Drawing.Size(234, 21);
            this.DtStartDate.TabIndex = 11;
            this.DtStartDate.Text = "";
            this.DtStartDate.TextLeft = 228;
            this.DtStartDate.Value = new System.DateTime(2020, 5, 8, 0, 0, 0, 0);
            this.DtStartDate.ValueEquation = "";
            this.DtStartDate.Word = "";
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.ClearOnNew = true;
            this.SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCostCenter.DefaultValue = "";
            this.SrhCostCenter.FieldGuid = "";
            this.SrhCostCenter.IsNeeded = false;
            this.SrhCostCenter.IsUnique = false;
            this.SrhCostCenter.KeyboardLanguage = "";
            this.SrhCostCenter.LabelText = "";
            this.SrhCostCenter.Location = new System.Drawing.Point(10, 40);
            this.SrhCostCenter.MaxLength = 256;
            this.SrhCostCenter.Name = "SrhCostCenter";
            this.SrhCostCenter.ReadOnly = true;
            this.SrhCostCenter.RelatedLabel = null;
            this.SrhCostCenter.SaveInField = "";
            this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SrhCostCenter.SearchCondition = "";
            this.SrhCostCenter.Size = new System.Drawing.Size(284, 21);
            this.SrhCostCenter.TabIndex = 10;
            this.SrhCostCenter.Text = "";
            this.SrhCostCenter.TextLeft = 215;
            this.SrhCostCenter.Value = "";
            this.SrhCostCenter.ValueEquation = "";
            this.SrhCostCenter.Word = "";
            // 
            // SrhCource
            // 
            this.SrhCource.ClearOnNew = true;
            this.SrhCource.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCource.DefaultValue = "";
            this.SrhCource.FieldGuid = "";
            this.SrhCource.IsNeeded = false;
            this.SrhCource.IsUnique = false;
            this.SrhCource.KeyboardLanguage = "";
            this.SrhCource.LabelText = "";
            this.SrhCource.Location = new System.Drawing.Point(10, 9);
            this.SrhCource.MaxLength = 256;
            this.SrhCource.Name = "SrhCource";
            this.SrhCource.RelatedLabel = null;
            this.SrhCource.SaveInField = "";
            this.SrhCource.SearchAutoType = ICardType.ArchiveCostCards;
            this.SrhCource.SearchCondition = "";
            this.SrhCource.Size = new System.Drawing.Size(284, 21);
            this.SrhCource.TabIndex = 12;
            this.SrhCource.Text = "";
            this.SrhCource.TextLeft = 215;
            this.SrhCource.Value = "";
            this.SrhCource.ValueEquation = "";
            this.SrhCource.Word = "";
            // 
            // iGrid1
            // 
            this.iGrid1.AfectRowSaveEvent = false;
            this.iGrid1.AllowAddRows = false;
            this.iGrid1.AllowDeleteRows = true;
            this.iGrid1.AllowUserToSortData = true;
            this.iGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iGrid1.AutoLoadData = true;
            this.iGrid1.AutoSaveData = true;
            this.iGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.iGrid1.BorderStyle = iGBorderStyle.Sunken;
            this.iGrid1.ClearOnNew = true;
            this.iGrid1.CurrencyField = "";
            this.iGrid1.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.iGrid1.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.iGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.iGrid1.Header.Height = 19;
            this.iGrid1.IsNeeded = true;
            this.iGrid1.Location = new System.Drawing.Point(10, 101);
            this.iGrid1.MainField = "";
            this.iGrid1.MinRowsCount = 0;
            this.iGrid1.Name = "iGrid1";
            this.iGrid1.NeedToSetChange = true;
            this.iGrid1.PasteEnabled = false;
            this.iGrid1.PrintEnabled = false;
            this.iGrid1.ReadOnly = true;
            this.iGrid1.RecordGuideField = "";
            this.iGrid1.RowTextCol.CellStyle = this.iGrid1RowTextColCellStyle;
            this.iGrid1.SaveinTable = "";
            this.iGrid1.SelectionMode = iGSelectionMode.MultiExtended;
            this.iGrid1.ShowControlsInAllCells = false;
            this.iGrid1.ShowNumbers = true;
            this.iGrid1.Size = new System.Drawing.Size(626, 236);
            this.iGrid1.TabIndex = 13;
            this.iGrid1.TreeCol = null;
            this.iGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.iGrid1.UseProgramStyle = true;
            this.iGrid1.WindowKey = "";
            this.iGrid1.Word = "";
            // 
            // DtEndDate
            // 
            this.DtEndDate.AllowNullValues = false;
            this.DtEndDate.DateFormat = DateFormats.MinusShort;
            this.DtEndDate.DateType = IDateType.Miladi;
            this.DtEndDate.DateValue = 43957D;
            this.DtEndDate.DefaultValue = new System.DateTime(((long)(0)));
            this.DtEndDate.FieldGuid = "";
            this.DtEndDate.KeyboardLanguage = "";
            this.DtEndDate.LabelText = "";
            this.DtEndDate.Location = new System.Drawing.Point(359, 40);
            this.DtEndDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.DtEndDate.Name = "DtEndDate";
            this.DtEndDate.OnlyDate = false;
            this.DtEndDate.ReadOnly = true;
            this.DtEndDate.SaveInField = "";
            this.DtEndDate.Size = new System.Drawing.Size(234, 21);
            this.DtEndDate.TabIndex = 14;
            this.DtEndDate.Text = "";
            this.DtEndDate.TextLeft = 228;
            this.DtEndDate.Value = new System.DateTime(2020, 5, 8, 0, 0, 0, 0);
            this.DtEndDate.ValueEquation = "";
            this.DtEndDate.Word = "";
            // 
            // SrhHall
            // 
            this.SrhHall.ClearOnNew = true;
            this.SrhHall.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhHall.DefaultValue = "";
            this.SrhHall.FieldGuid = "";
            this.SrhHall.IsNeeded = true;
            this.SrhHall.IsUnique = false;
            this.SrhHall.KeyboardLanguage = "";
            this.SrhHall.LabelText = "";
            this.SrhHall.Location = new System.Drawing.Point(10, 71);
            this.SrhHall.MaxLength = 256;
            this.SrhHall.Name = "SrhHall";
            this.SrhHall.ReadOnly = true;
            this.SrhHall.RelatedLabel = null;
            this.SrhHall.SaveInField = "";
            this.SrhHall.SearchAutoType = ICardType.ArchiveCards;
            this.SrhHall.SearchCondition = "";
            this.SrhHall.Size = new System.Drawing.Size(284, 21);
            this.SrhHall.TabIndex = 15;
            this.SrhHall.Text = "";
            this.SrhHall.TextLeft = 209;
            this.SrhHall.Value = "";
            this.SrhHall.ValueEquation = "";
            this.SrhHall.Word = "";
            // 
            // TmFTime
            // 
            this.TmFTime.AllowNull = true;
            this.TmFTime.DateValue = 2.31482E-06D;
            this.TmFTime.FieldGuid = "";
            this.TmFTime.IsNeeded = false;
            this.TmFTime.LabelText = "";
            this.TmFTime.Location = new System.Drawing.Point(359, 71);
            this.TmFTime.MyLabel = null;
            this.TmFTime.Name = "TmFTime";
            this.TmFTime.RelatedDateValue = null;
            this.TmFTime.SaveInField = "";
            this.TmFTime.Size = new System.Drawing.Size(234, 21);
            this.TmFTime.TabIndex = 16;
            this.TmFTime.Text = "";
            this.TmFTime.Value = new System.DateTime(1899, 12, 30, 0, 0, 0, 0);
            this.TmFTime.ValueEquation = "";
            this.TmFTime.ValueNumber = 0D;
            this.TmFTime.View12Hours = true;
            this.TmFTime.ViewSeconds = true;
            this.TmFTime.Word = "";
            // 
            // FrmCourseAttendanceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 390);
            this.Controls.Add(this.TmFTime);
            this.Controls.Add(this.SrhHall);
            this.Controls.Add(this.DtEndDate);
            this.Controls.Add(this.iGrid1);
            this.Controls.Add(this.DtStartDate);
            this.Controls.Add(this.SrhCostCenter);
            this.Controls.Add(this.SrhCource);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrmCourseAttendanceView";
            this.Text = "مشاهده حضور و غیاب ها";
            this.Word = "مشاهده حضور و غیاب ها";
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.SrhCource, 0);
            this.Controls.SetChildIndex(this.SrhCostCenter, 0);
            this.Controls.SetChildIndex(this.DtStartDate, 0);
            this.Controls.SetChildIndex(this.iGrid1, 0);
            this.Controls.SetChildIndex(this.DtEndDate, 0);
            this.Controls.SetChildIndex(this.SrhHall, 0);
            this.Controls.SetChildIndex(this.TmFTime, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
