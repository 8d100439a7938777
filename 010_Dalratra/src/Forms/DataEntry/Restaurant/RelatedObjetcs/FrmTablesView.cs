/*
 * Lists the restaurant's tables as selectors in an MDI child form and labels each one from the
 * RestaurantBill rows for the current guide. UpdateTable queries the bills for one table, then
 * sets its state and caption and keeps the query reader in its Tag. CheckReservations runs
 * UpdateTable for every table on load, on Refresh and on each timer tick. Selecting a table calls
 * EditTable, which shows only the toolbar buttons for that state and, when a table has several
 * bills, fills a drop-down with them. Toolbar actions either open the POS through AddThisTable or
 * update bills and then rerun UpdateTable and EditTable on that table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;
using Launcher;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrToolStrip;
using Dalratra.Forms.ViewData;
using Dalratra.Forms.ViewData.Restaurant;
using Dalratra.Controls.DalratraControls.XtrToolStrip;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public class FrmTablesView : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Calls CheckReservations periodically, but is started only when the RestaurantCheckTime
        /// option is positive.
        /// </summary>
        private Timer ResetTimer;
        #region Children
        /// <summary>
        /// Translates the word "Table" used in the captions of the multi-bill drop-down items.
        /// </summary>
        private QuickTranslate _qt;
        #endregion
        #region Class Variables 
        /// <summary>
        /// Holds the value read from XTRAOptions in ShowMe(string), which is then passed on to
        /// LoadDesign.
        /// </summary>
        private string _LastSearched = "";
        #endregion
        #region Designer Variables
        private System.ComponentModel.IContainer components = null;
        private RestaurantTablesView TablesView;
        protected Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip xtrToolStrip1;
        private XtrToolStripButton btnRefresh;
        private XtrToolStripButton btnPOS;
        private XtrToolStripButton btnHT;
        private XtrToolStripButton btnChklogs;
        private XtrToolStripButton btnChkChar;
        private XtrToolStripButton btnChkEs;
        private XtrToolStripButton btnAddTable;
        private SpToolStripSplitButton splitBt_Tables;
        private SpToolStripSplitButton splitBt_Bill;
        private ObdavoToolStripItem btnChkInn;
        private ObdavoToolStripItem btChkOuts;
        #endregion
        #region Constructors
        public FrmTablesView()
        {
            _qt = new QuickTranslate();
            InitializeComponent();
            ResetTimer = new Timer();
            // The option is in seconds, so 30 gives an Interval of 30000 ms. With zero or a
            // negative value the timer is never started, and states refresh only on load, on
            // Refresh and after toolbar actions.
            int ResetingTime = (int)DatabaseProperties.GetXtrNumberOption("RestaurantCheckTime");
            if (ResetingTime > 0)
            {
                ResetTimer.Interval = ResetingTime * 1000; 
            }
            ResetTimer.Tick += new EventHandler(ResetTimer_Tick);
            if (ResetingTime > 0) ResetTimer.Start();
        }

        private void ResetTimer_Tick(object sender, EventArgs e)
        {
            CheckReservations();
        }

        private void CheckReservations()
        {
            // Any control in the view that is not a TableSelector is skipped by the type test.
            foreach (Control tableCONT in TablesView.Controls)
            {
                if (tableCONT is TableSelector)
                {
                    UpdateTable((TableSelector)tableCONT);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, so A'1 becomes
        /// A''1; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void UpdateTable(TableSelector ItemT)
        {
            // Untitled selectors are left as they are, because the title is the table number the
            // queries match on.
            if (Functions.NoText(ItemT.Title)) return;
            // Resetting the caption first clears any totals or times left from an earlier pass.
            ItemT.SetText(ItemT.Title);
            string sdf = "";
            TBReader theREader = Functions.GetTBReader("SELECT distinct Guide, GuideID, Grandtotal, [Table] FROM RestaurantBill WHERE IsDelivered = false AND " +
                "GuideTable='" + SqlText(CurrentGuide) + "' AND TableNumber = '" + SqlText(ItemT.Title) + "' AND Active = true;", DataAccessingType.ThisForm);
            // The reader stays in Tag so EditTable and btnHoldBill_Click can reread its rows with
            // ResetRead instead of querying again.
            ItemT.Tag = theREader;
            if (theREader.Count > 0)
            {
                // With more than one open bill, the caption is the title followed by one line per
                // bill, a dash plus its grand total in ValuesFormat.
                if (theREader.Count > 1)
                {
                    ItemT.CurrentState = TableState.WithBills;
                    sdf = ItemT.Title;
                    while (theREader.Read())
                    {
                        double GT = theREader.GetDouble("Grandtotal");
                        sdf = sdf + "\n-" + GT.ToString(DatabaseProperties.ValuesFormat) + " ";
                    }
                    ItemT.SetText(sdf);
                }
                else
                {
                    // With exactly one open bill, the caption is the title plus that bill's total.
                    theREader.Read();
                    ItemT.SetText(ItemT.Title + "\n" + theREader.GetDouble("Grandtotal").ToString(DatabaseProperties.ValuesFormat));
                    ItemT.CurrentState = TableState.WithBill;
                }
            }
            else
            {
                // With no undelivered bill, this looks for a delivered, still active, not-to-go
                // bill; whether it has a DateTime Date decides OnHold or Normal.
                object CheckedTime = Functions.GetObject("SELECT Date FROM RestaurantBill WHERE TableNumber = '" + SqlText(ItemT.Title) +
                                "' AND Active = true AND IsDelivered = true AND GuideTable = '" + 
                                                    SqlText(CurrentGuide) + "' AND toGo = false;", DataAccessingType.ThisForm);
                if (CheckedTime is DateTime)
                {
                    DateTime Checked = (DateTime)CheckedTime;
                    // A bill dated today shows only its time; an older one shows its short date.
                    if (Checked.Date == DateTime.Now.Date)
                    {
                        sdf = ItemT.Title + "\n" + Checked.ToString(DatabaseProperties.TimeFormat);
                    }
                    else
                    {
                        sdf = ItemT.Title + "\n" + Checked.ToString(DatabaseProperties.ShortDateFormat);
                    }
                    ItemT.SetText(sdf);
                    ItemT.CurrentState = TableState.OnHold;
                }
                else ItemT.CurrentState = TableState.Normal;
            }
        }

        private void addThisTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Name carries the Table column value that EditTable gave it.
            AddThisTable(((ToolStripMenuItem)sender).Name);
        }

        #region Methods

        public void ShowMe(string Gd)
        {
            CurrentGuide = Gd;
            // Reads through OleDb, unlike the ThisForm queries elsewhere, then calls the other
            // overload with MainID 0.
            _LastSearched = Functions.GetString("SELECT dataA FROM XTRAOptions Where ID = 'lastRestaurantTable' AND idb = '" + SqlText(Gd) + "';",
                    DataAccessingType.OleDb);
            ShowMe(_LastSearched, 0);
        }

        public void ShowMe(string Gd, int MainID)
        {
            // Closes every open FrmTablesView or RestaurantView child before the layout is loaded.
            foreach (Form frm in ProgramEntry.MainForm.MdiChildren)
            {
                if (frm is FrmTablesView || frm is RestaurantView)
                    frm.Close();
            }
            // LoadDesign builds the table selectors that CheckReservations later walks.
            TablesView.LoadDesign(Gd, MainID);
            this.MdiParent = ProgramEntry.MainForm;
            DatabaseVoids.CloseMainPage();
            // An MDI child takes no owner (Show(owner) refuses a form that is not top-level).
            ShowMe(false);
        }
        #endregion
        #endregion
        #region Events & Delegates
        private void FrmTablesView_Load(object sender, EventArgs e)
        {
            // Load runs the first state pass, so tables show their bills before any timer tick.
            this.WindowState = FormWindowState.Maximized;
            CheckReservations();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            CheckReservations();
        }

        private void rsxGrid1_GotFocus(object sender, EventArgs e)
        {

        }

        private void AddThisTable(string TableName)
        {
            AddThisTable(TableName, false);
        }

        private void AddThisTable(string TableName, bool Confirm)
        {
            // The selected table is read before the POS opens, so its title is still available for
            // the search box.
            Control ID = TablesView.CurrentItem;
            // RunCommand opens the POS for the guide and table; its search is preset only when a
            // table is selected and a RestaurantPOS comes back.
            object nicoo = DatabaseVoids.RunCommand(CommandType.RestaurantPOS, CurrentGuide, TableName);
            
            if (ID != null && nicoo is RestaurantPOS) {
                // With Confirm (Add Table), Button1 is selected. With an empty name (POS button),
                // Button2 is selected and the search box gets the selected table's title. A
                // non-empty name without Confirm changes nothing here.
                if (Confirm)
                {
                    ((RestaurantPOS)nicoo).TableSearch.SelectState(SelectedState.Button1);
                }
                else if (Functions.NoText(TableName)) {
                    ((RestaurantPOS)nicoo).TableSearch.SelectState(SelectedState.Button2);
                    ((RestaurantPOS)nicoo).TableSearch.Srh.Text = ((TableSelector)ID).Title;
                } 
            }
        }
        
        /// <summary>
        /// Wired to the click of the Table split button.
        /// </summary>
        private void btnHoldBill_Click(object sender, EventArgs e)
        {
            // With several bills, the drop-down built by EditTable lets the user pick one.
            // Otherwise the first stored row's Table value opens the POS.
            if (GetSelectedTable().CurrentState == TableState.WithBills)
                splitBt_Tables.DropDown.Show();
            else {
                object selectedTable = GetSelectedTable().Tag;
                if (selectedTable is TBReader) {
                    TBReader tablename = (TBReader)selectedTable;
                    try
                    {
                        // ResetRead rewinds the reader that UpdateTable already read through.
                        tablename.ResetRead();
                        if (tablename.Read()) AddThisTable(tablename.GetString("Table"));
                    } finally {
                        if (tablename != null) ((IDisposable)tablename).Dispose();
                    }
                }
            }
        }

        private void btnCancelBill_Click(object sender, EventArgs e)
        {
        }

        private void btnHT_Click(object sender, EventArgs e)
        {
            
        }

        private void btnChkChar_Click(object sender, EventArgs e)
        {
            // Deliver marks the selected table's open bills as delivered.
            BillStateMove(GetSelectedTable());
        }

        private void btnChkEs_Click(object sender, EventArgs e)
        {
            // Release acts on the selected table, which EditTable offers only in the OnHold state.
            ReservingTable(GetSelectedTable());
        }

        private void btnChklogs_Click(object sender, EventArgs e)
        {
            
        }

        private void btnAddTable_Click(object sender, EventArgs e)
        {
            // Add Table opens the POS with no table name and Confirm set.
            AddThisTable("", true);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // POS button: with no table name, AddThisTable fills the POS search with the selected
            // table's title.
            AddThisTable("");
        }

        private void TablesView_SelectionChanged(object sender, EventArgs e)
        {
            // The view raises SelectionChanged with the newly selected TableSelector as sender.
            EditTable((TableSelector)sender);
        }
        #endregion
        private TableSelector GetSelectedTable()
        {
            return (TableSelector)TablesView.CurrentItem;
        }

        #region Methods
        private void ReservingTable(TableSelector TbS)
        {
            // Counts undelivered active bills for this table and guide; the update below runs only
            // when that count is above zero.
            int CReservs = (int)Functions.GetNumber("SELECT count(*) FROM RestaurantBill WHERE IsDelivered = false AND " +
                        "TableNumber = '" + SqlText(TbS.Title) + "' AND GuideTable='" + SqlText(CurrentGuide) + "' AND Active = true;", DataAccessingType.ThisForm);
            if (CReservs > 0) Functions.ExcuteThis("UPDATE RestaurantBill SET active = false  WHERE " + CReservs.ToString());
            UpdateTable(TbS);
            EditTable(TbS);
        }

        private void BillStateMove(TableSelector TbS)
        {
            // Marks every undelivered bill of this table and guide as delivered, so the next
            // UpdateTable finds no open bill and sets OnHold or Normal from a delivered bill's
            // date.
            Functions.ExcuteThis("UPDATE RestaurantBill SET IsDelivered = true" + " WHERE " +
                        "TableNumber = '" + SqlText(TbS.Title) + "' and guideTable = '" + SqlText(CurrentGuide) + "' AND isdelivered = false;");
            UpdateTable(TbS);
            EditTable(TbS);
        }

        private void EditTable(TableSelector TbS)
        {
            // Every state button is hidden and the old bill items are removed first, so only the
            // current state's buttons stay visible.
            splitBt_Bill.Visible = splitBt_Tables.Visible = btnChklogs.Visible = 
                btnChkChar.Visible = btnChkEs.Visible = btnHT.Visible = false;
            splitBt_Tables.DropDown.Items.Clear();
            switch (TbS.CurrentState)
            {
                // Normal shows only Deliver, OnHold only Release, WithBill both split buttons, and
                // WithBills the Table split button with one item per bill row.
                case TableState.Normal:
                    btnChkChar.Visible = true;
                    break;
                case TableState.OnHold:
                    btnChkEs.Visible = true;
                    break;
                case TableState.WithBill:
                    splitBt_Bill.Visible = splitBt_Tables.Visible = true;
                    break;
                case TableState.WithBills:
                    splitBt_Tables.Visible = true;
                    if (TbS.Tag is TBReader)
                    {
                        TBReader Tbr = (TBReader)TbS.Tag;
                        try
                        {
                            Tbr.ResetRead();
                            while (Tbr.Read())
                            {
                                // The caption is the translated word Table, the row's Table value
                                // and its grand total. The Name keeps the Table value for
                                // addThisTableToolStripMenuItem_Click.
                                ToolStripMenuItem NewBill = new ToolStripMenuItem(_qt.Term("Table") + ":" + Tbr.GetString("Table") +
                                                                "," + Tbr.GetDouble("Grandtotal").ToString(DatabaseProperties.ValuesFormat) +
                                                                " ", splitBt_Tables.Image);
                                NewBill.Name = Tbr.GetString("Table");
                                NewBill.Click += new EventHandler(addThisTableToolStripMenuItem_Click);
                                splitBt_Tables.DropDown.Items.Add(NewBill);
                            }
                        } finally {
                            if (Tbr != null) ((IDisposable)Tbr).Dispose();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the table view filling the form and a toolbar docked at the bottom. The Bill,
        /// Table, Logs, Deliver, Release and Hold buttons start hidden until EditTable shows them.
        /// The toolbar is added after the view, so docking places it at the bottom first and the
        /// view fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTablesView));
            this.TablesView = new RestaurantTablesView();
            this.xtrToolStrip1 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip();
            this.btnRefresh = new XtrToolStripButton();
            this.btnPOS = new XtrToolStripButton();
            this.splitBt_Bill = new SpToolStripSplitButton();
            this.btnChkInn = new ObdavoToolStripItem();
            this.btChkOuts = new ObdavoToolStripItem();
            this.btnAddTable = new XtrToolStripButton();
            this.splitBt_Tables = new SpToolStripSplitButton();
            this.btnChklogs = new XtrToolStripButton();
            this.btnChkChar = new XtrToolStripButton();
            this.btnChkEs = new XtrToolStripButton();
            this.btnHT = new XtrToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TablesView)).BeginInit();
            this.xtrToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TablesView
            // 
            this.TablesView.Dock = DockStyle.Fill;
            this.TablesView.ItemsFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TablesView.Location = new Point(0, 0);
            this.TablesView.Name = "TablesView";
            this.TablesView.Size = new Size(684, 323);
            this.TablesView.TabIndex = 2;
            this.TablesView.TabStop = false;
            this.TablesView.SelectionChanged += new EventHandler(this.TablesView_SelectionChanged);
            // 
            // xtrToolStrip1
            // 
            this.xtrToolStrip1.AutoPrepareSystemMode = false;
            this.xtrToolStrip1.AutoSize = false;
            this.xtrToolStrip1.Dock = DockStyle.Bottom;
            this.xtrToolStrip1.Font = new Font("Segoe UI", 9F);
            this.xtrToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.xtrToolStrip1.ImageScalingSize = new Size(28, 28);
            this.xtrToolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnRefresh,
            this.btnPOS,
            this.splitBt_Bill,
            this.btnAddTable,
            this.splitBt_Tables,
            this.btnChklogs,
            this.btnChkChar,
            this.btnChkEs,
            this.btnHT});
            this.xtrToolStrip1.Location = new Point(0, 323);
            this.xtrToolStrip1.Name = "xtrToolStrip1";
            this.xtrToolStrip1.Size = new Size(684, 46);
            this.xtrToolStrip1.TabIndex = 3;
            this.xtrToolStrip1.Text = "xtrToolStrip1";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRefresh.Image = ((Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageScaling = ToolStripItemImageScaling.None;
            this.btnRefresh.ImageTransparentColor = Color.Magenta;
            this.btnRefresh.MyCommand = FormCommand.None;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(89, 43);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Word = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // btnPOS
            // 
            this.btnPOS.Image = global::Dalratra.Properties.Resources.Pic086;
            this.btnPOS.ImageScaling = ToolStripItemImageScaling.None;
            this.btnPOS.ImageTransparentColor = Color.Magenta;
            this.btnPOS.MyCommand = FormCommand.None;
            this.btnPOS.Name = "btnPOS";
            this.btnPOS.Size = new Size(96, 43);
            this.btnPOS.Text = "POS";
            this.btnPOS.Word = "POS";
            this.btnPOS.Click += new EventHandler(this.btn_Click);
            // 
            // splitBt_Bill
            // 
            this.splitBt_Bill.DropDownButtonWidth = 10;
            this.splitBt_Bill.DropDownItems.AddRange(new ToolStripItem[] {
            this.btnChkInn,
            this.btChkOuts});
            this.splitBt_Bill.Image = global::Dalratra.Properties.Resources.Pic094;
            this.splitBt_Bill.ImageTransparentColor = Color.Magenta;
            this.splitBt_Bill.Name = "splitBt_Bill";
            this.splitBt_Bill.Size = new Size(112, 43);
            this.splitBt_Bill.Text = "Bill";
            this.splitBt_Bill.Visible = false;
            this.splitBt_Bill.Word = "Bill";
            // 
            // btnChkInn
            // 
            this.btnChkInn.Image = global::Dalratra.Properties.Resources.Pic088;
            this.btnChkInn.Name = "btnChkInn";
            this.btnChkInn.Size = new Size(164, 34);
            this.btnChkInn.Text = "Check In";
            this.btnChkInn.Word = "Check In";
            // 
            // btChkOuts
            // 
            this.btChkOuts.Image = global::Dalratra.Properties.Resources.Pic093;
            this.btChkOuts.Name = "btChkOuts";
            this.btChkOuts.Size = new Size(164, 34);
            this.btChkOuts.Text = "Check Out";
            this.btChkOuts.Word = "Check Out";
            // 
            // btnAddTable
            // 
            this.btnAddTable.Image = global::Dalratra.Properties.Resources.Pic084;
            this.btnAddTable.ImageScaling = ToolStripItemImageScaling.None;
            this.btnAddTable.ImageTransparentColor = Color.Magenta;
            this.btnAddTable.MyCommand = FormCommand.None;
            this.btnAddTable.Name = "btnAddTable";
            this.btnAddTable.Size = new Size(114, 43);
            this.btnAddTable.Text = "Add Table";
            this.btnAddTable.Word = "Add Table";
            this.btnAddTable.Click += new EventHandler(this.btnAddTable_Click);
            // 
            // splitBt_Tables
            // 
            this.splitBt_Tables.DropDownButtonWidth = 10;
            this.splitBt_Tables.Image = global::Dalratra.Properties.Resources.List;
            this.splitBt_Tables.ImageTransparentColor = Color.Magenta;
            this.splitBt_Tables.Name = "splitBt_Tables";
            this.splitBt_Tables.Size = new Size(66, 43);
            this.splitBt_Tables.Text = "Table";
            this.splitBt_Tables.Visible = false;
            this.splitBt_Tables.Word = "Table";
            this.splitBt_Tables.Click += new EventHandler(this.btnHoldBill_Click);
            this.splitBt_Tables.DropDownClosed += new EventHandler(this.rsxGrid1_GotFocus);
            this.splitBt_Tables.DropDownOpening += new EventHandler(this.btnCancelBill_Click);
            // 
            // btnChklogs
            // 
            this.btnChklogs.Image = global::Dalratra.Properties.Resources.Pic081;
            this.btnChklogs.ImageScaling = ToolStripItemImageScaling.None;
            this.btnChklogs.ImageTransparentColor = Color.Magenta;
            this.btnChklogs.MyCommand = FormCommand.None;
            this.btnChklogs.Name = "btnChklogs";
            this.btnChklogs.Size = new Size(110, 43);
            this.btnChklogs.Text = "Logs";
            this.btnChklogs.Visible = false;
            this.btnChklogs.Word = "Logs";
            this.btnChklogs.Click += new EventHandler(this.btnChklogs_Click);
            // 
            // btnChkChar
            // 
            this.btnChkChar.Image = global::Dalratra.Properties.Resources.Pic082;
            this.btnChkChar.ImageScaling = ToolStripItemImageScaling.None;
            this.btnChkChar.ImageTransparentColor = Color.Magenta;
            this.btnChkChar.MyCommand = FormCommand.None;
            this.btnChkChar.Name = "btnChkChar";
            this.btnChkChar.Size = new Size(103, 46);
            this.btnChkChar.Text = "Deliver";
            this.btnChkChar.Visible = false;
            this.btnChkChar.Word = "Deliver";
            this.btnChkChar.Click += new EventHandler(this.btnChkChar_Click);
            // 
            // btnChkEs
            // 
            this.btnChkEs.Image = global::Dalratra.Properties.Resources.Pic083;
            this.btnChkEs.ImageScaling = ToolStripItemImageScaling.None;
            this.btnChkEs.ImageTransparentColor = Color.Magenta;
            this.btnChkEs.MyCommand = FormCommand.None;
            this.btnChkEs.Name = "btnChkEs";
            this.btnChkEs.Size = new Size(142, 46);
            this.btnChkEs.Text = "Release";
            this.btnChkEs.Visible = false;
            this.btnChkEs.Word = "Release";
            this.btnChkEs.Click += new EventHandler(this.btnChkEs_Click);
            // 
            // btnHT
            // 
            this.btnHT.Image = global::Dalratra.Properties.Resources.Pic085;
            this.btnHT.ImageScaling = ToolStripItemImageScaling.None;
            this.btnHT.ImageTransparentColor = Color.Magenta;
            this.btnHT.MyCommand = FormCommand.None;
            this.btnHT.Name = "btnHT";
            this.btnHT.Size = new Size(120, 46);
            this.btnHT.Text = "Hold";
            this.btnHT.Visible = false;
            this.btnHT.Word = "Hold";
            this.btnHT.Click += new EventHandler(this.btnHT_Click);
            // 
            // FrmTablesView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 369);
            this.Controls.Add(this.TablesView);
            this.Controls.Add(this.xtrToolStrip1);
            this.Font = new Font("Tahoma", 8.5F);
            this.Name = "FrmTablesView";
            this.Text = "";
            this.Load += new EventHandler(this.FrmTablesView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TablesView)).EndInit();
            this.xtrToolStrip1.ResumeLayout(false);
            this.xtrToolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
