/*
 * Shows program events in a grid that refreshes on a timer, filtered by a tree of checked users
 * and a list of checked event types. On load, InitializeViewer starts the timer, adds the
 * event-type choices and grid columns, and fills EventsList with code/name pairs from two database
 * tables plus four fixed entries. Each tick is skipped while another is running. A tick builds the
 * user tree the first time, then FillEvents runs the query from GetEventsQuery and GetFilter and
 * inserts the rows at the top of the grid. EvtNo is formatted into the count query and the filter,
 * and is updated from the last row read. The checked users are cached in tvLisUsers, which is
 * emptied whenever a tree check changes or the tree is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.XtraControls.XtrToolStrip;
using Dalratra.Controls.EnterDataXtra;
using System.ComponentModel;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.Forms;
using Dalratra.Controls.DalratraControls.XtrToolStrip;

namespace Dalratra.Forms.Tools
{
    /// <summary>
    /// عارض السجلات
    /// </summary>
    public class FrmEventsViewer : XtrForm
    {
        /// <summary>
        /// Created in InitializeViewer; the first tick comes after 1 second and TmrReLoadTick then
        /// raises the interval to 10 seconds.
        /// </summary>
        Timer tmrReLoad;
        /// <summary>
        /// Stays 0 until CreateEvents fetches a starting number; after a FillEvents that reads
        /// rows, it takes the value from the last row.
        /// </summary>
        int EvtNo = 0;
        /// <summary>
        /// Filled once by FillTypeOfEvents; GetEventsQuery turns each pair into one parenthesised
        /// piece of the query.
        /// </summary>
        List<TowStringsValue> EventsList;
        /// <summary>
        /// Set for the length of a tick's load so a tick that arrives before it finishes returns at
        /// once.
        /// </summary>
        bool isLoading = false;

        /// <summary>
        /// عارض السجلات
        /// </summary>
        public FrmEventsViewer()
        {
            // Runs before InitializeComponent because the designer code reads many captions and
            // fonts through GetString2.
            StringResources.StringTable.InitializeStrings();
            InitializeComponent();
            this.Load += new EventHandler(FrmEventsViewer_load);
            // Group nodes use image index 0 and user nodes use index 1, matching the indexes
            // CreateEvents passes.
            tvListOfUsers.AddImage(global::Dalratra.Properties.Resources.Group);
            tvListOfUsers.AddImage(global::Dalratra.Properties.Resources.Pic043);
            EvDoxGrid.AllowAddRows = false;
            EvDoxGrid.AllowDeleteRows = false;
            // Must exist before InitializeViewer runs, because FillTypeOfEvents appends to it.
            EventsList = new List<TowStringsValue>();
        }
        void FrmEventsViewer_load(object c, EventArgs e)
        {
            InitializeViewer();
        }
        void InitializeViewer()
        {
            // Passing components puts the timer in the container that Dispose releases.
            tmrReLoad = new Timer(components);
            tmrReLoad.Interval = 1000;
            tmrReLoad.Tick += new EventHandler(TmrReLoadTick);
            tmrReLoad.Enabled = true;
            AllUsers.IsExpand = true;
            // Seven choices, all checked at start; GetFilter reads the names of the checked items
            // to build its code lists.
            eventTypeChecks.AddChoice("A0005000", "C000064", true);
            eventTypeChecks.AddChoice("A0005011", "A100001", true);
            eventTypeChecks.AddChoice("A0005012", "A100006", true);
            eventTypeChecks.AddChoice("A0005013", "A100003", true);
            eventTypeChecks.AddChoice("A0005014", "A100005", true);
            eventTypeChecks.AddChoice("A0005015", "C000001", true);
            eventTypeChecks.AddChoice("A0005016", "C000002", true);
            // The column keys match the names FillEvents writes into row 0.
            EvDoxGrid.AddTextColumn("CId", "كود الحدث", 100, true);
            EvDoxGrid.AddTextColumn("UserAsId", "الموظف", 100, true);
            EvDoxGrid.AddTextColumn("EventType", "الحدث", 100, true);
            EvDoxGrid.AddTextColumn("Note", "ملاحظات", 100, true);
            // Both date columns receive the same EventDate; one shows it in the short date format,
            // the other shows only the time as HH:mm:ss.
            EvDoxGrid.AddDateColumn("Start_Date", "من التاريخ", 100, false, DatabaseProperties.ShortDateFormat);
            EvDoxGrid.AddDateColumn("End_Date", "حتى التاريخ", 100, false, "HH:mm:ss");
            EvDoxGrid.AddTextColumn(StringResources.StringTable.GetString2(7012), "اخرى", 100, true);
            this.FillTypeOfEvents();
            // Hooked after setup, so the Checked = true assignments in CreateEvents also fire it
            // and empty the user cache.
            tvListOfUsers.AfterCheck += new TreeViewEventHandler(tvListOfUsers_AfterCheck);
        }

        void tvListOfUsers_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Reading the property first builds the cache if it is null, then this empties it;
            // either way the next read rebuilds it from the current checks.
            ListOfUsers.Clear();
        }
        void FillTypeOfEvents()
        {
            // The first source takes CId as the code and a translated name column as the text.
            TBReader tBReader = Functions.GetTBReader("SELECT * FROM ProgramsEvents ORDER BY CId", DataAccessingType.Database);
            while (tBReader.Read())
            {
                EventsList.Add(new TowStringsValue(tBReader.GetString("CId"), Translator.Term(tBReader.GetString(StringResources.StringTable.GetString2(322688)))));
            }
            tBReader = Functions.GetTBReader("SELECT * FROM XtraForms ORDER BY SerialKey", DataAccessingType.Database);
            while (tBReader.Read())
            {
                EventsList.Add(new TowStringsValue(tBReader.GetString(StringResources.StringTable.GetString2(5704)), Translator.Term(tBReader.GetString(StringResources.StringTable.GetString2(322688)))));
            }
            // The fixed pairs go after the database rows; the last one reuses the code of the
            // first event-type choice.
            EventsList.Add(new TowStringsValue("00001", Translator.Term("تسجيل الدخول")));
            EventsList.Add(new TowStringsValue("00002", Translator.Term("فاتورة مبيعات")));
            EventsList.Add(new TowStringsValue("00003", Translator.Term("فاتورة مشتريات")));
            EventsList.Add(new TowStringsValue("A0005000", Translator.Term("أخرى")));
        }
        public new void ShowMe()
        {
            base.ShowMe();
        }
        void TmrReLoadTick(object c, EventArgs e)
        {
            if (isLoading) return;
            isLoading = true;
            // Only raises the interval, so the 1 s first delay becomes 10 s from then on and
            // larger values are left alone.
            if (tmrReLoad.Interval < 10000) tmrReLoad.Interval = 10000;
            // The tree is built only while it is empty; the reload button rebuilds it at any time.
            if (tvListOfUsers.Nodes.Count < 1) CreateEvents();
            FillEvents();
            isLoading = false;
        }
        void CreateEvents()
        {
            // Fetched only while EvtNo is below 1, so rebuilding the tree after events were read
            // keeps the current number.
            if (EvtNo < 1) EvtNo = Functions.CInt(Functions.GetNumber(StringResources.StringTable.GetString2(4269140), DataAccessingType.ConnectionSQL));
            tvListOfUsers.Nodes.Clear();
            TBReader tBReader = Functions.GetTBReader(StringResources.StringTable.GetString2(4269194), DataAccessingType.Default);
            while (tBReader.Read())
            {
                // A null group value falls back to a fixed key; an existing group node with that
                // key is reused, otherwise a new one is added with image 0.
                string groupKey = Functions.IsNull(tBReader[StringResources.StringTable.GetString2(18150)], StringResources.StringTable.GetString2(24656)).ToString();
                TreeNode TNG = tvListOfUsers.Nodes.IndexOfKey(groupKey) < 0
                    ? tvListOfUsers.Nodes.Add(groupKey, Functions.CString(Functions.IsNull(tBReader[StringResources.StringTable.GetString2(7012)], ProgramLanguage.Term("مجموعات المستخدمين"))), 0, 0)
                    : tvListOfUsers.Nodes.Find(groupKey, false)[0];
                TNG.Checked = true;
                string userKey = Functions.IsNull(tBReader[StringResources.StringTable.GetString2(85852)], StringResources.StringTable.GetString2(24656)).ToString();
                string userText = tBReader.GetString("CId") + StringResources.StringTable.GetString2(1402) + Functions.IsNull(tBReader["UserAsId"], ProgramLanguage.Term("مجموعات المستخدمين")).ToString() + StringResources.StringTable.GetString2(8254);
                // userKey becomes the node's Name, which ListOfUsers collects for the query's user
                // list.
                TNG.Nodes.Add(userKey, userText, 1, 1).Checked = true;
            }
            // Drops the cached user list so the next ListOfUsers read reflects the rebuilt tree.
            if (tvLisUsers != null) tvLisUsers.Clear();
        }
        void BtnReloadClick(object c, EventArgs e)
        {
            // Rebuilds only the tree; the grid keeps its rows and the next tick adds new ones.
            CreateEvents();
        }
        /// <summary>
        /// Walks only two levels and collects the names of checked user nodes; the group nodes' own
        /// checks are not consulted. An empty result is rebuilt on every read.
        /// </summary>
        List<string> ListOfUsers
        {
            get
            {
                if (tvLisUsers == null || tvLisUsers.Count == 0)
                {
                    tvLisUsers = new List<string>();
                    foreach (TreeNode td in tvListOfUsers.Nodes)
                        foreach (TreeNode mm in td.Nodes)
                            if (mm.Checked) tvLisUsers.Add(mm.Name);
                }
                return tvLisUsers;
            }
        }
        string GetFilter()
        {
            // Starts the filter from EvtNo and wraps it between two table strings when it is not
            // empty.
            string filter = string.Format(StringResources.StringTable.GetString2(4269640), EvtNo);
            if (filter.Length > 0)
            {
                filter = StringResources.StringTable.GetString2(1402) + filter + StringResources.StringTable.GetString2(8254);
            }
            string userCodes = "";
            string eventCodes = "";
            // Every checked item's name goes into eventCodes, and names whose EnCoding.Val is
            // above 9 also go into userCodes. The separator is added only once the list is longer
            // than 2 characters.
            foreach (ListViewItem item in eventTypeChecks.Items)
            {
                if (item.Checked)
                {
                    if (EnCoding.Val(item.Name) > 9)
                    {
                        if (userCodes.Length > 2) userCodes += StringResources.StringTable.GetString2(950910);
                        userCodes += StringResources.StringTable.GetString2(950958) + item.Name;
                    }
                    if (eventCodes.Length > 2) eventCodes += StringResources.StringTable.GetString2(950910);
                    eventCodes += StringResources.StringTable.GetString2(950958) + item.Name;
                }
            }
            // The user codes are OR-ed onto an existing filter against Ouser, or used on their own
            // when there is no filter yet.
            if (userCodes.Length > 2)
            {
                if (filter.Length > 2)
                    filter = " ( " + filter + " OR Ouser IN (" + userCodes + ")) ";
                else filter = StringResources.StringTable.GetString2(1402) + userCodes + ")";
            }
            if (eventCodes.Length > 2)
            {
                eventCodes = StringResources.StringTable.GetString2(1402) + eventCodes + ") ";
                if (filter.Length > 3) filter += StringResources.StringTable.GetString2(8702);
                filter += eventCodes;
            }
            // Each checked user is quoted with its single quotes doubled, so O'Neil becomes
            // 'O''Neil'; no separator is added right after the opening parenthesis.
            string users = "\nOuser IN(";
            foreach (string user in ListOfUsers)
            {
                if (!users.EndsWith("(")) users += StringResources.StringTable.GetString2(950910);
                users += "'" + user.Replace("'", "''") + "'";
            }
            if (users.Length > 2)
            {
                users = StringResources.StringTable.GetString2(1402) + users + ") ";
                if (filter.Length > 3) filter += StringResources.StringTable.GetString2(8702);
                filter += users;
            }
            // WHERE is prefixed only when the trimmed filter is longer than 3 characters.
            if (filter.Trim().Length > 3) filter = " WHERE" + filter;
            return filter;
        }
        void FillEvents()
        {
            // Returns without querying when the count for EvtNo is below 1 or no user is checked.
            if (Functions.GetNumber(string.Format(StringResources.StringTable.GetString2(4269562), EvtNo), DataAccessingType.ConnectionSQL) < 1 || ListOfUsers.Count < 1) return;
            TBReader tBReader = Functions.GetTBReader(GetEventsQuery(), DataAccessingType.Default);
            while (tBReader.Read())
            {
                // Each row is inserted at index 0, so a row read later ends up above the rows read
                // before it.
                EvDoxGrid.Rows.Insert(0).Key = tBReader.GetString("CId");
                EvDoxGrid["CId", 0] = tBReader["CId"];
                EvDoxGrid["UserAsId", 0] = tBReader["UserAsId"];
                EvDoxGrid["EventType", 0] = tBReader["EventType"];
                EvDoxGrid["Note", 0] = tBReader.IsNull("TheMsg", "Note");
                EvDoxGrid["Start_Date", 0] = tBReader["EventDate"];
                EvDoxGrid["End_Date", 0] = tBReader["EventDate"];
            }
            // Only updated when rows came back, so an empty read keeps the previous number for the
            // next tick.
            if (tBReader.Count > 0) EvtNo = Functions.CInt(tBReader.Rows[tBReader.Count - 1][StringResources.StringTable.GetString2(5704)]);
        }
        /// <summary>
        /// Backing cache for ListOfUsers; it stays null until the first read.
        /// </summary>
        List<string> tvLisUsers;
        /// <summary>
        /// Concatenates table strings with translated term codes into a column list, and wraps each
        /// EventsList pair into a piece of an events list. NoText skips the separator before the
        /// first piece. The final query joins fixed pieces, the events list, the columns and
        /// GetFilter.
        /// </summary>
        string GetEventsQuery()
        {
            string columns = StringResources.StringTable.GetString2(951102) + ProgramLanguage.Term("C000064")
                + StringResources.StringTable.GetString2(951172) + ProgramLanguage.Term("A100001")
                + StringResources.StringTable.GetString2(951206) + ProgramLanguage.Term("A100006")
                + StringResources.StringTable.GetString2(951240) + ProgramLanguage.Term("A100003")
                + StringResources.StringTable.GetString2(951274) + ProgramLanguage.Term("A100005")
                + StringResources.StringTable.GetString2(951308) + ProgramLanguage.Term("C000001")
                + StringResources.StringTable.GetString2(951342) + ProgramLanguage.Term("C000002")
                + StringResources.StringTable.GetString2(951376) + ProgramLanguage.Term(StringResources.StringTable.GetString2(138638))
                + StringResources.StringTable.GetString2(951412) + ProgramLanguage.Term(StringResources.StringTable.GetString2(138686))
                + StringResources.StringTable.GetString2(951448);
            columns += StringResources.StringTable.GetString2(951464);
            string events = "";
            foreach (TowStringsValue ev in EventsList)
            {
                if (!Functions.NoText(events)) events += StringResources.StringTable.GetString2(5004);
                events += " ( " + ev.Value1 + StringResources.StringTable.GetString2(953236) + ev.Value2 + StringResources.StringTable.GetString2(951448);
            }
            events = StringResources.StringTable.GetString2(953250) + events + StringResources.StringTable.GetString2(951464);
            return StringResources.StringTable.GetString2(4269716) + events
                + StringResources.StringTable.GetString2(954110) + columns
                + StringResources.StringTable.GetString2(954196) + GetFilter()
                + StringResources.StringTable.GetString2(954366);
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private XtrEnterDataGrid EvDoxGrid;
        protected XtrToolStrip xtrToolStrip1;
        private XtrToolStripButton btnReload;
        private ToolStripSeparator toolStripSeparator1;
        private XtrToolStripButton btnPreview;
        private XtrPanel pnlEvents;
        private XtrTabPanel tabFilters;
        private XtrAnderControlList filtersList;
        private XtrAnderControl AllUsers;
        private XtrAnderControl eventTypesPanel;
        internal StyledCheckBoxes eventTypeChecks;
        private iGCellStyle cellStyle1;
        private iGColHdrStyle colHdrStyle1;
        private iGCellStyle cellStyle2;
        private YXTreeView tvListOfUsers;
        private ObdavoLabel lblUsers;
        private XtrAnderControl usersPanel;
        internal StyledCheckBoxes userChecks;

        /// <summary>
        /// Disposing the container also disposes the refresh timer created in InitializeViewer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: a read-only grid, a toolbar with a reload button and a disabled
        /// preview button, and a left filter panel whose users section is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEventsViewer));
            this.EvDoxGrid = new XtrEnterDataGrid();
            this.xtrToolStrip1 = new XtrToolStrip();
            this.btnReload = new XtrToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btnPreview = new XtrToolStripButton();
            this.pnlEvents = new XtrPanel();
            this.tabFilters = new XtrTabPanel();
            this.filtersList = new XtrAnderControlList();
            this.AllUsers = new XtrAnderControl();
            this.lblUsers = new ObdavoLabel();
            this.tvListOfUsers = new YXTreeView();
            this.eventTypesPanel = new XtrAnderControl();
            this.eventTypeChecks = new StyledCheckBoxes();
            this.usersPanel = new XtrAnderControl();
            this.userChecks = new StyledCheckBoxes();
            this.cellStyle1 = new iGCellStyle(true);
            this.colHdrStyle1 = new iGColHdrStyle(true);
            this.cellStyle2 = new iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EvDoxGrid)).BeginInit();
            this.xtrToolStrip1.SuspendLayout();
            this.tabFilters.SuspendLayout();
            this.filtersList.SuspendLayout();
            this.AllUsers.SuspendLayout();
            this.eventTypesPanel.SuspendLayout();
            this.usersPanel.SuspendLayout();
            this.SuspendLayout();

            this.EvDoxGrid.AfectRowSaveEvent = false;
            this.EvDoxGrid.AllowAddRows = false;
            this.EvDoxGrid.AllowDeleteRows = false;
            this.EvDoxGrid.AllowUserToSortData = true;
            this.EvDoxGrid.AutoLoadData = true;
            this.EvDoxGrid.AutoSaveData = true;
            this.EvDoxGrid.BackColor = SystemColors.Window;
            this.EvDoxGrid.BorderStyle = iGBorderStyle.Sunken;
            this.EvDoxGrid.ClearOnNew = true;
            this.EvDoxGrid.CurrencyField = "";
            this.EvDoxGrid.Dock = DockStyle.Fill;
            this.EvDoxGrid.ForeColor = SystemColors.WindowText;
            this.EvDoxGrid.Header.Height = 19;
            this.EvDoxGrid.IsNeeded = true;
            this.EvDoxGrid.Location = new Point(286, 46);
            this.EvDoxGrid.MainField = "";
            this.EvDoxGrid.MinRowsCount = 0;
            this.EvDoxGrid.Name = "EvDoxGrid";
            this.EvDoxGrid.NeedToSetChange = true;
            this.EvDoxGrid.OpenOnDoubleClick = false;
            this.EvDoxGrid.PrintOnlySelected = false;
            this.EvDoxGrid.ReadOnly = true;
            this.EvDoxGrid.RecordGuideField = "CId";
            this.EvDoxGrid.SaveinTable = "";
            this.EvDoxGrid.SelectionMode = iGSelectionMode.MultiExtended;
            this.EvDoxGrid.ShowControlsInAllCells = false;
            this.EvDoxGrid.ShowNumbers = true;
            this.EvDoxGrid.Size = new Size(509, 339);
            this.EvDoxGrid.TabIndex = 45;
            this.EvDoxGrid.TreeCol = null;
            this.EvDoxGrid.TreeLines.Color = SystemColors.WindowText;
            this.EvDoxGrid.UseProgramStyle = true;
            this.EvDoxGrid.WindowKey = "";
            this.EvDoxGrid.Word = "";

            this.xtrToolStrip1.AutoPrepareSystemMode = false;
            this.xtrToolStrip1.AutoSize = false;
            this.xtrToolStrip1.Font = new Font(StringResources.StringTable.GetString2(0), 9F);
            this.xtrToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.xtrToolStrip1.ImageScalingSize = new Size(28, 28);
            this.xtrToolStrip1.Items.AddRange(new ToolStripItem[] { this.btnReload, this.toolStripSeparator1, this.btnPreview });
            this.xtrToolStrip1.Location = new Point(286, 0);
            this.xtrToolStrip1.Name = "xtrToolStrip1";
            this.xtrToolStrip1.Size = new Size(509, 46);
            this.xtrToolStrip1.TabIndex = 44;
            this.xtrToolStrip1.Text = "xtrToolStrip1";

            this.btnReload.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReload.Image = ((Image)(resources.GetObject(StringResources.StringTable.GetString2(145014))));
            this.btnReload.ImageScaling = ToolStripItemImageScaling.None;
            this.btnReload.ImageTransparentColor = Color.Magenta;
            this.btnReload.MyCommand = FormCommand.None;
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new Size(89, 43);
            this.btnReload.Text = StringResources.StringTable.GetString2(21348);
            this.btnReload.Word = StringResources.StringTable.GetString2(21348);
            this.btnReload.Click += new EventHandler(this.BtnReloadClick);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 46);

            this.btnPreview.Enabled = false;
            this.btnPreview.Image = global::Dalratra.Properties.Resources.Preview;
            this.btnPreview.ImageTransparentColor = Color.Magenta;
            this.btnPreview.MyCommand = FormCommand.None;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(64, 43);
            this.btnPreview.Text = StringResources.StringTable.GetString2(113786);
            this.btnPreview.Word = StringResources.StringTable.GetString2(113786);

            this.pnlEvents.Dock = DockStyle.Fill;
            this.pnlEvents.Location = new Point(286, 0);
            this.pnlEvents.Name = "pnlEvents";
            this.pnlEvents.Size = new Size(509, 385);
            this.pnlEvents.TabIndex = 43;

            this.tabFilters.AllowMinimize = true;
            this.tabFilters.AssociatedSplitter = null;
            this.tabFilters.AutoSetDock = false;
            this.tabFilters.BackColor = Color.Transparent;
            this.tabFilters.CaptionFont = new Font(StringResources.StringTable.GetString2(1246), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabFilters.CaptionHeight = 27;
            this.tabFilters.ChangeOnIconClick = false;
            this.tabFilters.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.tabFilters.Controls.Add(this.filtersList);
            this.tabFilters.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.tabFilters.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            this.tabFilters.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            this.tabFilters.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.tabFilters.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            this.tabFilters.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.tabFilters.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.tabFilters.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.tabFilters.CustomColors.CaptionText = SystemColors.ControlText;
            this.tabFilters.CustomColors.CollapsedCaptionText = SystemColors.ControlText;
            this.tabFilters.CustomColors.ContentGradientBegin = SystemColors.ButtonFace;
            this.tabFilters.CustomColors.ContentGradientEnd = Color.FromArgb(252, 252, 252);
            this.tabFilters.CustomColors.InnerBorderColor = SystemColors.Window;
            this.tabFilters.Dock = DockStyle.Left;
            this.tabFilters.ForeColor = SystemColors.ControlText;
            this.tabFilters.Image = null;
            this.tabFilters.IsExpand = true;
            this.tabFilters.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tabFilters.Location = new Point(0, 0);
            this.tabFilters.MinimumSize = new Size(27, 27);
            this.tabFilters.Name = "tabFilters";
            this.tabFilters.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.tabFilters.ShowExpandIcon = true;
            this.tabFilters.ShowXPanderPanelProfessionalStyle = true;
            this.tabFilters.Size = new Size(286, 385);
            this.tabFilters.TabIndex = 42;
            this.tabFilters.Text = "أخرى";
            this.tabFilters.ToolTipTextCloseIcon = null;
            this.tabFilters.ToolTipTextExpandIconPanelCollapsed = null;
            this.tabFilters.ToolTipTextExpandIconPanelExpanded = null;
            this.tabFilters.Word = "أخرى";

            this.filtersList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.filtersList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.filtersList.Controls.Add(this.AllUsers);
            this.filtersList.Controls.Add(this.eventTypesPanel);
            this.filtersList.Controls.Add(this.usersPanel);
            this.filtersList.Dock = DockStyle.Fill;
            this.filtersList.GradientBackground = Color.Empty;
            this.filtersList.Location = new Point(0, 28);
            this.filtersList.Name = "filtersList";
            this.filtersList.PanelColors = null;
            this.filtersList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.filtersList.ShowExpandIcon = true;
            this.filtersList.Size = new Size(286, 356);
            this.filtersList.TabIndex = 0;
            this.filtersList.Text = StringResources.StringTable.GetString2(53052);

            this.AllUsers.AllowMinimize = true;
            this.AllUsers.CaptionFont = new Font(StringResources.StringTable.GetString2(1246), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.AllUsers.CaptionHeight = 26;
            this.AllUsers.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.AllUsers.Controls.Add(this.lblUsers);
            this.AllUsers.Controls.Add(this.tvListOfUsers);
            this.AllUsers.CustomColors.BackColor = SystemColors.Control;
            this.AllUsers.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.AllUsers.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.AllUsers.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.AllUsers.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.AllUsers.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            this.AllUsers.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            this.AllUsers.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.AllUsers.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            this.AllUsers.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.AllUsers.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.AllUsers.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.AllUsers.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.AllUsers.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.AllUsers.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.AllUsers.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.AllUsers.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            this.AllUsers.CustomColors.CaptionText = SystemColors.ControlText;
            this.AllUsers.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.AllUsers.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.AllUsers.CustomColors.InnerBorderColor = SystemColors.Window;
            this.AllUsers.Expand = true;
            this.AllUsers.Font = new Font(StringResources.StringTable.GetString2(1246), 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.AllUsers.ForeColor = SystemColors.ControlText;
            this.AllUsers.Image = null;
            this.AllUsers.IsExpand = true;
            this.AllUsers.Name = "AllUsers";
            this.AllUsers.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.AllUsers.Size = new Size(286, 304);
            this.AllUsers.TabIndex = 0;
            this.AllUsers.Text = StringResources.StringTable.GetString2(66344);
            this.AllUsers.ToolTipTextCloseIcon = null;
            this.AllUsers.ToolTipTextExpandIconPanelCollapsed = null;
            this.AllUsers.ToolTipTextExpandIconPanelExpanded = null;
            this.AllUsers.Word = StringResources.StringTable.GetString2(66344);

            this.lblUsers.AccessibleName = StringResources.StringTable.GetString2(4270518);
            this.lblUsers.Location = new Point(12, 34);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new Size(48, 13);
            this.lblUsers.TabIndex = 1;
            this.lblUsers.Text = StringResources.StringTable.GetString2(320860);
            this.lblUsers.Word = StringResources.StringTable.GetString2(320860);

            this.tvListOfUsers.AllowDrop = true;
            this.tvListOfUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvListOfUsers.CheckAllChilds = false;
            this.tvListOfUsers.CheckBoxes = true;
            this.tvListOfUsers.ImageIndex = 0;
            this.tvListOfUsers.ImageSize = new Size(16, 16);
            this.tvListOfUsers.Location = new Point(12, 54);
            this.tvListOfUsers.Name = "tvListOfUsers";
            this.tvListOfUsers.RightToLeftLayout = true;
            this.tvListOfUsers.SelectedImageIndex = 0;
            this.tvListOfUsers.Size = new Size(262, 237);
            this.tvListOfUsers.TabIndex = 0;

            this.eventTypesPanel.AllowMinimize = true;
            this.eventTypesPanel.CaptionFont = new Font(StringResources.StringTable.GetString2(1246), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.eventTypesPanel.CaptionHeight = 26;
            this.eventTypesPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.eventTypesPanel.Controls.Add(this.eventTypeChecks);
            this.eventTypesPanel.CustomColors.BackColor = SystemColors.Control;
            this.eventTypesPanel.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.eventTypesPanel.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.eventTypesPanel.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.eventTypesPanel.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.eventTypesPanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            this.eventTypesPanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            this.eventTypesPanel.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.eventTypesPanel.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            this.eventTypesPanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.eventTypesPanel.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.eventTypesPanel.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.eventTypesPanel.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.eventTypesPanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.eventTypesPanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.eventTypesPanel.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.eventTypesPanel.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            this.eventTypesPanel.CustomColors.CaptionText = SystemColors.ControlText;
            this.eventTypesPanel.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.eventTypesPanel.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.eventTypesPanel.CustomColors.InnerBorderColor = SystemColors.Window;
            this.eventTypesPanel.Font = new Font(StringResources.StringTable.GetString2(1246), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.eventTypesPanel.ForeColor = SystemColors.ControlText;
            this.eventTypesPanel.Image = null;
            this.eventTypesPanel.IsExpand = false;
            this.eventTypesPanel.Name = "eventTypesPanel";
            this.eventTypesPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.eventTypesPanel.Size = new Size(286, 26);
            this.eventTypesPanel.TabIndex = 2;
            this.eventTypesPanel.Text = StringResources.StringTable.GetString2(70482);
            this.eventTypesPanel.ToolTipTextCloseIcon = null;
            this.eventTypesPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.eventTypesPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.eventTypesPanel.Word = StringResources.StringTable.GetString2(70482);

            this.eventTypeChecks.CheckBoxes = true;
            this.eventTypeChecks.DefaultValue = new string[0];
            this.eventTypeChecks.Dock = DockStyle.Fill;
            this.eventTypeChecks.HeaderStyle = ColumnHeaderStyle.None;
            this.eventTypeChecks.LineAfter = -1;
            this.eventTypeChecks.LineBefore = -1;
            this.eventTypeChecks.Location = new Point(1, 26);
            this.eventTypeChecks.Name = "eventTypeChecks";
            this.eventTypeChecks.RightToLeftLayout = true;
            this.eventTypeChecks.SaveInField = "";
            this.eventTypeChecks.Size = new Size(284, 278);
            this.eventTypeChecks.TabIndex = 36;
            this.eventTypeChecks.UseCompatibleStateImageBehavior = false;
            this.eventTypeChecks.Value = "";
            this.eventTypeChecks.ValueType = IValueType.ItemsValues;
            this.eventTypeChecks.View = View.Details;

            this.usersPanel.AllowMinimize = true;
            this.usersPanel.CaptionFont = new Font(StringResources.StringTable.GetString2(1246), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.usersPanel.CaptionHeight = 26;
            this.usersPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.usersPanel.Controls.Add(this.userChecks);
            this.usersPanel.CustomColors.BackColor = SystemColors.Control;
            this.usersPanel.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.usersPanel.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.usersPanel.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.usersPanel.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.usersPanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            this.usersPanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            this.usersPanel.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.usersPanel.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
            this.usersPanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.usersPanel.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.usersPanel.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.usersPanel.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.usersPanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.usersPanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.usersPanel.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.usersPanel.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            this.usersPanel.CustomColors.CaptionText = SystemColors.ControlText;
            this.usersPanel.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.usersPanel.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.usersPanel.CustomColors.InnerBorderColor = SystemColors.Window;
            this.usersPanel.Font = new Font(StringResources.StringTable.GetString2(1246), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.usersPanel.ForeColor = SystemColors.ControlText;
            this.usersPanel.Image = null;
            this.usersPanel.IsExpand = false;
            this.usersPanel.Name = "usersPanel";
            this.usersPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.usersPanel.Size = new Size(286, 26);
            this.usersPanel.TabIndex = 3;
            this.usersPanel.Text = StringResources.StringTable.GetString2(173944);
            this.usersPanel.ToolTipTextCloseIcon = null;
            this.usersPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.usersPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.usersPanel.Visible = false;
            this.usersPanel.Word = StringResources.StringTable.GetString2(173944);

            this.userChecks.CheckBoxes = true;
            this.userChecks.DefaultValue = new string[0];
            this.userChecks.Dock = DockStyle.Fill;
            this.userChecks.HeaderStyle = ColumnHeaderStyle.None;
            this.userChecks.LineAfter = -1;
            this.userChecks.LineBefore = -1;
            this.userChecks.Location = new Point(1, 26);
            this.userChecks.Name = "userChecks";
            this.userChecks.RightToLeftLayout = true;
            this.userChecks.SaveInField = "";
            this.userChecks.Size = new Size(284, 278);
            this.userChecks.TabIndex = 36;
            this.userChecks.UseCompatibleStateImageBehavior = false;
            this.userChecks.Value = "";
            this.userChecks.ValueType = IValueType.ItemsValues;
            this.userChecks.View = View.Details;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(795, 385);
            this.Controls.Add(this.EvDoxGrid);
            this.Controls.Add(this.xtrToolStrip1);
            this.Controls.Add(this.pnlEvents);
            this.Controls.Add(this.tabFilters);
            this.Font = new Font(StringResources.StringTable.GetString2(3868), 8.5F);
            this.Name = "FrmEventsViewer";
            this.Text = StringResources.StringTable.GetString2(581494);
            this.Word = StringResources.StringTable.GetString2(581494);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EvDoxGrid)).EndInit();
            this.xtrToolStrip1.ResumeLayout(false);
            this.xtrToolStrip1.PerformLayout();
            this.tabFilters.ResumeLayout(false);
            this.filtersList.ResumeLayout(false);
            this.AllUsers.ResumeLayout(false);
            this.AllUsers.PerformLayout();
            this.eventTypesPanel.ResumeLayout(false);
            this.usersPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
