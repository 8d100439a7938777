/*
 * Teacher data-entry form whose records are saved to the Teachers table. Two panels of the same
 * size share one location, and navigation toggle buttons switch between them. The form's controls
 * must exist before the constructor wires the email and insert handlers. On insert, an account
 * link is built from the full name and KeysToSave["TeacherID"], which FrmTeachers_FormWillBeLoad
 * fills from general-properties field 24. The radio handlers show a numeric field, and make it
 * required, only while their option is checked.
 */
namespace Dalratra.Forms.DataEntry.SP.Education
{


    using System.Data;


    using Controls.Ribbon;
    using Controls.EnterDataDalratra;
    using Controls.EnterData;
    using Dalratra.Forms.InheritsDalratra;
    using Dalratra.Classes;
    using System;
    using Elegant.Ui;
    using TenTec.Windows.iGridLib;

    public partial class FrmTeachers : FormDataEntryDalratra
    {
        public FrmTeachers()
        {
            this.components = null;
            // Creates every control, so it has to run before the LostFocus subscription below,
            // which would otherwise dereference a null c_0EmailAddress.
            this.InitializeComponent();
            this.CardSecurityType = CardSecurityType.Card;
            this.SecurityCardName = "610 اسـاتذه";
            c_0EmailAddress.LostFocus += new System.EventHandler(FormOperations.TxMail_LostFocus);
            DataWillBeInserted += FrmTeachers_DataWillBeInserted;
        }


        /// <summary>
        /// Concatenates general-properties field 16, the teacher id and a fixed text, and resolves
        /// that through the Main database. The result and the full name go to
        /// DatabaseValues.BuidAccount, whose return is stored as LinkToKey. The load handler
        /// cancels opening when the id is empty, so this normally runs with a non-empty id.
        /// </summary>
        private void FrmTeachers_DataWillBeInserted(object c, BooleanEventArgs e)
        {
            this.ExtraToSave["LinkToKey"] = DatabaseValues.BuidAccount(this.c_0FullName.Text, Functions.GetString(string.Concat(DatabaseProperties.GeneralProperties.GetField("16"), this.KeysToSave["TeacherID"], "مدير الحسابات"), DataAccessingType.Main));
        }

        /// <summary>
        /// The four radios all save into Subject1 with CheckedValue 1, 2, 3 and 0, so the stored
        /// number records which one is chosen. Each handler assigns one bool to both IsNeeded and
        /// Visible, so a hidden box is never required. For example, checking this radio (value 1)
        /// shows and requires c_0AdvancedTechResult, which saves into Subject3.
        /// </summary>
        private void c_0BabyGir_MyEvents(object c, System.EventArgs e)
        {
            this.c_0AdvancedTechResult.IsNeeded = this.c_0AdvancedTechResult.Visible = this.c_0BabyGir.IsChecked;
        }

        /// <summary>
        /// The radio with value 2 controls c_0AnnualIncrease, which saves into the
        /// AdvancedTechResult field.
        /// </summary>
        private void c_0SendingHus_MyEvents(object c, System.EventArgs e)
        {
            this.c_0AnnualIncrease.IsNeeded = this.c_0AnnualIncrease.Visible = this.c_0SendingHus.IsChecked;
        }

        /// <summary>
        /// The radio with value 3 also shows the c_0LblScientific label beside c_0YearsofService.
        /// </summary>
        private void c_0Healthy_MyEvents(object c, System.EventArgs e)
        {
            bool isChecked = this.c_0Healthy.IsChecked;
            this.c_0YearsofService.IsNeeded = this.c_0YearsofService.Visible = isChecked;
            this.c_0LblScientific.Visible = isChecked;
        }

        /// <summary>
        /// The constructor sets components to null, and nothing shown assigns it, so the null check
        /// is what stops a dereference here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData c_0AccountSearch;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox c_0SecurityCombo;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber c_0TeacherNumber;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0FullName;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox c_0General;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0ResidenceAddress;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0IDNumber;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0Email;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0AwardType;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0Bank;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0BankAccount;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate c_0AppointmentDate;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0AccountNumber;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0BankBranch;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0PhoneNumber;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0EmailAddress;
        /// <summary>
        /// This grid saves its rows to ClassSubject, keeping at least 100 rows. Its columns are
        /// added in FrmTeachers_FormWillBeLoad, not here.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid FrClasses;
        private TenTec.Windows.iGridLib.iGCellStyle normalValueCellStyleEx1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGridColHdrStyleEx1;
        private TenTec.Windows.iGridLib.iGCellStyle AlternateValueCellStyleEx1;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox c_0Residence;
        private Dalratra.Controls.Ribbon.ObdavoButton c_0SearchResidence;
        private Dalratra.Controls.EnterData.EnterImageData c_0EnterImageData1;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio c_0Healthy;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio c_0BabyGir;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio c_0SendingHus;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox c_0Career;
        private Elegant.Ui.Label c_0LblScientific;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber c_0YearsofService;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber c_0AnnualIncrease;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber c_0AdvancedTechResult;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText c_0AppointmentDecision;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio c_0MaternityLeave;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar c_0NavigationBar;
        private Elegant.Ui.Separator c_0Separator1;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton c_0GeneralButton;
        private Elegant.Ui.Separator c_0Separator2;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton c_0CareerButton;
        private Elegant.Ui.Separator c_0Separator3;
        /// <summary>
        /// This panel starts hidden and is linked to c_0CareerButton. c_0GeneralButton starts
        /// pressed and is linked to c_0General, which occupies the same bounds.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoGroupBox c_0Professional;

