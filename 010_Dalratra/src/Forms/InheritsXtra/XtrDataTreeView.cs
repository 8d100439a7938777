/*
 * Shows a split window with a tree grid of group or card codes on the left and an editable,
 * auto-saving detail grid on the right. Selecting a tree node reloads the detail grid, filtered by
 * the node key or by a filter that SelectedNodeChanged subscribers supply. A toolbar search,
 * debounced through a timer when advanced search is checked, builds a condition from the visible
 * columns plus the security filter and extra filter, then shows the matching rows. FormLoaded
 * wires the grid events, access levels, context menus and the security filter, and builds the
 * search field list. The bindingInProgress flag keeps the tree and detail selection handlers from
 * re-entering each other.
 */
using System;


using System.Collections.Generic;

using System.ComponentModel;

using System.Data;

using System.Drawing;


using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;

using Dalratra.Controls.EnterData;

using Dalratra.Controls.EnterDataXtra;

using Dalratra.Controls.EnterDataXtra.RelatedClasses;

using Dalratra.Controls.Forms;

using Dalratra.Controls.VSControls;

using Dalratra.Controls.XtraControls.XtrGrid;

using Dalratra.Controls.XtraControls.XtrToolStrip;

using Dalratra.Forms.Tools.HTMLPrint;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrToolStrip;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.InheritsXtra
{
    public class XtrDataTreeView : XtrForm
    {
        private IContainer components;

        private ToolStripTextBox xtrToolStripTextBox1;

        private ToolStripSeparator xtrToolStripSeparator4;

        private ToolStripSeparator xtrToolStripSeparator3;

        private XtrToolStripCheckBox xtrToolStripCheckBox1;

        private XtrToolStripCheckBox xtrToolStripCheckBox2;

        private XtrToolStripButton xtrToolStripButton1;

        private XtrToolStripButton xtrBThelp;

        private XtrToolStripButton xtrToolStripButton3;

        private ObdavoSplitContainer xtrSpliterContiner1;

        private iGCellStyle iGCellStyle1;

        private iGColHdrStyle iGColHdrStyle2;

        private iGCellStyle iGCellStyle2;

        private iGCellStyle iGCellStyle3;

        private iGColHdrStyle iGColHdrStyle3;

        private iGCellStyle iGCellStyle4;

        private ImageList xtrSmallIconList;

        internal XtrAutoSaveGrid mainGrid;

        internal xTreeGrid treeGrid;

        protected XtrToolStrip xtrToolStrip1;

        private XtrToolStripLabel xtrLBNoOfconditionRows;

        private XtrToolStripButton xtrToolStripButton4;

        private ToolStripTextBox xtrToolStripTextBox2;

        private XtrToolStripButton xtrBTnoShowStatement;

        private XtrToolStripButton xtrBTshowAllRows;

        /// <summary>
        /// Name used for security lookups when set; SecurityCardName falls back to the window Text
        /// while this stays empty.
        /// </summary>
        private string viewingName = "";

        public bool DisableIgnoredFieldsOperations = false;

        /// <summary>
        /// Card type of the detail rows; None means DetailsCardType reports the tree grid's card
        /// type instead.
        /// </summary>
        private ICardType detailsCardType = ICardType.None;

        /// <summary>
        /// Created lazily by QueryImageChangeShow and restarted on each keystroke, so a search runs
        /// only after typing pauses.
        /// </summary>
        private Timer aggregateTimer;

        /// <summary>
        /// Action the timer runs on its next tick: 1 runs the toolbar search, 2 does nothing, and
        /// other values are ignored.
        /// </summary>
        private int aggregateFunctionWanted = 0;

        /// <summary>
        /// Sort order passed to XtrGridTools.ShowGridData each time a tree node is selected.
        /// </summary>
        internal string dataOrder = "";

        /// <summary>
        /// Filled by ApplyAccessLevels; its Inserting value also decides whether the detail grid
        /// allows new rows after each tree selection.
        /// </summary>
        internal AccessLevel accessLevel = new AccessLevel();

        /// <summary>
        /// Cleared on every tree selection change.
        /// </summary>
        public TowStringsValueCollection DefaultValues = new TowStringsValueCollection();

        private IntAndStringEventHandler newCodeNeeded;

        private StringAndBoolEventHandler selectedNodeChanged;

        private StringAndBoolEventHandler newRowWillBeAdded;

        /// <summary>
        /// True after RunSearch fills the detail grid and false after a tree selection reloads it;
        /// while true, picking a detail row also selects the matching tree node.
        /// </summary>
        private bool searchResultsShown = false;

        /// <summary>
        /// Re-entrancy guard shared by the tree and detail selection handlers, so a selection made
        /// inside one handler does not trigger a reload in the other.
        /// </summary>
        private bool bindingInProgress = false;

        internal string addMenuTermKey = StringTable.StringTable.GetString2(145478);

        /// <summary>
        /// Qualified column names searched by RunSearch; RefreshSearchFields rebuilds them, and an
        /// empty array leaves the search condition to Functions.SearchRandomFields.
        /// </summary>
        internal string[] searchFieldNames = new string[0];

        internal bool showExtraMenuItem = true;

        /// <summary>
        /// Card type that decides access levels; if still None, ApplyAccessLevels sets it once from
        /// the tree grid and keeps it afterwards.
        /// </summary>
        internal ICardType cardTypeOverride = ICardType.None;

        /// <summary>
        /// When false, FormLoaded adds no context menu items and no double-click handler.
        /// </summary>
        internal bool addContextMenus = true;

        /// <summary>
        /// When true, the detail context menu command passes the cell value as the third RunCommand
        /// argument with an empty second argument, instead of as the second.
        /// </summary>
        public bool RoeKeyIsKey2 = false;

        /// <summary>
        /// Extra condition that RunSearch and tree reloads append, qualified with the detail grid's
        /// source name.
        /// </summary>
        internal string extraFilter = "";

        /// <summary>
        /// Set in FormLoaded for non-admin users only; RunSearch appends it to every search
        /// condition.
        /// </summary>
        internal string securityFilter = "";

        private EventHandler searchStarting;

        /// <summary>
        /// Cache filled by GetTableViewSourceType from the grid's save table on first use.
        /// </summary>
        private ICardType tableViewSourceType = ICardType.None;

        /// <summary>
        /// Disposes the designer components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtrDataTreeView));
            xtrToolStrip1 = new XtrToolStrip();
            xtrToolStripButton1 = new XtrToolStripButton();
            xtrToolStripTextBox1 = new ToolStripTextBox();
            xtrToolStripCheckBox1 = new XtrToolStripCheckBox();
            xtrToolStripButton3 = new XtrToolStripButton();
            xtrToolStripSeparator4 = new ToolStripSeparator();
            xtrToolStripCheckBox2 = new XtrToolStripCheckBox();
            xtrBThelp = new XtrToolStripButton();
            xtrToolStripSeparator3 = new ToolStripSeparator();
            xtrLBNoOfconditionRows = new XtrToolStripLabel();
            xtrToolStripButton4 = new XtrToolStripButton();
            xtrToolStripTextBox2 = new ToolStripTextBox();
            xtrBTnoShowStatement = new XtrToolStripButton();
            xtrBTshowAllRows = new XtrToolStripButton();
            xtrSpliterContiner1 = new ObdavoSplitContainer();
            treeGrid = new xTreeGrid();
            iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            iGColHdrStyle2 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            mainGrid = new XtrAutoSaveGrid();
            iGCellStyle3 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            iGColHdrStyle3 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            iGCellStyle4 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            xtrSmallIconList = new ImageList(components);
            ((ISupportInitialize)(Errp)).BeginInit();
            xtrToolStrip1.SuspendLayout();
            xtrSpliterContiner1.Panel1.SuspendLayout();
            xtrSpliterContiner1.Panel2.SuspendLayout();
            xtrSpliterContiner1.SuspendLayout();
            ((ISupportInitialize)(treeGrid)).BeginInit();
            ((ISupportInitialize)(mainGrid)).BeginInit();
            SuspendLayout();
            // 
            // xtrToolStrip1
            // 
            xtrToolStrip1.AutoPrepareSystemMode = false;
            xtrToolStrip1.Designable = false;
            xtrToolStrip1.Font = new Font(StringTable.StringTable.GetString2(0), 9F);
            xtrToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            xtrToolStrip1.ImageScalingSize = new Size(28, 28);
            xtrToolStrip1.Items.AddRange(new ToolStripItem[] { xtrToolStripButton1, xtrToolStripTextBox1, xtrToolStripCheckBox1, xtrToolStripButton3, xtrToolStripSeparator4, xtrToolStripCheckBox2, xtrBThelp, xtrToolStripSeparator3, xtrLBNoOfconditionRows, xtrToolStripButton4, xtrToolStripTextBox2, xtrBTnoShowStatement, xtrBTshowAllRows });
            xtrToolStrip1.Location = new Point(0, 0);
            xtrToolStrip1.Name = "xtrToolStrip1";
            xtrToolStrip1.Size = new Size(684, 46);
            xtrToolStrip1.TabIndex = 0;
            xtrToolStrip1.Text = "xtrToolStrip1";
            // 
            // xtrToolStripButton1
            // 
            xtrToolStripButton1.AutoToolTip = false;
            xtrToolStripButton1.BackgroundImageLayout = ImageLayout.Stretch;
            xtrToolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            xtrToolStripButton1.Image = ((Image)(resources.GetObject("xtrToolStripButton1.Image")));
            xtrToolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
            xtrToolStripButton1.ImageTransparentColor = Color.Magenta;
            xtrToolStripButton1.MyCommand = FormCommand.None;
            xtrToolStripButton1.Name = "xtrToolStripButton1";
            xtrToolStripButton1.Size = new Size(43, 41);
            xtrToolStripButton1.Text = "بحث";
            xtrToolStripButton1.Word = "بحث";
            xtrToolStripButton1.Click += new EventHandler(xtrToolStripButton1_Click);
            // 
            // xtrToolStripTextBox1
            // 
            xtrToolStripTextBox1.AutoToolTip = false;
            xtrToolStripTextBox1.Name = "xtrToolStripTextBox1";
            xtrToolStripTextBox1.Size = new Size(150, 46);
            xtrToolStripTextBox1.KeyDown += new KeyEventHandler(xtrToolStripTextBox1_KeyDown);
            xtrToolStripTextBox1.TextChanged += new EventHandler(xtrToolStripTextBox1_TextChanged);
            // 
            // xtrToolStripCheckBox1
            // 
            xtrToolStripCheckBox1.BackColor = Color.Transparent;
            xtrToolStripCheckBox1.Checked = true;
            xtrToolStripCheckBox1.Name = "xtrToolStripCheckBox1";
            xtrToolStripCheckBox1.Size = new Size(90, 43);
            xtrToolStripCheckBox1.Text = "بحث متقدم";
            xtrToolStripCheckBox1.Word = "بحث متقدم";
            xtrToolStripCheckBox1.CheckedChanged += new EventHandler(xtrToolStripCheckBox1_CheckedChanged);
            // 
            // xtrToolStripButton3
            // 
            xtrToolStripButton3.AutoToolTip = false;
            xtrToolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            xtrToolStripButton3.Image = ((Image)(resources.GetObject("xtrToolStripButton3.Image")));
            xtrToolStripButton3.ImageScaling = ToolStripItemImageScaling.None;
            xtrToolStripButton3.ImageTransparentColor = Color.Magenta;
            xtrToolStripButton3.MyCommand = FormCommand.None;
            xtrToolStripButton3.Name = "xtrToolStripButton3";
            xtrToolStripButton3.Size = new Size(43, 43);
            xtrToolStripButton3.Word = "";
            xtrToolStripButton3.Click += new EventHandler(xtrToolStripButton3_Click);
            // 
            // xtrToolStripSeparator4
            // 
            xtrToolStripSeparator4.Name = "xtrToolStripSeparator4";
            xtrToolStripSeparator4.Size = new Size(6, 46);
            // 
            // xtrToolStripCheckBox2
            // 
            xtrToolStripCheckBox2.BackColor = Color.Transparent;
            xtrToolStripCheckBox2.Checked = true;
            xtrToolStripCheckBox2.Name = "xtrToolStripCheckBox2";
            xtrToolStripCheckBox2.Size = new Size(79, 43);
            xtrToolStripCheckBox2.Text = "حفظ تلقائي";
            xtrToolStripCheckBox2.Word = "حفظ تلقائي";
            xtrToolStripCheckBox2.CheckedChanged += new EventHandler(xtrToolStripCheckBox2_CheckedChanged);
            // 
            // xtrBThelp
            // 
            xtrBThelp.AutoToolTip = false;
            xtrBThelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            xtrBThelp.Image = ((Image)(resources.GetObject("xtrBThelp.Image")));
            xtrBThelp.ImageScaling = ToolStripItemImageScaling.None;
            xtrBThelp.ImageTransparentColor = Color.Magenta;
            xtrBThelp.MyCommand = FormCommand.None;
            xtrBThelp.Name = "xtrBThelp";
            xtrBThelp.Size = new Size(43, 43);
            xtrBThelp.Text = "مساعدة";
            xtrBThelp.Visible = false;
            xtrBThelp.Word = "مساعدة";
            xtrBThelp.Click += new EventHandler(xtrSave_Click);
            // 
            // xtrToolStripSeparator3
            // 
            xtrToolStripSeparator3.Name = "xtrToolStripSeparator3";
            xtrToolStripSeparator3.Size = new Size(6, 46);
            // 
            // xtrLBNoOfconditionRows
            // 
            xtrLBNoOfconditionRows.Name = "xtrLBNoOfconditionRows";
            xtrLBNoOfconditionRows.Size = new Size(34, 43);
            xtrLBNoOfconditionRows.Text = "النتائج:";
            xtrLBNoOfconditionRows.Visible = false;
            xtrLBNoOfconditionRows.Word = "النتائج:";
            // 
            // xtrToolStripButton4
            // 
            xtrToolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            xtrToolStripButton4.Image = Dalratra.Properties.Resources.Pic038;
            xtrToolStripButton4.ImageTransparentColor = Color.Magenta;
            xtrToolStripButton4.MyCommand = FormCommand.None;
            xtrToolStripButton4.Name = "xtrToolStripButton4";
            xtrToolStripButton4.Size = new Size(32, 43);
            xtrToolStripButton4.Visible = false;
            xtrToolStripButton4.Word = "";
            // 
            // xtrToolStripTextBox2
            // 
            xtrToolStripTextBox2.Name = "xtrToolStripTextBox2";
            xtrToolStripTextBox2.Size = new Size(50, 46);
            xtrToolStripTextBox2.Visible = false;
            // 
            // xtrBTnoShowStatement
            // 
            xtrBTnoShowStatement.DisplayStyle = ToolStripItemDisplayStyle.Image;
            xtrBTnoShowStatement.Image = Dalratra.Properties.Resources.Pic039;
            xtrBTnoShowStatement.ImageTransparentColor = Color.Magenta;
            xtrBTnoShowStatement.MyCommand = FormCommand.None;
            xtrBTnoShowStatement.Name = "xtrBTnoShowStatement";
            xtrBTnoShowStatement.Size = new Size(32, 43);
            xtrBTnoShowStatement.Visible = false;
            xtrBTnoShowStatement.Word = "";
            // 
            // xtrBTshowAllRows
            // 
            xtrBTshowAllRows.AutoToolTip = false;
            xtrBTshowAllRows.DisplayStyle = ToolStripItemDisplayStyle.Image;
            xtrBTshowAllRows.ImageTransparentColor = Color.Magenta;
            xtrBTshowAllRows.MyCommand = FormCommand.None;
            xtrBTshowAllRows.Name = "xtrBTshowAllRows";
            xtrBTshowAllRows.Size = new Size(43, 43);
            xtrBTshowAllRows.Word = "";
            xtrBTshowAllRows.Click += new EventHandler(xtrBTshowAllRows_Click);
            // 
            // xtrSpliterContiner1
            // 
            xtrSpliterContiner1.BackColor = Color.Transparent;
            xtrSpliterContiner1.Dock = DockStyle.Fill;
            xtrSpliterContiner1.Location = new Point(0, 46);
            xtrSpliterContiner1.Name = "xtrSpliterContiner1";
            // 
            // xtrSpliterContiner1.Panel1
            // 
            xtrSpliterContiner1.Panel1.Controls.Add(treeGrid);
            xtrSpliterContiner1.Panel1Word = "";
            // 
            // xtrSpliterContiner1.Panel2
            // 
            xtrSpliterContiner1.Panel2.Controls.Add(mainGrid);
            xtrSpliterContiner1.Panel2Word = "";
            xtrSpliterContiner1.Size = new Size(684, 423);
            xtrSpliterContiner1.SpliterSize = 225;
            xtrSpliterContiner1.TabIndex = 2;
            // 
            // treeGrid
            // 
            treeGrid.AllowUserToSortData = true;
            treeGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Etched;
            treeGrid.CardType = ICardType.None;
            treeGrid.DataCondition = "";
            treeGrid.DefaultCol.CellStyle = iGCellStyle1;
            treeGrid.DefaultCol.ColHdrStyle = iGColHdrStyle2;
            treeGrid.Dock = DockStyle.Fill;
            treeGrid.ForeColor = SystemColors.WindowText;
            treeGrid.FullLoadOnStart = true;
            treeGrid.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;
            treeGrid.Header.Height = 20;
            treeGrid.Location = new Point(0, 0);
            treeGrid.Name = "xtrTreeGrid1";
            treeGrid.RowTextCol.CellStyle = iGCellStyle2;
            treeGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            treeGrid.Size = new Size(225, 423);
            treeGrid.TabIndex = 0;
            treeGrid.TreeCol = null;
            treeGrid.TreeLines.Color = SystemColors.WindowText;
            treeGrid.UseProgramStyle = true;
            treeGrid.WindowKey = "";
            treeGrid.Word = "";
            // 
            // mainGrid
            // 
            mainGrid.AfectRowSaveEvent = true;
            mainGrid.AllowAddRows = true;
            mainGrid.AllowDeleteRows = true;
            mainGrid.AllowUserToSortData = true;
            mainGrid.AutoLoadData = true;
            mainGrid.AutoSave = true;
            mainGrid.AutoSaveData = true;
            mainGrid.BackColor = Color.White;
            mainGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Etched;
            mainGrid.ClearOnNew = true;
            mainGrid.CurrencyField = "";
            mainGrid.CustomShowSource = "";
            mainGrid.DefaultCol.CellStyle = iGCellStyle3;
            mainGrid.DefaultCol.ColHdrStyle = iGColHdrStyle3;
            mainGrid.Dock = DockStyle.Fill;
            mainGrid.ForeColor = SystemColors.WindowText;
            mainGrid.Header.Height = 20;
            mainGrid.IsNeeded = true;
            mainGrid.Location = new Point(0, 0);
            mainGrid.MainField = "";
            mainGrid.MinRowsCount = 0;
            mainGrid.Name = "xtrGrid1";
            mainGrid.NeedToSetChange = true;
            mainGrid.RecordGuideField = "#_Code";
            mainGrid.RowTextCol.CellStyle = iGCellStyle4;
            mainGrid.SaveinTable = "";
            mainGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            mainGrid.ShowNumbers = true;
            mainGrid.Size = new Size(455, 423);
            mainGrid.TabIndex = 0;
            mainGrid.TreeCol = null;
            mainGrid.TreeLines.Color = SystemColors.WindowText;
            mainGrid.UseProgramStyle = true;
            mainGrid.WindowKey = "";
            mainGrid.Word = "";
            mainGrid.SelectedRowsChanged += new EventHandler(xtrGrid1_SelectedRowsChanged);
            mainGrid.RowWillBeSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(xtrGrid1_RowWillBeSaved);
            // 
            // xtrSmallIconList
            // 
            xtrSmallIconList.ColorDepth = ColorDepth.Depth8Bit;
            xtrSmallIconList.ImageSize = new Size(16, 16);
            xtrSmallIconList.TransparentColor = Color.Transparent;
            // 
            // XtrDataTreeView
            // 
            ClientSize = new Size(684, 469);
            Controls.Add(xtrSpliterContiner1);
            Controls.Add(xtrToolStrip1);
            Font = new Font("Arial", 8.5F);
            Name = "XtrDataTreeView";
            StartPosition = FormStartPosition.Manual;
            FormClosed += new FormClosedEventHandler(XtrDataTreeView_FormClosed);
            Load += new EventHandler(XtrDataTreeView_Load);
            FormLoaded += new EventHandler(XtrDataTreeView_FormLoaded);
            ((ISupportInitialize)(Errp)).EndInit();
            xtrToolStrip1.ResumeLayout(false);
            xtrToolStrip1.PerformLayout();
            xtrSpliterContiner1.Panel1.ResumeLayout(false);
            xtrSpliterContiner1.Panel2.ResumeLayout(false);
            xtrSpliterContiner1.ResumeLayout(false);
            ((ISupportInitialize)(treeGrid)).EndInit();
            ((ISupportInitialize)(mainGrid)).EndInit();
            ResumeLayout(false);

        }

        #endregion Designer generated code

        internal void SetDetailsCardType(ICardType value)
        {
            detailsCardType = value;
        }

        /// <summary>
        /// Gives the detail card type if one was set through SetDetailsCardType, otherwise the tree
        /// grid's card type.
        /// </summary>
        public ICardType DetailsCardType
        {
            get
            {
                if (detailsCardType == ICardType.None)
                    return treeGrid.CardType;
                else
                    return detailsCardType;
            }
        }

        /// <summary>
        /// The setter ignores empty values and values equal to the window Text, so the getter keeps
        /// returning Text in those cases.
        /// </summary>
        public string SecurityCardName
        {
            get
            {
                if (viewingName.Length > 0)
                    return viewingName;
                else
                    return Text;
            }
            set
            {
                if ((value != Text) && (value.Length > 0))
                    viewingName = value;
            }
        }

        /// <summary>
        /// Chooses between the grid's custom show source and its save table through
        /// Functions.IsEmpty, the same choice RunSearch uses to qualify the extra filter.
        /// </summary>
        public string TableViewSource
        {
            get
            {
                return Functions.IsEmpty(mainGrid.CustomShowSource, mainGrid.SaveinTable);
            }
        }

        /// <summary>
        /// Debounces the search: each call stops the 1500 ms timer, records the wanted action and
        /// starts it again. Typing three letters 400 ms apart gives one search, 1500 ms after the
        /// last letter.
        /// </summary>
        private void QueryImageChangeShow(int ShowType)
        {
            if (aggregateTimer == null)
            {
                aggregateTimer = new Timer();
                aggregateTimer.Interval = 1500;
                aggregateTimer.Tick += new EventHandler(xtrTimer1_Tick);
            }

            aggregateTimer.Stop();
            aggregateFunctionWanted = ShowType;
            aggregateTimer.Start();
        }

        /// <summary>
        /// Stops the timer first so the action runs once per pause rather than every 1.5 seconds.
        /// </summary>
        private void xtrTimer1_Tick(object sender, EventArgs e)
        {
            aggregateTimer.Stop();
            switch (aggregateFunctionWanted)
            {
                case 2:
                    {
                        break;
                    }

                case 1:
                    {
                        RunSearch(Functions.NetText(xtrToolStripTextBox1.Text));
                        break;
                    }
            }
        }

        /// <summary>
        /// Live search happens only while the advanced search check box is checked; otherwise Enter
        /// or the search button starts it.
        /// </summary>
        private void xtrToolStripTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (xtrToolStripCheckBox1.Checked)
                QueryImageChangeShow(1);
        }

        /// <summary>
        /// Raised when the detail grid adds a row, with the count of key-less rows; a subscriber
        /// may return a code in ForText that is written into the new row.
        /// </summary>
        public event IntAndStringEventHandler NewCodeNeeded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                newCodeNeeded = (IntAndStringEventHandler)Delegate.Combine(newCodeNeeded, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                newCodeNeeded = (IntAndStringEventHandler)Delegate.Remove(newCodeNeeded, value);
            }
        }

        /// <summary>
        /// Raised on each tree selection; subscribers can turn off the reload by clearing BoolValue
        /// or supply a filter longer than five characters in StringValue.
        /// </summary>
        public event StringAndBoolEventHandler SelectedNodeChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                selectedNodeChanged = (StringAndBoolEventHandler)Delegate.Combine(selectedNodeChanged, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                selectedNodeChanged = (StringAndBoolEventHandler)Delegate.Remove(selectedNodeChanged, value);
            }
        }

        /// <summary>
        /// Raised for each new detail row; if BoolValue stays true the row's main field gets
        /// StringValue or the current tree key.
        /// </summary>
        public event StringAndBoolEventHandler NewRowWillBeAdded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                newRowWillBeAdded = (StringAndBoolEventHandler)Delegate.Combine(newRowWillBeAdded, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                newRowWillBeAdded = (StringAndBoolEventHandler)Delegate.Remove(newRowWillBeAdded, value);
            }
        }

        public ICardType CardType
        {
            get
            {
                return treeGrid.CardType;
            }

            set
            {
                treeGrid.CardType = value;
            }
        }

        /// <summary>
        /// Subscribes empty handlers to the private delegates, so SelectedNodeChanged,
        /// NewRowWillBeAdded and searchStarting can be invoked without a null check even when no
        /// outside code has subscribed.
        /// </summary>
        public XtrDataTreeView()
        {
            InitializeComponent();
            mainGrid.ActiveNewRowEvent = true;
            mainGrid.BeforeDataPast += new EventHandler(xtrEnterDataGrid1_BeforeDataPast);
            mainGrid.AfterDataPast += new EventHandler(xtrEnterDataGrid1_AfterDataPast);
            selectedNodeChanged = (StringAndBoolEventHandler)Delegate.Combine(selectedNodeChanged, new StringAndBoolEventHandler(StringAndBool6));
            FormWillBeLoad += new EventHandler(XtrDataTreeView_FormWillBeLoad);
            newRowWillBeAdded = (StringAndBoolEventHandler)Delegate.Combine(newRowWillBeAdded, new StringAndBoolEventHandler(XtrDataTreeView_NewRowWillBeAdded));
            xtrBTshowAllRows.Image = ProgramIcons.BtPrint;
            searchStarting = (EventHandler)Delegate.Combine(searchStarting, new EventHandler(Image2ClickExecute));
        }

        private void Image2ClickExecute(object sender, EventArgs e)
        {
        }

        private void XtrDataTreeView_NewRowWillBeAdded(ref StringAndBool SendedValue)
        {
        }

        /// <summary>
        /// Non-admin users load the detail grid with security, which makes ApplyAccessLevels copy
        /// the access levels onto the grid.
        /// </summary>
        private void XtrDataTreeView_FormWillBeLoad(object sender, EventArgs e)
        {
            mainGrid.ShowCardText = Translator.Term("     <<  رقم  >>     ");
            mainGrid.LoadWithSecurity = !Statics.IsAdminGroup;
        }

        private void StringAndBool6(ref StringAndBool SendedValue)
        {
        }

        /// <summary>
        /// Re-checks each pasted row from the first to the last pasted index inclusive, skipping
        /// indices past the row count; with rows 3 to 5 pasted into a 5-row grid, rows 3 and 4 are
        /// checked.
        /// </summary>
        private void xtrEnterDataGrid1_AfterDataPast(object sender, EventArgs e)
        {
            for (int i = XtrGridTools.LastTopPastRow; i < (XtrGridTools.LastEndPastRow + 1); i++)
            {
                if (mainGrid.Rows.Count > i)
                    mainGrid.CheckDataReady(i);
            }
        }

        /// <summary>
        /// Unchecking the auto-save box before a paste runs its CheckedChanged handler, which turns
        /// off grid auto-save and shows the save button.
        /// </summary>
        private void xtrEnterDataGrid1_BeforeDataPast(object sender, EventArgs e)
        {
            xtrToolStripCheckBox2.Checked = false;
        }

        private void xtrToolStripCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps grid auto-save and the save button opposite: the button is visible only while
        /// auto-save is off, and clicking it calls SaveAll.
        /// </summary>
        private void xtrToolStripCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            mainGrid.AutoSave = xtrToolStripCheckBox2.Checked;
            xtrBThelp.Visible = !xtrToolStripCheckBox2.Checked;
        }

        /// <summary>
        /// Rebuilds the search field list from the visible columns. Text columns give
        /// "source#.header", and search-data columns give one "showSource#.param" entry for each
        /// list parameter. Hidden columns, columns without a Tag and other column types are
        /// skipped, and the list is replaced entirely.
        /// </summary>
        internal void RefreshSearchFields()
        {
            string currentDataSource = Functions.IsEmpty(mainGrid.CustomShowSource, XtrGridTools.GridMainDataSource(mainGrid));
            List<string> ColumnsList1 = new List<string>();
            foreach (iGCol column1 in mainGrid.Cols)
            {
                if (column1.Visible)
                {
                    if (!Functions.NoText(column1.Tag))
                    {
                        XtrColInformations columnInformation = (XtrColInformations)column1.Tag;
                        switch (columnInformation.ColType)
                        {
                            case XtrColType.Text:
                                {
                                    ColumnsList1.Add(currentDataSource + "#." + Functions.CString(column1.Text));
                                    break;
                                }

                            case XtrColType.SearshData:
                                {
                                    string[] objects = columnInformation.ListParametr1;
                                    for (int j = 0; j < objects.Length; j++)
                                    {
                                        string source1 = objects[j];
                                        ColumnsList1.Add(columnInformation.SourceNameInShowStatement + "#." + source1);
                                    }

                                    break;
                                }
                        }
                    }
                }
            }

            searchFieldNames = ColumnsList1.ToArray();
        }

        /// <summary>
        /// Places the window 10 pixels inside the main form horizontally and 160 below its top,
        /// with 170 pixels less height, then wires the grid events.
        /// </summary>
        private void XtrDataTreeView_FormLoaded(object sender, EventArgs e)
        {
            Left = Launcher.ProgramEntry.MainForm.Left + 10;
            Width = Launcher.ProgramEntry.MainForm.Width - 20;
            Top = Launcher.ProgramEntry.MainForm.Top + 160;
            Height = Launcher.ProgramEntry.MainForm.Height - 170;
            treeGrid.SelectedRowChanged += new Dalratra.Controls.EnterData.RowEventHandler(xautoSaveGrid1_SelectedRowChanged);
            mainGrid.NewRowAdded += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(xautoSaveGrid1_NewRowAdded);
            newCodeNeeded = (IntAndStringEventHandler)Delegate.Combine(newCodeNeeded, new IntAndStringEventHandler(IntAndString4));
            mainGrid.ColVisibleChanged += new Dalratra.Controls.EnterData.ColEventHandler(xautoSaveGrid1_ColVisibleChanged);
            // Runs before the security filter is built, because it fixes cardTypeOverride and the
            // grid's access levels.
            ApplyAccessLevels();
            if (addContextMenus)
            {
                treeGrid.AddMenuItem(StringTable.StringTable.GetString2(145526), Translator.Term(StringTable.StringTable.GetString2(145542))).Click += new EventHandler(OpenInNewFormToolStripButton_Click);
                treeGrid.AddMenuItem(StringTable.StringTable.GetString2(145564), Translator.Term(addMenuTermKey)).Click += new EventHandler(addNewCodeToolStripMenuItem_Click);
                mainGrid.AddMenuItem(StringTable.StringTable.GetString2(145526), Translator.Term(StringTable.StringTable.GetString2(145542))).Click += new EventHandler(goToDetailsToolStripButton_Click1);
                mainGrid.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(xautoSaveGrid1_CellDoubleClick);
                if (showExtraMenuItem)
                    treeGrid.AddMenuItem(StringTable.StringTable.GetString2(145584), Translator.Term(StringTable.StringTable.GetString2(145604))).Click += new EventHandler(goToDetailsToolStripButton_Click);
            }

            if (!Statics.IsAdminGroup)
            {
                securityFilter = Functions.IsEmpty(mainGrid.CustomShowSource, mainGrid.SaveinTable) + StringTable.StringTable.GetString2(145626) + DatabaseValues.CardSecurityLevel(DetailsCardType);
            }

            // The search fields are built after the show statement is checked, because they read
            // the grid's show source and columns.
            XtrGridTools.CheckShowStatement(mainGrid);
            RefreshSearchFields();
            // The general property is negated, so auto-save is on when that property is false.
            xtrToolStripCheckBox2.Checked = !DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(145652));
        }

        /// <summary>
        /// Asks for confirmation and then runs a statement for the current tree key against the
        /// tree card's source table. It runs the same statement against the detail source table too
        /// when that type differs; single quotes in the key are doubled first.
        /// </summary>
        private void goToDetailsToolStripButton_Click(object sender, EventArgs e)
        {
            string cardCode2 = GetCurrentKey();
            if (Functions.NoText(cardCode2))
                return;
            if (!Functions.BooleanMessege(StringTable.StringTable.GetString2(2836)))
                return;
            string safeCardCode = cardCode2.Replace("'", "''");
            int n = DatabaseValues.GetCardSourceTableNumber(treeGrid.CardType);
            Functions.ExcuteThis(StringTable.StringTable.GetString2(145692) + safeCardCode + StringTable.StringTable.GetString2(4984) + n.ToString() + StringTable.StringTable.GetString2(145730));
            if (GetTableViewSourceType() != treeGrid.CardType)
            {
                n = DatabaseValues.GetCardSourceTableNumber(GetTableViewSourceType());
                Functions.ExcuteThis(StringTable.StringTable.GetString2(145692) + safeCardCode + StringTable.StringTable.GetString2(4984) + n.ToString() + StringTable.StringTable.GetString2(145730));
            }
        }

        /// <summary>
        /// Group card types take their access rights from the matching card type: item groups from
        /// items and agent groups from agent cards. Other override values use the tree grid's own
        /// card type.
        /// </summary>
        internal void ApplyAccessLevels()
        {
            if (cardTypeOverride == ICardType.None)
                cardTypeOverride = treeGrid.CardType;
            switch (cardTypeOverride)
            {
                case ICardType.ItemsGroups:
                    {
                        accessLevel = DatabaseValues.CardAccessLevel(DatabaseValues.SecurityCardName(ICardType.Items));
                        break;
                    }

                case ICardType.AgentsGroups:
                    {
                        accessLevel = DatabaseValues.CardAccessLevel(DatabaseValues.SecurityCardName(ICardType.AgentsCards));
                        break;
                    }

                default:
                    {
                        accessLevel = DatabaseValues.CardAccessLevel(DatabaseValues.SecurityCardName(treeGrid.CardType));
                        break;
                    }
            }

            // The grid levels change only when security loading is on, so admin users keep the
            // grid's existing levels.
            if (mainGrid.LoadWithSecurity)
            {
                mainGrid.InsertLvl = accessLevel.Inserting;
                mainGrid.UpdateLvl = accessLevel.Updating;
                mainGrid.ViewLvl = accessLevel.Browsing;
            }
        }

        private void addNewCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Statics.TmpGuid = GetCurrentKey();
            DatabaseVoids.RunCommand(GetCardType(), "");
        }

        /// <summary>
        /// Maps the HR sections guide to HR section cards when adding a new code; every other type
        /// passes through unchanged.
        /// </summary>
        private ICardType GetCardType()
        {
            ICardType ret = CardType;
            switch (ret)
            {
                case ICardType.HRSectionsGuide:
                    return ICardType.HrSectionCards;

                default:
                    return CardType;
            }
        }

        /// <summary>
        /// Only a double-click at column index 0 or below opens the row's card, and only when the
        /// row has a key.
        /// </summary>
        private void xautoSaveGrid1_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            if (e.ColIndex <= 0)
            {
                string cardCode2 = Functions.CString(mainGrid.Rows[e.RowIndex].Key);
                if (cardCode2.Length > 0)
                    DatabaseVoids.RunCommand(DatabaseValues.GetSourceType(mainGrid.SaveinTable), cardCode2);
            }
        }

        /// <summary>
        /// Column visibility changes rebuild the search fields, so a hidden column stops being
        /// searched.
        /// </summary>
        private void xautoSaveGrid1_ColVisibleChanged(object sender, Dalratra.Controls.EnterData.ColEventArgs e)
        {
            RefreshSearchFields();
        }

        /// <summary>
        /// Opens the detail card named by the current cell value; nothing happens when there is no
        /// current cell or its value is empty.
        /// </summary>
        private void goToDetailsToolStripButton_Click1(object sender, EventArgs e)
        {
            if (mainGrid.CurCell != null)
                if (!Functions.NoText(mainGrid.CurCell.Value))
                    if (RoeKeyIsKey2)
                        DatabaseVoids.RunCommand(DatabaseValues.GetSourceType(mainGrid.SaveinTable), "", Functions.CString(mainGrid.CurCell.Value));
                    else
                        DatabaseVoids.RunCommand(DatabaseValues.GetSourceType(mainGrid.SaveinTable), Functions.CString(mainGrid.CurCell.Value));
        }

        private void OpenInNewFormToolStripButton_Click(object sender, EventArgs e)
        {
            if (GetCurrentKey().Length > 0)
                DatabaseVoids.RunCommand(treeGrid.CardType, GetCurrentKey());
        }

        /// <summary>
        /// Prefers the tree's current row key, then the current cell value, and returns "" when
        /// neither exists.
        /// </summary>
        internal string GetCurrentKey()
        {
            if (treeGrid.CurRow != null)
                return Functions.CString(treeGrid.CurRow.Key);
            else if (treeGrid.CurCell != null)
                return Functions.CString(treeGrid.CurCell.Value);
            else
                return "";
        }

        internal void SelectRowByKey(string value)
        {
            if (value.Length > 0)
            {
                treeGrid.SelectThisRow(value);
            }
        }

        private void IntAndString4(IntAndStringEventArgs SendedValue)
        {
        }

        /// <summary>
        /// Counts detail rows without a key, which are rows not yet saved; 10 rows with 2 unsaved
        /// give 2.
        /// </summary>
        private int GetNumberOfNewRows()
        {
            int count = 0;
            for (int i = 0; i < mainGrid.Rows.Count; i++)
            {
                if (Functions.NoText(mainGrid.Rows[i].Key))
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Runs the two new-row events in order. A code returned in ForText is written into the
        /// last row. Then, unless a subscriber cleared BoolValue and only when MainField lacks a
        /// certain marker, the main field gets StringValue if it is longer than five characters, or
        /// else the current tree key.
        /// </summary>
        private void xautoSaveGrid1_NewRowAdded(XtrEnterDataGrid sender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)
        {
            IntAndStringEventArgs isUpdate1 = new IntAndStringEventArgs(GetNumberOfNewRows(), "");
            newCodeNeeded.Invoke(isUpdate1);
            if (isUpdate1.ForText.Length > 0)
            {
                mainGrid.BreakAddRow = true;
                mainGrid[StringTable.StringTable.GetString2(49420), mainGrid.Rows.Count - 1] = isUpdate1.ForText;
                mainGrid.BreakAddRow = false;
            }

            StringAndBool SendedValue1 = new StringAndBool("", true);
            newRowWillBeAdded.Invoke(ref SendedValue1);
            if (SendedValue1.BoolValue)
            {
                mainGrid.BreakAddRow = true;
                if (mainGrid.MainField.IndexOf(StringTable.StringTable.GetString2(12116)) < 0)
                    mainGrid[mainGrid.MainField, mainGrid.Rows.Count - 1] = SendedValue1.StringValue.Length > 5 ? SendedValue1.StringValue : GetCurrentKey();
                mainGrid.BreakAddRow = false;
            }
        }

        internal bool GetAllowShowAllData()
        {
            return mainGrid.AllowShowDataWithoutCondition;
        }

        internal void SetAllowShowAllData(bool value)
        {
            mainGrid.AllowShowDataWithoutCondition = value;
        }

        /// <summary>
        /// Reloads the detail grid for the new tree node. The filter is a subscriber's StringValue
        /// longer than five characters, else "" when show-all is allowed, else the node key; a
        /// four-character StringValue falls back to the node key. The guard flag is held during the
        /// reload.
        /// </summary>
        private void xautoSaveGrid1_SelectedRowChanged(object sender, Dalratra.Controls.EnterData.RowEventArgs e)
        {
            if (bindingInProgress)
                return;
            bindingInProgress = true;
            mainGrid.AllowAddRows = (accessLevel.Inserting > 0);
            StringAndBool isUpdate1 = new StringAndBool("", true);
            selectedNodeChanged.Invoke(ref isUpdate1);
            DefaultValues.Clear();
            if (isUpdate1.BoolValue)
                XtrGridTools.ShowGridData((XtrEnterDataGrid)mainGrid, (TBReader)null, isUpdate1.StringValue.Length > 5 ? isUpdate1.StringValue : GetAllowShowAllData() ? "" : e.Key, dataOrder, extraFilter, false);
            bindingInProgress = false;
            searchResultsShown = false;
        }

        private void XtrDataTreeView_Load(object sender, EventArgs e)
        {
            Size = new Size(600, 450);
            xtrToolStripTextBox1.Focus();
            xtrToolStripTextBox1.SelectAll();
        }

        private void xtrToolStripButton1_Click(object sender, EventArgs e)
        {
            ReloadTree();
        }

        /// <summary>
        /// Reloads the tree only; the detail grid refreshes when the tree selection changes.
        /// </summary>
        internal void ReloadTree()
        {
            treeGrid.LoadTree();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal void AddSearchStartingHandler(EventHandler value)
        {
            searchStarting = (EventHandler)Delegate.Combine(searchStarting, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal void RemoveSearchStartingHandler(EventHandler value)
        {
            searchStarting = (EventHandler)Delegate.Remove(searchStarting, value);
        }

        /// <summary>
        /// Raises searchStarting, builds a condition from the search text over searchFieldNames and
        /// wraps it. It then adds the security filter with one of two connectors, chosen by whether
        /// a condition exists, and appends the qualified extra filter after the grid's show
        /// statement. The matching rows are read only and fill the detail grid.
        /// </summary>
        internal void RunSearch(string txtValue)
        {
            searchStarting(this, null);
            string str1 = Functions.SearchRandomFields(txtValue, searchFieldNames);
            if (str1.Length > 0)
                str1 = StringTable.StringTable.GetString2(130170) + str1 + StringTable.StringTable.GetString2(8254);
            if (securityFilter.Length > 0)
            {
                if (str1.Length > 0)
                    str1 = str1 + StringTable.StringTable.GetString2(8702);
                else
                    str1 = str1 + StringTable.StringTable.GetString2(18716);
                str1 = str1 + StringTable.StringTable.GetString2(1402) + securityFilter + StringTable.StringTable.GetString2(8254);
            }

            string tmpState = mainGrid.ShowStatement + str1;
            if (!Functions.NoText(extraFilter))
            {
                tmpState = tmpState + StringTable.StringTable.GetString2(18734) + Functions.IsEmpty(mainGrid.CustomShowSource, mainGrid.SaveinTable) + "#." + extraFilter;
            }

            XtrGridTools.ShowGridData((XtrEnterDataGrid)mainGrid, Functions.GetTable(tmpState, DataAccessingType.ReadOnly));
            searchResultsShown = true;
        }

        private void xtrToolStripButton3_Click(object sender, EventArgs e)
        {
            RunSearch(Functions.NetText(xtrToolStripTextBox1.Text));
        }

        /// <summary>
        /// Caches the source type on first use; while the lookup gives None it is repeated on every
        /// call.
        /// </summary>
        private ICardType GetTableViewSourceType()
        {
            if (tableViewSourceType == ICardType.None)
                tableViewSourceType = DatabaseValues.GetSourceType(mainGrid.SaveinTable);
            return tableViewSourceType;
        }

        /// <summary>
        /// While search results are shown, the current detail value selects the matching tree node.
        /// If that selection raises the tree's change event, the shared flag makes that handler
        /// return early, so the results are not replaced. Any non-empty current value is then shown
        /// as info.
        /// </summary>
        private void xtrGrid1_SelectedRowsChanged(object sender, EventArgs e)
        {
            if (bindingInProgress)
                return;
            bindingInProgress = true;
            if (searchResultsShown && (mainGrid.CurCell != null))
            {
                SelectRowByKey(Functions.CString(mainGrid.CurCell.Value));
            }

            if ((mainGrid.CurCell != null) && !Functions.NoText(mainGrid.CurCell.Value))
                DatabaseVoids.ShowInfo(Functions.CString(mainGrid.CurCell.Value), GetTableViewSourceType(), mainGrid.MyForm);
            bindingInProgress = false;
        }

        private void xtrSave_Click(object sender, EventArgs e)
        {
            mainGrid.SaveAll();
        }

        /// <summary>
        /// Enter searches at once, without waiting for the timer.
        /// </summary>
        private void xtrToolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                RunSearch(Functions.NetText(xtrToolStripTextBox1.Text));
        }

        /// <summary>
        /// Opens an HTML print preview of this form with no grid passed; the constructor gives this
        /// button the print icon.
        /// </summary>
        private void xtrBTshowAllRows_Click(object sender, EventArgs e)
        {
            new FrmHTMLPrintPreview(this).ShowMe(this, Text, (TenTec.Windows.iGridLib.iGrid)null);
        }

        /// <summary>
        /// Stops the debounce timer so no search tick runs after the window has closed.
        /// </summary>
        private void XtrDataTreeView_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (aggregateTimer != null)
                aggregateTimer.Stop();
        }

        /// <summary>
        /// Cancels saving a row whose main field is non-empty and equal to the row's own key, and
        /// shows an error on the row in column 2.
        /// </summary>
        private void xtrGrid1_RowWillBeSaved(XtrEnterDataGrid sender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)
        {
            if (!Functions.NoText(mainGrid[mainGrid.MainField, e.RowIndex]) && (Functions.IsEqualString(mainGrid[mainGrid.MainField, e.RowIndex], e.RowKey)))
            {
                mainGrid.ShowError(Term("غير مسموح كود مكرر"), e.RowIndex, 2);
                e.Cancel = true;
            }
        }
    }
}
