/*
 * Shows a dialog that lists databases in a grid, one row per database keyed by its `_DB` name. The
 * list starts from the recent-files table, and a button can replace it with all databases. Accept,
 * Enter and double-click open the selected row through `CheckAndOpen`, while the direct-login
 * button opens it through `TryDirectLogin`, and both close the dialog with OK on success. Grid
 * menu items remove a row from the recent list or drop the database after confirmations and a
 * quick backup. Columns are added in the `FormLoaded` handler before any row, because `_AddToRow`
 * fills cells by column key.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using static Dalratra.Classes.Database.ExternalValues;
using Dalratra.Controls.DalratraControls.XtrGrid;
using System.Data;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Forms.Tools
{
    public class FrmShowDatabases : XtrForm
    {

        #region Designer

        private IContainer components = null;
        private XtrButton BtAccept;
        private XtrButton BtCancel;
        private xGrid ToolGrid;
        private TenTec.Windows.iGridLib.iGCellStyle ToolGridDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle ToolGridDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle ToolGridRowTextColCellStyle;
        private XtrButton BtAllDatabases;
        private XtrButton BtManage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BtAccept = new XtrButton();
            this.BtCancel = new XtrButton();
            this.ToolGrid = new xGrid();
            this.ToolGridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ToolGridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.ToolGridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.BtAllDatabases = new XtrButton();
            this.BtManage = new XtrButton();
            ((ISupportInitialize)this.Errp).BeginInit();
            ((ISupportInitialize)this.ToolGrid).BeginInit();
            this.SuspendLayout();
            // 
            // BtAccept
            // 
            this.BtAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtAccept.HelpText = "Open the selected database";
            this.BtAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtAccept.Location = new System.Drawing.Point(460, 286);
            this.BtAccept.MyCommand = FormCommand.None;
            this.BtAccept.Name = "BtAccept";
            this.BtAccept.Size = new System.Drawing.Size(107, 35);
            this.BtAccept.TabIndex = 1;
            this.BtAccept.Text = "accept";
            this.BtAccept.Word = "accept";
            this.BtAccept.Click += new System.EventHandler(_OnAccept);
            // 
            // BtCancel
            // 
            this.BtCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtCancel.DialogResult = DialogResult.Cancel;
            this.BtCancel.HelpText = "Close this window";
            this.BtCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtCancel.Location = new System.Drawing.Point(343, 286);
            this.BtCancel.MyCommand = FormCommand.CloseForm;
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new System.Drawing.Size(107, 35);
            this.BtCancel.TabIndex = 2;
            this.BtCancel.Text = "cancel";
            this.BtCancel.Word = "cancel";
            // 
            // ToolGrid
            // 
            this.ToolGrid.AllowUserToSortData = true;
            this.ToolGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ToolGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.ToolGrid.DefaultCol.CellStyle = this.ToolGridDefaultCellStyle;
            this.ToolGrid.DefaultCol.ColHdrStyle = this.ToolGridDefaultColHdrStyle;
            this.ToolGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ToolGrid.Header.Height = 19;
            this.ToolGrid.Location = new System.Drawing.Point(12, 12);
            this.ToolGrid.Name = "ToolGrid";
            this.ToolGrid.ReadOnly = true;
            this.ToolGrid.RowTextCol.CellStyle = this.ToolGridRowTextColCellStyle;
            this.ToolGrid.Size = new System.Drawing.Size(554, 265);
            this.ToolGrid.TabIndex = 0;
            this.ToolGrid.TreeCol = null;
            this.ToolGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.ToolGrid.UseProgramStyle = true;
            this.ToolGrid.WindowKey = "";
            this.ToolGrid.Word = "";
            this.ToolGrid.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(_OnManageDatabase_Double);
            this.ToolGrid.KeyDown += new KeyEventHandler(_OnKeyDown_EnterKey);
            // 
            // BtAllDatabases
            // 
            this.BtAllDatabases.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtAllDatabases.HelpText = "List all databases";
            this.BtAllDatabases.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtAllDatabases.Location = new System.Drawing.Point(28, 286);
            this.BtAllDatabases.MyCommand = FormCommand.None;
            this.BtAllDatabases.Name = "BtAllDatabases";
            this.BtAllDatabases.Size = new System.Drawing.Size(154, 35);
            this.BtAllDatabases.TabIndex = 3;
            this.BtAllDatabases.Text = "allDatabases";
            this.BtAllDatabases.Word = "allDatabases";
            this.BtAllDatabases.Click += new System.EventHandler(listAllmydatabasesToolStripMenuItem_Click);
            // 
            // BtManage
            // 
            this.BtManage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtManage.HelpText = "Log in directly to the selected database";
            this.BtManage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtManage.Location = new System.Drawing.Point(192, 286);
            this.BtManage.MyCommand = FormCommand.None;
            this.BtManage.Name = "BtManage";
            this.BtManage.Size = new System.Drawing.Size(141, 35);
            this.BtManage.TabIndex = 3;
            this.BtManage.Text = "directLogin";
            this.BtManage.Enabled = false;
            this.BtManage.Word = "directLogin";
            this.BtManage.Click += new System.EventHandler(_OnConnectToExDatabase);
            // 
            // FrmShowDatabases
            // 
            this.AcceptButton = this.BtAccept;
            this.AllowSaveStyle = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtCancel;
            this.ClientSize = new System.Drawing.Size(578, 330);
            this.Controls.Add(this.ToolGrid);
            this.Controls.Add(this.BtAccept);
            this.Controls.Add(this.BtCancel);
            this.Controls.Add(this.BtManage);
            this.Controls.Add(this.BtAllDatabases);
            this.Font = new System.Drawing.Font("Tahoma", 8.5f);
            this.Name = "FrmShowDatabases";
            this.ShowCostomizeButton = false;
            this.Text = "databases";
            this.Word = "databases";
            this.FormLoaded += new System.EventHandler(_OnLoad);
            ((ISupportInitialize)this.Errp).EndInit();
            ((ISupportInitialize)this.ToolGrid).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Form Members

        public FrmShowDatabases()
        {
            InitializeComponent();
            this.BtCancel.Image = ProgramResource.BtCancel;
            this.BtAccept.Image = ProgramResource.BtAccept;
            this.BtAllDatabases.Image = ProgramResource.AllDatabases;
            // Both grid menu items act on the row picked by `SelectedRow`, so with several rows
            // selected only one is affected.
            this.ToolGrid.AddMenuItem("RemoveFromRecent", Translator.Term("removeFromRecent")).Click += new System.EventHandler(_RemoveFromRecentMenu);
            this.ToolGrid.AddMenuItem("Remove", Translator.Term("removeDatabase"), ProgramResource.NmBtRmv).Click += new System.EventHandler(_OnRemove);
        }

        private void _OnShowMenu(object c, System.EventArgs e)
        {
            CorrectManageButton();
        }

        private void _OnSelectRow(object c, System.EventArgs e)
        {
            CorrectManageButton();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Tries four sources in order: the first selected row, then the current row, then the
        /// current cell's row, then the first selected cell's row. It returns -1 when none is set,
        /// and every caller treats -1 as nothing chosen.
        /// </summary>
        private int SelectedRow
        {
            get
            {
                int functionReturnValue = -1;
                if (this.ToolGrid.SelectedRows.Count > 0) functionReturnValue = this.ToolGrid.SelectedRows[0].Index; else if (this.ToolGrid.CurRow != null) functionReturnValue = this.ToolGrid.CurRow.Index; else if (this.ToolGrid.CurCell != null) functionReturnValue = this.ToolGrid.CurCell.RowIndex; else if (this.ToolGrid.SelectedCells.Count > 0) functionReturnValue = this.ToolGrid.SelectedCells[0].RowIndex;
                return functionReturnValue;
            }
        }

        /// <summary>
        /// Sets the direct-login button from the selected row's key. After the first error is
        /// reported, `InEdit` stays true and later selection changes skip this check.
        /// </summary>
        private void CorrectManageButton()
        {
            if (InEdit) return;
            var itemIndex = this.SelectedRow;
            if (itemIndex < 0) return;
            this.BtManage.Enabled = ExternalValues.MyClass.EnableDirectPasswordLogin(this.ToolGrid.Rows[itemIndex].Key);
            // If the button lookup raised an error, a tip is shown on the grid and further checks
            // are switched off.
            if (Err.GetAndClearErrorState)
            {
                this.ShowTip(this.ToolGrid, ProgramLanguage.Term("BTNs-locateErro"));
                InEdit = true;
            }
        }

        private void _AttachGrid()
        {
            // The keys `title` and `ConnectSettings` must match the cell keys used in `_AddToRow`.
            // Both columns are 200 pixels wide.
            this.ToolGrid.Cols.Add("title", Translator.Term("database"), 200);
            this.ToolGrid.Cols.Add("ConnectSettings", Translator.Term("byPassPassword"), 200);
            this.ToolGrid.EnableSort = true;
            // `MultiSimple` allows several selected rows, which is why `SelectedRow` looks at the
            // first one only.
            this.ToolGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiSimple;
        }

        #endregion

        #region Database Tools

        /// <summary>
        /// Removes only the list entry, not the database, then reloads the recent list so the grid
        /// matches it.
        /// </summary>
        private void _RemoveFromRecentMenu(object c, System.EventArgs e)
        {
            var itemIndex = this.SelectedRow;
            if (itemIndex > -1)
            {
                DatabaseOperations.RemoveFromRecent(this.ToolGrid.Rows[itemIndex].Key.ToString());
                _RefrashList();
            }
        }

        /// <summary>
        /// Rebuilds the grid from `RecentFiles`. The first row is made current, so `SelectedRow`
        /// returns 0 and Enter opens that row without any click.
        /// </summary>
        private void _RefrashList()
        {
            this.ToolGrid.Rows.Clear();
            foreach (DataRow item in Functions.RecentFiles().Rows)
                _AddToRow(item);
            if (this.ToolGrid.Rows.Count > 0) this.ToolGrid.CurRow = this.ToolGrid.Rows[0];
        }

        private void _AddToRow(DataRow connect)
        {
            var newRow = this.ToolGrid.Rows.Add();
            // The key is the database name (_DB), and every open, remove and drop below uses
            // it.
            newRow.Key = connect["_DB"].ToString();
            newRow.Cells["title"].Value = connect["Text"];
            newRow.Cells["ConnectSettings"].Value = connect["_DB"];
            // The user column (recent list only) is optional. Without it Tag stays null and is
            // passed on through CString.
            if (connect.Table.Columns.IndexOf("_User") > -1)
                newRow.Tag = connect["_User"];
            newRow.Visible = true;
        }

        /// <summary>
        /// Answering no to `onlyRemoveFromList` leads to the drop path. The drop is only offered
        /// when `UserCanNotEnter` returns a non-empty text. A positive number from `GetNumber`
        /// confirms the drop, and any other answer shows the "later" message.
        /// </summary>
        private void _OnRemove(object c, System.EventArgs e)
        {
            var itemIndex = this.SelectedRow;
            if (itemIndex > -1)
            {
                if (Functions.BooleanMessegeYesNo("onlyRemoveFromList") == false)
                {
                    string isUsing = DatabaseOperations.UserCanNotEnter(this.ToolGrid.Rows[itemIndex].Key.ToString(), Functions.CString(this.ToolGrid.Rows[itemIndex].Tag));
                    if (isUsing.Length > 0)
                    {
                        if (Functions.GetNumber("Database " + this.ToolGrid.Rows[itemIndex].Key.ToString() + " (" + this.ToolGrid.Rows[itemIndex].Key.ToString() + " / " + this.ToolGrid.Rows[itemIndex].Key.ToString() + ") is used by: " + isUsing + ". Remove it anyway?", "Database") > 0d)
                        {
                            if (Functions.BooleanMessegeYesNo("recomQuickBackup") == false)
                            {
                                try
                                {
                                    Functions.QuiqeBackUP(this.ToolGrid.Rows[itemIndex].Key.ToString());
                                    // The name is bracket-quoted with each `]` doubled, so `a]b`
                                    // becomes `[a]]b]`. The backup runs first, so an exception
                                    // there skips the drop and the list removal and shows
                                    // `errorInQuickRemove`.
                                    Functions.ExcuteThis("drop database [" + this.ToolGrid.Rows[itemIndex].Key.ToString().Replace("]", "]]") + "]", "Database");
                                    DatabaseOperations.RemoveFromRecent(this.ToolGrid.Rows[itemIndex].Key.ToString());
                                    _RefrashList();
                                }
                                catch (System.Exception)
                                {
                                    Functions.MsgBox("errorInQuickRemove");
                                }
                            }
                        }
                        else
                        {
                            Functions.MsgBox("youPerformThisActionLater");
                        }
                    }
                }
            }
        }

        #endregion

        #region Form Event Handlers

        /// <summary>
        /// Columns must exist before `_RefrashList` adds rows. The selection handlers are attached
        /// after the first fill, so that fill does not run `CorrectManageButton`.
        /// </summary>
        private void _OnLoad(object c, System.EventArgs e)
        {
            _AttachGrid();
            _RefrashList();
            this.ToolGrid.DoubleClick += new System.EventHandler(_OnShowMenu);
            this.ToolGrid.SelectionChanged += new System.EventHandler(_OnSelectRow);
        }

        /// <summary>
        /// Set only after an error is reported, and never cleared by this form.
        /// </summary>
        private bool InEdit;

        #endregion

        #region General Functions

        /// <summary>
        /// The row's `Tag` (user name or null) goes through `CString` to `CheckAndOpen`. The dialog
        /// stays open when that call returns false.
        /// </summary>
        private void _OnManageDatabase()
        {
            var itemIndex = this.SelectedRow;
            if (itemIndex > -1)
            {
                if (DatabaseOperations.CheckAndOpen(this.ToolGrid.Rows[itemIndex].Key, Functions.CString(this.ToolGrid.Rows[itemIndex].Tag)))
                    ExitByAccept();
            }
        }

        // The dialog ends as accepted once a database is open.
        private void ExitByAccept()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _OnAccept(object c, System.EventArgs e)
        {
            _OnManageDatabase();
        }

        private void _OnManageDatabase_Double(object c, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            _OnManageDatabase();
        }

        /// <summary>
        /// Replaces the grid with `AllmyDatabases` rows. Unlike `_RefrashList`, it leaves no
        /// current row set.
        /// </summary>
        private void _PrepareAllList()
        {
            this.ToolGrid.Rows.Clear();
            foreach (DataRow item in Functions.AllmyDatabases().Rows)
                _AddToRow(item);
        }

        private void listAllmydatabasesToolStripMenuItem_Click(object c, System.EventArgs e)
        {
            _PrepareAllList();
        }

        /// <summary>
        /// Enter on the grid opens the selected database, the same as the accept button.
        /// </summary>
        private void _OnKeyDown_EnterKey(object c, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                _OnManageDatabase();
        }

        /// <summary>
        /// `TryDirectLogin` returns a pair in which `Value2` must be non-empty to proceed. `Value1`
        /// is passed to `OpenDatabase` along with the key.
        /// </summary>
        private void _OnConnectToExDatabase(object c, System.EventArgs e)
        {
            var itemIndex = this.SelectedRow;
            if (itemIndex > -1)
            {
                TowStringsValue conn = ExternalValues.MyClass.TryDirectLogin(this.ToolGrid.Rows[itemIndex].Key);
                if (Functions.NoText(conn.Value2) == false)
                {
                    DatabaseOperations.OpenDatabase(this.ToolGrid.Rows[itemIndex].Key, conn.Value1);
                    DatabaseOperations.LoadExtraCommands();
                    DatabaseProperties.GeneralProperties["AdminPassword"] = conn.Value2;
                    // The login name is looked up from `Value2` with single quotes doubled, so
                    // `O'Neil` becomes `O''Neil`. Only rows with `deleted=0` match.
                    DatabaseProperties.GeneralProperties["LoginName"] = Functions.GetString("select Login_name from users_tbl where pass = '" + conn.Value2.Replace("'", "''") + "' and deleted=0", DataAccessingType.Field_2);
                    // `LoadExtraCommands` runs again here, after the admin password and login name
                    // have been stored in `GeneralProperties`.
                    DatabaseOperations.LoadExtraCommands();
                    ExitByAccept();
                }
            }
        }

        #endregion

    }
}
