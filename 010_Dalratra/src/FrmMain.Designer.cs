namespace Dalratra
{
    using System;
    using Dalratra.Controls.EnterData;
    using Dalratra.Controls.GenaralControls;
    using Dalratra.Controls.Ribbon;
    using Dalratra.Forms.MainForms;
    using Elegant.Ui;
    using WF = System.Windows.Forms;

    /// <summary>
    /// The main window's designer part, in its plainest working form: the ribbon with its
    /// application menu, tab pages and the groups the program fills, the date group with its
    /// calendar pop-up, and the status bar with the version, database, user and registration
    /// labels. Only the controls that the code reads are created.
    /// </summary>
    public partial class FrmMain
    {
        /// <summary>Registration, dongle and bug-report line of the status bar.</summary>
        public Elegant.Ui.Label UserEmail;
        /// <summary>The period's end date (the year of opened bills is taken from it).</summary>
        public Elegant.Ui.DateTimePicker EndDate;
        /// <summary>The tab area that a full-window form shows instead of the main page.</summary>
        public Elegant.Ui.TabControl MainTab;
        /// <summary>The area of the main page.</summary>
        public Elegant.Ui.Panel MainPage;
        private ObdavoButton exitButton;
        private ObdavoButton optionsButton;

        /// <summary>The calendar of the date group; the main page reads its selection.</summary>
        public WF.MonthCalendar mTh
        {
            get { return calendar; }
        }

        /// <summary>The form last recorded as active (by ShowInfo, a menu action, or MDI activation).</summary>
        public WF.Form LastActiveForm
        {
            get { return activeFormCache; }
        }

        public void SetLastActiveForm(WF.Form Frm)
        {
            activeFormCache = Frm;
        }

        /// <summary>The active MDI child, else the form last recorded as active.</summary>
        public WF.Form GetActiveForm()
        {
            return ActiveMdiChild ?? activeFormCache;
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null) activeFormCache = ActiveMdiChild;
        }

        /// <summary>
        /// Until a database is open its commands stay disabled; opening one enables them again.
        /// </summary>
        public void CloseActivies()
        {
            RbtClose.Enabled = false;
            BtTools.SetEnable(false);
            BtBackupDatabase.Enabled = false;
            DrpTemplates.SetEnable(false);
            MnuEmport_Export.SetEnable(false);
        }

        /// <summary>
        /// Shows again what closing the database hid: the database tab pages, the database
        /// commands and the user label.
        /// </summary>
        public void LoadAfterOpenDatabase()
        {
            foreach (ObdavoRibbonTabPage page in RbMain.TabPages)
                if (page.ForDatabase) page.Visible = true;
            RbtClose.Visible = true;
            BtTools.Visible = true;
            MnuEmport_Export.Visible = true;
            DrpTemplates.Visible = true;
            BtBackupDatabase.Visible = true;
            LpUsr.Visible = true;
        }

        /// <summary>
        /// The mini edition has no form builder and no special-edition tabs: the customize and gym
        /// pages go.
        /// </summary>
        private void RemoveTabPages()
        {
            RbMain.TabPages.Remove(RbCustomize);
            RbMain.TabPages.Remove(TbGym);
        }

        private static ObdavoRibbonTabPage NewTabPage(string Name, string Word, bool ForDatabase)
        {
            ObdavoRibbonTabPage page = new ObdavoRibbonTabPage();
            page.Name = Name;
            page.Word = Word;
            page.ForDatabase = ForDatabase;
            return page;
        }

        private static ObdavoRibbonGroup NewGroup(string Name, string Word, EventHandler Customize)
        {
            ObdavoRibbonGroup group = new ObdavoRibbonGroup();
            group.Name = Name;
            group.Word = Word;
            group.Text = Word;
            if (Customize != null)
            {
                // A right click on the group offers its customizing (the order of its buttons).
                WF.ContextMenuStrip menu = new WF.ContextMenuStrip();
                menu.Items.Add("Customize", null, Customize);
                group.ContextMenuStrip = menu;
            }
            return group;
        }

        private static ObdavoButton NewButton(string Name, string Word, string Command)
        {
            ObdavoButton button = new ObdavoButton();
            button.Name = Name;
            button.Word = Word;
            if (Command != null)
            {
                button.CommandType = CommandType.OpenCard;
                button.MyCommand = Command;
            }
            return button;
        }

        private static ObdavoRibbonDropDown NewDropDown(string Name, string Word, Popup Menu)
        {
            ObdavoRibbonDropDown dropDown = new ObdavoRibbonDropDown();
            dropDown.Name = Name;
            dropDown.Word = Word;
            dropDown.Popup = Menu;
            return dropDown;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            frameSkinner = new FormFrameSkinner(components);
            RbMain = new ObdavoRibbon();
            AppMenu = new ObdavoApplicationMenu();
            applicationMenuRightPanePopupMenu1 = new ObdavoApplicationMenuRightPanePopupMenu();
            exportMenuPopup = new ObdavoApplicationMenuRightPanePopupMenu();
            toolsMenuPopup = new ObdavoApplicationMenuRightPanePopupMenu();
            fileMenuPopup = new ObdavoApplicationMenuRightPanePopupMenu();
            CTGRqUpdate = new ObdavoRibbonContextualTabGroup();
            calendarPopup = new PopupMenu();
            mainStatusBar = new ObdavoStatusBar();
            SuspendLayout();

            // Application menu: the database and program commands.
            BTNew = NewButton("BTNew", "New database", null);
            BTNew.Click += OnNewDatabaseClicked;
            fileMenuButton = NewButton("fileMenuButton", "Open database", null);
            fileMenuButton.Click += OnOpenQuickDatabaseClicked;
            settingsButton = NewButton("settingsButton", "Connection settings", null);
            settingsButton.Click += OnConnectionSettingsClicked;
            RbtClose = NewButton("RbtClose", "Close database", null);
            RbtClose.Click += OnCloseDatabaseClicked;
            BtBackupDatabase = NewButton("BtBackupDatabase", "Backup", "trDatabaseBackup");
            exportButton = NewButton("exportButton", "Export data", "trExportData");
            importButton = NewButton("importButton", "Import data", "trImportData");
            exportMenuPopup.Items.Add(exportButton);
            exportMenuPopup.Items.Add(importButton);
            MnuEmport_Export = NewDropDown("MnuEmport_Export", "Import / Export", exportMenuPopup);
            optionsButton = NewButton("optionsButton", "Options", "trOptions");
            usersButton = NewButton("usersButton", "Users and groups", "trGroupsUsers");
            toolsMenuPopup.Items.Add(optionsButton);
            toolsMenuPopup.Items.Add(usersButton);
            BtTools = NewDropDown("BtTools", "Tools", toolsMenuPopup);
            templateApplyButton = NewButton("templateApplyButton", "Reports templates", "trReportsTemplates");
            fileMenuPopup.Items.Add(templateApplyButton);
            DrpTemplates = NewDropDown("DrpTemplates", "Templates", fileMenuPopup);
            exitButton = NewButton("exitButton", "Exit", null);
            exitButton.Click += OnExitClicked;
            AppMenu.Name = "AppMenu";
            AppMenu.Items.AddRange(new WF.Control[] { BTNew, fileMenuButton, settingsButton, RbtClose, BtBackupDatabase, MnuEmport_Export, BtTools, DrpTemplates, exitButton });
            applicationMenuRightPanePopupMenu1.Name = "applicationMenuRightPanePopupMenu1";
            AppMenu.RightPaneControl = applicationMenuRightPanePopupMenu1;

            // Options tab: style, windows type, language, password, the toggled group.
            RbTpOptions = NewTabPage("RbTpOptions", "Options", false);
            settingsGroup = NewGroup("settingsGroup", "Settings", null);
            CmbStyle = new EnterComboData();
            CmbStyle.Name = "CmbStyle";
            CmbStyle.SelectedIndexChanged += OnStyleChanged2;
            CmbWindowsType = new EnterComboData();
            CmbWindowsType.Name = "CmbWindowsType";
            LanguageDropDown = new SpDropDown();
            LanguageDropDown.Name = "LanguageDropDown";
            LanguageDropDown.Word = "Language";
            BtChangePass = NewButton("BtChangePass", "Change password", null);
            BtnToggle = NewButton("BtnToggle", "More", null);
            BtnToggle.Click += OnToggleClick;
            settingsGroup.Controls.AddRange(new WF.Control[] { CmbStyle, CmbWindowsType, LanguageDropDown, BtChangePass, BtnToggle });
            GrToggleGroup = NewGroup("GrToggleGroup", "More", null);
            GrToggleGroup.Visible = false;
            RbTpOptions.Controls.AddRange(new WF.Control[] { settingsGroup, GrToggleGroup });

            // Main page tab: date, search, the customized commands and messages.
            RbMainPage = NewTabPage("RbMainPage", "Main", true);
            GrDateGroup = NewGroup("GrDateGroup", "Date", null);
            GrDateGroup.Visible = false;
            dateTextBox = new Elegant.Ui.TextBox();
            dateTextBox.Name = "dateTextBox";
            filterDropDown = new Elegant.Ui.DropDown();
            filterDropDown.Name = "filterDropDown";
            filterDropDown.Text = "...";
            filterDropDown.Popup = calendarPopup;
            okButton = new Elegant.Ui.Button();
            okButton.Name = "okButton";
            cancelButton = new Elegant.Ui.Button();
            cancelButton.Name = "cancelButton";
            cancelButton.Text = ">";
            applyButton = new Elegant.Ui.Button();
            applyButton.Name = "applyButton";
            applyButton.Text = "<";
            calendarPopup.Items.AddRange(new WF.Control[] { applyButton, okButton, cancelButton });
            EndDate = new Elegant.Ui.DateTimePicker();
            EndDate.Name = "EndDate";
            GrDateGroup.Controls.AddRange(new WF.Control[] { dateTextBox, filterDropDown, EndDate });
            mainGroup = NewGroup("mainGroup", "Search", null);
            formMainSearch1 = new FormMainSearch();
            formMainSearch1.Name = "formMainSearch1";
            TxPrBalance = new ObdavoTextBox();
            TxPrBalance.Name = "TxPrBalance";
            TxPrBalance.ReadOnly = true;
            MnPic = new WF.PictureBox();
            MnPic.Name = "MnPic";
            MnPic.SizeMode = WF.PictureBoxSizeMode.Zoom;
            MnPic.Visible = false;
            mainGroup.Controls.AddRange(new WF.Control[] { formMainSearch1, TxPrBalance, MnPic });
            GrCustomOperations = NewGroup("GrCustomOperations", "Operations", OnCustomOperationsClick);
            RdCustomButtons = NewGroup("RdCustomButtons", "Quick commands", OnCustomButtonsClick);
            TbNotes = NewGroup("TbNotes", "Notes", OnNotesClick);
            GrCustomMessages = NewGroup("GrCustomMessages", "Messages", null);
            GrWorkFlows = NewGroup("GrWorkFlows", "Work flows", OnWorkFlowsClick);
            GrGuides = NewGroup("GrGuides", "Guides", null);
            windowGroup = NewGroup("windowGroup", "Windows", null);
            windowCloseAllButton = NewButton("windowCloseAllButton", "Close all", null);
            windowCloseAllButton.Click += OnCloseOpenForms;
            windowGroup.Controls.Add(windowCloseAllButton);
            RbMainPage.Controls.AddRange(new WF.Control[] { GrDateGroup, mainGroup, GrCustomOperations, RdCustomButtons, TbNotes, GrCustomMessages, GrWorkFlows, GrGuides, windowGroup });

            // Entries, bills, reports, HR, customizing, tools and the other database tabs.
            RbEntries = NewTabPage("RbEntries", "Entries", true);
            GrBonds = NewGroup("GrBonds", "Bonds", BndCustomize_Click);
            GrTransfers = NewGroup("GrTransfers", "Transfers", OnTransfersClick);
            RbExpensesDistribution = NewGroup("RbExpensesDistribution", "Expenses distribution", null);
            RbEntries.Controls.AddRange(new WF.Control[] { GrBonds, GrTransfers, RbExpensesDistribution });
            RbBills = NewTabPage("RbBills", "Bills", true);
            GrpBills = NewGroup("GrpBills", "Bills", null);
            GrPOS = NewGroup("GrPOS", "Point of sale", OnPosClick);
            GrServicesBills = NewGroup("GrServicesBills", "Services", null);
            GrAssetsBills = NewGroup("GrAssetsBills", "Assets", null);
            RbManufatureBills = NewGroup("RbManufatureBills", "Manufacturing bills", null);
            GrManufacturing = NewGroup("GrManufacturing", "Manufacturing", null);
            RbBorrow = NewGroup("RbBorrow", "Borrow", null);
            TbContracts = NewGroup("TbContracts", "Contracts", null);
            RbBills.Controls.AddRange(new WF.Control[] { GrpBills, GrPOS, GrServicesBills, GrAssetsBills, RbManufatureBills, GrManufacturing, RbBorrow, TbContracts });
            RdReports = NewTabPage("RdReports", "Reports", true);
            GrCustomReports = NewGroup("GrCustomReports", "Reports", OnCustomReportsClick);
            RdReports.Controls.Add(GrCustomReports);
            RdIndexes = NewTabPage("RdIndexes", "Indexes", true);
            TbHr = NewTabPage("TbHr", "Human resources", true);
            GrAttendance = NewGroup("GrAttendance", "Attendance", OnAttendanceClick);
            GrFullAttendance = NewGroup("GrFullAttendance", "Full attendance", null);
            GrSalarySlips = NewGroup("GrSalarySlips", "Salary slips", null);
            GrCHrForms = NewGroup("GrCHrForms", "HR forms", null);
            TbHr.Controls.AddRange(new WF.Control[] { GrAttendance, GrFullAttendance, GrSalarySlips, GrCHrForms });
            TbGym = NewTabPage("TbGym", "Gym", true);
            RbCustomize = NewTabPage("RbCustomize", "Customize", true);
            GrCustomize = NewGroup("GrCustomize", "Customized forms", OnCustomizeClick);
            GrCutomizeEdit = NewGroup("GrCutomizeEdit", "Edit", null);
            GrDataSittings = NewGroup("GrDataSittings", "Data settings", null);
            RbCustomize.Controls.AddRange(new WF.Control[] { GrCustomize, GrCutomizeEdit, GrDataSittings });
            RbTools = NewTabPage("RbTools", "Tools", true);
            adminGroup = NewGroup("adminGroup", "Tools", null);
            BtCallsSensor = NewButton("BtCallsSensor", "Calls sensor", null);
            importCsvButton = NewButton("importCsvButton", "Maintenance settings", null);
            importExcelButton = NewButton("importExcelButton", "Merge two items", null);
            pic001Button = NewButton("pic001Button", "Picture", null);
            adminGroup.Controls.AddRange(new WF.Control[] { BtCallsSensor, importCsvButton, importExcelButton, pic001Button });
            RbTools.Controls.Add(adminGroup);

            // The update tab shows when the database is older than the program.
            contextTab = NewTabPage("contextTab", "Update", true);
            updateGroup = NewGroup("updateGroup", "Update", null);
            contextTab.Controls.Add(updateGroup);
            CTGRqUpdate.Text = "Update";
            CTGRqUpdate.Visible = false;
            CTGRqUpdate.TabPages.Add(contextTab);

            RbMain.Name = "RbMain";
            RbMain.ApplicationMenu = AppMenu;
            RbMain.TabPages.AddRange(new RibbonTabPage[] { RbTpOptions, RbMainPage, RbEntries, RbBills, RdReports, RdIndexes, TbHr, TbGym, RbCustomize, RbTools, contextTab });

            // Status bar: version, database, user, dongle and registration lines.
            LpVrsn = new Elegant.Ui.Label();
            LpVrsn.Name = "LpVrsn";
            LplDb = new Elegant.Ui.Label();
            LplDb.Name = "LplDb";
            LplDb.Visible = false;
            LpUsr = new Elegant.Ui.Label();
            LpUsr.Name = "LpUsr";
            LpUsr.Visible = false;
            Lpdng = new Elegant.Ui.Label();
            Lpdng.Name = "Lpdng";
            UserEmail = new Elegant.Ui.Label();
            UserEmail.Name = "UserEmail";
            foreach (Elegant.Ui.Label l in new Elegant.Ui.Label[] { UserEmail, Lpdng, LpUsr, LplDb, LpVrsn })
            {
                l.Dock = WF.DockStyle.Left;
                l.Width = 160;
                mainStatusBar.ControlsArea.Controls.Add(l);
            }
            mainStatusBar.Name = "mainStatusBar";

            // The main page area and the tab area; both start hidden.
            MainTab = new Elegant.Ui.TabControl();
            MainTab.Name = "MainTab";
            MainTab.Dock = WF.DockStyle.Top;
            MainTab.Visible = false;
            MainPage = new Elegant.Ui.Panel();
            MainPage.Name = "MainPage";
            MainPage.Dock = WF.DockStyle.Fill;
            MainPage.Visible = false;
            obdavoPanel1 = new ObdavoPanel();
            obdavoPanel1.Name = "obdavoPanel1";
            obdavoPanel1.Visible = false;

            frameSkinner.Form = this;
            ClientSize = new System.Drawing.Size(1024, 700);
            Controls.Add(MainPage);
            Controls.Add(MainTab);
            Controls.Add(obdavoPanel1);
            Controls.Add(RbMain);
            Controls.Add(mainStatusBar);
            IsMdiContainer = true;
            Name = "FrmMain";
            WindowState = WF.FormWindowState.Maximized;
            MdiChildActivate += OnMdiChildActivate;
            Shown += FrmMain_Shown;
            VisibleChanged += FrmMain_VisibleChanged;
            ResumeLayout(false);
            PerformLayout();
            InitializeCalendarControls();
        }
    }
}
