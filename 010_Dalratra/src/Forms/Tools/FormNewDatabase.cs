/*
 * Runs a four-page wizard that gathers settings for a new database, then hands off to outside code
 * through the BuildStarted event. The four group boxes share one location, and ThisPag selects
 * which one is visible. Next and Previous both go through GoToPage, which checks the current page
 * before switching. On the last page, Next shows the progress label and raises BuildStarted; the
 * handler then reads the public input fields. The form cannot be closed until AllowClosing is
 * true. The Cancel button sets it, and outside code can set it too.
 */
#pragma warning disable 0436
#pragma warning disable 1591

namespace Dalratra.Forms.Tools {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.ForProgram;
    using Dalratra.Controls.Ribbon;
    using Dalratra.Controls.EnterData;
    using Dalratra.Controls.VSControls;
    using Dalratra.Controls.Forms;
    using Dalratra.Controls.EnterDataDalratra;
    using Elegant.Ui;

    /// <summary>
    /// Each wizard page is one group box at the same spot. Only the visible one matters, so any new
    /// page must also be added to HideAllPages and the GoToPage switch.
    /// </summary>
    public class FormNewDatabase : XtrForm {
        private IContainer components = null;
        /// <summary>
        /// Holds the current page, from 1 to LastPage. GoToPage sets it only after ValidatePage
        /// passes for the page being left.
        /// </summary>
        int ThisPag = 1;
        int LastPage = 4;
        /// <summary>
        /// FormClosing cancels every close while this is false. Outside code must set it to true
        /// before it can close the form, for example after a build.
        /// </summary>
        public bool AllowClosing;
        /// <summary>
        /// Holds the currency presets. Row n matches item n of CmbCrName, because AddCurrency fills
        /// both in step.
        /// </summary>
        DataTable dt = new DataTable();

