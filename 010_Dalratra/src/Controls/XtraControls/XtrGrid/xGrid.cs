/*
 * Extends the iGrid control into the program's standard grid. When the program is loaded, the
 * constructor makes the grid read-only in row mode, wires its mouse, key, sort and current-cell
 * handlers, and seeds the private event delegates. A form then calls PrepareMe once, after its
 * columns exist: this applies the main-form theme, loads the user's saved layout (font, colours,
 * column widths, visibility and order) from the ExternalSaveCustomize data, and adds a Select All
 * menu item. Afterwards, lstCurrentRow tracks the highlighted current row, a right-click opens
 * either the header filter or the context menu, and Ctrl+F, Ctrl+C and releasing Ctrl call the
 * shared XtrGridTools helpers or show a sum of the selected cells.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using TenTec.Windows.iGridLib;
using Launcher;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrPopup;
using Dalratra.Controls.DalratraControls.ControlsTools;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.Forms;
using System.Data.SqlClient;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;
using RowEventHandler = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;

namespace Dalratra.Controls.XtraControls.XtrGrid{
    public partial class xGrid : iGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public System.Drawing.Color SelCellsBackColorNoFocus { get; set; }
        public bool AutoScroll { get; set; }
        public bool EnableFilter { get; set; }
        public bool EnableSort { get; set; }
        public bool RowColorsAlternate { get; set; }
        // Row colours XtrGridTools' HTML copy reads (main, second and alternate rows, the bold "attention" text); nothing sets
        // them, so they stay empty and the copy falls back as IfNullColor does.
        public System.Drawing.Color MainRowsColor { get; set; }
        public System.Drawing.Color SecRowsColor { get; set; }
        public System.Drawing.Color AlteRowsColor { get; set; }
        public System.Drawing.Color AttentionColor { get; set; }
        public bool RowFilterVisible { get; set; }
        public bool ShowAutoNewRow { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool ShowFilterRow { get; set; }
        // The options a form's designer sets on the grid: the filter row's cell style (SpDetailsRowEdit); kept with ShowFilterRow.
        public GridOptions Options { get; } = new GridOptions();
        public class GridOptions { public iGCellStyle FilterRowCellStyle { get; set; } }
        public bool ShowRowNumber { get; set; }
        public bool ShowSearchBox { get; set; }
        public bool StayInEditMode { get; set; }
        /// <summary>
        /// Null-safe: gives null instead of throwing when the grid has no current cell.
        /// </summary>
        public iGCol CurCol { get { return CurCell == null ? null : CurCell.Col; } }
        public int ColCount { get { return Cols.Count; } }
        public iGColPattern DefCol { get { return DefaultCol; } }
        // The grid's own collections and current row/cell under the names the forms read them by.
        public iGColCollection Columns { get { return Cols; } }
        public int RowCount { get { return Rows.Count; } }
        public int RowsCount { get { return Rows.Count; } }
        public int Count { get { return Rows.Count; } }
        /// <summary>
        /// CurrentRow and CurrentCell pass reads and writes straight through to CurRow and CurCell,
        /// so setting them moves the grid's current position and raises CurCellChanged.
        /// </summary>
        public iGRow CurrentRow { get { return CurRow; } set { CurRow = value; } }
        public iGCell CurrentCell { get { return CurCell; } set { CurCell = value; } }
        public iGRow ActiveRow { get { return CurRow; } }
        public iGCell SelectedRow { get { return CurCell; } }

        #region UserDefined(Method,Variable)

        #region In Updating

        /// <summary>
        /// Backing field for AutoRecalculate; it starts true.
        /// </summary>
        bool cAutoRecalculate=true;
        public bool AutoRecalculate
        {
            get { return cAutoRecalculate; }
            set { cAutoRecalculate = value; }
        }
        /// <summary>
        /// Starts null; the code here never reads or fills it.
        /// </summary>
        public List<string> ForbiddenFields = null;
        /// <summary>
        /// Created on the first SetColForceLeftToRight call and reused for every column after that.
        /// </summary>
        GridColForceLeftToRight glctrl = null;
        /// <summary>
        /// Force Column to left To right
        /// </summary>
        /// <param name="Fld"></param>
        public void SetColForceLeftToRight(string Fld)
        {
            if (glctrl == null)
            {
                glctrl = new GridColForceLeftToRight(this);
            }
            glctrl.SetColForceLeftToRight(Fld);
        }
        private bool cAllowUserToSortData =true;
        /// <summary>
        /// Get Or Set To User Can Sort Columns Values or Not (By Clicking)
        /// </summary>
        public bool AllowUserToSortData
        {
            // Turning sorting off sets SortType to None on the columns that exist at that moment.
            // Columns added later keep their own sort type, and setting the value back to true
            // does not restore any sort type.
            set
            {
                cAllowUserToSortData = value;
                if (!cAllowUserToSortData)
                {
                    foreach (iGCol Cl in Cols)
                        Cl.SortType = iGSortType.None;
                }
            }
            get
            {
                return cAllowUserToSortData;
            }
        }

        #endregion

        #region End Updating

        /// <summary>
        /// When true and the group box is visible, PrepareMe hooks
        /// ControlsLibraries.xGrid_AfterContentsGrouped.
        /// </summary>
        public bool AutoGroupPrepare = true;

        public CalcCol RecalcCol;
        /// <summary>
        /// Builds a new list on each read that pairs every column's Key (cast to string) with its
        /// caption, in the order of the column collection.
        /// </summary>
        public List<TowStringsValue> FieldsNames
        {
            get
            {
                List<TowStringsValue> Fields = new List<TowStringsValue>();
                foreach (iGCol col in Cols)
                    Fields.Add(
                        new TowStringsValue(
                            (string)col.Key
                            , Functions.CString(col.Text)
                        )
                    );
                return Fields;
            }
        }
        /// <summary>
        /// Custom add/remove accessors combine subscribers into this private field. The constructor
        /// seeds it with an empty handler, so SetAfterDataFiltered has a delegate to invoke.
        /// </summary>
        private EventHandler AfterDataFilteredHandler = null;
        public event EventHandler AfterDataFiltered
        {
            add { AfterDataFilteredHandler = (EventHandler)Delegate.Combine(AfterDataFilteredHandler, value); }
            remove { AfterDataFilteredHandler = (EventHandler)Delegate.Remove(AfterDataFilteredHandler, value); }
        }

        //----------------------------Add/Del---------------------------
        public bool AllowViewAll = true;

        public bool _del = false;
        private RowEventHandler RowDeletedHandler = null;
        public event RowEventHandler RowDeleted
        {
            add { RowDeletedHandler = (RowEventHandler)Delegate.Combine(RowDeletedHandler, value); }
            remove { RowDeletedHandler = (RowEventHandler)Delegate.Remove(RowDeletedHandler, value); }
        }
        private CancelRowEventHandler BeforeRowDeletedHandler = null;
        public event CancelRowEventHandler BeforeRowDeleted
        {
            add { BeforeRowDeletedHandler = (CancelRowEventHandler)Delegate.Combine(BeforeRowDeletedHandler, value); }
            remove { BeforeRowDeletedHandler = (CancelRowEventHandler)Delegate.Remove(BeforeRowDeletedHandler, value); }
        }
        /// <summary>
        /// Rw is the row's index in Rows. The key is read before the row is removed, so RowDeleted
        /// handlers still get both the old index and the key after the row is gone.
        /// </summary>
        public void RemoveRow(int Rw)
        {
            if (Rows[Rw].Selectable != iGBool.False)
            {
                string RowKey = Functions.CString(Rows[Rw].Key);
                CancelRowEventArgs e = new CancelRowEventArgs(Rw, RowKey);
                // Handlers may set Cancel to keep the row. Rows marked not selectable are never
                // removed.
                if (BeforeRowDeletedHandler != null)
                    BeforeRowDeletedHandler(this, e);
                if (e.Cancel)
                {
                    return;
                }
                Rows.RemoveAt(Rw);
                // The deleted event is raised with a null sender, not with the grid.
                RowDeletedHandler(null, new RowEventArgs(Rw, RowKey));
            }
        }
        //----------------------------------

        public bool NoValue(int Rw, string Fw)
        {
            // An unknown column key counts as having no value, so this returns true rather than
            // throwing.
            if (Cols.Contains(Fw))
                return NoValue(Rw, Cols[Fw].Index);
            return true;
        }

        public bool NoValue(int Rw, int Fw)
        {
            return XtrGridTools.NoCellValue(Rw, Fw, this);
        }
        public bool ColoredMode = false;
        public Color ActiveRowClr = Color.Empty;
        public Color CurrentRowClr = Color.Empty;
        /// <summary>
        /// lstCurrentRow holds the index of the row painted with CurrentRowClr, or -1 when no row
        /// is painted. lstActiveRow is not used in this file.
        /// </summary>
        public int lstActiveRow = -1;
        public int lstCurrentRow = -1;
        public bool EditableMode = false;
        /// <summary>
        /// Ctnx is the cell context menu that XtrGridTools.PreparexGridContext builds. HdCtx is
        /// built on the first right-click on a header and holds only headerFilter.
        /// </summary>
        public XtrPopupMenu Ctnx;
        public XtrPopupMenu HdCtx;
        /// <summary>
        /// Sorting moves rows, so the stored index no longer points at the painted row. Clearing
        /// that index's colour and resetting to -1 lets the next current-cell change paint again
        /// from a clean state.
        /// </summary>
        private void xGrid_AfterContentsSorted(object sender, EventArgs e)
        {
            if (lstCurrentRow > -1 && lstCurrentRow < Rows.Count)
                Rows[lstCurrentRow].BackColor = Color.Empty;
            lstCurrentRow = -1;
        }

        public void Select(int RowIndex, string ColKey)
        {
            Select(RowIndex, Cols[ColKey].Index);
        }
        /// <summary>
        /// Clears the old selection by unselecting the first selected cell until SelectedCells is
        /// empty, then makes the target cell both current and the only selected cell.
        /// </summary>
        public void Select(int RowIndex, int ColIndex)
        {
            while (SelectedCells.Count > 0)
                SelectedCells[0].Selected = false;
            CurCell = Cells[RowIndex, ColIndex];
            CurCell.Selected = true;
        }
        #endregion //---------------------------------------------------------------------------------------------------        

        private EventHandler MenuOpeningHandler = null;
        public event EventHandler MenuOpening
        {
            add { MenuOpeningHandler = (EventHandler)Delegate.Combine(MenuOpeningHandler, value); }
            remove { MenuOpeningHandler = (EventHandler)Delegate.Remove(MenuOpeningHandler, value); }
        }
        private ColEventHandler ColVisibleChangedHandler = null;
        public event ColEventHandler ColVisibleChanged
        {
            add { ColVisibleChangedHandler = (ColEventHandler)Delegate.Combine(ColVisibleChangedHandler, value); }
            remove { ColVisibleChangedHandler = (ColEventHandler)Delegate.Remove(ColVisibleChangedHandler, value); }
        }

        #region window
        private string cWindowKey = "";
        public bool ShowViewAll = false;
        /// <summary>
        /// The key identifies the grid's saved layout. Once the program is loaded and the key has
        /// fewer than 3 characters, it is built on first read from the form name and grid name; for
        /// example, form FrmSales with grid grdItems gives FrmSales;External;grdItems. LoadStyle
        /// reads the field directly, so this form of the key is only built if the property has been
        /// read first.
        /// </summary>
        public string WindowKey
        {
            get
            {
                if (ProgramProperties.ProgramLoaded)
                {
                    if (cWindowKey.Length < 3)
                    {                       
                        cWindowKey = FindForm().Name + ";External;" + Name;
                    }
                }
                return cWindowKey;
            }
            set
            {
                // Single quotes are stripped because the key is placed inside SQL string literals
                // in LoadStyle's error cleanup.
                cWindowKey = value.Replace("'", "");
            }
        }
        #endregion

        private EventHandler StyleLoadedHandler = null;
        public event EventHandler StyleLoaded
        {
            add { StyleLoadedHandler = (EventHandler)Delegate.Combine(StyleLoadedHandler, value); }
            remove { StyleLoadedHandler = (EventHandler)Delegate.Remove(StyleLoadedHandler, value); }
        }

        private string Wordd = "";
        public string Word
        {
            get { return Wordd; }
            set { Wordd = value; }
        }
        public List<ValueCol> ExstraCols = new List<ValueCol>();
        public bool DeActiveCurCellEvents = false;
        /// <summary>
        /// Items added through AddMenuItem. xGrid_MouseDown removes entries from this list and from
        /// Ctnx.Items at the same index, so the two lists must stay in the same order.
        /// </summary>
        public XtrPopupItemCollections MenuItems = new XtrPopupItemCollections();
        private GridHeaderFilter headerFilter;
        private XtrForm cXtrForm = null;
        private EventHandler PrepareEventHandler = null;
        private bool cUseProgramStyle = true;
        private bool StyleWasLoaded = false;
        /// <summary>
        /// PrepareMe loads the saved layout only while this is true. SetManualLoadStyle clears it
        /// and delays the load until the form has loaded.
        /// </summary>
        public bool AutoLoadStyle = true;
        public bool Prepared = false;
        public CustomStyler myStyler;
        public bool AutoSetColWidth = false;

        /// <summary>
        /// All of the wiring below happens only when ProgramProperties.ProgramLoaded is true;
        /// otherwise only the border style is set. The private handler fields are seeded with empty
        /// handlers, so the direct Invoke calls in SetAfterDataFiltered, SetMenuOpening,
        /// ColVisibilityChanged and RemoveRow find a delegate even before a form subscribes.
        /// </summary>
        public xGrid()
        {
            if (ProgramProperties.ProgramLoaded)
            {
                AfterDataFilteredHandler = new EventHandler(xGrid_AfterDataFiltered);
                base.AfterAutoGroupRowCreated += new iGAfterAutoGroupRowCreatedEventHandler(xGrid_AfterAutoGroupRowCreated);                
                base.AfterContentsGrouped += new EventHandler(xGrid_AfterContentsGrouped);
                myStyler = new CustomStyler(this);
                StyleLoadedHandler = new EventHandler(xGrid_StyleLoaded);
                this.RowMode = true;
                this.ReadOnly = true;
                ColVisibleChangedHandler = new ColEventHandler(xGrid_ColVisibleChanged);                
                XtrGridTools.AddGeneralTools(this);
                this.MouseDown += new MouseEventHandler(xGrid_MouseDown);
                this.KeyDown += new KeyEventHandler(xGrid_KeyDown);
                this.KeyUp += new KeyEventHandler(xGrid_KeyUp);
                base.CurCellChanged += new EventHandler(xGrid_CurCellChanged);
                this.DefaultRow.Sortable = false;
                MenuOpeningHandler = new EventHandler(xGrid_MenuOpening1);                
                this.CellMouseDown += new iGCellMouseDownEventHandler(xGrid_CellMouseDown);
                this.SelectionMode = iGSelectionMode.MultiExtended;
                RowDeletedHandler = new RowEventHandler(xGrid_RowDeleted1);
                base.AfterContentsSorted += new EventHandler(xGrid_AfterContentsSorted);
            }
            this.BorderStyle = iGBorderStyle.Flat;
        }
        
        /// <summary>
        /// Releasing Ctrl on an XtrForm shows a tip with the sum of the selected cells' text
        /// values, rounded to 5 decimals. For example, selected cells 10 and 2.5 show Total: 12.5
        /// in DatabaseProperties.ValuesFormat. On any other form nothing happens.
        /// </summary>
        private void xGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                    Form f = FindForm();
                    if (f is XtrForm)
                    {
                        double Total = 0;
                        if (SelectedCells.Count > 0)
                        {
                            foreach (iGCell c in SelectedCells)
                            {
                                Total += EnCoding.Val(c.Text);
                            }
                        }
                        (f as XtrForm).ShowTip(this, 
                            ProgramLanguage.Term("Total") + ": " + Math.Round(Total, 5).
                                ToString(DatabaseProperties.ValuesFormat));
                    }
            }
        }

        private void xGrid_AfterContentsGrouped(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// Lets outside code raise AfterDataFiltered with this grid as sender and null event args.
        /// </summary>
        public void SetAfterDataFiltered()
        {
            AfterDataFilteredHandler.Invoke(this, null);
        }
        private void xGrid_AfterDataFiltered(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// A right-click moves the current cell under the mouse, so the context menu built in
        /// xGrid_MouseDown works on the clicked cell.
        /// </summary>
        void xGrid_CellMouseDown(object c, iGCellMouseDownEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                CurCell = Cells[e.RowIndex, e.ColIndex];
        }
        void xGrid_RowDeleted1(object c, RowEventArgs e)
        {
        }

        /// <summary>
        /// Raises MenuOpening with a null sender. xGrid_MouseDown calls it just before the cell
        /// context menu is shown.
        /// </summary>
        public void SetMenuOpening()
        {
            MenuOpeningHandler.Invoke(null, null);
        }
        private void xGrid_MenuOpening1(object c, EventArgs e)
        {
        }
        /// <summary>
        /// Moving the current cell first unselects every selected row, except in design mode. The
        /// recolouring after that is skipped when DeActiveCurCellEvents is set or there is no
        /// current cell. For example, moving from row 3 to row 5 sets row 3's colour back to Empty,
        /// sets lstCurrentRow to 5 and paints row 5 with CurrentRowClr.
        /// </summary>
        private void xGrid_CurCellChanged(object sender, EventArgs e)
        {
            if (CurCell != null)
            {
                if (!DesignMode)
                {
                    while (SelectedRows.Count > 0)
                        SelectedRows[0].Selected = false;
                }
            }
            if (DeActiveCurCellEvents) return;
            if (Functions.NoText(CurCell)) return;
            if (lstCurrentRow > -1 && lstCurrentRow < Rows.Count)
                Rows[lstCurrentRow].BackColor = Color.Empty;
            lstCurrentRow = CurCell.RowIndex;
            Rows[lstCurrentRow].BackColor = CurrentRowClr;
        }

        //--------------------------
        private void xGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+F (search in the grid) and Ctrl+C (copy the grid) are handled; every other
            // key is left to the base control.
            switch (e.KeyCode)
            {
                case Keys.F:
                    if (e.Control)
                    {
                        XtrGridTools.SearchinGrid(this);
                    }    
                    break;
                case Keys.C:
                     if (e.Control)
                     {
                         XtrGridTools.CopyGrid(this);                         
                     }
                     break;
            }
        }

        // A plain column with its caption, width and display format (SearchDataExtraProperties' result grid).
        public iGCol AddColumn(string ColKey, string ColText, int Wdth, string ColFormat)
        {
            iGCol c = Cols.Add(ColKey, ColText, Wdth);
            // A new cell style is created only if the column has none, so the format string never
            // goes to a null style.
            if (c.CellStyle == null) c.CellStyle = new iGCellStyle();
            c.CellStyle.FormatString = ColFormat;
            return c;
        }

        public XtrPopupItem AddMenuItem(string TName, string Txt)
        {
            return AddMenuItem(TName, Txt, false);
        }
        /// <summary>
        /// When TextIsTerm is true, Txt is translated through ProgramLanguage.Term before the item
        /// is added; otherwise it is used as written.
        /// </summary>
        public XtrPopupItem AddMenuItem(string TName, string Txt, bool TextIsTerm)
        {
            if (TextIsTerm)
                return MenuItems.AddItem(TName, ProgramLanguage.Term(Txt));
            return MenuItems.AddItem(TName, Txt);
        }
        public XtrPopupItem AddMenuItem(string TName, string Txt, Image Icn)
        {
            return AddMenuItem(TName, Txt, Icn, false);
        }
        public XtrPopupItem AddMenuItem(string TName, string Txt, Image Icn, bool TextIsTerm)
        {
            if (TextIsTerm)
                return MenuItems.AddItem(TName, ProgramLanguage.Term(Txt), Icn);            
            return MenuItems.AddItem(TName, Txt, Icn);
        }

        /// <summary>
        /// True when the point is inside the column header band, which lies under the group box
        /// when that is visible. For example, with a header 22 high and a 30-high group box, Y must
        /// be between 30 and 52, both excluded. If the first column's key is CHECK (trimmed, any
        /// case), the part of the band over that column does not count; in right-to-left layout
        /// that column sits at the right edge, so X is compared with Width minus its width. The
        /// result is false when the first column has an empty key.
        /// </summary>
        private bool IsTitle(Point p)
        {
            int MaxY = Header.Height;
            int ht = 0;
            if (GroupBox.Visible) 
                ht = GroupBox.Height;
            MaxY += ht;
            if (p.Y < MaxY && p.Y > ht)
            {
                if (!Functions.NoText(Cols[0].Key))
                {
                    if (RightToLeft == RightToLeft.Yes)
                    {
                        int MinX = Width - Cols[0].Width;
                        return Functions.CString(Cols[0].Key).Trim().ToUpper() != "CHECK"
                            || p.X < MinX;
                    }
                    return Functions.CString(Cols[0].Key).Trim().ToUpper() != "CHECK"
                        || p.X > Cols[0].Width;
                }
            }
            return false;
        }
        /// <summary>
        /// If nothing is selected, any click first reselects the current cell. Only the right
        /// button opens a menu: the header filter on a header, otherwise the cell context menu.
        /// </summary>
        private void xGrid_MouseDown(object c, MouseEventArgs e)
        {
            Form f = FindForm();

            if (SelectedCells.Count == 0)
            {
                if (CurCell != null) CurCell.Selected = true;
            }
            bool SkipHeaderFilter = false;
            if (e.Button == MouseButtons.Right)
            {
                bool ShowColFilter;
                iGCol col;
                // This loop runs at most twice. Either it shows the filter for the column under
                // the mouse, or it sets ShowColFilter to false so that the context menu is used
                // instead.
                while (true)
                {
                    Select();
                    Focus();
                    ShowColFilter = !SkipHeaderFilter && IsTitle(e.Location);
                    if (!ShowColFilter) break;
                    // The header popup and its filter control are built once and reused for every
                    // later header right-click.
                    if (HdCtx == null)
                    {
                        HdCtx = new XtrPopupMenu();
                        headerFilter = new GridHeaderFilter();
                        headerFilter.PrepareMe(this);
                        HdCtx.AddItem(headerFilter, false);
                    }
                    col = headerFilter.CurCol(e.Location.X);
                    // Columns with no key, or with a key shorter than 2 characters, get the
                    // context menu instead of a filter.
                    if (col == null || Functions.CString(col.Key).Length < 2)
                    {
                        ShowColFilter = false;
                        break;
                    }
                    if (!Functions.NoText(col))
                    {
                        headerFilter.ShowForCol(e.Location, col);
                        break;
                    }
                    SkipHeaderFilter = true;
                }
                if (!ShowColFilter)
                {
                    if (Ctnx == null)
                    {
                        XtrGridTools.PreparexGridContext(this);
                    }
                    if (CurCell != null)
                    {
                        // Removes the items a previous right-click added with a Tag, such as the
                        // account items tagged 1 below. The loop runs backwards so each removal
                        // leaves the indexes still to be visited unchanged, and it removes the
                        // same index from Ctnx and MenuItems.
                        for (int i = MenuItems.Items.Count - 1; i > -1; i--)
                        {
                            if (!Functions.NoText(MenuItems.Items[i].Tag))
                            {
                                Ctnx.Items.RemoveAt(i);
                                MenuItems.Items.RemoveAt(i);
                            }
                        }
                        XtrGridTools.PreparexGridContext(this);
                        if (!Functions.NoText(CurCell.Value)
                            && !Functions.NoText(CurCell.Col.Tag))
                        {
                            if (CurCell.Col.Tag is XtrColInformations)
                            {
                                XtrColInformations ci = (XtrColInformations)CurCell.Col.Tag;
                                string s = "";
                                switch (ci.ColType)
                                {
                                    // For search columns of agent cards, the cell value is looked
                                    // up as an AnalysisTree to find the branch key. Single quotes
                                    // are doubled inside the SQL literals. Only a key longer than
                                    // 5 characters leads to reading that branch's
                                    // Module_AccountStatus rows.
                                    case XtrColType.SearshData:
                                    case XtrColType.SearchOnly:
                                        switch (ci.CardType)
                                        {
                                            case ICardType.AgentsCards:
                                                s = Functions.CString(CurCell.Value);
                                                s = Functions.GetString(
                                                    "SELECT BranchKey FROM AgentBranches "
                                                    + "WHERE AnalysisTree ='" + s.Replace("'", "''") + "'", DataAccessingType.Tree);
                                                if (s.Length > 5)
                                                {
                                                    TBReader reader = Functions.GetTBReader(              
                                                                   "SELECT * FROM Module_AccountStatus "
                                                                   + "WHERE BranchKey ='" + s.Replace("'", "''") + "'",
                                                                   DataAccessingType.Simeple);
                                                    while (reader.Read())
                                                    {
                                                        // One menu item is added per account row, named by
                                                        // BranchKey with Name as its caption. Tag 1 marks it
                                                        // for removal on the next right-click.
                                                        XtrPopupItem openItem = AddMenuItem(
                                                             reader.GetString("BranchKey"),
                                                             reader.GetString("Name")
                                                        );
                                                        openItem.Tag = 1;
                                                        openItem.Click += new EventHandler(openItem_Click);
                                                    }
                                                }
                                                break;
                                        }                                  
                                    break;
                                }
                            }
                            XtrGridTools.PreparexGridTegContext(this);
                        }
                    }
                }
                // PointToScreen(new Point()) gives the grid's top-left corner on screen; adding
                // the event's X and Y gives the cursor's screen position. In right-to-left forms
                // the popup is moved 230 pixels left.
                Point P = PointToScreen(new Point());
                if (ShowColFilter)
                {                    
                    // The form is topmost only while the popup's Show call runs, then set back.
                    f.TopMost = true;
                    if (FindForm().RightToLeft == RightToLeft.Yes)
                        HdCtx.Show(e.X + P.X - 230, e.Y + P.Y);
                    else     
                        HdCtx.Show(e.X + P.X, e.Y + P.Y);
                    f.TopMost = false;
                }
                else
                {
                    if (!ShowColFilter)
                        ((xGrid)c).SetMenuOpening();
                    // Stores the shown context menu in PopUpTools.LastOpened.
                    PopUpTools.LastOpened = Ctnx;
                    f.TopMost = true;
                    if (FindForm().RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                        Ctnx.Show(e.X + P.X - 230, e.Y + P.Y);
                    else
                        Ctnx.Show(e.X + P.X, e.Y + P.Y);
                    f.TopMost = false;
                }
            }
        }

        /// <summary>
        /// Runs for the account items added in xGrid_MouseDown. It passes the clicked item's Name,
        /// the current column's card type and the cell value to a FormBuilder command, and does so
        /// only when the value is longer than 5 characters. The column Tag is cast to
        /// XtrColInformations.
        /// </summary>
        void openItem_Click(object sender, EventArgs e)
        {
            if (CurCell == null) return;
            if (Functions.NoText(CurCell.Col.Tag)) return;
            XtrColInformations ci = (XtrColInformations)CurCell.Col.Tag;
            string i = Functions.CString(CurCell.Value);

            if (i.Length > 5) DatabaseVoids.RunCommand
                    (Dalratra.Controls.Ribbon.CommandType.FormBuilder, ((Control)sender).Name, ci.CardType, i);
        }
        void xGrid_StyleLoaded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every automatic group row gets a fixed height of 22 pixels.
        /// </summary>
        void xGrid_AfterAutoGroupRowCreated(object sender, iGAfterAutoGroupRowCreatedEventArgs e)
        {
            Rows[e.AutoGroupRowIndex].Height = 22;
        }

        /// <summary>
        /// Reload Columns Mode
        /// </summary>
        public void LoadStyle()
        {
            // With no window key yet, the form name alone becomes the key used to look up the
            // saved rows.
            if (cWindowKey.Length < 1 && !Functions.NoText(Name))
                cWindowKey = FindForm().Name;
            // Loading stops unless Statics.CurrentUser has at least 30 characters.
            if (Statics.CurrentUser.Length < 30) return;
            // Grids whose name contains Status after its first character are skipped; for example,
            // grdStatus is skipped and StatusGrid is not.
            if (Name.IndexOf("Status") > 0) return;
            System.Data.DataTable dtbl = Dalratra.Classes.Database.ExternalValues.GetExternalSaveCustomize(cWindowKey, Statics.CurrentUser, Name);
            if (dtbl == null) return;
            System.Data.DataView dv;
            bool iVis;
            if (dtbl.Rows.Count > 0)
            {
                dv = new System.Data.DataView(dtbl);
                // The saved value under FieldName Height is used as the font size. The font is
                // rebuilt only when that size differs from the current one.
                dv.RowFilter = ("FieldName='Height'");
                if (dv.Count > 0)
                {
                    if (Font.Size != (float)EnCoding.Val(dv[0]["Value"]))
                    {
                        Font = new System.Drawing.Font(Font.Name, (float)EnCoding.Val(dv[0]["Value"]));
                    }
                }
                dv.RowFilter = ("FieldName='ForeColor'");
                if (dv.Count > 0)
                {                
                    // Colours are stored as ARGB integers and rebuilt with Color.FromArgb.
                    ForeColor = Color.FromArgb((int)EnCoding.Val(dv[0]["Value"]));
                }
                dv.RowFilter = ("FieldName='BackColor'");
                if (dv.Count > 0)
                {                
                    BackColor = Color.FromArgb((int)EnCoding.Val(dv[0]["Value"]));
                }
                dv.RowFilter = ("FieldName='SortingColumns'");
                if (dv.Count > 0)
                {
                    // Sort columns are a comma-separated list. They apply only when this grid is
                    // an XtrEditableGrid; for any other grid the failed cast is caught and
                    // ignored.
                    try
                    {
                        ((XtrEditableGrid)this).ColumnsSort = Functions.CString(dv[0]["Value"]).Split(new char[] { ',' });
                    }
                    catch { }
                }
                // Each column's saved rows use the column key as FieldName, with Property Width or
                // Visible and the value in ExtraValue. A column whose visibility changed raises
                // ColVisibleChanged only while the owner XtrForm is visible.
                foreach (iGCol col in Cols)
                {                
                    dv.RowFilter = ("FieldName='" + col.Key + "'");
                    iVis = col.Visible;
                    foreach (DataRow dr in dv.ToTable().Rows)
                    {
                        switch (dr["Property"].ToString())
                        {
                            case "Width":
                                col.Width = (int)EnCoding.Val(dr["ExtraValue"]);
                                break;
                            case "Visible":
                                col.Visible = Convert.ToBoolean(EnCoding.Val(dr["ExtraValue"]));
                                break;
                        }
                    }
                    if (iVis != col.Visible && OwnerXtrForm != null && OwnerXtrForm.Visible)
                    {
                        ColVisibilityChanged(col.Index);
                    }
                }
                // ColumnsOrder rows hold a column key in Value and its position in ExtraValue.
                // Keys not present in the grid are skipped.
                dv.RowFilter = ("FieldName='ColumnsOrder'");
                try
                {
                    List<StringAndInt> orders = new List<StringAndInt>();
                    foreach (DataRow dr in dv.ToTable().Rows)
                    {
                        if (!Functions.NoText(dr["Value"]) && Cols.Contains(dr["Value"].ToString()))
                            orders.Add(new StringAndInt(Functions.CString(dr["Value"]), Convert.ToInt32(dr["ExtraValue"])));
                    }
                    StringAndInt tmp;
                    // This exchange sort leaves the saved orders in ascending order, so the
                    // lowest Order value is applied first. For example, saved values 2 and 1 end
                    // up as [1, 2].
                    for (int m = 0; m < orders.Count; m++)
                    {
                        for (int n = 0; n < orders.Count; n++)
                        {
                            if (orders[n].Value > orders[m].Value)
                            {
                                tmp = new StringAndInt(orders[n].Txt, orders[n].Value);
                                orders[n] = new StringAndInt(orders[m].Txt, orders[m].Value);
                                orders[m] = tmp;
                            }
                        }
                    }
                    for (int m = 0; m < orders.Count; m++)
                    {
                        // A saved position is applied only to columns that allow moving, and only
                        // when it is below the column count. For example, with 5 columns a saved
                        // order of 7 is ignored.
                        if (Cols[orders[m].Txt].AllowMoving && orders[m].Value < Cols.Count)
                            Cols[orders[m].Txt].Order = orders[m].Value;
                    }
                }
                catch
                {
                    // Any failure while reading or applying the order deletes all of this window
                    // and control's saved customization rows, so the next load starts from the
                    // default layout.
                    Functions.MsgBox("Error while loading the columns order");
                    Functions.ExcuteThis("DELETE FROM ExternalSaveCustomize WHERE WindowKey='" + cWindowKey.Replace("'", "''")
                        + "' AND ControlName='" + Name.Replace("'", "''") + "'");
                }
                StyleWasLoaded = true;
            }
            int RowHeight;
            // Runs whenever the lookup returned a table, even one with no rows: rows and header
            // get the font height plus 8. For example, a font 15 pixels high gives 23.
            DefaultRow.Height = RowHeight = Font.Height + 8;
            Header.Height = RowHeight;
        }
        /// <summary>
        /// Caches the owning form once it is found to be an XtrForm. If the form is some other
        /// type, this returns null and checks again on the next read.
        /// </summary>
        XtrForm OwnerXtrForm
        {
            get
            {
                if (cXtrForm == null)
                {
                    Form f = FindForm();
                    if (f is XtrForm)
                        cXtrForm = (XtrForm)FindForm();
                }
                return cXtrForm;
            }
        }

        internal event EventHandler PrepareEvent
        {
            add { PrepareEventHandler = (EventHandler)Delegate.Combine(PrepareEventHandler, value); }
            remove { PrepareEventHandler = (EventHandler)Delegate.Remove(PrepareEventHandler, value); }
        }
        #endregion

        #region properties
        public bool UseProgramStyle
        {
            get { return cUseProgramStyle; }
            set { cUseProgramStyle = value; }
        }
        #endregion

        #region RTL

        /// <summary>
        /// Must be called while CustomizeTools._tmpFrmToLoad refers to the host form. PrepareMe
        /// then skips the load, and LoadStyle runs when that form raises FormLoaded instead.
        /// </summary>
        public void SetManualLoadStyle()
        {
            AutoLoadStyle = false;
            CustomizeTools._tmpFrmToLoad.FormLoaded += new EventHandler(xGrid_FormLoaded);
        }

        void xGrid_FormLoaded(object sender, EventArgs e)
        {
            LoadStyle();
        }
        /// <summary>
        /// The Prepared flag makes this run only once, so the theme, saved layout and Select All
        /// item are not applied or added twice. The layout is loaded only while
        /// Statics.DataConnection is open.
        /// </summary>
        public void PrepareMe()
        {
            if (Prepared) return;
            PrepareEventHandler = (EventHandler)Delegate.Combine(PrepareEventHandler, new EventHandler(xGrid_PrepareEventHandler));
            if (cUseProgramStyle)
                ApplayStyle();

            if (AutoLoadStyle && Statics.DataConnection.State == System.Data.ConnectionState.Open)
                LoadStyle();
            if (AutoSetColWidth)
            {
                // Equal column widths follow the form's ResizeEnd, which also hooks the grid's own
                // Resize event.
                FindForm().ResizeEnd += new EventHandler(xGrid_ResizeEnd);
            }
            if (AutoGroupPrepare && GroupBox.Visible)
                this.AfterContentsGrouped += new EventHandler(ControlsLibraries.xGrid_AfterContentsGrouped);
            AddMenuItem("SelectAll", ProgramLanguage.Term("Select All")).Click += new EventHandler(SelectAll_Click);
            Prepared = true;
        }

        /// <summary>
        /// Selects every row, but only when the grid has a current cell.
        /// </summary>
        void SelectAll_Click(object sender, EventArgs e)
        {
            if (CurCell == null) return;
            foreach (iGRow r in Rows)
            {
                r.Selected = true;
            }
        }

        void xGrid_ResizeEnd(object sender, EventArgs e)
        {
            this.Resize += new EventHandler(xGrid_ResizeEnd1);
            // Widths are recalculated here only if no saved layout was loaded, so saved widths are
            // kept. The Resize handler hooked just above recalculates them on later resizes.
            if (!StyleWasLoaded) SetColsWidth();
        }

        void xGrid_ResizeEnd1(object sender, EventArgs e)
        {
            SetColsWidth();
        }
        void xGrid_PrepareEventHandler(object c, EventArgs e)
        {
        }
        void xGrid_ColVisibleChanged(object sender, ColEventArgs e)
        {            
            if (AutoSetColWidth)
                SetColsWidth();            
        }
        /// <summary>
        /// Both overloads raise ColVisibleChanged with the column's index and key. The built-in
        /// handler recalculates widths when AutoSetColWidth is on.
        /// </summary>
        public void ColVisibilityChanged(int ColIndx)
        {
            ColVisibleChangedHandler(this,
                new ColEventArgs(ColIndx, Functions.CString(Cols[ColIndx].Key)));            
        }
        public void ColVisibilityChanged(string ColKey)
        {
            ColVisibleChangedHandler(this, new ColEventArgs(Cols[ColKey].Index, ColKey));
        }        
        private void ApplayStyle()
        {
            // Maps the main form's style list index to a grid theme: 0, 4 and 5 give Office 2007
            // blue, 2 and 6 silver, 1 and 7 black, and 3 Office 2003. Any other index, including
            // -1 for no selection, gives the default style.
            switch (ProgramEntry.MainForm.CmbStyle.SelectedIndex)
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
        /// <summary>
        /// Gives every column the same width: the grid width less 25, divided by the number of
        /// visible columns, using integer division. For example, width 625 with 4 visible columns
        /// gives 150 each. Hidden columns get that width too, and nothing changes when no column is
        /// visible or AutoSetColWidth is off.
        /// </summary>
        public void SetColsWidth()
        {            
            int ShowCols = 0;
            for (int i = 0; i < Cols.Count; i++)
            {
                if (Cols[i].Visible)
                    ShowCols++;
            }
            if (AutoSetColWidth)
            {
                if (ShowCols > 0)
                {
                    foreach (iGCol col in Cols)
                    {
                        int i = (Width - 25) / ShowCols;
                        col.Width=i;
                    }
                }
            }
        }
    #endregion
    }
}
