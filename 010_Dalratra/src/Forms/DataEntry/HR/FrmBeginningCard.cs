/*
 * Data-entry form for an HR beginning card. Its controls are tied to stored fields through
 * SaveInField, and the base form's load, save and delete events drive the handlers. Choosing an
 * employee rebuilds a detail grid of cost center, branch, project and employee. Outside record
 * loading, it also fills the last work day and recomputes working days from the first HR_DateCalc
 * code. After an insert or update, HR helpers run for the record and its employee, and the
 * employee's stored card date is checked against dtDate.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;

#endregion

namespace Dalratra.Forms.DataEntry.HR
{
    public class FrmBeginningCard : FormDataEntryDalratra
    {
        #region Constructors

        public FrmBeginningCard()
        {
            InitializeComponent();

            // The guide key, security mode and card name are set after InitializeComponent, so
            // they apply once the designer controls exist.
            KeysToSave[GuideField] = "E112DECCD3BE4016A023D18FFC923252";
            SecurityType = SecurityType.ByLevel;
            SecurityCardName = "BeginningCard-HR";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Only warns when the name is blank; the handler itself does not cancel the save.
        /// </summary>
        private void OnSaveButtonClicked(object c, EventArgs e)
        {
            if (txtName.Text.NoText()) MessageBox.Show(string.Format(ProgramLanguage.Term("Enter the {0}"), ProgramLanguage.Term(txtName.Word)));
        }

        private void OnDataInserted(object c, EventArgs e)
        {
            AfterSave();
        }

        private void OnDataUpdated(object c, EventArgs e)
        {
            AfterSave();
        }

        /// <summary>
        /// Shared by the insert and update handlers, so both paths run the same follow-up steps.
        /// </summary>
        private void AfterSave()
        {
            var id = srchEmployee.Value;
            // Without a selected employee none of the HR helpers or queries run.
            if (id.NoText()) return;

            HRStaticsTools.CheckBiggingCardActions(CurrentGuide);
            HRStaticsTools.CheckEmployee(srchEmployee.Value);

            var reader = Functions.GetTBReader("Select Top 1 Date From HR_BeginningCard Where Records_N = '" + SqlValue(id) + "'");
            if (!reader.Read()) return;
            // A missing or blank date, or one that differs from the form's date, leads to the
            // employee update below.
            if (reader["Date"].NoText() || reader["Date"].CDate() != dtDate.Value)
                Functions.ExcuteThis("Update HR_Employees Set ExpiryDate='" + SqlValue(id) + "'");
        }

        /// <summary>
        /// Fires on each employee change, including while a record is shown or a new one is set.
        /// </summary>
        private void OnEmployeeChanged(object c, EventArgs e)
        {
            // Clears the last work day first so a previous employee's date does not remain when no
            // expiry date is found.
            dtLastWorkDay.DateValue = 0;
            GetBeginningCardDetials();
            // The grid is already refreshed above. The expiry date and working-day lookups happen
            // only for a user's change to a non-empty employee.
            if (srchEmployee.IsEmpty || InShowData || InSetNewRecord) return;
            var dt = HRStaticsTools.GetLastExpiryDate(srchEmployee.Value);
            if (dt.HasValue)
                dtLastWorkDay.Value = dt.Value;
            DateWps_Clc();
        }

        /// <summary>
        /// Working days are the whole days between dtDate and the stored date. Example: dtDate of
        /// 10 June and a stored date of 1 June give 9. Time parts are dropped by .Date, and a later
        /// stored date gives a negative count.
        /// </summary>
        private void DateWps_Clc()
        {
            srchLastDatecalc.Value = GetDatecalcCode();
            // With no code or a non-date result, numWorkingDays keeps its previous value.
            if (srchLastDatecalc.IsEmpty) return;
            var obj = Functions.GetObject("Select Top 1 Date From DateWps_Employees Where Id = '" + SqlValue(srchLastDatecalc.Value) + "'");
            if (!(obj is DateTime)) return;
            numWorkingDays.Value = dtDate.Value.Date.ToOADate() - ((DateTime)obj).Date.ToOADate();
        }

        /// <summary>
        /// Returns the code of the lowest-ID HR_DateCalc row, whatever employee is selected.
        /// </summary>
        private string GetDatecalcCode()
        {
            var sql = "Select Top 1 Code From HR_DateCalc order by ID";
            return Functions.GetString(sql);
        }

        /// <summary>
        /// Rebuilds the grid from the employee's row returned by select statement 16. Up to four
        /// rows can appear, one per non-empty, permitted value.
        /// </summary>
        private void GetBeginningCardDetials()
        {
            grdDetails.Rows.Clear();

            if (srchEmployee.IsEmpty) return;

            var reader = Functions.GetTBReader(Functions.GetSelectStatement(16) + " Where Word='" + SqlValue(srchEmployee.Value) + "'");
            if (reader.Read())
            {
                LogAction(reader.GetString("CostCenter"), ICardType.CostCenters, "Cost Center");
                LogAction(reader.GetString("Branch"), ICardType.Branches, "Branch");
                LogAction(reader.GetString("Project"), ICardType.Projects, "Project");
                LogAction(reader.GetString("Employee"), ICardType.None, "Employee");
            }
        }

        /// <summary>
        /// Adds one grid row with a translated title and the looked-up value. ICardType.None skips
        /// both the permission check and the lookup, so the raw value is shown.
        /// </summary>
        private void LogAction(string value, ICardType type, string title)
        {
            if (value.NoText()) return;
            var id = "";
            //Check Security
            if (type != ICardType.None && !DatabaseValues.AllowAction(PermissionsCommand.BrowsePosted, value, type)) return;
            // The row is added only after the blank and permission checks pass, so skipped values
            // leave no empty rows.
            var r = grdDetails.Rows.Add();
            if (type != ICardType.None)
            {
                var info = Functions.GetSearchInformation(type);
                // Builds the lookup from the search information's Value1 column, Value3 source and
                // Value2 match column.
                var sql = "Select " + info.Value1 + " From " + info.Value3 + " Where " + info.Value2 + " = '" + SqlValue(value) + "'";
                id = Functions.GetString(sql);
            }
            else
                id = value;
            r.Cells["ColHRBC_B"].Value = ProgramLanguage.Term(title);
            r.Cells["ColHRBC_H"].Value = id;
        }

        private void OnFormWillBeLoad(object c, EventArgs e)
        {
            HRStaticsTools.PrepareEmployeeCardForView();

            // Columns are added once at load; LogAction fills cells by these two names.
            grdDetails.Cols.Add("ColHRBC_B", ProgramLanguage.Term("Fingerprint Setting (Biometric)"), 125);
            grdDetails.Cols.Add("ColHRBC_H", ProgramLanguage.Term("ColHRBC_H"), 125);
        }

        private void OnDataRecordLoaded(object c, EventArgs e)
        {
            //*************************** Set BeginningCard Grid
            GetBeginningCardDetials();
        }

        /// <summary>
        /// Runs the same employee helper as after save, using the employee still on the form.
        /// </summary>
        private void OnDataDeleted(object c, EventArgs e)
        {
            HRStaticsTools.CheckEmployee(srchEmployee.Value);
        }

        private void OnNeedVacationChanged(object c, EventArgs e)
        {
            // Skipped while a record is shown or a new one is set, so stored vacation values are
            // not overwritten.
            if (InShowData || InSetNewRecord) return;
            // The vacation search is editable only while the box is checked. Checking it fills the
            // default card from the HRC_DefaultVacationCard option, and unchecking it clears the
            // value.
            srchVacations.ReadOnly = !chkNeedVacation.Checked;
            if (chkNeedVacation.Checked)
                srchVacations.Value = DatabaseProperties.GetGuidOption("HRC_DefaultVacationCard");
            else
                srchVacations.Value = "";
        }

        #endregion

        #region Autogenerated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            txtName = new XtrDataText();
            dtDate = new XtrDataDate();
            srchFirstDateWorking = new XtrSearchData();
            cmbType = new SecurityComboBox();
            srchEmployee = new XtrSearchData();
            numRecordNumber = new XtrDataNumber();
            btnBrowse = new ObdavoButton();
            imgPicture = new EnterImageData();
            dtLastWorkDay = new XtrDataDate();
            lblFind = new ObdavoLabel();
            grdDetails = new xGrid();
            grdDetailsDefaultCellStyle = new iGCellStyle(true);
            grdDetailsDefaultColHdrStyle = new iGColHdrStyle(true);
            grdDetailsRowTextColCellStyle = new iGCellStyle(true);
            srchLastDatecalc = new XtrSearchData();
            chkNeedVacation = new EnterCheckBoxData();
            numWorkingDays = new XtrDataNumber();
            chkWorksAsBenchman = new EnterCheckBoxData();
            srchVacations = new XtrSearchData();
            ((ISupportInitialize)Errp).BeginInit();
            ((ISupportInitialize)imgPicture).BeginInit();
            ((ISupportInitialize)grdDetails).BeginInit();
            SuspendLayout();
            // 
            // BtnClose
            // 
            BtnClose.Location = new Point(611, 366);
            BtnClose.TabIndex = 12;
            // 
            // BtnDelete
            // 
            BtnDelete.Location = new Point(517, 366);
            BtnDelete.TabIndex = 11;
            // 
            // BtnUpdate
            // 
            BtnUpdate.Location = new Point(423, 366);
            BtnUpdate.TabIndex = 10;
            // 
            // BtnNew
            // 
            BtnNew.Location = new Point(329, 366);
            BtnNew.TabIndex = 9;
            // 
            // BtnInsert
            // 
            BtnInsert.Location = new Point(235, 366);
            BtnInsert.TabIndex = 8;
            // 
            // BtnPrint
            // 
            BtnPrint.Location = new Point(136, 366);
            BtnPrint.TabIndex = 7;
            BtnPrint.Visible = true;
            // 
            // txtName
            // 
            txtName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtName.CharsList = "";
            txtName.ClearOnNew = true;
            txtName.IsNeeded = true;
            txtName.IsUnique = false;
            txtName.Location = new Point(10, 168);
            txtName.MaxLength = 256;
            txtName.Multiline = true;
            txtName.Name = "ColFHWD_Name";
            txtName.RelatedLabel = null;
            txtName.ReserveWord = "";
            txtName.SaveInField = "ColFHWD_Name";
            txtName.Size = new Size(421, 37);
            txtName.TabIndex = 5;
            txtName.ValueEquation = "";
            txtName.Word = "ColFHWD_Name";
            // 
            // dtDate
            // 
            dtDate.AllowNullValues = false;
            dtDate.DateFormat = DateFormats.MinusShort;
            dtDate.DateType = IDateType.Miladi;
            dtDate.DateValue = 43987D;
            dtDate.DefaultValue = new DateTime(0L);
            dtDate.Location = new Point(10, 44);
            dtDate.MinimumSize = new Size(50, 21);
            dtDate.Name = "Date";
            dtDate.OnlyDate = false;
            dtDate.SaveInField = "Date";
            dtDate.Size = new Size(189, 21);
            dtDate.TabIndex = 2;
            dtDate.Value = new DateTime(2020, 6, 7, 0, 0, 0, 0);
            dtDate.ValueEquation = "";
            dtDate.Word = "Date";
            // 
            // srchFirstDateWorking
            // 
            srchFirstDateWorking.ClearOnNew = true;
            srchFirstDateWorking.CostomFilter = CustomSecurityFilter.NeedToSet;
            srchFirstDateWorking.DefaultValue = "";
            srchFirstDateWorking.IsNeeded = false;
            srchFirstDateWorking.IsUnique = false;
            srchFirstDateWorking.Location = new Point(10, 106);
            srchFirstDateWorking.MaxLength = 256;
            srchFirstDateWorking.Name = "FirstDateWorking";
            srchFirstDateWorking.RelatedLabel = null;
            srchFirstDateWorking.SaveInField = "FirstDateWorking";
            srchFirstDateWorking.SearchAutoType = ICardType.HRContracts;
            srchFirstDateWorking.SearchCondition = "";
            srchFirstDateWorking.Size = new Size(372, 21);
            srchFirstDateWorking.TabIndex = 4;
            srchFirstDateWorking.Value = "";
            srchFirstDateWorking.ValueEquation = "";
            srchFirstDateWorking.Word = "FirstDateWorking";
            // 
            // cmbType
            // 
            cmbType.DrawMode = DrawMode.Normal;
            cmbType.Enabled = false;
            cmbType.Location = new Point(216, 13);
            cmbType.Name = "HRL_Type";
            cmbType.Size = new Size(191, 21);
            cmbType.TabIndex = 1;
            cmbType.TabStop = false;
            // 
            // srchEmployee
            // 
            srchEmployee.ClearOnNew = true;
            srchEmployee.CostomFilter = CustomSecurityFilter.NeedToSet;
            srchEmployee.DefaultValue = "";
            srchEmployee.IsNeeded = true;
            srchEmployee.IsUnique = false;
            srchEmployee.Location = new Point(10, 75);
            srchEmployee.MaxLength = 256;
            srchEmployee.Name = "Employee";
            srchEmployee.RelatedLabel = null;
            srchEmployee.SaveInField = "Employee";
            srchEmployee.SearchAutoType = ICardType.AllAgents;
            srchEmployee.SearchCondition = "Type=0";
            srchEmployee.Size = new Size(372, 21);
            srchEmployee.TabIndex = 3;
            srchEmployee.Value = "";
            srchEmployee.ValueEquation = "";
            srchEmployee.Word = "Employee";
            srchEmployee.ValueChanged += OnEmployeeChanged;
            // 
            // numRecordNumber
            // 
            numRecordNumber.AllowNegative = true;
            numRecordNumber.AllowPart = true;
            numRecordNumber.AutoNumber = true;
            numRecordNumber.CharsList = "";
            numRecordNumber.ClearOnNew = true;
            numRecordNumber.DefaultValue = 0D;
            numRecordNumber.FormatCostom = "0.00";
            numRecordNumber.FormatType = IFormatetype.Custom;
            numRecordNumber.IsNeeded = true;
            numRecordNumber.IsUnique = true;
            numRecordNumber.Location = new Point(10, 13);
            numRecordNumber.MaxLength = 256;
            numRecordNumber.Name = "Record_N";
            numRecordNumber.RelatedLabel = null;
            numRecordNumber.ReserveWord = "";
            numRecordNumber.SaveInField = "Record_N";
            numRecordNumber.Size = new Size(189, 21);
            numRecordNumber.TabIndex = 0;
            numRecordNumber.TabStop = false;
            numRecordNumber.Value = 0D;
            numRecordNumber.ValueEquation = "";
            numRecordNumber.Word = "Record_N";
            // 
            // btnBrowse
            // 
            btnBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            btnBrowse.Field = "";
            btnBrowse.Location = new Point(598, 278);
            btnBrowse.MyCommand = "";
            btnBrowse.Name = "ObdavoButtonDalratra1";
            btnBrowse.Size = new Size(100, 78);
            btnBrowse.StartLocation = new Point(0, 0);
            btnBrowse.TabIndex = 6;
            btnBrowse.Text = "Browse";
            btnBrowse.Word = "Browse";
            // 
            // imgPicture
            // 
            imgPicture.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            imgPicture.BorderStyle = BorderStyle.FixedSingle;
            imgPicture.BrowseButton = btnBrowse;
            imgPicture.FileType = 0;
            imgPicture.ImageLocation = @"\Images\EmEmployeePicture.ir";
            imgPicture.Location = new Point(448, 278);
            imgPicture.MyFunction = "";
            imgPicture.Name = "Picture";
            imgPicture.SaveInField = "Picture";
            imgPicture.Size = new Size(147, 78);
            imgPicture.SizeMode = PictureBoxSizeMode.Zoom;
            imgPicture.TabIndex = 96;
            imgPicture.TabStop = false;
            imgPicture.Word = "Browse";
            // 
            // dtLastWorkDay
            // 
            dtLastWorkDay.AllowNullValues = true;
            dtLastWorkDay.DateFormat = DateFormats.MinusShort;
            dtLastWorkDay.DateType = IDateType.Miladi;
            dtLastWorkDay.DateValue = 43987D;
            dtLastWorkDay.DefaultValue = new DateTime(0L);
            dtLastWorkDay.Location = new Point(10, 137);
            dtLastWorkDay.MinimumSize = new Size(50, 21);
            dtLastWorkDay.Name = "LastWorkDay";
            dtLastWorkDay.OnlyDate = false;
            dtLastWorkDay.ReadOnly = true;
            dtLastWorkDay.SaveInField = "LastWorkDay";
            dtLastWorkDay.Size = new Size(305, 21);
            dtLastWorkDay.TabIndex = 2;
            dtLastWorkDay.Value = new DateTime(2020, 6, 7, 0, 0, 0, 0);
            dtLastWorkDay.ValueEquation = "";
            dtLastWorkDay.Word = "LastWorkDay";
            // 
            // lblFind
            // 
            lblFind.Location = new Point(380, 44);
            lblFind.Name = "FIND";
            lblFind.Size = new Size(250, 16);
            lblFind.TabIndex = 97;
            lblFind.Text = "Find";
            lblFind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblFind.Word = "Find";
            // 
            // grdDetails
            // 
            grdDetails.AllowUserToSortData = true;
            grdDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdDetails.BorderStyle = iGBorderStyle.Flat;
            grdDetails.DefaultCol.CellStyle = grdDetailsDefaultCellStyle;
            grdDetails.DefaultCol.ColHdrStyle = grdDetailsDefaultColHdrStyle;
            grdDetails.ForeColor = SystemColors.WindowText;
            grdDetails.Header.Height = 20;
            grdDetails.Location = new Point(448, 63);
            grdDetails.Name = "iGrdForBeginningCard";
            grdDetails.ReadOnly = false;
            grdDetails.RightToLeft = RightToLeft.No;
            grdDetails.RowTextCol.CellStyle = grdDetailsRowTextColCellStyle;
            grdDetails.Size = new Size(250, 212);
            grdDetails.TabIndex = 98;
            grdDetails.TreeCol = null;
            grdDetails.TreeLines.Color = SystemColors.WindowText;
            grdDetails.UseProgramStyle = true;
            grdDetails.WindowKey = "";
            grdDetails.Word = "";
            // 
            // srchLastDatecalc
            // 
            srchLastDatecalc.ClearOnNew = true;
            srchLastDatecalc.CostomFilter = CustomSecurityFilter.NeedToSet;
            srchLastDatecalc.DefaultValue = "";
            srchLastDatecalc.IsNeeded = false;
            srchLastDatecalc.IsUnique = false;
            srchLastDatecalc.Location = new Point(10, 244);
            srchLastDatecalc.MaxLength = 256;
            srchLastDatecalc.Name = "LastDatecalc";
            srchLastDatecalc.RelatedLabel = null;
            srchLastDatecalc.SaveInField = "Datecalc";
            srchLastDatecalc.SearchAutoType = ICardType.HrRefinementCards;
            srchLastDatecalc.SearchCondition = "Done = 0";
            srchLastDatecalc.Size = new Size(372, 21);
            srchLastDatecalc.TabIndex = 99;
            srchLastDatecalc.Value = "";
            srchLastDatecalc.ValueEquation = "";
            srchLastDatecalc.Word = "LastDatecalc";
            // 
            // chkNeedVacation
            // 
            chkNeedVacation.CommandKey = "";
            chkNeedVacation.DefaultValue = false;
            chkNeedVacation.Location = new Point(10, 306);
            chkNeedVacation.Name = "NeedVacation";
            chkNeedVacation.SaveInField = "NeedVacation";
            chkNeedVacation.Size = new Size(305, 19);
            chkNeedVacation.TabIndex = 100;
            chkNeedVacation.Text = "Vacation";
            chkNeedVacation.Value = 0;
            chkNeedVacation.Word = "Vacation";
            chkNeedVacation.CheckedChanged += OnNeedVacationChanged;
            // 
            // numWorkingDays
            // 
            numWorkingDays.AllowNegative = true;
            numWorkingDays.AllowPart = true;
            numWorkingDays.AutoNumber = false;
            numWorkingDays.CharsList = "";
            numWorkingDays.ClearOnNew = true;
            numWorkingDays.DefaultValue = 0D;
            numWorkingDays.FormatCostom = "0.00";
            numWorkingDays.FormatType = IFormatetype.Custom;
            numWorkingDays.IsNeeded = false;
            numWorkingDays.IsUnique = false;
            numWorkingDays.Location = new Point(10, 275);
            numWorkingDays.MaxLength = 256;
            numWorkingDays.Name = "NumberOfWorkersDaysDay";
            numWorkingDays.RelatedLabel = null;
            numWorkingDays.ReserveWord = "";
            numWorkingDays.SaveInField = "WorkingDays";
            numWorkingDays.Size = new Size(305, 21);
            numWorkingDays.TabIndex = 101;
            numWorkingDays.Value = 0D;
            numWorkingDays.ValueEquation = "";
            numWorkingDays.Word = "NumberOfWorkersDaysDay";
            // 
            // chkWorksAsBenchman
            // 
            chkWorksAsBenchman.CommandKey = "";
            chkWorksAsBenchman.DefaultValue = false;
            chkWorksAsBenchman.Location = new Point(10, 215);
            chkWorksAsBenchman.Name = "WorksAsBenchman";
            chkWorksAsBenchman.SaveInField = "WorksAsBenchman";
            chkWorksAsBenchman.Size = new Size(421, 19);
            chkWorksAsBenchman.TabIndex = 100;
            chkWorksAsBenchman.Text = "WorksAsBenchman";
            chkWorksAsBenchman.Value = 0;
            chkWorksAsBenchman.Word = "WorksAsBenchman";
            // 
            // srchVacations
            // 
            srchVacations.ClearOnNew = true;
            srchVacations.CostomFilter = CustomSecurityFilter.NeedToSet;
            srchVacations.DefaultValue = "";
            srchVacations.IsNeeded = false;
            srchVacations.IsUnique = false;
            srchVacations.Location = new Point(10, 335);
            srchVacations.MaxLength = 256;
            srchVacations.Name = "VacationsDepartment";
            srchVacations.ReadOnly = true;
            srchVacations.RelatedLabel = null;
            srchVacations.SaveInField = "Vacations";
            srchVacations.SearchAutoType = ICardType.HRGeneral_Vacation;
            srchVacations.SearchCondition = "";
            srchVacations.Size = new Size(372, 21);
            srchVacations.TabIndex = 99;
            srchVacations.Value = "";
            srchVacations.ValueEquation = "";
            srchVacations.Word = "VacationsDepartment";
            // 
            // FrmBeginningCard
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(707, 396);
            Controls.Add(numWorkingDays);
            Controls.Add(chkWorksAsBenchman);
            Controls.Add(chkNeedVacation);
            Controls.Add(srchLastDatecalc);
            Controls.Add(grdDetails);
            Controls.Add(lblFind);
            Controls.Add(btnBrowse);
            Controls.Add(imgPicture);
            Controls.Add(txtName);
            Controls.Add(srchVacations);
            Controls.Add(dtLastWorkDay);
            Controls.Add(dtDate);
            Controls.Add(srchFirstDateWorking);
            Controls.Add(cmbType);
            Controls.Add(srchEmployee);
            Controls.Add(numRecordNumber);
            Name = "HrBeginningCard";
            Text = "Employee Data";
            Word = "Employee Data";
            FormWillBeLoad += OnFormWillBeLoad;
            SaveButtonClicked += OnSaveButtonClicked;
            DataUpdateSuccessfully += OnDataUpdated;
            DataInsertedSuccessfully += OnDataInserted;
            DataRecordLoaded += OnDataRecordLoaded;
            DataDeletedSuccessfully += OnDataDeleted;
            Controls.SetChildIndex(numRecordNumber, 0);
            Controls.SetChildIndex(srchEmployee, 0);
            Controls.SetChildIndex(cmbType, 0);
            Controls.SetChildIndex(srchFirstDateWorking, 0);
            Controls.SetChildIndex(dtDate, 0);
            Controls.SetChildIndex(dtLastWorkDay, 0);
            Controls.SetChildIndex(srchVacations, 0);
            Controls.SetChildIndex(txtName, 0);
            Controls.SetChildIndex(imgPicture, 0);
            Controls.SetChildIndex(btnBrowse, 0);
            Controls.SetChildIndex(lblFind, 0);
            Controls.SetChildIndex(grdDetails, 0);
            Controls.SetChildIndex(srchLastDatecalc, 0);
            Controls.SetChildIndex(chkNeedVacation, 0);
            Controls.SetChildIndex(chkWorksAsBenchman, 0);
            Controls.SetChildIndex(numWorkingDays, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            ((ISupportInitialize)Errp).EndInit();
            ((ISupportInitialize)imgPicture).EndInit();
            ((ISupportInitialize)grdDetails).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Autogenerated Fields

        private System.ComponentModel.IContainer components = null;
        private XtrDataText txtName;
        private XtrDataDate dtDate;
        private XtrSearchData srchFirstDateWorking;
        private SecurityComboBox cmbType;
        private XtrSearchData srchEmployee;
        private XtrDataNumber numRecordNumber;
        private ObdavoButton btnBrowse;
        private EnterImageData imgPicture;
        private XtrDataDate dtLastWorkDay;
        private ObdavoLabel lblFind;
        private xGrid grdDetails;
        private iGCellStyle grdDetailsDefaultCellStyle;
        private iGColHdrStyle grdDetailsDefaultColHdrStyle;
        private iGCellStyle grdDetailsRowTextColCellStyle;
        private XtrSearchData srchLastDatecalc;
        private EnterCheckBoxData chkNeedVacation;
        private XtrDataNumber numWorkingDays;
        private EnterCheckBoxData chkWorksAsBenchman;
        private XtrSearchData srchVacations;

        #endregion
    }
}
