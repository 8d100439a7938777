/*
 * Shows course and lesson bookings as appointments in a DayView, over a window that starts at
 * dateStart, runs for numDays days and is narrowed by hall, project and branch filters. Each
 * filter or period change runs LoadAppointments, which rebuilds the shared appointments list and
 * the conflictsView. The DayView reads that list through ResolveAppointments when it refreshes.
 * AddAppointment checks each new appointment against conflictsView to choose its border colour.
 * Double-click and the right-click menu open the course, attendance or attendance-history forms,
 * and closing an entry form reloads the calendar so its edits appear.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports.SP.Education
{
    public class FrmHallReservations : Dalratra.Controls.Forms.XtrCloseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterDataDalratra.XtrNumeric numDays;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate dateStart;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srhHall;
        private Dalratra.Controls.ViewData.DayView dayView;
        internal Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel sidePanel;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList panelList;
        public Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl TbConsts;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblBranch;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblProject;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srhBranch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srhProject;
        /// <summary>
        /// Cleared and refilled by LoadAppointments. ResolveAppointments hands this same instance
        /// to the DayView, so the view sees each rebuild on its next Refresh.
        /// </summary>
        private List<Dalratra.Controls.ViewData.HjDayView.Appointment> appointments;
        private Dalratra.Controls.VSControls.ObdavoContexMenuStrip contextMenu;
        /// <summary>
        /// Reentrancy guard shared by both ValueChanged handlers, so a nested change raised during
        /// a reload returns at once instead of starting a second reload.
        /// </summary>
        private bool isRefreshing;
        /// <summary>
        /// Cached translated label, empty until CourseTerm first fetches it.
        /// </summary>
        private string courseTerm;
        private string startTerm;
        /// <summary>
        /// Null until the first LoadAppointments. AddAppointment overwrites its RowFilter for every
        /// appointment, so its filter state is only meaningful during that call.
        /// </summary>
        private DataView conflictsView;

        public FrmHallReservations()
        {
            InitializeComponent();
            CloseOffset = 180;
            appointments = new List<Dalratra.Controls.ViewData.HjDayView.Appointment>();
            isRefreshing = false;
            courseTerm = "";
            startTerm = "";
            contextMenu = new Dalratra.Controls.VSControls.ObdavoContexMenuStrip();
            // DoubleClick is wired here, while MouseUp and ResolveAppointments are wired in
            // InitializeComponent.
            dayView.DoubleClick += DayView_DoubleClick;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DayView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty calendar space does nothing.
            if (dayView.SelectedAppointment != null)
            {
                OpenSelectedCourse();
            }
        }

        private void OpenSelectedCourse()
        {
            // RunCommand opens the entry form for the selected appointment's key, which is stored
            // in Name. A null result means no form was returned, so nothing is subscribed.
            Dalratra.Forms.DataEntry.SP.Education.FmCources courseForm = (Dalratra.Forms.DataEntry.SP.Education.FmCources)Classes.DatabaseVoids.RunCommand("دروس", 0, dayView.SelectedAppointment.Name, "");
            if (courseForm != null) courseForm.FormClosed += EntryForm_FormClosed;
        }

        private void Period_ValueChanged(object sender, EventArgs e)
        {
            if (isRefreshing == true) return;
            isRefreshing = true;
            // LoadAppointments reads dateStart and numDays directly rather than dayView, so these
            // view settings only affect display, not which rows are loaded.
            dayView.StartDate = dateStart.Value;
            LoadAppointments();
            dayView.DaysToShow = (int)numDays.Value;
            dayView.Refresh();
            isRefreshing = false;
        }

        /// <summary>
        /// Used by the hall, project and branch filters. Unlike Period_ValueChanged, it leaves
        /// DaysToShow as it was.
        /// </summary>
        private void Filter_ValueChanged(object sender, EventArgs e)
        {
            if (isRefreshing == true) return;
            isRefreshing = true;
            LoadAppointments();
            dayView.StartDate = dateStart.Value;
            dayView.Refresh();
            isRefreshing = false;
        }

        private void LoadAppointments()
        {
            //load Appointments
            appointments.Clear();
            // Upper bound of the window as a date value: the start day's value plus numDays plus
            // one. For example, a start value S with 7 days gives S+8.
            double toDate = (1) + Classes.Functions.GetDateValue(dateStart.Value.Date) + (double)numDays.Value;
            // Each filter clause is added only when its search control has a value, so an empty
            // control means no restriction on that field. Only non-cancelled rows with CDATE
            // inside the window are selected.
            DataTable table = Classes.Functions.GetTable("select RegKey from [دروس] where CANCELED=FALSE" + (srhHall.Value.Length > 0 ? " and HALL=" + srhHall.Value + StringTable.StringTable.GetString2(210184) : "") + (srhProject.Value.Length > 0 ? " and PROJECT=" + srhProject.Value + StringTable.StringTable.GetString2(210184) : "") + ((srhBranch.Value.Length > 0 ? " and BRANCH=" + srhBranch.Value + StringTable.StringTable.GetString2(210184) : "")) + " and CDATE>=#" + Classes.Functions.GetDateValue(dateStart.Value.Date) + "#" + " and CDATE<=#" + toDate + "#", (Classes.DataAccessingType)1);
            // Loaded once per reload for the same window. AddAppointment then filters it in memory
            // rather than querying per appointment.
            conflictsView = new DataView(Classes.Functions.GetTable(StringTable.StringTable.GetString2(1213072) + Classes.Functions.GetDateValue(dateStart.Value.Date) + StringTable.StringTable.GetString2(1213778) + toDate + StringTable.StringTable.GetString2(1213824), (Classes.DataAccessingType)1));
            //get data of each appointment
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Each lesson row may expand into several appointments, one per matching day.
                AddLessonAppointments(table.Rows[i]);
            }
            // Second source: non-cancelled rows from [دورة] whose DFDATE falls in the window, with
            // the same optional filters.
            table = Classes.Functions.GetTable("select REGKEY from [دورة] where CANCELED=FALSE" + (srhHall.Value.Length > 0 ? " and HALL=" + srhHall.Value + StringTable.StringTable.GetString2(210184) : "") + (srhProject.Value.Length > 0 ? " and PROJECT=" + srhProject.Value + StringTable.StringTable.GetString2(210184) : "") + ((srhBranch.Value.Length > 0 ? " and BRANCH=" + srhBranch.Value + StringTable.StringTable.GetString2(210184) : "")) + " and DFDATE >=#" + Classes.Functions.GetDateValue(dateStart.Value.Date) + "#" + " and DFDATE <=#" + toDate + "#", (Classes.DataAccessingType)1);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                // cdate supplies both the start and the start argument of AddAppointment for these
                // rows.
                DateTime startDate = Classes.Functions.CDate(row["cdate"]);
                string key = row["t15"].ToString();
                // The hall name is appended only when srhHall.Value is shorter than 5 characters,
                // which includes an empty hall filter, so mixed-hall views label each entry.
                string title = row[StringTable.StringTable.GetString2(19160)].ToString() + StringTable.StringTable.GetString2(11890) + row[StringTable.StringTable.GetString2(1214892)].ToString() + StringTable.StringTable.GetString2(205880) + CourseTerm + StringTable.StringTable.GetString2(8186) + Classes.Functions.CDate(row[StringTable.StringTable.GetString2(323740)]).ToString(DatabaseProperties.ShortDateFormat) + StringTable.StringTable.GetString2(1214916) + StartTerm + StringTable.StringTable.GetString2(8186) + Classes.Functions.CDate(row[StringTable.StringTable.GetString2(323760)]).ToString(DatabaseProperties.ShortDateFormat) + (srhHall.Value.Length < 5 ? StringTable.StringTable.GetString2(205880) + Classes.Functions.CString(row["HALL_NAME"]) : "");
                // exactEnd is true, so the stored end value is used unchanged.
                AddAppointment(startDate, key, title, Classes.Functions.CDate(row["cdate"]), Classes.Functions.CDate(row[StringTable.StringTable.GetString2(1214950)]), Classes.Functions.CBoolean(row["ALLOW_CONFLICT"]), true);
            }
        }

        /// <summary>
        /// Chooses between two expansions. A schedule row with wday above zero means per-date
        /// schedule rows exist; otherwise the weekday flags C0..C6 on the row decide the days.
        /// </summary>
        private void AddLessonAppointments(DataRow row)
        {
            Classes.TBReader reader = Classes.Functions.GetTBReader("select wday,from_date,to_date from [وقت_الدورة] where cource=" + row["t15"].ToString() + StringTable.StringTable.GetString2(1378), (Classes.DataAccessingType)1);
            // Only the first schedule row is read to make this choice. No row at all falls to the
            // weekday path.
            if (reader.Read() && reader.GetInt("wday") > 0)
            {
                AddScheduledAppointments(row, reader.GetDate("from_date"), reader.GetDate("to_Date"));
            }
            else
            {
                DateTime startDate = Convert.ToDateTime(row[StringTable.StringTable.GetString2(325182)]);
                double startValue = startDate.ToOADate();
                DateTime dayStart = dateStart.Value;
                // Compared with dateStart.Value including its time of day. An earlier start is
                // moved onto the window's first day, keeping its hour and minute but dropping
                // seconds.
                if (startValue < dayStart.ToOADate())
                {
                    // Example: a start three days before the window at 09:30 becomes the window's
                    // first day at 09:30.
                    dayStart = dateStart.Value.Date;
                    dayStart = dayStart.AddHours(startDate.TimeOfDay.Hours);
                    startDate = dayStart.AddMinutes(startDate.TimeOfDay.Minutes);
                }
                DateTime endDate = Convert.ToDateTime(row["cdate"]);
                double endValue = endDate.ToOADate();
                // An end beyond the start plus numDays is moved onto the day numDays after the
                // start date, keeping its hour and minute.
                if (endValue > dateStart.Value.ToOADate() + (double)numDays.Value)
                {
                    dayStart = dateStart.Value.Date;
                    dayStart = dayStart.AddDays((double)numDays.Value);
                    dayStart = dayStart.AddHours(endDate.TimeOfDay.Hours);
                    endDate = dayStart.AddMinutes(endDate.TimeOfDay.Minutes);
                }
                // Inclusive day count from whole OA day numbers. For example, start day 45000 and
                // end day 45004 give n = 5.
                int n = (int)endDate.ToOADate() + 1 - (int)startDate.ToOADate();
                // Raised to numDays when shorter, so the loop walks at least the full window. Only
                // IsCourseDay decides which of those days get an appointment.
                if (n < numDays.Value) n = (int)numDays.Value;
                for (int i = 0; i < n; i++)
                {
                    if (IsCourseDay(startDate.AddDays(i), row) == true)
                    {
                        DateTime day = startDate.AddDays(i);
                        string title = row[StringTable.StringTable.GetString2(19160)].ToString() + StringTable.StringTable.GetString2(11890) + row[StringTable.StringTable.GetString2(1214892)].ToString() + StringTable.StringTable.GetString2(205880) + CourseTerm + StringTable.StringTable.GetString2(8186) + Classes.Functions.CDate(row[StringTable.StringTable.GetString2(325182)]).ToString(DatabaseProperties.ShortDateFormat) + StringTable.StringTable.GetString2(1214916) + StartTerm + StringTable.StringTable.GetString2(8186) + Classes.Functions.CDate(row["cdate"]).ToString(DatabaseProperties.ShortDateFormat) + (srhHall.Value.Length < 5 ? StringTable.StringTable.GetString2(205880) + Classes.Functions.CString(row["HALL_NAME"]) : "");
                        // exactEnd is false, so AddAppointment treats endDate's hour and minute as
                        // a length added to each day's start time.
                        AddAppointment(day, row["t15"].ToString(), title, startDate.AddDays(i), endDate.AddDays(i), Classes.Functions.CBoolean(row["ALLOW_CONFLICT"]), false);
                    }
                }
            }
        }

        private void AddScheduledAppointments(DataRow row, DateTime fromDate, DateTime toDate)
        {
            // Window for schedule rows: from the start day's value to that value plus numDays plus
            // one.
            double firstValue = Classes.Functions.GetDateValue(dateStart.Value.Date);
            double lastValue = Classes.Functions.GetDateValue(dateStart.Value.Date) + (double)numDays.Value + 1;
            DateTime endTime = Classes.Functions.CDate(row["cdate"]);
            // The course row's cdate time is used as a length. For example, 02:15 added to a
            // schedule start of 10:00 gives an end of 12:15.
            int hours = endTime.Hour;
            int minutes = endTime.Minute;
            // Only schedule rows with arc=0 for this course, whose FROM_DATE lies between
            // firstValue and lastValue, are read, in cdate order.
            Classes.TBReader reader = Classes.Functions.GetTBReader("select REGKEY,HALL,cdate,c0,c1,c2,c3,c4,c5,c6,friday from [وقت_الدورة] where cource=" + row["t15"].ToString() + " and arc=0 and FROM_DATE >=#" + firstValue + StringTable.StringTable.GetString2(1215326) + lastValue + "# order by cdate", (Classes.DataAccessingType)1);
            while (reader.Read())
            {
                DateTime day = reader.GetDate("cdate");
                // The title shows the fromDate and toDate taken from the first schedule row, the
                // same for every appointment of this course.
                string title = row[StringTable.StringTable.GetString2(19160)].ToString() + StringTable.StringTable.GetString2(11890) + row[StringTable.StringTable.GetString2(1214892)].ToString() + StringTable.StringTable.GetString2(205880) + CourseTerm + StringTable.StringTable.GetString2(8186) + fromDate.ToString(DatabaseProperties.ShortDateFormat) + StringTable.StringTable.GetString2(1214916) + StartTerm + StringTable.StringTable.GetString2(8186) + toDate.ToString(DatabaseProperties.ShortDateFormat) + (srhHall.Value.Length < 5 ? StringTable.StringTable.GetString2(205880) + Classes.Functions.CString(row["HALL_NAME"]) : "");
                DateTime endDate = reader.GetDate("cdate").AddHours(hours);
                AddAppointment(day.Date, row["t15"].ToString(), title, reader.GetDate("cdate"), endDate.AddMinutes(minutes), Classes.Functions.CBoolean(row["ALLOW_CONFLICT"]), true);
            }
        }

        string CourseTerm
        {
            get
            {
                // Translated on first use. If the translation comes back empty, it is fetched
                // again on the next call.
                if (courseTerm.Length < 1) courseTerm = Translator.Term("دورة");
                return courseTerm;
            }
        }

        string StartTerm
        {
            get
            {
                if (startTerm.Length < 1) startTerm = Translator.Term("البداية");
                return startTerm;
            }
        }

        private void AddAppointment(DateTime day, string key, string title, DateTime startDate, DateTime endDate, bool allowConflict, bool exactEnd)
        {
            Dalratra.Controls.ViewData.HjDayView.Appointment appointment = new Dalratra.Controls.ViewData.HjDayView.Appointment();

            appointment.Title = title;
            appointment.Name = key;
            appointment.StartDate = startDate;
            // Example for the non-exact case: start 09:00 with an end time-of-day of 01:30 gives
            // 90 minutes and an end of 10:30.
            if (exactEnd) appointment.EndDate = endDate;
            else appointment.EndDate = startDate.AddMinutes(endDate.Hour * 60 + endDate.Minute);

            appointment.Color = Classes.ProgramProperties.StyleFormColor;
            appointment.Locked = true;

            if (conflictsView != null)
            {
                DataView view = conflictsView;
                // Keeps rows with a different REGKEY whose CDATE lies on this appointment's start
                // day, bounded by the day value and that value plus one.
                string[] filter = new string[] { "REGKEY<>", key, "AND CDATE >=#", Classes.Functions.GetDateValue(appointment.StartDate.Date).ToString(), StringTable.StringTable.GetString2(1215326), (Classes.Functions.GetDateValue(appointment.StartDate.Date) + 1).ToString() };
                view.RowFilter = string.Concat(filter);
            }
            // Red when any other booking in conflictsView shares the day; otherwise orange when
            // the booking allows conflicts; otherwise black. ToTable copies the filtered rows just
            // to count them.
            if (conflictsView != null && conflictsView.ToTable().Rows.Count > 0) appointment.BorderColor = System.Drawing.Color.Red;
            else if (allowConflict == true) appointment.BorderColor = System.Drawing.Color.Orange;
            else appointment.BorderColor = System.Drawing.Color.Black;
            appointments.Add(appointment);
        }

        /// <summary>
        /// Maps weekdays to flag columns: C0 is Sunday through C4 Thursday, C6 is Saturday, and
        /// Friday reaches the default branch and reads C5. A flag counts as set when its numeric
        /// value is above zero.
        /// </summary>
        private bool IsCourseDay(DateTime day, DataRow row)
        {
            switch (day.DayOfWeek)
            {
                case System.DayOfWeek.Saturday: return Classes.Functions.CNumber(row["C6"]) > 0d;
                case System.DayOfWeek.Sunday: return Classes.Functions.CNumber(row["C0"]) > 0d;
                case System.DayOfWeek.Monday: return Classes.Functions.CNumber(row["C1"]) > 0d;
                case System.DayOfWeek.Tuesday: return Classes.Functions.CNumber(row["C2"]) > 0d;
                case System.DayOfWeek.Wednesday: return Classes.Functions.CNumber(row["C3"]) > 0d;
                case System.DayOfWeek.Thursday: return Classes.Functions.CNumber(row["C4"]) > 0d;
                default: return Classes.Functions.CNumber(row["C5"]) > 0d;
            }
        }

        private void DayView_NewAppointment(object sender, Dalratra.Controls.ViewData.HjDayView.NewAppointmentEventArgs e)
        {
            Dalratra.Forms.DataEntry.SP.Education.FmCources courseForm = new Dalratra.Forms.DataEntry.SP.Education.FmCources();
            courseForm.TxCap.Text = e.Title;
            courseForm.EDFDate.DefaultValue = e.StartDate.Date;
            courseForm.EDTDate.DefaultValue = e.EndDate.Date;
            courseForm.ShowMe();
            courseForm.TmFTime.Value = DateTime.FromOADate(e.StartDate.ToOADate() - e.StartDate.Date.ToOADate());
            courseForm.SrhHall.Value = srhHall.Value;
            switch (e.StartDate.DayOfWeek)
            {
                case System.DayOfWeek.Saturday: courseForm.DayCheck6.Checked = true; break;
                case System.DayOfWeek.Sunday: courseForm.DayCheck0.Checked = true; break;
                case System.DayOfWeek.Monday: courseForm.DayCheck1.Checked = true; break;
                case System.DayOfWeek.Tuesday: courseForm.DayCheck2.Checked = true; break;
                case System.DayOfWeek.Wednesday: courseForm.DayCheck3.Checked = true; break;
                case System.DayOfWeek.Thursday: courseForm.DayCheck4.Checked = true; break;
                case System.DayOfWeek.Friday: courseForm.DayCheck5.Checked = true; break;
            }
            LoadAppointments();
            dayView.Refresh();
        }

        private void DayView_ResolveAppointments(object sender, Dalratra.Controls.ViewData.HjDayView.ResolveAppointmentsEventArgs e)
        {
            // Passes the list by reference rather than a copy.
            e.Appointments = appointments;
        }

        /// <summary>
        /// The menu entries are added before PrepareMe. Each entry acts on
        /// dayView.SelectedAppointment.
        /// </summary>
        private void Form_Loaded(object sender, EventArgs e)
        {
            contextMenu.RightToLeft = RightToLeft;
            contextMenu.AddButton(".", ".").Click += OpenCourse_Click;
            contextMenu.AddButton("حضور", "حضور").Click += Attendance_Click;
            contextMenu.AddButton("دفعات الحضور", "دفعات حضور").Click += AttendanceView_Click;
            contextMenu.PrepareMe();
            dateStart.SetNew();
        }

        private void AttendanceView_Click(object sender, EventArgs e)
        {
            // Opens the attendance history for the selected appointment's course key, with this
            // form passed as the second argument.
            new FrmCourseAttendanceView().ShowMe(dayView.SelectedAppointment.Name, this);
        }

        private void OpenCourse_Click(object sender, EventArgs e)
        {
            OpenSelectedCourse();
        }

        private void Attendance_Click(object sender, EventArgs e)
        {
            OpenAttendance();
        }

        private void DayView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu appears only over a selected appointment, so its handlers always find
                // SelectedAppointment set when reached this way.
                if (dayView.SelectedAppointment != null) contextMenu.Show(dayView, e.Location);
            }
        }

        private void OpenAttendance()
        {
            double dayValue = Classes.Functions.GetDateValue(dayView.SelectedAppointment.StartDate.Date);
            // Looks for an active attendance card for this course whose c_day falls on the
            // appointment's day, between the day value and that value plus one.
            string cardKey = Classes.Functions.GetString("Select Cardkey from [حضور_الدورة] where Active ="
                + "true and c_day>=#" + dayValue + StringTable.StringTable.GetString2(1215326) + (dayValue + (1)) + "#"
                + " and course= " + dayView.SelectedAppointment.Name + StringTable.StringTable.GetString2(1378), (Classes.DataAccessingType)1);
            Dalratra.Forms.DataEntry.SP.Education.CourceAttendance attendanceForm = (Dalratra.Forms.DataEntry.SP.Education.CourceAttendance)Dalratra.Classes.DatabaseVoids.RunCommand("حضور_الدورة", 0, cardKey, "");
            // When NoText reports the card key as empty, the form opened for a new card is
            // prefilled with the appointment's date and course key.
            if (attendanceForm != null && Dalratra.Classes.Functions.NoText(cardKey))
            {
                attendanceForm.CardDate.DefaultValue = dayView.SelectedAppointment.StartDate.Date;
                attendanceForm.SrhCource.DefaultValue = dayView.SelectedAppointment.Name;
            }
            if (attendanceForm != null) attendanceForm.FormClosed += EntryForm_FormClosed;
        }

        /// <summary>
        /// Shared by the course and attendance forms, so changes saved there show after a reload
        /// and redraw.
        /// </summary>
        private void EntryForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            LoadAppointments();
            dayView.Refresh();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The side panel holds the branch and project filters inside TbConsts.
            sidePanel.IsExpand = false;
            if (Classes.ProgramProperties.RightToLeft == RightToLeft.Yes)
            {
                sidePanel.Dock = DockStyle.Right;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// numDays is limited to 1–31 and starts at 7. dateStart and numDays raise
        /// Period_ValueChanged, while srhHall, srhBranch and srhProject raise Filter_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            Dalratra.Controls.ViewData.HjDayView.DrawTool drawTool = new Dalratra.Controls.ViewData.HjDayView.DrawTool();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHallReservations));
            dayView = new Dalratra.Controls.ViewData.DayView();
            numDays = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            dateStart = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            srhHall = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            sidePanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            panelList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            TbConsts = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            lblBranch = new Dalratra.Controls.Ribbon.ObdavoLabel();
            lblProject = new Dalratra.Controls.Ribbon.ObdavoLabel();
            srhBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            srhProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numDays)).BeginInit();
            sidePanel.SuspendLayout();
            panelList.SuspendLayout();
            TbConsts.SuspendLayout();
            SuspendLayout();
            // 
            // BtClose
            // 
            BtClose.Location = new System.Drawing.Point(680, 442);
            BtClose.Size = new System.Drawing.Size(126, 30);
            // 
            // dayView
            // 
            drawTool.DayView = dayView;
            dayView.ActiveTool = drawTool;
            dayView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dayView.DaysToShow = 7;
            dayView.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(0), 8F);
            dayView.Location = new System.Drawing.Point(10, 38);
            dayView.Name = StringTable.StringTable.GetString2(3506);
            dayView.SelectionEnd = new System.DateTime(0L);
            dayView.SelectionStart = new System.DateTime(0L);
            dayView.Size = new System.Drawing.Size(749, 394);
            dayView.StartDate = new System.DateTime(0L);
            dayView.TabIndex = 54;
            dayView.WeekHoleday = (List<System.DayOfWeek>)resources.GetObject(StringTable.StringTable.GetString2(1211854));
            dayView.MouseUp += new System.Windows.Forms.MouseEventHandler(DayView_MouseUp);
            dayView.ResolveAppointments += new Dalratra.Controls.ViewData.HjDayView.ResolveAppointmentsEventHandler(DayView_ResolveAppointments);
            // 
            // numDays
            // 
            numDays.FontStyle = System.Drawing.FontStyle.Regular;
            numDays.DataSource = null;
            numDays.Guid = StringTable.StringTable.GetString2(1211886);
            numDays.LabelText = StringTable.StringTable.GetString2(142336);
            numDays.Location = new System.Drawing.Point(306, 9);
            numDays.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numDays.Name = StringTable.StringTable.GetString2(1211962);
            numDays.Size = new System.Drawing.Size(169, 21);
            numDays.TabIndex = 1;
            numDays.TitleWidth = 87;
            numDays.Value = new decimal(new int[] { 7, 0, 0, 0 });
            numDays.Word = StringTable.StringTable.GetString2(142336);
            numDays.ValueChanged += new System.EventHandler(Period_ValueChanged);
            // 
            // dateStart
            // 
            dateStart.AllowNullValues = false;
            dateStart.DateFormat = DateFormats.MinusShort;
            dateStart.DateType = IDateType.Miladi;
            dateStart.DateValue = 42561D;
            dateStart.DefaultValue = new System.DateTime(0L);
            dateStart.Guid = StringTable.StringTable.GetString2(1211980);
            dateStart.KeyField = StringTable.StringTable.GetString2(69908);
            dateStart.LabelText = StringTable.StringTable.GetString2(117932);
            dateStart.Location = new System.Drawing.Point(497, 9);
            dateStart.MinimumSize = new System.Drawing.Size(50, 21);
            dateStart.Name = StringTable.StringTable.GetString2(242550);
            dateStart.OnlyDate = false;
            dateStart.SaveInField = "";
            dateStart.Size = new System.Drawing.Size(253, 21);
            dateStart.TabIndex = 2;
            dateStart.Text = StringTable.StringTable.GetString2(1212056);
            dateStart.TitleWidth = 148;
            dateStart.Value = new System.DateTime(2016, 7, 12, 0, 0, 0, 0);
            dateStart.ValueEquation = "";
            dateStart.Word = StringTable.StringTable.GetString2(117932);
            dateStart.ValueChanged += new System.EventHandler(Period_ValueChanged);
            // 
            // srhHall
            // 
            srhHall.ClearOnNew = true;
            srhHall.DefaultValue = "";
            srhHall.Guid = StringTable.StringTable.GetString2(1212076);
            srhHall.IsNeeded = true;
            srhHall.IsUnique = false;
            srhHall.KeyField = StringTable.StringTable.GetString2(30840);
            srhHall.LabelText = StringTable.StringTable.GetString2(1212152);
            srhHall.Location = new System.Drawing.Point(10, 9);
            srhHall.MaxLength = 256;
            srhHall.Name = StringTable.StringTable.GetString2(1212164);
            srhHall.RelatedLabel = null;
            srhHall.SaveInField = StringTable.StringTable.GetString2(87710);
            srhHall.SearchAutoType = ICardType.ArchiveCards;
            srhHall.SearchCondition = StringTable.StringTable.GetString2(1212182);
            srhHall.Size = new System.Drawing.Size(250, 21);
            srhHall.TabIndex = 53;
            srhHall.Text = StringTable.StringTable.GetString2(8186);
            srhHall.TitleWidth = 193;
            srhHall.Value = "";
            srhHall.Word = StringTable.StringTable.GetString2(1212152);
            srhHall.ValueChanged += new System.EventHandler(Filter_ValueChanged);
            // 
            // sidePanel
            // 
            sidePanel.AllowMinimize = true;
            sidePanel.AssociatedSplitter = null;
            sidePanel.AutoSetDock = true;
            sidePanel.BackColor = System.Drawing.Color.Transparent;
            sidePanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sidePanel.CaptionHeight = 27;
            sidePanel.ChangeOnIconClick = false;
            sidePanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            sidePanel.Controls.Add(panelList);
            sidePanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            sidePanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            sidePanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            sidePanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            sidePanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            sidePanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            sidePanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            sidePanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            sidePanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            sidePanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            sidePanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            sidePanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            sidePanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            sidePanel.Dock = System.Windows.Forms.DockStyle.Right;
            sidePanel.ForeColor = System.Drawing.SystemColors.ControlText;
            sidePanel.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(52990));
            sidePanel.IsExpand = true;
            sidePanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            sidePanel.Location = new System.Drawing.Point(529, 0);
            sidePanel.MinimumSize = new System.Drawing.Size(27, 27);
            sidePanel.Name = StringTable.StringTable.GetString2(53020);
            sidePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            sidePanel.ShowExpandIcon = true;
            sidePanel.ShowXPanderPanelProfessionalStyle = true;
            sidePanel.Size = new System.Drawing.Size(267, 481);
            sidePanel.TabIndex = 55;
            sidePanel.Text = StringTable.StringTable.GetString2(1102);
            sidePanel.ToolTipTextCloseIcon = null;
            sidePanel.ToolTipTextExpandIconPanelCollapsed = null;
            sidePanel.ToolTipTextExpandIconPanelExpanded = null;
            sidePanel.Word = StringTable.StringTable.GetString2(1102);
            // 
            // panelList
            // 
            panelList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            panelList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            panelList.Controls.Add(TbConsts);
            panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            panelList.GradientBackground = System.Drawing.Color.Empty;
            panelList.Location = new System.Drawing.Point(0, 28);
            panelList.Name = StringTable.StringTable.GetString2(53038);
            panelList.PanelColors = null;
            panelList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            panelList.ShowExpandIcon = true;
            panelList.Size = new System.Drawing.Size(267, 452);
            panelList.TabIndex = 0;
            panelList.Text = StringTable.StringTable.GetString2(53052);
            // 
            // TbConsts
            // 
            TbConsts.AllowMinimize = true;
            TbConsts.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TbConsts.CaptionHeight = 26;
            TbConsts.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            TbConsts.Controls.Add(lblBranch);
            TbConsts.Controls.Add(lblProject);
            TbConsts.Controls.Add(srhBranch);
            TbConsts.Controls.Add(srhProject);
            TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            TbConsts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            TbConsts.Expand = true;
            TbConsts.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TbConsts.ForeColor = System.Drawing.SystemColors.ControlText;
            TbConsts.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(117654));
            TbConsts.IsExpand = true;
            TbConsts.Name = StringTable.StringTable.GetString2(117686);
            TbConsts.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            TbConsts.Size = new System.Drawing.Size(267, 452);
            TbConsts.TabIndex = 0;
            TbConsts.Text = StringTable.StringTable.GetString2(117706);
            TbConsts.ToolTipTextCloseIcon = null;
            TbConsts.ToolTipTextExpandIconPanelCollapsed = null;
            TbConsts.ToolTipTextExpandIconPanelExpanded = null;
            TbConsts.Word = StringTable.StringTable.GetString2(117706);
            // 
            // lblBranch
            // 
            lblBranch.Guid = StringTable.StringTable.GetString2(1212282);
            lblBranch.Location = new System.Drawing.Point(15, 95);
            lblBranch.Name = StringTable.StringTable.GetString2(44392);
            lblBranch.Size = new System.Drawing.Size(133, 21);
            lblBranch.TabIndex = 4;
            lblBranch.Text = StringTable.StringTable.GetString2(36484);
            lblBranch.Word = StringTable.StringTable.GetString2(36484);
            // 
            // lblProject
            // 
            lblProject.Guid = StringTable.StringTable.GetString2(1212358);
            lblProject.Location = new System.Drawing.Point(15, 33);
            lblProject.Name = StringTable.StringTable.GetString2(3590);
            lblProject.Size = new System.Drawing.Size(133, 21);
            lblProject.TabIndex = 4;
            lblProject.Text = StringTable.StringTable.GetString2(36596);
            lblProject.Word = StringTable.StringTable.GetString2(36596);
            // 
            // srhBranch
            // 
            srhBranch.ClearOnNew = true;
            srhBranch.DefaultValue = "";
            srhBranch.Guid = StringTable.StringTable.GetString2(1212434);
            srhBranch.IsNeeded = true;
            srhBranch.IsUnique = false;
            srhBranch.KeyField = "";
            srhBranch.Location = new System.Drawing.Point(15, 118);
            srhBranch.MaxLength = 256;
            srhBranch.Name = StringTable.StringTable.GetString2(48210);
            srhBranch.RelatedLabel = null;
            srhBranch.SaveInField = StringTable.StringTable.GetString2(36484);
            srhBranch.SearchAutoType = ICardType.Branches;
            srhBranch.SearchCondition = "";
            srhBranch.Size = new System.Drawing.Size(206, 21);
            srhBranch.TabIndex = 3;
            srhBranch.Text = StringTable.StringTable.GetString2(8186);
            srhBranch.TitleWidth = 200;
            srhBranch.Value = "";
            srhBranch.Word = "";
            srhBranch.ValueChanged += new System.EventHandler(Filter_ValueChanged);
            // 
            // srhProject
            // 
            srhProject.ClearOnNew = true;
            srhProject.DefaultValue = "";
            srhProject.Guid = StringTable.StringTable.GetString2(1212510);
            srhProject.IsNeeded = true;
            srhProject.IsUnique = false;
            srhProject.KeyField = "";
            srhProject.Location = new System.Drawing.Point(15, 56);
            srhProject.MaxLength = 256;
            srhProject.Name = StringTable.StringTable.GetString2(48308);
            srhProject.RelatedLabel = null;
            srhProject.SaveInField = StringTable.StringTable.GetString2(36596);
            srhProject.SearchAutoType = ICardType.Projects;
            srhProject.SearchCondition = "";
            srhProject.Size = new System.Drawing.Size(206, 21);
            srhProject.TabIndex = 2;
            srhProject.Text = StringTable.StringTable.GetString2(8186);
            srhProject.TitleWidth = 200;
            srhProject.Value = "";
            srhProject.Word = "";
            srhProject.ValueChanged += new System.EventHandler(Filter_ValueChanged);
            // 
            // FrmHallReservations
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(796, 481);
            Controls.Add(sidePanel);
            Controls.Add(dayView);
            Controls.Add(srhHall);
            Controls.Add(dateStart);
            Controls.Add(numDays);
            Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
            Name = StringTable.StringTable.GetString2(1212586);
            Text = StringTable.StringTable.GetString2(1212628);
            Word = StringTable.StringTable.GetString2(1212628);
            Load += new System.EventHandler(Form_Load);
            FormLoaded += new System.EventHandler(Form_Loaded);
            Controls.SetChildIndex(numDays, 0);
            Controls.SetChildIndex(dateStart, 0);
            Controls.SetChildIndex(srhHall, 0);
            Controls.SetChildIndex(dayView, 0);
            Controls.SetChildIndex(BtClose, 0);
            Controls.SetChildIndex(sidePanel, 0);
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numDays)).EndInit();
            sidePanel.ResumeLayout(false);
            panelList.ResumeLayout(false);
            TbConsts.ResumeLayout(false);
            TbConsts.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
