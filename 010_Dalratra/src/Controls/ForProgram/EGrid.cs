/*
 * EGrid extends the iGrid control with the behaviour the program's forms share. It colours the
 * hovered row and the current row, and can keep a running balance column that is recomputed after
 * sorting and grouping. It builds a context menu for column choice, zoom, search, copy and layout
 * save and reset, plus optional account menus that pass the current row's account to
 * DatabaseVoids.RunCommand. It stores column width, visibility and order in the UserListMenu
 * table, keyed by form and grid name. Forms add their columns and then call PrepareMe, which sizes
 * the columns, applies the program style and attaches the context menu.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.ControlsTools;

namespace Dalratra.Controls.ForProgram
{
    public partial class EGrid : iGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool AutoScroll { get; set; }
        public bool NormalCols { get; set; }
        public bool StayInEditMode { get; set; }
        public iGRow FocusedRow { get { return CurRow; } }
        /// <summary>
        /// Null when the grid has no current cell, so callers must check before using the column.
        /// </summary>
        public iGCol CurCol { get { return CurCell == null ? null : CurCell.Col; } }
        // The current cell and row under the names the forms use.
        public iGCell CurrentCell { get { return CurCell; } set { CurCell = value; } }
        public iGRow CurrentRow { get { return CurRow; } }
        // Load, which ObdavoGridProperties listens to: raised once the grid is created, as a UserControl's Load.
        public event EventHandler Load;
        // A cell's value by row and column index (BorderLineDropDown writes grid[row, col]).
        public object this[int Rw, int Cl]
        {
            // Reads and writes go straight to the cell's Value, so no format or style is applied.
            get { return Cells[Rw, Cl].Value; }
            set { Cells[Rw, Cl].Value = value; }
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Raised after the base creation work, and only when something has subscribed.
            if (Load != null) Load(this, EventArgs.Empty);
        }

        /// <summary>
        /// Backing delegate for AfterDataFiltered. The constructor subscribes an empty handler, so
        /// SetDataFiltered never finds it null.
        /// </summary>
        private EventHandler EvDataFilteredCode;
        public CustomStyler myStyler;
        public ObdavoRibbonContexMenu CntxGrid;
        private ObdavoButton ToolStripMenuItem43;
        public bool AutoSetHeaderHieght = true;
        private ObdavoButton ToolStripMenuItem47;
        private ObdavoButton ToolStripMenuItem48;
        private Elegant.Ui.ContextMenuExtenderProvider CntxProvider;
        private ObdavoButton ToolStripMenuItem42;
        /// <summary>
        /// rwActivColor paints the hovered row and hdActiveBKColor paints the current row.
        /// _HeaderActiveBKColor stays Empty until PrepareFCol sets it, and it is only painted on
        /// column 0 when that column's key is "Null".
        /// </summary>
        private Color rwActivColor = Color.SkyBlue;
        private Color hdActiveBKColor = Color.Blue;
        private Color _HeaderActiveBKColor = Color.Empty;
        private ObdavoButton TB5;
        /// <summary>
        /// Index of the one row that was last recoloured, or -1 when none. PartDecorateRow uses it
        /// to restore that row.
        /// </summary>
        private int _LastActRow = -1;
        private ObdavoButton TB7;
        private ObdavoButton TB4;
        private string _Word = "";
        private bool _AutoFillColumnSize = true;
        private EventHandler EvStyleLoadedCode;
        /// <summary>
        /// Numeric format for the running balance text. With "F2", 1234.5 is written as "1234.50".
        /// </summary>
        public string RecalcColFormate = "F2";
        private bool _RecalcCol1 = false;
        private bool _UseUltraColors = true;
        /// <summary>
        /// Key of the column whose AuxValue names the account for the account menus. It stays empty
        /// unless AddAccountMenus is given a field.
        /// </summary>
        private string AccountColField = "";
        /// <summary>
        /// Only AuxValue makes GetAuxiliaryNameFromGrid return a name. Any other value yields "",
        /// so the account commands then do nothing.
        /// </summary>
        private ExportedValueType ValueType = ExportedValueType.AuxValue;
        private EventHandler EvPreparedCode;
        private bool _UseProgramStyle = true;
        /// <summary>
        /// کلید فرم برای به خاطر سپردن فرم
        /// </summary>
        public string FormKey = "";
        /// <summary>
        /// Holds the positive, negative and balance column keys and the Rate that
        /// GridSumedPrivatTAble reads. The balance is skipped unless all three keys are set.
        /// </summary>
        public CalcCol RecalcCol = new CalcCol();
        /// <summary>
        /// لیست ستون های جانبی
        /// </summary>
        public List<ValueCol> ExstraCols = new List<ValueCol>();
        private ColEventHandler EvColVisibleChangedCode;

        public event EventHandler AfterDataFiltered
        {
            add { EvDataFilteredCode += value; }
            remove { EvDataFilteredCode -= value; }
        }

        public void SetDataFiltered()
        {
            // Handlers get null instead of EventArgs, so they must not read e.
            EvDataFilteredCode(this, null);
        }

        public string Word
        {
            get
            {
                return _Word;
            }
            set
            {
                _Word = value;
            }
        }

        /// <summary>
        /// Comma separated column keys that ResetGridColumnSize turns into columns when PrepareMe
        /// runs.
        /// </summary>
        public string FieldsToFill { get { return _FieldsToFill; } set { _FieldsToFill = value; } }
        private string _FieldsToFill = "";

        /// <summary>
        /// When false, SetColsWidth leaves every width as it is, on resize as well.
        /// </summary>
        public bool AutoFillColumnSize
        {
            get
            {
                return _AutoFillColumnSize;
            }
            set
            {
                _AutoFillColumnSize = value;
            }
        }

        /// <summary>
        /// بازگشت شئ دکمه اضافه شده جدید
        /// </summary>
        public ObdavoButton AddMenuItem(string Ky, string Trm)
        {
            // Name holds the key, Word holds the untranslated term and Text holds its translation.
            // The button is returned so the caller can attach its Click handler, as
            // AddAccountMenus does.
            ObdavoButton AddAccount = new ObdavoButton();
            AddAccount.Name = Ky;
            AddAccount.Word = Trm;
            AddAccount.Text = Translator.Term(Trm);
            CntxGrid.Items.Add(AddAccount);
            return AddAccount;
        }
        public event EventHandler StyleLoaded
        {
            add { EvStyleLoadedCode += value; }
            remove { EvStyleLoadedCode -= value; }
        }

        public EGrid()
        {
            // Must run first, because it creates CntxGrid and the buttons that later code and
            // PrepareMe rely on.
            InitializeComponent();
            myStyler = new CustomStyler(this);

            Resize += new EventHandler(ResizeColumn);
            CurCellChanged += new EventHandler(Grid_FCell);
            CellMouseEnter += new iGCellMouseEnterLeaveEventHandler(HandCellMouseEnter);
            CellMouseLeave += new iGCellMouseEnterLeaveEventHandler(EGrid_CellExitCode);
            AfterAutoGroupRowCreated += new iGAfterAutoGroupRowCreatedEventHandler(EGrid_AfterAutoGroupRowCreated);
            // The running total depends on row order, so sorting feeds Grid_DataFiltered to
            // rewrite the balance column.
            AfterContentsSorted += new EventHandler(Grid_DataFiltered);
            EvStyleLoadedCode += new EventHandler(EGrid_StyleLoaded);
            RowMode = true;
            EvColVisibleChangedCode += new ColEventHandler(EGrid_ColVisibleChanged);
            // These empty handlers keep the private delegates non-null, so raising them needs no
            // null check.
            EvDataFilteredCode += new EventHandler(EGrid_AfterDataFiltered);
        }

        /// <summary>
        /// Creates the seven context menu buttons and wires their clicks, then sets the Tahoma 8.5
        /// font and a row height of 20. CntxGrid is not linked to the grid here; PrepareMe links it
        /// through a ContextMenuExtenderProvider and later sets the row height to 22.
        /// </summary>
        private void InitializeComponent()
        {
            CntxGrid = new ObdavoRibbonContexMenu();
            ToolStripMenuItem43 = new ObdavoButton();
            ToolStripMenuItem48 = new ObdavoButton();
            ToolStripMenuItem47 = new ObdavoButton();
            ToolStripMenuItem42 = new ObdavoButton();
            TB5 = new ObdavoButton();
            TB7 = new ObdavoButton();
            TB4 = new ObdavoButton();
            ((ISupportInitialize)CntxGrid).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // CntxGrid
            // 
            CntxGrid.Items.AddRange(new System.Windows.Forms.Control[] { ToolStripMenuItem43, ToolStripMenuItem48, ToolStripMenuItem47, ToolStripMenuItem42, TB5, TB7, TB4 });
            CntxGrid.PlacementMode = Elegant.Ui.PopupPlacementMode.Mouse;
            CntxGrid.Size = new Size(25, 119);
            CntxGrid.MinimumSize = new Size(100, 100);
            // 
            // ToolStripMenuItem43
            // 
            ToolStripMenuItem43.CommandType = Ribbon.CommandType.None;
            ToolStripMenuItem43.Id = "EGridColumnsButton";
            ToolStripMenuItem43.Location = new Point(0, 0);
            ToolStripMenuItem43.MyCommand = "";
            ToolStripMenuItem43.Name = "ToolStripMenuItem43";
            ToolStripMenuItem43.Size = new Size(0, 0);
            ToolStripMenuItem43.StartLocation = new Point(0, 0);
            ToolStripMenuItem43.TabIndex = 0;
            ToolStripMenuItem43.Text = "Columns";
            ToolStripMenuItem43.Word = "Columns";
            ToolStripMenuItem43.Click += new EventHandler(GridColumnChoose_Load);
            // 
            // ToolStripMenuItem48
            // 
            ToolStripMenuItem48.CommandType = Ribbon.CommandType.None;
            ToolStripMenuItem48.Id = "EGridZoomInButton";
            ToolStripMenuItem48.Location = new Point(0, 0);
            ToolStripMenuItem48.MyCommand = "";
            ToolStripMenuItem48.Name = "ToolStripMenuItem48";
            ToolStripMenuItem48.Size = new Size(0, 0);
            ToolStripMenuItem48.StartLocation = new Point(0, 0);
            ToolStripMenuItem48.TabIndex = 0;
            ToolStripMenuItem48.Text = "Zoom In";
            ToolStripMenuItem48.Word = "Zoom In";
            ToolStripMenuItem48.Click += new EventHandler(MaToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem47
            // 
            ToolStripMenuItem47.CommandType = Ribbon.CommandType.None;
            ToolStripMenuItem47.Id = "EGridZoomOutButton";
            ToolStripMenuItem47.Location = new Point(0, 0);
            ToolStripMenuItem47.MyCommand = "";
            ToolStripMenuItem47.Name = "ToolStripMenuItem47";
            ToolStripMenuItem47.Size = new Size(0, 0);
            ToolStripMenuItem47.StartLocation = new Point(0, 0);
            ToolStripMenuItem47.TabIndex = 0;
            ToolStripMenuItem47.Text = "Zoom Out";
            ToolStripMenuItem47.Word = "Zoom Out";
            ToolStripMenuItem47.Click += new EventHandler(cIDeToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem42
            // 
            ToolStripMenuItem42.CommandType = Ribbon.CommandType.None;
            ToolStripMenuItem42.Id = "EGridSaveLayoutButton";
            ToolStripMenuItem42.Location = new Point(0, 0);
            ToolStripMenuItem42.MyCommand = "";
            ToolStripMenuItem42.Name = "ToolStripMenuItem42";
            ToolStripMenuItem42.Size = new Size(0, 0);
            ToolStripMenuItem42.StartLocation = new Point(0, 0);
            ToolStripMenuItem42.TabIndex = 0;
            ToolStripMenuItem42.Text = "Save Layout";
            ToolStripMenuItem42.Word = "Save Layout";
            ToolStripMenuItem42.Click += new EventHandler(ToolStripMenuItem42_Click);
            // 
            // TB5
            // 
            TB5.CommandType = Ribbon.CommandType.None;
            TB5.Id = "EGridSearchButton";
            TB5.Location = new Point(0, 0);
            TB5.MyCommand = "";
            TB5.Name = "TB5";
            TB5.Size = new Size(0, 0);
            TB5.StartLocation = new Point(0, 0);
            TB5.TabIndex = 0;
            TB5.Text = "Search";
            TB5.Word = "Search";
            TB5.Click += new EventHandler(TB5_Click);
            // 
            // TB7
            // 
            TB7.CommandType = Ribbon.CommandType.None;
            TB7.Id = "EGridCopyButton";
            TB7.Location = new Point(0, 0);
            TB7.MyCommand = "";
            TB7.Name = "TB7";
            TB7.Size = new Size(0, 0);
            TB7.StartLocation = new Point(0, 0);
            TB7.TabIndex = 0;
            TB7.Text = "Copy";
            TB7.Word = "Copy";
            TB7.Click += new EventHandler(TB7_Click);
            // 
            // TB4
            // 
            TB4.CommandType = Ribbon.CommandType.None;
            TB4.Id = "EGridResetLayoutButton";
            TB4.Location = new Point(0, 0);
            TB4.MyCommand = "";
            TB4.Name = "TB4";
            TB4.Size = new Size(0, 0);
            TB4.StartLocation = new Point(0, 0);
            TB4.TabIndex = 0;
            TB4.Text = "Reset Layout";
            TB4.Word = "Reset Layout";
            TB4.Click += new EventHandler(TB4_Click);
            // 
            // EGrid
            // 
            Font = new Font("Tahoma", 8.5f);
            DefaultRow.Height = 20;
            GroupBox.BackColor = Color.WhiteSmoke;
            KeyDown += new KeyEventHandler(EGrid_KeyDown);
            ((ISupportInitialize)CntxGrid).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        void Grid_DataFiltered(object sender, EventArgs e)
        {
            // Recomputing only runs when RecalcCol1 is on; otherwise sorting leaves the balance
            // cells untouched.
            if (this.RecalcCol1)
                GridSumedPrivatTAble();

        }

        private void EGrid_AfterDataFiltered(object sender, EventArgs e)
        {
        }

        private void EGrid_ColVisibleChanged(object sender, ColEventArgs e)
        {
        }

        private void EGrid_StyleLoaded(object sender, EventArgs e)
        {
        }

        public void ColVisibilityChanged(int ColIndx)
        {
            // The column key goes through CString, so handlers get a string even when the key is
            // null.
            EvColVisibleChangedCode(this, new ColEventArgs(ColIndx, Functions.CString(Cols[ColIndx].Key)));
        }

        public void ColVisibilityChanged(string ColKey)
        {
            // The index is looked up from the key, and Cols[ColKey] must exist.
            EvColVisibleChangedCode(this, new ColEventArgs(Cols[ColKey].Index, ColKey));
        }

        public bool RecalcCol1
        {
            get { return _RecalcCol1; }
            set { _RecalcCol1 = value; }
        }

        public bool UseUltraColors
        {
            get { return _UseUltraColors; }
            set { _UseUltraColors = value; }
        }

        void EGrid_AfterAutoGroupRowCreated(object sender, iGAfterAutoGroupRowCreatedEventArgs e)
        {
            // Auto group rows get the normal row height. The balance is recomputed because the new
            // group rows change the row sequence it walks.
            Rows[e.AutoGroupRowIndex].Height = DefaultRow.Height;
            if (RecalcCol1)
                GridSumedPrivatTAble();
        }


        /// <summary>
        /// انجام عملكیات جمع خودکار ستون هزینه با استفاده از مقادیر دریافت و پرداخت
        /// و همچنین نرخ ارز
        /// پس با تنظیم ویژگی RecalcCol ميتوان ستون مورد نظر خود را تغییر داد
        /// </summary>
        private void GridSumedPrivatTAble()
        {
            // Walks the rows top to bottom. Each row adds (positive − negative) to a running
            // total, divided by Rate when Rate > 0, and writes the total as text into the balance
            // column. For example, with Rate 0, rows of 100/0 and 0/40 give "100.00" then "60.00";
            // with Rate 2 they give "50.00" then "30.00".
            bool IsDivable = RecalcCol.Rate > 0;
            double CellVal = 0;
            // If any of the three column keys is empty, the method returns without touching any
            // cell.
            if (Functions.NoText(RecalcCol.BalanceCol) ||
                Functions.NoText(RecalcCol.Necative) ||
                Functions.NoText(RecalcCol.PosetiveCol)) return;
            double Total1 = 0;
            for (int i = 0; i < Rows.Count; i++)
            {
                if (Rows[i].Type == iGRowType.ManualGroupRow)
                {
                    // A manual group row starts a fresh total. The reset comes before that row's
                    // own value is added, so the group row begins the new sum.
                    Total1 = 0;
                }
                CellVal = EnCoding.Val(Cells[i, RecalcCol.PosetiveCol].Value)
                    - EnCoding.Val(Cells[i, RecalcCol.Necative].Value);
                if (IsDivable)
                    CellVal /= RecalcCol.Rate;

                Total1 += CellVal;
                // The balance is stored as formatted text, not as a number.
                Cells[i, RecalcCol.BalanceCol].Value =
                    Total1.ToString(RecalcColFormate);
            }
        }
        private void ChangeRowBKColor(int RowIndx, Color Clr)
        {
            // Indexes outside the row range, such as -1, are ignored, and _LastActRow keeps its
            // old value.
            if (RowIndx < Rows.Count && RowIndx > -1)
            {
                Rows[RowIndx].BackColor = Clr;
                _LastActRow = RowIndx;
                // Keeps the marker cell in a first column keyed "Null" painted with the
                // PrepareFCol colour while its row is recoloured.
                if (Cols[0].Key == "Null") Cells[RowIndx, 0].BackColor = _HeaderActiveBKColor;
            }
        }
        private void PartDecorateRow()
        {
            // Restores the row to the grid's BackColor rather than to the row's earlier colour, so
            // any row colour set elsewhere is replaced.
            if (_LastActRow > -1) ChangeRowBKColor(_LastActRow, BackColor);
            _LastActRow = -1;
        }
        private void EGrid_CellExitCode(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            if (UseUltraColors)
                PartDecorateRow();
        }

        private void HandCellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            // Hover colouring is on only while UseUltraColors is true; CellMouseLeave undoes it
            // through PartDecorateRow.
            if (UseUltraColors)
                ChangeRowBKColor(e.RowIndex, rwActivColor);
        }
        private void Grid_FCell(object sender, EventArgs e)
        {
            if (CurCell != null && UseUltraColors)
            {
                // Clears the last recoloured row first, because _LastActRow can only remember one
                // row.
                PartDecorateRow();
                ChangeRowBKColor(CurCell.RowIndex, hdActiveBKColor);
            }
        }

        /// <summary>
        /// اضافه کردن منوهای حساب خودکار با فرمت تشخیص حساب
        /// </summary>
        public void AddAccountMenus(string AccountField)
        {
            AddAccountMenus(AccountField, ExportedValueType.AuxValue);
        }
        /// <summary>
        /// اضافه کردن منوهای حساب خودکار با فرمت تشخیص حساب 
        /// و انتخاب نوع نمایش مقادیر حسابها
        /// </summary>
        public void AddAccountMenus(string AccountField, ExportedValueType Extp)
        {
            // Each call with a non-empty field adds another four menu items, so repeated calls add
            // duplicates. ValueType is set even when the field is empty.
            AccountColField = AccountField;
            if (AccountColField.Length > 0)
            {
                AddMenuItem("MnuAccountPanel", "Account Panel").Click += new EventHandler(LoadPanelCommand);
                AddMenuItem("MnuRemainList", "Remain List").Click += new EventHandler(LoadRemainLisst);
                AddMenuItem("MnuAfterPortal", "After Portal").Click += new EventHandler(LoadAfterPortalCommand);
                AddMenuItem("BeforePortal", "Before Portal").Click += new EventHandler(LoadBeforePortalCommand);
            }
            ValueType = Extp;
        }

        private string GetAuxiliaryNameFromGrid()
        {
            string RefAuxName = "";
            ExportedValueType sts = ValueType;
            switch (sts)
            {
                case ExportedValueType.AuxValue:
                    // Uses CurCell without a check, so callers must make sure a current cell
                    // exists; the four menu handlers do this.
                    RefAuxName = Functions.CString(Cells[CurCell.RowIndex, AccountColField].AuxValue);
                    break;
                default:
                    break;
            }
            return RefAuxName;
        }

        /// <summary>
        /// ارسال حساب جاری به لیست تمدید اتوماتیک حساب
        /// </summary>
        private void LoadRemainLisst(object sender, EventArgs e)
        {
            // Does nothing without a current cell or an account name; otherwise it runs the
            // RemainList command with the name. The other three account handlers follow the same
            // pattern with their own command names.
            if (CurCell == null) return;
            string RefAuxName = GetAuxiliaryNameFromGrid();
            if (RefAuxName.Length != 0)
                DatabaseVoids.RunCommand("RemainList", 0, RefAuxName, "");
        }

        /// <summary>
        /// انتقال به مدیریت حساب حساب جاری گرد
        /// </summary>
        private void LoadPanelCommand(object sender, EventArgs e)
        {
            if (CurCell == null) return;
            string RefAuxName = GetAuxiliaryNameFromGrid();
            if (RefAuxName.Length != 0)
                DatabaseVoids.RunCommand("AccountPanel", 0, RefAuxName, "");
        }
        /// <summary>
        /// باز شدن پورتال سند حسابهای پس از تاریخ حساب موجود در گرید
        /// </summary>
        private void LoadAfterPortalCommand(object sender, EventArgs e)
        {
            if (CurCell == null) return;
            string RefAuxName = GetAuxiliaryNameFromGrid();
            if (RefAuxName.Length != 0)
                DatabaseVoids.RunCommand("AfterPortal", 0, RefAuxName, "");
        }
        /// <summary>
        /// باز شدن پورتال سند حسابهای قبل از تاریخ حساب موجود در گرید
        /// </summary>
        private void LoadBeforePortalCommand(object sender, EventArgs e)
        {
            if (CurCell == null) return;

            string RefAuxName = GetAuxiliaryNameFromGrid();
            if (RefAuxName.Length != 0)
                DatabaseVoids.RunCommand("BeforePortal", 0, RefAuxName, "");
        }

        private void ResizeColumn(object sender, EventArgs e)
        {
            SetColsWidth();
        }

        private void ResetGridColumnSize()
        {
            // The auto width mode is set before the FieldsToFill check, so it applies even when no
            // columns are added.
            AutoWidthColMode = iGAutoWidthColMode.Cells;

            if (FieldsToFill.Length == 0) return;
            string ColName;
            // Empty entries are skipped, so "Code,,Name" adds two columns, each 150 wide with a
            // translated caption.
            string[] Flds = FieldsToFill.Split(new char[] { ',' });
            for (int i = 0; i < Flds.Length; i++)
            {
                ColName = Flds[i];
                if (ColName.Length > 0)
                    this.Cols.Add(ColName, Translator.Term(ColName), 150);

            }
            SetColsWidth();
        }

        public void SetColsWidth()
        {
            // Only visible columns share the width. With Width 625 and four visible columns, each
            // gets (625 − 25) / 4 = 150. Integer division drops the remainder, and with no visible
            // columns nothing changes.
            int VisibilityCols = 0;
            for (int i = 0; i < Cols.Count; i++)
            {
                if (Cols[i].Visible) VisibilityCols++;
            }
            if (AutoFillColumnSize)
            {
                if (VisibilityCols > 0)
                {
                    foreach (iGCol item in Cols)
                    {
                        if (!item.Visible) continue;
                        int w = (this.Width - 25) / VisibilityCols;
                        item.Width = w;
                        item.Visible = true;
                    }
                }
            }
        }

        internal void AddPreparedHandler(EventHandler value)
        {
            // Lets other classes in this assembly subscribe to the Prepared step that PrepareMe
            // raises.
            EvPreparedCode += value;
        }

        internal void RemovePreparedHandler(EventHandler value)
        {
            EvPreparedCode -= value;
        }

        public bool UseProgramStyle
        {
            get
            {
                return _UseProgramStyle;
            }
            set
            {
                _UseProgramStyle = value;
            }
        }
        /// <summary>
        /// اضافه کردن یک ستون سورتابل
        /// </summary>
        /// <param name="ClKey">عنوان ستون</param>
        public iGCol AddColumn(string ClKey)
        {
            // The caption defaults to the key, the width to 150, and the format to none.
            return AddColumn(ClKey, ClKey);
        }
        /// <summary>
        /// اضافه کردن یک ستون سورتابل
        /// </summary>
        /// <param name="ClKey">عنوان ستون</param>
        public iGCol AddColumn(string ClKey, string ClTRerm)
        {
            return AddColumn(ClKey, ClTRerm, 150);
        }
        /// <summary>
        /// اضافه کردن یک ستون سورتابل
        /// </summary>
        /// <param name="ClKey">عنوان ستون</param>
        /// <param name="Wdth">عرض ستون</param>
        public iGCol AddColumn(string ClKey, string ClTRerm, int Wdth)
        {
            return AddColumn(ClKey, ClTRerm, Wdth, "");
        }

        /// <summary>
        /// اضافه کردن یک ستون سورتابل
        /// </summary>
        /// <param name="ClKey">عنوان ستون</param>
        /// <param name="Wdth">عرض ستون</param>
        /// <param name="Frmt">فرمت مورد نظر از ستون در نمایش داده ها وارد می شوند</param>
        public iGCol AddColumn(string ClKey, string ClTRerm, int Wdth, string Frmt)
        {
            iGCol IgTmpCol = Cols.Add(ClKey, ClTRerm, Wdth);
            if (Frmt.Length > 0)
            {
                // Frmt becomes a composite format, so "N0" turns into "{0:N0}", and formatted
                // columns are aligned middle-left.
                IgTmpCol.CellStyle.FormatString = "{0:" + Frmt + "}";
                IgTmpCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
            }
            return IgTmpCol;
        }
        /// <summary>
        ///  اضافه کردن یک ستون سورتابل
        /// </summary>
        /// <param name="Bfore">اندیس ستونی که ستون قبل از آن در نظر گرفته می شود</param>
        /// <param name="ClKey">عنوان ستون</param>
        /// <param name="Wdth">عرض ستون</param>
        /// <param name="Frmt">فرمت مورد نظر از ستون در نمایش داده ها وارد می شوند</param>
        public iGCol InsertColumn(int Bfore, string ClKey, string ClTRerm, int Wdth, string Frmt)
        {
            iGCol IgTmpCol = Cols.Insert(Bfore, ClKey, ClTRerm, Wdth);
            // Unlike AddColumn, a format given here leaves the column's text alignment unchanged.
            if (Frmt.Length > 0) IgTmpCol.CellStyle.FormatString = "{0:" + Frmt + "}";
            return IgTmpCol;
        }
        /// <summary>
        /// بعد از اینکه تمام بخش های گرید اعم از ستون ها اضافه شدند اجرا گردد
        /// </summary>
        public void PrepareMe()
        {
            // Added just before the event is raised, so EvPreparedCode is not null there. Each
            // PrepareMe call adds one more copy of this handler.
            EvPreparedCode += new EventHandler(EGrid_Prepared);

            // Columns from FieldsToFill are added and sized before styling and before Prepared
            // fires, so subscribers see the final column set.
            ResetGridColumnSize();
            if (UseProgramStyle)
                PrepareStyle();
            DefaultRow.Height = 22;
            EvPreparedCode(this, new EventArgs());

            // Only here does the grid get its context menu. Each call makes a new provider and
            // runs CntxGrid.PrepareMe again.
            CntxProvider = new Elegant.Ui.ContextMenuExtenderProvider();
            CntxProvider.SetContextMenu(this, CntxGrid);
            CntxGrid.PrepareMe();
        }

        private void EGrid_Prepared(object sender, EventArgs e)
        {
        }

        private static string SqlText(string Value)
        {
            // Null becomes "" and each single quote is doubled, so "a'b" is written as "a''b"
            // inside the quoted SQL literals below.
            return Value == null ? "" : Value.Replace("'", "''");
        }

        public void LoadStyle()
        {
            string FKey = "";
            // The form key is FormKey if set, otherwise the parent form's name. A grid with
            // neither does not load anything.
            if (FormKey.Length > 0) FKey = FormKey;
            else if (FindForm() != null) FKey = FindForm().Name;
            else return;

            // Every row saved for this form and grid is loaded, whatever its Owner, so a layout
            // saved by one user applies to anyone who opens the form.
            DataTable Dt = Functions.GetTable("Select * from [UserListMenu] where Us_Name='" + SqlText(FKey) + "' and [Grid]='" + SqlText(Name) + "'", DataAccessingType.UseProgram);
            if (Dt == null || Dt.Rows.Count == 0) return;

            DataView DV = new DataView(Dt);
            DV.RowFilter = "StyleType='Font'";

            if (DV.ToTable().Rows.Count > 0)
            {
                // SaveStyle writes the font size into ColName, so it is read from there. The font
                // is only replaced when the size differs.
                if (Font.Size != (float)EnCoding.Val(DV.ToTable().Rows[0]["ColName"]))
                {
                    Font = new Font(Font.Name, (float)EnCoding.Val(DV.ToTable().Rows[0]["ColName"]));
                }
            }
            bool isVisble;
            foreach (iGCol item in Cols)
            {
                // The same DataView is re-filtered for each column. Rows for the column whose
                // StyleType is not Width or Visible fall through the switch.
                DV.RowFilter = "ColName='" + SqlText(item.Key) + "'";
                isVisble = item.Visible;
                foreach (DataRow Rw in DV.ToTable().Rows)
                {
                    switch (Rw["StyleType"].ToString())
                    {
                        case "Width":
                            item.Width = (int)EnCoding.Val(Rw["StyleValue"]);
                            break;
                        case "Visible":
                            // SaveStyle writes visibility as 0 or 1, and any non-zero value reads
                            // back as true.
                            item.Visible = Convert.ToBoolean(EnCoding.Val(Rw["StyleValue"]));
                            break;
                    }
                }
                // Raises ColVisibleChanged only for columns whose visibility actually changed.
                if (isVisble != item.Visible) ColVisibilityChanged(item.Index);
            }

            DV.RowFilter = "StyleType='Order'";
            DV.Sort = "StyleType";
            DataTable OrderTable = DV.ToTable();
            int ColIndx = 0;
            // Order rows are applied from last to first. An index at or past Cols.Count, or a key
            // the grid no longer has, is skipped.
            for (int rw = OrderTable.Rows.Count - 1; rw > -1; rw--)
            {
                ColIndx = Convert.ToInt32(OrderTable.Rows[rw]["StyleValue"]);
                if (ColIndx < Cols.Count && Cols.KeyExists(OrderTable.Rows[rw]["ColName"].ToString()))
                    Cols[Functions.CString(OrderTable.Rows[rw]["ColName"])].Order = ColIndx;
            }

            // The header is sized from the possibly changed font: its height plus 6 pixels.
            Header.Height = Font.Height + 6;
        }
        /// <summary>
        /// ذخیره کردن مشخصات ظاهری ستونها و جدول
        /// </summary>
        public void SaveStyle(string ForUser)
        {
            // Here FindForm is called without the null check that LoadStyle uses.
            string FrmKey = "";
            if (FormKey.Length > 0) FrmKey = FormKey;
            else FrmKey = FindForm().Name;

            // Adds a row holding only Us_Name when the form has none. The delete below matches on
            // [Grid] as well, so it leaves that row in place.
            if (Functions.GetNumber("Select Count(ud_ID) from [UserListMenu] where Us_Name='" + SqlText(FrmKey) + "'", DataAccessingType.UseProgram) == 0)
                Functions.ExcuteThis("Insert into [UserListMenu] ([Us_Name]) values('" + SqlText(FrmKey) + "')");

            //removing past serring
            Functions.ExcuteThis("Delete from [UserListMenu] where Us_Name='" + SqlText(FrmKey) + "' and [Grid]='" + SqlText(Name) + "'");

            // Writes the font row with its size in ColName, the column LoadStyle reads it from.
            // ForUser is stored in Owner.
            Functions.InsertValues(52, "UserListMenu (Us_Name,[Grid],StyleType,Owner,ColName)",
                "'" + SqlText(FrmKey) + "','" + SqlText(Name) + "','Font','" + SqlText(ForUser) + "','" + Font.Size + "'", true);

            foreach (iGCol Item in Cols)
            {
                Functions.InsertValues(52, "UserListMenu (Us_Name,[Grid],StyleType,Owner,ColName,StyleValue)",
                    "'" + SqlText(FrmKey) + "','" + SqlText(Name) + "','Width','" + SqlText(ForUser) + "','" + SqlText(Item.Key) + "','" + Item.Width.ToString() + "'", true);

                Functions.InsertValues(52, "UserListMenu (Us_Name,[Grid],StyleType,Owner,ColName,StyleValue)",
                    "'" + SqlText(FrmKey) + "','" + SqlText(Name) + "','Visible','" + SqlText(ForUser) + "','" + SqlText(Item.Key) + "','" + Convert.ToByte(Item.Visible).ToString() + "'", true);

                // An Order row is written only for columns moved from their index. On load,
                // columns without one keep their position.
                if (Item.Index != Item.Order)
                {
                    Functions.InsertValues(52, "UserListMenu (Us_Name,[Grid],StyleType,Owner,ColName,StyleValue)",
                        "'" + SqlText(FrmKey) + "','" + SqlText(Name) + "','Order','" + SqlText(ForUser) + "','" + SqlText(Item.Key) + "','" + Item.Order.ToString() + "'", true);
                }

            }
        }

        /// <summary>
        /// اضافه کردن ستونها از طریق نام ستون در استایل خود به صورت صفحه جستجو
        /// </summary>
        public void AddViewColumn(string Cl, string Tx)
        {
            // Adds a plain column 150 wide with no format.
            Cols.Add(Cl, Tx, 150);
        }

        public void PrepareFCol(iGCol IGl, bool Sortable)
        {
            Color cl = ProgramProperties.StyleFormColor;
            // This colour is also the one ChangeRowBKColor paints on the first column when its key
            // is "Null".
            _HeaderActiveBKColor = cl;
            IGl.CellStyle.BackColor = cl;
            IGl.AllowMoving = false;
            if (!Sortable)
                IGl.SortType = iGSortType.None;
        }

        private void PrepareStyle()
        {
            // Maps the main form's style combo index to a grid style: 0, 4 and 5 give blue; 2 and
            // 6 give silver; 1 and 7 give black; 3 gives Office2003; any other index, including
            // -1, gives the default.
            switch (Launcher.ProgramEntry.MainForm.CmbStyle.SelectedIndex)
            {
                case 0:
                case 4:
                case 5:
                    myStyler.Style = CustomStyler.CustomStyle.Office2007Blue;
                    break;
                case 2:
                case 6:
                    myStyler.Style = CustomStyler.CustomStyle.Office2007Silver;
                    break;
                case 1:
                case 7:
                    myStyler.Style = CustomStyler.CustomStyle.Office2007Black;
                    break;
                case 3:
                    myStyler.Style = CustomStyler.CustomStyle.Office2003;
                    break;
                default:
                    myStyler.Style = CustomStyler.CustomStyle.Default;
                    break;
            }
            Invalidate();
        }

        private void cIDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zoom out stops once the next size would be zero or less; for example, 8.5 becomes
            // 7.5.
            if (Font.Size - 1f <= 0f) return;
            Font = new Font(Font.Name, Font.Size - 1f);
            ResetRowsHeight();
        }

        private void ResetRowsHeight()
        {
            // Every row, auto group rows included, is set back to DefaultRow.Height, which zooming
            // does not change.
            int RowHeight = DefaultRow.Height;
            foreach (iGRow Rw in Rows)
            {
                Rw.Height = RowHeight;
            }
        }

        private void MaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zoom in has no upper limit here.
            Font = new Font(Font.Name, Font.Size + 1f);
            ResetRowsHeight();
        }

        public int RowHieght
        {
            get
            {
                // Reads and writes the header height, not a row height.
                return Header.Height;
            }
            set
            {
                Header.Height = value;
            }
        }

        public void NormalFill(DataTable Dt)
        {
            // Replaces all rows. Every grid column key must exist as a column of Dt, or the
            // DataRow lookup throws.
            Rows.Clear();
            foreach (DataRow item in Dt.Rows)
            {
                AddEmptyRow();
                foreach (iGCol Item in Cols)
                {
                    // FilledRowIndex is the row just appended, so each DataRow fills exactly one
                    // new grid row.
                    Cells[FilledRowIndex(), Item.Index].Value = item[Item.Key];
                }
            }
        }
        private void AddEmptyRow()
        {
            Rows.Add();
        }
        private int FilledRowIndex()
        {
            return Rows.Count - 1;
        }
        public void AddExtraCol(string ClName, string ClText, string FDataSource, string Paramtr)
        {
            // The type defaults to the enum member with value 0.
            AddExtraCol(ClName, ClText, FDataSource, Paramtr, (ValueColType)0);
        }
        public void AddExtraCol(string ClName, string ClText, string FDataSource, string Paramtr, ValueColType Tp)
        {
            ValueCol TmpValueCol = new ValueCol();
            TmpValueCol.ColName = ClName;
            TmpValueCol.ColFunction = FDataSource;
            TmpValueCol.MainColParameter = Paramtr;
            TmpValueCol.ColText = ClText;
            TmpValueCol.MyType = Tp;

            // Only records the definition; no grid column is created here.
            ExstraCols.Add(TmpValueCol);
        }

        public string ExtraColText(string ClName)
        {
            foreach (ValueCol item in ExstraCols)
            {
                // The first definition with a matching name wins, and "" is returned when none
                // matches.
                if (item.ColName == ClName) return item.ColText;
            }
            return "";
        }

        public event ColEventHandler ColVisibleChanged
        {
            add { EvColVisibleChangedCode += value; }
            remove { EvColVisibleChangedCode -= value; }
        }

        void GridColumnChoose_Load(object sender, EventArgs e)
        {
            EnterData.Search.ShowHideColumns GridColumnChoose = new EnterData.Search.ShowHideColumns(this, FindForm());
            GridColumnChoose.ShowMe();
        }

        void ToolStripMenuItem42_Click(object sender, EventArgs e)
        {
            // Saves the layout with the current user as Owner.
            SaveStyle(Statics.CurrentUser);
        }

        void TB5_Click(object sender, EventArgs e)
        {
            new ForProgram.RelatedForms.GridSearch().LoadMe(this);
        }

        void EGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F opens the same search form as the Search menu item.
            if (e.KeyCode == Keys.F && e.Control)
            {
                new ForProgram.RelatedForms.GridSearch().LoadMe(this);
            }
        }

        private bool RowHasData(iGRow rw)
        {
            // Column 0 is not checked, so a row with text only in the first column counts as
            // empty.
            for (int i = 1; i < Cols.Count; i++)
            {
                if (!Functions.NoText(rw.Cells[i].Value)) return true;
            }
            return false;
        }
        private void CopyRowsToClipboard()
        {
            int colIndx = 0;
            // Up to four leading columns are skipped, each check testing the index the previous
            // one may have advanced. For example, a hidden column 0 followed by a column 1
            // narrower than 6 pixels starts the copy at column 2.
            if (Cols.Count > colIndx) if (!Cols[colIndx].Visible) colIndx++;
            if (Cols.Count > colIndx) if (Cols[colIndx].Width < 6) colIndx++;
            if (Cols.Count > colIndx) if (Functions.NoText(Cols[colIndx].Key)) colIndx++;
            if (Cols.Count > colIndx) if (Functions.CString(Cols[colIndx].Key) == "Null") colIndx++;

            string NumOfRows = "";
            // With selected rows, only visible rows holding data are copied. Every column from
            // colIndx on is included, hidden ones too, joined by commas with one line per row.
            if (SelectedRows.Count > 0)
            {
                for (int rw = 0; rw < SelectedRows.Count; rw++)
                {
                    if (SelectedRows[rw].Visible && RowHasData(SelectedRows[rw]))
                    {
                        for (int cl = colIndx; cl < Cols.Count; cl++)
                        {
                            if (cl > colIndx) NumOfRows = NumOfRows + ",";
                            NumOfRows = NumOfRows + Functions.CString(SelectedRows[rw].Cells[cl].Value).Replace(Environment.NewLine, " ");
                        }
                        NumOfRows = NumOfRows + Environment.NewLine;
                    }
                }
            }
            else if (SelectedCells.Count > 1)
            {
                for (int i = 0; i < SelectedCells.Count; i++)
                {
                    if (SelectedCells[i].Row.Visible && SelectedCells[i].Col.Visible)
                    {
                        if (i > 0)
                        {
                            // Moving to a higher row index starts a new line; otherwise a comma
                            // separates the cells. Only visible cells are added.
                            if (SelectedCells[i].RowIndex > SelectedCells[i - 1].RowIndex) NumOfRows = NumOfRows + Environment.NewLine;
                            else NumOfRows = NumOfRows + ",";
                        }
                        NumOfRows = NumOfRows + Functions.CString(SelectedCells[i].Value).Replace(Environment.NewLine, " ");
                    }
                }
            }
            else
            {
                // With no selected rows and at most one selected cell, every row holding data is
                // copied, hidden rows included.
                for (int rw = 0; rw < Rows.Count; rw++)
                {
                    if (RowHasData(Rows[rw]))
                    {
                        for (int cl = colIndx; cl < Cols.Count; cl++)
                        {
                            if (cl > colIndx) NumOfRows = NumOfRows + ",";
                            NumOfRows = NumOfRows + Functions.CString(Rows[rw].Cells[cl].Value).Replace(Environment.NewLine, " ");
                        }
                        NumOfRows = NumOfRows + Environment.NewLine;
                    }
                }
            }
            // An empty result leaves the clipboard unchanged.
            if (NumOfRows.Length > 0) Clipboard.SetText(NumOfRows);
        }

        void TB7_Click(object sender, EventArgs e)
        {
            CopyRowsToClipboard();
        }

        void TB4_Click(object sender, EventArgs e)
        {
            string FrmKey = "";
            if (FormKey.Length > 0) FrmKey = FormKey;
            else FrmKey = FindForm().Name;
            // Deletes the saved rows for this form and grid. The columns already on screen are not
            // changed here.
            Functions.ExcuteThis("Delete from [UserListMenu] where Us_Name='" + SqlText(FrmKey) + "' and [Grid]='" + SqlText(Name) + "'");
        }
    }

}
