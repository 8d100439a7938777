/*
 * Serves as a data-entry form for project records, built on a base form that supplies the Insert,
 * New, Update, Delete, Close and Print buttons and the record events. The constructor loads the
 * string table and runtime setup, builds the controls, and switches ViewSource when the current
 * user's LockProjects flag is set. The project code is regenerated from the selected main project
 * whenever the main-project picker changes or the base form raises DataRecordNew, unless
 * InShowData is set.
 */
#region Using directives

using System;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;




#endregion

namespace Dalratra.Forms
{
    /// <summary>
    /// Simple data entry form
    /// </summary>
    public class Projects : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData mainProject;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText notes;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText projectName;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText projectCode;
         private Dalratra.Controls.Ribbon.ObdavoButton browseButton;
        private Dalratra.Controls.EnterData.EnterImageData projectImage;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox securityLevel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData account;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText extraField1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText extraField2;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText extraField3;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText extraField4;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText extraField5;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText otherName;
        private Dalratra.Controls.EnterData.EnterCheckBoxData optionCheck;

        /// <summary>
        /// Constructor
        /// </summary>
        public Projects()
        {
            // Must run before InitializeComponent, which reads every label, name and stored field
            // through GetString2.
            StringTable.StringTable.InitializeStrings();
             RuntimeBootstrap.ModuleBootstrap.Initialize();

            components = null;

            InitializeComponent();

             ChatRoom.SetDataSource(BtnPrint, Dalratra.Classes.ProgramResource.BTPrint1, ChatRoom.Private);
            // ViewSource is changed only for users whose LockProjects flag is true; other users
            // keep the base form's source.
            if (DatabaseProperties.CurrentUser.LockProjects)
                ViewSource=StringTable.StringTable.GetString2(343324);
        }
        /// <summary>
        /// Generate a new Serial Number for Projects based on Projects Code
        /// </summary>
        private void GenerateNewCode()
        {
            // Skips regeneration while InShowData is true, so filling fields does not replace the
            // code being shown; a positive comparison requests a new code for the main project,
            // and any other result clears the code to empty.
            if (!InShowData)
                if ( ProductCategories.Compare(mainProject.Value, ProductCategories.Length) > 0)
                     CommandHolder.Apply(projectCode, Dalratra.Classes.DatabaseValues.NewCode(ICardType.Projects,
                                                                        mainProject.Value, 1),  CommandHolder.TextProperty);
                else
                     CommandHolder.Apply(projectCode, "",  CommandHolder.TextProperty);
        }


        private void MainProject_ValueChanged(object c, System.EventArgs e)
        {
            // Wired to mainProject.ValueChanged in InitializeComponent.
            GenerateNewCode();
        }

