/*
 * Imports attendance ranges from a chosen device type over a date range, and also offers one-click
 * log pulls from individual fingerprint and Excel devices. On load, the form fills a combo from
 * the devices table and adds one button per device to the left panel. GenerateAttendance loads the
 * attendancedata rows in the range, and the settings row for the combo value, into fields; a
 * one-second timer then takes one row per tick. For each row, the tick fetches that
 * employee-device's signed logs, finds or creates an attendancedevice row, and writes one
 * deviceranges row per logged day. The onDataReceivedIsUsed flag stops ticks from overlapping,
 * since Windows Forms timer ticks can arrive again while a modal prompt is pumping messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Forms;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;


namespace Dalratra.Forms.DataEntry.HR
{
    public class ImportAttendanceLogs : XtrForm
    {
        private IContainer components;
        private Dalratra.Controls.SpControls.SpFlowLayoutPanel GroupBox2;
        private Dalratra.Controls.Ribbon.ObdavoLabel ObdavoLabel7;
        private XtrDataDate FromDateEDit3;
        private XtrDataDate ToDateEDit3;
        private XtrDataCombo FingerCombo;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ObdavoButton1;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ObdavoButton2;
        private Dalratra.Controls.Ribbon.ObdavoProgressBar FingerProgress;
        private System.Windows.Forms.Label FingerTypeLabel;
        private Dalratra.Controls.Ribbon.XtrCheckBox ChkInsertOnMOved1;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton FindDeviceBtn;
        /// <summary>
        /// Fingerprint devices, looked up by button Name (the device guide) when a Tag-0 button is
        /// clicked.
        /// </summary>
        private DvicesCollection Dvs;
        /// <summary>
        /// Stays true until the first device button click, so only that first click passes true as
        /// FirstClick to ImportLogFromType.
        /// </summary>
        private bool ChFinger;
        /// <summary>
        /// Created on the first generation and reused after that, so the Tick handler is attached
        /// only once.
        /// </summary>
        private System.Windows.Forms.Timer GetAttLogTimer;
        private string _TypeTableEmployee;
        /// <summary>
        /// Settings row from setting2typedevices for the combo value; only its ReverseStatus column
        /// is read, by GenerateAttendance.
        /// </summary>
        private TBReader TbDeviceType;
        private bool ReverseStatus;
        /// <summary>
        /// Cursor over the attendancedata rows in the chosen range; each tick advances it by one
        /// row, and running out of rows ends the import.
        /// </summary>
        private TBReader SelectedAttlogs1TB;
        /// <summary>
        /// Re-entrancy guard for GetAttLogTimer_Tick; set on entry and cleared on both normal
        /// exits.
        /// </summary>
        private bool onDataReceivedIsUsed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GroupBox2 = new Dalratra.Controls.SpControls.SpFlowLayoutPanel();
            this.ObdavoLabel7 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.FromDateEDit3 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.ToDateEDit3 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.FingerCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.ObdavoButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ObdavoButton2 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.FingerProgress = new Dalratra.Controls.Ribbon.ObdavoProgressBar();
            this.FingerTypeLabel = new System.Windows.Forms.Label();
            this.ChkInsertOnMOved1 = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.FindDeviceBtn = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            this.GroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.GroupBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GroupBox2.Controls.Add(this.ObdavoLabel7);
            this.GroupBox2.Location = new System.Drawing.Point(12, 12);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(252, 326);
            this.GroupBox2.TabIndex = 1;
            this.ObdavoLabel7.AutoSize = false;
            this.ObdavoLabel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ObdavoLabel7.IDLocation = "";
            this.ObdavoLabel7.Location = new System.Drawing.Point(0, 0);
            this.ObdavoLabel7.Name = "ObdavoLabel7";
            this.ObdavoLabel7.Size = new System.Drawing.Size(250, 25);
            this.ObdavoLabel7.TabIndex = 0;
            this.ObdavoLabel7.Text = "Finger";
            this.ObdavoLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ObdavoLabel7.Word = "Finger";
            this.FromDateEDit3.AllowNullValues = false;
            this.FromDateEDit3.DateFormat = DateFormats.MinusShort;
            this.FromDateEDit3.DateType = IDateType.Miladi;
            this.FromDateEDit3.DateValue = 44466D;
            this.FromDateEDit3.DefaultValue = new System.DateTime(0L);
            this.FromDateEDit3.IDLocation = "";
            this.FromDateEDit3.RadialValue = "";
            this.FromDateEDit3.RadialValueField = "from_date";
            this.FromDateEDit3.Location = new System.Drawing.Point(278, 12);
            this.FromDateEDit3.MinimumSize = new System.Drawing.Size(50, 21);
            this.FromDateEDit3.Name = "ObdavoDateEDit3";
            this.FromDateEDit3.OnlyDate = true;
            this.FromDateEDit3.SaveInField = "";
            this.FromDateEDit3.Size = new System.Drawing.Size(296, 21);
            this.FromDateEDit3.TabIndex = 2;
            this.FromDateEDit3.Text = "";
            this.FromDateEDit3.TitleWidth = 191;
            this.FromDateEDit3.Value = new System.DateTime(2021, 9, 29, 0, 0, 0, 0);
            this.FromDateEDit3.ValueEquation = "";
            this.FromDateEDit3.Word = "from_date";
            this.ToDateEDit3.AllowNullValues = false;
            this.ToDateEDit3.DateFormat = DateFormats.MinusShort;
            this.ToDateEDit3.DateType = IDateType.Miladi;
            this.ToDateEDit3.DateValue = 44466D;
            this.ToDateEDit3.DefaultValue = new System.DateTime(0L);
            this.ToDateEDit3.IDLocation = "";
            this.ToDateEDit3.RadialValue = "";
            this.ToDateEDit3.RadialValueField = "to_date";
            this.ToDateEDit3.Location = new System.Drawing.Point(278, 46);
            this.ToDateEDit3.MinimumSize = new System.Drawing.Size(50, 21);
            this.ToDateEDit3.Name = "ObdavoDateEDit2";
            this.ToDateEDit3.OnlyDate = true;
            this.ToDateEDit3.SaveInField = "";
            this.ToDateEDit3.Size = new System.Drawing.Size(296, 21);
            this.ToDateEDit3.TabIndex = 2;
            this.ToDateEDit3.Text = "";
            this.ToDateEDit3.TitleWidth = 191;
            this.ToDateEDit3.Value = new System.DateTime(2021, 9, 29, 0, 0, 0, 0);
            this.ToDateEDit3.ValueEquation = "";
            this.ToDateEDit3.Word = "to_date";
            this.FingerCombo.ClearOnNew = false;
            this.FingerCombo.DataValue = null;
            this.FingerCombo.DefaultValue = null;
            this.FingerCombo.DisplayMemberIsTerm = false;
            this.FingerCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.FingerCombo.Editable = false;
            this.FingerCombo.Sorted = false;
            this.FingerCombo.NullSource = null;
            this.FingerCombo.IDRadialValue = "";
            this.FingerCombo.ResetWhenUpdate = false;
            this.FingerCombo.IDLocation = "";
            this.FingerCombo.IsNeeded = false;
            this.FingerCombo.RadialValue = "";
            this.FingerCombo.RadialValueField = "select";
            this.FingerCombo.Location = new System.Drawing.Point(279, 81);
            this.FingerCombo.Name = "FingerCombo";
            this.FingerCombo.OrderField = "order_no";
            this.FingerCombo.ReserveWord = "";
            this.FingerCombo.SaveInField = "";
            this.FingerCombo.SearchCondition = "";
            this.FingerCombo.Size = new System.Drawing.Size(296, 21);
            this.FingerCombo.SortedByOrder = false;
            this.FingerCombo.SourceStatement = "";
            this.FingerCombo.TabIndex = 3;
            this.FingerCombo.TitleWidth = 277;
            this.FingerCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.FingerCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.FingerCombo.Word = "select";
            this.ObdavoButton1.IDLocation = "";
            this.ObdavoButton1.Location = new System.Drawing.Point(278, 214);
            this.ObdavoButton1.MyCommand = FormCommand.None;
            this.ObdavoButton1.Name = "ObdavoButton1";
            this.ObdavoButton1.Size = new System.Drawing.Size(297, 23);
            this.ObdavoButton1.TabIndex = 4;
            this.ObdavoButton1.Text = "Generate Attendance File";
            this.ObdavoButton1.Word = "Generate Attendance File";
            this.ObdavoButton1.Click += new System.EventHandler(this.ObdavoButton1_Click);
            this.ObdavoButton2.IDLocation = "";
            this.ObdavoButton2.Location = new System.Drawing.Point(278, 315);
            this.ObdavoButton2.MyCommand = FormCommand.None;
            this.ObdavoButton2.Name = "ObdavoButton2";
            this.ObdavoButton2.Size = new System.Drawing.Size(297, 23);
            this.ObdavoButton2.TabIndex = 4;
            this.ObdavoButton2.Text = "Close";
            this.ObdavoButton2.Word = "Close";
            this.ObdavoButton2.Click += new System.EventHandler(this.CloseDalratraForm);
            this.FingerProgress.BarWidth = 296;
            this.FingerProgress.IDLocation = "";
            this.FingerProgress.Location = new System.Drawing.Point(279, 274);
            this.FingerProgress.Name = "FingerProgress";
            this.FingerProgress.Size = new System.Drawing.Size(296, 23);
            this.FingerProgress.TabIndex = 78;
            this.FingerProgress.Text = "";
            this.FingerProgress.Visible = false;
            this.FingerTypeLabel.Location = new System.Drawing.Point(273, 253);
            this.FingerTypeLabel.Name = "FingerTypeLabel";
            this.FingerTypeLabel.Size = new System.Drawing.Size(300, 20);
            this.FingerTypeLabel.TabIndex = 79;
            this.FingerTypeLabel.Text = "finger type label";
            this.FingerTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FingerTypeLabel.Visible = false;
            this.ChkInsertOnMOved1.Checked = true;
            this.ChkInsertOnMOved1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkInsertOnMOved1.IDLocation = "";
            this.ChkInsertOnMOved1.Location = new System.Drawing.Point(279, 117);
            this.ChkInsertOnMOved1.Name = "ChkInsertOnMOved1";
            this.ChkInsertOnMOved1.Size = new System.Drawing.Size(169, 23);
            this.ChkInsertOnMOved1.TabIndex = 80;
            this.ChkInsertOnMOved1.Text = "Clear old attendance field";
            this.ChkInsertOnMOved1.Word = "Clear old attendance field";
            this.FindDeviceBtn.IDLocation = "";
            this.FindDeviceBtn.Location = new System.Drawing.Point(460, 117);
            this.FindDeviceBtn.MyCommand = FormCommand.None;
            this.FindDeviceBtn.Name = "FindDeviceBtn";
            this.FindDeviceBtn.Size = new System.Drawing.Size(115, 23);
            this.FindDeviceBtn.TabIndex = 4;
            this.FindDeviceBtn.Text = "Find Device";
            this.FindDeviceBtn.Word = "Find Device";
            this.FindDeviceBtn.Click += new System.EventHandler(this.FindDeviceBtn_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 350);
            this.Controls.Add(this.ChkInsertOnMOved1);
            this.Controls.Add(this.FingerTypeLabel);
            this.Controls.Add(this.FingerProgress);
            this.Controls.Add(this.ObdavoButton2);
            this.Controls.Add(this.ObdavoButton1);
            this.Controls.Add(this.FingerCombo);
            this.Controls.Add(this.FindDeviceBtn);
            this.Controls.Add(this.ToDateEDit3);
            this.Controls.Add(this.FromDateEDit3);
            this.Controls.Add(this.GroupBox2);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ImportAttendanceLogs";
            this.Text = "attendance log";
            this.Word = "attendance log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportAttendanceLogs_FormClosing);
            this.FormLoaded += new System.EventHandler(this.GetDalratraSearchOptionsForm);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.GroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fields are reset to their start values before InitializeComponent runs.
        /// </summary>
        public ImportAttendanceLogs()
        {
            components = null;
            Dvs = null;
            ChFinger = true;
            GetAttLogTimer = null;
            _TypeTableEmployee = "";
            TbDeviceType = null;
            ReverseStatus = false;
            SelectedAttlogs1TB = null;
            onDataReceivedIsUsed = false;
            InitializeComponent();
        }
        /// <summary>
        /// OnType is ignored; the call falls through to the parameterless ShowMe.
        /// </summary>
        public void ShowMe(String OnType)
        {
            this.ShowMe();
        }
        /// <summary>
        /// Fills the combo from devices with type_id 0 to 3 and selects the first item, so
        /// FingerCombo.Value is non-empty whenever any item exists. It then adds one button per
        /// fingerprint device (Tag 0) and per Excel device (Tag 1).
        /// </summary>
        private void GetDeviceListAndFillCombo()
        {
            FingerCombo.Sorted = false;
            TBReader Tbx = Functions.GetTBReader("select type_id, name from devices where type_id in (0,1,2,3)", DataAccessingType.ProgramData);
            while (Tbx.Read())
                FingerCombo.AddItem(Tbx["type_id"], Tbx.GetString("name"), null);
            if (FingerCombo.Items.Count > 0)
                FingerCombo.SelectedIndex = 0;
            Dvs = new DvicesCollection(DeviceType.FingerPrint);
            if (Dvs.Items.Count > 0)
            {
                foreach (DeviceInfo DeviceInfo in Dvs.Items)
                {
                    CreateButton(DeviceInfo.DeviceGuide, DeviceInfo.DeviceTypeName, 0).Click += new System.EventHandler(DeviceButton_Click);
                }
            }
            // Tbx is reused for the Excel device list, which is read through the ExcelDevice
            // access type.
            Tbx = Functions.GetTBReader("select guide, name from exceldevices", DataAccessingType.ExcelDevice);
            while (Tbx.Read())
            {
                CreateButton(Tbx.GetString(0), Tbx.GetString(1), 1).Click += new System.EventHandler(DeviceButton_Click);
            }
        }
        /// <summary>
        /// Pulls logs from the device behind the clicked button; which path runs is picked from the
        /// button's Tag.
        /// </summary>
        private void DeviceButton_Click(object sender, EventArgs e)
        {
            // Captured before ChFinger is cleared, so the first click sees true and every later
            // click sees false.
            bool FirstClick = ChFinger;
            if (ChFinger)
            {
                ChFinger = false;
            }
            Control CBtn = (Control)sender;
            int TypeId = Functions.CInt(CBtn.Tag);
            try
            {
                switch (TypeId)
                {
                    case 0:
                        DeviceInfo DeviceInfo = Dvs[CBtn.Name];
                        DeviceInfo.Tools.FingerGetAttLog(false);
                        break;
                    case 1:
                        // If the import reports failure, the method returns before the button is
                        // restyled, so the button stays unmarked and can be tried again.
                        if (!HRStaticsTools.ImportLogFromType(((Control)sender).Name, FirstClick, ((Control)sender).Text))
                            return;
                        break;
                }
                // Marks the button as used. Fingerprint buttons (Tag 0) are then disabled, while
                // Excel buttons (Tag 1) stay clickable.
                CBtn.Font = new System.Drawing.Font(CBtn.Font.Name, CBtn.Font.Size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                CBtn.Enabled = TypeId == 1;
            }
            catch (System.Exception ex)
            {
                // On an exception the error is shown, and the button keeps its font and enabled
                // state.
                DatabaseVoids.ShowError(ex, Term("attendance log"));
            }
        }
        /// <summary>
        /// The button's Name carries the device id that is looked up later, and its Tag carries the
        /// path selector. Its width is the panel width minus 10 (252 - 10 = 242), and with a margin
        /// of 5 the buttons stack down the flow panel.
        /// </summary>
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton CreateButton(string ReadID, string BtnText, int FingerTypeID)
        {
            Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton FingerBtn = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            FingerBtn.Name = ReadID;
            FingerBtn.Text = BtnText;
            FingerBtn.Size = new System.Drawing.Size(GroupBox2.Width - 10, 25);
            FingerBtn.Tag = FingerTypeID;
            GroupBox2.Controls.Add(FingerBtn);
            FingerBtn.Margin = new System.Windows.Forms.Padding(5);
            return FingerBtn;
        }
        /// <summary>
        /// Runs on FormLoaded: it builds the device lists, then sets both date edits to today,
        /// replacing the designer's fixed dates.
        /// </summary>
        private void GetDalratraSearchOptionsForm(object sender, EventArgs e)
        {
            GetDeviceListAndFillCombo();
            System.DateTime Today = System.DateTime.Now.Date;
            ToDateEDit3.Value = Today;
            FromDateEDit3.Value = Today;
        }
        private void CloseDalratraForm(object sender, EventArgs e)
        {
            Close();
        }
        private void ObdavoButton1_Click(object sender, EventArgs e)
        {
            // The casts to int drop any fractional part of DateValue, so only whole-day values
            // reach the query.
            GenerateAttendance((int)FromDateEDit3.DateValue, (int)ToDateEDit3.DateValue);
        }
        /// <summary>
        /// Starts the timed import. It returns silently when nothing is selected in the combo, and
        /// also when the settings row for the selection is missing; in that case neither the timer
        /// nor the progress display is started.
        /// </summary>
        private void GenerateAttendance(int From, int To)
        {
            if (Functions.NoText(FingerCombo.Value))
                return;
            // BETWEEN is inclusive, so rows on both the From and the To day are taken. The start,
            // end and main dates are shifted by main_add_hours.
            SelectedAttlogs1TB = Functions.GetTBReader("select attendancedata_id as ID,setting1empdevices_id,main_date,ADDDATE(start_date_time,INTERVAL main_add_hours HOUR) as start_date_time, ADDDATE(end_date_time,INTERVAL main_add_hours HOUR) as end_date_time,"
                + " ADDDATE(main_date,INTERVAL main_add_hours HOUR) as MainEmpDate from attendancedata where main_date between " + From + " and " + To, DataAccessingType.Default);
            if (SelectedAttlogs1TB.Count > 0)
            {
                TbDeviceType = Functions.GetTBReader("SELECT * from setting2typedevices where convert(SelectedId,char) = '" + SqlText(FingerCombo.Value) + "'", DataAccessingType.ProgramData);
                if (!TbDeviceType.Read())
                    return;
                if (GetAttLogTimer == null)
                {
                    GetAttLogTimer = new System.Windows.Forms.Timer();
                    GetAttLogTimer.Interval = 1000;
                    GetAttLogTimer.Tick += new System.EventHandler(GetAttLogTimer_Tick);
                }
                _TypeTableEmployee = DatabaseProperties.GeneralProperties.GetText("TypeTableEmployee");
                if (!FingerTypeLabel.Visible)
                {
                    FingerTypeLabel.Visible = true;
                    FingerProgress.Visible = true;
                }
                // The progress bar is reset and sized to the row count, so one tick per row fills
                // it exactly.
                FingerProgress.Value = 0;
                FingerProgress.Maximum = SelectedAttlogs1TB.Count;
                FingerTypeLabel.Text = Term("Import attendance log with connect to device");
                ReverseStatus = TbDeviceType.GetBoolean("ReverseStatus");
                GetAttLogTimer.Start();
            }
            else
                Functions.MsgBox("There is no log to import or precessing again");
        }
        /// <summary>
        /// Joins each selected type into a backtick-quoted column test. For example, types A and B
        /// give " `A`=1 and  `B`=1". An empty list gives "".
        /// </summary>
        private string GetDeviceTypesFilter()
        {
            String FilterStr = "";
            foreach (string Type in GetSelectedDeviceTypes())
            {
                if (FilterStr.Length > 0)
                    FilterStr += " and ";
                FilterStr += " `" + Type + "`=1";
            }
            return FilterStr;
        }
        /// <summary>
        /// Returns null when nothing is selected; otherwise GROUP BY yields each SelectedType once.
        /// </summary>
        private List<string> GetSelectedDeviceTypes()
        {
            String SelectedPortID = FingerCombo.Value;
            if (Functions.NoText(SelectedPortID))
                return null;
            return Functions.GetList("select SelectedType from setting2typedevices where convert(SelectedId,char) = '" + SqlText(SelectedPortID) + "' group by SelectedType");
        }
        /// <summary>
        /// Returns data1 from the settings row for the selected combo value, or "" when nothing is
        /// selected.
        /// </summary>
        private string GetSelectedDeviceData()
        {
            String SelectedDeviceID = FingerCombo.Value;
            if (!Functions.NoText(SelectedDeviceID))
                return Functions.GetString("select data1 from setting2typedevices where convert(SelectedId,char) = '" + SqlText(SelectedDeviceID) + "'", DataAccessingType.ProgramData);
            return "";
        }
        /// <summary>
        /// Handles one attendancedata row per tick. When the cursor is exhausted, it stops the
        /// timer and reports Done.
        /// </summary>
        private void GetAttLogTimer_Tick(object sender, System.EventArgs e)
        {
            if (onDataReceivedIsUsed)
                return;
            onDataReceivedIsUsed = true;
            if (SelectedAttlogs1TB.Read())
            {
                String AttendanceQuery = "";
                String EmpDeviceIDQuery = "";
                FingerTypeLabel.Text = SelectedAttlogs1TB.GetDate("main_date").ToString(DatabaseProperties.DateFormat);
                String FromDeviceDT = GetDeviceTypesFilter();
                // Fetches the device log rows for this row's setting1empdevices_id. The call uses
                // the selection's data1, the employee table type, the type filter and the
                // reverse-status flag.
                TBReader DeviceData = HRStaticsTools.GetAttendanceFromSignedFingers(GetSelectedDeviceData(), _TypeTableEmployee, SelectedAttlogs1TB.GetInt("setting1empdevices_id"), FromDeviceDT, ReverseStatus);

                if (DeviceData.Count > 0)
                {
                    // A fresh GUID becomes the attendancedevice id unless an existing row is found
                    // for this port and employee-device pair.
                    string _Id = System.Guid.NewGuid().ToString();
                    string CheckDeviceIDQuery = "select attendancedevice_id from attendancedevice where SelectedPortId = " + Functions.CInt(FingerCombo.Value) + " and setting1empdevices_id = " + SelectedAttlogs1TB.GetInt("setting1empdevices_id");
                    String DeviceidExists = Functions.GetString(CheckDeviceIDQuery, DataAccessingType.ExcelDevice);
                    if (!Functions.NoText(DeviceidExists))
                    {
                        // Yes reuses the existing id and updates its lastupdate, appending LIMIT 1
                        // when the checkbox is ticked. No leaves at once; this row has already
                        // been read, so the next tick moves on, and the progress bar is not
                        // advanced for it.
                        if (Functions.BooleanMessegeYesNo("Attendance device id is exists, Do you want to overwrite new one ?"))
                        {
                            _Id = DeviceidExists;
                            Functions.ExcuteThis("Update attendancedevice set lastupdate = now() where attendancedevice_id = '" + SqlText(_Id) + "'" + (ChkInsertOnMOved1.Checked ? " limit 1" : ""));
                        }
                        else
                        {
                            onDataReceivedIsUsed = false;
                            return;
                        }
                    }
                    else
                    {
                        // Eleven values in column order: the id, the combo value, NULL, now(),
                        // five NULLs, the combo value again, and the employee-device id.
                        AttendanceQuery = "INSERT INTO attendancedevice VALUES(";
                        string _ParamsInsert = "'" + SqlText(_Id) + "','" + SqlText(FingerCombo.Value)
                            + "',NULL,now(),NULL,NULL,NULL,NULL,NULL,'" + SqlText(FingerCombo.Value)
                            + "'," + SelectedAttlogs1TB.GetInt("setting1empdevices_id");
                        Functions.InsertValues("attendancedevice", AttendanceQuery, _ParamsInsert);
                    }

                    // Writes one deviceranges row per log day; rows without a main_date are
                    // skipped.
                    while (DeviceData.Read())
                    {
                        if (Functions.NoText(DeviceData["main_date"]))
                            continue;
                        // While the checkbox is ticked, a day that already has a deviceranges row
                        // under this id is left as it is. Otherwise REPLACE overwrites it.
                        if (ChkInsertOnMOved1.Checked)
                        {
                            if (Functions.GetNumber("select count(*) from deviceranges where attendancedevice_id = '" + SqlText(_Id) + "' and date(main_date) = '" + SqlText(DeviceData.GetString("main_date")) + "'", DataAccessingType.ExcelDevice) > 0)
                            {
                                continue;
                            }
                        }
                        double StartDate = 0; double EndDate = 0;
                        // Markers in AttendanceQuery and values in EmpDeviceIDQuery are built in
                        // step, so each optional piece appears in both or in neither. For example,
                        // a day with only first_in_time and first_in_fingerprint gives
                        // ",:start_date_time,N" and "'id','date',start,'fp'".
                        AttendanceQuery = "REPLACE INTO deviceranges VALUES(";
                        EmpDeviceIDQuery = "'" + SqlText(_Id) + "','" + SqlText(DeviceData.GetString("main_date")) + "'";
                        if (!Functions.NoText(DeviceData["first_in_time"]))
                        {
                            AttendanceQuery += ",:start_date_time";
                            // Times are stored as the numeric value that GetDateValue returns, not
                            // as quoted text.
                            StartDate = Functions.GetDateValue(DeviceData.GetDate("first_in_time"));
                            EmpDeviceIDQuery = EmpDeviceIDQuery + "," + StartDate.ToString();
                        }
                        if (!Functions.NoText(DeviceData["last_out_time"]))
                        {
                            AttendanceQuery += ",:end_date_time";
                            EndDate = Functions.GetDateValue(DeviceData.GetDate("last_out_time"));
                            EmpDeviceIDQuery = EmpDeviceIDQuery + "," + EndDate.ToString();
                        }
                        if (!Functions.NoText(DeviceData["first_in_fingerprint"]))
                        {
                            AttendanceQuery += ",N";
                            EmpDeviceIDQuery = EmpDeviceIDQuery + ",'" + SqlText(DeviceData["first_in_fingerprint"]) + "'";
                        }
                        else if (!Functions.NoText(DeviceData["first_in_face_emoji"]))
                        {
                            AttendanceQuery += ",N";
                            EmpDeviceIDQuery = EmpDeviceIDQuery + ",'" + SqlText(DeviceData["first_in_face_emoji"]) + "'";
                        }
                        if (!Functions.NoText(DeviceData["last_out_picture"]))
                        {
                            AttendanceQuery += ",N";
                            EmpDeviceIDQuery = EmpDeviceIDQuery + ",'" + SqlText(DeviceData["last_out_picture"]) + "'";
                        }
                        if (!Functions.NoText(DeviceData["last_out_face_emoji"]))
                        {
                            AttendanceQuery += ",N";
                            EmpDeviceIDQuery = EmpDeviceIDQuery + ",'" + SqlText(DeviceData["last_out_face_emoji"]) + "'";
                        }
                        Functions.InsertValues("deviceranges", AttendanceQuery, EmpDeviceIDQuery);
                    }
                }
                else
                {
                    // The date label gains a second line saying the device returned nothing for
                    // this row; no attendancedevice row is touched.
                    FingerTypeLabel.Text = FingerTypeLabel.Text + "\r\n" + Term("There is no data from selected finger device");
                }

                // Counts the row as done whether or not the device returned data.
                FingerProgress.Value = FingerProgress.Value + 1;
            }
            else
            {
                GetAttLogTimer.Stop();
                Functions.MsgBox("Done");
            }
            onDataReceivedIsUsed = false;
        }

        /// <summary>
        /// Stops the timer so no tick runs against the form after it closes.
        /// </summary>
        private void ImportAttendanceLogs_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GetAttLogTimer != null)
                GetAttLogTimer.Stop();
        }

        private void FindDeviceBtn_Click(object sender, EventArgs e)
        {
            Functions.ExcuteThis("Find Device");
        }

        /// <summary>
        /// Turns the value into text, then doubles each backslash and each single quote. For
        /// example, it's a\b becomes it''s a\\b.
        /// </summary>
        private static string SqlText(object Value)
        {
            return Functions.CString(Value).Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
