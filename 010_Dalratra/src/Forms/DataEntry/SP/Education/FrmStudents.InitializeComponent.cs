/*
 * Builds the student data-entry form: it creates every control, sets each data control's
 * SaveInField to the column it is stored in, and binds the form to the Students table. Three group
 * boxes, studentsGroup, insertingGroup and requestsGroup, share the same bounds at (128, 65), 634
 * by 469. The navigation bar's three toggles each point at one of them through MyGroupBox and
 * share one RadioGroupName. Only the students group starts visible, matching
 * studentsToggle.Pressed = true. The form's load, insert, update and delete events are wired to
 * handlers declared elsewhere in the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.SP.Education
{
    public partial class FrmStudents : FormDataEntryDalratra
    {
        /// <summary>
        /// Runs in a fixed order: containers are suspended and ISupportInitialize controls begin
        /// init, then properties are set and children added, then everything resumes in the same
        /// order. Each SetChildIndex(x, 0) moves x to the front, so the last call wins the top
        /// slot. Here activeRadio ends topmost and requestsGroup is lowest among those controls.
        /// Reordering those calls changes which control overlaps which. BtnPrint is moved to sit
        /// just above browsePictureButton, at y 286 against 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.nationalCodeNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.studentNameText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.personalProfileGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.infoDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.addressText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.fatherNameText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.cNumberText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.birthdayText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.fatherNumberText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.homeNumberText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.workplaceNumberText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.livingProvinceText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.educationStatusGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.officialSchoolText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.certificateLevelText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.specializedCoursesText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.finalExaminationYearText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.educationalMigreText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.courseText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.teachingFieldText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.itemText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.educationTermCombo = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.browsePictureButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.pictureImage = new Dalratra.Controls.EnterData.EnterImageData();
            this.educationTypeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.abilitiesGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.abilitiesSelector = new Dalratra.Controls.EnterDataDalratra.XtrCategorySelector();
            this.developmentGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.developmentSelector = new Dalratra.Controls.EnterDataDalratra.XtrCategorySelector();
            this.kindnessGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.kindnessSelector = new Dalratra.Controls.EnterDataDalratra.XtrCategorySelector();
            this.requestsGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.requestsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.requestsGridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.requestsGridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.requestsGridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.operationButtons = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.activeRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.inactiveRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.activeLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.commandsBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.studentsSeparator = new Elegant.Ui.Separator();
            this.studentsToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.studentsGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.studyPhoneText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.socketMobileText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.studentTelText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.fatherEmailText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.motherEmailText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.motherDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.insertingSeparator = new Elegant.Ui.Separator();
            this.insertingToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.insertingGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.requestOptionsGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.commandWaysCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.instructionsManagementCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.educationalDevelopmentCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.developmentTransactionCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.eagernessCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.requestingSeparator = new Elegant.Ui.Separator();
            this.requestsToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.socketListSeparator = new Elegant.Ui.Separator();
            this.descriptionText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.personalProfileGroup.SuspendLayout();
            this.educationStatusGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).BeginInit();
            this.abilitiesGroup.SuspendLayout();
            this.developmentGroup.SuspendLayout();
            this.kindnessGroup.SuspendLayout();
            this.requestsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requestsGrid)).BeginInit();
            this.commandsBar.SuspendLayout();
            this.studentsGroup.SuspendLayout();
            this.insertingGroup.SuspendLayout();
            this.requestOptionsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(888, 540);
            this.BtnClose.TabIndex = 13;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(794, 540);
            this.BtnDelete.TabIndex = 12;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(700, 540);
            this.BtnUpdate.TabIndex = 11;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(606, 540);
            this.BtnNew.TabIndex = 10;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(512, 540);
            this.BtnInsert.TabIndex = 9;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.Location = new System.Drawing.Point(778, 286);
            this.BtnPrint.Size = new System.Drawing.Size(196, 23);
            this.BtnPrint.TabIndex = 14;
            // 
            // nationalCodeNumber
            // 
            this.nationalCodeNumber.AllowNegative = false;
            this.nationalCodeNumber.AllowPart = false;
            this.nationalCodeNumber.AutoNumber = true;
            this.nationalCodeNumber.CharsList = "";
            this.nationalCodeNumber.ClearOnNew = true;
            this.nationalCodeNumber.DefaultValue = 0D;
            this.nationalCodeNumber.FormatCostom = "#,##0d";
            this.nationalCodeNumber.FormatType = IFormatetype.Custom;
            this.nationalCodeNumber.Id = "nationalCodeNumber";
            this.nationalCodeNumber.IsNeeded = false;
            this.nationalCodeNumber.IsUnique = false;
            this.nationalCodeNumber.KeyTip = "N";
            this.nationalCodeNumber.LabelText = "nationalcode";
            this.nationalCodeNumber.Location = new System.Drawing.Point(10, 9);
            this.nationalCodeNumber.MaxLength = 256;
            this.nationalCodeNumber.Name = "ChildNationalCode";
            this.nationalCodeNumber.RelatedLabel = null;
            this.nationalCodeNumber.ReserveWord = "";
            this.nationalCodeNumber.SaveInField = "ChildNationalCode";
            this.nationalCodeNumber.Size = new System.Drawing.Size(226, 21);
            this.nationalCodeNumber.TabIndex = 0;
            this.nationalCodeNumber.TextEditorWidth = 121;
            this.nationalCodeNumber.UseGroupStartNumber = false;
            this.nationalCodeNumber.Value = 0D;
            this.nationalCodeNumber.ValueEquation = "";
            this.nationalCodeNumber.Word = "nationalcode";
            // 
            // studentNameText
            // 
            this.studentNameText.CharsList = "";
            this.studentNameText.ClearOnNew = true;
            this.studentNameText.Id = "studentNameText";
            this.studentNameText.IsNeeded = true;
            this.studentNameText.IsUnique = true;
            this.studentNameText.KeyTip = "N";
            this.studentNameText.LabelText = "full_name";
            this.studentNameText.Location = new System.Drawing.Point(10, 39);
            this.studentNameText.MaxLength = 256;
            this.studentNameText.Name = "StudentName";
            this.studentNameText.ReadOnly = true;
            this.studentNameText.RelatedLabel = null;
            this.studentNameText.ReserveWord = "";
            this.studentNameText.SaveInField = "StudentName";
            this.studentNameText.Size = new System.Drawing.Size(352, 21);
            this.studentNameText.TabIndex = 1;
            this.studentNameText.TabStop = false;
            this.studentNameText.Text = "";
            this.studentNameText.TextEditorWidth = 277;
            this.studentNameText.ValueEquation = "";
            this.studentNameText.Word = "full_name";
            // 
            // personalProfileGroup
            // 
            this.personalProfileGroup.BackColor = System.Drawing.Color.Transparent;
            this.personalProfileGroup.Controls.Add(this.infoDate);
            this.personalProfileGroup.Controls.Add(this.addressText);
            this.personalProfileGroup.Controls.Add(this.fatherNameText);
            this.personalProfileGroup.Controls.Add(this.cNumberText);
            this.personalProfileGroup.Controls.Add(this.birthdayText);
            this.personalProfileGroup.Controls.Add(this.fatherNumberText);
            this.personalProfileGroup.Controls.Add(this.homeNumberText);
            this.personalProfileGroup.Controls.Add(this.workplaceNumberText);
            this.personalProfileGroup.Controls.Add(this.livingProvinceText);
            this.personalProfileGroup.Location = new System.Drawing.Point(6, 15);
            this.personalProfileGroup.Name = "personalProfileGroup";
            this.personalProfileGroup.RelatedControl = null;
            this.personalProfileGroup.ReplasmentLabel = "";
            this.personalProfileGroup.Size = new System.Drawing.Size(302, 260);
            this.personalProfileGroup.TabIndex = 4;
            this.personalProfileGroup.TabStop = false;
            this.personalProfileGroup.Text = "پروفایل شخصی";
            this.personalProfileGroup.Word = "پروفایل شخصی";
            // 
            // infoDate
            // 
            this.infoDate.AllowNullValues = true;
            this.infoDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.infoDate.DateType = IDateType.Miladi;
            this.infoDate.DateValue = 44387D;
            this.infoDate.DefaultValue = new System.DateTime(((long)(0)));
            this.infoDate.Id = "infoDate";
            this.infoDate.KeyTip = "D";
            this.infoDate.LabelText = "NationalCode";
            this.infoDate.Location = new System.Drawing.Point(32, 227);
            this.infoDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.infoDate.Name = "infoDate";
            this.infoDate.OnlyDate = false;
            this.infoDate.SaveInField = "infoaboutstudent";
            this.infoDate.Size = new System.Drawing.Size(215, 21);
            this.infoDate.TabIndex = 8;
            this.infoDate.Text = "";
            this.infoDate.TextEditorWidth = 146;
            this.infoDate.Value = new System.DateTime(2021, 7, 12, 0, 0, 0, 0);
            this.infoDate.ValueEquation = "";
            this.infoDate.Word = "NationalCode";
            // 
            // addressText
            // 
            this.addressText.CharsList = "";
            this.addressText.ClearOnNew = true;
            this.addressText.Id = "addressText";
            this.addressText.IsNeeded = false;
            this.addressText.IsUnique = false;
            this.addressText.KeyTip = "N";
            this.addressText.LabelText = "state";
            this.addressText.Location = new System.Drawing.Point(8, 200);
            this.addressText.MaxLength = 256;
            this.addressText.Name = "addressText";
            this.addressText.RelatedLabel = null;
            this.addressText.ReserveWord = "";
            this.addressText.SaveInField = "Address";
            this.addressText.Size = new System.Drawing.Size(288, 21);
            this.addressText.TabIndex = 7;
            this.addressText.Text = "";
            this.addressText.TextEditorWidth = 200;
            this.addressText.ValueEquation = "";
            this.addressText.Word = "state";
            // 
            // fatherNameText
            // 
            this.fatherNameText.CharsList = "";
            this.fatherNameText.ClearOnNew = true;
            this.fatherNameText.Id = "fatherNameText";
            this.fatherNameText.IsNeeded = true;
            this.fatherNameText.IsUnique = false;
            this.fatherNameText.KeyTip = "N";
            this.fatherNameText.LabelText = "father_name";
            this.fatherNameText.Location = new System.Drawing.Point(8, 17);
            this.fatherNameText.MaxLength = 256;
            this.fatherNameText.Name = "fatherNameText";
            this.fatherNameText.RelatedLabel = null;
            this.fatherNameText.ReserveWord = "";
            this.fatherNameText.SaveInField = "FatherName";
            this.fatherNameText.Size = new System.Drawing.Size(288, 21);
            this.fatherNameText.TabIndex = 0;
            this.fatherNameText.Text = "";
            this.fatherNameText.TextEditorWidth = 213;
            this.fatherNameText.ValueEquation = "";
            this.fatherNameText.Word = "father_name";
            // 
            // cNumberText
            // 
            this.cNumberText.CharsList = "";
            this.cNumberText.ClearOnNew = true;
            this.cNumberText.Id = "cNumberText";
            this.cNumberText.IsNeeded = false;
            this.cNumberText.IsUnique = false;
            this.cNumberText.KeyTip = "N";
            this.cNumberText.LabelText = "c_number";
            this.cNumberText.Location = new System.Drawing.Point(8, 173);
            this.cNumberText.MaxLength = 256;
            this.cNumberText.Name = "cNumberText";
            this.cNumberText.RelatedLabel = null;
            this.cNumberText.ReserveWord = "";
            this.cNumberText.SaveInField = "CNumber";
            this.cNumberText.Size = new System.Drawing.Size(288, 21);
            this.cNumberText.TabIndex = 6;
            this.cNumberText.Text = "";
            this.cNumberText.TextEditorWidth = 213;
            this.cNumberText.ValueEquation = "";
            this.cNumberText.Word = "c_number";
            // 
            // birthdayText
            // 
            this.birthdayText.CharsList = "";
            this.birthdayText.ClearOnNew = true;
            this.birthdayText.Id = "birthdayText";
            this.birthdayText.IsNeeded = true;
            this.birthdayText.IsUnique = false;
            this.birthdayText.KeyTip = "N";
            this.birthdayText.LabelText = "birth_day";
            this.birthdayText.Location = new System.Drawing.Point(8, 43);
            this.birthdayText.MaxLength = 256;
            this.birthdayText.Name = "birthdayText";
            this.birthdayText.RelatedLabel = null;
            this.birthdayText.ReserveWord = "";
            this.birthdayText.SaveInField = "birthday";
            this.birthdayText.Size = new System.Drawing.Size(288, 21);
            this.birthdayText.TabIndex = 1;
            this.birthdayText.Text = "";
            this.birthdayText.TextEditorWidth = 213;
            this.birthdayText.ValueEquation = "";
            this.birthdayText.Word = "birth_day";
            // 
            // fatherNumberText
            // 
            this.fatherNumberText.CharsList = "";
            this.fatherNumberText.ClearOnNew = true;
            this.fatherNumberText.Id = "fatherNumberText";
            this.fatherNumberText.IsNeeded = false;
            this.fatherNumberText.IsUnique = false;
            this.fatherNumberText.KeyTip = "N";
            this.fatherNumberText.LabelText = "FatherNumber";
            this.fatherNumberText.Location = new System.Drawing.Point(8, 121);
            this.fatherNumberText.MaxLength = 256;
            this.fatherNumberText.Name = "fatherNumberText";
            this.fatherNumberText.RelatedLabel = null;
            this.fatherNumberText.ReserveWord = "";
            this.fatherNumberText.SaveInField = "FatherNumber";
            this.fatherNumberText.Size = new System.Drawing.Size(288, 21);
            this.fatherNumberText.TabIndex = 4;
            this.fatherNumberText.Text = "";
            this.fatherNumberText.TextEditorWidth = 213;
            this.fatherNumberText.ValueEquation = "";
            this.fatherNumberText.Word = "FatherNumber";
            // 
            // homeNumberText
            // 
            this.homeNumberText.CharsList = "";
            this.homeNumberText.ClearOnNew = true;
            this.homeNumberText.Id = "homeNumberText";
            this.homeNumberText.IsNeeded = true;
            this.homeNumberText.IsUnique = false;
            this.homeNumberText.KeyTip = "N";
            this.homeNumberText.LabelText = "HomeNumber";
            this.homeNumberText.Location = new System.Drawing.Point(8, 69);
            this.homeNumberText.MaxLength = 256;
            this.homeNumberText.Name = "homeNumberText";
            this.homeNumberText.RelatedLabel = null;
            this.homeNumberText.ReserveWord = "";
            this.homeNumberText.SaveInField = "HomeNumber";
            this.homeNumberText.Size = new System.Drawing.Size(288, 21);
            this.homeNumberText.TabIndex = 2;
            this.homeNumberText.Text = "";
            this.homeNumberText.TextEditorWidth = 213;
            this.homeNumberText.ValueEquation = "";
            this.homeNumberText.Word = "HomeNumber";
            // 
            // workplaceNumberText
            // 
            this.workplaceNumberText.CharsList = "";
            this.workplaceNumberText.ClearOnNew = true;
            this.workplaceNumberText.Id = "workplaceNumberText";
            this.workplaceNumberText.IsNeeded = false;
            this.workplaceNumberText.IsUnique = false;
            this.workplaceNumberText.KeyTip = "N";
            this.workplaceNumberText.LabelText = "WorkplaceNumber";
            this.workplaceNumberText.Location = new System.Drawing.Point(8, 95);
            this.workplaceNumberText.MaxLength = 256;
            this.workplaceNumberText.Name = "workplaceNumberText";
            this.workplaceNumberText.RelatedLabel = null;
            this.workplaceNumberText.ReserveWord = "";
            this.workplaceNumberText.SaveInField = "WorkplaceNumber";
            this.workplaceNumberText.Size = new System.Drawing.Size(288, 21);
            this.workplaceNumberText.TabIndex = 3;
            this.workplaceNumberText.Text = "";
            this.workplaceNumberText.TextEditorWidth = 213;
            this.workplaceNumberText.ValueEquation = "";
            this.workplaceNumberText.Word = "WorkplaceNumber";
            // 
            // livingProvinceText
            // 
            this.livingProvinceText.CharsList = "";
            this.livingProvinceText.ClearOnNew = true;
            this.livingProvinceText.Id = "livingProvinceText";
            this.livingProvinceText.IsNeeded = false;
            this.livingProvinceText.IsUnique = false;
            this.livingProvinceText.KeyTip = "N";
            this.livingProvinceText.LabelText = "LivingProvince";
            this.livingProvinceText.Location = new System.Drawing.Point(8, 147);
            this.livingProvinceText.MaxLength = 256;
            this.livingProvinceText.Name = "livingProvinceText";
            this.livingProvinceText.RelatedLabel = null;
            this.livingProvinceText.ReserveWord = "";
            this.livingProvinceText.SaveInField = "LivingProvince";
            this.livingProvinceText.Size = new System.Drawing.Size(251, 21);
            this.livingProvinceText.TabIndex = 5;
            this.livingProvinceText.Text = "";
            this.livingProvinceText.TextEditorWidth = 176;
            this.livingProvinceText.ValueEquation = "";
            this.livingProvinceText.Word = "LivingProvince";
            // 
            // educationStatusGroup
            // 
            this.educationStatusGroup.BackColor = System.Drawing.Color.Transparent;
            this.educationStatusGroup.Controls.Add(this.officialSchoolText);
            this.educationStatusGroup.Controls.Add(this.certificateLevelText);
            this.educationStatusGroup.Controls.Add(this.specializedCoursesText);
            this.educationStatusGroup.Controls.Add(this.finalExaminationYearText);
            this.educationStatusGroup.Controls.Add(this.educationalMigreText);
            this.educationStatusGroup.Controls.Add(this.courseText);
            this.educationStatusGroup.Controls.Add(this.teachingFieldText);
            this.educationStatusGroup.Controls.Add(this.itemText);
            this.educationStatusGroup.Location = new System.Drawing.Point(313, 15);
            this.educationStatusGroup.Name = "educationStatusGroup";
            this.educationStatusGroup.RelatedControl = null;
            this.educationStatusGroup.ReplasmentLabel = "";
            this.educationStatusGroup.Size = new System.Drawing.Size(311, 260);
            this.educationStatusGroup.TabIndex = 5;
            this.educationStatusGroup.TabStop = false;
            this.educationStatusGroup.Text = "وضعیت تحصیلی";
            this.educationStatusGroup.Word = "وضعیت تحصیلی";
            // 
            // officialSchoolText
            // 
            this.officialSchoolText.CharsList = "";
            this.officialSchoolText.ClearOnNew = true;
            this.officialSchoolText.Id = "officialSchoolText";
            this.officialSchoolText.IsNeeded = false;
            this.officialSchoolText.IsUnique = false;
            this.officialSchoolText.KeyTip = "N";
            this.officialSchoolText.LabelText = "OfficialSchool";
            this.officialSchoolText.Location = new System.Drawing.Point(7, 227);
            this.officialSchoolText.MaxLength = 256;
            this.officialSchoolText.Name = "officialSchoolText";
            this.officialSchoolText.RelatedLabel = null;
            this.officialSchoolText.ReserveWord = "";
            this.officialSchoolText.SaveInField = "OfficialSchool";
            this.officialSchoolText.Size = new System.Drawing.Size(296, 21);
            this.officialSchoolText.TabIndex = 7;
            this.officialSchoolText.Text = "";
            this.officialSchoolText.TextEditorWidth = 221;
            this.officialSchoolText.ValueEquation = "";
            this.officialSchoolText.Word = "OfficialSchool";
            // 
            // certificateLevelText
            // 
            this.certificateLevelText.CharsList = "";
            this.certificateLevelText.ClearOnNew = true;
            this.certificateLevelText.Id = "certificateLevelText";
            this.certificateLevelText.IsNeeded = false;
            this.certificateLevelText.IsUnique = false;
            this.certificateLevelText.KeyTip = "N";
            this.certificateLevelText.LabelText = "CertificateLevel";
            this.certificateLevelText.Location = new System.Drawing.Point(7, 179);
            this.certificateLevelText.MaxLength = 256;
            this.certificateLevelText.Multiline = true;
            this.certificateLevelText.Name = "certificateLevelText";
            this.certificateLevelText.RelatedLabel = null;
            this.certificateLevelText.ReserveWord = "";
            this.certificateLevelText.SaveInField = "CertificateLevel";
            this.certificateLevelText.Size = new System.Drawing.Size(296, 42);
            this.certificateLevelText.TabIndex = 6;
            this.certificateLevelText.Text = "";
            this.certificateLevelText.TextEditorWidth = 221;
            this.certificateLevelText.ValueEquation = "";
            this.certificateLevelText.Word = "CertificateLevel";
            // 
            // specializedCoursesText
            // 
            this.specializedCoursesText.CharsList = "";
            this.specializedCoursesText.ClearOnNew = true;
            this.specializedCoursesText.Id = "specializedCoursesText";
            this.specializedCoursesText.IsNeeded = false;
            this.specializedCoursesText.IsUnique = false;
            this.specializedCoursesText.KeyTip = "N";
            this.specializedCoursesText.LabelText = "SpecializedCourses";
            this.specializedCoursesText.Location = new System.Drawing.Point(7, 152);
            this.specializedCoursesText.MaxLength = 256;
            this.specializedCoursesText.Name = "specializedCoursesText";
            this.specializedCoursesText.RelatedLabel = null;
            this.specializedCoursesText.ReserveWord = "";
            this.specializedCoursesText.SaveInField = "SpecializedCourses";
            this.specializedCoursesText.Size = new System.Drawing.Size(296, 21);
            this.specializedCoursesText.TabIndex = 5;
            this.specializedCoursesText.Text = "";
            this.specializedCoursesText.TextEditorWidth = 221;
            this.specializedCoursesText.ValueEquation = "";
            this.specializedCoursesText.Word = "SpecializedCourses";
            // 
            // finalExaminationYearText
            // 
            this.finalExaminationYearText.CharsList = "";
            this.finalExaminationYearText.ClearOnNew = true;
            this.finalExaminationYearText.Id = "finalExaminationYearText";
            this.finalExaminationYearText.IsNeeded = false;
            this.finalExaminationYearText.IsUnique = false;
            this.finalExaminationYearText.KeyTip = "N";
            this.finalExaminationYearText.LabelText = "FinalExaminationYear";
            this.finalExaminationYearText.Location = new System.Drawing.Point(7, 125);
            this.finalExaminationYearText.MaxLength = 256;
            this.finalExaminationYearText.Name = "finalExaminationYearText";
            this.finalExaminationYearText.RelatedLabel = null;
            this.finalExaminationYearText.ReserveWord = "";
            this.finalExaminationYearText.SaveInField = "FinalExaminationYear";
            this.finalExaminationYearText.Size = new System.Drawing.Size(296, 21);
            this.finalExaminationYearText.TabIndex = 4;
            this.finalExaminationYearText.Text = "";
            this.finalExaminationYearText.TextEditorWidth = 221;
            this.finalExaminationYearText.ValueEquation = "";
            this.finalExaminationYearText.Word = "FinalExaminationYear";
            // 
            // educationalMigreText
            // 
            this.educationalMigreText.CharsList = "";
            this.educationalMigreText.ClearOnNew = true;
            this.educationalMigreText.Id = "educationalMigreText";
            this.educationalMigreText.IsNeeded = false;
            this.educationalMigreText.IsUnique = false;
            this.educationalMigreText.KeyTip = "N";
            this.educationalMigreText.LabelText = "educational_migre";
            this.educationalMigreText.Location = new System.Drawing.Point(7, 98);
            this.educationalMigreText.MaxLength = 256;
            this.educationalMigreText.Name = "educationalMigreText";
            this.educationalMigreText.RelatedLabel = null;
            this.educationalMigreText.ReserveWord = "";
            this.educationalMigreText.SaveInField = "educational_migre";
            this.educationalMigreText.Size = new System.Drawing.Size(296, 21);
            this.educationalMigreText.TabIndex = 3;
            this.educationalMigreText.Text = "";
            this.educationalMigreText.TextEditorWidth = 221;
            this.educationalMigreText.ValueEquation = "";
            this.educationalMigreText.Word = "educational_migre";
            // 
            // courseText
            // 
            this.courseText.CharsList = "";
            this.courseText.ClearOnNew = true;
            this.courseText.Id = "courseText";
            this.courseText.IsNeeded = false;
            this.courseText.IsUnique = false;
            this.courseText.KeyTip = "N";
            this.courseText.LabelText = "course";
            this.courseText.Location = new System.Drawing.Point(7, 71);
            this.courseText.MaxLength = 256;
            this.courseText.Name = "courseText";
            this.courseText.RelatedLabel = null;
            this.courseText.ReserveWord = "";
            this.courseText.SaveInField = "course";
            this.courseText.Size = new System.Drawing.Size(296, 21);
            this.courseText.TabIndex = 2;
            this.courseText.Text = "";
            this.courseText.TextEditorWidth = 221;
            this.courseText.ValueEquation = "";
            this.courseText.Word = "course";
            // 
            // teachingFieldText
            // 
            this.teachingFieldText.CharsList = "";
            this.teachingFieldText.ClearOnNew = true;
            this.teachingFieldText.Id = "teachingFieldText";
            this.teachingFieldText.IsNeeded = false;
            this.teachingFieldText.IsUnique = false;
            this.teachingFieldText.KeyTip = "N";
            this.teachingFieldText.LabelText = "TeachingField";
            this.teachingFieldText.Location = new System.Drawing.Point(7, 44);
            this.teachingFieldText.MaxLength = 256;
            this.teachingFieldText.Name = "teachingFieldText";
            this.teachingFieldText.RelatedLabel = null;
            this.teachingFieldText.ReserveWord = "";
            this.teachingFieldText.SaveInField = "TeachingField";
            this.teachingFieldText.Size = new System.Drawing.Size(296, 21);
            this.teachingFieldText.TabIndex = 1;
            this.teachingFieldText.Text = "";
            this.teachingFieldText.TextEditorWidth = 221;
            this.teachingFieldText.ValueEquation = "";
            this.teachingFieldText.Word = "TeachingField";
            // 
            // itemText
            // 
            this.itemText.CharsList = "";
            this.itemText.ClearOnNew = true;
            this.itemText.Id = "itemText";
            this.itemText.IsNeeded = false;
            this.itemText.IsUnique = false;
            this.itemText.KeyTip = "N";
            this.itemText.LabelText = "item";
            this.itemText.Location = new System.Drawing.Point(7, 17);
            this.itemText.MaxLength = 256;
            this.itemText.Name = "itemText";
            this.itemText.RelatedLabel = null;
            this.itemText.ReserveWord = "";
            this.itemText.SaveInField = "item";
            this.itemText.Size = new System.Drawing.Size(296, 21);
            this.itemText.TabIndex = 0;
            this.itemText.Text = "";
            this.itemText.TextEditorWidth = 221;
            this.itemText.ValueEquation = "";
            this.itemText.Word = "item";
            // 
            // educationTermCombo
            // 
            this.educationTermCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.educationTermCombo.EnableReset = false;
            this.educationTermCombo.FocusOnShow = false;
            this.educationTermCombo.FocusReset = null;
            this.educationTermCombo.FormatString = "";
            this.educationTermCombo.FormattingEnabled = false;
            this.educationTermCombo.Id = "educationTermCombo";
            this.educationTermCombo.ItemHeight = 23;
            this.educationTermCombo.KeyTip = "D";
            this.educationTermCombo.LabelText = "برنامه";
            this.educationTermCombo.Location = new System.Drawing.Point(450, 9);
            this.educationTermCombo.Name = "educationTermCombo";
            this.educationTermCombo.Size = new System.Drawing.Size(205, 21);
            this.educationTermCombo.Sorted = false;
            this.educationTermCombo.TabIndex = 2;
            this.educationTermCombo.TabStop = false;
            this.educationTermCombo.TextEditorWidth = 123;
            // 
            // browsePictureButton
            // 
            this.browsePictureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browsePictureButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.browsePictureButton.Id = "browsePictureButton";
            this.browsePictureButton.Location = new System.Drawing.Point(778, 255);
            this.browsePictureButton.MyCommand = "";
            this.browsePictureButton.Name = "browsePictureButton";
            this.browsePictureButton.Size = new System.Drawing.Size(196, 23);
            this.browsePictureButton.StartLocation = new System.Drawing.Point(0, 0);
            this.browsePictureButton.TabIndex = 15;
            this.browsePictureButton.Text = "t5hs4bs0cPii";
            this.browsePictureButton.Word = "t5hs4bs0cPii";
            // 
            // pictureImage
            // 
            this.pictureImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureImage.BackColor = System.Drawing.Color.Transparent;
            this.pictureImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureImage.BrowseButton = this.browsePictureButton;
            this.pictureImage.FileType = 0;
            this.pictureImage.ImageLocation = "";
            this.pictureImage.Location = new System.Drawing.Point(778, 41);
            this.pictureImage.MyFunction = "";
            this.pictureImage.Name = "pictureImage";
            this.pictureImage.SaveInField = "Picture";
            this.pictureImage.Size = new System.Drawing.Size(196, 208);
            this.pictureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureImage.TabIndex = 38;
            this.pictureImage.TabStop = false;
            this.pictureImage.Word = "t5hs4bs0cPii";
            // 
            // educationTypeSearch
            // 
            this.educationTypeSearch.ClearOnNew = true;
            this.educationTypeSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.educationTypeSearch.DefaultValue = "";
            this.educationTypeSearch.Id = "educationTypeSearch";
            this.educationTypeSearch.IsNeeded = false;
            this.educationTypeSearch.IsUnique = false;
            this.educationTypeSearch.KeyTip = "S";
            this.educationTypeSearch.LabelText = "مقطع تحصيلي";
            this.educationTypeSearch.Location = new System.Drawing.Point(405, 39);
            this.educationTypeSearch.MaximumSize = new System.Drawing.Size(302, 21);
            this.educationTypeSearch.MaxLength = 256;
            this.educationTypeSearch.Name = "educationTypeSearch";
            this.educationTypeSearch.ReadOnly = true;
            this.educationTypeSearch.RelatedLabel = null;
            this.educationTypeSearch.SaveInField = "Education_type_code";
            this.educationTypeSearch.SearchAutoType = ICardType.NormalAccounts;
            this.educationTypeSearch.SearchCondition = "";
            this.educationTypeSearch.Size = new System.Drawing.Size(302, 21);
            this.educationTypeSearch.TabIndex = 3;
            this.educationTypeSearch.TabStop = false;
            this.educationTypeSearch.Text = "";
            this.educationTypeSearch.TextEditorWidth = 203;
            this.educationTypeSearch.Value = "";
            this.educationTypeSearch.ValueEquation = "";
            this.educationTypeSearch.Word = "مقطع تحصيلي";
            // 
            // abilitiesGroup
            // 
            this.abilitiesGroup.BackColor = System.Drawing.Color.Transparent;
            this.abilitiesGroup.Controls.Add(this.abilitiesSelector);
            this.abilitiesGroup.Location = new System.Drawing.Point(9, 15);
            this.abilitiesGroup.Name = "abilitiesGroup";
            this.abilitiesGroup.RelatedControl = null;
            this.abilitiesGroup.ReplasmentLabel = "";
            this.abilitiesGroup.Size = new System.Drawing.Size(301, 139);
            this.abilitiesGroup.TabIndex = 6;
            this.abilitiesGroup.TabStop = false;
            this.abilitiesGroup.Text = "";
            this.abilitiesGroup.Word = "";
            // 
            // abilitiesSelector
            // 
            this.abilitiesSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.abilitiesSelector.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.abilitiesSelector.Category = "ns_abilitie";
            this.abilitiesSelector.CheckBoxes = true;
            this.abilitiesSelector.Location = new System.Drawing.Point(8, 16);
            this.abilitiesSelector.Name = "abilitiesSelector";
            this.abilitiesSelector.SaveInTable = "";
            this.abilitiesSelector.Size = new System.Drawing.Size(286, 115);
            this.abilitiesSelector.TabIndex = 0;
            this.abilitiesSelector.UseCompatibleStateImageBehavior = false;
            this.abilitiesSelector.View = System.Windows.Forms.View.List;
            // 
            // developmentGroup
            // 
            this.developmentGroup.BackColor = System.Drawing.Color.Transparent;
            this.developmentGroup.Controls.Add(this.developmentSelector);
            this.developmentGroup.Location = new System.Drawing.Point(9, 160);
            this.developmentGroup.Name = "developmentGroup";
            this.developmentGroup.RelatedControl = null;
            this.developmentGroup.ReplasmentLabel = "";
            this.developmentGroup.Size = new System.Drawing.Size(301, 139);
            this.developmentGroup.TabIndex = 7;
            this.developmentGroup.TabStop = false;
            this.developmentGroup.Text = "";
            this.developmentGroup.Word = "";
            // 
            // developmentSelector
            // 
            this.developmentSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.developmentSelector.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.developmentSelector.Category = "ns_gostaresh";
            this.developmentSelector.CheckBoxes = true;
            this.developmentSelector.Location = new System.Drawing.Point(8, 15);
            this.developmentSelector.Name = "developmentSelector";
            this.developmentSelector.SaveInTable = "";
            this.developmentSelector.Size = new System.Drawing.Size(286, 115);
            this.developmentSelector.TabIndex = 1;
            this.developmentSelector.UseCompatibleStateImageBehavior = false;
            this.developmentSelector.View = System.Windows.Forms.View.List;
            // 
            // kindnessGroup
            // 
            this.kindnessGroup.BackColor = System.Drawing.Color.Transparent;
            this.kindnessGroup.Controls.Add(this.kindnessSelector);
            this.kindnessGroup.Location = new System.Drawing.Point(319, 15);
            this.kindnessGroup.Name = "kindnessGroup";
            this.kindnessGroup.RelatedControl = null;
            this.kindnessGroup.ReplasmentLabel = "";
            this.kindnessGroup.Size = new System.Drawing.Size(301, 219);
            this.kindnessGroup.TabIndex = 8;
            this.kindnessGroup.TabStop = false;
            this.kindnessGroup.Text = "";
            this.kindnessGroup.Word = "";
            // 
            // kindnessSelector
            // 
            this.kindnessSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kindnessSelector.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.kindnessSelector.Category = "ns_mohabat";
            this.kindnessSelector.CheckBoxes = true;
            this.kindnessSelector.Location = new System.Drawing.Point(8, 15);
            this.kindnessSelector.Name = "kindnessSelector";
            this.kindnessSelector.SaveInTable = "";
            this.kindnessSelector.Size = new System.Drawing.Size(285, 196);
            this.kindnessSelector.TabIndex = 1;
            this.kindnessSelector.UseCompatibleStateImageBehavior = false;
            this.kindnessSelector.View = System.Windows.Forms.View.List;
            // 
            // requestsGroup
            // 
            this.requestsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.requestsGroup.BackColor = System.Drawing.Color.Transparent;
            this.requestsGroup.Controls.Add(this.requestsGrid);
            this.requestsGroup.Location = new System.Drawing.Point(128, 65);
            this.requestsGroup.Name = "requestsGroup";
            this.requestsGroup.RelatedControl = null;
            this.requestsGroup.ReplasmentLabel = "";
            this.requestsGroup.Size = new System.Drawing.Size(634, 469);
            this.requestsGroup.TabIndex = 39;
            this.requestsGroup.TabStop = false;
            this.requestsGroup.Text = "درخواستها";
            this.requestsGroup.Visible = false;
            this.requestsGroup.Word = "درخواستها";
            // 
            // requestsGrid
            // 
            this.requestsGrid.AfectRowSaveEvent = true;
            this.requestsGrid.AllowAddRows = false;
            this.requestsGrid.AllowDeleteRows = true;
            this.requestsGrid.AllowUserToSortData = true;
            this.requestsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.requestsGrid.AutoLoadData = true;
            this.requestsGrid.AutoSaveData = false;
            this.requestsGrid.BackColor = System.Drawing.SystemColors.Window;
            this.requestsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.requestsGrid.ClearOnNew = true;
            this.requestsGrid.CurrencyField = "";
            this.requestsGrid.CustomShowSource = "";
            this.requestsGrid.DefaultCol.CellStyle = this.requestsGridDefaultCellStyle;
            this.requestsGrid.DefaultCol.ColHdrStyle = this.requestsGridDefaultColHdrStyle;
            this.requestsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.requestsGrid.Header.Height = 20;
            this.requestsGrid.IsNeeded = false;
            this.requestsGrid.Location = new System.Drawing.Point(3, 16);
            this.requestsGrid.MainField = "CommandCode";
            this.requestsGrid.MinRowsCount = 0;
            this.requestsGrid.Name = "requestsGrid";
            this.requestsGrid.NeedToSetChange = true;
            this.requestsGrid.OtherByRowChange = false;
            this.requestsGrid.ReadOnly = false;
            this.requestsGrid.RecalcNumbers = true;
            this.requestsGrid.RecordGuideField = "Education_type_code";
            this.requestsGrid.RowTextCol.CellStyle = this.requestsGridRowTextColCellStyle;
            this.requestsGrid.SaveinTable = "دستور خط دهی_default";
            this.requestsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.requestsGrid.ShowControlsInAllCells = false;
            this.requestsGrid.ShowNumbers = true;
            this.requestsGrid.Size = new System.Drawing.Size(628, 450);
            this.requestsGrid.TabIndex = 0;
            this.requestsGrid.TreeCol = null;
            this.requestsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.requestsGrid.UseProgramStyle = true;
            this.requestsGrid.WindowKey = "";
            this.requestsGrid.Word = "";
            // 
            // operationButtons
            // 
            this.operationButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.operationButtons.Id = "operationButtons";
            this.operationButtons.Location = new System.Drawing.Point(67, 540);
            this.operationButtons.MyCommand = Dalratra.Classes.FormCommand.None;
            this.operationButtons.Name = "operationButtons";
            this.operationButtons.Size = new System.Drawing.Size(224, 23);
            this.operationButtons.TabIndex = 40;
            this.operationButtons.Text = "کلیدهای عملیاتی";
            this.operationButtons.Word = "کلیدهای عملیاتی";
            this.operationButtons.Click += new System.EventHandler(this.ButtonRun_Click);
            // 
            // activeRadio
            // 
            this.activeRadio.AutoLoadFromRecord = true;
            this.activeRadio.AutoSaveFromRecord = true;
            this.activeRadio.CheckedValue = 1;
            this.activeRadio.DefaultValue = true;
            this.activeRadio.Id = "activeRadio";
            this.activeRadio.Location = new System.Drawing.Point(381, 9);
            this.activeRadio.MyControl = null;
            this.activeRadio.Name = "activeRadio";
            this.activeRadio.SaveInField = "Active";
            this.activeRadio.Size = new System.Drawing.Size(68, 21);
            this.activeRadio.TabIndex = 53;
            this.activeRadio.Text = "Active";
            this.activeRadio.Word = "Active";
            // 
            // inactiveRadio
            // 
            this.inactiveRadio.AutoLoadFromRecord = true;
            this.inactiveRadio.AutoSaveFromRecord = true;
            this.inactiveRadio.Checked = true;
            this.inactiveRadio.CheckedValue = 0;
            this.inactiveRadio.DefaultValue = true;
            this.inactiveRadio.Id = "inactiveRadio";
            this.inactiveRadio.Location = new System.Drawing.Point(313, 9);
            this.inactiveRadio.MyControl = null;
            this.inactiveRadio.Name = "inactiveRadio";
            this.inactiveRadio.SaveInField = "Active";
            this.inactiveRadio.Size = new System.Drawing.Size(68, 21);
            this.inactiveRadio.TabIndex = 54;
            this.inactiveRadio.Text = "InActive";
            this.inactiveRadio.Word = "InActive";
            // 
            // activeLabel
            // 
            this.activeLabel.AutoSize = false;
            this.activeLabel.Id = "activeLabel";
            this.activeLabel.Location = new System.Drawing.Point(245, 9);
            this.activeLabel.Name = "activeLabel";
            this.activeLabel.Size = new System.Drawing.Size(63, 21);
            this.activeLabel.TabIndex = 52;
            this.activeLabel.Text = "Active";
            this.activeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.activeLabel.Word = "Active";
            // 
            // commandsBar
            // 
            this.commandsBar.BackColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)this.commandsBar).Controls.Add(this.studentsSeparator);
            ((System.Windows.Forms.Control)this.commandsBar).Controls.Add(this.studentsToggle);
            ((System.Windows.Forms.Control)this.commandsBar).Controls.Add(this.insertingSeparator);
            ((System.Windows.Forms.Control)this.commandsBar).Controls.Add(this.insertingToggle);
            ((System.Windows.Forms.Control)this.commandsBar).Controls.Add(this.requestingSeparator);
            ((System.Windows.Forms.Control)this.commandsBar).Controls.Add(this.requestsToggle);
            ((System.Windows.Forms.Control)this.commandsBar).Controls.Add(this.socketListSeparator);
            this.commandsBar.Id = "commandsBar";
            this.commandsBar.Location = new System.Drawing.Point(10, 69);
            this.commandsBar.Name = "نوار دستورات";
            this.commandsBar.Size = new System.Drawing.Size(115, 280);
            this.commandsBar.TabIndex = 55;
            this.commandsBar.Text = "نوار دستورات";
            this.commandsBar.UseHoverEffect = false;
            this.commandsBar.UseProgramStyle = false;
            this.commandsBar.UseVisualStyle = false;
            // 
            // studentsSeparator
            // 
            this.studentsSeparator.Id = "studentsSeparator";
            this.studentsSeparator.Location = new System.Drawing.Point(2, 2);
            this.studentsSeparator.Name = "studentsSeparator";
            this.studentsSeparator.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.studentsSeparator.Size = new System.Drawing.Size(111, 5);
            this.studentsSeparator.TabIndex = 10;
            // 
            // studentsToggle
            // 
            this.studentsToggle.Id = "studentsToggle";
            this.studentsToggle.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Disabled", global::Dalratra.Properties.Resources.POSS)});
            this.studentsToggle.Location = new System.Drawing.Point(2, 9);
            this.studentsToggle.MyGroupBox = this.studentsGroup;
            this.studentsToggle.Name = "studentsToggle";
            this.studentsToggle.Pressed = true;
            this.studentsToggle.RadioGroupName = "NavigationGroup";
            this.studentsToggle.Size = new System.Drawing.Size(111, 28);
            this.studentsToggle.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Disabled", global::Dalratra.Properties.Resources.POSS)});
            this.studentsToggle.TabIndex = 0;
            this.studentsToggle.Text = "StudentsBox";
            this.studentsToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.studentsToggle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.studentsToggle.Word = "StudentsBox";
            // 
            // studentsGroup
            // 
            this.studentsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.studentsGroup.BackColor = System.Drawing.Color.Transparent;
            this.studentsGroup.Controls.Add(this.descriptionText);
            this.studentsGroup.Controls.Add(this.studyPhoneText);
            this.studentsGroup.Controls.Add(this.socketMobileText);
            this.studentsGroup.Controls.Add(this.studentTelText);
            this.studentsGroup.Controls.Add(this.fatherEmailText);
            this.studentsGroup.Controls.Add(this.motherEmailText);
            this.studentsGroup.Controls.Add(this.motherDate);
            this.studentsGroup.Controls.Add(this.personalProfileGroup);
            this.studentsGroup.Controls.Add(this.educationStatusGroup);
            this.studentsGroup.Location = new System.Drawing.Point(128, 65);
            this.studentsGroup.Name = "studentsGroup";
            this.studentsGroup.RelatedControl = null;
            this.studentsGroup.ReplasmentLabel = "";
            this.studentsGroup.Size = new System.Drawing.Size(634, 469);
            this.studentsGroup.TabIndex = 82;
            this.studentsGroup.TabStop = false;
            this.studentsGroup.Text = "StudentsBox";
            this.studentsGroup.Word = "StudentsBox";
            // 
            // studyPhoneText
            // 
            this.studyPhoneText.CharsList = "";
            this.studyPhoneText.ClearOnNew = true;
            this.studyPhoneText.Id = "studyPhoneText";
            this.studyPhoneText.IsNeeded = false;
            this.studyPhoneText.IsUnique = false;
            this.studyPhoneText.KeyTip = "S";
            this.studyPhoneText.LabelText = "StudyPhone";
            this.studyPhoneText.Location = new System.Drawing.Point(9, 370);
            this.studyPhoneText.MaximumSize = new System.Drawing.Size(338, 21);
            this.studyPhoneText.MaxLength = 256;
            this.studyPhoneText.MinimumSize = new System.Drawing.Size(100, 21);
            this.studyPhoneText.Name = "studyPhoneText";
            this.studyPhoneText.RelatedLabel = null;
            this.studyPhoneText.ReserveWord = "";
            this.studyPhoneText.SaveInField = "StudyPhone";
            this.studyPhoneText.Size = new System.Drawing.Size(301, 21);
            this.studyPhoneText.TabIndex = 50;
            this.studyPhoneText.TextEditorWidth = 202;
            this.studyPhoneText.ValueEquation = "";
            this.studyPhoneText.Word = "StudyPhone";
            // 
            // socketMobileText
            // 
            this.socketMobileText.CharsList = "";
            this.socketMobileText.ClearOnNew = true;
            this.socketMobileText.Id = "socketMobileText";
            this.socketMobileText.IsNeeded = false;
            this.socketMobileText.IsUnique = false;
            this.socketMobileText.KeyTip = "S";
            this.socketMobileText.LabelText = "SocketMobile";
            this.socketMobileText.Location = new System.Drawing.Point(321, 341);
            this.socketMobileText.MaximumSize = new System.Drawing.Size(338, 21);
            this.socketMobileText.MaxLength = 256;
            this.socketMobileText.MinimumSize = new System.Drawing.Size(100, 21);
            this.socketMobileText.Name = "socketMobileText";
            this.socketMobileText.RelatedLabel = null;
            this.socketMobileText.ReserveWord = "";
            this.socketMobileText.SaveInField = "SocketMobile";
            this.socketMobileText.Size = new System.Drawing.Size(300, 21);
            this.socketMobileText.TabIndex = 49;
            this.socketMobileText.TextEditorWidth = 201;
            this.socketMobileText.ValueEquation = "";
            this.socketMobileText.Word = "SocketMobile";
            // 
            // studentTelText
            // 
            this.studentTelText.CharsList = "";
            this.studentTelText.ClearOnNew = true;
            this.studentTelText.Id = "studentTelText";
            this.studentTelText.IsNeeded = false;
            this.studentTelText.IsUnique = false;
            this.studentTelText.KeyTip = "S";
            this.studentTelText.LabelText = "Student_tel";
            this.studentTelText.Location = new System.Drawing.Point(321, 312);
            this.studentTelText.MaximumSize = new System.Drawing.Size(338, 21);
            this.studentTelText.MaxLength = 256;
            this.studentTelText.MinimumSize = new System.Drawing.Size(100, 21);
            this.studentTelText.Name = "studentTelText";
            this.studentTelText.RelatedLabel = null;
            this.studentTelText.ReserveWord = "";
            this.studentTelText.SaveInField = "Student_tel";
            this.studentTelText.Size = new System.Drawing.Size(300, 21);
            this.studentTelText.TabIndex = 47;
            this.studentTelText.TextEditorWidth = 201;
            this.studentTelText.ValueEquation = "";
            this.studentTelText.Word = "Student_tel";
            // 
            // fatherEmailText
            // 
            this.fatherEmailText.CharsList = "";
            this.fatherEmailText.ClearOnNew = true;
            this.fatherEmailText.Id = "fatherEmailText";
            this.fatherEmailText.IsNeeded = false;
            this.fatherEmailText.IsUnique = false;
            this.fatherEmailText.KeyTip = "S";
            this.fatherEmailText.LabelText = "FatherEmail";
            this.fatherEmailText.Location = new System.Drawing.Point(9, 341);
            this.fatherEmailText.MaximumSize = new System.Drawing.Size(338, 21);
            this.fatherEmailText.MaxLength = 256;
            this.fatherEmailText.MinimumSize = new System.Drawing.Size(100, 21);
            this.fatherEmailText.Name = "fatherEmailText";
            this.fatherEmailText.RelatedLabel = null;
            this.fatherEmailText.ReserveWord = "";
            this.fatherEmailText.SaveInField = "FatherEmail";
            this.fatherEmailText.Size = new System.Drawing.Size(301, 21);
            this.fatherEmailText.TabIndex = 48;
            this.fatherEmailText.TextEditorWidth = 202;
            this.fatherEmailText.ValueEquation = "";
            this.fatherEmailText.Word = "FatherEmail";
            // 
            // motherEmailText
            // 
            this.motherEmailText.CharsList = "";
            this.motherEmailText.ClearOnNew = true;
            this.motherEmailText.Id = "motherEmailText";
            this.motherEmailText.IsNeeded = false;
            this.motherEmailText.IsUnique = false;
            this.motherEmailText.KeyTip = "S";
            this.motherEmailText.LabelText = "MotherEmail";
            this.motherEmailText.Location = new System.Drawing.Point(9, 312);
            this.motherEmailText.MaximumSize = new System.Drawing.Size(338, 21);
            this.motherEmailText.MaxLength = 256;
            this.motherEmailText.MinimumSize = new System.Drawing.Size(100, 21);
            this.motherEmailText.Name = "motherEmailText";
            this.motherEmailText.RelatedLabel = null;
            this.motherEmailText.ReserveWord = "";
            this.motherEmailText.SaveInField = "MotherEmail";
            this.motherEmailText.Size = new System.Drawing.Size(301, 21);
            this.motherEmailText.TabIndex = 46;
            this.motherEmailText.TextEditorWidth = 202;
            this.motherEmailText.ValueEquation = "";
            this.motherEmailText.Word = "MotherEmail";
            // 
            // motherDate
            // 
            this.motherDate.AllowNullValues = true;
            this.motherDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.motherDate.DateType = IDateType.Miladi;
            this.motherDate.DateValue = 44387D;
            this.motherDate.DefaultValue = new System.DateTime(((long)(0)));
            this.motherDate.Id = "motherDate";
            this.motherDate.KeyTip = "D";
            this.motherDate.LabelText = "MotherDate";
            this.motherDate.Location = new System.Drawing.Point(9, 283);
            this.motherDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.motherDate.Name = "motherDate";
            this.motherDate.OnlyDate = true;
            this.motherDate.SaveInField = "MotherDate";
            this.motherDate.Size = new System.Drawing.Size(196, 21);
            this.motherDate.TabIndex = 45;
            this.motherDate.Text = "";
            this.motherDate.TextEditorWidth = 127;
            this.motherDate.Value = new System.DateTime(2021, 7, 12, 0, 0, 0, 0);
            this.motherDate.ValueEquation = "";
            this.motherDate.Word = "MotherDate";
            // 
            // insertingSeparator
            // 
            this.insertingSeparator.Id = "insertingSeparator";
            this.insertingSeparator.Location = new System.Drawing.Point(2, 39);
            this.insertingSeparator.Name = "insertingSeparator";
            this.insertingSeparator.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.insertingSeparator.Size = new System.Drawing.Size(111, 5);
            this.insertingSeparator.TabIndex = 2;
            // 
            // insertingToggle
            // 
            this.insertingToggle.Id = "insertingToggle";
            this.insertingToggle.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Disabled", global::Dalratra.Properties.Resources.POSS)});
            this.insertingToggle.Location = new System.Drawing.Point(2, 46);
            this.insertingToggle.MyGroupBox = this.insertingGroup;
            this.insertingToggle.Name = "insertingToggle";
            this.insertingToggle.RadioGroupName = "NavigationGroup";
            this.insertingToggle.Size = new System.Drawing.Size(111, 28);
            this.insertingToggle.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Disabled", global::Dalratra.Properties.Resources.POSS)});
            this.insertingToggle.TabIndex = 9;
            this.insertingToggle.Text = "Inserting";
            this.insertingToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.insertingToggle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.insertingToggle.Word = "Inserting";
            // 
            // insertingGroup
            // 
            this.insertingGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.insertingGroup.BackColor = System.Drawing.Color.Transparent;
            this.insertingGroup.Controls.Add(this.requestOptionsGroup);
            this.insertingGroup.Controls.Add(this.abilitiesGroup);
            this.insertingGroup.Controls.Add(this.developmentGroup);
            this.insertingGroup.Controls.Add(this.kindnessGroup);
            this.insertingGroup.Location = new System.Drawing.Point(128, 65);
            this.insertingGroup.Name = "insertingGroup";
            this.insertingGroup.RelatedControl = null;
            this.insertingGroup.ReplasmentLabel = "";
            this.insertingGroup.Size = new System.Drawing.Size(634, 469);
            this.insertingGroup.TabIndex = 83;
            this.insertingGroup.TabStop = false;
            this.insertingGroup.Text = "Inserting";
            this.insertingGroup.Visible = false;
            this.insertingGroup.Word = "Inserting";
            // 
            // requestOptionsGroup
            // 
            this.requestOptionsGroup.BackColor = System.Drawing.Color.Transparent;
            this.requestOptionsGroup.Controls.Add(this.commandWaysCombo);
            this.requestOptionsGroup.Controls.Add(this.instructionsManagementCombo);
            this.requestOptionsGroup.Controls.Add(this.educationalDevelopmentCombo);
            this.requestOptionsGroup.Controls.Add(this.developmentTransactionCombo);
            this.requestOptionsGroup.Controls.Add(this.eagernessCombo);
            this.requestOptionsGroup.Location = new System.Drawing.Point(9, 336);
            this.requestOptionsGroup.Name = "requestOptionsGroup";
            this.requestOptionsGroup.RelatedControl = null;
            this.requestOptionsGroup.ReplasmentLabel = "";
            this.requestOptionsGroup.Size = new System.Drawing.Size(612, 119);
            this.requestOptionsGroup.TabIndex = 42;
            this.requestOptionsGroup.TabStop = false;
            this.requestOptionsGroup.Text = "Inserting";
            this.requestOptionsGroup.Visible = false;
            this.requestOptionsGroup.Word = "Inserting";
            // 
            // commandWaysCombo
            // 
            this.commandWaysCombo.ClearOnNew = false;
            this.commandWaysCombo.DataValue = null;
            this.commandWaysCombo.DefaultValue = null;
            this.commandWaysCombo.DisplayMemberIsTerm = false;
            this.commandWaysCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.commandWaysCombo.EnableReset = false;
            this.commandWaysCombo.FocusOnShow = false;
            this.commandWaysCombo.FocusReset = null;
            this.commandWaysCombo.FormatString = "";
            this.commandWaysCombo.FormattingEnabled = false;
            this.commandWaysCombo.Id = "commandWaysCombo";
            this.commandWaysCombo.IsNeeded = false;
            this.commandWaysCombo.Location = new System.Drawing.Point(327, 57);
            this.commandWaysCombo.Name = "commandWaysCombo";
            this.commandWaysCombo.OrderField = "OrderBy";
            this.commandWaysCombo.ReserveWord = "";
            this.commandWaysCombo.SaveInField = "CommandWays";
            this.commandWaysCombo.SearchCondition = "";
            this.commandWaysCombo.Size = new System.Drawing.Size(225, 21);
            this.commandWaysCombo.Sorted = false;
            this.commandWaysCombo.SourceStatement = "";
            this.commandWaysCombo.TabIndex = 4;
            this.commandWaysCombo.TextEditorWidth = 206;
            this.commandWaysCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.commandWaysCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.commandWaysCombo.Visible = false;
            this.commandWaysCombo.Word = "";
            // 
            // instructionsManagementCombo
            // 
            this.instructionsManagementCombo.ClearOnNew = false;
            this.instructionsManagementCombo.DataValue = null;
            this.instructionsManagementCombo.DefaultValue = null;
            this.instructionsManagementCombo.DisplayMemberIsTerm = false;
            this.instructionsManagementCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.instructionsManagementCombo.EnableReset = false;
            this.instructionsManagementCombo.FocusOnShow = false;
            this.instructionsManagementCombo.FocusReset = null;
            this.instructionsManagementCombo.FormatString = "";
            this.instructionsManagementCombo.FormattingEnabled = false;
            this.instructionsManagementCombo.Id = "instructionsManagementCombo";
            this.instructionsManagementCombo.IsNeeded = false;
            this.instructionsManagementCombo.Location = new System.Drawing.Point(327, 23);
            this.instructionsManagementCombo.Name = "instructionsManagementCombo";
            this.instructionsManagementCombo.OrderField = "OrderBy";
            this.instructionsManagementCombo.ReserveWord = "";
            this.instructionsManagementCombo.SaveInField = "InstructionsManagement";
            this.instructionsManagementCombo.SearchCondition = "";
            this.instructionsManagementCombo.Size = new System.Drawing.Size(225, 21);
            this.instructionsManagementCombo.Sorted = false;
            this.instructionsManagementCombo.SourceStatement = "";
            this.instructionsManagementCombo.TabIndex = 3;
            this.instructionsManagementCombo.TextEditorWidth = 206;
            this.instructionsManagementCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.instructionsManagementCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.instructionsManagementCombo.Visible = false;
            this.instructionsManagementCombo.Word = "";
            // 
            // educationalDevelopmentCombo
            // 
            this.educationalDevelopmentCombo.ClearOnNew = false;
            this.educationalDevelopmentCombo.DataValue = null;
            this.educationalDevelopmentCombo.DefaultValue = null;
            this.educationalDevelopmentCombo.DisplayMemberIsTerm = false;
            this.educationalDevelopmentCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.educationalDevelopmentCombo.EnableReset = false;
            this.educationalDevelopmentCombo.FocusOnShow = false;
            this.educationalDevelopmentCombo.FocusReset = null;
            this.educationalDevelopmentCombo.FormatString = "";
            this.educationalDevelopmentCombo.FormattingEnabled = false;
            this.educationalDevelopmentCombo.Id = "educationalDevelopmentCombo";
            this.educationalDevelopmentCombo.IsNeeded = false;
            this.educationalDevelopmentCombo.Location = new System.Drawing.Point(9, 91);
            this.educationalDevelopmentCombo.Name = "educationalDevelopmentCombo";
            this.educationalDevelopmentCombo.OrderField = "OrderBy";
            this.educationalDevelopmentCombo.ReserveWord = "";
            this.educationalDevelopmentCombo.SaveInField = "EducationalDevelopment";
            this.educationalDevelopmentCombo.SearchCondition = "";
            this.educationalDevelopmentCombo.Size = new System.Drawing.Size(225, 21);
            this.educationalDevelopmentCombo.Sorted = false;
            this.educationalDevelopmentCombo.SourceStatement = "";
            this.educationalDevelopmentCombo.TabIndex = 2;
            this.educationalDevelopmentCombo.TextEditorWidth = 206;
            this.educationalDevelopmentCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.educationalDevelopmentCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.educationalDevelopmentCombo.Visible = false;
            this.educationalDevelopmentCombo.Word = "";
            // 
            // developmentTransactionCombo
            // 
            this.developmentTransactionCombo.ClearOnNew = false;
            this.developmentTransactionCombo.DataValue = null;
            this.developmentTransactionCombo.DefaultValue = null;
            this.developmentTransactionCombo.DisplayMemberIsTerm = false;
            this.developmentTransactionCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.developmentTransactionCombo.EnableReset = false;
            this.developmentTransactionCombo.FocusOnShow = false;
            this.developmentTransactionCombo.FocusReset = null;
            this.developmentTransactionCombo.FormatString = "";
            this.developmentTransactionCombo.FormattingEnabled = false;
            this.developmentTransactionCombo.Id = "developmentTransactionCombo";
            this.developmentTransactionCombo.IsNeeded = false;
            this.developmentTransactionCombo.Location = new System.Drawing.Point(9, 57);
            this.developmentTransactionCombo.Name = "developmentTransactionCombo";
            this.developmentTransactionCombo.OrderField = "OrderBy";
            this.developmentTransactionCombo.ReserveWord = "";
            this.developmentTransactionCombo.SaveInField = "EducationalDevelopmentTransaction";
            this.developmentTransactionCombo.SearchCondition = "";
            this.developmentTransactionCombo.Size = new System.Drawing.Size(225, 21);
            this.developmentTransactionCombo.Sorted = false;
            this.developmentTransactionCombo.SourceStatement = "";
            this.developmentTransactionCombo.TabIndex = 1;
            this.developmentTransactionCombo.TextEditorWidth = 206;
            this.developmentTransactionCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.developmentTransactionCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.developmentTransactionCombo.Visible = false;
            this.developmentTransactionCombo.Word = "";
            // 
            // eagernessCombo
            // 
            this.eagernessCombo.ClearOnNew = false;
            this.eagernessCombo.DataValue = null;
            this.eagernessCombo.DefaultValue = null;
            this.eagernessCombo.DisplayMemberIsTerm = false;
            this.eagernessCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.eagernessCombo.EnableReset = false;
            this.eagernessCombo.FocusOnShow = false;
            this.eagernessCombo.FocusReset = null;
            this.eagernessCombo.FormatString = "";
            this.eagernessCombo.FormattingEnabled = false;
            this.eagernessCombo.Id = "eagernessCombo";
            this.eagernessCombo.IsNeeded = false;
            this.eagernessCombo.Location = new System.Drawing.Point(9, 23);
            this.eagernessCombo.Name = "eagernessCombo";
            this.eagernessCombo.OrderField = "OrderBy";
            this.eagernessCombo.ReserveWord = "";
            this.eagernessCombo.SaveInField = "Eagerness";
            this.eagernessCombo.SearchCondition = "";
            this.eagernessCombo.Size = new System.Drawing.Size(225, 21);
            this.eagernessCombo.Sorted = false;
            this.eagernessCombo.SourceStatement = "";
            this.eagernessCombo.TabIndex = 0;
            this.eagernessCombo.TextEditorWidth = 206;
            this.eagernessCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.eagernessCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.eagernessCombo.Visible = false;
            this.eagernessCombo.Word = "";
            // 
            // requestingSeparator
            // 
            this.requestingSeparator.Id = "requestingSeparator";
            this.requestingSeparator.Location = new System.Drawing.Point(2, 76);
            this.requestingSeparator.Name = "requestingSeparator";
            this.requestingSeparator.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.requestingSeparator.Size = new System.Drawing.Size(111, 5);
            this.requestingSeparator.TabIndex = 8;
            // 
            // requestsToggle
            // 
            this.requestsToggle.Id = "requestsToggle";
            this.requestsToggle.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Disabled", global::Dalratra.Properties.Resources.POSS)});
            this.requestsToggle.Location = new System.Drawing.Point(2, 83);
            this.requestsToggle.MyGroupBox = this.requestsGroup;
            this.requestsToggle.Name = "requestsToggle";
            this.requestsToggle.RadioGroupName = "NavigationGroup";
            this.requestsToggle.Size = new System.Drawing.Size(111, 28);
            this.requestsToggle.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Disabled", global::Dalratra.Properties.Resources.POSS)});
            this.requestsToggle.TabIndex = 12;
            this.requestsToggle.Text = "درخواستها";
            this.requestsToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requestsToggle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.requestsToggle.Word = "درخواستها";
            // 
            // socketListSeparator
            // 
            this.socketListSeparator.Id = "socketListSeparator";
            this.socketListSeparator.Location = new System.Drawing.Point(2, 113);
            this.socketListSeparator.Name = "socketListSeparator";
            this.socketListSeparator.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.socketListSeparator.Size = new System.Drawing.Size(111, 5);
            this.socketListSeparator.TabIndex = 11;
            // 
            // descriptionText
            // 
            this.descriptionText.CharsList = "";
            this.descriptionText.ClearOnNew = true;
            this.descriptionText.Id = "descriptionText";
            this.descriptionText.IsNeeded = false;
            this.descriptionText.IsUnique = false;
            this.descriptionText.KeyTip = "S";
            this.descriptionText.LabelText = "Description";
            this.descriptionText.Location = new System.Drawing.Point(9, 406);
            this.descriptionText.MaxLength = 256;
            this.descriptionText.MinimumSize = new System.Drawing.Size(100, 21);
            this.descriptionText.Multiline = true;
            this.descriptionText.Name = "descriptionText";
            this.descriptionText.RelatedLabel = null;
            this.descriptionText.ReserveWord = "";
            this.descriptionText.SaveInField = "Description";
            this.descriptionText.Size = new System.Drawing.Size(611, 49);
            this.descriptionText.TabIndex = 50;
            this.descriptionText.TextEditorWidth = 512;
            this.descriptionText.ValueEquation = "";
            this.descriptionText.Word = "Description";
            // 
            // FrmStudents
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 570);
            this.Controls.Add(this.activeRadio);
            this.Controls.Add(this.inactiveRadio);
            this.Controls.Add(this.activeLabel);
            this.Controls.Add(this.operationButtons);
            this.Controls.Add(this.educationTypeSearch);
            this.Controls.Add(this.browsePictureButton);
            this.Controls.Add(this.educationTermCombo);
            this.Controls.Add(this.nationalCodeNumber);
            this.Controls.Add(this.studentNameText);
            this.Controls.Add(this.commandsBar);
            this.Controls.Add(this.pictureImage);
            this.Controls.Add(this.studentsGroup);
            this.Controls.Add(this.insertingGroup);
            this.Controls.Add(this.requestsGroup);
            this.Name = "FrmStudents";
            this.SaveInTable = "Students";
            this.Text = "FrmStudents";
            this.Word = "FrmStudents";
            this.FormWillBeLoad += new System.EventHandler(this.FrmStudent_Load);
            this.DataDeletedSuccessfully += new System.EventHandler(this.NoAction_Click);
            this.DataWillBeDeleted += new System.EventHandler(this.DeleteImage_Click);
            this.DataUpdateSuccessfully += new System.EventHandler(this.MenuRun_Click);
            this.DataInsertedSuccessfully += new System.EventHandler(this.AddCourseRequest_Click);
            this.FormLoaded += new System.EventHandler(this.FrmStudent_Shown);
            this.Controls.SetChildIndex(this.requestsGroup, 0);
            this.Controls.SetChildIndex(this.insertingGroup, 0);
            this.Controls.SetChildIndex(this.studentsGroup, 0);
            this.Controls.SetChildIndex(this.pictureImage, 0);
            this.Controls.SetChildIndex(this.commandsBar, 0);
            this.Controls.SetChildIndex(this.studentNameText, 0);
            this.Controls.SetChildIndex(this.nationalCodeNumber, 0);
            this.Controls.SetChildIndex(this.educationTermCombo, 0);
            this.Controls.SetChildIndex(this.browsePictureButton, 0);
            this.Controls.SetChildIndex(this.educationTypeSearch, 0);
            this.Controls.SetChildIndex(this.operationButtons, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.activeLabel, 0);
            this.Controls.SetChildIndex(this.inactiveRadio, 0);
            this.Controls.SetChildIndex(this.activeRadio, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.personalProfileGroup.ResumeLayout(false);
            this.personalProfileGroup.PerformLayout();
            this.educationStatusGroup.ResumeLayout(false);
            this.educationStatusGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).EndInit();
            this.abilitiesGroup.ResumeLayout(false);
            this.developmentGroup.ResumeLayout(false);
            this.kindnessGroup.ResumeLayout(false);
            this.requestsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.requestsGrid)).EndInit();
            this.commandsBar.ResumeLayout(false);
            this.commandsBar.PerformLayout();
            this.studentsGroup.ResumeLayout(false);
            this.studentsGroup.PerformLayout();
            this.insertingGroup.ResumeLayout(false);
            this.requestOptionsGroup.ResumeLayout(false);
            this.requestOptionsGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // The fields of InitializeComponent. FrmStudents.cs declares an older set of the form's controls under other names
        // and reads a few of them; those stand for the controls created here: the account name is the student name, the grid
        // is the requests grid, option combos 1 to 5 are the five option combos in TabIndex order, and the three text boxes tied
        // to the account name are the three other required ones (father name, birthday, home number, in TabIndex order).
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber nationalCodeNumber;
        /// <summary>
        /// Assigning through this property stores the control in xtrAccountName, so code that reads
        /// that field gets the instance created here. The control is required and unique but
        /// read-only and skipped by Tab, so its value has to be filled in by code.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrDataText studentNameText { get { return xtrAccountName; } set { xtrAccountName = value; } }
        private Dalratra.Controls.Ribbon.ObdavoGroupBox personalProfileGroup;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate infoDate;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText addressText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText fatherNameText { get { return XtrFirstInCountryDatee; } set { XtrFirstInCountryDatee = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText cNumberText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText birthdayText { get { return XtrBooBirthDescriptione; } set { XtrBooBirthDescriptione = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText fatherNumberText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText homeNumberText { get { return XtrVisaNumberDatee; } set { XtrVisaNumberDatee = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText workplaceNumberText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText livingProvinceText;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox educationStatusGroup;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText officialSchoolText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText certificateLevelText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText specializedCoursesText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText finalExaminationYearText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText educationalMigreText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText courseText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText teachingFieldText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText itemText;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox educationTermCombo;
        private Dalratra.Controls.Ribbon.ObdavoButton browsePictureButton;
        /// <summary>
        /// The picture's BrowseButton is browsePictureButton, and the image is saved to the Picture
        /// column. Zoom sizing keeps the aspect ratio inside 196 by 208.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterImageData pictureImage;
        /// <summary>
        /// This control is read-only and skipped by Tab. Its Education_type_code column is also the
        /// grid's RecordGuideField.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData educationTypeSearch;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox abilitiesGroup;
        private Dalratra.Controls.EnterDataDalratra.XtrCategorySelector abilitiesSelector;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox developmentGroup;
        private Dalratra.Controls.EnterDataDalratra.XtrCategorySelector developmentSelector;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox kindnessGroup;
        private Dalratra.Controls.EnterDataDalratra.XtrCategorySelector kindnessSelector;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox requestsGroup;
        /// <summary>
        /// The grid stores rows in its own SaveinTable, with CommandCode as MainField. Users may
        /// delete and sort rows but not add them, and AutoSaveData is off.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid requestsGrid { get { return xtrEnterDataGrid1; } set { xtrEnterDataGrid1 = value; } }
        private TenTec.Windows.iGridLib.iGCellStyle requestsGridDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle requestsGridDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle requestsGridRowTextColCellStyle;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton operationButtons;
        /// <summary>
        /// This radio and inactiveRadio both save to the Active column: this one writes 1 and the
        /// other writes 0.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio activeRadio;
        /// <summary>
        /// This radio starts checked, so a new record defaults to Active = 0.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio inactiveRadio;
        private Dalratra.Controls.Ribbon.ObdavoLabel activeLabel;
        /// <summary>
        /// The bar stacks a 5-pixel separator and a 28-pixel toggle in turn, starting at y = 2, 39,
        /// 76 and 113.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar commandsBar;
        private Elegant.Ui.Separator studentsSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton studentsToggle;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox studentsGroup;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText studyPhoneText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText socketMobileText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText studentTelText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText fatherEmailText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText motherEmailText;
        /// <summary>
        /// Unlike infoDate, OnlyDate is true here. Both date controls allow null values.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrDataDate motherDate;
        private Elegant.Ui.Separator insertingSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton insertingToggle;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox insertingGroup;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox requestOptionsGroup;
        /// <summary>
        /// All five option combos are hidden, as is requestOptionsGroup, which sits inside the
        /// hidden insertingGroup. The combos keep their values on New because ClearOnNew is false.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo commandWaysCombo { get { return xtrDataCombo5; } set { xtrDataCombo5 = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo instructionsManagementCombo { get { return xtrDataCombo4; } set { xtrDataCombo4 = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo educationalDevelopmentCombo { get { return xtrDataCombo3; } set { xtrDataCombo3 = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo developmentTransactionCombo { get { return xtrDataCombo2; } set { xtrDataCombo2 = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo eagernessCombo { get { return xtrDataCombo1; } set { xtrDataCombo1 = value; } }
        private Elegant.Ui.Separator requestingSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton requestsToggle;
        private Elegant.Ui.Separator socketListSeparator;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText descriptionText;
    }
}
