/*
 * Lists vacation request rows in a main grid (dgData) with a summary grid (table2) below it,
 * filtered by a side panel of search boxes, two date boxes and checkable choices. FormWillBeLoad
 * defines the grid columns, Load calls RefreshData, and FormLoaded adds the choices and narrows
 * the category and section searches. RefreshData builds SQL through Sql and WhereClous, fills both
 * grids with read-only tables, then sets which toolbar buttons are enabled. The toolbar buttons
 * run program commands through DatabaseVoids.RunCommand, and the open and cutoff commands receive
 * the key of the selected row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrToolStrip;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using DatabaseValues = Dalratra.Classes.DatabaseValues;
using Functions = Dalratra.Classes.Functions;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.HR

{
    #region   == Class ViewVacations ==

    public class ViewVacations : Controls.Forms.XtrForm
    {
        #region Designer

        /// <summary>
        /// Container for designer components; the constructor sets it to null, so Dispose only
        /// disposes it if something else assigns it.
        /// </summary>
        private IContainer components;
        private XtrSearchData agentSearch;
        private XtrSearchData departmentSearch;
        private XtrTabPanel filterTabPanel;
        private XtrAnderControlList filterPanelList;
        private XtrAnderControl searchPanel;
        private XtrAnderControl optionsPanel;
        /// <summary>
        /// Checkable options that WhereClous reads through the string indexer; the items are added
        /// in ViewVacations_FormLoaded.
        /// </summary>
        internal StyledCheckBoxes choicesList;
        private ObdavoLabel departmentLabel;
        private ObdavoLabel agentLabel;
        private XtrPanel bottomPanel;
        private XtrPanel fillPanel;
        private XtrButton closeButton;
        protected XtrToolStrip xtrToolStrip1;
        private XtrToolStripButton refreshButton;
        private ToolStripSeparator toolStripSeparator1;
        private XtrToolStripButton newRequestButton;
        private XtrToolStripButton openRequestButton;
        /// <summary>
        /// Main result grid filled from Sql(true); its current row decides whether
        /// openRequestButton and cutoffButton are enabled.
        /// </summary>
        private XtrEnterDataGrid dgData;
        private iGCellStyle defaultCellStyle;
        private iGColHdrStyle defaultColHdrStyle;
        private iGCellStyle rowTextColCellStyle;
        private XtrToolStripCheckBox typeCheckBox1;
        private XtrToolStripCheckBox typeCheckBox2;
        private XtrSearchData sectionSearch;
        private XtrSearchData categorySearch;
        private ObdavoLabel categoryLabel;
        private ObdavoLabel sectionLabel;
        private ObdavoStatusBar statusBar;
        private Elegant.Ui.StatusBarNotificationsArea statusBarNotificationsArea;
        private Elegant.Ui.StatusBarControlsArea statusBarControlsArea;
        private Elegant.Ui.StatusBarPane statusBarPane;
        public Elegant.Ui.Label totalLabel;
        private XtrToolStripButton cutoffButton;
        /// <summary>
        /// Upper date bound; WhereClous adds it only when DateValue is above zero.
        /// </summary>
        private XtrDataDate toDate;
        private XtrDataDate fromDate;
        private ObdavoSplitContainer splitContainer;
        /// <summary>
        /// Summary grid filled from SummarySql, which wraps the same query and filter as dgData.
        /// </summary>
        private XtrEnterDataGrid table2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers: refresh, new, cutoff and open buttons,
        /// dgData.CurRowChanged, and the form's FormWillBeLoad, Load and FormLoaded events;
        /// openRequestButton starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewVacations));
            agentSearch = new XtrSearchData();
            departmentSearch = new XtrSearchData();
            filterTabPanel = new XtrTabPanel();
            filterPanelList = new XtrAnderControlList();
            searchPanel = new XtrAnderControl();
            toDate = new XtrDataDate();
            fromDate = new XtrDataDate();
            sectionSearch = new XtrSearchData();
            categorySearch = new XtrSearchData();
            categoryLabel = new ObdavoLabel();
            sectionLabel = new ObdavoLabel();
            departmentLabel = new ObdavoLabel();
            agentLabel = new ObdavoLabel();
            optionsPanel = new XtrAnderControl();
            choicesList = new StyledCheckBoxes();
            bottomPanel = new XtrPanel();
            fillPanel = new XtrPanel();
            closeButton = new XtrButton();
            xtrToolStrip1 = new XtrToolStrip();
            typeCheckBox1 = new XtrToolStripCheckBox();
            typeCheckBox2 = new XtrToolStripCheckBox();
            refreshButton = new XtrToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            newRequestButton = new XtrToolStripButton();
            cutoffButton = new XtrToolStripButton();
            openRequestButton = new XtrToolStripButton();
            dgData = new XtrEnterDataGrid();
            defaultCellStyle = new iGCellStyle(true);
            defaultColHdrStyle = new iGColHdrStyle(true);
            rowTextColCellStyle = new iGCellStyle(true);
            statusBar = new ObdavoStatusBar();
            statusBarNotificationsArea = new Elegant.Ui.StatusBarNotificationsArea();
            statusBarControlsArea = new Elegant.Ui.StatusBarControlsArea();
            statusBarPane = new Elegant.Ui.StatusBarPane();
            totalLabel = new Elegant.Ui.Label();
            splitContainer = new ObdavoSplitContainer();
            table2 = new XtrEnterDataGrid();
            ((ISupportInitialize)Errp).BeginInit();
            filterTabPanel.SuspendLayout();
            filterPanelList.SuspendLayout();
            searchPanel.SuspendLayout();
            optionsPanel.SuspendLayout();
            xtrToolStrip1.SuspendLayout();
            ((ISupportInitialize)dgData).BeginInit();
            statusBar.SuspendLayout();
            statusBarControlsArea.SuspendLayout();
            statusBarPane.SuspendLayout();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((ISupportInitialize)table2).BeginInit();
            SuspendLayout();
            // 
            // agentSearch
            // 
            agentSearch.ClearOnNew = true;
            agentSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            agentSearch.DefaultValue = "";
            agentSearch.Id = StringTable.StringTable.GetString2(1541644);
            agentSearch.IsNeeded = false;
            agentSearch.IsUnique = false;
            agentSearch.KeyTip = "";
            agentSearch.Location = new Point(10, 59);
            agentSearch.MaxLength = 256;
            agentSearch.Name = StringTable.StringTable.GetString2(144708);
            agentSearch.RelatedLabel = null;
            agentSearch.SaveInField = "";
            agentSearch.SearchAutoType = ICardType.AllAgents;
            agentSearch.SearchCondition = StringTable.StringTable.GetString2(112356);
            agentSearch.Size = new Size(233, 21);
            agentSearch.TabIndex = 1;
            agentSearch.Text = StringTable.StringTable.GetString2(8186);
            agentSearch.TextEditorWidth = 227;
            agentSearch.Value = "";
            agentSearch.ValueEquation = "";
            agentSearch.Word = "";
            // 
            // departmentSearch
            // 
            departmentSearch.ClearOnNew = true;
            departmentSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            departmentSearch.DefaultValue = "";
            departmentSearch.Id = StringTable.StringTable.GetString2(1541720);
            departmentSearch.IsNeeded = false;
            departmentSearch.IsUnique = false;
            departmentSearch.KeyTip = "";
            departmentSearch.Location = new Point(10, 110);
            departmentSearch.MaxLength = 256;
            departmentSearch.Name = StringTable.StringTable.GetString2(156000);
            departmentSearch.RelatedLabel = null;
            departmentSearch.SaveInField = "";
            departmentSearch.SearchAutoType = ICardType.HRSectionsGuide;
            departmentSearch.SearchCondition = "";
            departmentSearch.Size = new Size(233, 21);
            departmentSearch.TabIndex = 1;
            departmentSearch.Text = StringTable.StringTable.GetString2(8186);
            departmentSearch.TextEditorWidth = 227;
            departmentSearch.Value = "";
            departmentSearch.ValueEquation = "";
            departmentSearch.Word = "";
            // 
            // filterTabPanel
            // 
            filterTabPanel.AllowMinimize = true;
            filterTabPanel.AssociatedSplitter = null;
            filterTabPanel.AutoSetDock = false;
            filterTabPanel.BackColor = Color.Transparent;
            filterTabPanel.CaptionFont = new Font(StringTable.StringTable.GetString2(1246), 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            filterTabPanel.CaptionHeight = 27;
            filterTabPanel.ChangeOnIconClick = false;
            filterTabPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            filterTabPanel.Controls.Add(filterPanelList);
            filterTabPanel.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            filterTabPanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            filterTabPanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            filterTabPanel.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            filterTabPanel.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            filterTabPanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            filterTabPanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            filterTabPanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            filterTabPanel.CustomColors.CaptionText = SystemColors.ControlText;
            filterTabPanel.CustomColors.CollapsedCaptionText = SystemColors.ControlText;
            filterTabPanel.CustomColors.ContentGradientBegin = SystemColors.ButtonFace;
            filterTabPanel.CustomColors.ContentGradientEnd = Color.FromArgb(252, 252, 252);
            filterTabPanel.CustomColors.InnerBorderColor = SystemColors.Window;
            filterTabPanel.Dock = DockStyle.Left;
            filterTabPanel.ForeColor = SystemColors.ControlText;
            filterTabPanel.Image = null;
            filterTabPanel.IsExpand = true;
            filterTabPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            filterTabPanel.Location = new Point(0, 46);
            filterTabPanel.MinimumSize = new Size(27, 27);
            filterTabPanel.Name = StringTable.StringTable.GetString2(53020);
            filterTabPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            filterTabPanel.ShowExpandIcon = true;
            filterTabPanel.ShowXPanderPanelProfessionalStyle = true;
            filterTabPanel.Size = new Size(286, 432);
            filterTabPanel.TabIndex = 36;
            filterTabPanel.Text = StringTable.StringTable.GetString2(1102);
            filterTabPanel.ToolTipTextCloseIcon = null;
            filterTabPanel.ToolTipTextExpandIconPanelCollapsed = null;
            filterTabPanel.ToolTipTextExpandIconPanelExpanded = null;
            filterTabPanel.Word = StringTable.StringTable.GetString2(1102);
            // 
            // filterPanelList
            // 
            filterPanelList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            filterPanelList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            filterPanelList.Controls.Add(searchPanel);
            filterPanelList.Controls.Add(optionsPanel);
            filterPanelList.Dock = DockStyle.Fill;
            filterPanelList.GradientBackground = Color.Empty;
            filterPanelList.Location = new Point(0, 28);
            filterPanelList.Name = StringTable.StringTable.GetString2(53038);
            filterPanelList.PanelColors = null;
            filterPanelList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            filterPanelList.ShowExpandIcon = true;
            filterPanelList.Size = new Size(286, 403);
            filterPanelList.TabIndex = 0;
            filterPanelList.Text = StringTable.StringTable.GetString2(53052);
            // 
            // searchPanel
            // 
            searchPanel.AllowMinimize = true;
            searchPanel.CaptionFont = new Font(StringTable.StringTable.GetString2(1246), 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            searchPanel.CaptionHeight = 26;
            searchPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            searchPanel.Controls.Add(toDate);
            searchPanel.Controls.Add(fromDate);
            searchPanel.Controls.Add(sectionSearch);
            searchPanel.Controls.Add(categorySearch);
            searchPanel.Controls.Add(categoryLabel);
            searchPanel.Controls.Add(sectionLabel);
            searchPanel.Controls.Add(departmentLabel);
            searchPanel.Controls.Add(agentLabel);
            searchPanel.Controls.Add(agentSearch);
            searchPanel.Controls.Add(departmentSearch);
            searchPanel.CustomColors.BackColor = SystemColors.Control;
            searchPanel.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            searchPanel.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            searchPanel.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            searchPanel.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            searchPanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            searchPanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            searchPanel.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            searchPanel.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            searchPanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            searchPanel.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            searchPanel.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            searchPanel.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            searchPanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            searchPanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            searchPanel.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            searchPanel.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            searchPanel.CustomColors.CaptionText = SystemColors.ControlText;
            searchPanel.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            searchPanel.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            searchPanel.CustomColors.InnerBorderColor = SystemColors.Window;
            searchPanel.Expand = true;
            searchPanel.Font = new Font(StringTable.StringTable.GetString2(1246), 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            searchPanel.ForeColor = SystemColors.ControlText;
            searchPanel.Image = null;
            searchPanel.IsExpand = true;
            searchPanel.Name = StringTable.StringTable.GetString2(53130);
            searchPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            searchPanel.Size = new Size(286, 377);
            searchPanel.TabIndex = 0;
            searchPanel.Text = StringTable.StringTable.GetString2(66344);
            searchPanel.ToolTipTextCloseIcon = null;
            searchPanel.ToolTipTextExpandIconPanelCollapsed = null;
            searchPanel.ToolTipTextExpandIconPanelExpanded = null;
            searchPanel.Word = StringTable.StringTable.GetString2(66344);
            // 
            // toDate
            // 
            toDate.AllowNullValues = true;
            toDate.DateFormat = DateFormats.MinusShort;
            toDate.DateType = IDateType.Miladi;
            toDate.DateValue = 44318D;
            toDate.DefaultValue = new DateTime(0L);
            toDate.Id = StringTable.StringTable.GetString2(1541796);
            toDate.KeyTip = StringTable.StringTable.GetString2(32290);
            toDate.LabelText = StringTable.StringTable.GetString2(118146);
            toDate.Location = new Point(10, 306);
            toDate.MinimumSize = new Size(50, 21);
            toDate.Name = StringTable.StringTable.GetString2(314670);
            toDate.OnlyDate = false;
            toDate.SaveInField = "";
            toDate.Size = new Size(233, 21);
            toDate.TabIndex = 49;
            toDate.Text = StringTable.StringTable.GetString2(1541872);
            toDate.TextEditorWidth = 128;
            toDate.Value = new DateTime(2021, 5, 4, 0, 0, 0, 0);
            toDate.ValueEquation = "";
            toDate.Word = StringTable.StringTable.GetString2(118146);
            // 
            // fromDate
            // 
            fromDate.AllowNullValues = true;
            fromDate.DateFormat = DateFormats.MinusShort;
            fromDate.DateType = IDateType.Miladi;
            fromDate.DateValue = 44318D;
            fromDate.DefaultValue = new DateTime(0L);
            fromDate.Id = StringTable.StringTable.GetString2(1541894);
            fromDate.KeyTip = StringTable.StringTable.GetString2(32290);
            fromDate.LabelText = StringTable.StringTable.GetString2(117932);
            fromDate.Location = new Point(10, 272);
            fromDate.MinimumSize = new Size(50, 21);
            fromDate.Name = StringTable.StringTable.GetString2(314562);
            fromDate.OnlyDate = false;
            fromDate.SaveInField = "";
            fromDate.Size = new Size(233, 21);
            fromDate.TabIndex = 48;
            fromDate.Text = StringTable.StringTable.GetString2(1541872);
            fromDate.TextEditorWidth = 128;
            fromDate.Value = new DateTime(2021, 5, 4, 0, 0, 0, 0);
            fromDate.ValueEquation = "";
            fromDate.Word = StringTable.StringTable.GetString2(117932);
            // 
            // sectionSearch
            // 
            sectionSearch.ClearOnNew = true;
            sectionSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            sectionSearch.DefaultValue = "";
            sectionSearch.Id = StringTable.StringTable.GetString2(1541970);
            sectionSearch.IsNeeded = false;
            sectionSearch.IsUnique = false;
            sectionSearch.KeyTip = "";
            sectionSearch.Location = new Point(10, 225);
            sectionSearch.MaxLength = 256;
            sectionSearch.Name = StringTable.StringTable.GetString2(435490);
            sectionSearch.RelatedLabel = null;
            sectionSearch.SaveInField = StringTable.StringTable.GetString2(30010);
            sectionSearch.SearchAutoType = ICardType.Category;
            sectionSearch.SearchCondition = "";
            sectionSearch.Size = new Size(233, 21);
            sectionSearch.TabIndex = 47;
            sectionSearch.Text = StringTable.StringTable.GetString2(8186);
            sectionSearch.TextEditorWidth = 227;
            sectionSearch.Value = "";
            sectionSearch.ValueEquation = "";
            sectionSearch.Word = "";
            // 
            // categorySearch
            // 
            categorySearch.ClearOnNew = true;
            categorySearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            categorySearch.DefaultValue = "";
            categorySearch.Id = StringTable.StringTable.GetString2(1542046);
            categorySearch.IsNeeded = false;
            categorySearch.IsUnique = false;
            categorySearch.KeyTip = "";
            categorySearch.Location = new Point(10, 173);
            categorySearch.MaxLength = 256;
            categorySearch.Name = StringTable.StringTable.GetString2(435386);
            categorySearch.RelatedLabel = null;
            categorySearch.SaveInField = StringTable.StringTable.GetString2(11760);
            categorySearch.SearchAutoType = ICardType.Category;
            categorySearch.SearchCondition = "";
            categorySearch.Size = new Size(233, 21);
            categorySearch.TabIndex = 46;
            categorySearch.Text = StringTable.StringTable.GetString2(8186);
            categorySearch.TextEditorWidth = 227;
            categorySearch.Value = "";
            categorySearch.ValueEquation = "";
            categorySearch.Word = "";
            // 
            // categoryLabel
            // 
            categoryLabel.Id = StringTable.StringTable.GetString2(1542122);
            categoryLabel.Location = new Point(8, 151);
            categoryLabel.Name = StringTable.StringTable.GetString2(55036);
            categoryLabel.Size = new Size(98, 13);
            categoryLabel.TabIndex = 37;
            categoryLabel.Text = "Creator";
            categoryLabel.Word = "Creator";
            // 
            // sectionLabel
            // 
            sectionLabel.Id = StringTable.StringTable.GetString2(1542198);
            sectionLabel.Location = new Point(8, 203);
            sectionLabel.Name = StringTable.StringTable.GetString2(54748);
            sectionLabel.Size = new Size(98, 13);
            sectionLabel.TabIndex = 37;
            sectionLabel.Text = StringTable.StringTable.GetString2(741718);
            sectionLabel.Word = StringTable.StringTable.GetString2(741718);
            // 
            // departmentLabel
            // 
            departmentLabel.Id = StringTable.StringTable.GetString2(1542274);
            departmentLabel.Location = new Point(10, 92);
            departmentLabel.Name = StringTable.StringTable.GetString2(44392);
            departmentLabel.Size = new Size(48, 13);
            departmentLabel.TabIndex = 37;
            departmentLabel.Text = "Note";
            departmentLabel.Word = "Note";
            // 
            // agentLabel
            // 
            agentLabel.Id = StringTable.StringTable.GetString2(1542350);
            agentLabel.Location = new Point(10, 39);
            agentLabel.Name = StringTable.StringTable.GetString2(3590);
            agentLabel.Size = new Size(48, 13);
            agentLabel.TabIndex = 37;
            agentLabel.Text = "Section";
            agentLabel.Word = "Section";
            // 
            // optionsPanel
            // 
            optionsPanel.AllowMinimize = true;
            optionsPanel.CaptionFont = new Font(StringTable.StringTable.GetString2(1246), 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            optionsPanel.CaptionHeight = 26;
            optionsPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            optionsPanel.Controls.Add(choicesList);
            optionsPanel.CustomColors.BackColor = SystemColors.Control;
            optionsPanel.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            optionsPanel.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            optionsPanel.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            optionsPanel.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            optionsPanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            optionsPanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            optionsPanel.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            optionsPanel.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            optionsPanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            optionsPanel.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            optionsPanel.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            optionsPanel.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            optionsPanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            optionsPanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            optionsPanel.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            optionsPanel.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            optionsPanel.CustomColors.CaptionText = SystemColors.ControlText;
            optionsPanel.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            optionsPanel.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            optionsPanel.CustomColors.InnerBorderColor = SystemColors.Window;
            optionsPanel.Font = new Font(StringTable.StringTable.GetString2(1246), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            optionsPanel.ForeColor = SystemColors.ControlText;
            optionsPanel.Image = null;
            optionsPanel.IsExpand = false;
            optionsPanel.Name = StringTable.StringTable.GetString2(58256);
            optionsPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            optionsPanel.Size = new Size(286, 26);
            optionsPanel.TabIndex = 2;
            optionsPanel.Text = StringTable.StringTable.GetString2(70482);
            optionsPanel.ToolTipTextCloseIcon = null;
            optionsPanel.ToolTipTextExpandIconPanelCollapsed = null;
            optionsPanel.ToolTipTextExpandIconPanelExpanded = null;
            optionsPanel.Word = StringTable.StringTable.GetString2(70482);
            // 
            // choicesList
            // 
            choicesList.CheckBoxes = true;
            choicesList.DefaultValue = new string[0];
            choicesList.Dock = DockStyle.Fill;
            choicesList.HeaderStyle = ColumnHeaderStyle.None;
            choicesList.LineAfter = -1;
            choicesList.LineBefore = -1;
            choicesList.Location = new Point(1, 26);
            choicesList.Name = StringTable.StringTable.GetString2(58420);
            choicesList.OwnerDraw = true;
            choicesList.SaveInField = "";
            choicesList.Size = new Size(284, 258);
            choicesList.TabIndex = 36;
            choicesList.UseCompatibleStateImageBehavior = false;
            choicesList.Value = "";
            choicesList.ValueType = IValueType.ItemsValues;
            choicesList.View = View.Details;
            // 
            // bottomPanel
            // 
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(286, 323);
            bottomPanel.Name = StringTable.StringTable.GetString2(1069564);
            bottomPanel.Size = new Size(499, 42);
            bottomPanel.TabIndex = 37;
            // 
            // fillPanel
            // 
            fillPanel.Dock = DockStyle.Fill;
            fillPanel.Location = new Point(286, 0);
            fillPanel.Name = StringTable.StringTable.GetString2(1542426);
            fillPanel.Size = new Size(499, 323);
            fillPanel.TabIndex = 38;
            // 
            // closeButton
            // 
            closeButton.Id = StringTable.StringTable.GetString2(1542448);
            closeButton.Location = new Point(594, 333);
            closeButton.MyCommand = FormCommand.CloseForm;
            closeButton.Name = StringTable.StringTable.GetString2(186060);
            closeButton.Size = new Size(182, 23);
            closeButton.TabIndex = 39;
            closeButton.Text = StringTable.StringTable.GetString2(1214);
            closeButton.Word = StringTable.StringTable.GetString2(1214);
            // 
            // xtrToolStrip1
            // 
            xtrToolStrip1.AutoPrepareSystemMode = false;
            xtrToolStrip1.AutoSize = false;
            xtrToolStrip1.Font = new Font(StringTable.StringTable.GetString2(0), 9F);
            xtrToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            xtrToolStrip1.ImageScalingSize = new Size(28, 28);
            xtrToolStrip1.Items.AddRange(new ToolStripItem[] { typeCheckBox1, typeCheckBox2, refreshButton, toolStripSeparator1, newRequestButton, cutoffButton, openRequestButton });
            xtrToolStrip1.Location = new Point(0, 0);
            xtrToolStrip1.Name = StringTable.StringTable.GetString2(20204);
            xtrToolStrip1.Size = new Size(865, 46);
            xtrToolStrip1.TabIndex = 40;
            xtrToolStrip1.Text = StringTable.StringTable.GetString2(20204);
            // 
            // typeCheckBox1
            // 
            typeCheckBox1.BackColor = Color.Transparent;
            typeCheckBox1.Checked = true;
            typeCheckBox1.Name = StringTable.StringTable.GetString2(1542524);
            typeCheckBox1.Size = new Size(108, 43);
            typeCheckBox1.Text = StringTable.StringTable.GetString2(739314);
            typeCheckBox1.Word = StringTable.StringTable.GetString2(739314);
            // 
            // typeCheckBox2
            // 
            typeCheckBox2.BackColor = Color.Transparent;
            typeCheckBox2.Checked = true;
            typeCheckBox2.Name = StringTable.StringTable.GetString2(1542570);
            typeCheckBox2.Size = new Size(115, 43);
            typeCheckBox2.Text = StringTable.StringTable.GetString2(739424);
            typeCheckBox2.Word = StringTable.StringTable.GetString2(739424);
            // 
            // refreshButton
            // 
            refreshButton.AutoToolTip = false;
            refreshButton.BackgroundImageLayout = ImageLayout.Stretch;
            refreshButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            refreshButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString2(145014));
            refreshButton.ImageScaling = ToolStripItemImageScaling.None;
            refreshButton.ImageTransparentColor = Color.Magenta;
            refreshButton.MyCommand = FormCommand.None;
            refreshButton.Name = StringTable.StringTable.GetString2(145050);
            refreshButton.Size = new Size(43, 41);
            refreshButton.Text = StringTable.StringTable.GetString2(21348);
            refreshButton.Word = StringTable.StringTable.GetString2(21348);
            refreshButton.Click += refreshButton_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = StringTable.StringTable.GetString2(1124);
            toolStripSeparator1.Size = new Size(6, 46);
            // 
            // newRequestButton
            // 
            newRequestButton.Image = Dalratra.Properties.Resources.Pic017;
            newRequestButton.ImageTransparentColor = Color.Magenta;
            newRequestButton.MyCommand = FormCommand.None;
            newRequestButton.Name = StringTable.StringTable.GetString2(1542616);
            newRequestButton.Size = new Size(63, 43);
            newRequestButton.Text = StringTable.StringTable.GetString2(126194);
            newRequestButton.Word = StringTable.StringTable.GetString2(126194);
            newRequestButton.Click += newRequestButton_Click;
            // 
            // cutoffButton
            // 
            cutoffButton.Image = Dalratra.Properties.Resources.Pic076;
            cutoffButton.ImageTransparentColor = Color.Magenta;
            cutoffButton.MyCommand = FormCommand.None;
            cutoffButton.Name = StringTable.StringTable.GetString2(1542652);
            cutoffButton.Size = new Size(124, 43);
            cutoffButton.Text = StringTable.StringTable.GetString2(861794);
            cutoffButton.Word = StringTable.StringTable.GetString2(861794);
            cutoffButton.Click += cutoffButton_Click;
            // 
            // openRequestButton
            // 
            openRequestButton.Enabled = false;
            openRequestButton.Image = Dalratra.Properties.Resources.Preview;
            openRequestButton.ImageTransparentColor = Color.Magenta;
            openRequestButton.MyCommand = FormCommand.None;
            openRequestButton.Name = StringTable.StringTable.GetString2(1542674);
            openRequestButton.Size = new Size(64, 43);
            openRequestButton.Text = StringTable.StringTable.GetString2(113786);
            openRequestButton.Word = StringTable.StringTable.GetString2(113786);
            openRequestButton.Click += openRequestButton_Click;
            // 
            // dgData
            // 
            dgData.AfectRowSaveEvent = false;
            dgData.AllowAddRows = false;
            dgData.AllowDeleteRows = false;
            dgData.AllowUserToSortData = true;
            dgData.AutoLoadData = true;
            dgData.AutoSaveData = true;
            dgData.BackColor = Color.White;
            dgData.BorderStyle = iGBorderStyle.Flat;
            dgData.ClearOnNew = true;
            dgData.CurrencyField = "";
            dgData.CustomShowSource = "";
            dgData.DefaultCol.CellStyle = defaultCellStyle;
            dgData.DefaultCol.ColHdrStyle = defaultColHdrStyle;
            dgData.Dock = DockStyle.Fill;
            dgData.ForeColor = SystemColors.WindowText;
            dgData.GroupBox.Visible = true;
            dgData.Header.Height = 19;
            dgData.IsNeeded = true;
            dgData.Location = new Point(0, 0);
            dgData.MainField = "";
            dgData.MinRowsCount = 0;
            dgData.Name = StringTable.StringTable.GetString2(3506);
            dgData.NeedToSetChange = true;
            dgData.OpenOnDoubleClick = false;
            dgData.PreviewOnDoubleClick = false;
            dgData.ReadOnly = true;
            dgData.RecordGuideField = StringTable.StringTable.GetString2(6330);
            dgData.RowTextCol.CellStyle = rowTextColCellStyle;
            dgData.SaveinTable = "";
            dgData.SelectionMode = iGSelectionMode.MultiExtended;
            dgData.ShowControlsInAllCells = false;
            dgData.ShowNumbers = true;
            dgData.Size = new Size(579, 295);
            dgData.TabIndex = 41;
            dgData.TreeCol = null;
            dgData.TreeLines.Color = SystemColors.WindowText;
            dgData.UseProgramStyle = true;
            dgData.WindowKey = "";
            dgData.Word = "";
            dgData.CurRowChanged += dgData_CurRowChanged;
            // 
            // statusBar
            // 
            ((Control)statusBar).Controls.Add(statusBarNotificationsArea);
            ((Control)statusBar).Controls.Add(statusBarControlsArea);
            statusBar.ControlsArea = statusBarControlsArea;
            statusBar.Dock = DockStyle.Bottom;
            statusBar.Id = StringTable.StringTable.GetString2(1542706);
            statusBar.LaunchButtonVisible = false;
            statusBar.Location = new Point(286, 456);
            statusBar.Name = StringTable.StringTable.GetString2(116946);
            statusBar.NotificationsArea = statusBarNotificationsArea;
            statusBar.Size = new Size(579, 22);
            statusBar.TabIndex = 42;
            statusBar.Text = StringTable.StringTable.GetString2(116946);
            // 
            // statusBarNotificationsArea
            // 
            statusBarNotificationsArea.AutoSize = true;
            statusBarNotificationsArea.Dock = DockStyle.Fill;
            statusBarNotificationsArea.Id = StringTable.StringTable.GetString2(1542782);
            statusBarNotificationsArea.Location = new Point(0, 0);
            statusBarNotificationsArea.MaximumSize = new Size(0, 22);
            statusBarNotificationsArea.MinimumSize = new Size(0, 22);
            statusBarNotificationsArea.Name = StringTable.StringTable.GetString2(117052);
            statusBarNotificationsArea.Size = new Size(224, 22);
            statusBarNotificationsArea.TabIndex = 1;
            // 
            // statusBarControlsArea
            // 
            statusBarControlsArea.AutoSize = true;
            ((Control)statusBarControlsArea).Controls.Add(statusBarPane);
            statusBarControlsArea.Dock = DockStyle.Right;
            statusBarControlsArea.Id = StringTable.StringTable.GetString2(1542858);
            statusBarControlsArea.Location = new Point(224, 0);
            statusBarControlsArea.MaximumSize = new Size(0, 22);
            statusBarControlsArea.MinimumSize = new Size(0, 22);
            statusBarControlsArea.Name = StringTable.StringTable.GetString2(117408);
            statusBarControlsArea.Size = new Size(355, 22);
            statusBarControlsArea.TabIndex = 0;
            // 
            // statusBarPane
            // 
            statusBarPane.AutoSize = true;
            ((Control)statusBarPane).Controls.Add(totalLabel);
            statusBarPane.Dock = DockStyle.Fill;
            statusBarPane.Id = StringTable.StringTable.GetString2(1542934);
            statusBarPane.Location = new Point(0, 0);
            statusBarPane.MaximumSize = new Size(0, 22);
            statusBarPane.MinimumSize = new Size(0, 22);
            statusBarPane.Name = StringTable.StringTable.GetString2(117532);
            statusBarPane.Size = new Size(319, 22);
            statusBarPane.TabIndex = 1;
            // 
            // totalLabel
            // 
            totalLabel.AutoSize = false;
            totalLabel.Id = StringTable.StringTable.GetString2(1543010);
            totalLabel.Location = new Point(5, 2);
            totalLabel.Name = StringTable.StringTable.GetString2(117640);
            totalLabel.Size = new Size(289, 19);
            totalLabel.TabIndex = 7;
            // 
            // splitContainer
            // 
            splitContainer.BackColor = Color.Transparent;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new Point(286, 46);
            splitContainer.Name = StringTable.StringTable.GetString2(5028);
            splitContainer.Orientation = Orientation.Horizontal;
            splitContainer.Panel1.Controls.Add(dgData);
            splitContainer.Panel1Word = "";
            splitContainer.Panel2.Controls.Add(table2);
            splitContainer.Panel2Word = "";
            splitContainer.Size = new Size(579, 410);
            splitContainer.SplitterDistance = 295;
            splitContainer.TabIndex = 43;
            // 
            // table2
            // 
            table2.AfectRowSaveEvent = false;
            table2.AllowAddRows = false;
            table2.AllowDeleteRows = false;
            table2.AllowUserToSortData = true;
            table2.AutoLoadData = true;
            table2.AutoSaveData = true;
            table2.BackColor = Color.White;
            table2.BorderStyle = iGBorderStyle.Flat;
            table2.ClearOnNew = true;
            table2.CurrencyField = "";
            table2.CustomShowSource = "";
            table2.DefaultCol.CellStyle = defaultCellStyle;
            table2.DefaultCol.ColHdrStyle = defaultColHdrStyle;
            table2.Dock = DockStyle.Fill;
            table2.ForeColor = SystemColors.WindowText;
            table2.Header.Height = 19;
            table2.IsNeeded = true;
            table2.Location = new Point(0, 0);
            table2.MainField = "";
            table2.MinRowsCount = 0;
            table2.Name = StringTable.StringTable.GetString2(1543086);
            table2.NeedToSetChange = true;
            table2.OpenOnDoubleClick = false;
            table2.PreviewOnDoubleClick = false;
            table2.ReadOnly = true;
            table2.RecordGuideField = StringTable.StringTable.GetString2(6330);
            table2.RowTextCol.CellStyle = rowTextColCellStyle;
            table2.SaveinTable = "";
            table2.SelectionMode = iGSelectionMode.MultiExtended;
            table2.ShowControlsInAllCells = false;
            table2.ShowNumbers = true;
            table2.Size = new Size(579, 111);
            table2.TabIndex = 42;
            table2.TreeCol = null;
            table2.TreeLines.Color = SystemColors.WindowText;
            table2.UseProgramStyle = true;
            table2.WindowKey = "";
            table2.Word = "";
            // 
            // ViewVacations
            // 
            ClientSize = new Size(865, 478);
            Controls.Add(splitContainer);
            Controls.Add(statusBar);
            Controls.Add(filterTabPanel);
            Controls.Add(xtrToolStrip1);
            Font = new Font(StringTable.StringTable.GetString2(3868), 8.5F);
            Name = StringTable.StringTable.GetString2(1543096);
            Text = StringTable.StringTable.GetString2(604158);
            Word = StringTable.StringTable.GetString2(604158);
            FormWillBeLoad += XtceFrm_FormWillBeLoad;
            Load += ViewVacations_Load;
            FormLoaded += ViewVacations_FormLoaded;
            ((ISupportInitialize)Errp).EndInit();
            filterTabPanel.ResumeLayout(false);
            filterPanelList.ResumeLayout(false);
            searchPanel.ResumeLayout(false);
            searchPanel.PerformLayout();
            optionsPanel.ResumeLayout(false);
            xtrToolStrip1.ResumeLayout(false);
            xtrToolStrip1.PerformLayout();
            ((ISupportInitialize)dgData).EndInit();
            statusBar.ResumeLayout(false);
            statusBar.PerformLayout();
            statusBarControlsArea.ResumeLayout(false);
            statusBarControlsArea.PerformLayout();
            statusBarPane.ResumeLayout(false);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            ((ISupportInitialize)table2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Constructors

        public ViewVacations()
        {
            components = null;
            InitializeComponent();
            // The designer leaves optionsPanel collapsed; it is expanded here once the designer
            // setup has run.
            optionsPanel.IsExpand = true;
            CustomizeStyleSaved += ViewVacations_CustomizeStyleSaved;
            CustomizeStyleLoaded += ViewVacations_CustomizeStyleLoaded;
        }

        /// <summary>
        /// Restores the customized control values for this form through DataEntryMethods.
        /// </summary>
        private void ViewVacations_CustomizeStyleLoaded(object sender, EventArgs e)
        {
            Controls.Forms.XtrForm form = this;
            DataEntryMethods.LoadDataControlCostomize(form);
        }

        /// <summary>
        /// Saves the current control values under the form's Word so they can be restored later.
        /// </summary>
        private void ViewVacations_CustomizeStyleSaved(object sender, EventArgs e)
        {
            Controls.Forms.XtrForm form = this;
            DataEntryMethods.SaveDataControlsValues(form, Word);
        }

        #endregion

        #region Form Events

        private void XtceFrm_FormWillBeLoad(object sender, EventArgs e)
        {
            InitGrid();
        }

        /// <summary>
        /// Defines the columns that ShowGridData later fills by key, so the keys here must match
        /// the names of the query result columns.
        /// </summary>
        private void InitGrid()
        {
            dgData.AllowAddRows = dgData.AllowDeleteRows = false;
            dgData.ReadOnly = true;
            dgData.AddTextColumn("Agent", "Agent", 150, true);
            dgData.AddTextColumn("Category", StringTable.StringTable.GetString2(6924), 150, false);
            dgData.AddTextColumn("Note");
            dgData.AddTextColumn("Section");
            dgData.AddTextColumn("Responsible", StringTable.StringTable.GetString2(6924), 150, false);
            dgData.AddTextColumn("Creator", "Creator", 150, false);
            dgData.AddTextColumn("Date", StringTable.StringTable.GetString2(741718), 150, false);
            dgData.AddTextColumn("Time", "Creator", 100, false);

            dgData.AddDateColumn("FromDate", StringTable.StringTable.GetString2(117932), 150, false, DatabaseProperties.DateFormat);
            dgData.AddDateColumn("ToDate", StringTable.StringTable.GetString2(118146), 150, false, DatabaseProperties.DateFormat);

            XtrGridTools.AddTime(dgData, "AmStart", StringTable.StringTable.GetString2(1535632), 150, false, StringTable.StringTable.GetString2(138654));
            XtrGridTools.AddTime(dgData, "PmEnd", StringTable.StringTable.GetString2(1535538), 150, false, StringTable.StringTable.GetString2(138654));
            // Set only after all columns are added, so the row-save behaviour is off while the
            // columns are being set up.
            dgData.AfectRowSaveEvent = true;

            // The summary grid shares several column keys with dgData and adds Counts and
            // Vacation.
            table2.AddTextColumn("Category", StringTable.StringTable.GetString2(6924), 150, false);
            table2.AddTextColumn("Note");
            table2.AddTextColumn("Section");
            table2.AddNumber("Counts", StringTable.StringTable.GetString2(12018), false, "", "", "#,###");
            table2.AddTextColumn("Vacation", StringTable.StringTable.GetString2(829376), 140, false);
            table2.AddTextColumn("Responsible", StringTable.StringTable.GetString2(6924), 150, false);
            table2.AddTextColumn("Creator", "Creator", 150, false);
            table2.AddTextColumn("Date", StringTable.StringTable.GetString2(741718), 150, false);
        }

        /// <summary>
        /// The choices exist only from here on; any refresh before this point finds no items, and
        /// every choice lookup then returns false.
        /// </summary>
        private void ViewVacations_FormLoaded(object sender, EventArgs e)
        {
            searchPanel.IsExpand = true;
            choicesList.AddChoice("Only Viewed", true,
                ProgramLanguage.Term("Creator") + StringTable.StringTable.GetString2(129678) + ProgramLanguage.Term("Register Type") + ")");

            choicesList.AddChoice("Only Not Viewed", true,
                ProgramLanguage.Term("Creator") + StringTable.StringTable.GetString2(129678) + ProgramLanguage.Term(StringTable.StringTable.GetString2(6034)) + ")");

            choicesList.AddChoice("Only In deficit", true,
                ProgramLanguage.Term("Creator") + StringTable.StringTable.GetString2(129678) + ProgramLanguage.Term(StringTable.StringTable.GetString2(179610)) + ")");

            choicesList.AddChoice("Only In Surplus", true,
                ProgramLanguage.Term("Creator") + StringTable.StringTable.GetString2(129678) + ProgramLanguage.Term(StringTable.StringTable.GetString2(179626)) + ")");


            // Each pair of choices, such as All Date and No date, is read as a pair by WhereClous;
            // its filter applies only when the two values differ.
            choicesList.AddChoice("All Date", true, ProgramLanguage.Term("Only Not Viewed"));
            choicesList.AddChoice("No date", false, ProgramLanguage.Term("Only Viewed"));
            choicesList.AddChoice("All Reasons", true, ProgramLanguage.Term("Only In deficit"));
            choicesList.AddChoice("No reason", false, ProgramLanguage.Term("Only In Surplus"));

            // An option GUID, if set, limits the category lookup to the record with that Id; if
            // there is none, the search stays unrestricted.
            var guid = DatabaseProperties.GetGuidOption("VacationCategory");
            if (!Functions.NoText(guid))
                categorySearch.SearchCondition = "Id = '" + guid + StringTable.StringTable.GetString2(1378);
            guid = DatabaseProperties.GetGuidOption("VacationSection");
            if (!Functions.NoText(guid))
                sectionSearch.SearchCondition = "Id = '" + guid + StringTable.StringTable.GetString2(1378);

            // Links dgData to totalLabel so the status bar can show grid totals.
            var s = new GridTotalSamry(dgData, totalLabel);
        }

        private void newRequestButton_Click(object sender, EventArgs e)
        {
            DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(604410));
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Joins fixed query fragments, translated terms and the WhereClous result; vacation true
        /// adds one more trailing fragment, which the summary query leaves out.
        /// </summary>
        private string Sql(bool vacation)
        {
            var s = StringTable.StringTable.GetString2(1543626) + ProgramLanguage.Term(StringTable.StringTable.GetString2(739424))
                + StringTable.StringTable.GetString2(801304) + ProgramLanguage.Term(StringTable.StringTable.GetString2(739314))
                + StringTable.StringTable.GetString2(1544062) + ProgramLanguage.Term("Register Type")
                + StringTable.StringTable.GetString2(1545642) + ProgramLanguage.Term(StringTable.StringTable.GetString2(6034))
                + StringTable.StringTable.GetString2(1545662) + ProgramLanguage.Term(StringTable.StringTable.GetString2(179610))
                + StringTable.StringTable.GetString2(1545682) + ProgramLanguage.Term(StringTable.StringTable.GetString2(179626))
                + StringTable.StringTable.GetString2(1545702) + WhereClous()
                + StringTable.StringTable.GetString2(286848) + (vacation ? StringTable.StringTable.GetString2(1545858) : "");
            return s;
        }

        /// <summary>
        /// Both grids are reloaded on every refresh, and the button states are set last because
        /// reloading can change dgData's current row.
        /// </summary>
        private void RefreshData()
        {
            XtrGridTools.ShowGridData(dgData, Functions.GetTable(Sql(true), DataAccessingType.ReadOnly));
            XtrGridTools.ShowGridData(table2, Functions.GetTable(SummarySql(), DataAccessingType.ReadOnly));
            UpdateItemsStatus();
        }

        /// <summary>
        /// Places the main query without its trailing fragment inside two outer fragments, so the
        /// summary uses exactly the same filters as the list.
        /// </summary>
        private string SummarySql()
        {
            var s = StringTable.StringTable.GetString2(1545894) + Sql(false) + StringTable.StringTable.GetString2(1546812);
            return s;
        }

        /// <summary>
        /// Finds a choice by item Name, ignoring case, and returns its Checked state; an unknown
        /// name or an empty list returns false.
        /// </summary>
        private bool this[string OpName]
        {
            get
            {
                OpName = OpName.ToLower();
                foreach (ListViewItem item in choicesList.Items)
                {
                    if (item.Name.ToLower() == OpName)
                        return item.Checked;
                }

                return false;
            }
        }
        /// <summary>
        /// Returns extra conditions, each beginning with And, to append to the query; the result is
        /// an empty string when no filter is active.
        /// </summary>
        private string WhereClous()
        {
            string s = "";
            // The agent and department filters apply only when the search value is longer than
            // five characters; shorter values are ignored.
            if (agentSearch.Value.Length > 5)
                s = s + " And Agents.Name like '" + agentSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(1378);

            if (departmentSearch.Value.Length > 5)
                s = s + " And " + DatabaseValues.AgentsGroupCondition(departmentSearch.Value, "Agents.Section = ");

            // b and d are true when both choices of a pair match (both checked or both unchecked),
            // which means that pair does not filter.
            var b = this["Only Viewed"] == this["Only Not Viewed"];
            var d = this["Only In deficit"] == this["Only In Surplus"];
            // Example: Only Viewed checked, Only Not Viewed unchecked, and deficit and surplus
            // both checked gives b false and d true, so the result gets " And (
            // vacationrequests.SetViewer IS NOT NULL )".
            if (!b || !d)
            {
                var h = "";
                if (!b && this["Only Viewed"])
                    h = " vacationrequests.SetViewer IS NOT NULL ";
                if (!b && this["Only Not Viewed"])
                {
                    if (h.Length > 0) h = h + " OR ";
                    h = h + " vacationrequests.SetViewer IS NULL ";
                }

                // When d is false, exactly one sign condition is added, joined by AND to a viewer
                // condition if there is one; for example, only deficit set gives " And (
                // vacationrequests.Vacation < 0 )".
                if (!d && this["Only In deficit"])
                {
                    if (h.Length > 0) h = h + " AND ";
                    h = h + " vacationrequests.Vacation < 0 ";
                }

                if (!d && this["Only In Surplus"])
                {
                    if (h.Length > 0) h = h + " AND ";
                    h = h + " vacationrequests.Vacation > 0 ";
                }

                s = s + " And (" + h + ")";
            }

            // Single quotes in the value are doubled before it is placed inside the quoted SQL
            // literal.
            if (!Functions.NoText(categorySearch.Value)) s = s + " And Category.Category = '" + categorySearch.Value.Replace("'", "''") + "'";
            if (!Functions.NoText(sectionSearch.Value)) s = s + " And category.section = '" + sectionSearch.Value.Replace("'", "''") + "'";
            var h2 = this["All Date"] == this["No date"];
            if (!h2)
            {
                // Both branches place today's value twice inside fixed fragments; which fragment
                // is used depends on whether All Date or No date is the checked one.
                if (this["All Date"]) s = s + StringTable.StringTable.GetString2(1547346) + Functions.TodayValue() + StringTable.StringTable.GetString2(1547392) + Functions.TodayValue() + ")";
                else s = s + StringTable.StringTable.GetString2(1547436) + Functions.TodayValue() + StringTable.StringTable.GetString2(1547482) + Functions.TodayValue() + ")";
            }

            // Adds a ReasonId null or not-null test only when exactly one of All Reasons and No
            // reason is checked.
            if (this["All Reasons"] != this["No reason"])
            {
                if (this["All Reasons"]) s = s + " and ReasonId is not null ";
                else s = s + " and ReasonId is null ";
            }

            // A DateValue of zero or less means no bound; the value is written into the SQL as a
            // number.
            if (fromDate.DateValue > 0.0)
                s = s + StringTable.StringTable.GetString2(1547624) + fromDate.DateValue;

            // The upper bound is sent one unit higher than chosen; for example, 44318 is sent as
            // 44319.
            if (toDate.DateValue > 0.0)
                s = s + StringTable.StringTable.GetString2(1547712) + (toDate.DateValue + 1.0);
            return s;
        }
        private void dgData_CurRowChanged(object sender, EventArgs e)
        {
            UpdateItemsStatus();
        }

        /// <summary>
        /// Both buttons act on dgData.CurRow.Key, so they are enabled only while a current row
        /// exists.
        /// </summary>
        private void UpdateItemsStatus()
        {
            openRequestButton.Enabled = !(dgData.CurRow == null);
            cutoffButton.Enabled = openRequestButton.Enabled;
        }
        /// <summary>
        /// Opens the same command as newRequestButton, but passes the selected row's key so that
        /// existing request is shown.
        /// </summary>
        private void openRequestButton_Click(object sender, EventArgs e)
        {
            DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(604410), 0, dgData.CurRow.Key, "");
        }

        private void ViewVacations_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// The command's result is cast to CutoffVacation; when it is not null, its vacation search
        /// is set to the selected row's key, both as the current value and as the default.
        /// </summary>
        private void cutoffButton_Click(object sender, EventArgs e)
        {
            var a = (CutoffVacation)DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(861762));
            if (a != null) a.SrhVacation.Value = a.SrhVacation.DefaultValue = dgData.CurRow.Key;
        }

        #endregion
    }

    #endregion
}
