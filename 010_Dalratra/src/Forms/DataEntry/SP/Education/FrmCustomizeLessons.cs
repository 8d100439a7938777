/*
 * Sets up a lesson grid for one school record and, when that record has no live lessons yet, fills
 * the grid with one row per teaching day. ShowMe must run before the form loads. It reads the
 * school's weekday flags and date range from Y_DefineSchool into fields that FormLoaded_Event
 * later walks day by day through TranslateCommand. FormWillBeLoad_Event adds the grid columns and
 * hooks two grid events that work as a pair. BeforeCommitEdit records the typed time and the
 * cell's old value, and MyCellValueChanged then rewrites the cell so an edit changes only the time
 * of day and keeps the row's date.
 */
using System;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.SP.Education
{
    public partial class FrmCustomizeLessons : Dalratra.Forms.InheritsXtra.FrmAutoSaveGrid
    {
        /// <summary>
        /// First day to generate, taken from frmStart; its time of day is carried into every
        /// generated row.
        /// </summary>
        private DateTime workTime;
        /// <summary>
        /// Last day to generate, the date part of FromTime. It keeps its default when FromTime is
        /// not a date, and FormLoaded_Event then adds no rows.
        /// </summary>
        private DateTime start_workTime;
        private DateTime classTime;
        /// <summary>
        /// Which weekdays the school teaches; ShowMe reads them and TranslateCommand looks them up.
        /// </summary>
        private bool SUNDAY;
        private bool MONDAY;
        private bool TUESDAY;
        private bool WEDNESDAY;
        private bool THURSDAY;
        private bool FRIDAY;
        private bool SATURDAY;
        /// <summary>
        /// Typed text of the FromTime cell being edited, kept by BeforeCommitEdit; empty means
        /// there is no pending time to apply.
        /// </summary>
        private string Start;

        /// <summary>
        /// Value the FromTime cell held before the edit; its date is kept when the new time is
        /// applied.
        /// </summary>
        private DateTime b;
        /// <summary>
        /// Re-entry guard for MyCellValueChanged.
        /// </summary>
        private bool Started;

        public FrmCustomizeLessons()
        {
            InitializeComponent();
            SUNDAY = false;
            MONDAY = false;
            TUESDAY = false;
            WEDNESDAY = false;
            THURSDAY = false;
            FRIDAY = false;
            SATURDAY = false;
            Start = "";
            Started = false;
        }


        public void ShowMe(Dalratra.Forms.InheritsDalratra.DataForm Frm)
        {
            CurrentGuide = Frm.CurrentGuide;
            // Quotes in the guide are doubled before it goes into the SQL text. The code reads
            // Rows[0], so it expects a matching school row.
            System.Data.DataTable tbl = Dalratra.Classes.Functions.GetTable((("select * from Y_DefineSchool where guide='" + (CurrentGuide + "").Replace("'", "''")) + "'"),
                                        Dalratra.Classes.DataAccessingType.AutoSelect);
            SUNDAY = Dalratra.Classes.Functions.CBoolean(tbl
                                                   .Rows[0]["sunday"]);
            MONDAY = Dalratra.Classes.Functions.CBoolean(tbl
                                                   .Rows[0]["monday"]);
            TUESDAY = Dalratra.Classes.Functions.CBoolean(tbl
                                                   .Rows[0]["tuesday"]);
            WEDNESDAY = Dalratra.Classes.Functions.CBoolean(tbl
                                                   .Rows[0]["wednesday"]);
            THURSDAY = Dalratra.Classes.Functions.CBoolean(tbl
                                                   .Rows[0]["thursday"]);
            FRIDAY = Dalratra.Classes.Functions.CBoolean(tbl
                                                   .Rows[0]["friday"]);
            SATURDAY = Dalratra.Classes.Functions.CBoolean(tbl
                                                   .Rows[0]["saturday"]);
            workTime = Convert.ToDateTime(tbl.Rows[0]["frmStart"]);
            classTime = workTime.Date;
            // FromTime is read only when it holds a real DateTime, so a null column leaves
            // start_workTime unchanged.
            if (tbl.Rows[0]["FromTime"] is DateTime)
            {
                DateTime t = Convert.ToDateTime(tbl.Rows[0]["FromTime"]);
                start_workTime = t.Date;
            }
            base.ShowMe(Frm);
        }

        private void FormWillBeLoad_Event(Object sender, System.EventArgs e)
        {
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddTimeDate(this.DataGrid, "FromTime", "Time", 200, true);
            this.DataGrid.AddSearchColumn("Teacher Code", "TeacherCode", false, ICardType.AgentsCards, 200, "",
                                         null, "",
                                         "", "guide IN ((select guide from Employees where (" + Dalratra.Classes.Functions.GetString("LtypeString", Dalratra.Classes.DataAccessingType.SqlCe) + ")))");

            this.DataGrid.AddSearchColumn("Cost Center", "CostCenter", false, ICardType.CostCenters);
            // Only halls with C_isclosed false are offered.
            this.DataGrid.AddSearchColumn("Quality of Class", "hallguide", false, ICardType.EducaionHalls, 200, "",
                                         null, "",
                                         "",
                                         "C_isclosed = false");
            this.DataGrid.AddTextColumn("Day");
            // Both handlers are attached here, after the columns exist.
            this.DataGrid.CellValueChanged += MyCellValueChanged;
            this.DataGrid.BeforeCommitEdit += DataGrid_BeforeCommitEdit;
        }

        private void DataGrid_BeforeCommitEdit(object sender, TenTec.Windows.iGridLib.iGBeforeCommitEditEventArgs e)
        {
            // Resets the guard so that the value change following this commit is processed.
            Started = false;
            string cn = this.DataGrid.Cols[e.ColIndex].Key;
            if (cn != null)
            {
                if (cn.Equals("FromTime"))
                {
                    Start = Dalratra.Classes.Functions.NetText(e.NewText);
                    b = Convert.ToDateTime(this.DataGrid.Cells[e.RowIndex, e.ColIndex].Value);
                }
            }
        }

        private void MyCellValueChanged(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender,
                                         Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            // While Started is set, a nested call, such as one raised by the write below, returns
            // at once.
            if (Started == true) return;
            Started = true;
            string cn = this.DataGrid.Cols[e.ColIndex].Key;
            if (cn != null)

            {
                if (cn.Equals("FromTime"))
                {
                    if (Start.Length > 0)
                    {
                        DateTime dt = Dalratra.Classes.Functions.CTime(Start);
                        // Keeps the old date and swaps in the typed hours and minutes: an old
                        // value of day D at 08:00 and a typed 10:30 give day D at 10:30, with
                        // seconds dropped. Start is cleared afterwards, so a later change with no
                        // new commit leaves the cell alone.
                        this.DataGrid["FromTime", e.RowIndex] =
                            b.Date.AddHours(dt.Hour).AddMinutes(dt.Minute);
                        Start = "";
                    }
                }
            }

            Started = false;
        }

        bool TranslateCommand(int d)
        {
            // Maps 1 to 6 to Saturday through Thursday; every other value, including 0 and
            // anything out of range, returns FRIDAY.
            switch (d)

            {
                case 1:
                    return SATURDAY;
                case 2:
                    return SUNDAY;
                case 3:
                    return MONDAY;
                case 4:
                    return TUESDAY;
                case 5:
                    return WEDNESDAY;
                case 6:
                    return THURSDAY;
            }
            return FRIDAY;
        }


        private void FormLoaded_Event(object sender, EventArgs e)
        {

            // Counts the rows not marked deleted in the table named by CurrentGuide; rows are
            // generated only when that count is zero.
            double i = Dalratra.Classes.Functions.GetNumber((("select count(*) from " + (CurrentGuide + "").Replace("'", "''")) + " where C_Delete=false"),
                                        Dalratra.Classes.DataAccessingType.AutoSelect);
            if (i < 1)

            {
                DateTime Day = workTime;
                // Moving the bound one day ahead makes the last date inclusive. With a start of
                // day D at 08:00 and an end of D+2, the loop visits D, D+1 and D+2, because D+2 at
                // 08:00 is still before D+3 at 00:00.
                start_workTime = start_workTime.AddDays(1);
                while (Day.CompareTo(start_workTime) < 0)
                {
                    // DayOfWeek runs from Sunday = 0, so d here is 0 to 6: Saturday gives 1 and
                    // Friday's 0 takes the FRIDAY fallback.
                    if (TranslateCommand(((int) Day.DayOfWeek + 2) % 7))

                    {
                        TenTec.Windows.iGridLib.iGRow row = this.DataGrid.Rows.Add();
                        // Each row's FromTime holds the day at the start time, and the tag keeps
                        // that time as short text.
                        row.Cells["FromTime"].Tag = Day.ToShortTimeString();
                        row.Cells["FromTime"].Value = Day;
                    }
                    Day = Day.AddDays(1);
                }
                // Numbers the rows once all days are added.
                DataGrid.SetRowsNumbers();
            }
        }
    }
}
