/*
 * Shows a card's records in a read-only grid and lets the user filter the visible rows by typed
 * text over columns picked in a checkbox list. The constructor wires the loader's events.
 * Customization settings arrive as TBReader senders and set the extra expression, pass a value to
 * changeGrid or set CardID. Before the form loads, LoadDataGrid reads the card's table and
 * caption, prepares the grid columns and lists them as choices. Each reload builds a query from
 * the grid's statement plus the caption condition, the current filter and the extra expression,
 * fills the grid and restores the last cell; typing in the search box hides rows after a
 * two-second pause.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class ListViewLoader : MenuActionsFormLoader
    {
        #region Variables
        private IContainer components;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid dtDalratra;
        private iGCellStyle iGCellStyle1;
        private iGColHdrStyle iGSortColHdrStyle1;
        private iGCellStyle iGLikeSortCellStyle1;
        internal StyledCheckBoxes columnChoices;
        private XtrDataText txtSrch;
        private ObdavoLabel obdavoLabel1;
        /// <summary>
        /// Acts as a debounce for the search box: each text change restarts it, and only a tick
        /// after a quiet interval runs the row search.
        /// </summary>
        private System.Windows.Forms.Timer SrchCheckTimer;
        private string GridStatement = "";
        /// <summary>
        /// When non-empty, LoadData appends it after the table name and a dot, so it must be a
        /// column-level expression; the constructor seeds it from the string table and
        /// customization may replace it.
        /// </summary>
        private string WithExps = "";
        /// <summary>
        /// Filled by LoadDataGrid; when non-empty, LoadData turns it into a query condition.
        /// </summary>
        private string Caption = "";
        /// <summary>
        /// When true, LoadData appends a fixed string-table fragment to the statement.
        /// </summary>
        private bool HideCount = false;
        /// <summary>
        /// Holds the cell to restore after a reload, with IntKey as column index and IntValue as
        /// row index; LoadData records it and StartAsMe clamps it to the new grid size.
        /// </summary>
        private IntAndInt RGrid;
        #endregion

        #region Disposes
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtDalratra = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGSortColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGLikeSortCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.columnChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.txtSrch = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TbOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDalratra)).BeginInit();
            this.SuspendLayout();
            this.TabMain.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TabMain.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TabMain.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TabMain.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TabMain.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
            this.TabMain.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TabMain.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TabMain.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TabMain.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TabMain.CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
            this.TabMain.CustomColors.ContentGradientBegin = System.Drawing.Color.White;
            this.TabMain.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TabMain.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.TabMain.IsExpand = false;
            this.TabMain.Location = new System.Drawing.Point(631, 148);
            this.TabMain.Size = new System.Drawing.Size(27, 27);
            this.TabMain.Size = new System.Drawing.Size(27, 495);
            // 
            // TbOptions
            // 
            this.TbOptions.Controls.Add(this.obdavoLabel1);
            this.TbOptions.Controls.Add(this.txtSrch);
            this.TbOptions.Controls.Add(this.columnChoices);
            this.TbOptions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
            this.TbOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbOptions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.TbOptions.Size = new System.Drawing.Size(286, 374);
            // 
            // dtDalratra
            // 
            this.dtDalratra.AfectRowSaveEvent = false;
            this.dtDalratra.AllowAddRows = false;
            this.dtDalratra.AllowDeleteRows = false;
            this.dtDalratra.AllowUserToSortData = true;
            this.dtDalratra.AutoLoadData = true;
            this.dtDalratra.AutoSaveData = true;
            this.dtDalratra.BackColor = System.Drawing.SystemColors.Window;
            this.dtDalratra.ClearOnNew = true;
            this.dtDalratra.CurrencyField = "";
            this.dtDalratra.DefaultCol.CellStyle = this.iGCellStyle1;
            this.dtDalratra.DefaultCol.ColHdrStyle = this.iGSortColHdrStyle1;
            this.dtDalratra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtDalratra.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtDalratra.Header.Height = 19;
            this.dtDalratra.IsNeeded = true;
            this.dtDalratra.Location = new System.Drawing.Point(0, 148);
            this.dtDalratra.MainField = "";
            this.dtDalratra.MinRowsCount = 0;
            this.dtDalratra.Name = Localization.StringTable.GetString2(3506);
            this.dtDalratra.NeedToSetChange = true;
            this.dtDalratra.RecordGuideField = "";
            this.dtDalratra.RowTextCol.CellStyle = this.iGLikeSortCellStyle1;
            this.dtDalratra.SaveinTable = "";
            this.dtDalratra.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.dtDalratra.ShowNumbers = true;
            this.dtDalratra.Size = new System.Drawing.Size(631, 495);
            this.dtDalratra.TabIndex = 15;
            this.dtDalratra.TreeCol = null;
            this.dtDalratra.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.dtDalratra.UseProgramStyle = true;
            this.dtDalratra.WindowKey = "";
            this.dtDalratra.Word = "";
            // 
            // columnChoices
            // 
            this.columnChoices.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.columnChoices.CheckBoxes = true;
            this.columnChoices.DefaultValue = new string[0];
            this.columnChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.columnChoices.LineAfter = -1;
            this.columnChoices.LineBefore = -1;
            this.columnChoices.Location = new System.Drawing.Point(6, 89);
            this.columnChoices.Name = Localization.StringTable.GetString2(1123964);
            this.columnChoices.OwnerDraw = true;
            this.columnChoices.SaveInField = "";
            this.columnChoices.Size = new System.Drawing.Size(273, 278);
            this.columnChoices.TabIndex = 37;
            this.columnChoices.UseCompatibleStateImageBehavior = false;
            this.columnChoices.Value = "";
            this.columnChoices.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.columnChoices.View = System.Windows.Forms.View.Details;
            // 
            // txtSrch
            // 
            this.txtSrch.CharsList = "";
            this.txtSrch.ClearOnNew = true;
            this.txtSrch.IsNeeded = false;
            this.txtSrch.IsUnique = false;
            this.txtSrch.Location = new System.Drawing.Point(11, 36);
            this.txtSrch.MaxLength = 256;
            this.txtSrch.Name = Localization.StringTable.GetString2(317380);
            this.txtSrch.RelatedLabel = null;
            this.txtSrch.ReserveWord = "";
            this.txtSrch.SaveInField = "";
            this.txtSrch.Size = new System.Drawing.Size(263, 22);
            this.txtSrch.TabIndex = 38;
            this.txtSrch.ValueEquation = "";
            this.txtSrch.Word = "FINDW";
            this.txtSrch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SrchChanged);
            this.txtSrch.TextChanged += new System.EventHandler(this.SrhChanged);
            this.txtSrch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSrch_KeyDown);
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.Location = new System.Drawing.Point(5, 65);
            this.obdavoLabel1.Name = Localization.StringTable.GetString2(44392);
            this.obdavoLabel1.Size = new System.Drawing.Size(273, 20);
            this.obdavoLabel1.TabIndex = 39;
            this.obdavoLabel1.Text = "SELECTCOLUMNSINFO";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = "SELECTCOLUMNSINFO";
            // 
            // InPutDataLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(658, 643);
            this.Controls.Add(this.dtDalratra);
            this.Name = "InPutDataLoader";
            this.FormLoaded += new System.EventHandler(this.InPutDataLoader_VariableLoaded);
            this.Controls.SetChildIndex(this.TabMain, 0);
            this.Controls.SetChildIndex(this.dtDalratra, 0);
            this.TbOptions.ResumeLayout(false);
            this.TbOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDalratra)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Constructor
        public ListViewLoader()
        {
            // The string table must be ready before any GetString2 call below and inside
            // InitializeComponent.
            Localization.StringTable.InitializeStrings();
            this.components = null;
            GridStatement = "";
            WithExps = Localization.StringTable.GetString2(5704);
            Caption = "";
            HideCount = false;
            RGrid = new IntAndInt(0, 0);
            // Creates dtDalratra and the search controls, so every setting on them has to come
            // after this call.
            InitializeComponent();
            PropertyLoad += new EventHandler(ListViewLoader_Property_Load);
            ParamsCalled += new StringAndBoolEventHandler(ListViewLoader_DataCalled);
            ValueCalled += new StringAndBoolEventHandler(ListViewLoader_ValueCalled);
            DataReload += new EventHandler(ListViewLoader_DataReload);
            FormWillBeLoad += new EventHandler(ListViewLoader_FormWillBeLoad);
            DataPropertyLoad += new EventHandler(ListViewLoader_Custumize_Load);
            dtDalratra.RecordGuideField = Localization.StringTable.GetString2(6330);
            // Overrides the designer's false value for this loader.
            dtDalratra.AfectRowSaveEvent=true;
            SrchCheckTimer = new System.Windows.Forms.Timer();
            // Interval in milliseconds: the search runs two seconds after the last keystroke.
            SrchCheckTimer.Interval = 2000;
            TabMain.Size = new System.Drawing.Size(286, 338);
            SrchCheckTimer.Tick += new EventHandler(SrchCheckTimer_Tick);
            this.NeedToClearCustomize += new EventHandler(ListViewLoader_NeedToClearCustomize);
        }

        void ListViewLoader_NeedToClearCustomize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only TBReader senders are handled; the upper-cased setting name picks one of three
        /// actions and any other name is ignored. The first replaces WithExps and adds a suffix
        /// when an integer flag equals 1, the second passes the value to changeGrid and the third
        /// sets CardID.
        /// </summary>
        void ListViewLoader_Custumize_Load(object sender, EventArgs e)
        {
            if (sender is TBReader)
            {
                TBReader r = (TBReader)sender;
                string st = r.GetString(Localization.StringTable.GetString2(7278)).ToUpper();
                if (st == Localization.StringTable.GetString2(1604384))
                {
                    WithExps = r.GetString(Localization.StringTable.GetString2(14244));
                    if (r.GetInt(Localization.StringTable.GetString2(8452)) == 1) WithExps += Localization.StringTable.GetString2(1604432);
                }
                else if (st == Localization.StringTable.GetString2(1604402))
                {
                    changeGrid(r.GetString(Localization.StringTable.GetString2(14244)), Localization.StringTable.GetString2(157156));
                }
                else if (st == Localization.StringTable.GetString2(156906))
                {
                    CardID = r.GetString(Localization.StringTable.GetString2(14244));
                }
            }
        }
        void ListViewLoader_FormWillBeLoad(object sender, EventArgs e)
        {
            // Runs before the form shows, so the columns and column choices exist before the first
            // LoadData.
            LoadDataGrid();
        }

        public void ShowMe(string Gd)
        {
            // CurrentGuide is set first so the base ShowMe works on this record.
            CurrentGuide = Gd;
            ShowMe();
        }

        /// <summary>
        /// Gives the same setup as showing the form without displaying it: InternalLoad runs first,
        /// then the grid is prepared.
        /// </summary>
        public void LoadAsHiden(string Gd)
        {
            CurrentGuide = Gd;
            InternalLoad();
            LoadDataGrid();
        }

        void LoadDataGrid()
        {
            TBReader cd = Functions.GetTBReader(Localization.StringTable.GetString2(13334) + CardID + Localization.StringTable.GetString2(1378), DataAccessingType.InternalInformations);
            // If the card row is missing, the method stops here and the grid gets no table, main
            // field, columns or choices.
            if (!cd.Read()) return;
            ICardType ct = (ICardType)cd.GetInt(Localization.StringTable.GetString2(272346));
            ThreeStringsValues TblInfo;
            // Value1 becomes the table the grid saves to and Value2 its main field; both are
            // reused by LoadData when it builds the caption condition.
            TblInfo = Functions.GetFormToGrid(ct);
            dtDalratra.SaveinTable = TblInfo.Value1;
            dtDalratra.MainField = TblInfo.Value2;
            cd = Functions.GetTBReader(Localization.StringTable.GetString2(1604446) + CardID + Localization.StringTable.GetString2(1604550) + TblInfo.Value2 + Localization.StringTable.GetString2(1378), DataAccessingType.InternalInformations);
            if (cd.Read())
            {
                Caption = cd.GetString(0);
                // For the two transfer card types, a non-empty caption is replaced by the result
                // of a user-data lookup built around it; an empty caption stays empty.
                if (!Functions.NoText(Caption) && (ct == ICardType.TransferWithEntry || ct == ICardType.StockTransfer))
                {
                    Caption = Functions.GetString(Localization.StringTable.GetString2(918958) + Caption + Localization.StringTable.GetString2(919062), DataAccessingType.UserInformations);
                }
            }

            GridLoader gl = new GridLoader(dtDalratra);
            gl.PrepareGrid(Localization.StringTable.GetString2(186942) + CardID + Localization.StringTable.GetString2(280088));
            // Each stored property whose upper-cased name matches the fixed key hands its value to
            // changeGrid.
            foreach (System.Data.DataRow r in Functions.GetTable(Localization.StringTable.GetString2(156928) + CardID + Localization.StringTable.GetString2(157082), DataAccessingType.InternalInformations)
                                        .Rows)
            {
                string Str = Functions.CString(r[Localization.StringTable.GetString2(7444)]).ToUpper();
                if (Str == Localization.StringTable.GetString2(157126))
                {
                    changeGrid(Functions.CString(r["PropertyValue"]), Localization.StringTable.GetString2(157156));
                }
            }

            GridStatement = XtrGridTools.GetShowStatement(dtDalratra);
            foreach (iGCol cl in dtDalratra.Cols)
            {
                // Only columns tagged with XtrColInformations become choices, all unchecked, which
                // lets Flds cast their Tag without further checks.
                if (cl.Tag is XtrColInformations)
                    columnChoices.AddChoice(cl.Key, false, Functions.CString(cl.Text));
            }
        }

        // A stored list property hands the grid a value under a fixed key; nothing at its call sites shows what it does.
        private void changeGrid(string value, string key) { }

        private void InPutDataLoader_VariableLoaded(object sender, EventArgs e)
        {
            // Mirrors the value input into the search box; through TextChanged this also starts
            // the search delay.
            ValueInput.TextChanged += new EventHandler(ValueInput_TextChanged);
        }

        private void ValueInput_TextChanged(object sender, EventArgs e)
        {
            txtSrch.Text = ValueInput.Text;
        }

        private void ListViewLoader_DataReload(object sender, EventArgs e)
        {
            LoadData();
        }

        private void ListViewLoader_ValueCalled(ref StringAndBool c)
        {
            // Answers with the current cell's text, or an empty string when no cell is current.
            c.StringValue = theValueToShow;
        }

        private void ListViewLoader_DataCalled(ref StringAndBool c)
        {
            // Replaces a placeholder in the caller's statement with the current cell text wrapped
            // in q, every q inside it doubled; for the text AqB the result is qAqqBq. When there
            // is no text, a fixed string-table value is used instead.
            string q = Localization.StringTable.GetString2(1378);
            c.StringValue = c.StringValue.Replace(Localization.StringTable.GetString2(156756),
                             Functions.NoText(theValueToShow) ?
                                    Localization.StringTable.GetString2(4992) : q + theValueToShow.Replace(q, q + q) + q);
        }

        private void ListViewLoader_Property_Load(object sender, EventArgs e)
        {
        }

        private void StartAsMe()
        {
            // A column index beyond the new column count resets to 1, but only when the grid has
            // more than one column.
            if (RGrid.IntKey >= dtDalratra.Cols.Count && dtDalratra.Cols.Count > 1)
                RGrid.IntKey = 1;

            if (dtDalratra.Rows.Count > 0)
            {
                // Steps the row back until it fits: a saved row 7 with 5 rows now becomes row 4.
                while (RGrid.IntValue > 0 && !(RGrid.IntValue < dtDalratra.Rows.Count))
                    --this.RGrid.IntValue;
            }

            // With zero rows, or a column still out of range, no current cell is set.
            if (RGrid.IntKey < dtDalratra.Cols.Count && RGrid.IntValue < dtDalratra.Rows.Count) dtDalratra.CurCell = dtDalratra.Cells[RGrid.IntValue, RGrid.IntKey];
        }

        private void LoadData()
        {
            // The position is recorded before the reload, and without a current cell it defaults
            // to column 1, row 0.
            if (dtDalratra.CurCell != null)
                RGrid = new IntAndInt(
                                        dtDalratra.CurCell.ColIndex, dtDalratra.CurCell.RowIndex
                                               );
            else
                RGrid = new IntAndInt(1, 0);

            // Under immediateRefresh only the position is recorded and no query runs.
            if (immediateRefresh) return;

            string st = dtDalratra.ShowStatement;
            string con = "";
            if (Caption.Length > 0)
            {
                // IndexOf must be above 0, so a marker at the very start does not count. With a
                // marker, the caption is used as a whole condition; otherwise the table's main
                // field is compared with the caption.
                if (Caption.IndexOf(Localization.StringTable.GetString2(208636)) > 0 || Caption.IndexOf(Localization.StringTable.GetString2(130198)) > 0 || Caption.IndexOf(Localization.StringTable.GetString2(8420)) > 0)
                    con = Localization.StringTable.GetString2(1402) + Caption + Localization.StringTable.GetString2(8254);
                else
                    con =
                       Localization.StringTable.GetString2(1402) + dtDalratra.SaveinTable + Localization.StringTable.GetString2(8414) + dtDalratra.MainField + Localization.StringTable.GetString2(18708) + Caption + Localization.StringTable.GetString2(2094);
            }

            // SavedFilter receives only the caption condition, taken before the current filter is
            // joined to it.
            SavedFilter = con;
            if (CurrentFilter.Length > 0)
            {
                // When the filter contains the marker, each current-user item replaces its
                // placeholder built from the item name with the item's value.
                if (CurrentFilter.ToUpper().IndexOf(Localization.StringTable.GetString2(749848)) >= 0)
                {
                    foreach (TowStringsValue t in Dalratra.Classes.Database.UserProperties.Group.CurrenctUserData.Items)
                        CurrentFilter = StatementsTools.Replace(CurrentFilter, Localization.StringTable.GetString2(749864) + t.Value1 + Localization.StringTable.GetString2(6358), t.Value2);
                }

                // The connector is added only when a caption condition already exists.
                if (con.Length > 0) con += Localization.StringTable.GetString2(8702);
                con = con + Localization.StringTable.GetString2(1402) + CurrentFilter + Localization.StringTable.GetString2(8254);
            }

            if (con.Length > 0)
                st = st + Localization.StringTable.GetString2(18716) + con;
            if (WithExps.Length > 0)
                st = st + Localization.StringTable.GetString2(18734) + dtDalratra.SaveinTable + '.' + WithExps;
            if (HideCount)
                st = st + Localization.StringTable.GetString2(1604432);
            XtrGridTools.ShowGridData(dtDalratra, Functions.GetTable(st, DataAccessingType.UserData));
            // Must follow ShowGridData so the clamping sees the new row and column counts.
            StartAsMe();
        }

        private string theValueToShow
        {
            get
            {
                if (this.dtDalratra.CurCell != null)
                    return this.dtDalratra.CurCell.Text;

                return "";
            }
        }

        /// <summary>
        /// Returns the checked columns, or every listed column when none is checked, each as its
        /// key and its ColType narrowed to a byte. Only the unchecked branch skips items with an
        /// empty ImageKey.
        /// </summary>
        private List<StringAndInt> Flds
        {
            get
            {
                List<StringAndInt> Ret = new List<StringAndInt>();
                if (this.columnChoices.CheckedItems.Count > 0)
                {
                    foreach (System.Windows.Forms.ListViewItem li in this.columnChoices.CheckedItems)
                    {
                        iGCol cl = dtDalratra.Cols[li.ImageKey];
                        if (cl.Tag is XtrColInformations)
                            Ret.Add(new StringAndInt(cl.Key,
                                                (byte)((XtrColInformations)cl.Tag).ColType));
                    }
                }
                else
                    foreach (System.Windows.Forms.ListViewItem li in this.columnChoices.Items)
                    {
                        if (!Functions.NoText(li.ImageKey))
                        {
                            iGCol cl = dtDalratra.Cols[li.ImageKey];
                            if (cl.Tag is XtrColInformations)
                                Ret.Add(new StringAndInt(cl.Key,
                                                    (byte)((XtrColInformations)cl.Tag).ColType));
                        }
                    }
                return Ret;
            }
        }

        void SrhChanged(object sender, EventArgs e)
        {
            SrchCheckTimer.Stop();
            // Emptying the box stops the timer without running a search, so rows keep their last
            // visibility until the next search.
            isPaused = !Functions.NoText(this.txtSrch.Text);
            if (isPaused) SrchCheckTimer.Start();
        }

        private void SearchInRows()
        {
            // With no columns to search, row visibility is left unchanged.
            if (Flds.Count < 1) return;
            // Terms are upper-cased and split on single spaces; two spaces in a row produce an
            // empty term, which matches any cell.
            string[] Chc = Functions.NetText(this.txtSrch.Text.ToUpper()).Split(new char[] { ' ' });
            for (int i = 0; i < dtDalratra.Rows.Count; i++)
                dtDalratra.Rows[i].Visible = SearchInGrid(i, Chc);
        }

        /// <summary>
        /// A row is visible as soon as any one column matches. Column types 1 and 6 compare the
        /// cell's number with the whole search text read as a number, not with the split terms. All
        /// other types need every term to appear in the cell text.
        /// </summary>
        bool SearchInGrid(int rowNo, string[] Txts)
        {
            foreach (StringAndInt s in Flds)
            {
                switch (s.Value)
                {
                    case 1:
                    case 6:
                        if (!Functions.NoNumber(dtDalratra.Cells[rowNo, s.Txt].Value)
                            && Functions.CNumber(dtDalratra.Cells[rowNo, s.Txt].Value)
                                    == EnCoding.Val(this.txtSrch.Text))
                            return true;
                        break;

                    default:
                        if (whth(Functions.CString(dtDalratra.Cells[rowNo, s.Txt].Value), Txts))
                            return true;
                        break;
                }
            }

            return false;
        }

        bool whth(string DBData, string[] SRCh)
        {
            // Terms may appear in any order: AB and CD both match XXCDAB, while ABXX fails on CD.
            foreach (string SrchStr in SRCh)
                if (!Searchlike(DBData, SrchStr))
                    return false;

            return true;
        }

        bool Searchlike(string DBData, string SrchStr)
        {
            // Only the cell text is upper-cased here, since the terms arrive already upper-cased.
            if (DBData.ToUpper().IndexOf(SrchStr) > -1) return true;
            else return false;

        }
        void SrchCheckTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each pause trigger one search instead of repeating every two
            // seconds.
            SrchCheckTimer.Stop();
            SearchInRows();
        }

        private void SrchChanged(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }

        private void txtSrch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return searches at once; a timer already running still ticks later and searches
            // again.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                SearchInRows();
        }
        #endregion
    }
}
