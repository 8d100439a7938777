using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.SpControls.SpDataControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Properties;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    partial class BlockCards
    {
        private IContainer components = null;
        private XtrDataText txtDescription;
        private XtrDataText txtTitle;
        private XtrDataNumber numID;
        private ObdavoNavigationBar navBar;
        private Elegant.Ui.Separator separator1;
        private ObdavoToggleButton tglSections;
        private ObdavoGroupBox grpSections;
        private Elegant.Ui.Separator separator2;
        private ObdavoToggleButton tglDepartments;
        private Elegant.Ui.Separator separator3;
        private ObdavoGroupBox grpDepartments;
        private SpDataTreeView treeDepartments;
        private XtrEnterDataGrid gridSections;
        private iGCellStyle gridDefaultCellStyle;
        private iGColHdrStyle gridDefaultColHdrStyle;
        private iGCellStyle gridRowTextColCellStyle;
        private XtrButton btnAddSections;
        private SecurityComboBox cmbSecurity;
        private ObdavoToggleButton tglCards;
        private ObdavoGroupBox grpCards;
        private XtrButton btnAddCard;
        private XtrEnterDataGrid gridCards;
        private Elegant.Ui.Separator separator4;
        private ObdavoGroupBox grpCardList;
        private XtrButton btnAddCardList;
        private XtrEnterDataGrid gridCardList;
        private ObdavoToggleButton tglCardList;
        private Elegant.Ui.Separator separator5;
        private EnterCheckBoxData chkAllDepartments;
        private ObdavoToggleButton tglReports;
        private ObdavoGroupBox grpReports;
        private XtrButton btnAddReports;
        private XtrEnterDataGrid gridReports;
        private Elegant.Ui.Separator separator6;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.txtDescription = new XtrDataText();
            this.txtTitle = new XtrDataText();
            this.numID = new XtrDataNumber();
            this.navBar = new ObdavoNavigationBar();
            this.separator1 = new Elegant.Ui.Separator();
            this.tglSections = new ObdavoToggleButton();
            this.grpSections = new ObdavoGroupBox();
            this.btnAddSections = new XtrButton();
            this.gridSections = new XtrEnterDataGrid();
            this.gridDefaultCellStyle = new iGCellStyle(true);
            this.gridDefaultColHdrStyle = new iGColHdrStyle(true);
            this.gridRowTextColCellStyle = new iGCellStyle(true);
            this.separator2 = new Elegant.Ui.Separator();
            this.tglDepartments = new ObdavoToggleButton();
            this.grpDepartments = new ObdavoGroupBox();
            this.chkAllDepartments = new EnterCheckBoxData();
            this.treeDepartments = new SpDataTreeView();
            this.separator3 = new Elegant.Ui.Separator();
            this.tglCards = new ObdavoToggleButton();
            this.grpCards = new ObdavoGroupBox();
            this.btnAddCard = new XtrButton();
            this.gridCards = new XtrEnterDataGrid();
            this.separator4 = new Elegant.Ui.Separator();
            this.tglCardList = new ObdavoToggleButton();
            this.grpCardList = new ObdavoGroupBox();
            this.btnAddCardList = new XtrButton();
            this.gridCardList = new XtrEnterDataGrid();
            this.separator5 = new Elegant.Ui.Separator();
            this.tglReports = new ObdavoToggleButton();
            this.grpReports = new ObdavoGroupBox();
            this.btnAddReports = new XtrButton();
            this.gridReports = new XtrEnterDataGrid();
            this.separator6 = new Elegant.Ui.Separator();
            this.cmbSecurity = new SecurityComboBox();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            this.navBar.SuspendLayout();
            this.grpSections.SuspendLayout();
            ((ISupportInitialize)(this.gridSections)).BeginInit();
            this.grpDepartments.SuspendLayout();
            this.grpCards.SuspendLayout();
            ((ISupportInitialize)(this.gridCards)).BeginInit();
            this.grpCardList.SuspendLayout();
            ((ISupportInitialize)(this.gridCardList)).BeginInit();
            this.grpReports.SuspendLayout();
            ((ISupportInitialize)(this.gridReports)).BeginInit();
            this.SuspendLayout();
            // 
            // inherited buttons
            // 
            this.BtnClose.Location = new Point(678, 431);
            this.BtnDelete.Location = new Point(584, 431);
            this.BtnUpdate.Location = new Point(490, 431);
            this.BtnNew.Location = new Point(396, 431);
            this.BtnInsert.Location = new Point(302, 431);
            this.BtnPrint.Location = new Point(204, 431);
            // 
            // txtDescription
            // 
            this.txtDescription.ActivateAltAction = false;
            this.txtDescription.CharsList = "";
            this.txtDescription.ClearOnNew = true;
            this.txtDescription.Id = "txtDescription";
            this.txtDescription.IsNeeded = false;
            this.txtDescription.IsUnique = true;
            this.txtDescription.KeyTip = "K";
            this.txtDescription.LabelText = "Description";
            this.txtDescription.Location = new Point(395, 39);
            this.txtDescription.MaxLength = 256;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.RelatedLabel = null;
            this.txtDescription.ReserveWord = "";
            this.txtDescription.SaveInField = "Notes";
            this.txtDescription.Size = new Size(365, 21);
            this.txtDescription.TabIndex = 37;
            this.txtDescription.TextEditorWidth = 290;
            this.txtDescription.ValueEquation = "";
            this.txtDescription.Word = "Description";
            // 
            // txtTitle
            // 
            this.txtTitle.ActivateAltAction = false;
            this.txtTitle.CharsList = "";
            this.txtTitle.ClearOnNew = true;
            this.txtTitle.Id = "txtTitle";
            this.txtTitle.IsNeeded = true;
            this.txtTitle.IsUnique = true;
            this.txtTitle.KeyTip = "K";
            this.txtTitle.LabelText = "CardTitle";
            this.txtTitle.Location = new Point(10, 39);
            this.txtTitle.MaxLength = 256;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.RelatedLabel = null;
            this.txtTitle.ReserveWord = "";
            this.txtTitle.SaveInField = "Name";
            this.txtTitle.Size = new Size(365, 21);
            this.txtTitle.TabIndex = 38;
            this.txtTitle.TextEditorWidth = 290;
            this.txtTitle.ValueEquation = "";
            this.txtTitle.Word = "CardTitle";
            // 
            // numID
            // 
            this.numID.ActivateAltAction = false;
            this.numID.AllowNegative = true;
            this.numID.AllowPart = false;
            this.numID.AutoNumber = true;
            this.numID.CharsList = "";
            this.numID.ClearOnNew = true;
            this.numID.DefaultValue = 0d;
            this.numID.FormatCostom = "0";
            this.numID.FormatType = IFormatetype.Custom;
            this.numID.Id = "numID";
            this.numID.IsNeeded = true;
            this.numID.IsUnique = true;
            this.numID.KeyTip = "K";
            this.numID.LabelText = "Number";
            this.numID.Location = new Point(10, 9);
            this.numID.MaxLength = 256;
            this.numID.Name = "numID";
            this.numID.RelatedLabel = null;
            this.numID.ReserveWord = "";
            this.numID.SaveInField = "Num";
            this.numID.Size = new Size(222, 21);
            this.numID.TabIndex = 36;
            this.numID.TabStop = false;
            this.numID.Text = "ID";
            this.numID.TextEditorWidth = 153;
            this.numID.UseGroupStartNumber = false;
            this.numID.Value = 1d;
            this.numID.ValueEquation = "";
            this.numID.Word = "Number";
            // 
            // navBar
            // 
            this.navBar.BackColor = Color.Transparent;
            ((Control)this.navBar).Controls.Add(this.separator1);
            ((Control)this.navBar).Controls.Add(this.tglSections);
            ((Control)this.navBar).Controls.Add(this.separator2);
            ((Control)this.navBar).Controls.Add(this.tglDepartments);
            ((Control)this.navBar).Controls.Add(this.separator3);
            ((Control)this.navBar).Controls.Add(this.tglCards);
            ((Control)this.navBar).Controls.Add(this.separator4);
            ((Control)this.navBar).Controls.Add(this.tglCardList);
            ((Control)this.navBar).Controls.Add(this.separator5);
            ((Control)this.navBar).Controls.Add(this.tglReports);
            ((Control)this.navBar).Controls.Add(this.separator6);
            this.navBar.Id = "navBar";
            this.navBar.Location = new Point(11, 72);
            this.navBar.Name = "navBar";
            this.navBar.Size = new Size(115, 326);
            this.navBar.TabIndex = 39;
            this.navBar.Text = "navBar";
            this.navBar.UseVisualThemeForBackground = false;
            this.navBar.UseVisualThemeForBorder = false;
            this.navBar.UseVisualThemeForForeground = false;
            // 
            // separator1
            // 
            this.separator1.Id = "separator1";
            this.separator1.Location = new Point(2, 2);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new Size(111, 5);
            this.separator1.TabIndex = 8;
            // 
            // tglSections
            // 
            this.tglSections.Id = "tglSections";
            this.tglSections.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglSections.Location = new Point(2, 9);
            this.tglSections.MyGroupBox = this.grpSections;
            this.tglSections.Name = "tglSections";
            this.tglSections.Pressed = true;
            this.tglSections.RadioGroupName = "NavGroup";
            this.tglSections.Size = new Size(111, 28);
            this.tglSections.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglSections.TabIndex = 0;
            this.tglSections.Text = "Sections";
            this.tglSections.TextAlign = ContentAlignment.MiddleLeft;
            this.tglSections.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tglSections.Word = "Sections";
            // 
            // grpSections
            // 
            this.grpSections.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpSections.BackColor = Color.Transparent;
            this.grpSections.Controls.Add(this.btnAddSections);
            this.grpSections.Controls.Add(this.gridSections);
            this.grpSections.Location = new Point(129, 65);
            this.grpSections.Name = "grpSections";
            this.grpSections.RelatedControl = null;
            this.grpSections.ReplasmentLabel = "";
            this.grpSections.Size = new Size(636, 359);
            this.grpSections.TabIndex = 40;
            this.grpSections.TabStop = false;
            this.grpSections.Text = "Sections";
            this.grpSections.Word = "Sections";
            // 
            // btnAddSections
            // 
            this.btnAddSections.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddSections.Id = "btnAddSections";
            this.btnAddSections.Location = new Point(10, 325);
            this.btnAddSections.MyCommand = FormCommand.None;
            this.btnAddSections.Name = "btnAddSections";
            this.btnAddSections.Size = new Size(129, 23);
            this.btnAddSections.TabIndex = 1;
            this.btnAddSections.Text = "Add";
            this.btnAddSections.Word = "Add";
            this.btnAddSections.Click += new System.EventHandler(this.btnAddSections_Click);
            // 
            // gridSections
            // 
            this.gridSections.AfectRowSaveEvent = true;
            this.gridSections.AllowAddRows = false;
            this.gridSections.AllowDeleteRows = true;
            this.gridSections.AllowUserToSortData = true;
            this.gridSections.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridSections.AutoLoadData = true;
            this.gridSections.AutoSaveData = true;
            this.gridSections.BackColor = SystemColors.Window;
            this.gridSections.BorderStyle = iGBorderStyle.Sunken;
            this.gridSections.ClearOnNew = true;
            this.gridSections.CurrencyField = "";
            this.gridSections.CustomShowSource = "";
            this.gridSections.DefaultCol.CellStyle = this.gridDefaultCellStyle;
            this.gridSections.DefaultCol.ColHdrStyle = this.gridDefaultColHdrStyle;
            this.gridSections.ForeColor = SystemColors.WindowText;
            this.gridSections.Header.Height = 20;
            this.gridSections.IsNeeded = false;
            this.gridSections.Location = new Point(9, 17);
            this.gridSections.MainField = "ParentGuide";
            this.gridSections.MinRowsCount = 0;
            this.gridSections.Name = "gridSections";
            this.gridSections.NeedToSetChange = true;
            this.gridSections.Printable = false;
            this.gridSections.ReadOnly = false;
            this.gridSections.RecordGuideField = "Guide";
            this.gridSections.RowTextCol.CellStyle = this.gridRowTextColCellStyle;
            this.gridSections.SaveinTable = "BlockCardsDetails";
            this.gridSections.ShowControlsInAllCells = false;
            this.gridSections.ShowNumbers = true;
            this.gridSections.Size = new Size(618, 301);
            this.gridSections.TabIndex = 0;
            this.gridSections.Tag = null;
            this.gridSections.TreeLines.Color = SystemColors.WindowText;
            this.gridSections.UseProgramStyle = true;
            this.gridSections.WindowKey = "";
            this.gridSections.Word = "";
            this.gridSections.RowSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.gridSections_RowSaved);
            this.gridSections.RowLoaded += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.gridSections_RowLoaded);
            // 
            // separator2
            // 
            this.separator2.Id = "separator2";
            this.separator2.Location = new Point(2, 39);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator2.Size = new Size(111, 5);
            this.separator2.TabIndex = 2;
            // 
            // tglDepartments
            // 
            this.tglDepartments.Id = "tglDepartments";
            this.tglDepartments.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglDepartments.Location = new Point(2, 46);
            this.tglDepartments.MyGroupBox = this.grpDepartments;
            this.tglDepartments.Name = "tglDepartments";
            this.tglDepartments.RadioGroupName = "NavGroup";
            this.tglDepartments.Size = new Size(111, 28);
            this.tglDepartments.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglDepartments.TabIndex = 9;
            this.tglDepartments.Text = "DepartmentsTab";
            this.tglDepartments.TextAlign = ContentAlignment.MiddleLeft;
            this.tglDepartments.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tglDepartments.Word = "DepartmentsTab";
            // 
            // grpDepartments
            // 
            this.grpDepartments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpDepartments.BackColor = Color.Transparent;
            this.grpDepartments.Controls.Add(this.chkAllDepartments);
            this.grpDepartments.Controls.Add(this.treeDepartments);
            this.grpDepartments.Location = new Point(129, 65);
            this.grpDepartments.Name = "grpDepartments";
            this.grpDepartments.RelatedControl = null;
            this.grpDepartments.ReplasmentLabel = "";
            this.grpDepartments.Size = new Size(636, 359);
            this.grpDepartments.TabIndex = 41;
            this.grpDepartments.TabStop = false;
            this.grpDepartments.Text = "DepartmentsTab";
            this.grpDepartments.Visible = false;
            this.grpDepartments.Word = "DepartmentsTab";
            // 
            // chkAllDepartments
            // 
            this.chkAllDepartments.CommandKey = "";
            this.chkAllDepartments.DefaultValue = false;
            this.chkAllDepartments.Id = "chkAllDepartments";
            this.chkAllDepartments.Location = new Point(10, 17);
            this.chkAllDepartments.Name = "chkAllDepartments";
            this.chkAllDepartments.SaveInField = "MyIsActive";
            this.chkAllDepartments.Size = new Size(184, 21);
            this.chkAllDepartments.TabIndex = 10;
            this.chkAllDepartments.Text = "AllDepartments";
            this.chkAllDepartments.Value = 0;
            this.chkAllDepartments.Word = "AllDepartments";
            this.chkAllDepartments.CheckedChanged += new System.EventHandler(this.chkAllDepartments_CheckedChanged);
            // 
            // treeDepartments
            // 
            this.treeDepartments.AllowDrop = true;
            this.treeDepartments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeDepartments.AutoDeleteData = true;
            this.treeDepartments.CheckAllChilds = false;
            this.treeDepartments.CheckBoxes = true;
            this.treeDepartments.CheckedField = "";
            this.treeDepartments.FullTreeCheck = true;
            this.treeDepartments.ImageIndex = 0;
            this.treeDepartments.ImageIndexField = "";
            this.treeDepartments.ImageSize = new Size(16, 16);
            this.treeDepartments.Location = new Point(3, 46);
            this.treeDepartments.MainField = "ParentGuide";
            this.treeDepartments.Name = "treeDepartments";
            this.treeDepartments.ParentIDField = "";
            this.treeDepartments.PropertyGuideField = "";
            this.treeDepartments.PropertyNameField = "";
            this.treeDepartments.PropertyNumberField = "";
            this.treeDepartments.PropertyTextField = "";
            this.treeDepartments.RecordIDField = "IDCard";
            this.treeDepartments.RecordIDIsGuide = false;
            this.treeDepartments.RightToLeftLayout = true;
            this.treeDepartments.SaveInTable = "BlockCardsDetails";
            this.treeDepartments.SaveTagAsProperty = false;
            this.treeDepartments.SaveTreeNodes = false;
            this.treeDepartments.SelectedImageIndex = 0;
            this.treeDepartments.Size = new Size(630, 310);
            this.treeDepartments.TabIndex = 9;
            this.treeDepartments.TextField = "";
            this.treeDepartments.TypeField = "BlockCards";
            this.treeDepartments.TypeID = 0;
            // 
            // separator3
            // 
            this.separator3.Id = "separator3";
            this.separator3.Location = new Point(2, 76);
            this.separator3.Name = "separator3";
            this.separator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator3.Size = new Size(111, 5);
            this.separator3.TabIndex = 10;
            // 
            // tglCards
            // 
            this.tglCards.Id = "tglCards";
            this.tglCards.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglCards.Location = new Point(2, 83);
            this.tglCards.MyGroupBox = this.grpCards;
            this.tglCards.Name = "tglCards";
            this.tglCards.RadioGroupName = "NavGroup";
            this.tglCards.Size = new Size(111, 28);
            this.tglCards.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglCards.TabIndex = 11;
            this.tglCards.Text = "Cards";
            this.tglCards.TextAlign = ContentAlignment.MiddleLeft;
            this.tglCards.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tglCards.Word = "Cards";
            // 
            // grpCards
            // 
            this.grpCards.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpCards.BackColor = Color.Transparent;
            this.grpCards.Controls.Add(this.btnAddCard);
            this.grpCards.Controls.Add(this.gridCards);
            this.grpCards.Location = new Point(129, 65);
            this.grpCards.Name = "grpCards";
            this.grpCards.RelatedControl = null;
            this.grpCards.ReplasmentLabel = "";
            this.grpCards.Size = new Size(636, 359);
            this.grpCards.TabIndex = 43;
            this.grpCards.TabStop = false;
            this.grpCards.Text = "BlockedCards";
            this.grpCards.Visible = false;
            this.grpCards.Word = "BlockedCards";
            // 
            // btnAddCard
            // 
            this.btnAddCard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddCard.Id = "btnAddCard";
            this.btnAddCard.Location = new Point(10, 325);
            this.btnAddCard.MyCommand = FormCommand.None;
            this.btnAddCard.Name = "btnAddCard";
            this.btnAddCard.Size = new Size(129, 23);
            this.btnAddCard.TabIndex = 1;
            this.btnAddCard.Text = "Add";
            this.btnAddCard.Word = "Add";
            this.btnAddCard.Click += new System.EventHandler(this.btnAddCard_Click);
            // 
            // gridCards
            // 
            this.gridCards.AfectRowSaveEvent = true;
            this.gridCards.AllowAddRows = false;
            this.gridCards.AllowDeleteRows = true;
            this.gridCards.AllowUserToSortData = true;
            this.gridCards.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridCards.AutoLoadData = true;
            this.gridCards.AutoSaveData = true;
            this.gridCards.BackColor = SystemColors.Window;
            this.gridCards.BorderStyle = iGBorderStyle.Sunken;
            this.gridCards.ClearOnNew = true;
            this.gridCards.CurrencyField = "";
            this.gridCards.CustomShowSource = "";
            this.gridCards.DefaultCol.CellStyle = this.gridDefaultCellStyle;
            this.gridCards.DefaultCol.ColHdrStyle = this.gridDefaultColHdrStyle;
            this.gridCards.ForeColor = SystemColors.WindowText;
            this.gridCards.Header.Height = 20;
            this.gridCards.IsNeeded = false;
            this.gridCards.Location = new Point(9, 17);
            this.gridCards.MainField = "ParentGuide";
            this.gridCards.MinRowsCount = 0;
            this.gridCards.Name = "gridCards";
            this.gridCards.NeedToSetChange = true;
            this.gridCards.Printable = false;
            this.gridCards.ReadOnly = false;
            this.gridCards.RecordGuideField = "Guide";
            this.gridCards.RowTextCol.CellStyle = this.gridRowTextColCellStyle;
            this.gridCards.SaveinTable = "BlockCardsDetails";
            this.gridCards.ShowControlsInAllCells = false;
            this.gridCards.ShowNumbers = true;
            this.gridCards.Size = new Size(618, 301);
            this.gridCards.TabIndex = 0;
            this.gridCards.Tag = null;
            this.gridCards.TreeLines.Color = SystemColors.WindowText;
            this.gridCards.UseProgramStyle = true;
            this.gridCards.WindowKey = "";
            this.gridCards.Word = "";
            this.gridCards.RowSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.gridCards_RowSaved);
            this.gridCards.RowLoaded += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.gridCards_RowLoaded);
            // 
            // separator4
            // 
            this.separator4.Id = "separator4";
            this.separator4.Location = new Point(2, 113);
            this.separator4.Name = "separator4";
            this.separator4.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator4.Size = new Size(111, 5);
            this.separator4.TabIndex = 12;
            // 
            // tglCardList
            // 
            this.tglCardList.Id = "tglCardList";
            this.tglCardList.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglCardList.Location = new Point(2, 120);
            this.tglCardList.MyGroupBox = this.grpCardList;
            this.tglCardList.Name = "tglCardList";
            this.tglCardList.RadioGroupName = "NavGroup";
            this.tglCardList.Size = new Size(111, 28);
            this.tglCardList.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglCardList.TabIndex = 13;
            this.tglCardList.Text = "CardsList";
            this.tglCardList.TextAlign = ContentAlignment.MiddleLeft;
            this.tglCardList.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tglCardList.Word = "CardsList";
            // 
            // grpCardList
            // 
            this.grpCardList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpCardList.BackColor = Color.Transparent;
            this.grpCardList.Controls.Add(this.btnAddCardList);
            this.grpCardList.Controls.Add(this.gridCardList);
            this.grpCardList.Location = new Point(129, 65);
            this.grpCardList.Name = "grpCardList";
            this.grpCardList.RelatedControl = null;
            this.grpCardList.ReplasmentLabel = "";
            this.grpCardList.Size = new Size(636, 359);
            this.grpCardList.TabIndex = 44;
            this.grpCardList.TabStop = false;
            this.grpCardList.Text = "CardsList";
            this.grpCardList.Visible = false;
            this.grpCardList.Word = "CardsList";
            // 
            // btnAddCardList
            // 
            this.btnAddCardList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddCardList.Id = "btnAddCardList";
            this.btnAddCardList.Location = new Point(10, 325);
            this.btnAddCardList.MyCommand = FormCommand.None;
            this.btnAddCardList.Name = "btnAddCardList";
            this.btnAddCardList.Size = new Size(129, 23);
            this.btnAddCardList.TabIndex = 1;
            this.btnAddCardList.Text = "Add";
            this.btnAddCardList.Word = "Add";
            this.btnAddCardList.Click += new System.EventHandler(this.btnAddCardList_Click);
            // 
            // gridCardList
            // 
            this.gridCardList.AfectRowSaveEvent = true;
            this.gridCardList.AllowAddRows = false;
            this.gridCardList.AllowDeleteRows = true;
            this.gridCardList.AllowUserToSortData = true;
            this.gridCardList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridCardList.AutoLoadData = true;
            this.gridCardList.AutoSaveData = true;
            this.gridCardList.BackColor = SystemColors.Window;
            this.gridCardList.BorderStyle = iGBorderStyle.Sunken;
            this.gridCardList.ClearOnNew = true;
            this.gridCardList.CurrencyField = "";
            this.gridCardList.CustomShowSource = "";
            this.gridCardList.DefaultCol.CellStyle = this.gridDefaultCellStyle;
            this.gridCardList.DefaultCol.ColHdrStyle = this.gridDefaultColHdrStyle;
            this.gridCardList.ForeColor = SystemColors.WindowText;
            this.gridCardList.Header.Height = 20;
            this.gridCardList.IsNeeded = false;
            this.gridCardList.Location = new Point(9, 17);
            this.gridCardList.MainField = "ParentGuide";
            this.gridCardList.MinRowsCount = 10;
            this.gridCardList.Name = "gridCardList";
            this.gridCardList.NeedToSetChange = true;
            this.gridCardList.Printable = false;
            this.gridCardList.ReadOnly = false;
            this.gridCardList.RecordGuideField = "Guide";
            this.gridCardList.RowTextCol.CellStyle = this.gridRowTextColCellStyle;
            this.gridCardList.SaveinTable = "BlockCardsDetails";
            this.gridCardList.ShowControlsInAllCells = false;
            this.gridCardList.ShowNumbers = true;
            this.gridCardList.Size = new Size(618, 301);
            this.gridCardList.TabIndex = 0;
            this.gridCardList.Tag = null;
            this.gridCardList.TreeLines.Color = SystemColors.WindowText;
            this.gridCardList.UseProgramStyle = true;
            this.gridCardList.WindowKey = "";
            this.gridCardList.Word = "";
            // 
            // separator5
            // 
            this.separator5.Id = "separator5";
            this.separator5.Location = new Point(2, 150);
            this.separator5.Name = "separator5";
            this.separator5.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator5.Size = new Size(111, 5);
            this.separator5.TabIndex = 14;
            // 
            // tglReports
            // 
            this.tglReports.Id = "tglReports";
            this.tglReports.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglReports.Location = new Point(2, 157);
            this.tglReports.MyGroupBox = this.grpReports;
            this.tglReports.Name = "tglReports";
            this.tglReports.RadioGroupName = "NavGroup";
            this.tglReports.Size = new Size(111, 28);
            this.tglReports.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", Resources.POSS)});
            this.tglReports.TabIndex = 15;
            this.tglReports.Text = "Reports";
            this.tglReports.TextAlign = ContentAlignment.MiddleLeft;
            this.tglReports.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.tglReports.Word = "Reports";
            // 
            // grpReports
            // 
            this.grpReports.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpReports.BackColor = Color.Transparent;
            this.grpReports.Controls.Add(this.btnAddReports);
            this.grpReports.Controls.Add(this.gridReports);
            this.grpReports.Location = new Point(129, 65);
            this.grpReports.Name = "grpReports";
            this.grpReports.RelatedControl = null;
            this.grpReports.ReplasmentLabel = "";
            this.grpReports.Size = new Size(636, 359);
            this.grpReports.TabIndex = 45;
            this.grpReports.TabStop = false;
            this.grpReports.Text = "Reports";
            this.grpReports.Visible = false;
            this.grpReports.Word = "Reports";
            // 
            // btnAddReports
            // 
            this.btnAddReports.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddReports.Id = "btnAddReports";
            this.btnAddReports.Location = new Point(10, 325);
            this.btnAddReports.MyCommand = FormCommand.None;
            this.btnAddReports.Name = "btnAddReports";
            this.btnAddReports.Size = new Size(129, 23);
            this.btnAddReports.TabIndex = 1;
            this.btnAddReports.Text = "AddReports";
            this.btnAddReports.Word = "AddReports";
            this.btnAddReports.Click += new System.EventHandler(this.btnAddReports_Click);
            // 
            // gridReports
            // 
            this.gridReports.AfectRowSaveEvent = true;
            this.gridReports.AllowAddRows = false;
            this.gridReports.AllowDeleteRows = true;
            this.gridReports.AllowUserToSortData = true;
            this.gridReports.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridReports.AutoLoadData = true;
            this.gridReports.AutoSaveData = true;
            this.gridReports.BackColor = SystemColors.Window;
            this.gridReports.BorderStyle = iGBorderStyle.Sunken;
            this.gridReports.ClearOnNew = true;
            this.gridReports.CurrencyField = "";
            this.gridReports.CustomShowSource = "";
            this.gridReports.DefaultCol.CellStyle = this.gridDefaultCellStyle;
            this.gridReports.DefaultCol.ColHdrStyle = this.gridDefaultColHdrStyle;
            this.gridReports.ForeColor = SystemColors.WindowText;
            this.gridReports.Header.Height = 20;
            this.gridReports.IsNeeded = false;
            this.gridReports.Location = new Point(9, 17);
            this.gridReports.MainField = "ParentGuide";
            this.gridReports.MinRowsCount = 0;
            this.gridReports.Name = "gridReports";
            this.gridReports.NeedToSetChange = true;
            this.gridReports.Printable = false;
            this.gridReports.ReadOnly = false;
            this.gridReports.RecordGuideField = "Guide";
            this.gridReports.RowTextCol.CellStyle = this.gridRowTextColCellStyle;
            this.gridReports.SaveinTable = "BlockCardsDetails";
            this.gridReports.ShowControlsInAllCells = false;
            this.gridReports.ShowNumbers = true;
            this.gridReports.Size = new Size(618, 301);
            this.gridReports.TabIndex = 0;
            this.gridReports.Tag = null;
            this.gridReports.TreeLines.Color = SystemColors.WindowText;
            this.gridReports.UseProgramStyle = true;
            this.gridReports.WindowKey = "";
            this.gridReports.Word = "";
            this.gridReports.RowSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.gridReports_RowSaved);
            this.gridReports.RowLoaded += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.gridReports_RowLoaded);
            // 
            // separator6
            // 
            this.separator6.Id = "separator6";
            this.separator6.Location = new Point(2, 187);
            this.separator6.Name = "separator6";
            this.separator6.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator6.Size = new Size(111, 5);
            this.separator6.TabIndex = 16;
            // 
            // cmbSecurity
            // 
            this.cmbSecurity.DrawMode = DrawMode.Normal;
            this.cmbSecurity.IsNeeded = false;
            this.cmbSecurity.IsUnique = false;
            this.cmbSecurity.DataSource = null;
            this.cmbSecurity.DisplayMember = "";
            this.cmbSecurity.FormattingEnabled = false;
            this.cmbSecurity.Id = "cmbSecurity";
            this.cmbSecurity.ItemHeight = 23;
            this.cmbSecurity.KeyTip = "S";
            this.cmbSecurity.LabelText = "Security";
            this.cmbSecurity.Location = new Point(244, 9);
            this.cmbSecurity.Name = "cmbSecurity";
            this.cmbSecurity.Size = new Size(169, 21);
            this.cmbSecurity.Sorted = false;
            this.cmbSecurity.TabIndex = 42;
            this.cmbSecurity.TabStop = false;
            this.cmbSecurity.TextEditorWidth = 87;
            // 
            // BlockCards
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(774, 461);
            this.Controls.Add(this.cmbSecurity);
            this.Controls.Add(this.navBar);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.numID);
            this.Controls.Add(this.grpReports);
            this.Controls.Add(this.grpSections);
            this.Controls.Add(this.grpDepartments);
            this.Controls.Add(this.grpCards);
            this.Controls.Add(this.grpCardList);
            this.Name = "BlockCards";
            this.SaveInTable = "BlockCardsGroups";
            this.Text = "BlockCardsTitle";
            this.Word = "BlockCardsTitle";
            this.FormWillBeLoad += new System.EventHandler(this.BlockCards_FormWillBeLoad);
            this.DataRecordLoaded += new System.EventHandler(this.BlockCards_DataRecordLoaded);
            this.FormClosed += new FormClosedEventHandler(this.BlockCards_FormClosed);
            this.FormLoaded += new System.EventHandler(this.BlockCards_FormLoaded);
            this.Controls.SetChildIndex(this.grpCardList, 0);
            this.Controls.SetChildIndex(this.grpCards, 0);
            this.Controls.SetChildIndex(this.grpDepartments, 0);
            this.Controls.SetChildIndex(this.grpSections, 0);
            this.Controls.SetChildIndex(this.grpReports, 0);
            this.Controls.SetChildIndex(this.numID, 0);
            this.Controls.SetChildIndex(this.txtTitle, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.navBar, 0);
            this.Controls.SetChildIndex(this.cmbSecurity, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            ((ISupportInitialize)(this.Errp)).EndInit();
            this.navBar.ResumeLayout(false);
            this.navBar.PerformLayout();
            this.grpSections.ResumeLayout(false);
            ((ISupportInitialize)(this.gridSections)).EndInit();
            this.grpDepartments.ResumeLayout(false);
            this.grpCards.ResumeLayout(false);
            ((ISupportInitialize)(this.gridCards)).EndInit();
            this.grpCardList.ResumeLayout(false);
            ((ISupportInitialize)(this.gridCardList)).EndInit();
            this.grpReports.ResumeLayout(false);
            ((ISupportInitialize)(this.gridReports)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
