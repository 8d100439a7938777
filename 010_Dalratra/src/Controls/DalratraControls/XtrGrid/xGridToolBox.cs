/*
 * A fixed-size toolbar tied to the one grid passed to its constructor. It changes that grid's
 * font, size, bold, font color and back color, inserts and deletes rows, pastes, copies, exports,
 * prints and searches, and can quick-print a chosen form for several rows in turn. The constructor
 * builds the child controls and sets their icons. PrepareMe must then be called to translate
 * labels, lay out for right-to-left and attach the button and font handlers. The two quick-print
 * handlers fill shared state (printRows, printIndex, historicalName, printTimer), and the timer
 * tick consumes it one row every two seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedDataControls;
using Dalratra.Forms;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.Tools;
using Button = Elegant.Ui.Button;
using ComboBox = Elegant.Ui.ComboBox;
using Control = System.Windows.Forms.Control;
using NumericUpDown = Elegant.Ui.NumericUpDown;
using Timer = System.Windows.Forms.Timer;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.DalratraControls.XtrGrid
{
    public partial class xGridToolBox : Control
    {
        private xGrid _mCr;
        private NumericUpDown fontSizeBox;
        private Button deleteRowButton;
        private Button insertRowButton;
        private DropDown copyDropDown;
        private XtrGridSearcher gridSearcher;
        private ToggleButton boldButton;
        private FontColorChanger fontColorChanger;
        private BackColorChanger backColorChanger;
        private Button pasteButton;
        public ComboBox fontBox;
        public PopupMenu popupMenu;
        private Button copyGridButton;
        private Button exportExcelButton;
        private Button printGridButton;
        private Button fullCopyGridButton;
        private Button searchGridButton;
        private Button quickPrintButton;
        private Button quickPrintFromDatabaseButton;
        private Button showImageButton;
        /// <summary>
        /// Guards PrepareMe. A second pass would attach every handler again, so each click would
        /// then act twice.
        /// </summary>
        private bool prepared;
        /// <summary>
        /// Row indices queued for quick printing. Each quick-print click clears and refills it; it
        /// stays null until the first such click.
        /// </summary>
        private List<int> printRows;
        /// <summary>
        /// Position in printRows. It is reset to -1 because PrintTimer_Tick increments before
        /// reading, so the first tick prints printRows[0].
        /// </summary>
        private int printIndex;
        private string historicalName;
        /// <summary>
        /// Created on the first quick-print click and reused by both quick-print handlers after
        /// that.
        /// </summary>
        private Timer printTimer;
        /// <summary>
        /// True until the first mouse-down on fontBox, which fills the list with the installed font
        /// families.
        /// </summary>
        private bool fontsNotLoaded;
        private string fontItemsKey;

        public xGridToolBox(xGrid MnCr)
        {
            prepared = false;
            printRows = null;
            printIndex = -1;
            historicalName = "";
            printTimer = null;
            fontsNotLoaded = true;
            fontItemsKey = "KiTaBox_Font";
            // Must be assigned before InitializeComponent, which passes _mCr to the
            // XtrGridSearcher constructor; otherwise the searcher would receive null.
            _mCr = MnCr;
            InitializeComponent();

            deleteRowButton.SetLargeResource(ProgramResource.DeleteRow);
            deleteRowButton.SetSmallResource(ProgramResource.DeleteRow);
            insertRowButton.SetLargeResource(ProgramResource.InsertRow);
            insertRowButton.SetSmallResource(ProgramResource.InsertRow);
            gridSearcher.SetLargeResource(ProgramResource.BtFind);
            gridSearcher.SetSmallResource(ProgramResource.BtFind);
            copyDropDown.SetLargeResource(ProgramResource.BtCopy);
            copyDropDown.SetSmallResource(ProgramResource.BtCopy);
            pasteButton.SetLargeResource(ProgramResource.BtPast);
            pasteButton.SetSmallResource(ProgramResource.BtPast);
        }

        /// <summary>
        /// Runs its body only on the first call. Font and color handlers are attached only after
        /// the controls are loaded from the grid's current font, so that loading does not call
        /// Font_Changed.
        /// </summary>
        public void PrepareMe()
        {
            if (!prepared)
            {
                prepared = true;
                this.SetGlobalProperty(ProgramProperties.StyleFormColor);
                fontBox.DisplayMember = "Text";
                fontBox.ValueMember = "Value";
                this.SetGlobalEvents(ProgramProperties.RightToLeft);

                fontBox.MouseDown += FontBox_MouseDown;
                // Mirrors the grid's current font into the three font controls. Font_Changed is
                // not yet attached, so these assignments do not reapply the font to the grid.
                fontBox.Text = _mCr.Font.Name;
                fontSizeBox.Value = (decimal) _mCr.Font.Size;
                boldButton.Checked = _mCr.Font.Bold;
                fontBox.LoadStoredItems(fontItemsKey);

                // Rebuilds the top row from the left in right-to-left mode, each control 2 pixels
                // after the previous one. With the sizes from InitializeComponent: back color at
                // 2, font color at 2+35+2=39, bold at 39+35+2=76, size box at 76+23+2=101, font
                // box at 101+48+2=151.
                if (RightToLeft == RightToLeft.Yes)
                {
                    backColorChanger.Left = 2;
                    fontColorChanger.Left = backColorChanger.Location.X + backColorChanger.Size.Width + 2;
                    boldButton.Left = fontColorChanger.Location.X + fontColorChanger.Size.Width + 2;
                    fontSizeBox.Left = boldButton.Location.X + boldButton.Size.Width + 2;
                    fontBox.Left = fontSizeBox.Location.X + fontSizeBox.Size.Width + 2;
                }

                fontBox.LabelText = Translator.Term("FontHint");
                fontBox.SelectedIndexChanged += Font_Changed;
                fontSizeBox.ValueChanged += Font_Changed;
                boldButton.CheckedChanged += Font_Changed;

                fontColorChanger.ValueChanged += FontColor_ValueChanged;
                backColorChanger.ValueChanged += BackColor_ValueChanged;
                fullCopyGridButton.Click += FullCopyGrid_Click;
                copyGridButton.Click += CopyGrid_Click;
                searchGridButton.Click += SearchGrid_Click;
                exportExcelButton.Click += ExportExcel_Click;
                printGridButton.Click += PrintGrid_Click;
                quickPrintButton.Click += QuickPrint_Click;
                showImageButton.Click += ShowImage_Click;
                quickPrintFromDatabaseButton.Click += QuickPrintFromDatabase_Click;

                exportExcelButton.Text = Translator.Term("Export to Excel");
                copyGridButton.Text = Translator.Term("Copy Grid");
                printGridButton.Text = ProgramLanguage.Term("Print Grid");
                searchGridButton.Text = ProgramLanguage.Term("Search Grid");
                fullCopyGridButton.Text = Translator.Term("Full Copy Grid");
                quickPrintButton.Text = Translator.Term("Quick Print to historical");
                quickPrintFromDatabaseButton.Text = Translator.Term("Quick Print from database to historical");
                showImageButton.Text = Translator.Term("Show Image");

                // Export and print are hidden when the database restricts data transfer. Search
                // follows the grid's AllowViewAll.
                exportExcelButton.Visible = !DatabaseProperties.RestrictDataTransfer;
                printGridButton.Visible = !DatabaseProperties.RestrictDataTransfer;
                searchGridButton.Visible = _mCr.AllowViewAll;

                // Insert, delete and paste get click handlers only in editable mode. Paste needs
                // an XtrEnterDataGrid and stays disabled when ImportantNoTrans is set.
                if (_mCr.EditableMode)
                {
                    insertRowButton.Enabled = true;
                    deleteRowButton.Enabled = true;
                    insertRowButton.Click += InsertRow_Click;
                    deleteRowButton.Click += DeleteRow_Click;

                    if (_mCr is XtrEnterDataGrid)
                    {
                        pasteButton.Enabled = !((XtrEnterDataGrid) _mCr).ImportantNoTrans;
                        pasteButton.Click += Paste_Click;
                    }
                    else pasteButton.Visible = false;

                    if (_mCr.FindForm() is FormDataEntryDalratra)
                    {
                        quickPrintButton.Visible = true;
                        quickPrintFromDatabaseButton.Visible = true;
                    }

                    // The extra "New Data" item is added to the popup only once the program is
                    // loaded and the grid is an XtrEnterDataGrid.
                    if (ProgramProperties.ProgramLoaded && _mCr is XtrEnterDataGrid)
                    {
                        Button btn = new Button();
                        btn.Text = ProgramLanguage.Term("New Data");
                        btn.Click += NewData_Click;
                        popupMenu.Items.Add(btn);
                    }
                }

                // Runs after the editable branch, so _del decides the delete button's Enabled
                // state in every case. In non-editable mode no click handler is attached to it.
                deleteRowButton.Enabled = _mCr._del;
                fontColorChanger.PrepareMe();
                backColorChanger.PrepareMe();
                popupMenu.Click += PopupMenu_Click;
            }
        }

        #region events

        /// <summary>
        /// Lists forms from the Forms table of the form's database, leaving out codes found in
        /// FormUsersStructure for UserCode -100. Each item pairs column 1 (Code) with column 0
        /// (Histomame). The user picks one, and every row that XtrGridTools.IsNotEmptyRow accepts
        /// is queued; the grid is cast to XtrEditableGrid for that check.
        /// </summary>
        private void QuickPrintFromDatabase_Click(object c, EventArgs e)
        {
            TBReader dr =
                Functions.GetTBReader(
                    "(SELECT FormName AS Histomame,FormCode AS Code,Title,FormCaption FROM " +
                    _mCr.FindForm().GetDatabaseName() +
                    ".. Forms  WHERE FormCode NOT IN (SELECT FormCode  FROM FormUsersStructure WHERE UserCode = -100)  ORDER BY FormName) AS tbl",
                    DataAccessingType.Local);
            List<StringAndObject> fil = new List<StringAndObject>();
            while (dr.Read()) fil.Add(new StringAndObject(dr.GetString(1), dr[0]));
            // An empty list shows a message and stops before any prompt.
            if (fil.Count < 1)
            {
                Functions.MsgBox("The form doesn't has any Historical to Send from Database" +
                                 "\r\n Make sure that all histrical are visible on the correct users and structures");
                return;
            }

            StringAndBool Inp = Functions.InpuBox("Histomame", "Histomame", "",
                                                  Dalratra.Forms.Tools.Messages.ValueType.Combo, fil);
            if (Inp.BoolValue) historicalName = Inp.StringValue;
            else return;
            // The timer and its FormClosed hook are set up once, so the timer stops when the form
            // closes. The 2000 ms interval spaces each row's print two seconds apart.
            if (printTimer == null)
            {
                printTimer = new Timer();
                printTimer.Tick += PrintTimer_Tick;
                printTimer.Interval = 2000;
                _mCr.FindForm().FormClosed += ParentForm_FormClosed;
            }

            if (printRows == null) printRows = new List<int>();
            printRows.Clear();
            for (int i = 0; i < _mCr.Rows.Count; i++)
            {
                if (XtrGridTools.IsNotEmptyRow(i, (XtrEditableGrid) _mCr))
                    printRows.Add(i);
            }
            // With nothing queued the timer is not started. Otherwise printIndex restarts at -1,
            // so a click during a running run replaces the queue and begins again at its first
            // row.
            if (printRows.Count < 1) return;
            printIndex = -1;
            printTimer.Start();
        }

        /// <summary>
        /// For an XtrEnterDataGrid, shows the image item only when the current or first selected
        /// column carries XtrColInformations of type Image. With no column or another tag type, the
        /// item's visibility is left as it was.
        /// </summary>
        private void PopupMenu_Click(object c, EventArgs e)
        {
            if (_mCr is XtrEnterDataGrid)
            {
                int Col = -1;
                if (_mCr.CurCell != null) Col = _mCr.CurCell.ColIndex;
                else if (_mCr.SelectedCells.Count > 0) Col = _mCr.SelectedCells[0].ColIndex;
                if (Col < 0) return;
                if (!(_mCr.Cols[Col].Tag is XtrColInformations)) return;

                XtrColInformations Inf = (XtrColInformations) _mCr.Cols[Col].Tag;
                showImageButton.Visible = Inf.ColType == XtrColType.Image;
            }
        }

        /// <summary>
        /// Uses the current cell, or else the first selected cell. It saves the value only when it
        /// is an Image and the user gives a non-empty save location.
        /// </summary>
        private void ShowImage_Click(object c, EventArgs e)
        {
            int Col = -1;
            int Row = -1;
            if (_mCr.CurCell != null)
            {
                Col = _mCr.CurCell.ColIndex;
                Row = _mCr.CurCell.RowIndex;
            }
            else if (_mCr.SelectedCells.Count > 0)
            {
                Col = _mCr.SelectedCells[0].ColIndex;
                Row = _mCr.SelectedCells[0].RowIndex;
            }
            if (Row < 0 || Col < 0) return;
            object val = ((XtrEnterDataGrid)_mCr)[Col, Row];
            if (val is Image)
            {
                string saveLoc = Functions.GetSaveImageLocation();
                if (!Functions.NoText(saveLoc))
                {
                    ((Image) val).Save(saveLoc);
                }
            }
        }

        /// <summary>
        /// Same form prompt as QuickPrintFromDatabase_Click. The queue comes from the user's
        /// selection instead of from every non-empty row.
        /// </summary>
        private void QuickPrint_Click(object c, EventArgs e)
        {
            TBReader dr =
                Functions.GetTBReader(
                    "(SELECT FormName AS Histomame,FormCode AS Code,Title,FormCaption FROM " +
                    _mCr.FindForm().GetDatabaseName() +
                    ".. Forms  WHERE FormCode NOT IN (SELECT FormCode  FROM FormUsersStructure WHERE UserCode = -100)  ORDER BY FormName) AS tbl",
                    DataAccessingType.Local);

            List<StringAndObject> fil = new List<StringAndObject>();
            while (dr.Read()) fil.Add(new StringAndObject(dr.GetString(1), dr[0]));
            if (fil.Count < 1)
            {
                Functions.MsgBox("The form doesn't has any Historical to Send from Database" +
                                 "\r\n Make sure that all histrical are visible on the correct users and structures");
                return;
            }

            StringAndBool Inp = Functions.InpuBox("Histomame", "Histomame", "",
                                                  Dalratra.Forms.Tools.Messages.ValueType.Combo, fil);
            if (Inp.BoolValue) historicalName = Inp.StringValue;
            else return;
            if (printTimer == null)
            {
                printTimer = new Timer();
                printTimer.Tick += PrintTimer_Tick;
                printTimer.Interval = 2000;
                _mCr.FindForm().FormClosed += ParentForm_FormClosed;
            }

            if (printRows == null) printRows = new List<int>();
            printRows.Clear();

            // Rows from selected cells come first. Each row is added only when not already queued.
            foreach (iGCell c1 in _mCr.SelectedCells)
            {
                if (!printRows.Contains(c1.RowIndex)) printRows.Add(c1.RowIndex);
            }
            foreach (iGRow c2 in _mCr.SelectedRows)
            {
                if (!printRows.Contains(c2.Index)) printRows.Add(c2.Index);
            }

            // Example: selected cells in rows 3, 3 and 5 plus selected row 2 give the queue [3, 5,
            // 2]. No selection returns without starting the timer.
            if (printRows.Count < 1) return;
            printIndex = -1;
            printTimer.Start();
        }

        private void ParentForm_FormClosed(object c, FormClosedEventArgs e)
        {
            if (printTimer != null) printTimer.Stop();
        }

        /// <summary>
        /// Each tick advances one queue entry. It keeps the current column (column 1 if there is
        /// none), moves CurCell to the queued row so QuickPrint works on that row, and casts the
        /// form to DataForm. With 3 queued rows, ticks 1 to 3 print entries 0 to 2 and tick 4 stops
        /// the timer.
        /// </summary>
        private void PrintTimer_Tick(object c, EventArgs e)
        {
            printIndex++;
            if (printIndex < printRows.Count)
            {
                int Col = 1;
                if (_mCr.CurCell != null) Col = _mCr.CurCell.ColIndex;
                _mCr.CurCell = _mCr.Cells[printRows[printIndex], Col];
                DataEntryMethods.QuickPrint((DataForm) _mCr.FindForm(), historicalName, "");
            }
            else printTimer.Stop();
        }

        /// <summary>
        /// Adds every installed font family once. Each item holds the name and its upper-case form.
        /// </summary>
        private void FontBox_MouseDown(object c, MouseEventArgs e)
        {
            if (fontsNotLoaded)
            {
                fontsNotLoaded = false;
                foreach (FontFamily f in FontFamily.Families)
                {
                    XtrComboboxItem iem = new XtrComboboxItem(f.Name, f.Name.ToUpper());
                    fontBox.Items.Add(iem);
                }
            }
        }

        private void PrintGrid_Click(object c, EventArgs e)
        {
            GridExporter Ept = new GridExporter();
            Ept.ShowMe(_mCr, -1);
        }

        /// <summary>
        /// Works on XtrGridTools.LastActiveGrid, not necessarily this toolbar's grid. Any
        /// exception, including the cast when the form is not a FormDataEntryDalratra, ends the
        /// click without a message.
        /// </summary>
        private void SearchGrid_Click(object c, EventArgs e)
        {
            try
            {
                FormDataEntryDalratra Frm = (FormDataEntryDalratra)XtrGridTools.LastActiveGrid.FindForm();
                FormSearcher Fs = new FormSearcher();
                // The search window name joins the database name, this toolbar's own Text and
                // "_Search".
                Fs.Name = Frm.GetDatabaseName() + "_" + Text + "_Search";
                Fs.JoinGrid = XtrGridTools.LastActiveGrid;
                Fs.ShowMe(Frm);
            }
            catch (Exception)
            { }
        }

        private void ExportExcel_Click(object c, EventArgs e)
        {
            FastExport.ExportToExcel(_mCr);
        }

        private void Paste_Click(object c, EventArgs e)
        {
            XtrGridTools.PastData((XtrEnterDataGrid) _mCr);
        }

        /// <summary>
        /// With no current cell the position defaults to row 0, column 0. On an empty grid the
        /// guard skips everything.
        /// </summary>
        private void DeleteRow_Click(object c, EventArgs e)
        {
            int RR = 0;
            int CC = 0;
            if (_mCr.CurCell != null)
            {
                RR = _mCr.CurCell.RowIndex;
                CC = _mCr.CurCell.ColIndex;
            }
            if (RR < _mCr.Rows.Count)
            {
                // The flag is raised only for the duration of RemoveRow and cleared right after.
                _mCr.DeActiveCurCellEvents = true;
                _mCr.RemoveRow(RR);
                _mCr.DeActiveCurCellEvents = false;
                // Puts the cursor on the row that moved into the deleted row's place. Example:
                // with 5 rows, deleting row 4 leaves 4 rows; 4 is not below 4, so the cursor is
                // not moved.
                if (RR < _mCr.Rows.Count && _mCr.Rows.Count > 0) _mCr.CurCell = _mCr.Cells[RR, CC];
                ((XtrEditableGrid)_mCr).SetRowsNumbers();
                XtrGridTools.CheckNewRow((XtrEditableGrid)_mCr);
            }
        }

        /// <summary>
        /// Inserts at the current row, or row 0, pushing that row down. Then clears any row
        /// selection, moves the cursor to the new row, renumbers and lets CheckNewRow handle the
        /// grid's new-row state.
        /// </summary>
        private void InsertRow_Click(object c, EventArgs e)
        {
            int RR = 0;
            int CC = 0;
            if (_mCr.CurCell != null)
            {
                RR = _mCr.CurCell.RowIndex;
                CC = _mCr.CurCell.ColIndex;
            }
            _mCr.Rows.Insert(RR);
            // The loop ends only because each deselection removes the row from SelectedRows.
            while (_mCr.SelectedRows.Count > 0)
                _mCr.SelectedRows[0].Selected = false;
            if (RR < _mCr.Rows.Count && _mCr.Rows.Count > 0) _mCr.CurCell = _mCr.Cells[RR, CC];
            ((XtrEditableGrid)_mCr).SetRowsNumbers();
            XtrGridTools.CheckNewRow((XtrEditableGrid)_mCr);
        }

        private void FullCopyGrid_Click(object c, EventArgs e)
        {
            XtrGridTools.FullCopyGrid(_mCr);
        }

        private void CopyGrid_Click(object c, EventArgs e)
        {
            XtrGridTools.CopyGrid(_mCr);
        }

        private void BackColor_ValueChanged(object c, EventArgs e)
        {
            XtrGridTools.ChangeBackColor(_mCr, backColorChanger.Value);
        }

        private void FontColor_ValueChanged(object c, EventArgs e)
        {
            XtrGridTools.ChangeFontColor(_mCr, fontColorChanger.Value);
        }

        /// <summary>
        /// Shared by the font list, size box and bold toggle. It builds a new font from all three
        /// each time, bold or regular, sized 1 to 48 by the box's limits.
        /// </summary>
        private void Font_Changed(object c, EventArgs e)
        {
            Font Fr;
            if (boldButton.Checked)
                Fr = new Font(fontBox.Text, (float) fontSizeBox.Value, FontStyle.Bold);
            else
                Fr = new Font(fontBox.Text, (float) fontSizeBox.Value);
            XtrGridTools.ChangeFont(_mCr, Fr);
        }

        /// <summary>
        /// When the typed text, upper-cased, is not found in the items, the stored items under
        /// fontItemsKey are loaded again.
        /// </summary>
        private void FontBox_TextChanged(object c, EventArgs e)
        {
            if (fontBox.Items.IndexOf(fontBox.Text.ToUpper()) < 0)
            {
                fontBox.LoadStoredItems(fontItemsKey);
            }
        }

        private void NewData_Click(object c, EventArgs e)
        {
            ((XtrEnterDataGrid) _mCr).NewRecord();
        }

        #endregion

        #region Add_Components

        /// <summary>
        /// Only the font controls, color changers, insert, delete, paste, copyDropDown and
        /// gridSearcher are added to this control. The copy, export, print, search, quick-print and
        /// image buttons live in popupMenu, opened from copyDropDown, so their shared locations do
        /// not overlap on screen. Equal minimum and maximum sizes fix the toolbar at 225 by 66. The
        /// decimal arrays give a size range of 1 to 48 with a starting value of 1.
        /// </summary>
        private void InitializeComponent()
        {
            fontBox = new ComboBox();
            fontSizeBox = new NumericUpDown();
            deleteRowButton = new Button();
            insertRowButton = new Button();
            copyDropDown = new DropDown();
            gridSearcher = new XtrGridSearcher(_mCr);
            pasteButton = new Button();
            exportExcelButton = new Button();
            printGridButton = new Button();
            copyGridButton = new Button();
            quickPrintFromDatabaseButton = new Button();
            searchGridButton = new Button();
            popupMenu = new PopupMenu();
            fullCopyGridButton = new Button();
            quickPrintButton = new Button();
            fontColorChanger = new FontColorChanger();
            backColorChanger = new BackColorChanger();
            boldButton = new ToggleButton();
            showImageButton = new Button();

            ((ISupportInitialize) fontSizeBox).BeginInit();
            SuspendLayout();
            // 
            // fontBox
            // 
            fontBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            fontBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            fontBox.DrawMode = DrawMode.Normal;
            fontBox.FormattingEnabled = false;
            fontBox.Id = "xGridToolBox_fontBox";
            fontBox.Location = new Point(2, 1);
            fontBox.Name = "fontBox";
            fontBox.Size = new Size(95, 21);
            fontBox.Sorted = false;
            fontBox.TabIndex = 0;
            fontBox.Text = "";
            fontBox.TextEditorWidth = 151;
            fontBox.TextChanged += FontBox_TextChanged;
            // 
            // fontSizeBox
            // 
            fontSizeBox.FontStyle = FontStyle.Regular;
            fontSizeBox.FormatProvider = null;
            fontSizeBox.Id = "xGridToolBox_fontSizeBox";
            fontSizeBox.Location = new Point(100, 1);
            fontSizeBox.Maximum = new decimal(new int[]
                                              {
                                                  48,
                                                  0,
                                                  0,
                                                  0
                                              });
            fontSizeBox.Minimum = new decimal(new int[]
                                              {
                                                  1,
                                                  0,
                                                  0,
                                                  0
                                              });
            fontSizeBox.Name = "fontSizeBox";
            fontSizeBox.Size = new Size(48, 21);
            fontSizeBox.TabIndex = 1;
            fontSizeBox.TextEditorWidth = 25;
            fontSizeBox.Value = new decimal(new int[]
                                            {
                                                1,
                                                0,
                                                0,
                                                0
                                            });
            // 
            // deleteRowButton
            // 
            deleteRowButton.Enabled = false;
            deleteRowButton.Id = "xGridToolBox_deleteRowButton";
            deleteRowButton.Location = new Point(2, 26);
            deleteRowButton.Name = "deleteRowButton";
            deleteRowButton.Size = new Size(41, 37);
            deleteRowButton.TabIndex = 2;
            // 
            // insertRowButton
            // 
            insertRowButton.Enabled = false;
            insertRowButton.Id = "xGridToolBox_insertRowButton";
            insertRowButton.Location = new Point(47, 26);
            insertRowButton.Name = "insertRowButton";
            insertRowButton.Size = new Size(41, 37);
            insertRowButton.TabIndex = 3;
            // 
            // copyDropDown
            // 
            copyDropDown.Id = "xGridToolBox_copyDropDown";
            copyDropDown.Location = new Point(137, 26);
            copyDropDown.Name = "copyDropDown";
            copyDropDown.Size = new Size(41, 37);
            copyDropDown.TabIndex = 5;
            // 
            // exportExcelButton
            // 
            exportExcelButton.Id = "xGridToolBox_exportExcelButton";
            exportExcelButton.Location = new Point(137, 26);
            exportExcelButton.Name = "exportExcelButton";
            exportExcelButton.Size = new Size(41, 37);
            exportExcelButton.TabIndex = 5;
            // 
            // printGridButton
            // 
            printGridButton.Id = "xGridToolBox_printGridButton";
            printGridButton.Location = new Point(137, 26);
            printGridButton.Name = "printGridButton";
            printGridButton.Size = new Size(41, 37);
            printGridButton.TabIndex = 5;
            // 
            // fullCopyGridButton
            // 
            fullCopyGridButton.Id = "xGridToolBox_fullCopyGridButton";
            fullCopyGridButton.Location = new Point(92, 26);
            fullCopyGridButton.Name = "Full Copy Grid";
            fullCopyGridButton.Size = new Size(41, 37);
            fullCopyGridButton.TabIndex = 4;
            // 
            // copyGridButton
            // 
            copyGridButton.Id = "xGridToolBox_copyGridButton";
            copyGridButton.Location = new Point(92, 26);
            copyGridButton.Name = "Copy Grid";
            copyGridButton.Size = new Size(41, 37);
            copyGridButton.TabIndex = 4;
            // 
            // searchGridButton
            // 
            searchGridButton.Id = "xGridToolBox_searchGridButton";
            searchGridButton.Location = new Point(92, 26);
            searchGridButton.Name = "Search Grid";
            searchGridButton.Size = new Size(41, 37);
            searchGridButton.TabIndex = 4;
            // 
            // showImageButton
            // 
            showImageButton.Id = "xGridToolBox_showImageButton";
            showImageButton.Location = new Point(92, 26);
            showImageButton.Name = "showImageButton";
            showImageButton.Size = new Size(41, 37);
            showImageButton.TabIndex = 4;
            showImageButton.Visible = false;
            // 
            // quickPrintFromDatabaseButton
            // 
            quickPrintFromDatabaseButton.Id = "xGridToolBox_quickPrintFromDatabaseButton";
            quickPrintFromDatabaseButton.Location = new Point(92, 26);
            quickPrintFromDatabaseButton.Name = "Quick Print from database to historical";
            quickPrintFromDatabaseButton.Size = new Size(41, 37);
            quickPrintFromDatabaseButton.TabIndex = 4;
            quickPrintFromDatabaseButton.Visible = false;
            // 
            // quickPrintButton
            // 
            quickPrintButton.Id = "xGridToolBox_quickPrintButton";
            quickPrintButton.Location = new Point(92, 26);
            quickPrintButton.Name = "Quick Print to historical";
            quickPrintButton.Size = new Size(41, 37);
            quickPrintButton.TabIndex = 4;
            quickPrintButton.Visible = false;
            // 
            // popupMenu
            // 
            popupMenu.Items.Add(copyGridButton);
            popupMenu.Items.Add(fullCopyGridButton);
            popupMenu.Items.Add(exportExcelButton);
            popupMenu.Items.Add(printGridButton);
            popupMenu.Items.Add(searchGridButton);
            popupMenu.Items.Add(quickPrintButton);
            popupMenu.Items.Add(quickPrintFromDatabaseButton);
            popupMenu.Items.Add(showImageButton);
            copyDropDown.PopupContainer = popupMenu;
            // 
            // gridSearcher
            // 
            gridSearcher.Id = "xGridToolBox_gridSearcher";
            pasteButton.Location = new Point(92, 26);
            gridSearcher.Name = "gridSearcher";
            gridSearcher.Size = new Size(41, 37);
            gridSearcher.TabIndex = 4;
            // 
            // boldButton
            // 
            boldButton.Location = new Point(105, 1);
            boldButton.Text = "Bold";
            boldButton.Size = new Size(23, 23);
            // 
            // fontColorChanger
            // 
            fontColorChanger.Location = new Point(150, 1);
            fontColorChanger.SetSmallResource(ProgramResource.ColorFont);
            fontColorChanger.Size = new Size(35, 23);
            // 
            // backColorChanger
            // 
            backColorChanger.Location = new Point(187, 1);
            backColorChanger.SetSmallResource(ProgramResource.ColorBack);
            backColorChanger.Size = new Size(35, 23);
            // 
            // pasteButton
            // 
            pasteButton.Enabled = false;
            pasteButton.Id = "xGridToolBox_pasteButton";
            gridSearcher.Location = new Point(182, 26);
            pasteButton.Name = "pasteButton";
            pasteButton.Size = new Size(41, 37);
            pasteButton.TabIndex = 6;
            // 
            // xGridToolBox
            // 
            Controls.Add(pasteButton);
            Controls.Add(copyDropDown);
            Controls.Add(gridSearcher);
            Controls.Add(insertRowButton);
            Controls.Add(deleteRowButton);
            Controls.Add(fontSizeBox);
            Controls.Add(fontBox);
            Controls.Add(boldButton);
            Controls.Add(fontColorChanger);
            Controls.Add(backColorChanger);
            MaximumSize = new Size(225, 66);
            MinimumSize = new Size(225, 66);
            Name = "xGridToolBox";
            Size = new Size(225, 66);
            ((ISupportInitialize) fontSizeBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
