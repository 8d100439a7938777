/*
 * Builds the hall reservations report form: a ribbon with two tabs, each paired through MyPanel
 * with a panel at the same spot, a grid panel with filter side panels, and a print panel hidden at
 * start. The print view renders the report grid, and handlers are wired to buttons and events.
 */
#region Name spaces
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls;
using System.Windows.Forms;
using Dalratra.Classes.Names;
using System.ComponentModel;
using Dalratra.Controls.ViewData;
using Dalratra.Classes.Database;
using Dalratra.Classes.FormOption;
using System.Collections.Generic;
using Dalratra.Classes.DataBaseSelector;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.Explorer;
using Elegant.Ui;
using FastReport;
using Dalratra.Forms.Views;
using Xtra.Sp;
using ComponentFactory.Krypton.Toolkit;
using Dalratra.Controls.VSControls;
using Dalratra.Classes.Enumeration;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.SplitPanels;
#endregion

namespace Dalratra.Forms.Inherits
{
    [DefaultEvent("FormReady")]
    public partial class HallReservations : Dalratra.Controls.Forms.XtraForm
    {

       
        #region Codes
        /// <summary>
        /// Every container is suspended, or put in BeginInit, before its properties are set and
        /// resumed afterwards, so layout runs once at the end rather than after each assignment.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinalReport));
            Dalratra.Controls.ViewData.ObdavoReportSetup reportSetup = new Dalratra.Controls.ViewData.ObdavoReportSetup();
            Ribbon = new Dalratra.Controls.Ribbon.ObdavoRibbon();
            ApplicationMenu = new Dalratra.Controls.Ribbon.ObdavoApplicationMenu();
            ExportDropDown = new Dalratra.Controls.Ribbon.ObdavoRibbonDropDown();
            ExportPopupMenu = new Dalratra.Controls.Ribbon.ObdavoApplicationMenuRightPanePopupMenu();
            ExportExcelButton = new Elegant.Ui.Button();
            PrintMenuButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            MenuSeparator = new Elegant.Ui.Separator();
            LayoutMenuButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            TbReport = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
            RgRefresh = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            RefreshButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            CloseButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            obdavoRibbonGroup2 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            FontColorPicker = new Dalratra.Controls.XtraControls.FontColorChanger();
            BackColorPicker = new Dalratra.Controls.XtraControls.BackColorChanger();
            obdavoRibbonGroup3 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            ReportPanel = new Dalratra.Controls.ForProgram.TranparentPanel();
            ReportCombo = new Dalratra.Controls.EnterDataXtra.XtrDataCombo();
            ReportButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            InsertButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            EditButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            MainPanel = new Dalratra.Controls.Ribbon.ObdavoPanel();
            GridPanel = new Dalratra.Controls.Ribbon.ObdavoPanel();
            GridInnerPanel = new Dalratra.Controls.Ribbon.ObdavoPanel();
            ReportGrid = new Dalratra.Controls.ViewData.ObdavoReportGrid();
            ReportStatusBar = new Dalratra.Controls.Ribbon.ObdavoStatusBar();
            StatusNotificationsArea = new Elegant.Ui.StatusBarNotificationsArea();
            ProgressPane = new Elegant.Ui.StatusBarPane();
            ExportProgress = new Elegant.Ui.ProgressBar();
            StatusControlsArea = new Elegant.Ui.StatusBarControlsArea();
            CountPane = new Elegant.Ui.StatusBarPane();
            Lpdng = new Elegant.Ui.Label();
            TabPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            ControlList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            TbConsts = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            PeriodCombo = new Dalratra.Controls.EnterDataXtra.XtrDataCombo();
            DateInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            RateInput = new Dalratra.Controls.EnterData.EnterNumberData();
            DateToInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            SearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ColumnsPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            ColumnChecks = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            ServicesPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            ServiceCheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            RoomsPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            RoomCheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            RibbonTab = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
            PrintNewGroup = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            NewReportButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            PrintOptionsGroup = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            PrintOptionsPanel = new Dalratra.Controls.ForProgram.TranparentPanel();
            ImageDownButton = new Elegant.Ui.Button();
            LeftButton = new Elegant.Ui.Button();
            RightButton = new Elegant.Ui.Button();
            ImageUpButton = new Elegant.Ui.Button();
            ImageResetButton = new Elegant.Ui.Button();
            WatermarkImageButton = new Dalratra.Controls.Report.DesignCard.XtrImgButton();
            ZoomPercent = new Dalratra.Controls.Ribbon.ObdavoNumeric();
            PageNumber = new Dalratra.Controls.Ribbon.ObdavoNumeric();
            PageText = new Elegant.Ui.TextBox();
            PreviousPageButton = new Dalratra.Controls.VSControls.TransparentButton();
            NextPageButton = new Dalratra.Controls.VSControls.TransparentButton();
            WatermarkTypeCombo = new Dalratra.Controls.EnterData.EnterComboData();
            WatermarkSource = new Dalratra.Controls.EnterData.EnterTextData();
            SetupButton = new Elegant.Ui.Button();
            PrintButton = new Elegant.Ui.Button();
            ColoredPrintCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            ImageForAllPagesCheck = new Dalratra.Controls.Ribbon.XtrCheckBox();
            PrintPanel = new Dalratra.Controls.Ribbon.ObdavoPanel();
            PrintView = new Dalratra.Controls.ViewData.ObdavoPrintReportView();
            FrameSkinner = new Elegant.Ui.FormFrameSkinner();
            GridContextMenu = new Dalratra.Controls.VSControls.ObdavoContexMenuStrip();
            RefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FormToolTip = new System.Windows.Forms.ToolTip(components);
            ((ISupportInitialize)Ribbon).BeginInit();
            ((ISupportInitialize)ApplicationMenu).BeginInit();
            ((ISupportInitialize)ExportPopupMenu).BeginInit();
            ((ISupportInitialize)TbReport).BeginInit();
            TbReport.SuspendLayout();
            ((ISupportInitialize)RgRefresh).BeginInit();
            RgRefresh.SuspendLayout();
            ((ISupportInitialize)obdavoRibbonGroup2).BeginInit();
            obdavoRibbonGroup2.SuspendLayout();
            ((ISupportInitialize)obdavoRibbonGroup3).BeginInit();
            obdavoRibbonGroup3.SuspendLayout();
            MainPanel.SuspendLayout();
            GridPanel.SuspendLayout();
            GridInnerPanel.SuspendLayout();
            ReportStatusBar.SuspendLayout();
            StatusNotificationsArea.SuspendLayout();
            ProgressPane.SuspendLayout();
            StatusControlsArea.SuspendLayout();
            CountPane.SuspendLayout();
            TabPanel.SuspendLayout();
            ControlList.SuspendLayout();
            TbConsts.SuspendLayout();
            ColumnsPanel.SuspendLayout();
            ServicesPanel.SuspendLayout();
            RoomsPanel.SuspendLayout();
            ((ISupportInitialize)RibbonTab).BeginInit();
            RibbonTab.SuspendLayout();
            ((ISupportInitialize)PrintNewGroup).BeginInit();
            PrintNewGroup.SuspendLayout();
            ((ISupportInitialize)PrintOptionsGroup).BeginInit();
            PrintOptionsGroup.SuspendLayout();
            PrintOptionsPanel.SuspendLayout();
            ((ISupportInitialize)ZoomPercent).BeginInit();
            ((ISupportInitialize)PageNumber).BeginInit();
            PrintPanel.SuspendLayout();
            GridContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // Ribbon
            // 
            Ribbon.ApplicationButtonAccessibleDescription = null;
            Ribbon.ApplicationButtonAccessibleName = null;
            Ribbon.ApplicationButtonAutoSize = false;
            Ribbon.ApplicationButtonKeyTip = StringTable.StringTable.GetString2(112480);
            Ribbon.ApplicationButtonPopup = ApplicationMenu;
            Ribbon.ApplicationButtonStyle = Elegant.Ui.RibbonApplicationButtonStyle.Office2007;
            Ribbon.CurrentTabPage = TbReport;
            Ribbon.Dock = System.Windows.Forms.DockStyle.Top;
            Ribbon.HelpButtonAccessibleDescription = null;
            Ribbon.HelpButtonAccessibleName = null;
            Ribbon.Id = StringTable.StringTable.GetString2(464506);
            Ribbon.Location = new System.Drawing.Point(0, 0);
            Ribbon.MinimizeButtonAccessibleDescription = null;
            Ribbon.MinimizeButtonAccessibleName = null;
            Ribbon.Name = StringTable.StringTable.GetString2(112562);
            Ribbon.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.BelowRibbon;
            Ribbon.Size = new System.Drawing.Size(868, 153);
            Ribbon.TabIndex = 5;
            Ribbon.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] { TbReport, RibbonTab });
            Ribbon.Text = StringTable.StringTable.GetString2(112582);
            // 
            // ApplicationMenu
            // 
            ApplicationMenu.ContentPaneWidth = 0;
            ApplicationMenu.ExitButtonAccessibleDescription = null;
            ApplicationMenu.ExitButtonAccessibleName = null;
            ApplicationMenu.ExitButtonKeyTip = null;
            ApplicationMenu.Items.AddRange(new System.Windows.Forms.Control[] { ExportDropDown, PrintMenuButton, MenuSeparator, LayoutMenuButton });
            ApplicationMenu.OptionsButtonAccessibleDescription = null;
            ApplicationMenu.OptionsButtonAccessibleName = null;
            ApplicationMenu.OptionsButtonKeyTip = null;
            ApplicationMenu.OptionsButtonVisible = false;
            ApplicationMenu.PlacementMode = Elegant.Ui.PopupPlacementMode.Center;
            ApplicationMenu.Size = new System.Drawing.Size(100, 300);
            ApplicationMenu.SizeToContentMode = Elegant.Ui.SizeToContentMode.Width;
            ApplicationMenu.Showing += new System.EventHandler(OnFormRepaint);
            ApplicationMenu.Hidden += new System.EventHandler(OnFormResize);
            // 
            // ExportDropDown
            // 
            ExportDropDown.Id = StringTable.StringTable.GetString2(464582);
            ExportDropDown.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(112674)))});
            ExportDropDown.Location = new System.Drawing.Point(0, 0);
            ExportDropDown.Name = StringTable.StringTable.GetString2(112728);
            ExportDropDown.Popup = ExportPopupMenu;
            ExportDropDown.Size = new System.Drawing.Size(156, 41);
            ExportDropDown.TabIndex = 2;
            ExportDropDown.Text = StringTable.StringTable.GetString2(112744);
            ExportDropDown.UseMnemonic = false;
            ExportDropDown.Word = StringTable.StringTable.GetString2(21520);
            // 
            // ExportPopupMenu
            // 
            ExportPopupMenu.Items.AddRange(new System.Windows.Forms.Control[] { ExportExcelButton });
            ExportPopupMenu.PlacementMode = Elegant.Ui.PopupPlacementMode.Bottom;
            ExportPopupMenu.Size = new System.Drawing.Size(100, 100);
            // 
            // ExportExcelButton
            // 
            ExportExcelButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(0), 20f, System.Drawing.FontStyle.Bold);
            ExportExcelButton.Id = StringTable.StringTable.GetString2(464658);
            ExportExcelButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(112842)))});
            ExportExcelButton.Location = new System.Drawing.Point(2, 2);
            ExportExcelButton.Name = StringTable.StringTable.GetString2(112898);
            ExportExcelButton.Size = new System.Drawing.Size(296, 62);
            ExportExcelButton.TabIndex = 2;
            ExportExcelButton.Text = StringTable.StringTable.GetString2(112916);
            ExportExcelButton.Click += new System.EventHandler(OnExportToExcel);
            // 
            // PrintMenuButton
            // 
            PrintMenuButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            PrintMenuButton.Id = StringTable.StringTable.GetString2(464734);
            PrintMenuButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(113006)))});
            PrintMenuButton.Location = new System.Drawing.Point(0, 41);
            PrintMenuButton.MyCommand = "";
            PrintMenuButton.Name = StringTable.StringTable.GetString2(113066);
            PrintMenuButton.Size = new System.Drawing.Size(156, 45);
            PrintMenuButton.StartLocation = new System.Drawing.Point(0, 0);
            PrintMenuButton.TabIndex = 4;
            PrintMenuButton.Text = StringTable.StringTable.GetString2(89976);
            PrintMenuButton.Word = StringTable.StringTable.GetString2(89976);
            PrintMenuButton.Click += new System.EventHandler(OnRibbonTabSelected);
            // 
            // MenuSeparator
            // 
            MenuSeparator.Id = StringTable.StringTable.GetString2(464810);
            MenuSeparator.Location = new System.Drawing.Point(0, 86);
            MenuSeparator.Name = StringTable.StringTable.GetString2(51562);
            MenuSeparator.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            MenuSeparator.Size = new System.Drawing.Size(156, 5);
            MenuSeparator.TabIndex = 5;
            MenuSeparator.Text = StringTable.StringTable.GetString2(51562);
            // 
            // LayoutMenuButton
            // 
            LayoutMenuButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            LayoutMenuButton.Id = StringTable.StringTable.GetString2(464886);
            LayoutMenuButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(113374)))});
            LayoutMenuButton.Location = new System.Drawing.Point(0, 91);
            LayoutMenuButton.MyCommand = "";
            LayoutMenuButton.Name = StringTable.StringTable.GetString2(19022);
            LayoutMenuButton.Size = new System.Drawing.Size(156, 45);
            LayoutMenuButton.StartLocation = new System.Drawing.Point(0, 0);
            LayoutMenuButton.TabIndex = 3;
            LayoutMenuButton.Text = StringTable.StringTable.GetString2(1214);
            LayoutMenuButton.Word = StringTable.StringTable.GetString2(1214);
            LayoutMenuButton.Click += new System.EventHandler(OnFormLayoutChanged);
            // 
            // TbReport
            // 
            TbReport.Controls.Add(RgRefresh);
            TbReport.Controls.Add(obdavoRibbonGroup2);
            TbReport.Controls.Add(obdavoRibbonGroup3);
            TbReport.Dock = System.Windows.Forms.DockStyle.Fill;
            TbReport.ForDatabase = false;
            TbReport.Id = StringTable.StringTable.GetString2(464962);
            TbReport.IsPublic = true;
            TbReport.KeyTip = null;
            TbReport.Location = new System.Drawing.Point(0, 0);
            TbReport.MyPanel = MainPanel;
            TbReport.Name = StringTable.StringTable.GetString2(113506);
            TbReport.Size = new System.Drawing.Size(868, 101);
            TbReport.TabIndex = 0;
            TbReport.Text = StringTable.StringTable.GetString2(113526);
            TbReport.Word = StringTable.StringTable.GetString2(113526);
            // 
            // RgRefresh
            // 
            RgRefresh.Controls.Add(RefreshButton);
            RgRefresh.Controls.Add(CloseButton);
            RgRefresh.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            RgRefresh.Id = StringTable.StringTable.GetString2(465038);
            RgRefresh.Location = new System.Drawing.Point(4, 3);
            RgRefresh.Name = StringTable.StringTable.GetString2(113618);
            RgRefresh.Size = new System.Drawing.Size(95, 94);
            RgRefresh.TabIndex = 0;
            RgRefresh.Word = StringTable.StringTable.GetString2(113526);
            // 
            // RefreshButton
            // 
            RefreshButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            RefreshButton.Id = StringTable.StringTable.GetString2(465114);
            RefreshButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(113716)))});
            RefreshButton.Location = new System.Drawing.Point(4, 2);
            RefreshButton.MyCommand = "";
            RefreshButton.Name = StringTable.StringTable.GetString2(113770);
            RefreshButton.Size = new System.Drawing.Size(42, 72);
            RefreshButton.StartLocation = new System.Drawing.Point(0, 0);
            RefreshButton.TabIndex = 7;
            RefreshButton.Text = StringTable.StringTable.GetString2(113786);
            RefreshButton.Word = StringTable.StringTable.GetString2(113786);
            RefreshButton.Click += new System.EventHandler(OnRefreshRequested);
            // 
            // CloseButton
            // 
            CloseButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CloseButton.Id = StringTable.StringTable.GetString2(465190);
            CloseButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(113874)))});
            CloseButton.Location = new System.Drawing.Point(48, 2);
            CloseButton.MyCommand = "";
            CloseButton.Name = StringTable.StringTable.GetString2(5926);
            CloseButton.Size = new System.Drawing.Size(42, 72);
            CloseButton.StartLocation = new System.Drawing.Point(0, 0);
            CloseButton.TabIndex = 8;
            CloseButton.Text = StringTable.StringTable.GetString2(2820);
            CloseButton.Visible = false;
            CloseButton.Word = StringTable.StringTable.GetString2(2820);
            CloseButton.Click += new System.EventHandler(OnFormClosing);
            // 
            // obdavoRibbonGroup2
            // 
            obdavoRibbonGroup2.Controls.Add(FontColorPicker);
            obdavoRibbonGroup2.Controls.Add(BackColorPicker);
            obdavoRibbonGroup2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            obdavoRibbonGroup2.Id = StringTable.StringTable.GetString2(465266);
            obdavoRibbonGroup2.Location = new System.Drawing.Point(101, 3);
            obdavoRibbonGroup2.Name = StringTable.StringTable.GetString2(116150);
            obdavoRibbonGroup2.Size = new System.Drawing.Size(95, 94);
            obdavoRibbonGroup2.TabIndex = 1;
            obdavoRibbonGroup2.Word = StringTable.StringTable.GetString2(1102);
            // 
            // FontColorPicker
            // 
            FontColorPicker.Id = StringTable.StringTable.GetString2(465342);
            FontColorPicker.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(116260)))});
            FontColorPicker.Location = new System.Drawing.Point(4, 2);
            FontColorPicker.MaximumSize = new System.Drawing.Size(50, 100);
            FontColorPicker.Name = StringTable.StringTable.GetString2(116324);
            FontColorPicker.Size = new System.Drawing.Size(42, 72);
            FontColorPicker.TabIndex = 9;
            FontColorPicker.Value = System.Drawing.Color.Empty;
            FontColorPicker.ValueChanged += new System.EventHandler(ApplyFontColor);
            // 
            // BackColorPicker
            // 
            BackColorPicker.Id = StringTable.StringTable.GetString2(465418);
            BackColorPicker.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(116426)))});
            BackColorPicker.Location = new System.Drawing.Point(48, 2);
            BackColorPicker.MaximumSize = new System.Drawing.Size(50, 100);
            BackColorPicker.Name = StringTable.StringTable.GetString2(116490);
            BackColorPicker.Size = new System.Drawing.Size(42, 72);
            BackColorPicker.TabIndex = 10;
            BackColorPicker.Value = System.Drawing.Color.Empty;
            BackColorPicker.ValueChanged += new System.EventHandler(ApplyBackColor);
            // 
            // obdavoRibbonGroup3
            // 
            obdavoRibbonGroup3.Controls.Add(ReportPanel);
            obdavoRibbonGroup3.Controls.Add(ReportCombo);
            obdavoRibbonGroup3.Controls.Add(ReportButton);
            obdavoRibbonGroup3.Controls.Add(InsertButton);
            obdavoRibbonGroup3.Controls.Add(EditButton);
            obdavoRibbonGroup3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            obdavoRibbonGroup3.Id = StringTable.StringTable.GetString2(465494);
            obdavoRibbonGroup3.Location = new System.Drawing.Point(198, 3);
            obdavoRibbonGroup3.Name = StringTable.StringTable.GetString2(114522);
            obdavoRibbonGroup3.Size = new System.Drawing.Size(326, 94);
            obdavoRibbonGroup3.TabIndex = 2;
            obdavoRibbonGroup3.Word = StringTable.StringTable.GetString2(70482);
            // 
            // ReportPanel
            // 
            ReportPanel.BackColor = System.Drawing.Color.Transparent;
            ReportPanel.Id = StringTable.StringTable.GetString2(465570);
            ReportPanel.Location = new System.Drawing.Point(3, 2);
            ReportPanel.Name = StringTable.StringTable.GetString2(114840);
            ReportPanel.Size = new System.Drawing.Size(75, 26);
            ReportPanel.TabIndex = 2;
            ReportPanel.Text = StringTable.StringTable.GetString2(114840);
            ReportPanel.UseVisualThemeForBackground = false;
            ReportPanel.UseVisualThemeForForeground = false;
            // 
            // ReportCombo
            // 
            ReportCombo.ClearOnNew = false;
            ReportCombo.DefaultValue = null;
            ReportCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ReportCombo.DropDownAutoSize = false;
            ReportCombo.EnableFilter = false;
            ReportCombo.FormatInfo = null;
            ReportCombo.FormatString = "";
            ReportCombo.FormattingEnabled = false;
            ReportCombo.Id = StringTable.StringTable.GetString2(465646);
            ReportCombo.IsNeeded = false;
            ReportCombo.Location = new System.Drawing.Point(4, 28);
            ReportCombo.Name = StringTable.StringTable.GetString2(114952);
            ReportCombo.SaveInField = "";
            ReportCombo.Size = new System.Drawing.Size(185, 24);
            ReportCombo.Sorted = false;
            ReportCombo.TabIndex = 1;
            ReportCombo.TextBoxWidth = 166;
            ReportCombo.ValueMemberType = Dalratra.Controls.EnterDataXtra.XtrValueMemberType.String;
            ReportCombo.ValueType = Dalratra.Controls.EnterDataXtra.XtrComboValueType.ValueMember;
            ReportCombo.Word = "";
            // 
            // ReportButton
            // 
            ReportButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            ReportButton.Id = StringTable.StringTable.GetString2(465722);
            ReportButton.Location = new System.Drawing.Point(191, 2);
            ReportButton.MyCommand = "";
            ReportButton.Name = StringTable.StringTable.GetString2(115058);
            ReportButton.Size = new System.Drawing.Size(42, 72);
            ReportButton.StartLocation = new System.Drawing.Point(0, 0);
            ReportButton.TabIndex = 8;
            ReportButton.Text = StringTable.StringTable.GetString2(21520);
            ReportButton.Visible = false;
            ReportButton.Word = StringTable.StringTable.GetString2(21520);
            ReportButton.Click += new System.EventHandler(OnReservationChanged);
            // 
            // InsertButton
            // 
            InsertButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            InsertButton.Id = StringTable.StringTable.GetString2(465798);
            InsertButton.Location = new System.Drawing.Point(235, 2);
            InsertButton.MyCommand = "";
            InsertButton.Name = StringTable.StringTable.GetString2(115164);
            InsertButton.Size = new System.Drawing.Size(42, 72);
            InsertButton.StartLocation = new System.Drawing.Point(0, 0);
            InsertButton.TabIndex = 9;
            InsertButton.Text = StringTable.StringTable.GetString2(115198);
            InsertButton.Word = StringTable.StringTable.GetString2(115198);
            InsertButton.Click += new System.EventHandler(PromptAndInsertRecord);
            // 
            // EditButton
            // 
            EditButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            EditButton.Id = StringTable.StringTable.GetString2(465874);
            EditButton.Location = new System.Drawing.Point(279, 2);
            EditButton.MyCommand = "";
            EditButton.Name = StringTable.StringTable.GetString2(115292);
            EditButton.Size = new System.Drawing.Size(42, 72);
            EditButton.StartLocation = new System.Drawing.Point(0, 0);
            EditButton.TabIndex = 10;
            EditButton.Text = StringTable.StringTable.GetString2(115336);
            EditButton.Visible = false;
            EditButton.Word = StringTable.StringTable.GetString2(115336);
            EditButton.Click += new System.EventHandler(SaveReservation);
            // 
            // MainPanel
            // 
            MainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            MainPanel.Controls.Add(GridPanel);
            MainPanel.Controls.Add(TabPanel);
            MainPanel.Id = StringTable.StringTable.GetString2(465950);
            MainPanel.Location = new System.Drawing.Point(0, 153);
            MainPanel.Name = StringTable.StringTable.GetString2(116592);
            MainPanel.Size = new System.Drawing.Size(868, 491);
            MainPanel.TabIndex = 9;
            // 
            // GridPanel
            // 
            GridPanel.Controls.Add(GridInnerPanel);
            GridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            GridPanel.Id = StringTable.StringTable.GetString2(466026);
            GridPanel.Location = new System.Drawing.Point(0, 0);
            GridPanel.Name = StringTable.StringTable.GetString2(116686);
            GridPanel.Size = new System.Drawing.Size(582, 491);
            GridPanel.TabIndex = 1;
            GridPanel.Text = StringTable.StringTable.GetString2(116686);
            // 
            // GridInnerPanel
            // 
            GridInnerPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GridInnerPanel.Controls.Add(ReportGrid);
            GridInnerPanel.Controls.Add(ReportStatusBar);
            GridInnerPanel.Id = StringTable.StringTable.GetString2(466102);
            GridInnerPanel.Location = new System.Drawing.Point(0, 0);
            GridInnerPanel.Name = StringTable.StringTable.GetString2(116784);
            GridInnerPanel.Size = new System.Drawing.Size(580, 490);
            GridInnerPanel.TabIndex = 0;
            GridInnerPanel.Text = StringTable.StringTable.GetString2(116806);
            // 
            // ReportGrid
            // 
            ReportGrid.CountField = "";
            ReportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportGrid.FooterHeight = 40;
            ReportGrid.FooterValuesType = ReportGridFooterValues.None;
            ReportGrid.HeaderVisible = false;
            ReportGrid.Location = new System.Drawing.Point(0, 0);
            ReportGrid.Name = StringTable.StringTable.GetString2(116828);
            ReportGrid.Size = new System.Drawing.Size(580, 468);
            ReportGrid.TabIndex = 0;
            ReportGrid.Text = StringTable.StringTable.GetString2(116838);
            ReportGrid.TotalField1 = "";
            ReportGrid.WithBalance = false;
            ReportGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(OnRefreshKeyDown);
            // 
            // ReportStatusBar
            // 
            ReportStatusBar.Controls.Add(StatusNotificationsArea);
            ReportStatusBar.Controls.Add(StatusControlsArea);
            ReportStatusBar.ControlsArea = StatusControlsArea;
            ReportStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            ReportStatusBar.Id = StringTable.StringTable.GetString2(466178);
            ReportStatusBar.IsSizingGripVisible = false;
            ReportStatusBar.Location = new System.Drawing.Point(0, 468);
            ReportStatusBar.Name = StringTable.StringTable.GetString2(116946);
            ReportStatusBar.NotificationsArea = StatusNotificationsArea;
            ReportStatusBar.Size = new System.Drawing.Size(580, 22);
            ReportStatusBar.TabIndex = 6;
            ReportStatusBar.Text = StringTable.StringTable.GetString2(116946);
            // 
            // StatusNotificationsArea
            // 
            StatusNotificationsArea.AutoSize = true;
            StatusNotificationsArea.Controls.Add(ProgressPane);
            StatusNotificationsArea.Dock = System.Windows.Forms.DockStyle.Fill;
            StatusNotificationsArea.Id = StringTable.StringTable.GetString2(466254);
            StatusNotificationsArea.Location = new System.Drawing.Point(0, 0);
            StatusNotificationsArea.MaximumSize = new System.Drawing.Size(0, 22);
            StatusNotificationsArea.MinimumSize = new System.Drawing.Size(0, 22);
            StatusNotificationsArea.Name = StringTable.StringTable.GetString2(117052);
            StatusNotificationsArea.Size = new System.Drawing.Size(412, 22);
            StatusNotificationsArea.TabIndex = 1;
            // 
            // ProgressPane
            // 
            ProgressPane.AutoSize = true;
            ProgressPane.Controls.Add(ExportProgress);
            ProgressPane.Dock = System.Windows.Forms.DockStyle.Fill;
            ProgressPane.Id = StringTable.StringTable.GetString2(466330);
            ProgressPane.Location = new System.Drawing.Point(0, 0);
            ProgressPane.MaximumSize = new System.Drawing.Size(0, 22);
            ProgressPane.MinimumSize = new System.Drawing.Size(0, 22);
            ProgressPane.Name = StringTable.StringTable.GetString2(117186);
            ProgressPane.Size = new System.Drawing.Size(408, 22);
            ProgressPane.TabIndex = 0;
            // 
            // ExportProgress
            // 
            ExportProgress.DesiredWidth = 384;
            ExportProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            ExportProgress.Id = StringTable.StringTable.GetString2(466406);
            ExportProgress.Location = new System.Drawing.Point(3, 2);
            ExportProgress.Name = StringTable.StringTable.GetString2(117294);
            ExportProgress.Size = new System.Drawing.Size(384, 19);
            ExportProgress.TabIndex = 0;
            ExportProgress.Text = StringTable.StringTable.GetString2(117304);
            ExportProgress.Visible = false;
            // 
            // StatusControlsArea
            // 
            StatusControlsArea.AutoSize = true;
            StatusControlsArea.Controls.Add(CountPane);
            StatusControlsArea.Dock = System.Windows.Forms.DockStyle.Right;
            StatusControlsArea.Id = StringTable.StringTable.GetString2(466482);
            StatusControlsArea.Location = new System.Drawing.Point(412, 0);
            StatusControlsArea.MaximumSize = new System.Drawing.Size(0, 22);
            StatusControlsArea.MinimumSize = new System.Drawing.Size(0, 22);
            StatusControlsArea.Name = StringTable.StringTable.GetString2(117408);
            StatusControlsArea.Size = new System.Drawing.Size(168, 22);
            StatusControlsArea.TabIndex = 0;
            // 
            // CountPane
            // 
            CountPane.AutoSize = true;
            CountPane.Controls.Add(Lpdng);
            CountPane.Id = StringTable.StringTable.GetString2(466558);
            CountPane.Location = new System.Drawing.Point(0, 0);
            CountPane.MaximumSize = new System.Drawing.Size(0, 22);
            CountPane.MinimumSize = new System.Drawing.Size(0, 22);
            CountPane.Name = StringTable.StringTable.GetString2(117532);
            CountPane.Size = new System.Drawing.Size(132, 22);
            CountPane.TabIndex = 1;
            // 
            // Lpdng
            // 
            Lpdng.AutoSize = false;
            Lpdng.Id = StringTable.StringTable.GetString2(466634);
            Lpdng.Location = new System.Drawing.Point(5, 2);
            Lpdng.Name = StringTable.StringTable.GetString2(117640);
            Lpdng.Size = new System.Drawing.Size(102, 19);
            Lpdng.TabIndex = 7;
            // 
            // TabPanel
            // 
            TabPanel.AssociatedSplitter = null;
            TabPanel.BackColor = System.Drawing.Color.Transparent;
            TabPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TabPanel.CaptionHeight = 27;
            TabPanel.ChangeOnIconClick = false;
            TabPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            TabPanel.Controls.Add(ControlList);
            TabPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            TabPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            TabPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            TabPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            TabPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            TabPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            TabPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            TabPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            TabPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            TabPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            TabPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.Control;
            TabPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            TabPanel.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            TabPanel.Dock = System.Windows.Forms.DockStyle.Right;
            TabPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            TabPanel.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(52990));
            TabPanel.IsExpand = true;
            TabPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            TabPanel.Location = new System.Drawing.Point(582, 0);
            TabPanel.MinimumSize = new System.Drawing.Size(27, 27);
            TabPanel.Name = StringTable.StringTable.GetString2(53020);
            TabPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            TabPanel.ShowExpandIcon = true;
            TabPanel.ShowXPanderPanelProfessionalStyle = true;
            TabPanel.Size = new System.Drawing.Size(286, 491);
            TabPanel.TabIndex = 0;
            TabPanel.Text = StringTable.StringTable.GetString2(1102);
            TabPanel.ToolTipTextCloseIcon = null;
            TabPanel.ToolTipTextExpandIconPanelCollapsed = null;
            TabPanel.ToolTipTextExpandIconPanelExpanded = null;
            TabPanel.Word = StringTable.StringTable.GetString2(1102);
            // 
            // ControlList
            // 
            ControlList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            ControlList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            ControlList.Controls.Add(TbConsts);
            ControlList.Controls.Add(ColumnsPanel);
            ControlList.Controls.Add(ServicesPanel);
            ControlList.Controls.Add(RoomsPanel);
            ControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            ControlList.GradientBackground = System.Drawing.Color.Empty;
            ControlList.Location = new System.Drawing.Point(0, 28);
            ControlList.Name = StringTable.StringTable.GetString2(53038);
            ControlList.PanelColors = null;
            ControlList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            ControlList.ShowExpandIcon = true;
            ControlList.Size = new System.Drawing.Size(286, 462);
            ControlList.TabIndex = 0;
            ControlList.Text = StringTable.StringTable.GetString2(53052);
            // 
            // TbConsts
            // 
            TbConsts.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TbConsts.CaptionHeight = 26;
            TbConsts.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            TbConsts.Controls.Add(PeriodCombo);
            TbConsts.Controls.Add(DateInput);
            TbConsts.Controls.Add(RateInput);
            TbConsts.Controls.Add(DateToInput);
            TbConsts.Controls.Add(SearchData);
            TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            TbConsts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            TbConsts.Expand = true;
            TbConsts.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            TbConsts.ForeColor = System.Drawing.SystemColors.ControlText;
            TbConsts.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(117654));
            TbConsts.IsExpand = true;
            TbConsts.Name = StringTable.StringTable.GetString2(117686);
            TbConsts.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            TbConsts.Size = new System.Drawing.Size(286, 384);
            TbConsts.TabIndex = 0;
            TbConsts.Text = StringTable.StringTable.GetString2(117706);
            TbConsts.ToolTipTextCloseIcon = null;
            TbConsts.ToolTipTextExpandIconPanelCollapsed = null;
            TbConsts.ToolTipTextExpandIconPanelExpanded = null;
            TbConsts.Word = StringTable.StringTable.GetString2(117706);
            TbConsts.Click += new System.EventHandler(UpdateFilterState);
            // 
            // PeriodCombo
            // 
            PeriodCombo.ClearOnNew = false;
            PeriodCombo.DefaultValue = null;
            PeriodCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            PeriodCombo.DropDownAutoSize = false;
            PeriodCombo.FormatInfo = null;
            PeriodCombo.FormatString = "";
            PeriodCombo.FormattingEnabled = false;
            PeriodCombo.Id = StringTable.StringTable.GetString2(466710);
            PeriodCombo.IsNeeded = false;
            PeriodCombo.KeyWord = StringTable.StringTable.GetString2(32290);
            PeriodCombo.LabelText = StringTable.StringTable.GetString2(117812);
            PeriodCombo.Location = new System.Drawing.Point(16, 253);
            PeriodCombo.Name = StringTable.StringTable.GetString2(117836);
            PeriodCombo.SaveInField = "";
            PeriodCombo.Size = new System.Drawing.Size(257, 21);
            PeriodCombo.Sorted = false;
            PeriodCombo.TabIndex = 31;
            PeriodCombo.TextBoxWidth = 238;
            PeriodCombo.ValueMemberType = Dalratra.Controls.EnterDataXtra.XtrValueMemberType.String;
            PeriodCombo.ValueType = Dalratra.Controls.EnterDataXtra.XtrComboValueType.Text;
            PeriodCombo.Visible = false;
            PeriodCombo.Word = StringTable.StringTable.GetString2(117812);
            // 
            // DateInput
            // 
            DateInput.AllowNullValues = true;
            DateInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            DateInput.DateFormat = DateFormats.MinusShort;
            DateInput.DateType = IDateType.Miladi;
            DateInput.DateValue = 41313d;
            DateInput.DefaultValue = new System.DateTime(0L);
            DateInput.Id = StringTable.StringTable.GetString2(466786);
            DateInput.KeyWord = StringTable.StringTable.GetString2(32290);
            DateInput.LabelText = StringTable.StringTable.GetString2(117932);
            DateInput.Location = new System.Drawing.Point(16, 280);
            DateInput.MinimumSize = new System.Drawing.Size(50, 21);
            DateInput.Name = StringTable.StringTable.GetString2(117954);
            DateInput.SaveInField = "";
            DateInput.Size = new System.Drawing.Size(257, 21);
            DateInput.TabIndex = 27;
            DateInput.Text = StringTable.StringTable.GetString2(117972);
            DateInput.TextBoxWidth = 165;
            DateInput.Value = new System.DateTime(2013, 2, 10, 0, 0, 0, 0);
            DateInput.Word = StringTable.StringTable.GetString2(117932);
            // 
            // RateInput
            // 
            RateInput.AllowPart = true;
            RateInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            RateInput.AutoNumber = false;
            RateInput.CaptionLenght = 18;
            RateInput.CaptionWidth = 125;
            RateInput.ClearOnNew = false;
            RateInput.Formatetype = IFormatetype.Rate;
            RateInput.Id = StringTable.StringTable.GetString2(466862);
            RateInput.IsNeeded = true;
            RateInput.IsUnique = false;
            RateInput.KeyWord = StringTable.StringTable.GetString2(32290);
            RateInput.Location = new System.Drawing.Point(67, 225);
            RateInput.MaximumSize = new System.Drawing.Size(206, 21);
            RateInput.MinimumSize = new System.Drawing.Size(100, 21);
            RateInput.Name = StringTable.StringTable.GetString2(31024);
            RateInput.Number = 0d;
            RateInput.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            RateInput.PassChar = '\0';
            RateInput.RelatedLabel = null;
            RateInput.ReserveWord = "";
            RateInput.SaveInField = StringTable.StringTable.GetString2(31012);
            RateInput.Size = new System.Drawing.Size(206, 21);
            RateInput.TabIndex = 29;
            RateInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            RateInput.TextBoxWidth = 127;
            RateInput.Value = "";
            RateInput.Word = StringTable.StringTable.GetString2(31012);
            // 
            // DateToInput
            // 
            DateToInput.AllowNullValues = true;
            DateToInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            DateToInput.DateFormat = DateFormats.MinusShort;
            DateToInput.DateType = IDateType.Miladi;
            DateToInput.DateValue = 41313d;
            DateToInput.DefaultValue = new System.DateTime(0L);
            DateToInput.Id = StringTable.StringTable.GetString2(466938);
            DateToInput.KeyWord = StringTable.StringTable.GetString2(32290);
            DateToInput.LabelText = StringTable.StringTable.GetString2(118146);
            DateToInput.Location = new System.Drawing.Point(16, 311);
            DateToInput.MinimumSize = new System.Drawing.Size(50, 21);
            DateToInput.Name = StringTable.StringTable.GetString2(118164);
            DateToInput.SaveInField = "";
            DateToInput.Size = new System.Drawing.Size(257, 21);
            DateToInput.TabIndex = 28;
            DateToInput.Text = StringTable.StringTable.GetString2(117972);
            DateToInput.TextBoxWidth = 165;
            DateToInput.Value = new System.DateTime(2013, 2, 10, 0, 0, 0, 0);
            DateToInput.Word = StringTable.StringTable.GetString2(118146);
            // 
            // SearchData
            // 
            SearchData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            SearchData.ClearOnNew = true;
            SearchData.DefaultValue = "";
            SearchData.Id = StringTable.StringTable.GetString2(467014);
            SearchData.IsNeeded = true;
            SearchData.KeyWord = StringTable.StringTable.GetString2(32290);
            SearchData.LabelText = StringTable.StringTable.GetString2(30860);
            SearchData.Location = new System.Drawing.Point(8, 193);
            SearchData.Name = StringTable.StringTable.GetString2(30880);
            SearchData.RelatedLabel = null;
            SearchData.SaveInField = StringTable.StringTable.GetString2(11784);
            SearchData.SearchAutoType = ICardType.Currency;
            SearchData.SearchCondition = "";
            SearchData.Size = new System.Drawing.Size(222, 21);
            SearchData.TabIndex = 30;
            SearchData.Text = StringTable.StringTable.GetString2(8186);
            SearchData.TextBoxWidth = 216;
            SearchData.Value = "";
            SearchData.Word = StringTable.StringTable.GetString2(30860);
            // 
            // ColumnsPanel
            // 
            ColumnsPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            ColumnsPanel.CaptionHeight = 26;
            ColumnsPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            ColumnsPanel.Controls.Add(ColumnChecks);
            ColumnsPanel.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            ColumnsPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            ColumnsPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            ColumnsPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            ColumnsPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            ColumnsPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            ColumnsPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            ColumnsPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            ColumnsPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            ColumnsPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            ColumnsPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            ColumnsPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            ColumnsPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            ColumnsPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            ColumnsPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            ColumnsPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            ColumnsPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            ColumnsPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            ColumnsPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            ColumnsPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            ColumnsPanel.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            ColumnsPanel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            ColumnsPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            ColumnsPanel.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(118332));
            ColumnsPanel.IsExpand = false;
            ColumnsPanel.Name = StringTable.StringTable.GetString2(118364);
            ColumnsPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            ColumnsPanel.Size = new System.Drawing.Size(286, 26);
            ColumnsPanel.TabIndex = 1;
            ColumnsPanel.Text = StringTable.StringTable.GetString2(15338);
            ColumnsPanel.ToolTipTextCloseIcon = null;
            ColumnsPanel.ToolTipTextExpandIconPanelCollapsed = null;
            ColumnsPanel.ToolTipTextExpandIconPanelExpanded = null;
            ColumnsPanel.Word = StringTable.StringTable.GetString2(15338);
            // 
            // ColumnChecks
            // 
            ColumnChecks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ColumnChecks.CheckBoxes = true;
            ColumnChecks.DefaultValue = new string[0];
            ColumnChecks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            ColumnChecks.Location = new System.Drawing.Point(1, 26);
            ColumnChecks.Name = StringTable.StringTable.GetString2(58080);
            ColumnChecks.OwnerDraw = true;
            ColumnChecks.SaveInField = "";
            ColumnChecks.Size = new System.Drawing.Size(284, 0);
            ColumnChecks.TabIndex = 0;
            ColumnChecks.UseCompatibleStateImageBehavior = false;
            ColumnChecks.Value = "";
            ColumnChecks.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            ColumnChecks.View = System.Windows.Forms.View.Details;
            // 
            // ServicesPanel
            // 
            ServicesPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            ServicesPanel.CaptionHeight = 26;
            ServicesPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            ServicesPanel.Controls.Add(ServiceCheckBoxes);
            ServicesPanel.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            ServicesPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            ServicesPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            ServicesPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            ServicesPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            ServicesPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            ServicesPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            ServicesPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            ServicesPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            ServicesPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            ServicesPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            ServicesPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            ServicesPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            ServicesPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            ServicesPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            ServicesPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            ServicesPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            ServicesPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            ServicesPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            ServicesPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            ServicesPanel.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            ServicesPanel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            ServicesPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            ServicesPanel.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(118384));
            ServicesPanel.IsExpand = false;
            ServicesPanel.Name = StringTable.StringTable.GetString2(118418);
            ServicesPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            ServicesPanel.Size = new System.Drawing.Size(286, 26);
            ServicesPanel.TabIndex = 2;
            ServicesPanel.Text = StringTable.StringTable.GetString2(118440);
            ServicesPanel.ToolTipTextCloseIcon = null;
            ServicesPanel.ToolTipTextExpandIconPanelCollapsed = null;
            ServicesPanel.ToolTipTextExpandIconPanelExpanded = null;
            ServicesPanel.Word = StringTable.StringTable.GetString2(118440);
            // 
            // ServiceCheckBoxes
            // 
            ServiceCheckBoxes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ServiceCheckBoxes.CheckBoxes = true;
            ServiceCheckBoxes.DefaultValue = new string[0];
            ServiceCheckBoxes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            ServiceCheckBoxes.Location = new System.Drawing.Point(1, 26);
            ServiceCheckBoxes.Name = StringTable.StringTable.GetString2(118472);
            ServiceCheckBoxes.OwnerDraw = true;
            ServiceCheckBoxes.SaveInField = "";
            ServiceCheckBoxes.Size = new System.Drawing.Size(284, 0);
            ServiceCheckBoxes.TabIndex = 1;
            ServiceCheckBoxes.UseCompatibleStateImageBehavior = false;
            ServiceCheckBoxes.Value = "";
            ServiceCheckBoxes.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            ServiceCheckBoxes.View = System.Windows.Forms.View.Details;
            // 
            // RoomsPanel
            // 
            RoomsPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            RoomsPanel.CaptionHeight = 26;
            RoomsPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            RoomsPanel.Controls.Add(RoomCheckBoxes);
            RoomsPanel.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            RoomsPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            RoomsPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            RoomsPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            RoomsPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            RoomsPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            RoomsPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            RoomsPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            RoomsPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            RoomsPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            RoomsPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            RoomsPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            RoomsPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            RoomsPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            RoomsPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            RoomsPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            RoomsPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            RoomsPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            RoomsPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            RoomsPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            RoomsPanel.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            RoomsPanel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            RoomsPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            RoomsPanel.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(118508));
            RoomsPanel.IsExpand = false;
            RoomsPanel.Name = StringTable.StringTable.GetString2(118542);
            RoomsPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            RoomsPanel.Size = new System.Drawing.Size(286, 26);
            RoomsPanel.TabIndex = 3;
            RoomsPanel.Text = StringTable.StringTable.GetString2(118564);
            RoomsPanel.ToolTipTextCloseIcon = null;
            RoomsPanel.ToolTipTextExpandIconPanelCollapsed = null;
            RoomsPanel.ToolTipTextExpandIconPanelExpanded = null;
            RoomsPanel.Word = StringTable.StringTable.GetString2(118564);
            // 
            // RoomCheckBoxes
            // 
            RoomCheckBoxes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            RoomCheckBoxes.CheckBoxes = true;
            RoomCheckBoxes.DefaultValue = new string[0];
            RoomCheckBoxes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            RoomCheckBoxes.Location = new System.Drawing.Point(1, 26);
            RoomCheckBoxes.Name = StringTable.StringTable.GetString2(58420);
            RoomCheckBoxes.OwnerDraw = true;
            RoomCheckBoxes.SaveInField = "";
            RoomCheckBoxes.Size = new System.Drawing.Size(284, 0);
            RoomCheckBoxes.TabIndex = 1;
            RoomCheckBoxes.UseCompatibleStateImageBehavior = false;
            RoomCheckBoxes.Value = "";
            RoomCheckBoxes.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            RoomCheckBoxes.View = System.Windows.Forms.View.Details;
            // 
            // RibbonTab
            // 
            RibbonTab.Controls.Add(PrintNewGroup);
            RibbonTab.Controls.Add(PrintOptionsGroup);
            RibbonTab.Dock = System.Windows.Forms.DockStyle.Fill;
            RibbonTab.ForDatabase = false;
            RibbonTab.Id = StringTable.StringTable.GetString2(467090);
            RibbonTab.IsPublic = true;
            RibbonTab.KeyTip = null;
            RibbonTab.Location = new System.Drawing.Point(0, 0);
            RibbonTab.MyPanel = PrintPanel;
            RibbonTab.Name = StringTable.StringTable.GetString2(119664);
            RibbonTab.Size = new System.Drawing.Size(868, 101);
            RibbonTab.TabIndex = 0;
            RibbonTab.Text = StringTable.StringTable.GetString2(89976);
            RibbonTab.Word = StringTable.StringTable.GetString2(89976);
            // 
            // PrintNewGroup
            // 
            PrintNewGroup.Controls.Add(NewReportButton);
            PrintNewGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            PrintNewGroup.Id = StringTable.StringTable.GetString2(467166);
            PrintNewGroup.Location = new System.Drawing.Point(4, 3);
            PrintNewGroup.Name = StringTable.StringTable.GetString2(119762);
            PrintNewGroup.Size = new System.Drawing.Size(51, 0);
            PrintNewGroup.TabIndex = 2;
            PrintNewGroup.Word = StringTable.StringTable.GetString2(89976);
            // 
            // NewReportButton
            // 
            NewReportButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            NewReportButton.Id = StringTable.StringTable.GetString2(467242);
            NewReportButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(119872)))});
            NewReportButton.Location = new System.Drawing.Point(9, 2);
            NewReportButton.MyCommand = "";
            NewReportButton.Name = StringTable.StringTable.GetString2(95068);
            NewReportButton.Size = new System.Drawing.Size(31, 0);
            NewReportButton.StartLocation = new System.Drawing.Point(0, 0);
            NewReportButton.TabIndex = 7;
            NewReportButton.Text = StringTable.StringTable.GetString2(113786);
            NewReportButton.Word = StringTable.StringTable.GetString2(113786);
            NewReportButton.Click += new System.EventHandler(OnNewReport);
            // 
            // PrintOptionsGroup
            // 
            PrintOptionsGroup.Controls.Add(PrintOptionsPanel);
            PrintOptionsGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            PrintOptionsGroup.Id = StringTable.StringTable.GetString2(467318);
            PrintOptionsGroup.Location = new System.Drawing.Point(57, 3);
            PrintOptionsGroup.Name = StringTable.StringTable.GetString2(89976);
            PrintOptionsGroup.Size = new System.Drawing.Size(799, 0);
            PrintOptionsGroup.TabIndex = 1;
            PrintOptionsGroup.Word = StringTable.StringTable.GetString2(113526);
            // 
            // PrintOptionsPanel
            // 
            PrintOptionsPanel.BackColor = System.Drawing.Color.Transparent;
            PrintOptionsPanel.Controls.Add(ImageDownButton);
            PrintOptionsPanel.Controls.Add(LeftButton);
            PrintOptionsPanel.Controls.Add(RightButton);
            PrintOptionsPanel.Controls.Add(ImageUpButton);
            PrintOptionsPanel.Controls.Add(ImageResetButton);
            PrintOptionsPanel.Controls.Add(WatermarkImageButton);
            PrintOptionsPanel.Controls.Add(ZoomPercent);
            PrintOptionsPanel.Controls.Add(PageNumber);
            PrintOptionsPanel.Controls.Add(PageText);
            PrintOptionsPanel.Controls.Add(PreviousPageButton);
            PrintOptionsPanel.Controls.Add(NextPageButton);
            PrintOptionsPanel.Controls.Add(WatermarkTypeCombo);
            PrintOptionsPanel.Controls.Add(WatermarkSource);
            PrintOptionsPanel.Controls.Add(SetupButton);
            PrintOptionsPanel.Controls.Add(PrintButton);
            PrintOptionsPanel.Controls.Add(ColoredPrintCheck);
            PrintOptionsPanel.Controls.Add(ImageForAllPagesCheck);
            PrintOptionsPanel.Id = StringTable.StringTable.GetString2(467394);
            PrintOptionsPanel.Location = new System.Drawing.Point(3, 2);
            PrintOptionsPanel.Name = StringTable.StringTable.GetString2(120078);
            PrintOptionsPanel.Size = new System.Drawing.Size(792, 72);
            PrintOptionsPanel.TabIndex = 0;
            PrintOptionsPanel.Text = StringTable.StringTable.GetString2(120078);
            PrintOptionsPanel.UseVisualThemeForBackground = false;
            PrintOptionsPanel.UseVisualThemeForForeground = false;
            // 
            // ImageDownButton
            // 
            ImageDownButton.Id = StringTable.StringTable.GetString2(467470);
            ImageDownButton.Location = new System.Drawing.Point(606, 40);
            ImageDownButton.Name = StringTable.StringTable.GetString2(120364);
            ImageDownButton.Size = new System.Drawing.Size(22, 22);
            ImageDownButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(120386)))});
            ImageDownButton.TabIndex = 40;
            ImageDownButton.Click += new System.EventHandler(OnImageDownClick);
            // 
            // LeftButton
            // 
            LeftButton.Id = StringTable.StringTable.GetString2(467546);
            LeftButton.Location = new System.Drawing.Point(681, 40);
            LeftButton.Name = StringTable.StringTable.GetString2(120522);
            LeftButton.Size = new System.Drawing.Size(22, 22);
            LeftButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(120546)))});
            LeftButton.TabIndex = 39;
            LeftButton.Click += new System.EventHandler(OnImageLeftClick);
            // 
            // RightButton
            // 
            RightButton.Id = StringTable.StringTable.GetString2(467622);
            RightButton.Location = new System.Drawing.Point(631, 40);
            RightButton.Name = StringTable.StringTable.GetString2(120684);
            RightButton.Size = new System.Drawing.Size(22, 22);
            RightButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(120710)))});
            RightButton.TabIndex = 38;
            RightButton.Click += new System.EventHandler(OnImageRightClick);
            // 
            // ImageUpButton
            // 
            ImageUpButton.Id = StringTable.StringTable.GetString2(467698);
            ImageUpButton.Location = new System.Drawing.Point(656, 40);
            ImageUpButton.Name = StringTable.StringTable.GetString2(120850);
            ImageUpButton.Size = new System.Drawing.Size(22, 22);
            ImageUpButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(120880)))});
            ImageUpButton.TabIndex = 37;
            ImageUpButton.Click += new System.EventHandler(OnImageUpClick);
            // 
            // ImageResetButton
            // 
            ImageResetButton.Id = StringTable.StringTable.GetString2(467774);
            ImageResetButton.Location = new System.Drawing.Point(581, 40);
            ImageResetButton.Name = StringTable.StringTable.GetString2(4340);
            ImageResetButton.Size = new System.Drawing.Size(22, 22);
            ImageResetButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(121024)))});
            ImageResetButton.TabIndex = 36;
            ImageResetButton.Click += new System.EventHandler(OnImageReset);
            // 
            // WatermarkImageButton
            // 
            WatermarkImageButton.Id = StringTable.StringTable.GetString2(467850);
            WatermarkImageButton.Location = new System.Drawing.Point(491, 1);
            WatermarkImageButton.Name = StringTable.StringTable.GetString2(121158);
            WatermarkImageButton.Size = new System.Drawing.Size(80, 47);
            WatermarkImageButton.TabIndex = 35;
            WatermarkImageButton.Text = StringTable.StringTable.GetString2(121172);
            WatermarkImageButton.ImageChanged += new System.EventHandler(OnImageChanged);
            // 
            // ZoomPercent
            // 
            ZoomPercent.FontStyle = System.Drawing.FontStyle.Regular;
            ZoomPercent.HelpText = null;
            ZoomPercent.Id = StringTable.StringTable.GetString2(467926);
            ZoomPercent.IntValue = 100;
            ZoomPercent.Location = new System.Drawing.Point(351, 39);
            ZoomPercent.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            ZoomPercent.Minimum = new decimal(new int[] { 25, 0, 0, 0 });
            ZoomPercent.Name = StringTable.StringTable.GetString2(121278);
            ZoomPercent.Size = new System.Drawing.Size(133, 21);
            ZoomPercent.TabIndex = 34;
            ZoomPercent.TextBoxWidth = 110;
            ZoomPercent.Value = new decimal(new int[] { 100, 0, 0, 0 });
            ZoomPercent.Word = StringTable.StringTable.GetString2(121294);
            // 
            // PageNumber
            // 
            PageNumber.FontStyle = System.Drawing.FontStyle.Regular;
            PageNumber.HelpText = null;
            PageNumber.Id = StringTable.StringTable.GetString2(468002);
            PageNumber.IntValue = 1;
            PageNumber.Location = new System.Drawing.Point(351, 6);
            PageNumber.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            PageNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            PageNumber.Name = StringTable.StringTable.GetString2(121398);
            PageNumber.Size = new System.Drawing.Size(133, 21);
            PageNumber.TabIndex = 33;
            PageNumber.TextBoxWidth = 110;
            PageNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            PageNumber.Word = StringTable.StringTable.GetString2(121416);
            // 
            // PageText
            // 
            PageText.Id = StringTable.StringTable.GetString2(468078);
            PageText.Location = new System.Drawing.Point(606, 5);
            PageText.Name = StringTable.StringTable.GetString2(20264);
            PageText.ReadOnly = true;
            PageText.Size = new System.Drawing.Size(75, 21);
            PageText.TabIndex = 32;
            PageText.Text = StringTable.StringTable.GetString2(31510);
            PageText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PreviousPageButton
            // 
            PreviousPageButton.BackColor = System.Drawing.Color.Transparent;
            PreviousPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            PreviousPageButton.Id = StringTable.StringTable.GetString2(468154);
            PreviousPageButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(121594)))});
            PreviousPageButton.Location = new System.Drawing.Point(581, 2);
            PreviousPageButton.Name = StringTable.StringTable.GetString2(20250);
            PreviousPageButton.Size = new System.Drawing.Size(25, 30);
            PreviousPageButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(121646)))});
            PreviousPageButton.TabIndex = 31;
            PreviousPageButton.UseVisualThemeForBackground = false;
            PreviousPageButton.Click += new System.EventHandler(OnPreviousPageClick);
            // 
            // NextPageButton
            // 
            NextPageButton.BackColor = System.Drawing.Color.Transparent;
            NextPageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            NextPageButton.Id = StringTable.StringTable.GetString2(468230);
            NextPageButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(121774)))});
            NextPageButton.Location = new System.Drawing.Point(687, 2);
            NextPageButton.Name = StringTable.StringTable.GetString2(20284);
            NextPageButton.Size = new System.Drawing.Size(23, 30);
            NextPageButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(121826)))});
            NextPageButton.TabIndex = 30;
            NextPageButton.UseVisualThemeForBackground = false;
            NextPageButton.Click += new System.EventHandler(OnNextPageClick);
            // 
            // WatermarkTypeCombo
            // 
            WatermarkTypeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            WatermarkTypeCombo.DropDownAutoSize = false;
            WatermarkTypeCombo.EnableFilter = false;
            WatermarkTypeCombo.FormatInfo = null;
            WatermarkTypeCombo.FormatString = "";
            WatermarkTypeCombo.FormattingEnabled = false;
            WatermarkTypeCombo.Id = StringTable.StringTable.GetString2(468306);
            WatermarkTypeCombo.IsNeeded = false;
            WatermarkTypeCombo.Items.AddRange(new object[] {
                StringTable.StringTable.GetString2(120212),
                StringTable.StringTable.GetString2(121954),
                StringTable.StringTable.GetString2(122052)});
            WatermarkTypeCombo.KeyWord = StringTable.StringTable.GetString2(171806);
            WatermarkTypeCombo.LoadFromTable = "";
            WatermarkTypeCombo.Location = new System.Drawing.Point(1, 39);
            WatermarkTypeCombo.MinimumSize = new System.Drawing.Size(150, 21);
            WatermarkTypeCombo.Name = StringTable.StringTable.GetString2(122112);
            WatermarkTypeCombo.SaveInField = "";
            WatermarkTypeCombo.Size = new System.Drawing.Size(260, 21);
            WatermarkTypeCombo.Sorted = false;
            WatermarkTypeCombo.TabIndex = 28;
            WatermarkTypeCombo.TermValueMember = "";
            WatermarkTypeCombo.Text = StringTable.StringTable.GetString2(120212);
            WatermarkTypeCombo.TextBoxWidth = 130;
            WatermarkTypeCombo.ValueText = StringTable.StringTable.GetString2(120212);
            WatermarkTypeCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            WatermarkTypeCombo.Word = StringTable.StringTable.GetString2(122138);
            // 
            // WatermarkSource
            // 
            WatermarkSource.CaptionLenght = 18;
            WatermarkSource.CaptionWidth = 125;
            WatermarkSource.Id = StringTable.StringTable.GetString2(468382);
            WatermarkSource.IsNeeded = false;
            WatermarkSource.IsUnique = false;
            WatermarkSource.KeyWord = StringTable.StringTable.GetString2(171806);
            WatermarkSource.Location = new System.Drawing.Point(1, 6);
            WatermarkSource.MinimumSize = new System.Drawing.Size(100, 21);
            WatermarkSource.Name = StringTable.StringTable.GetString2(122240);
            WatermarkSource.PassChar = '\0';
            WatermarkSource.RelatedLabel = null;
            WatermarkSource.SaveInField = "";
            WatermarkSource.Size = new System.Drawing.Size(260, 21);
            WatermarkSource.TabIndex = 27;
            WatermarkSource.TextBoxWidth = 143;
            WatermarkSource.Value = "";
            WatermarkSource.Word = StringTable.StringTable.GetString2(122266);
            // 
            // SetupButton
            // 
            SetupButton.Id = StringTable.StringTable.GetString2(468458);
            SetupButton.Location = new System.Drawing.Point(264, 0);
            SetupButton.Name = StringTable.StringTable.GetString2(122366);
            SetupButton.Size = new System.Drawing.Size(72, 51);
            SetupButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(122384)))});
            SetupButton.TabIndex = 26;
            SetupButton.Click += new System.EventHandler(OnSetupClick);
            // 
            // PrintButton
            // 
            PrintButton.Id = StringTable.StringTable.GetString2(468534);
            PrintButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(122516)))});
            PrintButton.Location = new System.Drawing.Point(711, 0);
            PrintButton.Name = StringTable.StringTable.GetString2(122572);
            PrintButton.Size = new System.Drawing.Size(82, 70);
            PrintButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(122590)))});
            PrintButton.TabIndex = 17;
            PrintButton.Click += new System.EventHandler(OnPrintClick);
            // 
            // ColoredPrintCheck
            // 
            ColoredPrintCheck.Id = StringTable.StringTable.GetString2(468610);
            ColoredPrintCheck.Location = new System.Drawing.Point(264, 53);
            ColoredPrintCheck.Name = StringTable.StringTable.GetString2(122722);
            ColoredPrintCheck.Size = new System.Drawing.Size(84, 18);
            ColoredPrintCheck.TabIndex = 41;
            ColoredPrintCheck.Text = StringTable.StringTable.GetString2(122746);
            ColoredPrintCheck.Word = StringTable.StringTable.GetString2(122746);
            ColoredPrintCheck.CheckedChanged += new System.EventHandler(OnImageCheckChanged);
            // 
            // ImageForAllPagesCheck
            // 
            ImageForAllPagesCheck.Id = StringTable.StringTable.GetString2(468686);
            ImageForAllPagesCheck.Location = new System.Drawing.Point(491, 52);
            ImageForAllPagesCheck.Name = StringTable.StringTable.GetString2(122840);
            ImageForAllPagesCheck.Size = new System.Drawing.Size(90, 18);
            ImageForAllPagesCheck.TabIndex = 41;
            ImageForAllPagesCheck.Text = StringTable.StringTable.GetString2(122856);
            ImageForAllPagesCheck.Word = StringTable.StringTable.GetString2(122856);
            ImageForAllPagesCheck.CheckedChanged += new System.EventHandler(OnImageCheckChanged);
            // 
            // PrintPanel
            // 
            PrintPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PrintPanel.Controls.Add(PrintView);
            PrintPanel.Id = StringTable.StringTable.GetString2(468762);
            PrintPanel.Location = new System.Drawing.Point(0, 153);
            PrintPanel.Name = StringTable.StringTable.GetString2(122954);
            PrintPanel.Size = new System.Drawing.Size(868, 491);
            PrintPanel.TabIndex = 10;
            PrintPanel.Text = StringTable.StringTable.GetString2(116806);
            PrintPanel.Visible = false;
            // 
            // PrintView
            // 
            PrintView.AutoScroll = false;
            PrintView.Dock = System.Windows.Forms.DockStyle.Fill;
            PrintView.Location = new System.Drawing.Point(0, 0);
            PrintView.MyReportGrid = ReportGrid;
            PrintView.Name = StringTable.StringTable.GetString2(3506);
            PrintView.PrintColored = false;
            PrintView.ReportSetup = reportSetup;
            PrintView.Size = new System.Drawing.Size(868, 491);
            PrintView.TabIndex = 2;
            PrintView.WootermarkText = "";
            PrintView.Zoom = 1d;
            PrintView.PrintingFinished += new System.EventHandler(OnPageChanged);
            // 
            // FrameSkinner
            // 
            FrameSkinner.Form = this;
            // 
            // GridContextMenu
            // 
            GridContextMenu.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(0), 9f);
            GridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { RefreshMenuItem });
            GridContextMenu.Name = StringTable.StringTable.GetString2(128912);
            GridContextMenu.Size = new System.Drawing.Size(200, 26);
            // 
            // RefreshMenuItem
            // 
            RefreshMenuItem.Name = StringTable.StringTable.GetString2(128924);
            RefreshMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            RefreshMenuItem.Size = new System.Drawing.Size(199, 22);
            RefreshMenuItem.Text = StringTable.StringTable.GetString2(128924);
            RefreshMenuItem.Visible = false;
            RefreshMenuItem.Click += new System.EventHandler(OnRefreshMenuClick);
            // 
            // FormToolTip
            // 
            FormToolTip.IsBalloon = true;
            FormToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // HallReservations
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(868, 644);
            ContextMenuStrip = GridContextMenu;
            Controls.Add(Ribbon);
            Controls.Add(MainPanel);
            Controls.Add(PrintPanel);
            MinimumSize = new System.Drawing.Size(811, 660);
            Name = StringTable.StringTable.GetString2(129002);
            Text = StringTable.StringTable.GetString2(129002);
            Load += new System.EventHandler(OnFormLoad);
            Shown += new System.EventHandler(OnFormIdle);
            ((ISupportInitialize)Ribbon).EndInit();
            ((ISupportInitialize)ApplicationMenu).EndInit();
            ((ISupportInitialize)ExportPopupMenu).EndInit();
            ((ISupportInitialize)TbReport).EndInit();
            TbReport.ResumeLayout(false);
            TbReport.PerformLayout();
            ((ISupportInitialize)RgRefresh).EndInit();
            RgRefresh.ResumeLayout(false);
            RgRefresh.PerformLayout();
            ((ISupportInitialize)obdavoRibbonGroup2).EndInit();
            obdavoRibbonGroup2.ResumeLayout(false);
            obdavoRibbonGroup2.PerformLayout();
            ((ISupportInitialize)obdavoRibbonGroup3).EndInit();
            obdavoRibbonGroup3.ResumeLayout(false);
            obdavoRibbonGroup3.PerformLayout();
            MainPanel.ResumeLayout(false);
            GridPanel.ResumeLayout(false);
            GridInnerPanel.ResumeLayout(false);
            GridInnerPanel.PerformLayout();
            ReportStatusBar.ResumeLayout(false);
            ReportStatusBar.PerformLayout();
            StatusNotificationsArea.ResumeLayout(false);
            StatusNotificationsArea.PerformLayout();
            ProgressPane.ResumeLayout(false);
            ProgressPane.PerformLayout();
            StatusControlsArea.ResumeLayout(false);
            StatusControlsArea.PerformLayout();
            CountPane.ResumeLayout(false);
            TabPanel.ResumeLayout(false);
            ControlList.ResumeLayout(false);
            TbConsts.ResumeLayout(false);
            TbConsts.PerformLayout();
            ColumnsPanel.ResumeLayout(false);
            ServicesPanel.ResumeLayout(false);
            RoomsPanel.ResumeLayout(false);
            ((ISupportInitialize)RibbonTab).EndInit();
            RibbonTab.ResumeLayout(false);
            RibbonTab.PerformLayout();
            ((ISupportInitialize)PrintNewGroup).EndInit();
            PrintNewGroup.ResumeLayout(false);
            PrintNewGroup.PerformLayout();
            ((ISupportInitialize)PrintOptionsGroup).EndInit();
            PrintOptionsGroup.ResumeLayout(false);
            PrintOptionsPanel.ResumeLayout(false);
            PrintOptionsPanel.PerformLayout();
            ((ISupportInitialize)ZoomPercent).EndInit();
            ((ISupportInitialize)PageNumber).EndInit();
            PrintPanel.ResumeLayout(false);
            GridContextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion Codes
    }
}
