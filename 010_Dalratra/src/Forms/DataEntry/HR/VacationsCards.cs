/*
 * Runs a Windows Forms data-entry card that records employee vacations in the Vacations table,
 * with attachments saved to VacationAttachments. On load, the vacation-type combo is filled from a
 * cached VacationTypes reader, filtered by whether the daily or the hourly radio is checked.
 * Before a save, ValidateVacation counts earlier requests for the same employee whose dates
 * overlap the new range. When the DontCheckVacations setting is not 0, it also reads the
 * employee's balance for the chosen type through VacationsGuide and VacationsValue. Changing the
 * employee or leaving the type combo runs the same validation as a preview through
 * CheckVacationBalance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Forms;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.HR
{
    public class VacationsCards : FormDataEntryDalratra
    {
        /// <summary>
        /// Employee id used in the last balance lookup; VacationsGuide overwrites it on each call
        /// that gets past its empty checks.
        /// </summary>
        string EmpolyeeID;
        /// <summary>
        /// Balance table from the most recent VacationsGuide call, or null before the first
        /// successful lookup.
        /// </summary>
        yDataTable yVacationDays;
        /// <summary>
        /// Holds the default-value rules that FillData attaches to XtrEmployee.
        /// </summary>
        ControlDefaultValueCollection vLocMethditation;
        /// <summary>
        /// Lazily filled VacationTypes reader behind ATGuide; null until first read.
        /// </summary>
        TBReader vGuide;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Daily radio: CheckedValue 0 in the IsHourly field; its Checked state picks the combo
        /// filter and the duplicate-request behaviour.
        /// </summary>
        private XtrDataRadio XtrRadioStatus_Request;
        private XtrDataRadio XtrIsHourlyVacattion;
        private XtrDataText XtrLocation;
        private XtrDataDate XtrStarteDate;
        private XtrDataDate XtrEndDate;
        /// <summary>
        /// Saves to the StartTime column and pairs with XtrScheduleTimeFinished in the hourly time
        /// box.
        /// </summary>
        private XtrDataTime ScTimeEndDate;
        private XtrDataTime XtrScheduleTimeFinished;
        private ObdavoGroupBox XtrGroupBoxAMPM;
        private EnterCheckBoxData XtrChkDays;
        private ObdavoGroupBox XtrGroupBoxDays;
        public EnterCheckBoxData Chk1;
        public EnterCheckBoxData Chk5;
        public EnterCheckBoxData Chk6;
        public EnterCheckBoxData Chk4;
        public EnterCheckBoxData Chk3;
        public EnterCheckBoxData Chk2;
        public EnterCheckBoxData Chk0;
        private XtrSearchData XtrEmployee;
        private XtrSearchData XtrSearchSection;
        private XtrDataCombo XtrGuideVacationTypes;
        private ObdavoLabel LblTimeTo;
        private ObdavoLabel LblTimeFrom;
        private XtrDataText XtrSubject;
        private SecurityComboBox XtrSecurityCombo;
        private XtrDataText XtrNotes;
        private XtrDataText XtrRemarks;
        private XtrSearchData XtrSearchProject;
        private XtrSearchData XtrSearchBranch;
        private EnterCheckBoxData XtrChkPaid;
        private XtrDataNumber XtrRecordNumber;
        private XtrSearchData XtrSearchCostCenter;
        private XtrSearchData XtrSearchProjectID;
        private XtrSearchData XtrSearchBranchID;
        private Elegant.Ui.Label LBLLetterEmpo;
        public ObdavoButton BtBrowse;
        public EnterImageData enterImageData1;
        private XtrEnterDataGrid GTGridVacations;
        private ObdavoLabel LblAttachments;
        private EnterCheckBoxData XtrChkExtra;
        /// <summary>
        /// Read-only display of the looked-up balance; ValidateVacation and CheckVacationBalance
        /// write it.
        /// </summary>
        private XtrDataNumber XtrDaysCount;
        private XtrDataDate XtrDate;
        private XtrSearchData XtrSearchAlternate;

        public VacationsCards()
        {
            EmpolyeeID = "";
            yVacationDays = null;
            vGuide = null;
            components = null;
            // Controls must exist before the locker, key and handler wiring below reference them.
            InitializeComponent();

            ControlsLibraries.AddControlsNeededLocker(this, XtrSearchSection, XtrEmployee);

            // Adds EmpID to the base form's key map before any load or save uses it.
            KeysToSave["EmpID"] = "EmpID";

            SecurityType = global::SecurityType.ByLevel;
            SecurityCardName = "VacationsCards";

            DataRecordLoaded += new EventHandler(VacationsCards_DataRecordLoaded);

            vLocMethditation = new ControlDefaultValueCollection();
        }

        /// <summary>
        /// Returns the employee's balance rows as of today, or null when no employee or no vacation
        /// type is chosen. A null here makes ValidateVacation accept the record.
        /// </summary>
        yDataTable VacationsGuide()
        {
            if ((XtrEmployee.IsEmpty) || (Functions.NoText(XtrGuideVacationTypes.Value)))
                return null;

            EmpolyeeID = XtrEmployee.Value;
            yVacationDays = HRStaticsTools.GetEmployeeVacationRefinement(EmpolyeeID, 0, Functions.TodayValue());
            return yVacationDays;
        }

        /// <summary>
        /// Scans the balance rows for the one whose GuideID equals the selected type and returns
        /// its VacationDays. It returns 0 when there is no lookup or no row matches. Each call
        /// repeats the database lookup.
        /// </summary>
        double VacationsValue()
        {
            yDataTable vTable;

            vTable = VacationsGuide();
            if (vTable == null)
                return 0;

            foreach (yDataRow vRow2 in vTable.Rows)
            {
                if (Functions.IsEqualString(vRow2["GuideID"], XtrGuideVacationTypes.Value))
                {
                    return Functions.CNumber(vRow2["VacationDays"]);
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns false to block a save. The first stage checks for overlapping requests and runs
        /// only when an employee is set. The second stage checks the balance and runs only when
        /// DontCheckVacations is not 0.
        /// </summary>
        bool ValidateVacation()
        {

            if (!XtrEmployee.IsEmpty)
            {

                string vConditions = "";
                // CurrentGuide is placed into the SQL as is, so it must already be numeric text.
                if (!Functions.NoText(CurrentGuide))
                    vConditions = " OR Guides.CardGuideArchiveID = " + CurrentGuide + " ";

                // The query counts earlier requests whose range contains the new start or the new
                // end, or lies inside the new range. Example: an existing 10–15 matches a new 12–20
                // because 12 lies inside it. A new 5–20 encloses it, so it is counted too.
                double vStartValue = Functions.IsNoNumber(XtrStarteDate.DateValue, XtrEndDate.DateValue);
                double vEndValue = Functions.IsNoNumber(XtrEndDate.DateValue, XtrStarteDate.DateValue);

                string[] vParts = new string[13];
                // The first part joins Vacations to its request-status table. The remaining parts
                // build the employee filter and the three overlap tests.
                vParts[0] = "SELECT [ZK_WWW_Vacations].Status FROM Vacations INNER JOIN [ZK_WWW_Vacations] ON Vacations.Record_ID = [ZK_WWW_Vacations].Vactions_RecordID WHERE \n (Guides.AllowAll=1 ";
                vParts[1] = vConditions;
                vParts[2] = ") AND (Vacations.EmployeeID = '";
                // Doubling single quotes keeps an apostrophe in the employee value from ending the
                // SQL string literal.
                vParts[3] = Functions.CString(XtrEmployee.Value).Replace("'", "''");
                vParts[4] = "') AND ( ((";
                vParts[5] = vStartValue.ToString();
                vParts[6] = " >= Vacations.StartDate) AND (";
                vParts[7] = vStartValue.ToString();
                vParts[8] = " <= Vacations.EndDate) OR ((";
                vParts[9] = vEndValue.ToString();
                vParts[10] = " >= Vacations.StartDate) AND (";
                vParts[11] = vEndValue.ToString();
                vParts[12] = " <= Vacations.EndDate)) OR ((" + vStartValue.ToString() + " <= Vacations.StartDate) AND (" + vEndValue.ToString() + " >= Vacations.EndDate)))";

                double tProg = Functions.GetNumber(string.Concat(vParts), DataAccessingType.Normal);

                // A positive result means at least one overlapping request exists.
                if (tProg > 0)
                {
                    // For a daily vacation an overlap is a hard stop. For an hourly one the user
                    // may confirm and continue.
                    if (XtrRadioStatus_Request.Checked)
                    {
                        Functions.MsgBox( "لا يمكن تسجيل الاجازة لان الاجازة تم تسجيلها من قبل الموظف ولازالت بحالة التقدم");
                        return false;
                    }
                    if (!Functions.BooleanMessegeYesNo(Term("لا يمكن تسجيل الاجازة لان الاجازة تم تسجيلها من قبل الموظف ولازالت بحالة التقدم") + " \n" + Term("هل تريد الاستمرار في التسجيل ؟")))
                        return false;
                }
            }

            // A setting of 0 skips the whole balance stage, so only the overlap check can reject
            // the record.
            if (DatabaseProperties.GeneralProperties.GetNumber("DontCheckVacations") == 0)
                return true;

            if (VacationsGuide() == null)
            {
                return true;
            }

            double dVacationsValue = VacationsValue();

            if (XtrSearchSection.IsEmpty && XtrEmployee.IsEmpty)
                XtrDaysCount.Value = 0;
            else
                XtrDaysCount.Value = dVacationsValue;

            // The balance must exceed 1. Example: a balance of 1 is rejected, while 1.5 passes. No
            // matching type row gives 0, which is also rejected.
            if (dVacationsValue <= 1)
            {
                Functions.MsgBox("عذراً يجب اضافة رصيد اجازات لهذا الموظف");
                return false;
            }
            else
                return true;
         
        }

        /// <summary>
        /// Previews validation while the user edits. It clears the label and the day count first,
        /// and does nothing further while the setting is 0 or InShowData is set. The result of
        /// ValidateVacation is ignored here; only its messages and the day count take effect.
        /// </summary>
        private void CheckVacationBalance()
        {
            LBLLetterEmpo.Visible = false;
            XtrDaysCount.Value = 0;
            if (DatabaseProperties.GeneralProperties.GetNumber("DontCheckVacations") == 0)
                return;

            if (InShowData)
                return;

            ValidateVacation();
        }

        private void VacationsCards_DataRecordLoaded(object sender, EventArgs e)
        {
            // Pushes the stored VacationType value from the loaded record into the combo through
            // SetValue.
            XtrGuideVacationTypes.SetValue(MyReader[XtrGuideVacationTypes.SaveInField]);
        }

        /// <summary>
        /// The first read runs the query; later reads reuse the same reader for the life of the
        /// form, so edits to VacationTypes appear only after the form is reopened.
        /// </summary>
        TBReader ATGuide
        {
            get 
            {
                if (vGuide == null)
                    vGuide = Functions.GetTBReader("SELECT VacationID,VacationName,IsHourly FROM VacationTypes", DataAccessingType.ReadOnly);
                return vGuide; 
            }
        }

        private void VacationsCards_FormWillBeLoad(object sender, EventArgs e)
        {
            // The grid columns are added in FormWillBeLoad, before FormLoaded fills the rest of
            // the form.
            GTGridVacations.AddTextColumn("Subject");
            XtrGridTools.AddAttachmentCol(GTGridVacations, "Attachment", "عرض", true);
        }

        private void VacationsCards_FormLoaded(object sender, EventArgs e)
        {
            XtrGuideVacationTypes.Enabled = false;
            // Disabling the combo before filling it means users see the type but cannot change it
            // directly.
            FillData();
            if (DatabaseProperties.GeneralProperties.GetNumber("DontCheckVacations")==0)
                XtrDaysCount.Visible = false;
        }

        /// <summary>
        /// Rebuilds the type list for the current radio state and applies project and branch
        /// restrictions from the guide options. It selects the first type for a new record and
        /// registers the employee default rules.
        /// </summary>
        private void FillData()
        {
            XtrGuideVacationTypes.Items.Clear();
            string vFilter = "";
            if (XtrRadioStatus_Request.Checked)
                vFilter = "ISNULL(IsHourly, 0) = 0";
            else
                vFilter = "IsHourly = 1";
            string tWord;
            DataTable tTable = ATGuide.GetTable(vFilter);
            foreach (DataRow vRow in tTable.Rows){
                XtrGuideVacationTypes.AddItem
                (
                    Functions.CString(vRow["VacationID"]),
                    Functions.CString(vRow["VacationName"]),
                    null
                );
            }
            tWord = DatabaseProperties.GetGuidOption("DefaultProject");
            if (!Dalratra.Classes.Functions.NoText(tWord))
            {
                // The option text is inserted inside IN (...) unchanged, so it must already be a
                // valid SQL list such as 3,7.
                XtrSearchProject.SearchCondition = "Record_ID IN (" + tWord + ")";
            }

            tWord = DatabaseProperties.GetGuidOption("DefaultBranch");
            if(!Dalratra.Classes.Functions.NoText(tWord))
            {
                XtrSearchBranch.SearchCondition = "Record_ID IN (" + tWord + ")";
            }

            // Skipped while InShowData is set so a loaded record keeps its own type; also skipped
            // when the filter returned no types.
            if (!InShowData && XtrGuideVacationTypes.Items.Count > 0)
                XtrGuideVacationTypes.SelectedIndex = 0;

            ControlDefaultValue vDefVal;
            // Ties XtrEmployee to three search boxes, each named with the field that AddRule
            // receives.
            vDefVal = vLocMethditation.AddLocMethod(XtrEmployee);
            vDefVal.AddRule(XtrSearchCostCenter, "Department_ID");
            vDefVal.AddRule(XtrSearchProjectID, "CostCenter_ID");
            vDefVal.AddRule(XtrSearchBranchID, "Branche_ID");
        }

        /// <summary>
        /// Only the daily radio is wired to this handler, so the list refreshes whenever its
        /// checked state changes.
        /// </summary>
        private void XtrRadioStatus_Request_CheckChanged(object sender, EventArgs e)
        {
            FillData();
        }

        private void XtrChkDays_CheckChanged(object sender, EventArgs e)
        {
            // XtrChkPaid and XtrChkExtra also call this handler. Whichever box fires it, the days
            // group always follows XtrChkDays only.
            XtrGroupBoxDays.Enabled = XtrChkDays.Checked;
        }

        void VacationsCards_BeforeDataSave(object sender, CancelEventArgs e)
        {

            // A failed validation stops the save before the time check runs.
            e.Cancel = !ValidateVacation();

            if (e.Cancel)
                return;

            // Both times below 0.00001 count as unset, and the designer's initial DateValue is
            // below that threshold. If either time is set, the check passes.
            if (XtrIsHourlyVacattion.Checked && ScTimeEndDate.DateValue < 0.00001 
                && XtrScheduleTimeFinished.DateValue < 0.00001)
            {
                ShowError(ScTimeEndDate);
                ShowError(XtrScheduleTimeFinished);
                e.Cancel = true;
            }
        }

        private void VacationsCards_DataRecordNew(object sender, EventArgs e)
        {

        }

        void VacationsCards_FormSaveButtonIsClicked(object sender, EventArgs e)
        {
            // Copies the vacation type name into the required Title field when it is left blank.
            if (Functions.NoText(XtrLocation.Text))
                XtrLocation.Text = XtrGuideVacationTypes.Text;
        }

        /// <summary>
        /// XtrSearchAlternate is wired here too, so changing the alternate re-checks the main
        /// employee's balance.
        /// </summary>
        private void XtrEmployee_ValueChanged(object sender, EventArgs e)
        {
            CheckVacationBalance();
        }

        private void XtrGuideVacationTypes_Leave(object sender, EventArgs e)
        {
            CheckVacationBalance();
        }

        /// <summary>
        /// Also subscribed to DataRecordLoaded, so each loaded record starts with the label hidden.
        /// </summary>
        private void VacationsCards_HideLetterLabel(object sender, EventArgs e)
        {
            LBLLetterEmpo.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each data control's SaveInField names the column it loads and saves.
        /// Both radios share IsHourly, and the hourly radio's MyControl is the time group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.XtrRadioStatus_Request = new XtrDataRadio();
            this.XtrIsHourlyVacattion = new XtrDataRadio();
            this.XtrGroupBoxAMPM = new ObdavoGroupBox();
            this.LblTimeTo = new ObdavoLabel();
            this.LblTimeFrom = new ObdavoLabel();
            this.ScTimeEndDate = new XtrDataTime();
            this.XtrScheduleTimeFinished = new XtrDataTime();
            this.XtrLocation = new XtrDataText();
            this.XtrStarteDate = new XtrDataDate();
            this.XtrEndDate = new XtrDataDate();
            this.XtrChkDays = new EnterCheckBoxData();
            this.XtrGroupBoxDays = new ObdavoGroupBox();
            this.Chk1 = new EnterCheckBoxData();
            this.Chk5 = new EnterCheckBoxData();
            this.Chk6 = new EnterCheckBoxData();
            this.Chk4 = new EnterCheckBoxData();
            this.Chk3 = new EnterCheckBoxData();
            this.Chk2 = new EnterCheckBoxData();
            this.Chk0 = new EnterCheckBoxData();
            this.XtrEmployee = new XtrSearchData();
            this.XtrSearchSection = new XtrSearchData();
            this.XtrGuideVacationTypes = new XtrDataCombo();
            this.XtrSubject = new XtrDataText();
            this.XtrSecurityCombo = new SecurityComboBox();
            this.XtrNotes = new XtrDataText();
            this.XtrRemarks = new XtrDataText();
            this.XtrSearchProject = new XtrSearchData();
            this.XtrSearchBranch = new XtrSearchData();
            this.XtrChkPaid = new EnterCheckBoxData();
            this.XtrRecordNumber = new XtrDataNumber();
            this.XtrSearchCostCenter = new XtrSearchData();
            this.XtrSearchProjectID = new XtrSearchData();
            this.XtrSearchBranchID = new XtrSearchData();
            this.LBLLetterEmpo = new Elegant.Ui.Label();
            this.BtBrowse = new ObdavoButton();
            this.enterImageData1 = new EnterImageData();
            this.GTGridVacations = new XtrEnterDataGrid();
            this.LblAttachments = new ObdavoLabel();
            this.XtrChkExtra = new EnterCheckBoxData();
            this.XtrDaysCount = new XtrDataNumber();
            this.XtrDate = new XtrDataDate();
            this.XtrSearchAlternate = new XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.XtrGroupBoxAMPM.SuspendLayout();
            this.XtrGroupBoxDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GTGridVacations)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(638, 548);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(544, 548);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(450, 548);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(356, 548);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(262, 548);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(159, 548);
            // 
            // XtrRadioStatus_Request
            // 
            this.XtrRadioStatus_Request.AutoLoadFromRecord = true;
            this.XtrRadioStatus_Request.AutoSaveFromRecord = true;
            this.XtrRadioStatus_Request.Checked = true;
            this.XtrRadioStatus_Request.CheckedValue = 0;
            this.XtrRadioStatus_Request.DefaultValue = true;
            this.XtrRadioStatus_Request.Id = "vc-radio-daily";
            this.XtrRadioStatus_Request.Location = new System.Drawing.Point(9, 38);
            this.XtrRadioStatus_Request.MyControl = null;
            this.XtrRadioStatus_Request.Name = "XtrRadioStatus_Request";
            this.XtrRadioStatus_Request.SaveInField = "IsHourly";
            this.XtrRadioStatus_Request.Size = new System.Drawing.Size(141, 23);
            this.XtrRadioStatus_Request.TabIndex = 4;
            this.XtrRadioStatus_Request.Text = "Daily vacation";
            this.XtrRadioStatus_Request.Word = "Daily vacation";
            this.XtrRadioStatus_Request.CheckedChanged += new System.EventHandler(this.XtrRadioStatus_Request_CheckChanged);
            // 
            // XtrIsHourlyVacattion
            // 
            this.XtrIsHourlyVacattion.AutoLoadFromRecord = true;
            this.XtrIsHourlyVacattion.AutoSaveFromRecord = true;
            this.XtrIsHourlyVacattion.CheckedValue = 1;
            this.XtrIsHourlyVacattion.DefaultValue = false;
            this.XtrIsHourlyVacattion.Id = "vc-radio-hourly";
            this.XtrIsHourlyVacattion.Location = new System.Drawing.Point(158, 38);
            this.XtrIsHourlyVacattion.MyControl = this.XtrGroupBoxAMPM;
            this.XtrIsHourlyVacattion.Name = "XtrIsHourlyVacattion";
            this.XtrIsHourlyVacattion.SaveInField = "IsHourly";
            this.XtrIsHourlyVacattion.Size = new System.Drawing.Size(141, 23);
            this.XtrIsHourlyVacattion.TabIndex = 4;
            this.XtrIsHourlyVacattion.Text = "Hourly vacation";
            this.XtrIsHourlyVacattion.Word = "Hourly vacation";
            // 
            // XtrGroupBoxAMPM
            // 
            this.XtrGroupBoxAMPM.BackColor = System.Drawing.Color.Transparent;
            this.XtrGroupBoxAMPM.Controls.Add(this.LblTimeTo);
            this.XtrGroupBoxAMPM.Controls.Add(this.LblTimeFrom);
            this.XtrGroupBoxAMPM.Controls.Add(this.ScTimeEndDate);
            this.XtrGroupBoxAMPM.Controls.Add(this.XtrScheduleTimeFinished);
            this.XtrGroupBoxAMPM.Location = new System.Drawing.Point(14, 212);
            this.XtrGroupBoxAMPM.Name = "XtrGroupBoxAMPM";
            this.XtrGroupBoxAMPM.RelatedControl = null;
            this.XtrGroupBoxAMPM.ReplasmentLabel = "";
            this.XtrGroupBoxAMPM.Size = new System.Drawing.Size(274, 90);
            this.XtrGroupBoxAMPM.TabIndex = 8;
            this.XtrGroupBoxAMPM.TabStop = false;
            this.XtrGroupBoxAMPM.Text = "Time";
            this.XtrGroupBoxAMPM.Visible = false;
            this.XtrGroupBoxAMPM.Word = "Time";
            // 
            // LblTimeTo
            // 
            this.LblTimeTo.AutoSize = false;
            this.LblTimeTo.Id = "vc-label-time-to";
            this.LblTimeTo.Location = new System.Drawing.Point(38, 52);
            this.LblTimeTo.Name = "LblTimeTo";
            this.LblTimeTo.Size = new System.Drawing.Size(48, 21);
            this.LblTimeTo.TabIndex = 8;
            this.LblTimeTo.Text = "To";
            this.LblTimeTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblTimeTo.Word = "To";
            // 
            // LblTimeFrom
            // 
            this.LblTimeFrom.AutoSize = false;
            this.LblTimeFrom.Id = "vc-label-time-from";
            this.LblTimeFrom.Location = new System.Drawing.Point(38, 19);
            this.LblTimeFrom.Name = "LblTimeFrom";
            this.LblTimeFrom.Size = new System.Drawing.Size(48, 21);
            this.LblTimeFrom.TabIndex = 8;
            this.LblTimeFrom.Text = "From";
            this.LblTimeFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblTimeFrom.Word = "From";
            // 
            // ScTimeEndDate
            // 
            this.ScTimeEndDate.AllowNull = true;
            this.ScTimeEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ScTimeEndDate.DateValue = 2.31482E-06D;
            this.ScTimeEndDate.Id = "vc-time-start";
            this.ScTimeEndDate.IsNeeded = false;
            this.ScTimeEndDate.KeyTip = "";
            this.ScTimeEndDate.LabelText = "";
            this.ScTimeEndDate.Location = new System.Drawing.Point(87, 19);
            this.ScTimeEndDate.MyLabel = null;
            this.ScTimeEndDate.Name = "ScTimeEndDate";
            this.ScTimeEndDate.RelatedDateValue = null;
            this.ScTimeEndDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ScTimeEndDate.SaveInField = "StartTime";
            this.ScTimeEndDate.Size = new System.Drawing.Size(133, 21);
            this.ScTimeEndDate.TabIndex = 7;
            this.ScTimeEndDate.TextEditorWidth = 127;
            this.ScTimeEndDate.Value = null;
            this.ScTimeEndDate.ValueEquation = "";
            this.ScTimeEndDate.ValueNumber = 0D;
            this.ScTimeEndDate.View12Hours = true;
            this.ScTimeEndDate.ViewSeconds = false;
            this.ScTimeEndDate.Word = "";
            // 
            // XtrScheduleTimeFinished
            // 
            this.XtrScheduleTimeFinished.AllowNull = true;
            this.XtrScheduleTimeFinished.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.XtrScheduleTimeFinished.DateValue = 2.31482E-06D;
            this.XtrScheduleTimeFinished.Id = "vc-time-end";
            this.XtrScheduleTimeFinished.IsNeeded = false;
            this.XtrScheduleTimeFinished.KeyTip = "";
            this.XtrScheduleTimeFinished.LabelText = "";
            this.XtrScheduleTimeFinished.Location = new System.Drawing.Point(87, 52);
            this.XtrScheduleTimeFinished.MyLabel = null;
            this.XtrScheduleTimeFinished.Name = "XtrScheduleTimeFinished";
            this.XtrScheduleTimeFinished.RelatedDateValue = null;
            this.XtrScheduleTimeFinished.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.XtrScheduleTimeFinished.SaveInField = "EndTime";
            this.XtrScheduleTimeFinished.Size = new System.Drawing.Size(133, 21);
            this.XtrScheduleTimeFinished.TabIndex = 7;
            this.XtrScheduleTimeFinished.TextEditorWidth = 127;
            this.XtrScheduleTimeFinished.Value = null;
            this.XtrScheduleTimeFinished.ValueEquation = "";
            this.XtrScheduleTimeFinished.ValueNumber = 0D;
            this.XtrScheduleTimeFinished.View12Hours = true;
            this.XtrScheduleTimeFinished.ViewSeconds = false;
            this.XtrScheduleTimeFinished.Word = "";
            // 
            // XtrLocation
            // 
            this.XtrLocation.ActivateAltAction = false;
            this.XtrLocation.CharsList = "";
            this.XtrLocation.ClearOnNew = true;
            this.XtrLocation.Id = "vc-text-title";
            this.XtrLocation.IsNeeded = true;
            this.XtrLocation.IsUnique = false;
            this.XtrLocation.KeyTip = "T";
            this.XtrLocation.LabelText = "Title";
            this.XtrLocation.Location = new System.Drawing.Point(14, 67);
            this.XtrLocation.MaxLength = 256;
            this.XtrLocation.Name = "XtrLocation";
            this.XtrLocation.RelatedLabel = null;
            this.XtrLocation.ReserveWord = "";
            this.XtrLocation.SaveInField = "VacationName";
            this.XtrLocation.Size = new System.Drawing.Size(274, 21);
            this.XtrLocation.TabIndex = 5;
            this.XtrLocation.TextEditorWidth = 205;
            this.XtrLocation.ValueEquation = "";
            this.XtrLocation.Word = "Title";
            // 
            // XtrStarteDate
            // 
            this.XtrStarteDate.AllowNullValues = false;
            this.XtrStarteDate.DateFormat = DateFormats.MinusShort;
            this.XtrStarteDate.DateType = IDateType.Miladi;
            this.XtrStarteDate.DateValue = 44589D;
            this.XtrStarteDate.DefaultValue = new System.DateTime(((long)(0)));
            this.XtrStarteDate.Id = "vc-date-start";
            this.XtrStarteDate.KeyTip = "T";
            this.XtrStarteDate.LabelText = "Start date";
            this.XtrStarteDate.Location = new System.Drawing.Point(348, 67);
            this.XtrStarteDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.XtrStarteDate.Name = "XtrStarteDate";
            this.XtrStarteDate.OnlyDate = true;
            this.XtrStarteDate.SaveInField = "StartDate";
            this.XtrStarteDate.Size = new System.Drawing.Size(233, 21);
            this.XtrStarteDate.TabIndex = 6;
            this.XtrStarteDate.Text = "30-1-2022";
            this.XtrStarteDate.TextEditorWidth = 164;
            this.XtrStarteDate.Value = new System.DateTime(2022, 1, 30, 0, 0, 0, 0);
            this.XtrStarteDate.ValueEquation = "";
            this.XtrStarteDate.Word = "Start date";
            // 
            // XtrEndDate
            // 
            this.XtrEndDate.AllowNullValues = true;
            this.XtrEndDate.DateFormat = DateFormats.MinusShort;
            this.XtrEndDate.DateType = IDateType.Miladi;
            this.XtrEndDate.DateValue = 44589D;
            this.XtrEndDate.DefaultValue = new System.DateTime(((long)(0)));
            this.XtrEndDate.Id = "vc-date-end";
            this.XtrEndDate.KeyTip = "T";
            this.XtrEndDate.LabelText = "End date";
            this.XtrEndDate.Location = new System.Drawing.Point(348, 96);
            this.XtrEndDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.XtrEndDate.Name = "XtrEndDate";
            this.XtrEndDate.OnlyDate = true;
            this.XtrEndDate.SaveInField = "EndDate";
            this.XtrEndDate.Size = new System.Drawing.Size(233, 21);
            this.XtrEndDate.TabIndex = 6;
            this.XtrEndDate.Text = "30-1-2022";
            this.XtrEndDate.TextEditorWidth = 164;
            this.XtrEndDate.Value = new System.DateTime(2022, 1, 30, 0, 0, 0, 0);
            this.XtrEndDate.ValueEquation = "";
            this.XtrEndDate.Word = "End date";
            // 
            // XtrChkDays
            // 
            this.XtrChkDays.CommandKey = "";
            this.XtrChkDays.DefaultValue = false;
            this.XtrChkDays.Id = "vc-check-days";
            this.XtrChkDays.Location = new System.Drawing.Point(346, 214);
            this.XtrChkDays.Name = "XtrChkDays";
            this.XtrChkDays.SaveInField = "ByWeekDays";
            this.XtrChkDays.Size = new System.Drawing.Size(139, 21);
            this.XtrChkDays.TabIndex = 42;
            this.XtrChkDays.Text = "Specific days";
            this.XtrChkDays.Value = 0;
            this.XtrChkDays.Word = "Specific days";
            this.XtrChkDays.CheckedChanged += new System.EventHandler(this.XtrChkDays_CheckChanged);
            // 
            // XtrGroupBoxDays
            // 
            this.XtrGroupBoxDays.BackColor = System.Drawing.Color.Transparent;
            this.XtrGroupBoxDays.Controls.Add(this.Chk1);
            this.XtrGroupBoxDays.Controls.Add(this.Chk5);
            this.XtrGroupBoxDays.Controls.Add(this.Chk6);
            this.XtrGroupBoxDays.Controls.Add(this.Chk4);
            this.XtrGroupBoxDays.Controls.Add(this.Chk3);
            this.XtrGroupBoxDays.Controls.Add(this.Chk2);
            this.XtrGroupBoxDays.Controls.Add(this.Chk0);
            this.XtrGroupBoxDays.Enabled = false;
            this.XtrGroupBoxDays.Location = new System.Drawing.Point(348, 243);
            this.XtrGroupBoxDays.Name = "XtrGroupBoxDays";
            this.XtrGroupBoxDays.RelatedControl = null;
            this.XtrGroupBoxDays.ReplasmentLabel = "";
            this.XtrGroupBoxDays.Size = new System.Drawing.Size(363, 90);
            this.XtrGroupBoxDays.TabIndex = 43;
            this.XtrGroupBoxDays.TabStop = false;
            this.XtrGroupBoxDays.Text = "Days";
            this.XtrGroupBoxDays.Word = "Days";
            // 
            // Chk1
            // 
            this.Chk1.CommandKey = "";
            this.Chk1.DefaultValue = false;
            this.Chk1.Id = "vc-check-day1";
            this.Chk1.Location = new System.Drawing.Point(105, 19);
            this.Chk1.Name = "Chk1";
            this.Chk1.SaveInField = "Monday";
            this.Chk1.Size = new System.Drawing.Size(55, 26);
            this.Chk1.TabIndex = 2;
            this.Chk1.Text = "Monday";
            this.Chk1.Value = 0;
            this.Chk1.Word = "Monday";
            // 
            // Chk5
            // 
            this.Chk5.CommandKey = "";
            this.Chk5.DefaultValue = false;
            this.Chk5.Id = "vc-check-day5";
            this.Chk5.Location = new System.Drawing.Point(292, 19);
            this.Chk5.Name = "Chk5";
            this.Chk5.SaveInField = "Friday";
            this.Chk5.Size = new System.Drawing.Size(65, 26);
            this.Chk5.TabIndex = 6;
            this.Chk5.Text = "Friday";
            this.Chk5.Value = 0;
            this.Chk5.Word = "Friday";
            // 
            // Chk6
            // 
            this.Chk6.CommandKey = "";
            this.Chk6.DefaultValue = false;
            this.Chk6.Id = "vc-check-day6";
            this.Chk6.Location = new System.Drawing.Point(24, 19);
            this.Chk6.Name = "Chk6";
            this.Chk6.SaveInField = "Saturday";
            this.Chk6.Size = new System.Drawing.Size(61, 26);
            this.Chk6.TabIndex = 0;
            this.Chk6.Text = "Saturday";
            this.Chk6.Value = 0;
            this.Chk6.Word = "Saturday";
            // 
            // Chk4
            // 
            this.Chk4.CommandKey = "";
            this.Chk4.DefaultValue = false;
            this.Chk4.Id = "vc-check-day4";
            this.Chk4.Location = new System.Drawing.Point(198, 50);
            this.Chk4.Name = "Chk4";
            this.Chk4.SaveInField = "Thursday";
            this.Chk4.Size = new System.Drawing.Size(62, 26);
            this.Chk4.TabIndex = 5;
            this.Chk4.Text = "Thursday";
            this.Chk4.Value = 0;
            this.Chk4.Word = "Thursday";
            // 
            // Chk3
            // 
            this.Chk3.CommandKey = "";
            this.Chk3.DefaultValue = false;
            this.Chk3.Id = "vc-check-day3";
            this.Chk3.Location = new System.Drawing.Point(198, 19);
            this.Chk3.Name = "Chk3";
            this.Chk3.SaveInField = "Wednesday";
            this.Chk3.Size = new System.Drawing.Size(74, 26);
            this.Chk3.TabIndex = 4;
            this.Chk3.Text = "Wednesday";
            this.Chk3.Value = 0;
            this.Chk3.Word = "Wednesday";
            // 
            // Chk2
            // 
            this.Chk2.CommandKey = "";
            this.Chk2.DefaultValue = false;
            this.Chk2.Id = "vc-check-day2";
            this.Chk2.Location = new System.Drawing.Point(105, 50);
            this.Chk2.Name = "Chk2";
            this.Chk2.SaveInField = "Tuesday";
            this.Chk2.Size = new System.Drawing.Size(58, 26);
            this.Chk2.TabIndex = 3;
            this.Chk2.Text = "Tuesday";
            this.Chk2.Value = 0;
            this.Chk2.Word = "Tuesday";
            // 
            // Chk0
            // 
            this.Chk0.CommandKey = "";
            this.Chk0.DefaultValue = false;
            this.Chk0.Id = "vc-check-day0";
            this.Chk0.Location = new System.Drawing.Point(24, 50);
            this.Chk0.Name = "Chk0";
            this.Chk0.SaveInField = "Sunday";
            this.Chk0.Size = new System.Drawing.Size(53, 26);
            this.Chk0.TabIndex = 1;
            this.Chk0.Text = "Sunday";
            this.Chk0.Value = 0;
            this.Chk0.Word = "Sunday";
            // 
            // XtrEmployee
            // 
            this.XtrEmployee.ClearOnNew = true;
            this.XtrEmployee.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrEmployee.DefaultValue = "";
            this.XtrEmployee.Id = "vc-search-employee";
            this.XtrEmployee.IsNeeded = false;
            this.XtrEmployee.IsUnique = false;
            this.XtrEmployee.KeyTip = "T";
            this.XtrEmployee.LabelText = "Employee";
            this.XtrEmployee.Location = new System.Drawing.Point(14, 125);
            this.XtrEmployee.MaxLength = 256;
            this.XtrEmployee.Name = "XtrEmployee";
            this.XtrEmployee.RelatedLabel = null;
            this.XtrEmployee.SaveInField = "EmployeeID";
            this.XtrEmployee.SearchAutoType = ICardType.AgentsCards;
            this.XtrEmployee.SearchCondition = "IsEmployee = 1";
            this.XtrEmployee.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrEmployee.Size = new System.Drawing.Size(336, 21);
            this.XtrEmployee.TabIndex = 45;
            this.XtrEmployee.Text = "-";
            this.XtrEmployee.TextEditorWidth = 267;
            this.XtrEmployee.Value = "";
            this.XtrEmployee.ValueEquation = "";
            this.XtrEmployee.Word = "Employee";
            this.XtrEmployee.ValueChanged += new System.EventHandler(this.XtrEmployee_ValueChanged);
            // 
            // XtrSearchSection
            // 
            this.XtrSearchSection.ClearOnNew = true;
            this.XtrSearchSection.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchSection.DefaultValue = "";
            this.XtrSearchSection.Id = "vc-search-section";
            this.XtrSearchSection.IsNeeded = false;
            this.XtrSearchSection.IsUnique = false;
            this.XtrSearchSection.KeyTip = "T";
            this.XtrSearchSection.LabelText = "Section";
            this.XtrSearchSection.Location = new System.Drawing.Point(14, 96);
            this.XtrSearchSection.MaxLength = 256;
            this.XtrSearchSection.Name = "XtrSearchSection";
            this.XtrSearchSection.RelatedLabel = null;
            this.XtrSearchSection.SaveInField = "SectionID";
            this.XtrSearchSection.SearchAutoType = ICardType.HRSectionsGuide;
            this.XtrSearchSection.SearchCondition = "";
            this.XtrSearchSection.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchSection.Size = new System.Drawing.Size(274, 21);
            this.XtrSearchSection.TabIndex = 44;
            this.XtrSearchSection.Text = "-";
            this.XtrSearchSection.TextEditorWidth = 205;
            this.XtrSearchSection.Value = "";
            this.XtrSearchSection.ValueEquation = "";
            this.XtrSearchSection.Word = "Section";
            // 
            // XtrGuideVacationTypes
            // 
            this.XtrGuideVacationTypes.ClearOnNew = false;
            this.XtrGuideVacationTypes.DataValue = null;
            this.XtrGuideVacationTypes.DefaultValue = null;
            this.XtrGuideVacationTypes.DisplayMemberIsTerm = false;
            this.XtrGuideVacationTypes.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.XtrGuideVacationTypes.Editable = false;
            this.XtrGuideVacationTypes.Enabled = false;
            this.XtrGuideVacationTypes.FormatInfo = null;
            this.XtrGuideVacationTypes.FormatString = "";
            this.XtrGuideVacationTypes.FormattingEnabled = false;
            this.XtrGuideVacationTypes.Id = "vc-combo-vacation-type";
            this.XtrGuideVacationTypes.IsNeeded = false;
            this.XtrGuideVacationTypes.KeyTip = "T";
            this.XtrGuideVacationTypes.LabelText = "Vacation type";
            this.XtrGuideVacationTypes.Location = new System.Drawing.Point(14, 154);
            this.XtrGuideVacationTypes.Name = "XtrGuideVacationTypes";
            this.XtrGuideVacationTypes.OrderField = "SortOrder";
            this.XtrGuideVacationTypes.ReserveWord = "";
            this.XtrGuideVacationTypes.SaveInField = "VacationType";
            this.XtrGuideVacationTypes.SearchCondition = "";
            this.XtrGuideVacationTypes.Size = new System.Drawing.Size(274, 21);
            this.XtrGuideVacationTypes.Sorted = false;
            this.XtrGuideVacationTypes.SourceStatement = "";
            this.XtrGuideVacationTypes.TabIndex = 46;
            this.XtrGuideVacationTypes.TextEditorWidth = 255;
            this.XtrGuideVacationTypes.ValueMemberType = XtrValueMemberType.String;
            this.XtrGuideVacationTypes.ValueType = XtrComboValueType.ValueMember;
            this.XtrGuideVacationTypes.Word = "Vacation type";
            this.XtrGuideVacationTypes.Leave += new System.EventHandler(this.XtrGuideVacationTypes_Leave);
            // 
            // XtrSubject
            // 
            this.XtrSubject.ActivateAltAction = false;
            this.XtrSubject.CharsList = "";
            this.XtrSubject.ClearOnNew = true;
            this.XtrSubject.Id = "vc-text-subject";
            this.XtrSubject.IsNeeded = false;
            this.XtrSubject.IsUnique = false;
            this.XtrSubject.KeyTip = "T";
            this.XtrSubject.LabelText = "Subject";
            this.XtrSubject.Location = new System.Drawing.Point(14, 437);
            this.XtrSubject.MaxLength = 256;
            this.XtrSubject.Name = "XtrSubject";
            this.XtrSubject.RelatedLabel = null;
            this.XtrSubject.ReserveWord = "";
            this.XtrSubject.SaveInField = "Subject";
            this.XtrSubject.Size = new System.Drawing.Size(430, 21);
            this.XtrSubject.TabIndex = 47;
            this.XtrSubject.TextEditorWidth = 361;
            this.XtrSubject.ValueEquation = "";
            this.XtrSubject.Word = "Subject";
            // 
            // XtrSecurityCombo
            // 
            this.XtrSecurityCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.XtrSecurityCombo.Editable = false;
            this.XtrSecurityCombo.Enabled = false;
            this.XtrSecurityCombo.FormatInfo = null;
            this.XtrSecurityCombo.FormatString = "";
            this.XtrSecurityCombo.FormattingEnabled = false;
            this.XtrSecurityCombo.Id = "vc-combo-security";
            this.XtrSecurityCombo.ItemHeight = 23;
            this.XtrSecurityCombo.LabelText = "Security";
            this.XtrSecurityCombo.Location = new System.Drawing.Point(299, 9);
            this.XtrSecurityCombo.Name = "XtrSecurityCombo";
            this.XtrSecurityCombo.Size = new System.Drawing.Size(156, 21);
            this.XtrSecurityCombo.Sorted = false;
            this.XtrSecurityCombo.TabIndex = 48;
            this.XtrSecurityCombo.TabStop = false;
            this.XtrSecurityCombo.TextEditorWidth = 95;
            // 
            // XtrNotes
            // 
            this.XtrNotes.ActivateAltAction = false;
            this.XtrNotes.CharsList = "";
            this.XtrNotes.ClearOnNew = true;
            this.XtrNotes.Id = "vc-text-notes";
            this.XtrNotes.IsNeeded = false;
            this.XtrNotes.IsUnique = false;
            this.XtrNotes.KeyTip = "T";
            this.XtrNotes.LabelText = "Notes";
            this.XtrNotes.Location = new System.Drawing.Point(14, 375);
            this.XtrNotes.MaxLength = 256;
            this.XtrNotes.Name = "XtrNotes";
            this.XtrNotes.RelatedLabel = null;
            this.XtrNotes.ReserveWord = "";
            this.XtrNotes.SaveInField = "Notes";
            this.XtrNotes.Size = new System.Drawing.Size(430, 21);
            this.XtrNotes.TabIndex = 47;
            this.XtrNotes.TextEditorWidth = 361;
            this.XtrNotes.ValueEquation = "";
            this.XtrNotes.Word = "Notes";
            // 
            // XtrRemarks
            // 
            this.XtrRemarks.ActivateAltAction = false;
            this.XtrRemarks.CharsList = "";
            this.XtrRemarks.ClearOnNew = true;
            this.XtrRemarks.Id = "vc-text-remarks";
            this.XtrRemarks.IsNeeded = false;
            this.XtrRemarks.IsUnique = false;
            this.XtrRemarks.KeyTip = "T";
            this.XtrRemarks.LabelText = "Remarks";
            this.XtrRemarks.Location = new System.Drawing.Point(14, 406);
            this.XtrRemarks.MaxLength = 256;
            this.XtrRemarks.Name = "XtrRemarks";
            this.XtrRemarks.RelatedLabel = null;
            this.XtrRemarks.ReserveWord = "";
            this.XtrRemarks.SaveInField = "Remarks";
            this.XtrRemarks.Size = new System.Drawing.Size(430, 21);
            this.XtrRemarks.TabIndex = 47;
            this.XtrRemarks.TextEditorWidth = 361;
            this.XtrRemarks.ValueEquation = "";
            this.XtrRemarks.Word = "Remarks";
            // 
            // XtrSearchProject
            // 
            this.XtrSearchProject.ClearOnNew = true;
            this.XtrSearchProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchProject.DefaultValue = "";
            this.XtrSearchProject.Id = "vc-search-project";
            this.XtrSearchProject.IsNeeded = false;
            this.XtrSearchProject.IsUnique = false;
            this.XtrSearchProject.KeyTip = "T";
            this.XtrSearchProject.LabelText = "Category";
            this.XtrSearchProject.Location = new System.Drawing.Point(14, 183);
            this.XtrSearchProject.MaxLength = 256;
            this.XtrSearchProject.Name = "XtrSearchProject";
            this.XtrSearchProject.RelatedLabel = null;
            this.XtrSearchProject.SaveInField = "CategoryID";
            this.XtrSearchProject.SearchAutoType = ICardType.Category;
            this.XtrSearchProject.SearchCondition = "";
            this.XtrSearchProject.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchProject.Size = new System.Drawing.Size(274, 21);
            this.XtrSearchProject.TabIndex = 45;
            this.XtrSearchProject.Text = "-";
            this.XtrSearchProject.TextEditorWidth = 205;
            this.XtrSearchProject.Value = "";
            this.XtrSearchProject.ValueEquation = "";
            this.XtrSearchProject.Word = "Category";
            // 
            // XtrSearchBranch
            // 
            this.XtrSearchBranch.ClearOnNew = true;
            this.XtrSearchBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchBranch.DefaultValue = "";
            this.XtrSearchBranch.Id = "vc-search-branch";
            this.XtrSearchBranch.IsNeeded = false;
            this.XtrSearchBranch.IsUnique = false;
            this.XtrSearchBranch.KeyTip = "T";
            this.XtrSearchBranch.LabelText = "Sub category";
            this.XtrSearchBranch.Location = new System.Drawing.Point(346, 183);
            this.XtrSearchBranch.MaxLength = 256;
            this.XtrSearchBranch.Name = "XtrSearchBranch";
            this.XtrSearchBranch.RelatedLabel = null;
            this.XtrSearchBranch.SaveInField = "SubCategoryID";
            this.XtrSearchBranch.SearchAutoType = ICardType.Category;
            this.XtrSearchBranch.SearchCondition = "";
            this.XtrSearchBranch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchBranch.Size = new System.Drawing.Size(274, 21);
            this.XtrSearchBranch.TabIndex = 45;
            this.XtrSearchBranch.Text = "-";
            this.XtrSearchBranch.TextEditorWidth = 205;
            this.XtrSearchBranch.Value = "";
            this.XtrSearchBranch.ValueEquation = "";
            this.XtrSearchBranch.Word = "Sub category";
            // 
            // XtrChkPaid
            // 
            this.XtrChkPaid.CommandKey = "";
            this.XtrChkPaid.DefaultValue = false;
            this.XtrChkPaid.Id = "vc-check-paid";
            this.XtrChkPaid.Location = new System.Drawing.Point(299, 40);
            this.XtrChkPaid.Name = "XtrChkPaid";
            this.XtrChkPaid.SaveInField = "IsPaid";
            this.XtrChkPaid.Size = new System.Drawing.Size(156, 21);
            this.XtrChkPaid.TabIndex = 42;
            this.XtrChkPaid.Text = "Paid";
            this.XtrChkPaid.Value = 0;
            this.XtrChkPaid.Word = "Paid";
            this.XtrChkPaid.CheckedChanged += new System.EventHandler(this.XtrChkDays_CheckChanged);
            // 
            // XtrRecordNumber
            // 
            this.XtrRecordNumber.ActivateAltAction = false;
            this.XtrRecordNumber.AllowNegative = true;
            this.XtrRecordNumber.AllowPart = true;
            this.XtrRecordNumber.AutoNumber = true;
            this.XtrRecordNumber.CharsList = "";
            this.XtrRecordNumber.ClearOnNew = true;
            this.XtrRecordNumber.DefaultValue = 0D;
            this.XtrRecordNumber.FormatCostom = "0";
            this.XtrRecordNumber.FormatType = IFormatetype.Custom;
            this.XtrRecordNumber.Id = "vc-number-record";
            this.XtrRecordNumber.IsNeeded = true;
            this.XtrRecordNumber.IsUnique = true;
            this.XtrRecordNumber.KeyTip = "N";
            this.XtrRecordNumber.LabelText = "Number";
            this.XtrRecordNumber.Location = new System.Drawing.Point(14, 9);
            this.XtrRecordNumber.MaxLength = 256;
            this.XtrRecordNumber.Name = "XtrRecordNumber";
            this.XtrRecordNumber.RelatedLabel = null;
            this.XtrRecordNumber.ReserveWord = "";
            this.XtrRecordNumber.SaveInField = "Number";
            this.XtrRecordNumber.Size = new System.Drawing.Size(233, 21);
            this.XtrRecordNumber.TabIndex = 53;
            this.XtrRecordNumber.TextEditorWidth = 158;
            this.XtrRecordNumber.UseGroupStartNumber = false;
            this.XtrRecordNumber.Value = 0D;
            this.XtrRecordNumber.ValueEquation = "";
            this.XtrRecordNumber.Word = "Number";
            // 
            // XtrSearchCostCenter
            // 
            this.XtrSearchCostCenter.ClearOnNew = true;
            this.XtrSearchCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchCostCenter.DefaultValue = "";
            this.XtrSearchCostCenter.Id = "vc-search-cost-center";
            this.XtrSearchCostCenter.IsNeeded = false;
            this.XtrSearchCostCenter.IsUnique = false;
            this.XtrSearchCostCenter.KeyTip = "T";
            this.XtrSearchCostCenter.LabelText = "Cost center";
            this.XtrSearchCostCenter.Location = new System.Drawing.Point(14, 313);
            this.XtrSearchCostCenter.MaxLength = 256;
            this.XtrSearchCostCenter.Name = "XtrSearchCostCenter";
            this.XtrSearchCostCenter.RelatedLabel = null;
            this.XtrSearchCostCenter.SaveInField = "CostCenterID";
            this.XtrSearchCostCenter.SearchAutoType = ICardType.CostCenters;
            this.XtrSearchCostCenter.SearchCondition = "";
            this.XtrSearchCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchCostCenter.Size = new System.Drawing.Size(274, 21);
            this.XtrSearchCostCenter.TabIndex = 45;
            this.XtrSearchCostCenter.Text = "-";
            this.XtrSearchCostCenter.TextEditorWidth = 205;
            this.XtrSearchCostCenter.Value = "";
            this.XtrSearchCostCenter.ValueEquation = "";
            this.XtrSearchCostCenter.Word = "Cost center";
            // 
            // XtrSearchProjectID
            // 
            this.XtrSearchProjectID.ClearOnNew = true;
            this.XtrSearchProjectID.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchProjectID.DefaultValue = "";
            this.XtrSearchProjectID.Id = "vc-search-project-id";
            this.XtrSearchProjectID.IsNeeded = false;
            this.XtrSearchProjectID.IsUnique = false;
            this.XtrSearchProjectID.KeyTip = "T";
            this.XtrSearchProjectID.LabelText = "ProjectID";
            this.XtrSearchProjectID.Location = new System.Drawing.Point(398, 344);
            this.XtrSearchProjectID.MaxLength = 256;
            this.XtrSearchProjectID.Name = "XtrSearchProjectID";
            this.XtrSearchProjectID.RelatedLabel = null;
            this.XtrSearchProjectID.SaveInField = "ProjectID";
            this.XtrSearchProjectID.SearchAutoType = ICardType.Projects;
            this.XtrSearchProjectID.SearchCondition = "";
            this.XtrSearchProjectID.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchProjectID.Size = new System.Drawing.Size(274, 21);
            this.XtrSearchProjectID.TabIndex = 45;
            this.XtrSearchProjectID.Text = "-";
            this.XtrSearchProjectID.TextEditorWidth = 205;
            this.XtrSearchProjectID.Value = "";
            this.XtrSearchProjectID.ValueEquation = "";
            this.XtrSearchProjectID.Word = "ProjectID";
            // 
            // XtrSearchBranchID
            // 
            this.XtrSearchBranchID.ClearOnNew = true;
            this.XtrSearchBranchID.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchBranchID.DefaultValue = "";
            this.XtrSearchBranchID.Id = "vc-search-branch-id";
            this.XtrSearchBranchID.IsNeeded = false;
            this.XtrSearchBranchID.IsUnique = false;
            this.XtrSearchBranchID.KeyTip = "T";
            this.XtrSearchBranchID.LabelText = "BranchID";
            this.XtrSearchBranchID.Location = new System.Drawing.Point(14, 344);
            this.XtrSearchBranchID.MaxLength = 256;
            this.XtrSearchBranchID.Name = "XtrSearchBranchID";
            this.XtrSearchBranchID.RelatedLabel = null;
            this.XtrSearchBranchID.SaveInField = "BranchID";
            this.XtrSearchBranchID.SearchAutoType = ICardType.Branches;
            this.XtrSearchBranchID.SearchCondition = "";
            this.XtrSearchBranchID.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchBranchID.Size = new System.Drawing.Size(274, 21);
            this.XtrSearchBranchID.TabIndex = 45;
            this.XtrSearchBranchID.Text = "-";
            this.XtrSearchBranchID.TextEditorWidth = 205;
            this.XtrSearchBranchID.Value = "";
            this.XtrSearchBranchID.ValueEquation = "";
            this.XtrSearchBranchID.Word = "BranchID";
            // 
            // LBLLetterEmpo
            // 
            this.LBLLetterEmpo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.LBLLetterEmpo.Id = "vc-label-letter";
            this.LBLLetterEmpo.Location = new System.Drawing.Point(554, 154);
            this.LBLLetterEmpo.Name = "LBLLetterEmpo";
            this.LBLLetterEmpo.Size = new System.Drawing.Size(161, 21);
            this.LBLLetterEmpo.TabIndex = 54;
            this.LBLLetterEmpo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBLLetterEmpo.UseMnemonic = false;
            this.LBLLetterEmpo.Visible = false;
            // 
            // BtBrowse
            // 
            this.BtBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtBrowse.Id = "vc-button-browse";
            this.BtBrowse.Location = new System.Drawing.Point(550, 517);
            this.BtBrowse.MyCommand = "";
            this.BtBrowse.Name = "BtBrowse";
            this.BtBrowse.Size = new System.Drawing.Size(176, 21);
            this.BtBrowse.StartLocation = new System.Drawing.Point(0, 0);
            this.BtBrowse.TabIndex = 55;
            this.BtBrowse.Text = "Browse...";
            this.BtBrowse.Word = "Browse...";
            // 
            // enterImageData1
            // 
            this.enterImageData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.enterImageData1.BackColor = System.Drawing.Color.Transparent;
            this.enterImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enterImageData1.BrowseButton = this.BtBrowse;
            this.enterImageData1.FileType = 0;
            this.enterImageData1.ImageLocation = "Attachments";
            this.enterImageData1.Location = new System.Drawing.Point(550, 404);
            this.enterImageData1.MyFunction = "";
            this.enterImageData1.Name = "enterImageData1";
            this.enterImageData1.SaveInField = "Attachment";
            this.enterImageData1.Size = new System.Drawing.Size(176, 108);
            this.enterImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.enterImageData1.TabIndex = 56;
            this.enterImageData1.TabStop = false;
            this.enterImageData1.Word = "Browse...";
            // 
            // GTGridVacations
            // 
            this.GTGridVacations.AfectRowSaveEvent = false;
            this.GTGridVacations.AllowAddRows = true;
            this.GTGridVacations.AllowDeleteRows = true;
            this.GTGridVacations.AllowUserToSortData = true;
            this.GTGridVacations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GTGridVacations.AutoLoadData = true;
            this.GTGridVacations.AutoSaveData = true;
            this.GTGridVacations.BackColor = System.Drawing.SystemColors.Window;
            this.GTGridVacations.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            this.GTGridVacations.ClearOnNew = true;
            this.GTGridVacations.CurrencyField = "";
            this.GTGridVacations.CustomShowSource = "";
            this.GTGridVacations.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GTGridVacations.DefaultRow.Height = 20;
            this.GTGridVacations.IsNeeded = false;
            this.GTGridVacations.Location = new System.Drawing.Point(9, 485);
            this.GTGridVacations.MainField = "Title";
            this.GTGridVacations.MinRowsCount = 100;
            this.GTGridVacations.Name = "GTGridVacations";
            this.GTGridVacations.NeedToSetChange = true;
            this.GTGridVacations.ReadOnly = false;
            this.GTGridVacations.RecalculateOnChange = false;
            this.GTGridVacations.RecordGuideField = "";
            this.GTGridVacations.SaveinTable = "VacationAttachments";
            this.GTGridVacations.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.GTGridVacations.ShowFooter = false;
            this.GTGridVacations.ShowNumbers = true;
            this.GTGridVacations.Size = new System.Drawing.Size(535, 53);
            this.GTGridVacations.TabIndex = 57;
            this.GTGridVacations.TreeCol = null;
            this.GTGridVacations.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.GTGridVacations.UseProgramStyle = true;
            this.GTGridVacations.WindowKey = "";
            this.GTGridVacations.Word = "";
            // 
            // LblAttachments
            // 
            this.LblAttachments.Id = "vc-label-attachments";
            this.LblAttachments.Location = new System.Drawing.Point(14, 469);
            this.LblAttachments.Name = "LblAttachments";
            this.LblAttachments.Size = new System.Drawing.Size(100, 15);
            this.LblAttachments.TabIndex = 58;
            this.LblAttachments.Text = "Attachments";
            this.LblAttachments.Word = "Attachments";
            // 
            // XtrChkExtra
            // 
            this.XtrChkExtra.CommandKey = "";
            this.XtrChkExtra.DefaultValue = false;
            this.XtrChkExtra.Id = "vc-check-extra";
            this.XtrChkExtra.Location = new System.Drawing.Point(582, 67);
            this.XtrChkExtra.Name = "XtrChkExtra";
            this.XtrChkExtra.SaveInField = "IsExtra";
            this.XtrChkExtra.Size = new System.Drawing.Size(144, 21);
            this.XtrChkExtra.TabIndex = 42;
            this.XtrChkExtra.Text = "Extra";
            this.XtrChkExtra.Value = 0;
            this.XtrChkExtra.Visible = false;
            this.XtrChkExtra.Word = "Extra";
            this.XtrChkExtra.CheckedChanged += new System.EventHandler(this.XtrChkDays_CheckChanged);
            // 
            // XtrDaysCount
            // 
            this.XtrDaysCount.ActivateAltAction = false;
            this.XtrDaysCount.AllowNegative = true;
            this.XtrDaysCount.AllowPart = true;
            this.XtrDaysCount.AutoNumber = true;
            this.XtrDaysCount.CharsList = "";
            this.XtrDaysCount.ClearOnNew = true;
            this.XtrDaysCount.DefaultValue = 0D;
            this.XtrDaysCount.FormatCostom = "0.00";
            this.XtrDaysCount.FormatType = IFormatetype.Custom;
            this.XtrDaysCount.Id = "vc-number-days";
            this.XtrDaysCount.IsNeeded = false;
            this.XtrDaysCount.IsUnique = false;
            this.XtrDaysCount.KeyTip = "N";
            this.XtrDaysCount.LabelText = "VacationDays";
            this.XtrDaysCount.Location = new System.Drawing.Point(356, 154);
            this.XtrDaysCount.MaxLength = 256;
            this.XtrDaysCount.Name = "XtrDaysCount";
            this.XtrDaysCount.ReadOnly = true;
            this.XtrDaysCount.RelatedLabel = null;
            this.XtrDaysCount.ReserveWord = "";
            this.XtrDaysCount.SaveInField = "DaysCount";
            this.XtrDaysCount.Size = new System.Drawing.Size(198, 21);
            this.XtrDaysCount.TabIndex = 53;
            this.XtrDaysCount.TextEditorWidth = 123;
            this.XtrDaysCount.UseGroupStartNumber = false;
            this.XtrDaysCount.Value = 0D;
            this.XtrDaysCount.ValueEquation = "";
            this.XtrDaysCount.Word = "VacationDays";
            // 
            // XtrDate
            // 
            this.XtrDate.AllowNullValues = false;
            this.XtrDate.DateFormat = DateFormats.MinusShort;
            this.XtrDate.DateType = IDateType.Miladi;
            this.XtrDate.DateValue = 44589D;
            this.XtrDate.DefaultValue = new System.DateTime(((long)(0)));
            this.XtrDate.Id = "vc-date-record";
            this.XtrDate.KeyTip = "T";
            this.XtrDate.LabelText = "Date";
            this.XtrDate.Location = new System.Drawing.Point(493, 38);
            this.XtrDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.XtrDate.Name = "XtrDate";
            this.XtrDate.OnlyDate = true;
            this.XtrDate.SaveInField = "RecordDate";
            this.XtrDate.Size = new System.Drawing.Size(233, 21);
            this.XtrDate.TabIndex = 6;
            this.XtrDate.Text = "30-1-2022";
            this.XtrDate.TextEditorWidth = 164;
            this.XtrDate.Value = new System.DateTime(2022, 1, 30, 0, 0, 0, 0);
            this.XtrDate.ValueEquation = "";
            this.XtrDate.Word = "Date";
            // 
            // XtrSearchAlternate
            // 
            this.XtrSearchAlternate.ClearOnNew = true;
            this.XtrSearchAlternate.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchAlternate.DefaultValue = "";
            this.XtrSearchAlternate.Id = "vc-search-alternate";
            this.XtrSearchAlternate.IsNeeded = false;
            this.XtrSearchAlternate.IsUnique = false;
            this.XtrSearchAlternate.KeyTip = "T";
            this.XtrSearchAlternate.LabelText = "Alternate";
            this.XtrSearchAlternate.Location = new System.Drawing.Point(410, 125);
            this.XtrSearchAlternate.MaxLength = 256;
            this.XtrSearchAlternate.Name = "XtrSearchAlternate";
            this.XtrSearchAlternate.RelatedLabel = null;
            this.XtrSearchAlternate.SaveInField = "AlternateEmployeeID";
            this.XtrSearchAlternate.SearchAutoType = ICardType.AgentsCards;
            this.XtrSearchAlternate.SearchCondition = "IsEmployee = 1";
            this.XtrSearchAlternate.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchAlternate.Size = new System.Drawing.Size(280, 21);
            this.XtrSearchAlternate.TabIndex = 45;
            this.XtrSearchAlternate.Text = "-";
            this.XtrSearchAlternate.TextEditorWidth = 211;
            this.XtrSearchAlternate.Value = "";
            this.XtrSearchAlternate.ValueEquation = "";
            this.XtrSearchAlternate.Word = "Alternate";
            this.XtrSearchAlternate.ValueChanged += new System.EventHandler(this.XtrEmployee_ValueChanged);
            // 
            // VacationsCards
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 578);
            this.Controls.Add(this.LblAttachments);
            this.Controls.Add(this.GTGridVacations);
            this.Controls.Add(this.BtBrowse);
            this.Controls.Add(this.enterImageData1);
            this.Controls.Add(this.XtrDaysCount);
            this.Controls.Add(this.XtrRecordNumber);
            this.Controls.Add(this.XtrSecurityCombo);
            this.Controls.Add(this.XtrRemarks);
            this.Controls.Add(this.XtrNotes);
            this.Controls.Add(this.XtrSubject);
            this.Controls.Add(this.XtrGuideVacationTypes);
            this.Controls.Add(this.XtrSearchBranch);
            this.Controls.Add(this.XtrSearchProject);
            this.Controls.Add(this.XtrSearchProjectID);
            this.Controls.Add(this.XtrSearchBranchID);
            this.Controls.Add(this.XtrSearchCostCenter);
            this.Controls.Add(this.XtrSearchAlternate);
            this.Controls.Add(this.XtrEmployee);
            this.Controls.Add(this.XtrSearchSection);
            this.Controls.Add(this.XtrGroupBoxDays);
            this.Controls.Add(this.XtrChkExtra);
            this.Controls.Add(this.XtrChkPaid);
            this.Controls.Add(this.XtrChkDays);
            this.Controls.Add(this.XtrRadioStatus_Request);
            this.Controls.Add(this.XtrIsHourlyVacattion);
            this.Controls.Add(this.XtrLocation);
            this.Controls.Add(this.XtrDate);
            this.Controls.Add(this.XtrStarteDate);
            this.Controls.Add(this.XtrEndDate);
            this.Controls.Add(this.XtrGroupBoxAMPM);
            this.Controls.Add(this.LBLLetterEmpo);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(750, 650);
            this.Name = "VacationsCards";
            this.SaveInTable = "Vacations";
            this.Text = "Vacations";
            this.Word = "Vacations";
            this.FormWillBeLoad += new System.EventHandler(this.VacationsCards_FormWillBeLoad);
            this.SaveButtonClicked += new System.EventHandler(this.VacationsCards_FormSaveButtonIsClicked);
            this.DataRecordNew += new System.EventHandler(this.VacationsCards_DataRecordNew);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.VacationsCards_BeforeDataSave);
            this.DataRecordLoaded += new System.EventHandler(this.VacationsCards_HideLetterLabel);
            this.FormLoaded += new System.EventHandler(this.VacationsCards_FormLoaded);
            this.Controls.SetChildIndex(this.LBLLetterEmpo, 0);
            this.Controls.SetChildIndex(this.XtrGroupBoxAMPM, 0);
            this.Controls.SetChildIndex(this.XtrEndDate, 0);
            this.Controls.SetChildIndex(this.XtrStarteDate, 0);
            this.Controls.SetChildIndex(this.XtrDate, 0);
            this.Controls.SetChildIndex(this.XtrLocation, 0);
            this.Controls.SetChildIndex(this.XtrIsHourlyVacattion, 0);
            this.Controls.SetChildIndex(this.XtrRadioStatus_Request, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.XtrChkDays, 0);
            this.Controls.SetChildIndex(this.XtrChkPaid, 0);
            this.Controls.SetChildIndex(this.XtrChkExtra, 0);
            this.Controls.SetChildIndex(this.XtrGroupBoxDays, 0);
            this.Controls.SetChildIndex(this.XtrSearchSection, 0);
            this.Controls.SetChildIndex(this.XtrEmployee, 0);
            this.Controls.SetChildIndex(this.XtrSearchAlternate, 0);
            this.Controls.SetChildIndex(this.XtrSearchCostCenter, 0);
            this.Controls.SetChildIndex(this.XtrSearchBranchID, 0);
            this.Controls.SetChildIndex(this.XtrSearchProjectID, 0);
            this.Controls.SetChildIndex(this.XtrSearchProject, 0);
            this.Controls.SetChildIndex(this.XtrSearchBranch, 0);
            this.Controls.SetChildIndex(this.XtrGuideVacationTypes, 0);
            this.Controls.SetChildIndex(this.XtrSubject, 0);
            this.Controls.SetChildIndex(this.XtrNotes, 0);
            this.Controls.SetChildIndex(this.XtrRemarks, 0);
            this.Controls.SetChildIndex(this.XtrSecurityCombo, 0);
            this.Controls.SetChildIndex(this.XtrRecordNumber, 0);
            this.Controls.SetChildIndex(this.XtrDaysCount, 0);
            this.Controls.SetChildIndex(this.enterImageData1, 0);
            this.Controls.SetChildIndex(this.BtBrowse, 0);
            this.Controls.SetChildIndex(this.GTGridVacations, 0);
            this.Controls.SetChildIndex(this.LblAttachments, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.XtrGroupBoxAMPM.ResumeLayout(false);
            this.XtrGroupBoxAMPM.PerformLayout();
            this.XtrGroupBoxDays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GTGridVacations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
