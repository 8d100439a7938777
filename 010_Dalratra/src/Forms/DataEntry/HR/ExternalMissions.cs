/*
 * A data-entry form for mission records, with SaveInTable set to "halaksamorosy" and each control
 * tied to a column through SaveInField. On FormLoaded it reads the mission types into the combo
 * and into a parallel list that pairs each trimmed name with an integer kind. Changing the
 * selected type maps that kind onto the salstatus radio buttons, shows or hides the "until" date
 * and time group, and copies the type text into the notes. The employee and section searches clear
 * each other, and a save is cancelled when both are empty.
 */
using Elegant.Ui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.HR
{
    ///<summary>ملخص ادخال البيانات لـ مأموريات خارجية</summary>
    public class ExternalMissions : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private IContainer components = null;
        /// <summary>
        /// مستعملة لتوليد الكود تلقائيا
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber numIdNo;
        public Dalratra.Controls.Ribbon.ObdavoButton BtBrowse;
        public Dalratra.Controls.EnterData.EnterImageData enterImageData1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbMissionType;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchProject;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchBranch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchCostCenter;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchEmployee;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchSection;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpDeductions;
        public Dalratra.Controls.EnterData.EnterCheckBoxData Chk1;
        public Dalratra.Controls.EnterData.EnterCheckBoxData Chk5;
        public Dalratra.Controls.EnterData.EnterCheckBoxData Chk6;
        public Dalratra.Controls.EnterData.EnterCheckBoxData Chk4;
        public Dalratra.Controls.EnterData.EnterCheckBoxData Chk3;
        public Dalratra.Controls.EnterData.EnterCheckBoxData Chk2;
        public Dalratra.Controls.EnterData.EnterCheckBoxData Chk0;
        private Dalratra.Controls.EnterData.EnterCheckBoxData chkWeekOff;
        private Dalratra.Controls.EnterData.EnterCheckBoxData chkHasCustody;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio rdoFromBalance;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio rdoTemporary;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpTemporaryUntil;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblTime;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblDate;
        private Dalratra.Controls.EnterDataDalratra.XtrDataTime dtpUntilTime;
        private Dalratra.Controls.EnterDataDalratra.XtrDataTime dtpUntilDate;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtNotes;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate dateFrom;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate dateTo;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio rdoOfficial;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtAssignments;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtTransfers;
        /// <summary>
        /// Filled in FormLoaded in the same order as the combo items; GetMissionKind looks a kind
        /// up here by name, and on duplicate names the first entry wins.
        /// </summary>
        private System.Collections.Generic.List<StringAndInt> missionTypes;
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
            this.numIdNo = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.BtBrowse = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.enterImageData1 = new Dalratra.Controls.EnterData.EnterImageData();
            this.cmbMissionType = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.searchProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchEmployee = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchSection = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.grpDeductions = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.Chk1 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.Chk5 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.Chk6 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.Chk4 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.Chk3 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.Chk2 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.Chk0 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.chkWeekOff = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.chkHasCustody = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.rdoFromBalance = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.rdoTemporary = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.grpTemporaryUntil = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.lblTime = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblDate = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.dtpUntilTime = new Dalratra.Controls.EnterDataDalratra.XtrDataTime();
            this.dtpUntilDate = new Dalratra.Controls.EnterDataDalratra.XtrDataTime();
            this.txtNotes = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.dateFrom = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.dateTo = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.rdoOfficial = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.txtAssignments = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtTransfers = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).BeginInit();
            this.grpDeductions.SuspendLayout();
            this.grpTemporaryUntil.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(606, 421);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(512, 421);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(418, 421);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(324, 421);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(230, 421);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(606, 395);
            // 
            // numIdNo
            // 
            this.numIdNo.ActivateAltAction = false;
            this.numIdNo.AllowNegative = true;
            this.numIdNo.AllowPart = true;
            this.numIdNo.AutoNumber = true;
            this.numIdNo.CharsList = "";
            this.numIdNo.ClearOnNew = true;
            this.numIdNo.DefaultValue = 0D;
            this.numIdNo.FormatCostom = "0#000";
            this.numIdNo.FormatType = IFormatetype.Custom;
            this.numIdNo.IsNeeded = true;
            this.numIdNo.IsUnique = true;
            this.numIdNo.LabelText = "idno";
            this.numIdNo.Location = new System.Drawing.Point(10, 9);
            this.numIdNo.MaxLength = 256;
            this.numIdNo.Name = "numIdNo";
            this.numIdNo.RelatedLabel = null;
            this.numIdNo.ReserveWord = "";
            this.numIdNo.SaveInField = "idno";
            this.numIdNo.Size = new System.Drawing.Size(234, 21);
            this.numIdNo.TabIndex = 11;
            this.numIdNo.TextEditorWidth = 162;
            this.numIdNo.UseGroupStartNumber = false;
            this.numIdNo.Value = 0D;
            this.numIdNo.ValueEquation = "";
            this.numIdNo.Word = "idno";
            // 
            // BtBrowse
            // 
            this.BtBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtBrowse.Location = new System.Drawing.Point(12, 421);
            this.BtBrowse.MyCommand = "";
            this.BtBrowse.Name = "BtBrowse";
            this.BtBrowse.Size = new System.Drawing.Size(213, 21);
            this.BtBrowse.StartLocation = new System.Drawing.Point(0, 0);
            this.BtBrowse.TabIndex = 72;
            this.BtBrowse.Text = "اختر";
            this.BtBrowse.Word = "اختر";
            // 
            // enterImageData1
            // 
            this.enterImageData1.BackColor = System.Drawing.Color.Transparent;
            this.enterImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enterImageData1.BrowseButton = this.BtBrowse;
            this.enterImageData1.FileType = 0;
            this.enterImageData1.ImageLocation = global::Dalratra.Properties.Resources.Male_Avater;
            this.enterImageData1.Location = new System.Drawing.Point(12, 308);
            this.enterImageData1.MyFunction = "";
            this.enterImageData1.Name = "enterImageData1";
            this.enterImageData1.SaveInField = "picture";
            this.enterImageData1.Size = new System.Drawing.Size(213, 108);
            this.enterImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.enterImageData1.TabIndex = 73;
            this.enterImageData1.TabStop = false;
            this.enterImageData1.Word = "اختر";
            // 
            // cmbMissionType
            // 
            this.cmbMissionType.ClearOnNew = false;
            this.cmbMissionType.DataValue = null;
            this.cmbMissionType.DefaultValue = null;
            this.cmbMissionType.DisplayMemberIsTerm = false;
            this.cmbMissionType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbMissionType.FormatInfo = null;
            this.cmbMissionType.FormatString = "";
            this.cmbMissionType.FormattingEnabled = false;
            this.cmbMissionType.IsNeeded = false;
            this.cmbMissionType.LabelText = "الموظف";
            this.cmbMissionType.Location = new System.Drawing.Point(10, 67);
            this.cmbMissionType.Name = "cmbMissionType";
            this.cmbMissionType.OrderField = "talbyaname";
            this.cmbMissionType.ReserveWord = "";
            this.cmbMissionType.SaveInField = "talbyaid";
            this.cmbMissionType.SearchCondition = "";
            this.cmbMissionType.Size = new System.Drawing.Size(354, 21);
            this.cmbMissionType.Sorted = false;
            this.cmbMissionType.SourceStatement = "";
            this.cmbMissionType.TabIndex = 71;
            this.cmbMissionType.TextEditorWidth = 272;
            this.cmbMissionType.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cmbMissionType.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbMissionType.Word = "الموظف";
            // 
            // searchProject
            // 
            this.searchProject.ClearOnNew = true;
            this.searchProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchProject.DefaultValue = "";
            this.searchProject.IsNeeded = false;
            this.searchProject.IsUnique = false;
            this.searchProject.LabelText = "stname";
            this.searchProject.Location = new System.Drawing.Point(233, 395);
            this.searchProject.MaxLength = 256;
            this.searchProject.Name = "searchProject";
            this.searchProject.RelatedLabel = null;
            this.searchProject.SaveInField = "stname";
            this.searchProject.SearchAutoType = ICardType.Projects;
            this.searchProject.SearchCondition = "";
            this.searchProject.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchProject.Size = new System.Drawing.Size(329, 21);
            this.searchProject.TabIndex = 68;
            this.searchProject.TextEditorWidth = 260;
            this.searchProject.Value = "";
            this.searchProject.ValueEquation = "";
            this.searchProject.Word = "stname";
            // 
            // searchBranch
            // 
            this.searchBranch.ClearOnNew = true;
            this.searchBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchBranch.DefaultValue = "";
            this.searchBranch.IsNeeded = false;
            this.searchBranch.IsUnique = false;
            this.searchBranch.LabelText = "shname";
            this.searchBranch.Location = new System.Drawing.Point(233, 366);
            this.searchBranch.MaxLength = 256;
            this.searchBranch.Name = "searchBranch";
            this.searchBranch.RelatedLabel = null;
            this.searchBranch.SaveInField = "shname";
            this.searchBranch.SearchAutoType = ICardType.Branches;
            this.searchBranch.SearchCondition = "";
            this.searchBranch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchBranch.Size = new System.Drawing.Size(329, 21);
            this.searchBranch.TabIndex = 67;
            this.searchBranch.TextEditorWidth = 260;
            this.searchBranch.Value = "";
            this.searchBranch.ValueEquation = "";
            this.searchBranch.Word = "shname";
            // 
            // searchCostCenter
            // 
            this.searchCostCenter.ClearOnNew = true;
            this.searchCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCostCenter.DefaultValue = "";
            this.searchCostCenter.IsNeeded = false;
            this.searchCostCenter.IsUnique = false;
            this.searchCostCenter.LabelText = "casname";
            this.searchCostCenter.Location = new System.Drawing.Point(233, 337);
            this.searchCostCenter.MaxLength = 256;
            this.searchCostCenter.Name = "searchCostCenter";
            this.searchCostCenter.RelatedLabel = null;
            this.searchCostCenter.SaveInField = "casname";
            this.searchCostCenter.SearchAutoType = ICardType.CostCenters;
            this.searchCostCenter.SearchCondition = "";
            this.searchCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchCostCenter.Size = new System.Drawing.Size(329, 21);
            this.searchCostCenter.TabIndex = 70;
            this.searchCostCenter.TextEditorWidth = 260;
            this.searchCostCenter.Value = "";
            this.searchCostCenter.ValueEquation = "";
            this.searchCostCenter.Word = "casname";
            // 
            // searchEmployee
            // 
            this.searchEmployee.ClearOnNew = true;
            this.searchEmployee.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchEmployee.DefaultValue = "";
            this.searchEmployee.IsNeeded = false;
            this.searchEmployee.IsUnique = false;
            this.searchEmployee.LabelText = "employgid";
            this.searchEmployee.Location = new System.Drawing.Point(10, 125);
            this.searchEmployee.MaxLength = 256;
            this.searchEmployee.Name = "searchEmployee";
            this.searchEmployee.RelatedLabel = null;
            this.searchEmployee.SaveInField = "employgid";
            this.searchEmployee.SearchAutoType = ICardType.AgentsCards;
            this.searchEmployee.SearchCondition = "(agentkuwa<>9 and agentkuwa<>17)";
            this.searchEmployee.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchEmployee.Size = new System.Drawing.Size(354, 21);
            this.searchEmployee.TabIndex = 69;
            this.searchEmployee.TextEditorWidth = 285;
            this.searchEmployee.Value = "";
            this.searchEmployee.ValueEquation = "";
            this.searchEmployee.Word = "employgid";
            this.searchEmployee.ValueChanged += new System.EventHandler(this.searchEmployee_ValueChanged);
            // 
            // searchSection
            // 
            this.searchSection.ClearOnNew = true;
            this.searchSection.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchSection.DefaultValue = "";
            this.searchSection.IsNeeded = false;
            this.searchSection.IsUnique = false;
            this.searchSection.LabelText = "admode";
            this.searchSection.Location = new System.Drawing.Point(10, 96);
            this.searchSection.MaxLength = 256;
            this.searchSection.Name = "searchSection";
            this.searchSection.RelatedLabel = null;
            this.searchSection.SaveInField = "admode";
            this.searchSection.SearchAutoType = ICardType.HRSectionsGuide;
            this.searchSection.SearchCondition = "";
            this.searchSection.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchSection.Size = new System.Drawing.Size(354, 21);
            this.searchSection.TabIndex = 66;
            this.searchSection.TextEditorWidth = 285;
            this.searchSection.Value = "";
            this.searchSection.ValueEquation = "";
            this.searchSection.Word = "admode";
            this.searchSection.ValueChanged += new System.EventHandler(this.searchSection_ValueChanged);
            // 
            // grpDeductions
            // 
            this.grpDeductions.BackColor = System.Drawing.Color.Transparent;
            this.grpDeductions.Controls.Add(this.Chk1);
            this.grpDeductions.Controls.Add(this.Chk5);
            this.grpDeductions.Controls.Add(this.Chk6);
            this.grpDeductions.Controls.Add(this.Chk4);
            this.grpDeductions.Controls.Add(this.Chk3);
            this.grpDeductions.Controls.Add(this.Chk2);
            this.grpDeductions.Controls.Add(this.Chk0);
            this.grpDeductions.Enabled = false;
            this.grpDeductions.Location = new System.Drawing.Point(12, 217);
            this.grpDeductions.Name = "grpDeductions";
            this.grpDeductions.RelatedControl = null;
            this.grpDeductions.ReplasmentLabel = "";
            this.grpDeductions.Size = new System.Drawing.Size(682, 54);
            this.grpDeductions.TabIndex = 65;
            this.grpDeductions.TabStop = false;
            this.grpDeductions.Text = "الخصومات";
            this.grpDeductions.Word = "الخصومات";
            // 
            // Chk1
            // 
            this.Chk1.CommandKey = "";
            this.Chk1.DefaultValue = false;
            this.Chk1.Location = new System.Drawing.Point(200, 18);
            this.Chk1.Name = "Chk1";
            this.Chk1.SaveInField = "info1";
            this.Chk1.Size = new System.Drawing.Size(90, 26);
            this.Chk1.TabIndex = 2;
            this.Chk1.Text = "تأكل غداء";
            this.Chk1.Value = 0;
            this.Chk1.Word = "تأكل غداء";
            // 
            // Chk5
            // 
            this.Chk5.CommandKey = "";
            this.Chk5.DefaultValue = false;
            this.Chk5.Location = new System.Drawing.Point(576, 18);
            this.Chk5.Name = "Chk5";
            this.Chk5.SaveInField = "info6";
            this.Chk5.Size = new System.Drawing.Size(90, 26);
            this.Chk5.TabIndex = 6;
            this.Chk5.Text = "آخرى";
            this.Chk5.Value = 0;
            this.Chk5.Word = "آخرى";
            // 
            // Chk6
            // 
            this.Chk6.CommandKey = "";
            this.Chk6.DefaultValue = false;
            this.Chk6.Location = new System.Drawing.Point(12, 18);
            this.Chk6.Name = "Chk6";
            this.Chk6.SaveInField = "loss";
            this.Chk6.Size = new System.Drawing.Size(90, 26);
            this.Chk6.TabIndex = 0;
            this.Chk6.Text = "غيــاب";
            this.Chk6.Value = 0;
            this.Chk6.Word = "غيــاب";
            // 
            // Chk4
            // 
            this.Chk4.CommandKey = "";
            this.Chk4.DefaultValue = false;
            this.Chk4.Location = new System.Drawing.Point(294, 18);
            this.Chk4.Name = "Chk4";
            this.Chk4.SaveInField = "info5";
            this.Chk4.Size = new System.Drawing.Size(90, 26);
            this.Chk4.TabIndex = 5;
            this.Chk4.Text = "مواصلات";
            this.Chk4.Value = 0;
            this.Chk4.Word = "مواصلات";
            // 
            // Chk3
            // 
            this.Chk3.CommandKey = "";
            this.Chk3.DefaultValue = false;
            this.Chk3.Location = new System.Drawing.Point(482, 18);
            this.Chk3.Name = "Chk3";
            this.Chk3.SaveInField = "info4";
            this.Chk3.Size = new System.Drawing.Size(90, 26);
            this.Chk3.TabIndex = 4;
            this.Chk3.Text = "تشغيل وصيانة";
            this.Chk3.Value = 0;
            this.Chk3.Word = "تشغيل وصيانة";
            // 
            // Chk2
            // 
            this.Chk2.CommandKey = "";
            this.Chk2.DefaultValue = false;
            this.Chk2.Location = new System.Drawing.Point(388, 18);
            this.Chk2.Name = "Chk2";
            this.Chk2.SaveInField = "info3";
            this.Chk2.Size = new System.Drawing.Size(90, 26);
            this.Chk2.TabIndex = 3;
            this.Chk2.Text = "إقامة";
            this.Chk2.Value = 0;
            this.Chk2.Word = "إقامة";
            // 
            // Chk0
            // 
            this.Chk0.CommandKey = "";
            this.Chk0.DefaultValue = false;
            this.Chk0.Location = new System.Drawing.Point(106, 18);
            this.Chk0.Name = "Chk0";
            this.Chk0.SaveInField = "info0";
            this.Chk0.Size = new System.Drawing.Size(90, 26);
            this.Chk0.TabIndex = 1;
            this.Chk0.Text = "أجازة";
            this.Chk0.Value = 0;
            this.Chk0.Word = "أجازة";
            // 
            // chkWeekOff
            // 
            this.chkWeekOff.CommandKey = "";
            this.chkWeekOff.DefaultValue = false;
            this.chkWeekOff.Location = new System.Drawing.Point(271, 9);
            this.chkWeekOff.Name = "chkWeekOff";
            this.chkWeekOff.SaveInField = "weekoff";
            this.chkWeekOff.Size = new System.Drawing.Size(141, 21);
            this.chkWeekOff.TabIndex = 63;
            this.chkWeekOff.Text = "يوجد إجازة أسبوعية";
            this.chkWeekOff.Value = 0;
            this.chkWeekOff.Word = "يوجد إجازة أسبوعية";
            // 
            // chkHasCustody
            // 
            this.chkHasCustody.CommandKey = "";
            this.chkHasCustody.DefaultValue = false;
            this.chkHasCustody.Location = new System.Drawing.Point(10, 188);
            this.chkHasCustody.Name = "chkHasCustody";
            this.chkHasCustody.SaveInField = "isagnat";
            this.chkHasCustody.Size = new System.Drawing.Size(139, 21);
            this.chkHasCustody.TabIndex = 64;
            this.chkHasCustody.Text = "يوجد عهد موظف";
            this.chkHasCustody.Value = 0;
            this.chkHasCustody.Word = "يوجد عهد موظف";
            this.chkHasCustody.CheckedChanged += new System.EventHandler(this.chkHasCustody_CheckedChanged);
            // 
            // rdoFromBalance
            // 
            this.rdoFromBalance.AutoLoadFromRecord = true;
            this.rdoFromBalance.AutoSaveFromRecord = true;
            this.rdoFromBalance.Checked = true;
            this.rdoFromBalance.CheckedValue = 0;
            this.rdoFromBalance.DefaultValue = true;
            this.rdoFromBalance.Enabled = false;
            this.rdoFromBalance.Location = new System.Drawing.Point(33, 160);
            this.rdoFromBalance.MyControl = null;
            this.rdoFromBalance.Name = "rdoFromBalance";
            this.rdoFromBalance.SaveInField = "salstatus";
            this.rdoFromBalance.Size = new System.Drawing.Size(114, 23);
            this.rdoFromBalance.TabIndex = 57;
            this.rdoFromBalance.Text = "مصادر باالنسبة لرصيده";
            this.rdoFromBalance.Word = "مصادر باالنسبة لرصيده";
            // 
            // rdoTemporary
            // 
            this.rdoTemporary.AutoLoadFromRecord = true;
            this.rdoTemporary.AutoSaveFromRecord = true;
            this.rdoTemporary.CheckedValue = 1;
            this.rdoTemporary.DefaultValue = false;
            this.rdoTemporary.Enabled = false;
            this.rdoTemporary.Location = new System.Drawing.Point(156, 160);
            this.rdoTemporary.MyControl = this.grpTemporaryUntil;
            this.rdoTemporary.Name = "rdoTemporary";
            this.rdoTemporary.SaveInField = "salstatus";
            this.rdoTemporary.Size = new System.Drawing.Size(114, 23);
            this.rdoTemporary.TabIndex = 58;
            this.rdoTemporary.Text = "موقتة";
            this.rdoTemporary.Word = "موقتة";
            // 
            // grpTemporaryUntil
            // 
            this.grpTemporaryUntil.BackColor = System.Drawing.Color.Transparent;
            this.grpTemporaryUntil.Controls.Add(this.lblTime);
            this.grpTemporaryUntil.Controls.Add(this.lblDate);
            this.grpTemporaryUntil.Controls.Add(this.dtpUntilTime);
            this.grpTemporaryUntil.Controls.Add(this.dtpUntilDate);
            this.grpTemporaryUntil.Location = new System.Drawing.Point(420, 125);
            this.grpTemporaryUntil.Name = "grpTemporaryUntil";
            this.grpTemporaryUntil.RelatedControl = null;
            this.grpTemporaryUntil.ReplasmentLabel = "";
            this.grpTemporaryUntil.Size = new System.Drawing.Size(274, 90);
            this.grpTemporaryUntil.TabIndex = 62;
            this.grpTemporaryUntil.TabStop = false;
            this.grpTemporaryUntil.Text = "موقت لغاية";
            this.grpTemporaryUntil.Visible = false;
            this.grpTemporaryUntil.Word = "موقت لغاية";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = false;
            this.lblTime.Location = new System.Drawing.Point(38, 52);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(48, 21);
            this.lblTime.TabIndex = 8;
            this.lblTime.Text = "وقت";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.Word = "وقت";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = false;
            this.lblDate.Location = new System.Drawing.Point(38, 19);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(48, 21);
            this.lblDate.TabIndex = 8;
            this.lblDate.Text = "تاريخ";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDate.Word = "تاريخ";
            // 
            // dtpUntilTime
            // 
            this.dtpUntilTime.AllowNull = true;
            this.dtpUntilTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpUntilTime.DateValue = 2.3148148148148147E-06D;
            this.dtpUntilTime.IsNeeded = false;
            this.dtpUntilTime.KeyTip = "";
            this.dtpUntilTime.LabelText = "";
            this.dtpUntilTime.Location = new System.Drawing.Point(87, 19);
            this.dtpUntilTime.MyLabel = null;
            this.dtpUntilTime.Name = "dtpUntilTime";
            this.dtpUntilTime.RelatedDateValue = null;
            this.dtpUntilTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpUntilTime.SaveInField = "miforktime";
            this.dtpUntilTime.Size = new System.Drawing.Size(133, 21);
            this.dtpUntilTime.TabIndex = 7;
            this.dtpUntilTime.TextEditorWidth = 127;
            this.dtpUntilTime.Value = null;
            this.dtpUntilTime.ValueEquation = "";
            this.dtpUntilTime.ValueNumber = 0D;
            this.dtpUntilTime.View12Hours = true;
            this.dtpUntilTime.ViewSeconds = false;
            this.dtpUntilTime.Word = "";
            // 
            // dtpUntilDate
            // 
            this.dtpUntilDate.AllowNull = true;
            this.dtpUntilDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpUntilDate.DateValue = 2.3148148148148147E-06D;
            this.dtpUntilDate.IsNeeded = false;
            this.dtpUntilDate.KeyTip = "";
            this.dtpUntilDate.LabelText = "";
            this.dtpUntilDate.Location = new System.Drawing.Point(87, 52);
            this.dtpUntilDate.MyLabel = null;
            this.dtpUntilDate.Name = "dtpUntilDate";
            this.dtpUntilDate.RelatedDateValue = null;
            this.dtpUntilDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpUntilDate.SaveInField = "miforkdate";
            this.dtpUntilDate.Size = new System.Drawing.Size(133, 21);
            this.dtpUntilDate.TabIndex = 7;
            this.dtpUntilDate.TextEditorWidth = 127;
            this.dtpUntilDate.Value = null;
            this.dtpUntilDate.ValueEquation = "";
            this.dtpUntilDate.ValueNumber = 0D;
            this.dtpUntilDate.View12Hours = true;
            this.dtpUntilDate.ViewSeconds = false;
            this.dtpUntilDate.Word = "";
            // 
            // txtNotes
            // 
            this.txtNotes.ActivateAltAction = false;
            this.txtNotes.CharsList = "";
            this.txtNotes.ClearOnNew = true;
            this.txtNotes.IsNeeded = true;
            this.txtNotes.IsUnique = false;
            this.txtNotes.LabelText = "notes";
            this.txtNotes.Location = new System.Drawing.Point(10, 38);
            this.txtNotes.MaxLength = 256;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.RelatedLabel = null;
            this.txtNotes.ReserveWord = "";
            this.txtNotes.SaveInField = "notes";
            this.txtNotes.Size = new System.Drawing.Size(654, 21);
            this.txtNotes.TabIndex = 59;
            this.txtNotes.TextEditorWidth = 585;
            this.txtNotes.ValueEquation = "";
            this.txtNotes.Word = "notes";
            // 
            // dateFrom
            // 
            this.dateFrom.AllowNullValues = false;
            this.dateFrom.DateFormat = DateFormats.MinusShort;
            this.dateFrom.DateType = IDateType.Miladi;
            this.dateFrom.DateValue = 44589D;
            this.dateFrom.DefaultValue = new System.DateTime(((long)(0)));
            this.dateFrom.LabelText = "من تاريخ";
            this.dateFrom.Location = new System.Drawing.Point(420, 67);
            this.dateFrom.MinimumSize = new System.Drawing.Size(50, 21);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.OnlyDate = true;
            this.dateFrom.SaveInField = "miftime";
            this.dateFrom.Size = new System.Drawing.Size(233, 21);
            this.dateFrom.TabIndex = 60;
            this.dateFrom.TextEditorWidth = 164;
            this.dateFrom.Value = new System.DateTime(2022, 1, 30, 0, 0, 0, 0);
            this.dateFrom.ValueEquation = "";
            this.dateFrom.Word = "من تاريخ";
            // 
            // dateTo
            // 
            this.dateTo.AllowNullValues = true;
            this.dateTo.DateFormat = DateFormats.MinusShort;
            this.dateTo.DateType = IDateType.Miladi;
            this.dateTo.DateValue = 44589D;
            this.dateTo.DefaultValue = new System.DateTime(((long)(0)));
            this.dateTo.LabelText = "حتى تاريخ";
            this.dateTo.Location = new System.Drawing.Point(420, 96);
            this.dateTo.MinimumSize = new System.Drawing.Size(50, 21);
            this.dateTo.Name = "dateTo";
            this.dateTo.OnlyDate = true;
            this.dateTo.SaveInField = "mixforkdate";
            this.dateTo.Size = new System.Drawing.Size(233, 21);
            this.dateTo.TabIndex = 61;
            this.dateTo.TextEditorWidth = 164;
            this.dateTo.Value = new System.DateTime(2022, 1, 30, 0, 0, 0, 0);
            this.dateTo.ValueEquation = "";
            this.dateTo.Word = "حتى تاريخ";
            // 
            // rdoOfficial
            // 
            this.rdoOfficial.AutoLoadFromRecord = true;
            this.rdoOfficial.AutoSaveFromRecord = true;
            this.rdoOfficial.CheckedValue = 2;
            this.rdoOfficial.DefaultValue = false;
            this.rdoOfficial.Enabled = false;
            this.rdoOfficial.Location = new System.Drawing.Point(279, 160);
            this.rdoOfficial.MyControl = null;
            this.rdoOfficial.Name = "rdoOfficial";
            this.rdoOfficial.SaveInField = "salstatus";
            this.rdoOfficial.Size = new System.Drawing.Size(114, 23);
            this.rdoOfficial.TabIndex = 58;
            this.rdoOfficial.Text = "مصادر باالنسبة لرصيده";
            this.rdoOfficial.Word = "مصادر باالنسبة لرصيده";
            // 
            // txtAssignments
            // 
            this.txtAssignments.ActivateAltAction = false;
            this.txtAssignments.CharsList = "";
            this.txtAssignments.ClearOnNew = true;
            this.txtAssignments.IsNeeded = false;
            this.txtAssignments.IsUnique = false;
            this.txtAssignments.LabelText = "تكليفات";
            this.txtAssignments.Location = new System.Drawing.Point(233, 308);
            this.txtAssignments.MaxLength = 256;
            this.txtAssignments.Name = "txtAssignments";
            this.txtAssignments.RelatedLabel = null;
            this.txtAssignments.ReserveWord = "";
            this.txtAssignments.SaveInField = "supportfo";
            this.txtAssignments.Size = new System.Drawing.Size(459, 21);
            this.txtAssignments.TabIndex = 75;
            this.txtAssignments.TextEditorWidth = 390;
            this.txtAssignments.ValueEquation = "";
            this.txtAssignments.Word = "تكليفات";
            // 
            // txtTransfers
            // 
            this.txtTransfers.ActivateAltAction = false;
            this.txtTransfers.CharsList = "";
            this.txtTransfers.ClearOnNew = true;
            this.txtTransfers.IsNeeded = false;
            this.txtTransfers.IsUnique = false;
            this.txtTransfers.LabelText = "انتقالات";
            this.txtTransfers.Location = new System.Drawing.Point(233, 278);
            this.txtTransfers.MaxLength = 256;
            this.txtTransfers.Name = "txtTransfers";
            this.txtTransfers.RelatedLabel = null;
            this.txtTransfers.ReserveWord = "";
            this.txtTransfers.SaveInField = "supportto";
            this.txtTransfers.Size = new System.Drawing.Size(459, 21);
            this.txtTransfers.TabIndex = 74;
            this.txtTransfers.TextEditorWidth = 390;
            this.txtTransfers.ValueEquation = "";
            this.txtTransfers.Word = "انتقالات";
            // 
            // ExternalMissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 451);
            this.Controls.Add(this.txtAssignments);
            this.Controls.Add(this.txtTransfers);
            this.Controls.Add(this.BtBrowse);
            this.Controls.Add(this.enterImageData1);
            this.Controls.Add(this.cmbMissionType);
            this.Controls.Add(this.searchProject);
            this.Controls.Add(this.searchBranch);
            this.Controls.Add(this.searchCostCenter);
            this.Controls.Add(this.searchEmployee);
            this.Controls.Add(this.searchSection);
            this.Controls.Add(this.grpDeductions);
            this.Controls.Add(this.chkWeekOff);
            this.Controls.Add(this.chkHasCustody);
            this.Controls.Add(this.rdoFromBalance);
            this.Controls.Add(this.rdoOfficial);
            this.Controls.Add(this.rdoTemporary);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.dateTo);
            this.Controls.Add(this.grpTemporaryUntil);
            this.Controls.Add(this.numIdNo);
            this.Name = "ExternalMissions";
            this.SaveInTable = "halaksamorosy";
            this.Text = "ملخص مأمورية";
            this.Word = "ملخص مأمورية";
            this.Load += new System.EventHandler(this.ExternalMissions_Load);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.ExternalMissions_BeforeDataSave);
            this.DataRecordLoaded += new System.EventHandler(this.ExternalMissions_DataRecordLoaded);
            this.FormLoaded += new System.EventHandler(this.ExternalMissions_FormLoaded);
            this.Controls.SetChildIndex(this.numIdNo, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.grpTemporaryUntil, 0);
            this.Controls.SetChildIndex(this.dateTo, 0);
            this.Controls.SetChildIndex(this.dateFrom, 0);
            this.Controls.SetChildIndex(this.txtNotes, 0);
            this.Controls.SetChildIndex(this.rdoTemporary, 0);
            this.Controls.SetChildIndex(this.rdoOfficial, 0);
            this.Controls.SetChildIndex(this.rdoFromBalance, 0);
            this.Controls.SetChildIndex(this.chkHasCustody, 0);
            this.Controls.SetChildIndex(this.chkWeekOff, 0);
            this.Controls.SetChildIndex(this.grpDeductions, 0);
            this.Controls.SetChildIndex(this.searchSection, 0);
            this.Controls.SetChildIndex(this.searchEmployee, 0);
            this.Controls.SetChildIndex(this.searchCostCenter, 0);
            this.Controls.SetChildIndex(this.searchBranch, 0);
            this.Controls.SetChildIndex(this.searchProject, 0);
            this.Controls.SetChildIndex(this.cmbMissionType, 0);
            this.Controls.SetChildIndex(this.enterImageData1, 0);
            this.Controls.SetChildIndex(this.BtBrowse, 0);
            this.Controls.SetChildIndex(this.txtTransfers, 0);
            this.Controls.SetChildIndex(this.txtAssignments, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).EndInit();
            this.grpDeductions.ResumeLayout(false);
            this.grpTemporaryUntil.ResumeLayout(false);
            this.grpTemporaryUntil.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ExternalMissions()
        {
            components = null;
            InitializeComponent();
            KeysToSave[GuideField] = XtraMasterTest.LangCode.word940;
            SecurityType = SecurityType.ByLevel;
            SecurityCardName = XtraMasterTest.LangCode.word994;
            missionTypes = new System.Collections.Generic.List<StringAndInt>();
        }
        private void ExternalMissions_FormLoaded(object c, System.EventArgs e)
        {
            // For each row, the combo gets the word285 column as its value and word283 as its
            // text, while the list keeps the trimmed word285 value with the integer from word970.
            Dalratra.Classes.TBReader dr = Dalratra.Classes.Functions.GetTBReader(XtraMasterTest.LangCode.word341, DataAccessingType.Normal);
            while (dr.Read())
            {
                cmbMissionType.AddItem(dr[XtraMasterTest.LangCode.word285], dr.GetString(XtraMasterTest.LangCode.word283), null);
                missionTypes.Add(new StringAndInt(dr.GetString(XtraMasterTest.LangCode.word285).TrimXtra(), dr.GetInt(XtraMasterTest.LangCode.word970)));
            }
            // With no rows, a message is shown and SelectedIndex stays -1, so GetMissionKind
            // returns 0 and the from-balance radio is used.
            if (cmbMissionType.Items.Count > 0) cmbMissionType.SelectedIndex = 0;
            else Dalratra.Classes.Functions.MsgBox(XtraMasterTest.LangCode.word221);
            // Subscribed only after the loop, so adding items and setting SelectedIndex to 0 above
            // do not run ApplyMissionType through this event.
            cmbMissionType.SelectedIndexChanged += cmbMissionType_SelectedIndexChanged;
        }
        int GetMissionKind()
        {
            // Returns 0 when nothing is selected or the trimmed combo value matches no stored
            // name, which gives the from-balance case.
            if (cmbMissionType.SelectedIndex < 0) return 0;
            else
            {
                string txt1 = cmbMissionType.Value.TrimXtra();
                foreach (StringAndInt item in missionTypes)
                {
                    if (item.Txt.EqualsXtra(txt1))
                    {
                        return item.Value;
                    }

                }
                return 0;
            }


        }
        private void cmbMissionType_SelectedIndexChanged(object c, System.EventArgs e)
        {
            ApplyMissionType();
        }
        private void ApplyMissionType()
        {
            int ind = GetMissionKind();
            // Any kind above 0 makes both until fields required and shows their group; kind 0
            // hides the group and makes them optional. Example: kind 1 shows the group and checks
            // rdoTemporary.
            dtpUntilTime.IsNeeded = dtpUntilDate.IsNeeded = grpTemporaryUntil.Visible = ind > 0;
            // A kind above 2, such as 3, leaves the radios as they are but still shows the until
            // group, because the visibility test is only ind > 0.
            switch (ind)
            {
                case 2:
                    rdoOfficial.Checked = true; break;
                case 1:
                    rdoTemporary.Checked = true; break;
                case 0:
                    rdoFromBalance.Checked = true; break;
            }
            // The notes are overwritten with the type text on every change, which discards
            // anything typed there before.
            txtNotes.Text = cmbMissionType.Text;
        }
        private void ExternalMissions_Load(object c, System.EventArgs e)
        {
            ApplyMissionType();
            // Clears the pending-change state after ApplyMissionType has set the notes and radios.
            SetPendingChange(false);
        }

        /// <summary>
        /// Needs at least one of employee or section and flags both when both are empty. Otherwise
        /// the notes fall back to the mission-type text when they are empty.
        /// </summary>
        private void ExternalMissions_BeforeDataSave(object c, System.ComponentModel.CancelEventArgs e)
        {
            if (searchEmployee.IsEmpty && searchSection.IsEmpty)
            {
                ShowError(searchEmployee);
                ShowError(searchSection);
                e.Cancel = true;
            }
            else
                txtNotes.Text = Dalratra.Classes.Functions.IsEmpty(txtNotes.Text, cmbMissionType.Text);
        }

        private void chkHasCustody_CheckedChanged(object c, System.EventArgs e)
        {
            // The deductions group starts disabled in the designer and is enabled only while the
            // custody box is checked.
            grpDeductions.Enabled = chkHasCustody.Checked;
        }

        private void ExternalMissions_DataRecordLoaded(object c, System.EventArgs e)
        {
            // The radios are also disabled in the designer, so after a record loads salstatus
            // changes only through the mission type.
            rdoOfficial.Enabled = rdoFromBalance.Enabled = rdoTemporary.Enabled = false;

        }

        private void searchSection_ValueChanged(object c, System.EventArgs e)
        {
            // Clearing the employee raises its ValueChanged, but because it is then empty the
            // section is left alone and the two handlers do not loop.
            if (!searchSection.IsEmpty) searchEmployee.Value = "";
        }

        private void searchEmployee_ValueChanged(object c, System.EventArgs e)
        {
            if (!searchEmployee.IsEmpty) searchSection.Value = "";
        }

    }
}
