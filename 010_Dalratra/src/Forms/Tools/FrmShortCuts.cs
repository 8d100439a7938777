/*
 * Lets the user view and edit keyboard shortcuts, then saves them to the accelerators table.
 * Translate runs on FormWillBeLoad and adds the grid columns before any rows exist.
 * FrmShortCuts_Loaded then fills xGrid1 as a tree of the main ribbon's tabs, groups and commands,
 * with each command's current key taken from Classes.Statics.ShortCuts. It also fills
 * xtrEnterDataGrid1 with free rows read from the database. KeyUp records the pressed keys into
 * column 1 of either grid, keeping the display text in Value and the integer Keys value in Tag.
 * Accept writes every row that has a numeric Tag, and closing the form reloads the shortcuts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.Tools
{
    /// <summary>
    /// The dialog toggles between two group boxes: obdavoGroupBox1 holds the command tree and
    /// obdavoGroupBox2 holds the free-entry grid.
    /// </summary>
    public class FrmShortCuts : XtrForm
    {
        #region Variables
        /// <summary>
        /// The constructor sets this to null and nothing assigns it afterwards, so Dispose skips
        /// it.
        /// </summary>
        private IContainer components;
        #endregion Variables

        public FrmShortCuts()
        {
            components = null;

            InitializeComponent();

            // The images are set after InitializeComponent because the buttons do not exist before
            // it runs.
            XtrButton_Cancel.Image = ProgramResource.BtCancel;
            XtrButton_Accept.Image = ProgramResource.BtAccept;

            // Each grid's Tag is the first row index that KeyUp may edit. xGrid1 accepts every
            // row, and xtrEnterDataGrid1 ignores row 0.
            xGrid1.Tag = 0;
            xtrEnterDataGrid1.Tag = 1;
        }

        #region Event Handlers
        /// <summary>
        /// Translate has already added the columns at this point, so the cells written by
        /// InitControls and LoadData exist. The KeyUp handlers are attached only after the grids
        /// are filled.
        /// </summary>
        private void FrmShortCuts_Loaded(object sender, EventArgs e)
        {
            InitControls();
            LoadData();
            xGrid1.KeyUp += new KeyEventHandler(KeyUp);
            xtrEnterDataGrid1.KeyUp += new KeyEventHandler(KeyUp);
            FormClosed += new FormClosedEventHandler(FrmShortCuts_FormClosed);
        }

        /// <summary>
        /// The grid is sized to 100 rows, matching MinRowsCount, or to the record count if that is
        /// larger. Each record is written at the reader's own row index, so a record whose
        /// co_command is 0 or less leaves a blank row at that position. The key text goes in column
        /// 1's Value and the integer key in its Tag, which the save step reads.
        /// </summary>
        private void LoadData()
        {
            xtrEnterDataGrid1.Rows.Count = 100;
            TBReader tbReader = Functions.GetTBReader(Str(1552538), DataAccessingType.NewCon);
            if (tbReader.Count > xtrEnterDataGrid1.Rows.Count)
                xtrEnterDataGrid1.Rows.Count = tbReader.Count;
            XtrGridTools.CheckNewRow(xtrEnterDataGrid1);
            int tryGetInt = 0;
            while (tbReader.Read())
            {
                tryGetInt = tbReader.GetInt("co_command");
                if (tryGetInt > 0)
                {
                    xtrEnterDataGrid1.Cells[tbReader.CurrentRowIndex, 0].Value = tbReader["command"];
                    xtrEnterDataGrid1.Cells[tbReader.CurrentRowIndex, 1].Value = ((Keys)tryGetInt).ToString().Replace(Str(5004), Str(9948));
                    xtrEnterDataGrid1.Cells[tbReader.CurrentRowIndex, 1].Tag = tryGetInt;
                    xtrEnterDataGrid1[2, tbReader.CurrentRowIndex] = tbReader["modifier_keys"];
                    xtrEnterDataGrid1[3, tbReader.CurrentRowIndex] = tbReader["key_code"];
                }                
            }
        }

        /// <summary>
        /// This runs whether the form was closed by Accept or by Cancel, so the program-wide
        /// shortcut list always reflects the database afterwards.
        /// </summary>
        private void FrmShortCuts_FormClosed(object sender, FormClosedEventArgs e)
        {
            DatabaseOperations.LoadShortCuts();
        }

        #region Generic Handlers
        /// <summary>
        /// The handler is shared by both grids and uses the row bound held in the grid's Tag.
        /// Column 1's Tag stores the raw KeyData. For example, Ctrl+F5 gives F5 (116) | Control
        /// (131072) = 131188.
        /// </summary>
        private void KeyUp(object sender, KeyEventArgs e) 
        {
            xGrid xg = (xGrid)sender;

            if (xg.CurRow == null)
                return;

            if (xg.CurRow.Index < Functions.CInt(xg.Tag))
                return;

            // Plain arrow keys return early so that moving between rows does not overwrite a
            // shortcut. With a modifier held they fall through, so a combination such as Ctrl+Up
            // is recorded.
            if (!e.Control && !e.Alt && !e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Right:
                    case Keys.Left:
                        return;
                    default:
                        break;
                }
            }

            if (xg.CurRow == null)
                return;

            int r = xg.CurRow.Index;

            // A modifier key pressed alone can arrive as the flag, the key code or both combined
            // (ShiftKey | Shift = 16 | 65536 = 65552), so each form has its own label.
            switch (e.KeyData)
            {
                case Keys.Shift:
                case Keys.ShiftKey:
                case Keys.ShiftKey | Keys.Shift:
                    xg.Cells[r, 1].Value = "Shift";
                    xg.Cells[r, 1].Tag = (int)e.KeyData;
                    break;

                case Keys.Control:
                case Keys.ControlKey:
                case Keys.ControlKey | Keys.Control:
                    xg.Cells[r, 1].Value = "Control";
                    xg.Cells[r, 1].Tag = (int)e.KeyData;
                    break;

                case Keys.Alt:
                case Keys.Menu | Keys.Alt:
                    xg.Cells[r, 1].Value = "Alt";
                    xg.Cells[r, 1].Tag = (int)e.KeyData;
                    break;

                // Both variables refer to the same cell, column 1. Clearing its Tag makes the save
                // step skip the row because it has no number.
                case Keys.Delete:
                    TenTec.Windows.iGridLib.iGCell cell_buttons = xg.Cells[r, 1];
                    TenTec.Windows.iGridLib.iGCell cell_key = xg.Cells[r, 1];
                    cell_key.Tag = null;
                    cell_buttons.Value = null;
                    break;

                default:
                    xg.Cells[r, 1].Value = e.KeyData.ToString().Replace(Str(5004), Str(9948));
                    xg.Cells[r, 1].Tag = (int)e.KeyData;
                    break;
            }
        }
        #endregion Generic Handlers
        #endregion Event Handlers

        #region Local Funcions
        private static string Str(int id)
        {
            return StringResources.StringTable.GetString2(id);
        }

        /// <summary>
        /// Single quotes are doubled so the value can sit inside a quoted SQL string literal.
        /// </summary>
        private static string SqlText(object value)
        {
            return Functions.CString(value).Replace("'", "''");
        }

        /// <summary>
        /// This is bound to FormWillBeLoad so the columns exist before FrmShortCuts_Loaded fills
        /// rows. Column 0 holds the text and column 1 holds the key. The two boolean columns on
        /// xtrEnterDataGrid1 become indexes 2 and 3.
        /// </summary>
        private void Translate(object sender, EventArgs e)
        {
            xGrid1.Cols.Add(Str(1552828), Translator.Term("Display"), 200);
            xGrid1.Cols.Add(Str(1552836), Translator.Term(Str(30582)), 200);
            xtrEnterDataGrid1.Cols.Add(Str(1552828), Translator.Term("ctrl alt tab mouse"), 200);
            xtrEnterDataGrid1.Cols.Add(Str(1552836), Translator.Term(Str(30582)), 150).CellStyle.ReadOnly = iGBool.False;
            xtrEnterDataGrid1.AddBoolean("executed_modal", Str(1552856));
            xtrEnterDataGrid1.AddBoolean("auto_accept", Str(733880));
        }

        /// <summary>
        /// The ribbon rows are added first, and the fixed entries from InitShortCuts are appended
        /// at the end of the tree.
        /// </summary>
        private void InitControls()
        {
            for (int i = 0; i < Launcher.ProgramEntry.MainForm.RbMain.Tabs.Count; i++)
                InitControlsRecursive((ObdavoRibbonTabPage)Launcher.ProgramEntry.MainForm.RbMain.Tabs[i]);

            InitShortCuts();
        }

        /// <summary>
        /// These rows build one extra branch: a level 0 header, a level 1 group and one level 2
        /// command. Only the level 2 row can be saved.
        /// </summary>
        private void InitShortCuts()
        {
            Add_Shorts(Str(1552756), Str(1125606));
            Add_ShortsGroup(Str(166362), Str(187588));
            Add_ShortsWithData(Str(1552788), Str(1114556));
        }

        private iGRow Add_Shorts(string command, string description)
        {
            TenTec.Windows.iGridLib.iGRow xr = xGrid1.Rows.Add();
            xr.Key = command;
            xr.Type = iGRowType.ManualGroupRow;
            xr.RowTextCell.Value = ProgramLanguage.Term(description);
            xr.TreeButton = iGTreeButtonState.Visible;
            xr.Level = 0;
            return xr;
        }

        private void Add_ShortsGroup(string command, string description)
        {
            TenTec.Windows.iGridLib.iGRow xr = xGrid1.Rows.Add();
            xr.Key = command;
            xr.Type = iGRowType.ManualGroupRow;
            xr.RowTextCell.Value = ProgramLanguage.Term(description);
            xr.TreeButton = iGTreeButtonState.Visible;
            xr.Level = 1;
        }

        private void Add_ShortsWithData(string command, string description)
        {
            // The tag's object is null and its number is -1, so the save step writes -1 as this
            // row's command type.
            ObjectAndInt oai = new ObjectAndInt(null, -1);
            TenTec.Windows.iGridLib.iGRow xr = xGrid1.Rows.Add();
            xr.Key = command;
            xr.Tag = oai;
            xr.Cells[0].Value = ProgramLanguage.Term(description);
            // SecondNumber is the stored Keys value. It is shown as text and kept as an integer in
            // the Tag, like a live key press.
            TowIntAndString? shortCut = Classes.Statics.ShortCuts.GetValue(command);
            if (shortCut.HasValue)
            {
                xr.Cells[1].Value = ((Keys)shortCut.Value.SecondNumber).ToString().Replace(Str(5004), Str(9948));
                xr.Cells[1].Tag = shortCut.Value.SecondNumber;
            }
            xr.Level = 2;
        }

        /// <summary>
        /// The method walks one tab, not a nested tree. It adds a tab header row, a level 1 row per
        /// visible group, and level 2 rows for visible buttons. Hidden tabs and groups, and the
        /// named tabs and group, are skipped.
        /// </summary>
        private void InitControlsRecursive(ObdavoRibbonTabPage tp)
        {
            if (tp.Visible)
            {
                if (tp.Name == "RibbonTabHomeCaption"
                    || tp.Name == "RibbonTabDeviceCaption")
                    return;

                iGRow xr = xGrid1.Rows.Add();
                xr.Type = iGRowType.ManualGroupRow;
                xr.RowTextCell.Value = tp.Text;
                xr.TreeButton = iGTreeButtonState.Visible;

                foreach (Elegant.Ui.RibbonGroup g in tp.Controls)
                {
                    if (!g.Visible)
                        continue;

                    if (g.Name == "RibbonGroupTasksCaption")
                        continue;

                    xr = xGrid1.Rows.Add();
                    xr.Type = iGRowType.ManualGroupRow;
                    xr.RowTextCell.Value = g.Text;
                    xr.TreeButton = iGTreeButtonState.Visible;
                    xr.Level = 1;

                    foreach (Control gCtrl in g.Controls)
                    {
                        if (gCtrl.Visible)
                        {
                            string typeName = gCtrl.GetType().Name;
                            // The match is on the exact runtime type name, so a control whose type
                            // has any other name, including a subclass, adds no row.
                            switch (typeName)
                            {
                                case "ObdavoButton":
                                    FormatButton((ObdavoButton)gCtrl);
                                    break;
                                case "ObdavoSplitButton":
                                    FormatDropDown((Elegant.Ui.DropDown)gCtrl);
                                    break;
                                case "ObdavoDropDownButton":
                                    FormatDropDown((Elegant.Ui.DropDown)gCtrl);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only drop-downs whose popup is a PopupMenu add rows. Each of their Button items becomes
        /// a level 2 command row.
        /// </summary>
        private void FormatDropDown(Elegant.Ui.DropDown gCtrl)
        {
            if (gCtrl.Popup is Elegant.Ui.PopupMenu)
            {
                foreach (Control ctrl in ((Elegant.Ui.PopupMenu)gCtrl.Popup).Items)
                {
                    if (ctrl is Elegant.Ui.Button)
                        FormatButton((ObdavoButton)ctrl);
                }
            }
        }

        /// <summary>
        /// The row Key is the command that the save step writes. The Tag pairs the button's related
        /// object with its command type as an int.
        /// </summary>
        private void FormatButton(ObdavoButton button)
        {
            TenTec.Windows.iGridLib.iGRow row = xGrid1.Rows.Add();
            row.Cells[0].Value = button.Text;
            row.Key = button.MyCommand;
            row.Tag = new ObjectAndInt(button.RelatedObject, (int)button.CommandType);
            TowIntAndString? b = Classes.Statics.ShortCuts.GetValue(button.MyCommand);
            if (b.HasValue)
            {
                row.Cells[1].Value = ((Keys)b.Value.SecondNumber).ToString().Replace(Str(5004), Str(9948));
                row.Cells[1].Tag = b.Value.SecondNumber;
            }
            row.Level = 2;
        }
        
        /// <summary>
        /// The Accept button's click is bound to this method. It first runs one fixed statement and
        /// then inserts one accelerator row per saved entry. Tree rows need a level above 1 and a
        /// numeric key Tag. Free rows need text in column 0 and a numeric Tag in column 1. After
        /// writing, the form closes, which triggers the shortcut reload.
        /// </summary>
        private void xGrid1_CellValueChanged(object sender, EventArgs e)
        {
            Functions.ExcuteThis(Str(1552882));

            foreach (TenTec.Windows.iGridLib.iGRow xr in xGrid1.Rows)
            {
                if (xr.Level > 1)
                {
                    if (Functions.NoNumber(xr.Cells[1].Tag))
                        continue;

                    // Every level 2 row gets an ObjectAndInt tag from FormatButton or
                    // Add_ShortsWithData, so this cast relies on those two builders.
                    ObjectAndInt oai = (ObjectAndInt)xr.Tag;
                    IntAndInt iai = new IntAndInt();
                    iai.IntValue = Functions.CInt(oai.Object);
                    iai.IntKey = Functions.CInt((object)oai.Int);

                    Functions.InsertValues(TableType.Accelerators, Str(1553042),
                        String.Concat(new string[] { Str(1553136), SqlText(xr.Key), Str(4984), iai.IntKey.ToString(),
                            Str(5004), Functions.CString(xr.Cells[1].Tag),
                            Str(5004), iai.IntValue.ToString() }),
                        true);
                }
            }

            foreach (TenTec.Windows.iGridLib.iGRow xr in xtrEnterDataGrid1.Rows)
            {
                if (Functions.NoText(xr.Cells[0].Value)) continue;
                if (Functions.NoNumber(xr.Cells[1].Tag)) continue;

                Functions.InsertValues(TableType.Accelerators, Str(1553166),
                    String.Concat(new object[] { Str(1553260), SqlText(xr.Cells[0].Value),
                        Str(4984), Functions.CString(xr.Cells[1].Tag),
                        Str(5004), Functions.CInt(xr.Cells[3].Value),
                        Str(5004), Functions.CInt(xr.Cells[2].Value) }),
                    true);
            }

            Close();
        }
        #endregion Local Funcions

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// obdavoGroupBox2 starts hidden, and each toggle button opens its group box through
        /// MyGroupBox. The events wired here give the run order: Translate, then
        /// FrmShortCuts_Loaded, with Accept calling xGrid1_CellValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShortCuts));
            this.xGrid1 = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.iGCellStyle_1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle_1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle_2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.easyNavigationBar1 = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.obdavoToggleButton1 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.obdavoGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.separator1 = new Elegant.Ui.Separator();
            this.obdavoToggleButton2 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.obdavoGroupBox2 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.xtrEnterDataGrid1 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.separator2 = new Elegant.Ui.Separator();
            this.XtrButton_Accept = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.XtrButton_Cancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrid1)).BeginInit();
            this.easyNavigationBar1.SuspendLayout();
            this.obdavoGroupBox1.SuspendLayout();
            this.obdavoGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtrEnterDataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // xGrid1
            // 
            this.xGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xGrid1.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.xGrid1.DefaultCol.CellStyle = this.iGCellStyle_1;
            this.xGrid1.DefaultCol.ColHdrStyle = this.iGColHdrStyle_1;
            this.xGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xGrid1.Header.Height = 19;
            this.xGrid1.Location = new System.Drawing.Point(3, 16);
            this.xGrid1.Name = "xGrid1";
            this.xGrid1.RowTextCol.CellStyle = this.iGCellStyle_2;
            this.xGrid1.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.xGrid1.Size = new System.Drawing.Size(478, 307);
            this.xGrid1.TabIndex = 1;
            this.xGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.xGrid1.UseProgramStyle = true;
            this.xGrid1.WindowKey = "";
            this.xGrid1.Word = "";
            // 
            // easyNavigationBar1
            // 
            this.easyNavigationBar1.Controls.Add(this.obdavoToggleButton1);
            this.easyNavigationBar1.Controls.Add(this.separator1);
            this.easyNavigationBar1.Controls.Add(this.obdavoToggleButton2);
            this.easyNavigationBar1.Controls.Add(this.separator2);
            this.easyNavigationBar1.Id = Str(1553302);
            this.easyNavigationBar1.Location = new System.Drawing.Point(5, 6);
            this.easyNavigationBar1.Name = "easyNavigationBar1";
            this.easyNavigationBar1.Size = new System.Drawing.Size(156, 326);
            this.easyNavigationBar1.TabIndex = 11;
            this.easyNavigationBar1.Text = "easyNavigationBar1";
            // 
            // obdavoToggleButton1
            // 
            this.obdavoToggleButton1.Id = Str(1553378);
            this.obdavoToggleButton1.Location = new System.Drawing.Point(2, 2);
            this.obdavoToggleButton1.MyGroupBox = this.obdavoGroupBox1;
            this.obdavoToggleButton1.Name = "obdavoToggleButton1";
            this.obdavoToggleButton1.Pressed = true;
            this.obdavoToggleButton1.Size = new System.Drawing.Size(152, 28);
            this.obdavoToggleButton1.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Defecto", ((System.Drawing.Image)(resources.GetObject(Str(174258)))))});
            this.obdavoToggleButton1.TabIndex = 3;
            this.obdavoToggleButton1.Text = "Display";
            this.obdavoToggleButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoToggleButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoToggleButton1.Word = "Display";
            // 
            // obdavoGroupBox1
            // 
            this.obdavoGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBox1.Controls.Add(this.xGrid1);
            this.obdavoGroupBox1.Location = new System.Drawing.Point(164, 6);
            this.obdavoGroupBox1.Name = "obdavoGroupBox1";
            this.obdavoGroupBox1.ReplasmentLabel = "";
            this.obdavoGroupBox1.Size = new System.Drawing.Size(484, 326);
            this.obdavoGroupBox1.TabIndex = 14;
            this.obdavoGroupBox1.WholeBackGround = false;
            this.obdavoGroupBox1.Word = "";
            // 
            // separator1
            // 
            this.separator1.Id = Str(1553476);
            this.separator1.Location = new System.Drawing.Point(2, 32);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new System.Drawing.Size(152, 5);
            this.separator1.TabIndex = 4;
            // 
            // obdavoToggleButton2
            // 
            this.obdavoToggleButton2.Id = Str(1553552);
            this.obdavoToggleButton2.Location = new System.Drawing.Point(2, 39);
            this.obdavoToggleButton2.MyGroupBox = this.obdavoGroupBox2;
            this.obdavoToggleButton2.Name = "obdavoToggleButton2";
            this.obdavoToggleButton2.Size = new System.Drawing.Size(152, 28);
            this.obdavoToggleButton2.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Defecto", ((System.Drawing.Image)(resources.GetObject(Str(229690)))))});
            this.obdavoToggleButton2.TabIndex = 5;
            this.obdavoToggleButton2.Text = "ctrl alt tab mouse";
            this.obdavoToggleButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoToggleButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoToggleButton2.Word = "ctrl alt tab mouse";
            // 
            // obdavoGroupBox2
            // 
            this.obdavoGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBox2.Controls.Add(this.xtrEnterDataGrid1);
            this.obdavoGroupBox2.Location = new System.Drawing.Point(164, 6);
            this.obdavoGroupBox2.Name = "obdavoGroupBox2";
            this.obdavoGroupBox2.ReplasmentLabel = "";
            this.obdavoGroupBox2.Size = new System.Drawing.Size(484, 326);
            this.obdavoGroupBox2.TabIndex = 15;
            this.obdavoGroupBox2.WholeBackGround = false;
            this.obdavoGroupBox2.Visible = false;
            this.obdavoGroupBox2.Word = "";
            // 
            // xtrEnterDataGrid1
            // 
            this.xtrEnterDataGrid1.AfectRowSaveEvent = false;
            this.xtrEnterDataGrid1.AllowAddRows = true;
            this.xtrEnterDataGrid1.AllowDeleteRows = true;
            this.xtrEnterDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrEnterDataGrid1.AutoLoadData = true;
            this.xtrEnterDataGrid1.AutoSaveData = true;
            this.xtrEnterDataGrid1.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.xtrEnterDataGrid1.ClearOnNew = true;
            this.xtrEnterDataGrid1.CurrencyField = "";
            this.xtrEnterDataGrid1.DefaultCol.CellStyle = this.iGCellStyle_1;
            this.xtrEnterDataGrid1.DefaultCol.ColHdrStyle = this.iGColHdrStyle_1;
            this.xtrEnterDataGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid1.Header.Height = 19;
            this.xtrEnterDataGrid1.IsNeeded = true;
            this.xtrEnterDataGrid1.Location = new System.Drawing.Point(3, 16);
            this.xtrEnterDataGrid1.MainField = "";
            this.xtrEnterDataGrid1.MinRowsCount = 100;
            this.xtrEnterDataGrid1.Name = "xtrEnterDataGrid1";
            this.xtrEnterDataGrid1.RecordGuideField = "";
            this.xtrEnterDataGrid1.RowTextCol.CellStyle = this.iGCellStyle_2;
            this.xtrEnterDataGrid1.SaveinTable = "";
            this.xtrEnterDataGrid1.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.xtrEnterDataGrid1.ShowRowsetDefaultMenuItems = false;
            this.xtrEnterDataGrid1.ShowNumbers = false;
            this.xtrEnterDataGrid1.Size = new System.Drawing.Size(478, 307);
            this.xtrEnterDataGrid1.TabIndex = 1;
            this.xtrEnterDataGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid1.UseProgramStyle = true;
            this.xtrEnterDataGrid1.WindowKey = "";
            this.xtrEnterDataGrid1.Word = "";
            // 
            // separator2
            // 
            this.separator2.Id = Str(1553644);
            this.separator2.Location = new System.Drawing.Point(2, 69);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator2.Size = new System.Drawing.Size(152, 5);
            this.separator2.TabIndex = 6;
            // 
            // XtrButton_Accept
            // 
            this.XtrButton_Accept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.XtrButton_Accept.Id = Str(1553720);
            this.XtrButton_Accept.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.XtrButton_Accept.Location = new System.Drawing.Point(541, 336);
            this.XtrButton_Accept.MyCommand = FormCommand.None;
            this.XtrButton_Accept.Name = "XtrButton_Accept";
            this.XtrButton_Accept.Size = new System.Drawing.Size(107, 30);
            this.XtrButton_Accept.TabIndex = 12;
            this.XtrButton_Accept.Text = "Accept";
            this.XtrButton_Accept.Word = "Accept";
            this.XtrButton_Accept.MyButtonClick += new System.EventHandler(this.xGrid1_CellValueChanged);
            // 
            // XtrButton_Cancel
            // 
            this.XtrButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.XtrButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.XtrButton_Cancel.Id = Str(1553796);
            this.XtrButton_Cancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.XtrButton_Cancel.Location = new System.Drawing.Point(425, 336);
            this.XtrButton_Cancel.MyCommand = FormCommand.CloseForm;
            this.XtrButton_Cancel.Name = "XtrButton_Cancel";
            this.XtrButton_Cancel.Size = new System.Drawing.Size(107, 30);
            this.XtrButton_Cancel.TabIndex = 13;
            this.XtrButton_Cancel.Text = "Cancel";
            this.XtrButton_Cancel.Word = "Cancel";
            // 
            // FrmShortCuts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 374);
            this.Controls.Add(this.XtrButton_Accept);
            this.Controls.Add(this.XtrButton_Cancel);
            this.Controls.Add(this.easyNavigationBar1);
            this.Controls.Add(this.obdavoGroupBox1);
            this.Controls.Add(this.obdavoGroupBox2);
            this.Name = "FrmShortCuts";
            this.Text = "FrmShortCuts";
            this.Word = "FrmShortCuts";
            this.FormLoaded += new System.EventHandler(this.FrmShortCuts_Loaded);
            this.FormWillBeLoad += new System.EventHandler(this.Translate);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrid1)).EndInit();
            this.easyNavigationBar1.ResumeLayout(false);
            this.easyNavigationBar1.PerformLayout();
            this.obdavoGroupBox1.ResumeLayout(false);
            this.obdavoGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtrEnterDataGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Designer

        /// <summary>
        /// xGrid1 is the ribbon command tree, and xtrEnterDataGrid1 holds free shortcut rows loaded
        /// from the database.
        /// </summary>
        private Dalratra.Controls.XtraControls.XtrGrid.xGrid xGrid1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle_1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle_1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle_2;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar easyNavigationBar1;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton1;
        private Elegant.Ui.Separator separator1;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton_Accept;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton_Cancel;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton2;
        private Elegant.Ui.Separator separator2;
        private Controls.Ribbon.ObdavoGroupBox obdavoGroupBox1;
        private Controls.Ribbon.ObdavoGroupBox obdavoGroupBox2;
        private Controls.EnterDataXtra.XtrEnterDataGrid xtrEnterDataGrid1;
    }
}
