/*
 * Provides an editable grid on top of xGrid that can show row numbers in column 0, put the cursor
 * on the first editable cell once the control is created, and keep a spare new row at the bottom.
 * PrepareMe must run before the control is created, because it hooks renumbering to cell changes
 * and attaches OnGridLoad to Load, which OnCreateControl raises. RefreshGrid renumbers the rows
 * and then lets XtrGridTools.CheckNewRow handle the new row. When LoadWithSecurity is set,
 * RefreshGrid first requires an insert level of 1 or more and a BeforeNewRow handler that does not
 * cancel. Row deletion runs RefreshGrid with BreakAddRow raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.DalratraControls.XtrGrid;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Controls.EnterDataDalratra
{
    public class XtrEditableGrid : xGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object ToolTipPopup { get; set; }
        public bool Ordered { get; set; }
        public object Theme { get; set; }

        // Load (PrepareMe puts the cursor on the first editable cell on it): raised once the grid is created, as EGrid's.
        public event EventHandler Load;

        /// <summary>
        /// The base call runs first so that the grid exists before Load handlers such as OnGridLoad
        /// set CurrentCell.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Load != null) Load(this, EventArgs.Empty);
        }

        public Dalratra.Controls.EnterDataXtra.RelatedClasses.GridEditingMode EditingMode = Dalratra.Controls.EnterDataXtra.RelatedClasses.GridEditingMode.UserEditingMode;
        public bool ActiveNotFoundEventWhenPosting = false;
        public bool BreakAddRow = false;

        private string _recordGuideField = "";
        public string RecordGuideField
        {
            get { return _recordGuideField; }
            set { _recordGuideField = value; }
        }
        public bool ActiveNewRowEvent = false;
        private Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler NewRowAddedEvent;
        public event Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler NewRowAdded
        {
            add { NewRowAddedEvent = (RelatedClasses.RowEventHandler)Delegate.Combine(NewRowAddedEvent, value); }
            remove { NewRowAddedEvent = (RelatedClasses.RowEventHandler)Delegate.Remove(NewRowAddedEvent, value); }
        }

        /// <summary>
        /// Raises NewRowAdded with a null sender; the event args carry the row index and key passed
        /// in.
        /// </summary>
        public void SetNewRowAdded(int Rw, string RKy)
        {
            NewRowAddedEvent(null, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs(Rw, RKy));
        }

        /// <summary>
        /// These values only take effect in RefreshGrid when LoadWithSecurity is true. There, an
        /// InsertLvl below 1, including the default -1, stops the refresh before CheckNewRow.
        /// </summary>
        public bool LoadWithSecurity = false;
        public int InsertLvl = -1;
        public int UpdateLvl = -1;
        public int ViewLvl = -1;

        private CancelEventHandler BeforeNewRowEvent;
        public event CancelEventHandler BeforeNewRow
        {
            add { BeforeNewRowEvent = (CancelEventHandler)Delegate.Combine(BeforeNewRowEvent, value); }
            remove { BeforeNewRowEvent = (CancelEventHandler)Delegate.Remove(BeforeNewRowEvent, value); }
        }

        public bool CancelNextCell = false;
        public string[] ColumnsSort = new string[] { };
        private bool _showNumbers = true;
        public bool ShowNumbers
        {
            get { return _showNumbers; }
            set { _showNumbers = value; }
        }

        private int _minRowsCount = 0;
        public int MinRowsCount
        {
            get { return _minRowsCount; }
            set { _minRowsCount = value; }
        }

        /// <summary>
        /// Reads and writes _del directly, with no field of its own.
        /// </summary>
        public bool AllowDeleteRows
        {
            get { return _del; }
            set { _del = value; }
        }

        private bool _allowAddRows = true;
        public bool AllowAddRows
        {
            get { return _allowAddRows; }
            set { _allowAddRows = value; }
        }

        public int MaxRowsCount = 0;

        /// <summary>
        /// The number column, the renumber-on-cell-change hook and the state reset are applied
        /// before base.PrepareMe, and only when numbers are shown.
        /// </summary>
        public void PrepareMe()
        {
            if (_showNumbers)
            {
                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.SetNumberCol(this);
                this.CurCellChanged += new EventHandler(OnCellChanged);
                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ResetGridState(this);
            }
            base.PrepareMe();
            this.Load += new EventHandler(OnGridLoad);
        }

        private void OnGridLoad(object c, EventArgs e)
        {
            if (Statics.InDesignMode)
            {
                this.CurrentCell = null;
                return;
            }
            // Only fills an empty CurrentCell, and only when at least one valid row exists; the
            // cursor always goes to row 0. The scan skips column 0 when it holds numbers. Example:
            // with column 1 read-only and column 2 editable, the cursor lands on Cells[0,2].
            if (CurrentCell == null && this.Rows.TopValidCount > 0)
            {
                for (int i = _showNumbers ? 1 : 0; i < this.Cols.Count; i++)
                {
                    if (Cols[i].Editable)
                    {
                        this.CurrentCell = this.Cells[0, i];
                        break;
                    }
                }
            }
        }

        private void OnCellChanged(object c, EventArgs e)
        {
            SetRowsNumbers();
        }

        /// <summary>
        /// When rows can be added, the last valid row is the spare new row and is not counted.
        /// Example: a TopValidCount of 5 gives 4.
        /// </summary>
        private int ValidRowsCount
        {
            get
            {
                if (_allowAddRows)
                {
                    return Rows.TopValidCount - 1;
                }
                else return Rows.TopValidCount;
            }
        }

        /// <summary>
        /// Writes captions 1 to n in column 0 for the counted rows and gives them the form colour.
        /// It then numbers the last row only if IsNewRow says it is not new. Example: with adding
        /// allowed and 5 rows, rows 0 to 3 get "1" to "4", and row 4 gets "5" only when it holds
        /// data.
        /// </summary>
        public void SetRowsNumbers()
        {
            if (!ShowNumbers) return;
            int res = ValidRowsCount;
            int i = 0;
            for (i = 0; i < res; i++)
            {
                Cells[i, 0].Caption = (i + 1).ToString();
                if (_showNumbers)
                    Cols[0].Cells[i].BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            }
            i = Rows.TopValidCount - 1;
            // TopValidCount of 0 gives -1 here, so an empty grid is left alone.
            if (i > -1)
            {
                if (!Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.IsNewRow(this, i))
                {
                    Cells[i, 0].Caption = Rows.TopValidCount.ToString();
                    if (_showNumbers)
                        Cols[0].Cells[i].BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
                }
            }
        }

        public void RefreshGrid()
        {
            if (_showNumbers)
            {
                SetRowsNumbers();
            }
            if (LoadWithSecurity)
            {
                if (InsertLvl < 1) return;
                CancelEventArgs c = new CancelEventArgs();
                BeforeNewRowEvent(null, c);
                // A BeforeNewRow handler can set Cancel to stop the refresh before CheckNewRow
                // runs.
                if (c.Cancel) return;
            }
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.CheckNewRow(this);
        }

        /// <summary>
        /// Turns off click events, cut/copy, formatting and user sorting on the default column,
        /// sets editable and coloured modes, and subscribes to row deletion.
        /// </summary>
        public XtrEditableGrid()
            : base()
        {
            EditingMode = Dalratra.Controls.EnterDataXtra.RelatedClasses.GridEditingMode.UserEditingMode;
            ActiveNotFoundEventWhenPosting = false;
            BreakAddRow = false;

            _recordGuideField = "";
            ActiveNewRowEvent = false;
            LoadWithSecurity = false;
            InsertLvl = -1;
            UpdateLvl = -1;
            ViewLvl = -1;
            CancelNextCell = false;
            ColumnsSort = new string[] { };
            _showNumbers = true;
            _minRowsCount = 0;
            MaxRowsCount = 0;
            _allowAddRows = true;

            this.Theme = Dalratra.Classes.ProgramProperties.SelectedTheme;
            this.DefaultCol.AllowClickEvent = false;
            this.DefaultCol.AllowCutCopy = false;
            this.DefaultCol.AllowFormatting = false;
            this.DefaultCol.AllowUserSort = false;
            this.EditableMode = true;
            this.ColoredMode = true;
            this.RowDeleted += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(OnRowDeleted);
            this.BeforeRowDeleted += new Dalratra.Controls.EnterData.CancelRowEventHandler(OnBeforeRowDeleted);
        }

        private void OnBeforeRowDeleted(object c, Dalratra.Controls.EnterData.CancelRowEventArgs e) { }

        /// <summary>
        /// BreakAddRow is true only while this RefreshGrid call runs and is cleared afterwards, so
        /// it marks refreshes caused by a deletion.
        /// </summary>
        private void OnRowDeleted(object c, EventArgs e)
        {
            BreakAddRow = true;
            RefreshGrid();
            BreakAddRow = false;
        }
    }
}