        private void Projects_DataRecordNew(object c, System.EventArgs e)
        {
            // Wired to the base form's DataRecordNew event.
            GenerateNewCode();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The constructor sets components to null, so this check prevents a null reference
                // here.
                if (components != null)
                     ComponentLifecycle.Apply(components, ComponentLifecycle.DisposeAction);
            }
            // Runs whether or not disposing is true, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            notes = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            projectName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            projectCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            browseButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            projectImage = new Dalratra.Controls.EnterData.EnterImageData();
            securityLevel = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            account = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            extraField1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            extraField2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            extraField3 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            extraField4 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            extraField5 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            otherName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            optionCheck = new Dalratra.Controls.EnterData.EnterCheckBoxData();
             ComponentLifecycle.Apply(Errp, ComponentLifecycle.BeginInit);
             ComponentLifecycle.Apply(projectImage, ComponentLifecycle.BeginInit);
             ComponentLifecycle.Apply(this, ComponentLifecycle.SuspendLayout);
             TauThreeStateHolder.SetLocation(BtnClose, new System.Drawing.Point(492, 383),  TauThreeStateHolder.LocationMode);
             GammaFourStateHolder.Apply(BtnClose, 16,  GammaFourStateHolder.TabIndex);
             TauThreeStateHolder.SetLocation(BtnDelete, new System.Drawing.Point(398, 383),  TauThreeStateHolder.LocationMode);
             GammaFourStateHolder.Apply(BtnDelete, 15,  GammaFourStateHolder.TabIndex);
             TauThreeStateHolder.SetLocation(BtnUpdate, new System.Drawing.Point(304, 383),  TauThreeStateHolder.LocationMode);
             GammaFourStateHolder.Apply(BtnUpdate, 14,  GammaFourStateHolder.TabIndex);
             TauThreeStateHolder.SetLocation(BtnNew, new System.Drawing.Point(210, 383),  TauThreeStateHolder.LocationMode);
             GammaFourStateHolder.Apply(BtnNew, 13,  GammaFourStateHolder.TabIndex);
             TauThreeStateHolder.SetLocation(BtnInsert, new System.Drawing.Point(116, 383),  TauThreeStateHolder.LocationMode);
             GammaFourStateHolder.Apply(BtnInsert, 12,  GammaFourStateHolder.TabIndex);
             AnchorSetter.SetAnchor(BtnPrint,  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left,  AnchorSetter.AnchorProperty);
             TemplateHolder.SetImageAlign(BtnPrint,  System.Drawing.ContentAlignment.TopCenter,  TemplateHolder.ImageAlign);
             TauThreeStateHolder.SetLocation(BtnPrint, new System.Drawing.Point(427, 267),  TauThreeStateHolder.LocationMode);
             TemplateEngine.SetSize(BtnPrint, new System.Drawing.Size(155, 50),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(BtnPrint, 18,  GammaFourStateHolder.TabIndex);
             TextImageRelationSetter.SetTextImageRelation(BtnPrint,  System.Windows.Forms.TextImageRelation.ImageAboveText,  TextImageRelationSetter.TextImageRelationProperty);
             AnchorSetter.SetAnchor(mainProject,  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right,  AnchorSetter.AnchorProperty);
            mainProject.ClearOnNew = false;
            mainProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            mainProject.DefaultValue = "";
             CommandHolder.Apply(mainProject, StringTable.StringTable.GetString2(4277652),  CommandHolder.Id);
            mainProject.IsNeeded = false;
            mainProject.IsUnique = false;
             CommandHolder.Apply(mainProject, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(mainProject, StringTable.StringTable.GetString2(183012),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(mainProject, new System.Drawing.Point(10, 125),  TauThreeStateHolder.LocationMode);
            mainProject.MaxLength = 256;
             CommandHolder.Apply(mainProject, StringTable.StringTable.GetString2(236400),  CommandHolder.Name);
            mainProject.RelatedLabel = null;
            mainProject.SaveInField = StringTable.StringTable.GetString2(182932);
            mainProject.SearchAutoType = ICardType.ProjectsAllWithMain;
            mainProject.SearchCondition = "";
             TemplateEngine.SetSize(mainProject, new System.Drawing.Size(314, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(mainProject, 4,  GammaFourStateHolder.TabIndex);
             CommandHolder.Apply(mainProject, StringTable.StringTable.GetString2(8186),  CommandHolder.TextProperty);
             GammaFourStateHolder.Apply(mainProject, 197,  GammaFourStateHolder.TextEditorWidth);
            mainProject.Value = "";
            mainProject.ValueEquation = "";
            mainProject.Word = StringTable.StringTable.GetString2(183012);
            mainProject.ValueChanged += new System.EventHandler(MainProject_ValueChanged);
             AnchorSetter.SetAnchor(notes,  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right,  AnchorSetter.AnchorProperty);
            notes.CharsList = "";
            notes.ClearOnNew = true;
             CommandHolder.Apply(notes, StringTable.StringTable.GetString2(4277728),  CommandHolder.Id);
            notes.IsNeeded = false;
            notes.IsUnique = false;
             CommandHolder.Apply(notes, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(notes, StringTable.StringTable.GetString2(13206),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(notes, new System.Drawing.Point(10, 183),  TauThreeStateHolder.LocationMode);
            notes.MaxLength = 256;
             TemplateEngine.SetSize(notes, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             MenuItems.SetFlag(notes, true,  MenuItems.Multiline);
             CommandHolder.Apply(notes, StringTable.StringTable.GetString2(111996),  CommandHolder.Name);
            notes.RelatedLabel = null;
            notes.ReserveWord = "";
            notes.SaveInField = StringTable.StringTable.GetString2(13206);
             TemplateEngine.SetSize(notes, new System.Drawing.Size(411, 47),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(notes, 6,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(notes, 294,  GammaFourStateHolder.TextEditorWidth);
            notes.ValueEquation = "";
            notes.Word = StringTable.StringTable.GetString2(13206);
             AnchorSetter.SetAnchor(projectName,  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right,  AnchorSetter.AnchorProperty);
            projectName.CharsList = "";
            projectName.ClearOnNew = true;
             CommandHolder.Apply(projectName, StringTable.StringTable.GetString2(4277804),  CommandHolder.Id);
            projectName.IsNeeded = true;
            projectName.IsUnique = true;
             CommandHolder.Apply(projectName, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(projectName, StringTable.StringTable.GetString2(112104),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(projectName, new System.Drawing.Point(10, 67),  TauThreeStateHolder.LocationMode);
            projectName.MaxLength = 256;
             TemplateEngine.SetSize(projectName, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             CommandHolder.Apply(projectName, StringTable.StringTable.GetString2(112116),  CommandHolder.Name);
            projectName.RelatedLabel = null;
            projectName.ReserveWord = "";
            projectName.SaveInField = StringTable.StringTable.GetString2(182958);
             TemplateEngine.SetSize(projectName, new System.Drawing.Size(358, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(projectName, 2,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(projectName, 241,  GammaFourStateHolder.TextEditorWidth);
            projectName.ValueEquation = "";
            projectName.Word = StringTable.StringTable.GetString2(112104);
            projectCode.CharsList = "";
            projectCode.ClearOnNew = true;
             CommandHolder.Apply(projectCode, StringTable.StringTable.GetString2(4277880),  CommandHolder.Id);
            projectCode.IsNeeded = true;
            projectCode.IsUnique = true;
             CommandHolder.Apply(projectCode, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(projectCode, StringTable.StringTable.GetString2(85392),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(projectCode, new System.Drawing.Point(10, 38),  TauThreeStateHolder.LocationMode);
            projectCode.MaxLength = 256;
             TemplateEngine.SetSize(projectCode, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             CommandHolder.Apply(projectCode, StringTable.StringTable.GetString2(171162),  CommandHolder.Name);
            projectCode.RelatedLabel = null;
            projectCode.ReserveWord = "";
            projectCode.SaveInField = StringTable.StringTable.GetString2(49420);
             TemplateEngine.SetSize(projectCode, new System.Drawing.Size(267, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(projectCode, 1,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(projectCode, 150,  GammaFourStateHolder.TextEditorWidth);
            projectCode.ValueEquation = "";
            projectCode.Word = StringTable.StringTable.GetString2(85392);
             AnchorSetter.SetAnchor(browseButton,  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Right,  AnchorSetter.AnchorProperty);
            browseButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
             CommandHolder.Apply(browseButton, StringTable.StringTable.GetString2(4277956),  CommandHolder.Id);
             TauThreeStateHolder.SetLocation(browseButton, new System.Drawing.Point(427, 237),  TauThreeStateHolder.LocationMode);
            browseButton.MyCommand = "";
             CommandHolder.Apply(browseButton, StringTable.StringTable.GetString2(47468),  CommandHolder.Name);
             TemplateEngine.SetSize(browseButton, new System.Drawing.Size(155, 23),  TemplateEngine.SizeMode);
            browseButton.StartLocation = new System.Drawing.Point(0, 0);
             GammaFourStateHolder.Apply(browseButton, 17,  GammaFourStateHolder.TabIndex);
             CommandHolder.Apply(browseButton, StringTable.StringTable.GetString2(47488),  CommandHolder.TextProperty);
            browseButton.Word = StringTable.StringTable.GetString2(47488);
             AnchorSetter.SetAnchor(projectImage,  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Right,  AnchorSetter.AnchorProperty);
             SlotHolderAC.AddControl(projectImage,  ColorResolver.LookupSetting(ColorResolver.AnchorValue),  SlotHolderAC.BackColorProperty);
             BorderStyleSetter.SetBorder(projectImage,  System.Windows.Forms.BorderStyle.FixedSingle,  BorderStyleSetter.BorderStyleProperty);
            projectImage.BrowseButton = browseButton;
            projectImage.FileType = 0;
            projectImage.ImageLocation = StringTable.StringTable.GetString2(17542);
             TauThreeStateHolder.SetLocation(projectImage, new System.Drawing.Point(427, 53),  TauThreeStateHolder.LocationMode);
            projectImage.MyFunction = "";
             CommandHolder.Apply(projectImage, StringTable.StringTable.GetString2(47520),  CommandHolder.Name);
            projectImage.SaveInField = StringTable.StringTable.GetString2(7304);
             TemplateEngine.SetSize(projectImage, new System.Drawing.Size(155, 177),  TemplateEngine.SizeMode);
             SlotHolderG.SetSizeMode(projectImage,  System.Windows.Forms.PictureBoxSizeMode.Zoom,  SlotHolderG.SizeMode);
             GammaFourStateHolder.Apply(projectImage, 29,  GammaFourStateHolder.Instance16);
             ProductFields.Apply(projectImage, false,  ProductFields.Model);
            projectImage.Word = StringTable.StringTable.GetString2(47488);
             SlotHolder63.SetDrawMode(securityLevel,  System.Windows.Forms.DrawMode.Normal,  SlotHolder63.DrawMode);
             ProductFields.Apply(securityLevel, false,  ProductFields.DroppedDown);
             ProductFields.Apply(securityLevel, false,  ProductFields.Editable);
             PrinterHolder.SetValue(securityLevel, null,  PrinterHolder.FormatInfo);
             CommandHolder.Apply(securityLevel, "",  CommandHolder.FormatString);
             ProductFields.Apply(securityLevel, false,  ProductFields.FormattingEnabled);
             CommandHolder.Apply(securityLevel, StringTable.StringTable.GetString2(4278032),  CommandHolder.Id);
             SlotHolderBB.Apply(securityLevel, 23,  SlotHolderBB.Slot08);
             CommandHolder.Apply(securityLevel, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(securityLevel, StringTable.StringTable.GetString2(19754),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(securityLevel, new System.Drawing.Point(10, 9),  TauThreeStateHolder.LocationMode);
             CommandHolder.Apply(securityLevel, StringTable.StringTable.GetString2(31138),  CommandHolder.Name);
             TemplateEngine.SetSize(securityLevel, new System.Drawing.Size(267, 21),  TemplateEngine.SizeMode);
             ProductFields.Apply(securityLevel, false,  ProductFields.Sorted);
             GammaFourStateHolder.Apply(securityLevel, 0,  GammaFourStateHolder.TabIndex);
             MenuItems.SetFlag(securityLevel, false,  MenuItems.TabStop);
             GammaFourStateHolder.Apply(securityLevel, 137,  GammaFourStateHolder.TextEditorWidth);
            account.ClearOnNew = true;
            account.CostomFilter = CustomSecurityFilter.NeedToSet;
            account.DefaultValue = "";
             CommandHolder.Apply(account, StringTable.StringTable.GetString2(4278108),  CommandHolder.Id);
            account.IsNeeded = false;
            account.IsUnique = false;
             CommandHolder.Apply(account, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(account, StringTable.StringTable.GetString2(55058),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(account, new System.Drawing.Point(10, 154),  TauThreeStateHolder.LocationMode);
            account.MaxLength = 256;
             CommandHolder.Apply(account, StringTable.StringTable.GetString2(250892),  CommandHolder.Name);
            account.RelatedLabel = null;
            account.SaveInField = StringTable.StringTable.GetString2(250918);
            account.SearchAutoType = ICardType.NormalAccounts;
            account.SearchCondition = "";
             TemplateEngine.SetSize(account, new System.Drawing.Size(314, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(account, 5,  GammaFourStateHolder.TabIndex);
             CommandHolder.Apply(account, StringTable.StringTable.GetString2(8186),  CommandHolder.TextProperty);
             GammaFourStateHolder.Apply(account, 197,  GammaFourStateHolder.TextEditorWidth);
            account.Value = "";
            account.ValueEquation = "";
            account.Word = StringTable.StringTable.GetString2(55058);
             AnchorSetter.SetAnchor(extraField1,  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left,  AnchorSetter.AnchorProperty);
            extraField1.CharsList = "";
            extraField1.ClearOnNew = true;
             CommandHolder.Apply(extraField1, StringTable.StringTable.GetString2(4278184),  CommandHolder.Id);
            extraField1.IsNeeded = false;
            extraField1.IsUnique = false;
             CommandHolder.Apply(extraField1, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(extraField1, StringTable.StringTable.GetString2(343370),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(extraField1, new System.Drawing.Point(10, 238),  TauThreeStateHolder.LocationMode);
            extraField1.MaxLength = 256;
             TemplateEngine.SetSize(extraField1, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             CommandHolder.Apply(extraField1, StringTable.StringTable.GetString2(251214),  CommandHolder.Name);
            extraField1.RelatedLabel = null;
            extraField1.ReserveWord = "";
            extraField1.SaveInField = StringTable.StringTable.GetString2(343340);
             TemplateEngine.SetSize(extraField1, new System.Drawing.Size(411, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(extraField1, 7,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(extraField1, 294,  GammaFourStateHolder.TextEditorWidth);
            extraField1.ValueEquation = "";
            extraField1.Word = StringTable.StringTable.GetString2(343370);
             AnchorSetter.SetAnchor(extraField2,  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left,  AnchorSetter.AnchorProperty);
            extraField2.CharsList = "";
            extraField2.ClearOnNew = true;
             CommandHolder.Apply(extraField2, StringTable.StringTable.GetString2(4278260),  CommandHolder.Id);
            extraField2.IsNeeded = false;
            extraField2.IsUnique = false;
             CommandHolder.Apply(extraField2, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(extraField2, StringTable.StringTable.GetString2(343434),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(extraField2, new System.Drawing.Point(10, 267),  TauThreeStateHolder.LocationMode);
            extraField2.MaxLength = 256;
             TemplateEngine.SetSize(extraField2, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             CommandHolder.Apply(extraField2, StringTable.StringTable.GetString2(251058),  CommandHolder.Name);
            extraField2.RelatedLabel = null;
            extraField2.ReserveWord = "";
            extraField2.SaveInField = StringTable.StringTable.GetString2(343404);
             TemplateEngine.SetSize(extraField2, new System.Drawing.Size(411, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(extraField2, 8,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(extraField2, 294,  GammaFourStateHolder.TextEditorWidth);
            extraField2.ValueEquation = "";
            extraField2.Word = StringTable.StringTable.GetString2(343434);
             AnchorSetter.SetAnchor(extraField3,  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left,  AnchorSetter.AnchorProperty);
            extraField3.CharsList = "";
            extraField3.ClearOnNew = true;
             CommandHolder.Apply(extraField3, StringTable.StringTable.GetString2(4278336),  CommandHolder.Id);
            extraField3.IsNeeded = false;
            extraField3.IsUnique = false;
             CommandHolder.Apply(extraField3, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(extraField3, StringTable.StringTable.GetString2(343498),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(extraField3, new System.Drawing.Point(10, 296),  TauThreeStateHolder.LocationMode);
            extraField3.MaxLength = 256;
             TemplateEngine.SetSize(extraField3, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             CommandHolder.Apply(extraField3, StringTable.StringTable.GetString2(46938),  CommandHolder.Name);
            extraField3.RelatedLabel = null;
            extraField3.ReserveWord = "";
            extraField3.SaveInField = StringTable.StringTable.GetString2(343468);
             TemplateEngine.SetSize(extraField3, new System.Drawing.Size(411, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(extraField3, 9,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(extraField3, 294,  GammaFourStateHolder.TextEditorWidth);
            extraField3.ValueEquation = "";
            extraField3.Word = StringTable.StringTable.GetString2(343498);
             AnchorSetter.SetAnchor(extraField4,  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left,  AnchorSetter.AnchorProperty);
            extraField4.CharsList = "";
            extraField4.ClearOnNew = true;
             CommandHolder.Apply(extraField4, StringTable.StringTable.GetString2(4278412),  CommandHolder.Id);
            extraField4.IsNeeded = false;
            extraField4.IsUnique = false;
             CommandHolder.Apply(extraField4, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(extraField4, StringTable.StringTable.GetString2(343562),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(extraField4, new System.Drawing.Point(10, 325),  TauThreeStateHolder.LocationMode);
            extraField4.MaxLength = 256;
             TemplateEngine.SetSize(extraField4, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             CommandHolder.Apply(extraField4, StringTable.StringTable.GetString2(58958),  CommandHolder.Name);
            extraField4.RelatedLabel = null;
            extraField4.ReserveWord = "";
            extraField4.SaveInField = StringTable.StringTable.GetString2(343532);
             TemplateEngine.SetSize(extraField4, new System.Drawing.Size(411, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(extraField4, 10,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(extraField4, 294,  GammaFourStateHolder.TextEditorWidth);
            extraField4.ValueEquation = "";
            extraField4.Word = StringTable.StringTable.GetString2(343562);
             AnchorSetter.SetAnchor(extraField5,  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left,  AnchorSetter.AnchorProperty);
            extraField5.CharsList = "";
            extraField5.ClearOnNew = true;
             CommandHolder.Apply(extraField5, StringTable.StringTable.GetString2(4278488),  CommandHolder.Id);
            extraField5.IsNeeded = false;
            extraField5.IsUnique = false;
             CommandHolder.Apply(extraField5, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(extraField5, StringTable.StringTable.GetString2(343626),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(extraField5, new System.Drawing.Point(10, 354),  TauThreeStateHolder.LocationMode);
            extraField5.MaxLength = 256;
             TemplateEngine.SetSize(extraField5, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             CommandHolder.Apply(extraField5, StringTable.StringTable.GetString2(50854),  CommandHolder.Name);
            extraField5.RelatedLabel = null;
            extraField5.ReserveWord = "";
            extraField5.SaveInField = StringTable.StringTable.GetString2(343596);
             TemplateEngine.SetSize(extraField5, new System.Drawing.Size(411, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(extraField5, 11,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(extraField5, 294,  GammaFourStateHolder.TextEditorWidth);
            extraField5.ValueEquation = "";
            extraField5.Word = StringTable.StringTable.GetString2(343626);
             AnchorSetter.SetAnchor(otherName,  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right,  AnchorSetter.AnchorProperty);
            otherName.CharsList = "";
            otherName.ClearOnNew = true;
             CommandHolder.Apply(otherName, StringTable.StringTable.GetString2(4278564),  CommandHolder.Id);
            otherName.IsNeeded = false;
            otherName.IsUnique = true;
             CommandHolder.Apply(otherName, StringTable.StringTable.GetString2(171806),  CommandHolder.KeyTip);
             CommandHolder.Apply(otherName, StringTable.StringTable.GetString2(19254),  CommandHolder.LabelText);
             TauThreeStateHolder.SetLocation(otherName, new System.Drawing.Point(10, 96),  TauThreeStateHolder.LocationMode);
            otherName.MaxLength = 256;
             TemplateEngine.SetSize(otherName, new System.Drawing.Size(100, 21),  TemplateEngine.MinimumSize);
             CommandHolder.Apply(otherName, StringTable.StringTable.GetString2(50730),  CommandHolder.Name);
            otherName.RelatedLabel = null;
            otherName.ReserveWord = "";
            otherName.SaveInField = StringTable.StringTable.GetString2(19232);
             TemplateEngine.SetSize(otherName, new System.Drawing.Size(358, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(otherName, 3,  GammaFourStateHolder.TabIndex);
             GammaFourStateHolder.Apply(otherName, 241,  GammaFourStateHolder.TextEditorWidth);
            otherName.ValueEquation = "";
            otherName.Word = StringTable.StringTable.GetString2(19254);
             AnchorSetter.SetAnchor(optionCheck,  System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Right,  AnchorSetter.AnchorProperty);
            optionCheck.CommandKey = "";
            optionCheck.DefaultValue = false;
             CommandHolder.Apply(optionCheck, StringTable.StringTable.GetString2(4278640),  CommandHolder.Id);
             TauThreeStateHolder.SetLocation(optionCheck, new System.Drawing.Point(304, 38),  TauThreeStateHolder.LocationMode);
             CommandHolder.Apply(optionCheck, StringTable.StringTable.GetString2(50978),  CommandHolder.Name);
            optionCheck.SaveInField = StringTable.StringTable.GetString2(85490);
             TemplateEngine.SetSize(optionCheck, new System.Drawing.Size(120, 21),  TemplateEngine.SizeMode);
             GammaFourStateHolder.Apply(optionCheck, 51,  GammaFourStateHolder.TabIndex);
             CommandHolder.Apply(optionCheck, StringTable.StringTable.GetString2(85512),  CommandHolder.TextProperty);
            optionCheck.Value = 0;
            optionCheck.Word = StringTable.StringTable.GetString2(85512);
            AllowPrinting = true;
             StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f),  StateHolder41.AutoScaleDimensionsProperty);
             TaxGroups.SetAutoScaleMode(this,  System.Windows.Forms.AutoScaleMode.Font,  TaxGroups.AutoScaleModeProperty);
             TemplateEngine.SetSize(this, new System.Drawing.Size(588, 413),  TemplateEngine.ClientSizeMode);
             TransformHolder.AddChild(this.Controls, optionCheck,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, otherName,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, extraField5,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, extraField4,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, extraField3,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, account,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, securityLevel,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, browseButton,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, projectImage,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, mainProject,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, notes,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, projectCode,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, extraField2,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, extraField1,  TransformHolder.Add2);
             TransformHolder.AddChild(this.Controls, projectName,  TransformHolder.Add2);
            ControlToGetNewText = projectName;

            MainCardControl = mainProject;
             CommandHolder.Apply(this, StringTable.StringTable.GetString2(183040),  CommandHolder.ResourceTextProperty);
            SaveInTable = StringTable.StringTable.GetString2(182916);
             CommandHolder.Apply(this, StringTable.StringTable.GetString2(183040),  CommandHolder.TextProperty);
            Word = StringTable.StringTable.GetString2(183040);
            DataRecordNew += new System.EventHandler(Projects_DataRecordNew);
             ProductReview.AddOrdered(this.Controls, projectName, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, extraField1, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, extraField2, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, projectCode, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, notes, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, mainProject, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, projectImage, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, browseButton, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, securityLevel, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, account, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, extraField3, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, extraField4, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, extraField5, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, BtnClose, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, BtnPrint, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, BtnDelete, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, BtnUpdate, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, BtnNew, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, BtnInsert, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, otherName, 0,  ProductReview.SetChildIndex);
             ProductReview.AddOrdered(this.Controls, optionCheck, 0,  ProductReview.SetChildIndex);
             ComponentLifecycle.Apply(Errp, ComponentLifecycle.EndInit);
             ComponentLifecycle.Apply(projectImage, ComponentLifecycle.EndInit);
             SlotHolderV.Apply(this, false,  SlotHolderV.ResumeLayout);
             ComponentLifecycle.Apply(this, ComponentLifecycle.PerformLayout);
        }
        #endregion
    }
}