        private void InitializeComponent()
        {
            this.c_0AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.c_0SecurityCombo = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.c_0TeacherNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.c_0FullName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0General = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.c_0SearchResidence = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.c_0ResidenceAddress = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0EnterImageData1 = new Dalratra.Controls.EnterData.EnterImageData();
            this.c_0AppointmentDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.c_0AccountNumber = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0BankAccount = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0Bank = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0IDNumber = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0Email = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0AwardType = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0BankBranch = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0PhoneNumber = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0EmailAddress = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.FrClasses = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.normalValueCellStyleEx1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridColHdrStyleEx1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.AlternateValueCellStyleEx1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.c_0Career = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.c_0BabyGir = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.c_0SendingHus = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.c_0Healthy = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.c_0Residence = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.c_0MaternityLeave = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.c_0LblScientific = new Elegant.Ui.Label();
            this.c_0YearsofService = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.c_0AnnualIncrease = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.c_0AdvancedTechResult = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.c_0AppointmentDecision = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.c_0NavigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.c_0Separator1 = new Elegant.Ui.Separator();
            this.c_0GeneralButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.c_0Separator2 = new Elegant.Ui.Separator();
            this.c_0CareerButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.c_0Professional = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.c_0Separator3 = new Elegant.Ui.Separator();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.c_0General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_0EnterImageData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrClasses)).BeginInit();
            this.c_0Career.SuspendLayout();
            this.c_0Residence.SuspendLayout();
            this.c_0NavigationBar.SuspendLayout();
            this.c_0Professional.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(723, 421);
            this.BtnClose.TabIndex = 13;

            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(629, 421);
            this.BtnDelete.TabIndex = 12;

            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(535, 421);
            this.BtnUpdate.TabIndex = 11;

            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(441, 421);
            this.BtnNew.TabIndex = 10;

            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(347, 421);
            this.BtnInsert.TabIndex = 9;

            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(251, 420);
            this.BtnPrint.TabIndex = 8;