        public FormNewDatabase() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The Next and Previous buttons also carry DialogResult.Cancel. Under
        /// ShowDialog, a click would then try to close the form, and only the FormClosing guard
        /// keeps the wizard open.
        /// </summary>
        private void InitializeComponent() {
            BtnCancel = new Dalratra.Controls.ForProgram.ObdavoCancelButton();
            BtnPrevious = new Dalratra.Controls.Ribbon.ObdavoButton();
            BtnNext = new Dalratra.Controls.Ribbon.ObdavoButton();
            GrpDatabase = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            ChkOverWrite = new Dalratra.Controls.Ribbon.XtrCheckBox();
            BtnBrowse = new Dalratra.Controls.Ribbon.ObdavoButton();
            TxLoc = new Dalratra.Controls.EnterData.EnterTextData();
            GrpUser = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            TxCrmPass = new Dalratra.Controls.EnterData.EnterTextData();
            TxPass = new Dalratra.Controls.EnterData.EnterTextData();
            TxUserName = new Dalratra.Controls.EnterData.EnterTextData();
            TxFileName = new Dalratra.Controls.EnterData.EnterTextData();
            CmbDBName = new Dalratra.Controls.EnterData.EnterComboData();
            GrpCurrency = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            CmbShortcut = new Dalratra.Controls.EnterData.EnterComboData();
            NmbPart = new Dalratra.Controls.EnterData.EnterNumberData();
            LbPartName = new Dalratra.Controls.Ribbon.ObdavoLabel();
            CmbPartLatinName = new Dalratra.Controls.EnterData.EnterComboData();
            CmbPartName = new Dalratra.Controls.EnterData.EnterComboData();
            CmbLatinName = new Dalratra.Controls.EnterData.EnterComboData();
            CmbCrName = new Dalratra.Controls.EnterData.EnterComboData();
            GrpOptions = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            CmbLng1 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            CmbLng0 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            LvItems = new Dalratra.Controls.VSControls.ObdavoList();
            LvAccounts = new Dalratra.Controls.VSControls.ObdavoList();
            LbItems = new Dalratra.Controls.Ribbon.ObdavoLabel();
            LbAccounts = new Dalratra.Controls.Ribbon.ObdavoLabel();
            GrpFinish = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            TxSummary = new Dalratra.Controls.VSControls.TransparentText();
            ChkMltLng = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            LbProgress = new Dalratra.Controls.Ribbon.ObdavoLabel();
            progressBar = new Dalratra.Controls.Ribbon.ObdavoProgressBar();
            LbFinish = new Dalratra.Controls.Ribbon.ObdavoLabel();
            ((ISupportInitialize)Errp).BeginInit();
            GrpDatabase.SuspendLayout();
            GrpUser.SuspendLayout();
            GrpCurrency.SuspendLayout();
            GrpOptions.SuspendLayout();
            GrpFinish.SuspendLayout();
            SuspendLayout();
            BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            BtnCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CommandHolder.Apply(BtnCancel, StringResources.StringTable.GetString2(624142), CommandHolder.Id);
            BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtnCancel.Location = new Point(125, 352);
            BtnCancel.MyCommand = "";
            BtnCancel.Name = StringResources.StringTable.GetString2(5926);
            BtnCancel.Size = new Size(112, 42);
            BtnCancel.StartLocation = new Point(0, 0);
            BtnCancel.TabIndex = 3;
            BtnCancel.Text = StringResources.StringTable.GetString2(2820);
            BtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BtnCancel.Word = StringResources.StringTable.GetString2(2820);
            BtnCancel.Click += new System.EventHandler(BtnCancel_Click);
            BtnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            BtnPrevious.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            BtnPrevious.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CommandHolder.Apply(BtnPrevious, StringResources.StringTable.GetString2(624218), CommandHolder.Id);
            BtnPrevious.Location = new Point(252, 352);
            BtnPrevious.MyCommand = "";
            BtnPrevious.Name = StringResources.StringTable.GetString2(624294);
            BtnPrevious.Size = new Size(112, 42);
            BtnPrevious.StartLocation = new Point(0, 0);
            BtnPrevious.TabIndex = 1;
            BtnPrevious.Text = StringResources.StringTable.GetString2(624318);
            BtnPrevious.UseVisualStyleBackColor = false;
            BtnPrevious.Word = StringResources.StringTable.GetString2(624318);
            BtnPrevious.Click += new System.EventHandler(BtnPrevious_Click);
            BtnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            BtnNext.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            BtnNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CommandHolder.Apply(BtnNext, StringResources.StringTable.GetString2(624348), CommandHolder.Id);
            BtnNext.Location = new Point(379, 352);
            BtnNext.MyCommand = "";
            BtnNext.Name = StringResources.StringTable.GetString2(624424);
            BtnNext.Size = new Size(112, 42);
            BtnNext.StartLocation = new Point(0, 0);
            BtnNext.TabIndex = 0;
            BtnNext.Text = StringResources.StringTable.GetString2(624440);
            BtnNext.Word = StringResources.StringTable.GetString2(624440);
            BtnNext.Click += new System.EventHandler(BtnNext_Click);
            GrpDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrpDatabase.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            GrpDatabase.Controls.Add(ChkOverWrite);
            GrpDatabase.Controls.Add(BtnBrowse);
            GrpDatabase.Controls.Add(TxLoc);
            GrpDatabase.Controls.Add(GrpUser);
            GrpDatabase.Controls.Add(TxFileName);
            GrpDatabase.Controls.Add(CmbDBName);
            GrpDatabase.Location = new Point(13, 13);
            GrpDatabase.Name = StringResources.StringTable.GetString2(624462);
            GrpDatabase.RelatedControl = null;
            GrpDatabase.ReplasmentLabel = "";
            GrpDatabase.Size = new Size(478, 323);
            GrpDatabase.TabIndex = 2;
            GrpDatabase.TabStop = false;
            GrpDatabase.Text = StringResources.StringTable.GetString2(359904);
            GrpDatabase.Word = StringResources.StringTable.GetString2(359904);
            CommandHolder.Apply(ChkOverWrite, StringResources.StringTable.GetString2(624498), CommandHolder.Id);
            ChkOverWrite.Location = new Point(305, 31);
            ChkOverWrite.Name = StringResources.StringTable.GetString2(624574);
            ChkOverWrite.Size = new Size(156, 23);
            ChkOverWrite.TabIndex = 5;
            ChkOverWrite.Text = StringResources.StringTable.GetString2(624602);
            ChkOverWrite.Word = StringResources.StringTable.GetString2(624602);
            BtnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BtnBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(BtnBrowse, StringResources.StringTable.GetString2(624658), CommandHolder.Id);
            BtnBrowse.Location = new Point(385, 108);
            BtnBrowse.MyCommand = "";
            BtnBrowse.Name = StringResources.StringTable.GetString2(624734);
            BtnBrowse.Size = new Size(76, 21);
            BtnBrowse.StartLocation = new Point(0, 0);
            BtnBrowse.TabIndex = 4;
            BtnBrowse.Text = StringResources.StringTable.GetString2(534356);
            BtnBrowse.Word = StringResources.StringTable.GetString2(534356);
            BtnBrowse.Click += new System.EventHandler(BtnBrowse_Click);
            TxLoc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxLoc.CaptionLenght = 18;
            TxLoc.CaptionWidth = 125;
            CommandHolder.Apply(TxLoc, StringResources.StringTable.GetString2(624758), CommandHolder.Id);
            TxLoc.IsNeeded = false;
            TxLoc.IsUnique = false;
            CommandHolder.Apply(TxLoc, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            TxLoc.Location = new Point(34, 108);
            TxLoc.MaxLength = 256;
            TemplateEngine.SetSize(TxLoc, new Size(100, 21), TemplateEngine.MinimumSize);
            TxLoc.MinLength = 0;
            TxLoc.Name = StringResources.StringTable.GetString2(624834);
            TxLoc.PassChar = '\0';
            TxLoc.ReadOnly = true;
            TxLoc.RelatedLabel = null;
            TxLoc.SaveInField = "";
            TxLoc.Size = new Size(350, 21);
            TxLoc.TabIndex = 3;
            TxLoc.Text = StringResources.StringTable.GetString2(624848);
            TxLoc.Value = StringResources.StringTable.GetString2(624848);
            TxLoc.Word = StringResources.StringTable.GetString2(209622);
            MetricHolder.Bind(TxLoc, new System.Windows.Forms.KeyEventHandler(TxLoc_KeyEvent), MetricHolder.KeyDown);
            GrpUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrpUser.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            GrpUser.Controls.Add(TxCrmPass);
            GrpUser.Controls.Add(TxPass);
            GrpUser.Controls.Add(TxUserName);
            GrpUser.Location = new Point(16, 157);
            GrpUser.Name = StringResources.StringTable.GetString2(94268);
            GrpUser.RelatedControl = null;
            GrpUser.ReplasmentLabel = "";
            GrpUser.Size = new Size(445, 150);
            GrpUser.TabIndex = 2;
            GrpUser.TabStop = false;
            GrpUser.Word = "";
            TxCrmPass.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxCrmPass.CaptionLenght = 18;
            TxCrmPass.CaptionWidth = 125;
            CommandHolder.Apply(TxCrmPass, StringResources.StringTable.GetString2(624870), CommandHolder.Id);
            TxCrmPass.IsNeeded = false;
            TxCrmPass.IsUnique = false;
            CommandHolder.Apply(TxCrmPass, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            TxCrmPass.Location = new Point(18, 108);
            TxCrmPass.MaxLength = 256;
            TemplateEngine.SetSize(TxCrmPass, new Size(100, 21), TemplateEngine.MinimumSize);
            TxCrmPass.MinLength = 0;
            TxCrmPass.Name = StringResources.StringTable.GetString2(624946);
            TxCrmPass.PassChar = '*';
            TxCrmPass.PasswordChar = '*';
            TxCrmPass.RelatedLabel = null;
            TxCrmPass.SaveInField = "";
            TxCrmPass.Size = new Size(408, 21);
            TxCrmPass.TabIndex = 2;
            TxCrmPass.Value = "";
            TxCrmPass.Word = StringResources.StringTable.GetString2(50486);
            TxPass.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxPass.CaptionLenght = 18;
            TxPass.CaptionWidth = 125;
            CommandHolder.Apply(TxPass, StringResources.StringTable.GetString2(624968), CommandHolder.Id);
            TxPass.IsNeeded = false;
            TxPass.IsUnique = false;
            CommandHolder.Apply(TxPass, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            TxPass.Location = new Point(18, 66);
            TxPass.MaxLength = 256;
            TemplateEngine.SetSize(TxPass, new Size(100, 21), TemplateEngine.MinimumSize);
            TxPass.MinLength = 0;
            TxPass.Name = StringResources.StringTable.GetString2(50638);
            TxPass.PassChar = '*';
            TxPass.PasswordChar = '*';
            TxPass.RelatedLabel = null;
            TxPass.SaveInField = "";
            TxPass.Size = new Size(408, 21);
            TxPass.TabIndex = 1;
            TxPass.Value = "";
            TxPass.Word = StringResources.StringTable.GetString2(50618);
            TxUserName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxUserName.CaptionLenght = 18;
            TxUserName.CaptionWidth = 125;
            CommandHolder.Apply(TxUserName, StringResources.StringTable.GetString2(625044), CommandHolder.Id);
            TxUserName.IsNeeded = false;
            TxUserName.IsUnique = false;
            CommandHolder.Apply(TxUserName, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            TxUserName.Location = new Point(18, 24);
            TxUserName.MaxLength = 256;
            TemplateEngine.SetSize(TxUserName, new Size(100, 21), TemplateEngine.MinimumSize);
            TxUserName.MinLength = 0;
            TxUserName.Name = StringResources.StringTable.GetString2(625120);
            TxUserName.PassChar = '\0';
            TxUserName.RelatedLabel = null;
            TxUserName.SaveInField = "";
            TxUserName.Size = new Size(350, 21);
            TxUserName.TabIndex = 0;
            TxUserName.Value = "";
            TxUserName.Word = StringResources.StringTable.GetString2(50834);
            TxFileName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxFileName.CaptionLenght = 18;
            TxFileName.CaptionWidth = 125;
            CommandHolder.Apply(TxFileName, StringResources.StringTable.GetString2(625144), CommandHolder.Id);
            TxFileName.IsNeeded = false;
            TxFileName.IsUnique = false;
            CommandHolder.Apply(TxFileName, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            TxFileName.Location = new Point(34, 73);
            TxFileName.MaxLength = 256;
            TemplateEngine.SetSize(TxFileName, new Size(100, 21), TemplateEngine.MinimumSize);
            TxFileName.MinLength = 0;
            TxFileName.Name = StringResources.StringTable.GetString2(365558);
            TxFileName.PassChar = '\0';
            TxFileName.RelatedLabel = null;
            TxFileName.SaveInField = "";
            TxFileName.Size = new Size(350, 21);
            TxFileName.TabIndex = 1;
            TxFileName.Value = "";
            TxFileName.Word = StringResources.StringTable.GetString2(359510);
            CmbDBName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbDBName.CharsList = StringResources.StringTable.GetString2(550186);
            CmbDBName.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(CmbDBName, false, ProductFields.DroppedDown);
            PrinterHolder.Apply(CmbDBName, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(CmbDBName, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbDBName, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(CmbDBName, StringResources.StringTable.GetString2(625220), CommandHolder.Id);
            CmbDBName.IsNeeded = false;
            CommandHolder.Apply(CmbDBName, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CmbDBName.LoadFromTable = "";
            CmbDBName.Location = new Point(34, 34);
            TemplateEngine.SetSize(CmbDBName, new Size(150, 21), TemplateEngine.MinimumSize);
            CmbDBName.Name = StringResources.StringTable.GetString2(625296);
            CmbDBName.SaveInField = "";
            CmbDBName.Size = new Size(270, 21);
            CmbDBName.Sorted = false;
            CmbDBName.TabIndex = 0;
            CmbDBName.TermValueMember = "";
            GammaFourStateHolder.Apply(CmbDBName, 140, GammaFourStateHolder.TextEditorWidth);
            CmbDBName.ValueText = "";
            CmbDBName.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            CmbDBName.Word = StringResources.StringTable.GetString2(625318);
            GrpCurrency.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrpCurrency.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            GrpCurrency.Controls.Add(CmbShortcut);
            GrpCurrency.Controls.Add(NmbPart);
            GrpCurrency.Controls.Add(LbPartName);
            GrpCurrency.Controls.Add(CmbPartLatinName);
            GrpCurrency.Controls.Add(CmbPartName);
            GrpCurrency.Controls.Add(CmbLatinName);
            GrpCurrency.Controls.Add(CmbCrName);
            GrpCurrency.Location = new Point(13, 13);
            GrpCurrency.Name = StringResources.StringTable.GetString2(625348);
            GrpCurrency.RelatedControl = null;
            GrpCurrency.ReplasmentLabel = "";
            GrpCurrency.Size = new Size(478, 323);
            GrpCurrency.TabIndex = 3;
            GrpCurrency.TabStop = false;
            GrpCurrency.Text = StringResources.StringTable.GetString2(625372);
            GrpCurrency.UseVisualStyleBackColor = false;
            GrpCurrency.Word = StringResources.StringTable.GetString2(625372);
            CmbShortcut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbShortcut.CharsList = "";
            CmbShortcut.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(CmbShortcut, false, ProductFields.DroppedDown);
            PrinterHolder.Apply(CmbShortcut, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(CmbShortcut, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbShortcut, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(CmbShortcut, StringResources.StringTable.GetString2(625392), CommandHolder.Id);
            CmbShortcut.IsNeeded = false;
            CommandHolder.Apply(CmbShortcut, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CmbShortcut.LoadFromTable = "";
            CmbShortcut.Location = new Point(16, 118);
            TemplateEngine.SetSize(CmbShortcut, new Size(150, 21), TemplateEngine.MinimumSize);
            CmbShortcut.Name = StringResources.StringTable.GetString2(625468);
            CmbShortcut.SaveInField = "";
            CmbShortcut.Size = new Size(272, 21);
            CmbShortcut.Sorted = false;
            CmbShortcut.TabIndex = 8;
            CmbShortcut.TermValueMember = "";
            CmbShortcut.Text = StringResources.StringTable.GetString2(625494);
            CmbShortcut.ValueText = StringResources.StringTable.GetString2(625494);
            CmbShortcut.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            CmbShortcut.Word = StringResources.StringTable.GetString2(30582);
            NmbPart.AllowPart = false;
            NmbPart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            NmbPart.AutoNumber = false;
            NmbPart.CaptionLenght = 18;
            NmbPart.CaptionWidth = 125;
            NmbPart.ClearOnNew = false;
            NmbPart.Formatetype = IFormatetype.Custom;
            CommandHolder.Apply(NmbPart, StringResources.StringTable.GetString2(625528), CommandHolder.Id);
            NmbPart.IsNeeded = false;
            NmbPart.IsUnique = false;
            CommandHolder.Apply(NmbPart, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            NmbPart.Location = new Point(34, 274);
            NmbPart.MaxLength = 256;
            TemplateEngine.SetSize(NmbPart, new Size(100, 21), TemplateEngine.MinimumSize);
            NmbPart.MinLength = 0;
            NmbPart.Name = StringResources.StringTable.GetString2(625604);
            NmbPart.Number = 100d;
            NmbPart.NumberCustomFormat = StringResources.StringTable.GetString2(369864);
            NmbPart.PassChar = '\0';
            NmbPart.RelatedLabel = null;
            NmbPart.ReserveWord = "";
            NmbPart.SaveInField = "";
            NmbPart.Size = new Size(254, 21);
            NmbPart.TabIndex = 7;
            NmbPart.Text = StringResources.StringTable.GetString2(625622);
            NmbPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmbPart.Value = StringResources.StringTable.GetString2(625622);
            NmbPart.Word = "";
            CommandHolder.Apply(LbPartName, StringResources.StringTable.GetString2(625632), CommandHolder.Id);
            LbPartName.Location = new Point(298, 277);
            LbPartName.Name = StringResources.StringTable.GetString2(625708);
            LbPartName.Size = new Size(163, 21);
            LbPartName.TabIndex = 6;
            LbPartName.Word = "";
            CmbPartLatinName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbPartLatinName.CharsList = "";
            CmbPartLatinName.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(CmbPartLatinName, false, ProductFields.DroppedDown);
            PrinterHolder.Apply(CmbPartLatinName, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(CmbPartLatinName, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbPartLatinName, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(CmbPartLatinName, StringResources.StringTable.GetString2(625724), CommandHolder.Id);
            CmbPartLatinName.IsNeeded = false;
            CommandHolder.Apply(CmbPartLatinName, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CmbPartLatinName.LoadFromTable = "";
            CmbPartLatinName.Location = new Point(16, 202);
            TemplateEngine.SetSize(CmbPartLatinName, new Size(150, 21), TemplateEngine.MinimumSize);
            CmbPartLatinName.Name = StringResources.StringTable.GetString2(625800);
            CmbPartLatinName.SaveInField = "";
            CmbPartLatinName.Size = new Size(344, 21);
            CmbPartLatinName.Sorted = false;
            CmbPartLatinName.TabIndex = 4;
            CmbPartLatinName.TermValueMember = "";
            CmbPartLatinName.Text = StringResources.StringTable.GetString2(625836);
            CmbPartLatinName.ValueText = StringResources.StringTable.GetString2(625836);
            CmbPartLatinName.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            CmbPartLatinName.Word = StringResources.StringTable.GetString2(251618);
            CmbPartName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbPartName.CharsList = "";
            CmbPartName.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(CmbPartName, false, ProductFields.DroppedDown);
            PrinterHolder.Apply(CmbPartName, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(CmbPartName, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbPartName, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(CmbPartName, StringResources.StringTable.GetString2(625870), CommandHolder.Id);
            CmbPartName.IsNeeded = false;
            CommandHolder.Apply(CmbPartName, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CmbPartName.LoadFromTable = "";
            CmbPartName.Location = new Point(16, 160);
            TemplateEngine.SetSize(CmbPartName, new Size(150, 21), TemplateEngine.MinimumSize);
            CmbPartName.Name = StringResources.StringTable.GetString2(625946);
            CmbPartName.SaveInField = "";
            CmbPartName.Size = new Size(344, 21);
            CmbPartName.Sorted = false;
            CmbPartName.TabIndex = 3;
            CmbPartName.TermValueMember = "";
            CmbPartName.Text = StringResources.StringTable.GetString2(251758);
            CmbPartName.ValueText = StringResources.StringTable.GetString2(251758);
            CmbPartName.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            CmbPartName.Word = StringResources.StringTable.GetString2(251758);
            CmbLatinName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbLatinName.CharsList = "";
            CmbLatinName.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(CmbLatinName, false, ProductFields.DroppedDown);
            PrinterHolder.Apply(CmbLatinName, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(CmbLatinName, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbLatinName, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(CmbLatinName, StringResources.StringTable.GetString2(625972), CommandHolder.Id);
            CmbLatinName.IsNeeded = false;
            CommandHolder.Apply(CmbLatinName, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CmbLatinName.LoadFromTable = "";
            CmbLatinName.Location = new Point(16, 76);
            TemplateEngine.SetSize(CmbLatinName, new Size(150, 21), TemplateEngine.MinimumSize);
            CmbLatinName.Name = StringResources.StringTable.GetString2(626048);
            CmbLatinName.SaveInField = "";
            CmbLatinName.Size = new Size(344, 21);
            CmbLatinName.Sorted = false;
            CmbLatinName.TabIndex = 1;
            CmbLatinName.TermValueMember = "";
            CmbLatinName.Text = StringResources.StringTable.GetString2(625494);
            CmbLatinName.ValueText = StringResources.StringTable.GetString2(625494);
            CmbLatinName.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            CmbLatinName.Word = StringResources.StringTable.GetString2(19254);
            CmbCrName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CmbCrName.CharsList = "";
            CmbCrName.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(CmbCrName, false, ProductFields.DroppedDown);
            PrinterHolder.Apply(CmbCrName, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(CmbCrName, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbCrName, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(CmbCrName, StringResources.StringTable.GetString2(626076), CommandHolder.Id);
            CmbCrName.IsNeeded = false;
            CommandHolder.Apply(CmbCrName, StringResources.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CmbCrName.LoadFromTable = "";
            CmbCrName.Location = new Point(16, 34);
            TemplateEngine.SetSize(CmbCrName, new Size(150, 21), TemplateEngine.MinimumSize);
            CmbCrName.Name = StringResources.StringTable.GetString2(626152);
            CmbCrName.SaveInField = "";
            CmbCrName.Size = new Size(344, 21);
            CmbCrName.Sorted = false;
            CmbCrName.TabIndex = 0;
            CmbCrName.TermValueMember = "";
            CmbCrName.Text = StringResources.StringTable.GetString2(626174);
            CmbCrName.ValueText = StringResources.StringTable.GetString2(626174);
            CmbCrName.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            CmbCrName.Word = StringResources.StringTable.GetString2(251490);
            CmbCrName.SelectedIndexChanged += new System.EventHandler(CmbCrName_SelectedIndexChanged);
            GrpOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrpOptions.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            GrpOptions.Controls.Add(CmbLng1);
            GrpOptions.Controls.Add(CmbLng0);
            GrpOptions.Controls.Add(LvItems);
            GrpOptions.Controls.Add(LvAccounts);
            GrpOptions.Controls.Add(LbItems);
            GrpOptions.Controls.Add(LbAccounts);
            GrpOptions.Location = new Point(13, 13);
            GrpOptions.Name = StringResources.StringTable.GetString2(584732);
            GrpOptions.RelatedControl = null;
            GrpOptions.ReplasmentLabel = "";
            GrpOptions.Size = new Size(478, 323);
            GrpOptions.TabIndex = 4;
            GrpOptions.TabStop = false;
            GrpOptions.Text = StringResources.StringTable.GetString2(626208);
            GrpOptions.UseVisualStyleBackColor = false;
            GrpOptions.Word = StringResources.StringTable.GetString2(626208);
            CmbLng1.ClearOnNew = false;
            CmbLng1.DataValue = null;
            CmbLng1.DefaultValue = null;
            CmbLng1.DisplayMemberIsTerm = false;
            CmbLng1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(CmbLng1, false, ProductFields.DroppedDown);
            ProductFields.Apply(CmbLng1, false, ProductFields.Editable);
            PrinterHolder.Apply(CmbLng1, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(CmbLng1, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbLng1, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(CmbLng1, StringResources.StringTable.GetString2(626222), CommandHolder.Id);
            CmbLng1.IsNeeded = false;
            CommandHolder.Apply(CmbLng1, StringResources.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(CmbLng1, StringResources.StringTable.GetString2(626298), CommandHolder.LabelText);
            CmbLng1.Location = new Point(16, 288);
            CmbLng1.Name = StringResources.StringTable.GetString2(626332);
            CmbLng1.OrderField = StringResources.StringTable.GetString2(5704);
            CmbLng1.ReserveWord = "";
            CmbLng1.SaveInField = "";
            CmbLng1.SearchCondition = "";
            CmbLng1.Size = new Size(288, 21);
            CmbLng1.Sorted = false;
            CmbLng1.SourceStatement = "";
            CmbLng1.TabIndex = 6;
            GammaFourStateHolder.Apply(CmbLng1, 269, GammaFourStateHolder.TextEditorWidth);
            CmbLng1.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            CmbLng1.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            CmbLng1.Word = StringResources.StringTable.GetString2(626298);
            CmbLng0.ClearOnNew = false;
            CmbLng0.DataValue = null;
            CmbLng0.DefaultValue = null;
            CmbLng0.DisplayMemberIsTerm = false;
            CmbLng0.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(CmbLng0, false, ProductFields.DroppedDown);
            ProductFields.Apply(CmbLng0, false, ProductFields.Editable);
            PrinterHolder.Apply(CmbLng0, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(CmbLng0, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbLng0, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(CmbLng0, StringResources.StringTable.GetString2(626350), CommandHolder.Id);
            CmbLng0.IsNeeded = false;
            CommandHolder.Apply(CmbLng0, StringResources.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(CmbLng0, StringResources.StringTable.GetString2(626426), CommandHolder.LabelText);
            CmbLng0.Location = new Point(16, 260);
            CmbLng0.Name = StringResources.StringTable.GetString2(626450);
            CmbLng0.OrderField = StringResources.StringTable.GetString2(5704);
            CmbLng0.ReserveWord = "";
            CmbLng0.SaveInField = "";
            CmbLng0.SearchCondition = "";
            CmbLng0.Size = new Size(288, 21);
            CmbLng0.Sorted = false;
            CmbLng0.SourceStatement = "";
            CmbLng0.TabIndex = 6;
            GammaFourStateHolder.Apply(CmbLng0, 269, GammaFourStateHolder.TextEditorWidth);
            CmbLng0.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            CmbLng0.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            CmbLng0.Word = StringResources.StringTable.GetString2(626426);
            LvItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            FlagSetter.Apply(LvItems, true, FlagSetter.Slot02);
            LvItems.Location = new Point(209, 157);
            LvItems.Name = StringResources.StringTable.GetString2(626468);
            LvItems.Size = new Size(252, 82);
            LvItems.TabIndex = 5;
            LvItems.UseVisualStyleBackColor = false;
            LvAccounts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            FlagSetter.Apply(LvAccounts, true, FlagSetter.Slot02);
            LvAccounts.Location = new Point(209, 57);
            LvAccounts.Name = StringResources.StringTable.GetString2(626486);
            LvAccounts.Size = new Size(252, 82);
            LvAccounts.TabIndex = 4;
            CommandHolder.Apply(LbItems, StringResources.StringTable.GetString2(626510), CommandHolder.Id);
            LbItems.Location = new Point(16, 123);
            LbItems.Name = StringResources.StringTable.GetString2(44392);
            LbItems.Size = new Size(175, 137);
            LbItems.TabIndex = 3;
            LbItems.Text = StringResources.StringTable.GetString2(626586);
            LbItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LbItems.UseVisualStyleBackColor = false;
            LbItems.Word = StringResources.StringTable.GetString2(626586);
            CommandHolder.Apply(LbAccounts, StringResources.StringTable.GetString2(626610), CommandHolder.Id);
            LbAccounts.Location = new Point(16, 23);
            LbAccounts.Name = StringResources.StringTable.GetString2(3590);
            LbAccounts.Size = new Size(175, 137);
            LbAccounts.TabIndex = 2;
            LbAccounts.Text = StringResources.StringTable.GetString2(626686);
            LbAccounts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LbAccounts.Word = StringResources.StringTable.GetString2(626686);
            GrpFinish.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            GrpFinish.Controls.Add(TxSummary);
            GrpFinish.Controls.Add(ChkMltLng);
            GrpFinish.Controls.Add(LbProgress);
            GrpFinish.Controls.Add(progressBar);
            GrpFinish.Controls.Add(LbFinish);
            GrpFinish.Location = new Point(13, 13);
            GrpFinish.Name = StringResources.StringTable.GetString2(626714);
            GrpFinish.RelatedControl = null;
            GrpFinish.ReplasmentLabel = "";
            GrpFinish.Size = new Size(478, 323);
            GrpFinish.TabIndex = 6;
            GrpFinish.TabStop = false;
            GrpFinish.Text = StringResources.StringTable.GetString2(626732);
            GrpFinish.UseVisualStyleBackColor = false;
            GrpFinish.Word = StringResources.StringTable.GetString2(626732);
            TxSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TxSummary.Location = new Point(16, 101);
            FlagSetter.Apply(TxSummary, true, FlagSetter.Slot03);
            TxSummary.Name = StringResources.StringTable.GetString2(626778);
            TxSummary.ReadOnly = true;
            TxSummary.Size = new Size(445, 119);
            TxSummary.TabIndex = 5;
            ChkMltLng.Checked = true;
            ChkMltLng.CheckState = System.Windows.Forms.CheckState.Checked;
            ChkMltLng.CommandKey = "";
            ChkMltLng.DefaultValue = false;
            CommandHolder.Apply(ChkMltLng, StringResources.StringTable.GetString2(626796), CommandHolder.Id);
            ChkMltLng.Location = new Point(16, 223);
            ChkMltLng.Name = StringResources.StringTable.GetString2(626872);
            ChkMltLng.SaveInField = "";
            ChkMltLng.Size = new Size(445, 23);
            ChkMltLng.TabIndex = 4;
            ChkMltLng.Text = StringResources.StringTable.GetString2(626894);
            ChkMltLng.Value = 1;
            ChkMltLng.Word = StringResources.StringTable.GetString2(626894);
            CommandHolder.Apply(LbProgress, StringResources.StringTable.GetString2(626942), CommandHolder.Id);
            LbProgress.Location = new Point(16, 254);
            LbProgress.Name = StringResources.StringTable.GetString2(627018);
            LbProgress.Size = new Size(445, 23);
            LbProgress.TabIndex = 3;
            LbProgress.Text = StringResources.StringTable.GetString2(627042);
            LbProgress.UseVisualStyleBackColor = false;
            LbProgress.Word = StringResources.StringTable.GetString2(627042);
            progressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            SlotHolderBB.Apply(progressBar, 445, SlotHolderBB.Slot01);
            CommandHolder.Apply(progressBar, StringResources.StringTable.GetString2(627082), CommandHolder.Id);
            progressBar.Location = new Point(16, 284);
            progressBar.Name = StringResources.StringTable.GetString2(627158);
            progressBar.Size = new Size(445, 23);
            progressBar.TabIndex = 2;
            progressBar.Text = StringResources.StringTable.GetString2(627170);
            progressBar.UseVisualStyleBackColor = false;
            LbFinish.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CommandHolder.Apply(LbFinish, StringResources.StringTable.GetString2(627204), CommandHolder.Id);
            LbFinish.Location = new Point(16, 23);
            LbFinish.Name = StringResources.StringTable.GetString2(627280);
            LbFinish.Size = new Size(445, 75);
            LbFinish.TabIndex = 0;
            LbFinish.Text = StringResources.StringTable.GetString2(627300);
            LbFinish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LbFinish.Word = StringResources.StringTable.GetString2(627300);
            AcceptButton = BtnNext;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new Size(504, 403);
            Controls.Add(BtnNext);
            Controls.Add(BtnPrevious);
            Controls.Add(BtnCancel);
            Controls.Add(GrpDatabase);
            Controls.Add(GrpFinish);
            Controls.Add(GrpOptions);
            Controls.Add(GrpCurrency);
            Font = new System.Drawing.Font(StringResources.StringTable.GetString2(3868), 8.5f);
            CommandHolder.Apply(this, StringResources.StringTable.GetString2(627424), CommandHolder.ResourceTextProperty);
            Text = StringResources.StringTable.GetString2(627458);
            Word = StringResources.StringTable.GetString2(627458);
            Load += new System.EventHandler(FormNewDatabase_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormNewDatabase_FormClosing);
            ((ISupportInitialize)Errp).EndInit();
            GrpDatabase.ResumeLayout(false);
            GrpDatabase.PerformLayout();
            GrpUser.ResumeLayout(false);
            GrpUser.PerformLayout();
            GrpCurrency.ResumeLayout(false);
            GrpCurrency.PerformLayout();
            GrpOptions.ResumeLayout(false);
            GrpOptions.PerformLayout();
            GrpFinish.ResumeLayout(false);
            GrpFinish.PerformLayout();
            ResumeLayout(false);
        }
        private ObdavoCancelButton BtnCancel;
        private ObdavoButton BtnPrevious;
        private ObdavoButton BtnNext;
        private ObdavoGroupBox GrpDatabase;
        private ObdavoGroupBox GrpUser;
        private ObdavoGroupBox GrpCurrency;
        private ObdavoLabel LbPartName;
        private ObdavoGroupBox GrpOptions;
        private ObdavoLabel LbItems;
        private ObdavoLabel LbAccounts;
        private ObdavoGroupBox GrpFinish;
        /// <summary>
        /// These inputs are public so that the BuildStarted handler can read the user's choices and
        /// update the progress controls.
        /// </summary>
        public ObdavoProgressBar progressBar;
        public EnterComboData CmbDBName;
        public EnterTextData TxFileName;
        public EnterTextData TxUserName;
        public EnterTextData TxPass;
        public EnterTextData TxCrmPass;
        public EnterComboData CmbCrName;
        public EnterComboData CmbPartLatinName;
        public EnterComboData CmbPartName;
        public EnterComboData CmbLatinName;
        public EnterNumberData NmbPart;
        public EnterComboData CmbShortcut;
        public ObdavoList LvAccounts;
        public ObdavoList LvItems;
        public ObdavoLabel LbFinish;
        private ObdavoLabel LbProgress;
        public EnterTextData TxLoc;
        private ObdavoButton BtnBrowse;
        public EnterCheckBoxData ChkMltLng;
        private TransparentText TxSummary;
        public XtrCheckBox ChkOverWrite;
        public XtrDataCombo CmbLng1;
        public XtrDataCombo CmbLng0;

        /// <summary>
        /// Raised when Next is clicked on the last page. It is invoked directly, so a handler must
        /// be attached before the user gets that far.
        /// </summary>
        public event EventHandler BuildStarted;

        /// <summary>
        /// Next only moves forward until page 4. After that, each click starts a build again
        /// instead of changing the page.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e) {
            if (ThisPag < LastPage) NextPage(); else {
                LbProgress.Show();
                BuildStarted.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Hides all four pages so that the caller can show exactly one of them.
        /// </summary>
        private void HideAllPages() {
            GrpDatabase.Hide();
            GrpCurrency.Hide();
            GrpOptions.Hide();
            GrpFinish.Hide();
        }

        /// <summary>
        /// Only page 1 has checks. Going back from page 2 or later never fails, because ThisPag is
        /// still the page being left when this runs.
        /// </summary>
        private bool ValidatePage() {
            if (ThisPag == 1) {
                // Unless overwrite is checked, a count query looks up the typed database name.
                // Single quotes are doubled so the name stays inside its SQL string literal. A
                // count above zero blocks the move and marks CmbDBName with an error.
                if (!ChkOverWrite.Checked) {
                    string sql = string.Concat(StringResources.StringTable.GetString2(627504), CmbDBName.Text.Replace("'", "''"), StringResources.StringTable.GetString2(1378));
                    if (Dalratra.Classes.Functions.GetNumber(sql, StringResources.StringTable.GetString2(627604)) > 0d) {
                        ShowError(CmbDBName);
                        Errp.SetError(CmbDBName, Translator.Term(StringResources.StringTable.GetString2(627620)));
                        return false;
                    }
                }
                // The password and its confirmation must match exactly. Both fields are flagged,
                // but no error text is set on them.
                if (TxPass.Text != TxCrmPass.Text) {
                    ShowError(TxPass);
                    ShowError(TxCrmPass);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates the page being left, hides every page, then shows the target one. If
        /// validation fails, nothing changes: ThisPag stays the same and the current page stays
        /// visible.
        /// </summary>
        private void GoToPage(int page) {
            if (!ValidatePage()) return;
            ThisPag = page;
            HideAllPages();
            switch (ThisPag) {
            case 1:
                GrpDatabase.Show();
                BtnPrevious.Hide();
                break;
            case 2:
                GrpCurrency.Show();
                break;
            case 3:
                GrpOptions.Show();
                break;
            // The final page builds a read-only summary from two lookups plus the chosen database
            // name. RightToLeft is turned off, probably so the lines read left to right.
            case 4:
                GrpFinish.Show();
                TxSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
                try {
                    TxSummary.Text = string.Concat(Translator.Term(StringResources.StringTable.GetString2(627718)), StringResources.StringTable.GetString2(627750), Dalratra.Classes.Functions.GetString(StringResources.StringTable.GetString2(627762), StringResources.StringTable.GetString2(627604)));
                    TxSummary.Text = string.Concat(new string[] {
                        TxSummary.Text,
                        StringResources.StringTable.GetString2(488166),
                        Translator.Term(StringResources.StringTable.GetString2(625318)),
                        StringResources.StringTable.GetString2(627750),
                        CmbDBName.Text
                    });
                    // Tabs in the looked-up text become spaces before trimming and upper-casing,
                    // so the summary stays on even columns.
                    string serverInfo = Dalratra.Classes.Functions.GetString(StringResources.StringTable.GetString2(627886), StringResources.StringTable.GetString2(627604)).Replace('\t', ' ');
                    TxSummary.Text = string.Concat(new string[] {
                        TxSummary.Text,
                        StringResources.StringTable.GetString2(488166),
                        Translator.Term(StringResources.StringTable.GetString2(627844)),
                        StringResources.StringTable.GetString2(627750),
                        TextHelper.ToUpperText(serverInfo, TextHelper.Trim)
                    });
                    // Next gets the final caption only when the whole summary was built. If an
                    // exception occurs, the summary becomes an error term and Next keeps its usual
                    // caption.
                    BtnNext.Text = Translator.Term(StringResources.StringTable.GetString2(627922));
                } catch {
                    TxSummary.Text = Translator.Term(StringResources.StringTable.GetString2(627936));
                }
                break;
            }
            // Previous stays visible from page 2 on. Page 1 hides it in its own case.
            if (ThisPag > 1) {
                BtnPrevious.Show();
            }
            // Restores the normal Next caption when the user steps back from page 4, which had
            // replaced it.
            if (ThisPag < LastPage) {
                BtnNext.Text = Translator.Term(StringResources.StringTable.GetString2(624440));
            }
        }

        private void NextPage() {
            GoToPage(ThisPag + 1);
        }

        private void PreviousPage() {
            // Does nothing on page 1, so ThisPag never goes below 1.
            if (ThisPag > 1) GoToPage(ThisPag - 1);
        }

        private void BtnPrevious_Click(object sender, EventArgs e) {
            PreviousPage();
        }

        /// <summary>
        /// Loads defaults, currencies and languages first, then attaches the database-name handler.
        /// Because of this order, the default name set in LoadDefaultValues does not pass through
        /// CmbDBName_ValueChanged. It then shows page 1 without calling GoToPage, so no validation
        /// runs.
        /// </summary>
        private void FormNewDatabase_Load(object sender, EventArgs e) {
            LoadDefaultValues();
            LoadCurrencies();
            LoadLanguages();
            SlotHolderAM.AttachHandler(CmbDBName, new EventHandler(CmbDBName_ValueChanged), SlotHolderAM.Slot13);
            HideAllPages();
            GrpDatabase.Show();
            BtnPrevious.Hide();
        }

        /// <summary>
        /// Fills the starting values. The database name is the program default plus the formatted
        /// date. The file name joins a caption, a separator and a date part.
        /// </summary>
        private void LoadDefaultValues() {
            string defaultName = Dalratra.Classes.Statics.DefaultDBName;
            DateTime now = DateTime.Now;
            now = AlphaFourStateHolder.Resolve(ref now, AlphaFourStateHolder.Date);
            CmbDBName.Text = defaultName + now.ToString(StringResources.StringTable.GetString2(627974));
            string fileCaption = Translator.Term(StringResources.StringTable.GetString2(627998));
            string separator = StringResources.StringTable.GetString2(8186);
            now = DateTime.Now;
            int datePart = DateParts.Get(ref now, DateParts.Part);
            TxFileName.Value = string.Concat(fileCaption, separator, datePart.ToString());
            TxUserName.Value = Translator.Term(StringResources.StringTable.GetString2(628026));
            // The two handlers are attached before the combos get their text, so NmbPart's label
            // and LbPartName already match the default currency on first display.
            SlotHolderAM.AttachHandler(CmbCrName, new EventHandler(CmbCrName_ValueChanged), SlotHolderAM.ValueChanged);
            SlotHolderAM.AttachHandler(CmbPartName, new EventHandler(CmbPartName_ValueChanged), SlotHolderAM.ValueChanged);
            CmbCrName.Text = Translator.Term(StringResources.StringTable.GetString2(628040));
            CmbLatinName.Text = StringResources.StringTable.GetString2(628040);
            CmbShortcut.Text = Translator.Term(StringResources.StringTable.GetString2(8732));
            CmbPartName.Text = Translator.Term(StringResources.StringTable.GetString2(628062));
            CmbPartLatinName.Text = StringResources.StringTable.GetString2(628062);
            LvAccounts.Add(StringResources.StringTable.GetString2(24656));
            LvAccounts.Add(StringResources.StringTable.GetString2(628074));
            LvItems.Add(StringResources.StringTable.GetString2(24656));
            LvItems.Add(StringResources.StringTable.GetString2(628090));
            HeightSetter.Apply(LvAccounts, 1, HeightSetter.Mode);
            HeightSetter.Apply(LvItems, 1, HeightSetter.Mode);
            // Adds each database name returned by the query to CmbDBName. If the query fails, a
            // message box is shown and the wizard still opens, with only the default name.
            try {
                DataTable databases = Dalratra.Classes.Functions.GetTable(StringResources.StringTable.GetString2(628110), StringResources.StringTable.GetString2(627604));
                foreach (DataRow r in databases.Rows) {
                    CmbDBName.Add(r[StringResources.StringTable.GetString2(628166)]);
                }
            } catch {
                Dalratra.Classes.Functions.MsgBox(StringResources.StringTable.GetString2(627936));
            }
        }

        private void CmbPartName_ValueChanged(object sender, System.EventArgs e) {
            LbPartName.Text = CmbPartName.Text;
        }

        /// <summary>
        /// Relabels the part-count field with the currency name plus a suffix, so the label follows
        /// whatever currency text is shown.
        /// </summary>
        private void CmbCrName_ValueChanged(object sender, EventArgs e) {
            CommandHolder.Apply(NmbPart, CmbCrName.Text + StringResources.StringTable.GetString2(8420), CommandHolder.LabelText);
        }

        /// <summary>
        /// Both language combos start with a -1 entry. Each file in a folder under the startup path
        /// is read as an SpLanguage and added to both combos by ID and name. If the folder is
        /// missing, only the -1 entry remains.
        /// </summary>
        private void LoadLanguages() {
            CmbLng0.AddItem(-1, StringResources.StringTable.GetString2(135928));
            CmbLng1.AddItem(-1, StringResources.StringTable.GetString2(135928));
            string st = SlotHolder03.Get(SlotHolder03.StartupPath);
            // Adds a trailing separator only when one is missing, so the folder name is not glued
            // onto the last path segment.
            if (!ShapeLibrary.HasFlag(st, StringResources.StringTable.GetString2(17542), ShapeLibrary.EndsWith)) st = st + StringResources.StringTable.GetString2(17542);
            st = st + StringResources.StringTable.GetString2(628178);
            if (StringEqualityChecker.Check(st, StringEqualityChecker.Exists)) {
                string[] entries = ReportHeaders.Get(st, ReportHeaders.GetFiles);
                foreach (string entry in entries) {
                    SpLanguage lang = new SpLanguage(entry);
                    CmbLng0.AddItem(lang.ID, lang.Name);
                    CmbLng1.AddItem(lang.ID, lang.Name);
                }
            }
            // CmbLng0 is set by index, which selects the -1 entry. CmbLng1 is set through SetValue
            // with 0, so the two combos are selected in different ways.
            GammaFourStateHolder.Apply(CmbLng0, 0, GammaFourStateHolder.SelectedIndex);
            CmbLng1.SetValue(0);
        }

        /// <summary>
        /// Removes every instance of the same separator string used in the default file name. It
        /// runs on each change of CmbDBName, whether the user typed it or the code set it.
        /// </summary>
        private void CmbDBName_ValueChanged(object sender, EventArgs e) {
            CmbDBName.Text = CmbDBName.Text.Replace(StringResources.StringTable.GetString2(8186), "");
        }

        /// <summary>
        /// Defines six columns (five text, one int for the part count) and adds thirteen presets.
        /// Most have a part count of 100, and two have 1000.
        /// </summary>
        private void LoadCurrencies() {
            dt.Columns.Add(StringResources.StringTable.GetString2(628192), typeof(string));
            dt.Columns.Add(StringResources.StringTable.GetString2(628208), typeof(string));
            dt.Columns.Add(StringResources.StringTable.GetString2(628234), typeof(string));
            dt.Columns.Add(StringResources.StringTable.GetString2(628258), typeof(string));
            dt.Columns.Add(StringResources.StringTable.GetString2(628282), typeof(string));
            dt.Columns.Add(StringResources.StringTable.GetString2(34266), typeof(int));
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628040)), StringResources.StringTable.GetString2(628040), StringResources.StringTable.GetString2(8732), Translator.Term(StringResources.StringTable.GetString2(628062)), StringResources.StringTable.GetString2(628062), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628316)), StringResources.StringTable.GetString2(628316), Translator.Term(StringResources.StringTable.GetString2(628344)), Translator.Term(StringResources.StringTable.GetString2(628354)), StringResources.StringTable.GetString2(628354), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628372)), StringResources.StringTable.GetString2(628372), Translator.Term(StringResources.StringTable.GetString2(628400)), Translator.Term(StringResources.StringTable.GetString2(628408)), StringResources.StringTable.GetString2(628408), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628422)), StringResources.StringTable.GetString2(628422), Translator.Term(StringResources.StringTable.GetString2(628448)), Translator.Term(StringResources.StringTable.GetString2(628456)), StringResources.StringTable.GetString2(628456), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628472)), StringResources.StringTable.GetString2(628472), Translator.Term(StringResources.StringTable.GetString2(628498)), Translator.Term(StringResources.StringTable.GetString2(628506)), StringResources.StringTable.GetString2(628506), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628518)), StringResources.StringTable.GetString2(628518), Translator.Term(StringResources.StringTable.GetString2(628550)), Translator.Term(StringResources.StringTable.GetString2(628354)), StringResources.StringTable.GetString2(628354), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628560)), StringResources.StringTable.GetString2(628560), Translator.Term(StringResources.StringTable.GetString2(628584)), Translator.Term(StringResources.StringTable.GetString2(628506)), StringResources.StringTable.GetString2(628506), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628594)), StringResources.StringTable.GetString2(628594), Translator.Term(StringResources.StringTable.GetString2(628622)), Translator.Term(StringResources.StringTable.GetString2(628506)), StringResources.StringTable.GetString2(628506), 1000);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628630)), StringResources.StringTable.GetString2(628630), StringResources.StringTable.GetString2(628658), Translator.Term(StringResources.StringTable.GetString2(628354)), StringResources.StringTable.GetString2(628354), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628666)), StringResources.StringTable.GetString2(628666), Translator.Term(StringResources.StringTable.GetString2(628692)), Translator.Term(StringResources.StringTable.GetString2(628354)), StringResources.StringTable.GetString2(628354), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628700)), StringResources.StringTable.GetString2(628700), Translator.Term(StringResources.StringTable.GetString2(628728)), Translator.Term(StringResources.StringTable.GetString2(628738)), StringResources.StringTable.GetString2(628738), 1000);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628754)), StringResources.StringTable.GetString2(628754), StringResources.StringTable.GetString2(628766), Translator.Term(StringResources.StringTable.GetString2(628062)), StringResources.StringTable.GetString2(628062), 100);
            AddCurrency(Translator.Term(StringResources.StringTable.GetString2(628772)), StringResources.StringTable.GetString2(628772), StringResources.StringTable.GetString2(628796), Translator.Term(StringResources.StringTable.GetString2(628804)), StringResources.StringTable.GetString2(628804), 100);
        }

        /// <summary>
        /// Adds the row first and then its name as a CmbCrName item, so the item index always
        /// equals the row index. Other code reading dt relies on this.
        /// </summary>
        private void AddCurrency(string name, string latinName, string shortcut, string partName, string partLatinName, int parts) {
            dt.Rows.Add(new object[] { name, latinName, shortcut, partName, partLatinName, parts });
            CmbCrName.Items.Add(dt.Rows[dt.Rows.Count - 1][StringResources.StringTable.GetString2(628192)]);
        }

        /// <summary>
        /// Cancels every close, including the window's close box and DialogResult buttons, until
        /// AllowClosing has been set.
        /// </summary>
        private void FormNewDatabase_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            e.Cancel = !AllowClosing;
        }

        /// <summary>
        /// Sets the flag first; otherwise FormClosing would cancel this Close call.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e) {
            AllowClosing = true;
            Close();
        }

        /// <summary>
        /// Uses SelectedIndex directly as the row number in dt. For example, choosing the eighth
        /// preset (index 7) copies row 7 into the five text combos and sets NmbPart to 1000. No
        /// other shown code adds CmbCrName items, which keeps the index valid.
        /// </summary>
        private void CmbCrName_SelectedIndexChanged(object sender, EventArgs e) {
            CmbCrName.Text = dt.Rows[CmbCrName.SelectedIndex][StringResources.StringTable.GetString2(628192)].ToString();
            CmbLatinName.Text = dt.Rows[CmbCrName.SelectedIndex][StringResources.StringTable.GetString2(628208)].ToString();
            CmbShortcut.Text = dt.Rows[CmbCrName.SelectedIndex][StringResources.StringTable.GetString2(628234)].ToString();
            CmbPartName.Text = dt.Rows[CmbCrName.SelectedIndex][StringResources.StringTable.GetString2(628258)].ToString();
            CmbPartLatinName.Text = dt.Rows[CmbCrName.SelectedIndex][StringResources.StringTable.GetString2(628282)].ToString();
            NmbPart.Number = StateHolder60.Convert(dt.Rows[CmbCrName.SelectedIndex][StringResources.StringTable.GetString2(34266)], StateHolder60.NumberFormat);
        }

        /// <summary>
        /// Shows the folder dialog and fills TxLoc only when the returned path is non-empty, so an
        /// empty result keeps the previous location.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e) {
            Dalratra.Controls.Dialogs.FolderBrowserDialod dialog = new Dalratra.Controls.Dialogs.FolderBrowserDialod();
            string path = dialog.ShowBrowseDialog();
            if (path.Length > 0) TxLoc.Text = path;
        }

        /// <summary>
        /// TxLoc is read-only, so Delete is the only way to clear it. It resets the field to the
        /// same default text set in InitializeComponent.
        /// </summary>
        private void TxLoc_KeyEvent(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete) {
                TxLoc.Text = StringResources.StringTable.GetString2(624848);
            }
        }
    }
}
#pragma warning restore 0436
#pragma warning restore 1591