            // 
            // c_0AccountSearch
            // 
            this.c_0AccountSearch.ClearOnNew = true;
            this.c_0AccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.c_0AccountSearch.DefaultValue = "";
            this.c_0AccountSearch.IsNeeded = false;
            this.c_0AccountSearch.IsUnique = false;
            this.c_0AccountSearch.LabelText = "الاسم الثلاثي";
            this.c_0AccountSearch.Location = new System.Drawing.Point(369, 41);
            this.c_0AccountSearch.MaximumSize = new System.Drawing.Size(302, 21);
            this.c_0AccountSearch.MaxLength = 256;
            this.c_0AccountSearch.Name = "c_0AccountSearch";
            this.c_0AccountSearch.RelatedLabel = null;
            this.c_0AccountSearch.SaveInField = "LinkToKey";
            this.c_0AccountSearch.SearchAutoType = ICardType.NormalAccounts;
            this.c_0AccountSearch.SearchCondition = "";
            this.c_0AccountSearch.Size = new System.Drawing.Size(302, 21);
            this.c_0AccountSearch.TabIndex = 2;
            this.c_0AccountSearch.TabStop = false;
            this.c_0AccountSearch.TextEditorWidth = 203;
            this.c_0AccountSearch.Value = "";
            this.c_0AccountSearch.ValueEquation = "";
            this.c_0AccountSearch.Word = "الاسم الثلاثي";
            // 
            // c_0SecurityCombo
            // 
            this.c_0SecurityCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.c_0SecurityCombo.FormattingEnabled = false;
            this.c_0SecurityCombo.Location = new System.Drawing.Point(227, 9);
            this.c_0SecurityCombo.Name = "c_0SecurityCombo";
            this.c_0SecurityCombo.Size = new System.Drawing.Size(234, 21);
            this.c_0SecurityCombo.TabIndex = 6;
            this.c_0SecurityCombo.TabStop = false;
            this.c_0SecurityCombo.TextEditorWidth = 122;
            // 
            // c_0TeacherNumber
            // 
            this.c_0TeacherNumber.AllowNegative = false;
            this.c_0TeacherNumber.AllowPart = false;
            this.c_0TeacherNumber.AutoNumber = true;
            this.c_0TeacherNumber.CharsList = "";
            this.c_0TeacherNumber.ClearOnNew = true;
            this.c_0TeacherNumber.DefaultValue = 0D;
            this.c_0TeacherNumber.FormatCostom = "";
            this.c_0TeacherNumber.FormatType = IFormatetype.Custom;
            this.c_0TeacherNumber.IsNeeded = false;
            this.c_0TeacherNumber.IsUnique = false;
            this.c_0TeacherNumber.LabelText = "الرقم الوظيفي";
            this.c_0TeacherNumber.Location = new System.Drawing.Point(10, 9);
            this.c_0TeacherNumber.MaxLength = 256;
            this.c_0TeacherNumber.Name = "EmployeeNumber";
            this.c_0TeacherNumber.RelatedLabel = null;
            this.c_0TeacherNumber.ReserveWord = "";
            this.c_0TeacherNumber.SaveInField = "EmployeeNumber";
            this.c_0TeacherNumber.Size = new System.Drawing.Size(199, 21);
            this.c_0TeacherNumber.TabIndex = 0;
            this.c_0TeacherNumber.TextEditorWidth = 124;
            this.c_0TeacherNumber.Value = 0D;
            this.c_0TeacherNumber.ValueEquation = "";
            this.c_0TeacherNumber.Word = "الرقم الوظيفي";
            // 
            // c_0FullName
            // 
            this.c_0FullName.CharsList = "";
            this.c_0FullName.ClearOnNew = true;
            this.c_0FullName.IsNeeded = true;
            this.c_0FullName.IsUnique = true;
            this.c_0FullName.LabelText = "الاسم الثلاثي";
            this.c_0FullName.Location = new System.Drawing.Point(10, 41);
            this.c_0FullName.MaxLength = 256;
            this.c_0FullName.Name = "FullName";
            this.c_0FullName.RelatedLabel = null;
            this.c_0FullName.ReserveWord = "";
            this.c_0FullName.SaveInField = "FullName";
            this.c_0FullName.Size = new System.Drawing.Size(312, 21);
            this.c_0FullName.TabIndex = 1;
            this.c_0FullName.TabStop = false;
            this.c_0FullName.TextEditorWidth = 237;
            this.c_0FullName.ValueEquation = "";
            this.c_0FullName.Word = "الاسم الثلاثي";
            // 
            // c_0General
            // 
            this.c_0General.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_0General.BackColor = System.Drawing.SystemColors.Control;
            this.c_0General.Controls.Add(this.c_0SearchResidence);
            this.c_0General.Controls.Add(this.c_0ResidenceAddress);
            this.c_0General.Controls.Add(this.c_0EnterImageData1);
            this.c_0General.Controls.Add(this.c_0AppointmentDate);
            this.c_0General.Controls.Add(this.c_0AccountNumber);
            this.c_0General.Controls.Add(this.c_0BankAccount);
            this.c_0General.Controls.Add(this.c_0Bank);
            this.c_0General.Controls.Add(this.c_0IDNumber);
            this.c_0General.Controls.Add(this.c_0Email);
            this.c_0General.Controls.Add(this.c_0AwardType);
            this.c_0General.Controls.Add(this.c_0BankBranch);
            this.c_0General.Controls.Add(this.c_0PhoneNumber);
            this.c_0General.Controls.Add(this.c_0EmailAddress);
            this.c_0General.Location = new System.Drawing.Point(135, 68);
            this.c_0General.Name = "c_0General";
            this.c_0General.RelatedControl = null;
            this.c_0General.ReplasmentLabel = "";
            this.c_0General.Size = new System.Drawing.Size(675, 346);
            this.c_0General.TabIndex = 3;
            this.c_0General.TabStop = false;
            this.c_0General.Text = "البيانات المهنية";
            this.c_0General.Word = "البيانات المهنية";
            // 
            // c_0SearchResidence
            // 
            this.c_0SearchResidence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_0SearchResidence.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.c_0SearchResidence.Location = new System.Drawing.Point(451, 276);
            this.c_0SearchResidence.MyCommand = "";
            this.c_0SearchResidence.Name = "c_0SearchResidence";
            this.c_0SearchResidence.Size = new System.Drawing.Size(217, 23);
            this.c_0SearchResidence.StartLocation = new System.Drawing.Point(0, 0);
            this.c_0SearchResidence.TabIndex = 10;
            this.c_0SearchResidence.Text = "بحث عن موقع الإقامة";
            this.c_0SearchResidence.Word = "بحث عن موقع الإقامة";
            // 
            // c_0ResidenceAddress
            // 
            this.c_0ResidenceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_0ResidenceAddress.CharsList = "";
            this.c_0ResidenceAddress.ClearOnNew = true;
            this.c_0ResidenceAddress.IsNeeded = false;
            this.c_0ResidenceAddress.IsUnique = false;
            this.c_0ResidenceAddress.LabelText = "ResidenceAddress";
            this.c_0ResidenceAddress.Location = new System.Drawing.Point(14, 304);
            this.c_0ResidenceAddress.MaxLength = 256;
            this.c_0ResidenceAddress.Name = "c_0ResidenceAddress";
            this.c_0ResidenceAddress.RelatedLabel = null;
            this.c_0ResidenceAddress.ReserveWord = "";
            this.c_0ResidenceAddress.SaveInField = "ResidenceAddress";
            this.c_0ResidenceAddress.Size = new System.Drawing.Size(654, 21);
            this.c_0ResidenceAddress.TabIndex = 5;
            this.c_0ResidenceAddress.TextEditorWidth = 579;
            this.c_0ResidenceAddress.ValueEquation = "";
            this.c_0ResidenceAddress.Word = "ResidenceAddress";
            // 
            // c_0EnterImageData1
            // 
            this.c_0EnterImageData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_0EnterImageData1.BackColor = System.Drawing.SystemColors.Control;
            this.c_0EnterImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.c_0EnterImageData1.BrowseButton = this.c_0SearchResidence;
            this.c_0EnterImageData1.FileType = 0;
            this.c_0EnterImageData1.ImageLocation = "TeacherPicture";
            this.c_0EnterImageData1.Location = new System.Drawing.Point(448, 16);
            this.c_0EnterImageData1.MyFunction = "";
            this.c_0EnterImageData1.Name = "c_0EnterImageData1";
            this.c_0EnterImageData1.SaveInField = "ImageLocation";
            this.c_0EnterImageData1.Size = new System.Drawing.Size(217, 256);
            this.c_0EnterImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.c_0EnterImageData1.TabIndex = 40;
            this.c_0EnterImageData1.TabStop = false;
            this.c_0EnterImageData1.Word = "بحث عن موقع الإقامة";
            // 
            // c_0AppointmentDate
            // 
            this.c_0AppointmentDate.AllowNullValues = true;
            this.c_0AppointmentDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.c_0AppointmentDate.DateType = IDateType.Miladi;
            this.c_0AppointmentDate.DateValue = 44136D;
            this.c_0AppointmentDate.DefaultValue = new System.DateTime(((long)(0)));
            this.c_0AppointmentDate.LabelText = "تاريخ التعيين";
            this.c_0AppointmentDate.Location = new System.Drawing.Point(38, 278);
            this.c_0AppointmentDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.c_0AppointmentDate.Name = "c_0AppointmentDate";
            this.c_0AppointmentDate.OnlyDate = false;
            this.c_0AppointmentDate.SaveInField = "AppointmentDate";
            this.c_0AppointmentDate.Size = new System.Drawing.Size(214, 21);
            this.c_0AppointmentDate.TabIndex = 9;
            this.c_0AppointmentDate.TextEditorWidth = 145;
            this.c_0AppointmentDate.Value = new System.DateTime(2020, 11, 3, 0, 0, 0, 0);
            this.c_0AppointmentDate.ValueEquation = "";
            this.c_0AppointmentDate.Word = "تاريخ التعيين";
            // 
            // c_0AccountNumber
            // 
            this.c_0AccountNumber.CharsList = "";
            this.c_0AccountNumber.ClearOnNew = true;
            this.c_0AccountNumber.IsNeeded = false;
            this.c_0AccountNumber.IsUnique = false;
            this.c_0AccountNumber.LabelText = "رقم الحساب";
            this.c_0AccountNumber.Location = new System.Drawing.Point(14, 251);
            this.c_0AccountNumber.MaxLength = 256;
            this.c_0AccountNumber.Name = "c_0AccountNumber";
            this.c_0AccountNumber.RelatedLabel = null;
            this.c_0AccountNumber.ReserveWord = "";
            this.c_0AccountNumber.SaveInField = "BankAccount";
            this.c_0AccountNumber.Size = new System.Drawing.Size(415, 21);
            this.c_0AccountNumber.TabIndex = 8;
            this.c_0AccountNumber.TextEditorWidth = 327;
            this.c_0AccountNumber.ValueEquation = "";
            this.c_0AccountNumber.Word = "رقم الحساب";
            // 
            // c_0BankAccount
            // 
            this.c_0BankAccount.CharsList = "";
            this.c_0BankAccount.ClearOnNew = true;
            this.c_0BankAccount.IsNeeded = false;
            this.c_0BankAccount.IsUnique = false;
            this.c_0BankAccount.LabelText = "البنك";
            this.c_0BankAccount.Location = new System.Drawing.Point(14, 224);
            this.c_0BankAccount.MaxLength = 256;
            this.c_0BankAccount.Name = "c_0BankAccount";
            this.c_0BankAccount.RelatedLabel = null;
            this.c_0BankAccount.ReserveWord = "";
            this.c_0BankAccount.SaveInField = "Bank";
            this.c_0BankAccount.Size = new System.Drawing.Size(415, 21);
            this.c_0BankAccount.TabIndex = 7;
            this.c_0BankAccount.TextEditorWidth = 340;
            this.c_0BankAccount.ValueEquation = "";
            this.c_0BankAccount.Word = "البنك";
            // 
            // c_0Bank
            // 
            this.c_0Bank.CharsList = "";
            this.c_0Bank.ClearOnNew = true;
            this.c_0Bank.IsNeeded = false;
            this.c_0Bank.IsUnique = false;
            this.c_0Bank.LabelText = "فرع البنك";
            this.c_0Bank.Location = new System.Drawing.Point(14, 198);
            this.c_0Bank.MaxLength = 256;
            this.c_0Bank.Name = "c_0Bank";
            this.c_0Bank.RelatedLabel = null;
            this.c_0Bank.ReserveWord = "";
            this.c_0Bank.SaveInField = "BankBranch";
            this.c_0Bank.Size = new System.Drawing.Size(384, 21);
            this.c_0Bank.TabIndex = 6;
            this.c_0Bank.TextEditorWidth = 309;
            this.c_0Bank.ValueEquation = "";
            this.c_0Bank.Word = "فرع البنك";
            // 
            // c_0IDNumber
            // 
            this.c_0IDNumber.CharsList = "";
            this.c_0IDNumber.ClearOnNew = true;
            this.c_0IDNumber.IsNeeded = false;
            this.c_0IDNumber.IsUnique = false;
            this.c_0IDNumber.LabelText = "IDNumber";
            this.c_0IDNumber.Location = new System.Drawing.Point(14, 173);
            this.c_0IDNumber.MaxLength = 256;
            this.c_0IDNumber.Name = "c_0IDNumber";
            this.c_0IDNumber.RelatedLabel = null;
            this.c_0IDNumber.ReserveWord = "";
            this.c_0IDNumber.SaveInField = "IDNumber";
            this.c_0IDNumber.Size = new System.Drawing.Size(415, 21);
            this.c_0IDNumber.TabIndex = 5;
            this.c_0IDNumber.TextEditorWidth = 340;
            this.c_0IDNumber.ValueEquation = "";
            this.c_0IDNumber.Word = "IDNumber";
            // 
            // c_0Email
            // 
            this.c_0Email.CharsList = "";
            this.c_0Email.ClearOnNew = true;
            this.c_0Email.IsNeeded = false;
            this.c_0Email.IsUnique = false;
            this.c_0Email.LabelText = "موقع العمل";
            this.c_0Email.Location = new System.Drawing.Point(14, 125);
            this.c_0Email.MaxLength = 256;
            this.c_0Email.Multiline = true;
            this.c_0Email.Name = "c_0Email";
            this.c_0Email.RelatedLabel = null;
            this.c_0Email.ReserveWord = "";
            this.c_0Email.SaveInField = "Residence";
            this.c_0Email.Size = new System.Drawing.Size(415, 42);
            this.c_0Email.TabIndex = 4;
            this.c_0Email.TextEditorWidth = 340;
            this.c_0Email.ValueEquation = "";
            this.c_0Email.Word = "موقع العمل";
            // 
            // c_0AwardType
            // 
            this.c_0AwardType.CharsList = "";
            this.c_0AwardType.ClearOnNew = true;
            this.c_0AwardType.IsNeeded = false;
            this.c_0AwardType.IsUnique = false;
            this.c_0AwardType.LabelText = "EmailAddress";
            this.c_0AwardType.Location = new System.Drawing.Point(14, 98);
            this.c_0AwardType.MaxLength = 256;
            this.c_0AwardType.Name = "c_0AwardType";
            this.c_0AwardType.RelatedLabel = null;
            this.c_0AwardType.ReserveWord = "";
            this.c_0AwardType.SaveInField = "EmailAddress";
            this.c_0AwardType.Size = new System.Drawing.Size(415, 21);
            this.c_0AwardType.TabIndex = 3;
            this.c_0AwardType.TextEditorWidth = 340;
            this.c_0AwardType.ValueEquation = "";
            this.c_0AwardType.Word = "EmailAddress";
            // 
            // c_0BankBranch
            // 
            this.c_0BankBranch.CharsList = "";
            this.c_0BankBranch.ClearOnNew = true;
            this.c_0BankBranch.IsNeeded = false;
            this.c_0BankBranch.IsUnique = false;
            this.c_0BankBranch.LabelText = "الجنس";
            this.c_0BankBranch.Location = new System.Drawing.Point(14, 71);
            this.c_0BankBranch.MaxLength = 256;
            this.c_0BankBranch.Name = "c_0BankBranch";
            this.c_0BankBranch.RelatedLabel = null;
            this.c_0BankBranch.ReserveWord = "";
            this.c_0BankBranch.SaveInField = "AwardType";
            this.c_0BankBranch.Size = new System.Drawing.Size(415, 21);
            this.c_0BankBranch.TabIndex = 2;
            this.c_0BankBranch.TextEditorWidth = 340;
            this.c_0BankBranch.ValueEquation = "";
            this.c_0BankBranch.Word = "الجنس";
            // 
            // c_0PhoneNumber
            // 
            this.c_0PhoneNumber.CharsList = "";
            this.c_0PhoneNumber.ClearOnNew = true;
            this.c_0PhoneNumber.IsNeeded = false;
            this.c_0PhoneNumber.IsUnique = false;
            this.c_0PhoneNumber.LabelText = "PhoneNumber";
            this.c_0PhoneNumber.Location = new System.Drawing.Point(14, 44);
            this.c_0PhoneNumber.MaxLength = 256;
            this.c_0PhoneNumber.Name = "c_0PhoneNumber";
            this.c_0PhoneNumber.RelatedLabel = null;
            this.c_0PhoneNumber.ReserveWord = "";
            this.c_0PhoneNumber.SaveInField = "PhoneNumber";
            this.c_0PhoneNumber.Size = new System.Drawing.Size(415, 21);
            this.c_0PhoneNumber.TabIndex = 1;
            this.c_0PhoneNumber.TextEditorWidth = 340;
            this.c_0PhoneNumber.ValueEquation = "";
            this.c_0PhoneNumber.Word = "PhoneNumber";
            // 
            // c_0EmailAddress
            // 
            this.c_0EmailAddress.CharsList = "";
            this.c_0EmailAddress.ClearOnNew = true;
            this.c_0EmailAddress.IsNeeded = false;
            this.c_0EmailAddress.IsUnique = false;
            this.c_0EmailAddress.LabelText = "البريد الإلكتروني";
            this.c_0EmailAddress.Location = new System.Drawing.Point(14, 17);
            this.c_0EmailAddress.MaxLength = 256;
            this.c_0EmailAddress.Name = "c_0EmailAddress";
            this.c_0EmailAddress.RelatedLabel = null;
            this.c_0EmailAddress.ReserveWord = "";
            this.c_0EmailAddress.SaveInField = "Email";
            this.c_0EmailAddress.Size = new System.Drawing.Size(415, 21);
            this.c_0EmailAddress.TabIndex = 0;
            this.c_0EmailAddress.TextEditorWidth = 340;
            this.c_0EmailAddress.ValueEquation = "";
            this.c_0EmailAddress.Word = "البريد الإلكتروني";
            // 
            // FrClasses
            // 
            this.FrClasses.AfectRowSaveEvent = false;
            this.FrClasses.AllowAddRows = true;
            this.FrClasses.AllowDeleteRows = true;
            this.FrClasses.AllowUserToSortData = true;
            this.FrClasses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FrClasses.AutoLoadData = true;
            this.FrClasses.AutoSaveData = true;
            this.FrClasses.BackColor = System.Drawing.SystemColors.Control;
            this.FrClasses.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.FrClasses.ClearOnNew = true;
            this.FrClasses.CurrencyField = "";
            this.FrClasses.DefaultCol.CellStyle = this.normalValueCellStyleEx1;
            this.FrClasses.DefaultCol.ColHdrStyle = this.iGridColHdrStyleEx1;
            this.FrClasses.DefaultRow.Height = 20;
            this.FrClasses.IsNeeded = true;
            this.FrClasses.Location = new System.Drawing.Point(3, 17);
            this.FrClasses.MainField = "CreationKey";
            this.FrClasses.MinRowsCount = 100;
            this.FrClasses.Name = "FrClasses";
            this.FrClasses.NeedToSetChange = true;
            this.FrClasses.RecordGuideField = "";
            this.FrClasses.RowTextCol.CellStyle = this.AlternateValueCellStyleEx1;
            this.FrClasses.SaveinTable = "ClassSubject";
            this.FrClasses.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.FrClasses.ShowNumbers = true;
            this.FrClasses.Size = new System.Drawing.Size(653, 179);
            this.FrClasses.TabIndex = 1;
            this.FrClasses.UseProgramStyle = true;
            this.FrClasses.WindowKey = "";
            this.FrClasses.Word = "";
            // 
            // c_0Career
            // 
            this.c_0Career.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_0Career.BackColor = System.Drawing.SystemColors.Control;
            this.c_0Career.Controls.Add(this.FrClasses);
            this.c_0Career.Location = new System.Drawing.Point(9, 16);
            this.c_0Career.Name = "c_0Career";
            this.c_0Career.RelatedControl = null;
            this.c_0Career.ReplasmentLabel = "";
            this.c_0Career.Size = new System.Drawing.Size(659, 202);
            this.c_0Career.TabIndex = 6;
            this.c_0Career.TabStop = false;
            this.c_0Career.Text = "";
            this.c_0Career.Word = "";
            // 
            // c_0BabyGir
            // 
            this.c_0BabyGir.AutoLoadFromRecord = true;
            this.c_0BabyGir.AutoSaveFromRecord = true;
            this.c_0BabyGir.CheckedValue = 1;
            this.c_0BabyGir.DefaultValue = false;
            this.c_0BabyGir.Location = new System.Drawing.Point(9, 16);
            this.c_0BabyGir.MyControl = null;
            this.c_0BabyGir.Name = "c_0BabyGir";
            this.c_0BabyGir.SaveInField = "Subject1";
            this.c_0BabyGir.Size = new System.Drawing.Size(101, 18);
            this.c_0BabyGir.TabIndex = 0;
            this.c_0BabyGir.Text = "تحذير";
            this.c_0BabyGir.Word = "تحذير";
            this.c_0BabyGir.MyEvents += new System.EventHandler(this.c_0BabyGir_MyEvents);
            // 
            // c_0SendingHus
            // 
            this.c_0SendingHus.AutoLoadFromRecord = true;
            this.c_0SendingHus.AutoSaveFromRecord = true;
            this.c_0SendingHus.CheckedValue = 2;
            this.c_0SendingHus.DefaultValue = false;
            this.c_0SendingHus.Location = new System.Drawing.Point(153, 16);
            this.c_0SendingHus.MyControl = null;
            this.c_0SendingHus.Name = "c_0SendingHus";
            this.c_0SendingHus.SaveInField = "Subject1";
            this.c_0SendingHus.Size = new System.Drawing.Size(137, 18);
            this.c_0SendingHus.TabIndex = 1;
            this.c_0SendingHus.Text = "خصم من المنبع";
            this.c_0SendingHus.Word = "خصم من المنبع";
            this.c_0SendingHus.MyEvents += new System.EventHandler(this.c_0SendingHus_MyEvents);
            // 
            // c_0Healthy
            // 
            this.c_0Healthy.AutoLoadFromRecord = true;
            this.c_0Healthy.AutoSaveFromRecord = true;
            this.c_0Healthy.CheckedValue = 3;
            this.c_0Healthy.DefaultValue = false;
            this.c_0Healthy.Location = new System.Drawing.Point(295, 16);
            this.c_0Healthy.MyControl = null;
            this.c_0Healthy.Name = "c_0Healthy";
            this.c_0Healthy.SaveInField = "Subject1";
            this.c_0Healthy.Size = new System.Drawing.Size(101, 18);
            this.c_0Healthy.TabIndex = 2;
            this.c_0Healthy.Text = "اجازة بدون راتب";
            this.c_0Healthy.Word = "اجازة بدون راتب";
            this.c_0Healthy.MyEvents += new System.EventHandler(this.c_0Healthy_MyEvents);
            // 
            // c_0Residence
            // 
            this.c_0Residence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.c_0Residence.BackColor = System.Drawing.SystemColors.Control;
            this.c_0Residence.Controls.Add(this.c_0MaternityLeave);
            this.c_0Residence.Controls.Add(this.c_0LblScientific);
            this.c_0Residence.Controls.Add(this.c_0YearsofService);
            this.c_0Residence.Controls.Add(this.c_0AnnualIncrease);
            this.c_0Residence.Controls.Add(this.c_0AdvancedTechResult);
            this.c_0Residence.Controls.Add(this.c_0SendingHus);
            this.c_0Residence.Controls.Add(this.c_0Healthy);
            this.c_0Residence.Controls.Add(this.c_0BabyGir);
            this.c_0Residence.Location = new System.Drawing.Point(9, 270);
            this.c_0Residence.Name = "c_0Residence";
            this.c_0Residence.RelatedControl = null;
            this.c_0Residence.ReplasmentLabel = "";
            this.c_0Residence.Size = new System.Drawing.Size(656, 67);
            this.c_0Residence.TabIndex = 7;
            this.c_0Residence.TabStop = false;
            this.c_0Residence.Text = "بيانات أخرى";
            this.c_0Residence.Word = "بيانات أخرى";
            // 
            // c_0MaternityLeave
            // 
            this.c_0MaternityLeave.AutoLoadFromRecord = true;
            this.c_0MaternityLeave.AutoSaveFromRecord = true;
            this.c_0MaternityLeave.CheckedValue = 0;
            this.c_0MaternityLeave.DefaultValue = true;
            this.c_0MaternityLeave.Location = new System.Drawing.Point(442, 16);
            this.c_0MaternityLeave.MyControl = null;
            this.c_0MaternityLeave.Name = "c_0MaternityLeave";
            this.c_0MaternityLeave.SaveInField = "Subject1";
            this.c_0MaternityLeave.Size = new System.Drawing.Size(65, 18);
            this.c_0MaternityLeave.TabIndex = 19;
            this.c_0MaternityLeave.Text = "اجازة امومة";
            this.c_0MaternityLeave.Word = "اجازة امومة";
            // 
            // c_0LblScientific
            // 
            this.c_0LblScientific.Location = new System.Drawing.Point(420, 37);
            this.c_0LblScientific.Name = "c_0LblScientific";
            this.c_0LblScientific.Size = new System.Drawing.Size(33, 21);
            this.c_0LblScientific.TabIndex = 18;
            this.c_0LblScientific.Text = "علمي";
            this.c_0LblScientific.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_0LblScientific.Visible = false;
            // 
            // c_0YearsofService
            // 
            this.c_0YearsofService.AllowNegative = true;
            this.c_0YearsofService.AllowPart = true;
            this.c_0YearsofService.AutoNumber = false;
            this.c_0YearsofService.CharsList = "";
            this.c_0YearsofService.ClearOnNew = true;
            this.c_0YearsofService.DefaultValue = 0D;
            this.c_0YearsofService.FormatCostom = "";
            this.c_0YearsofService.FormatType = IFormatetype.Ammount;
            this.c_0YearsofService.IsNeeded = false;
            this.c_0YearsofService.IsUnique = false;
            this.c_0YearsofService.Location = new System.Drawing.Point(301, 37);
            this.c_0YearsofService.MaxLength = 256;
            this.c_0YearsofService.Name = "c_0YearsofService";
            this.c_0YearsofService.RelatedLabel = null;
            this.c_0YearsofService.ReserveWord = "";
            this.c_0YearsofService.SaveInField = "YearsofService";
            this.c_0YearsofService.Size = new System.Drawing.Size(115, 21);
            this.c_0YearsofService.TabIndex = 5;
            this.c_0YearsofService.TextEditorWidth = 109;
            this.c_0YearsofService.Value = 0D;
            this.c_0YearsofService.ValueEquation = "";
            this.c_0YearsofService.Visible = false;
            this.c_0YearsofService.Word = "";
            // 
            // c_0AnnualIncrease
            // 
            this.c_0AnnualIncrease.AllowNegative = true;
            this.c_0AnnualIncrease.AllowPart = true;
            this.c_0AnnualIncrease.AutoNumber = false;
            this.c_0AnnualIncrease.CharsList = "";
            this.c_0AnnualIncrease.ClearOnNew = true;
            this.c_0AnnualIncrease.DefaultValue = 0D;
            this.c_0AnnualIncrease.FormatCostom = "";
            this.c_0AnnualIncrease.FormatType = IFormatetype.Ammount;
            this.c_0AnnualIncrease.IsNeeded = false;
            this.c_0AnnualIncrease.IsUnique = false;
            this.c_0AnnualIncrease.Location = new System.Drawing.Point(158, 37);
            this.c_0AnnualIncrease.MaxLength = 256;
            this.c_0AnnualIncrease.Name = "c_0AnnualIncrease";
            this.c_0AnnualIncrease.RelatedLabel = null;
            this.c_0AnnualIncrease.ReserveWord = "";
            this.c_0AnnualIncrease.SaveInField = "AdvancedTechResult";
            this.c_0AnnualIncrease.Size = new System.Drawing.Size(115, 21);
            this.c_0AnnualIncrease.TabIndex = 4;
            this.c_0AnnualIncrease.TextEditorWidth = 109;
            this.c_0AnnualIncrease.Value = 0D;
            this.c_0AnnualIncrease.ValueEquation = "";
            this.c_0AnnualIncrease.Visible = false;
            this.c_0AnnualIncrease.Word = "";
            // 
            // c_0AdvancedTechResult
            // 
            this.c_0AdvancedTechResult.AllowNegative = true;
            this.c_0AdvancedTechResult.AllowPart = true;
            this.c_0AdvancedTechResult.AutoNumber = false;
            this.c_0AdvancedTechResult.CharsList = "";
            this.c_0AdvancedTechResult.ClearOnNew = true;
            this.c_0AdvancedTechResult.DefaultValue = 0D;
            this.c_0AdvancedTechResult.FormatCostom = "";
            this.c_0AdvancedTechResult.FormatType = IFormatetype.Ammount;
            this.c_0AdvancedTechResult.IsNeeded = false;
            this.c_0AdvancedTechResult.IsUnique = false;
            this.c_0AdvancedTechResult.Location = new System.Drawing.Point(14, 37);
            this.c_0AdvancedTechResult.MaxLength = 256;
            this.c_0AdvancedTechResult.Name = "c_0AdvancedTechResult";
            this.c_0AdvancedTechResult.RelatedLabel = null;
            this.c_0AdvancedTechResult.ReserveWord = "";
            this.c_0AdvancedTechResult.SaveInField = "Subject3";
            this.c_0AdvancedTechResult.Size = new System.Drawing.Size(115, 21);
            this.c_0AdvancedTechResult.TabIndex = 3;
            this.c_0AdvancedTechResult.TextEditorWidth = 109;
            this.c_0AdvancedTechResult.Value = 0D;
            this.c_0AdvancedTechResult.ValueEquation = "";
            this.c_0AdvancedTechResult.Visible = false;
            this.c_0AdvancedTechResult.Word = "";
            // 
            // c_0AppointmentDecision
            // 
            this.c_0AppointmentDecision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.c_0AppointmentDecision.CharsList = "";
            this.c_0AppointmentDecision.ClearOnNew = true;
            this.c_0AppointmentDecision.IsNeeded = false;
            this.c_0AppointmentDecision.IsUnique = false;
            this.c_0AppointmentDecision.LabelText = "قرار التعيين";
            this.c_0AppointmentDecision.Location = new System.Drawing.Point(9, 223);
            this.c_0AppointmentDecision.MaxLength = 256;
            this.c_0AppointmentDecision.Multiline = true;
            this.c_0AppointmentDecision.Name = "c_0AppointmentDecision";
            this.c_0AppointmentDecision.RelatedLabel = null;
            this.c_0AppointmentDecision.ReserveWord = "";
            this.c_0AppointmentDecision.SaveInField = "AppointmentDecision";
            this.c_0AppointmentDecision.Size = new System.Drawing.Size(657, 42);
            this.c_0AppointmentDecision.TabIndex = 4;
            this.c_0AppointmentDecision.TextEditorWidth = 582;
            this.c_0AppointmentDecision.ValueEquation = "";
            this.c_0AppointmentDecision.Word = "قرار التعيين";
            // 
            // c_0NavigationBar
            // 
            this.c_0NavigationBar.BackColor = System.Drawing.SystemColors.Control;
            this.c_0NavigationBar.Controls.Add(this.c_0Separator1);
            this.c_0NavigationBar.Controls.Add(this.c_0GeneralButton);
            this.c_0NavigationBar.Controls.Add(this.c_0Separator2);
            this.c_0NavigationBar.Controls.Add(this.c_0CareerButton);
            this.c_0NavigationBar.Controls.Add(this.c_0Separator3);
            this.c_0NavigationBar.Location = new System.Drawing.Point(7, 68);
            this.c_0NavigationBar.Name = "c_0NavigationBar";
            this.c_0NavigationBar.Size = new System.Drawing.Size(115, 280);
            this.c_0NavigationBar.TabIndex = 56;
            this.c_0NavigationBar.Text = "c_0NavigationBar";
            // 
            // c_0Separator1
            // 
            this.c_0Separator1.Location = new System.Drawing.Point(2, 2);
            this.c_0Separator1.Name = "c_0Separator1";
            this.c_0Separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.c_0Separator1.Size = new System.Drawing.Size(111, 5);
            this.c_0Separator1.TabIndex = 10;
            // 
            // c_0GeneralButton
            // 
            this.c_0GeneralButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("ImageButton1", global::Dalratra.Properties.Resources.POSS)});
            this.c_0GeneralButton.Location = new System.Drawing.Point(2, 9);
            this.c_0GeneralButton.MyGroupBox = this.c_0General;
            this.c_0GeneralButton.Name = "c_0GeneralButton";
            this.c_0GeneralButton.Pressed = true;
            this.c_0GeneralButton.Size = new System.Drawing.Size(111, 28);
            this.c_0GeneralButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("ImageButton1", global::Dalratra.Properties.Resources.POSS)});
            this.c_0GeneralButton.TabIndex = 0;
            this.c_0GeneralButton.Text = "بيانات عامة";
            this.c_0GeneralButton.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_0GeneralButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.c_0GeneralButton.Word = "بيانات عامة";
            // 
            // c_0Separator2
            // 
            this.c_0Separator2.Location = new System.Drawing.Point(2, 39);
            this.c_0Separator2.Name = "c_0Separator2";
            this.c_0Separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.c_0Separator2.Size = new System.Drawing.Size(111, 5);
            this.c_0Separator2.TabIndex = 2;
            // 
            // c_0CareerButton
            // 
            this.c_0CareerButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("ImageButton1", global::Dalratra.Properties.Resources.POSS)});
            this.c_0CareerButton.Location = new System.Drawing.Point(2, 46);
            this.c_0CareerButton.MyGroupBox = this.c_0Professional;
            this.c_0CareerButton.Name = "c_0CareerButton";
            this.c_0CareerButton.Size = new System.Drawing.Size(111, 28);
            this.c_0CareerButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("ImageButton1", global::Dalratra.Properties.Resources.POSS)});
            this.c_0CareerButton.TabIndex = 9;
            this.c_0CareerButton.Text = "البيانات المهنية";
            this.c_0CareerButton.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_0CareerButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.c_0CareerButton.Word = "البيانات المهنية";
            // 
            // c_0Professional
            // 
            this.c_0Professional.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_0Professional.BackColor = System.Drawing.SystemColors.Control;
            this.c_0Professional.Controls.Add(this.c_0Career);
            this.c_0Professional.Controls.Add(this.c_0Residence);
            this.c_0Professional.Controls.Add(this.c_0AppointmentDecision);
            this.c_0Professional.Location = new System.Drawing.Point(135, 68);
            this.c_0Professional.Name = "c_0Professional";
            this.c_0Professional.RelatedControl = null;
            this.c_0Professional.ReplasmentLabel = "";
            this.c_0Professional.Size = new System.Drawing.Size(675, 346);
            this.c_0Professional.TabIndex = 57;
            this.c_0Professional.TabStop = false;
            this.c_0Professional.Text = "البيانات المهنية";
            this.c_0Professional.Visible = false;
            this.c_0Professional.Word = "البيانات المهنية";
            // 
            // c_0Separator3
            // 
            this.c_0Separator3.Location = new System.Drawing.Point(2, 76);
            this.c_0Separator3.Name = "c_0Separator3";
            this.c_0Separator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.c_0Separator3.Size = new System.Drawing.Size(111, 5);
            this.c_0Separator3.TabIndex = 8;
            // 
            // FrmTeachers
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 451);
            this.Controls.Add(this.c_0NavigationBar);
            this.Controls.Add(this.c_0AccountSearch);
            this.Controls.Add(this.c_0SecurityCombo);
            this.Controls.Add(this.c_0TeacherNumber);
            this.Controls.Add(this.c_0FullName);
            this.Controls.Add(this.c_0Professional);
            this.Controls.Add(this.c_0General);
            this.Name = "FrmTeachers";
            this.SaveInTable = "Teachers";
            this.Text = "";
            this.Word = "";
            this.FormWillBeLoad += new System.EventHandler(this.FrmTeachers_FormWillBeLoad);
            this.Controls.SetChildIndex(this.c_0General, 0);
            this.Controls.SetChildIndex(this.c_0Professional, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.c_0FullName, 0);
            this.Controls.SetChildIndex(this.c_0TeacherNumber, 0);
            this.Controls.SetChildIndex(this.c_0SecurityCombo, 0);
            this.Controls.SetChildIndex(this.c_0AccountSearch, 0);
            this.Controls.SetChildIndex(this.c_0NavigationBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.c_0General.ResumeLayout(false);
            this.c_0General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_0EnterImageData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrClasses)).EndInit();
            this.c_0Career.ResumeLayout(false);
            this.c_0Residence.ResumeLayout(false);
            this.c_0Residence.PerformLayout();
            this.c_0NavigationBar.ResumeLayout(false);
            this.c_0NavigationBar.PerformLayout();
            this.c_0Professional.ResumeLayout(false);
            this.c_0Professional.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
      
     
    
        #endregion
    }
}
