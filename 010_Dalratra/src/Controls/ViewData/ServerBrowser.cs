/*
 * Shows the server's root entries and their folders, and optionally files, as a tree that is
 * filled on demand. Reload asks for the root list, fills one level under each root and then
 * collapses everything. When a collapsed row is opened, its children get their own children
 * loaded, so a child shows a tree button only if it has content. fill_child_dirs is the only place
 * that queries a listing by row key and adds rows. The shared row_state_changing flag stops the
 * state changes made during loading from re-entering the handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Controls.ViewData
{
    public class ServerBrowser : TreeGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool SmallLabel { get; set; }
        public bool ThemesEnabled { get; set; }
        public iGRow CurentRow { get { return CurRow; } }

        /// <summary>
        /// Read only while rows are filled, so changing it affects nothing until the next Reload or
        /// expansion.
        /// </summary>
        private bool show_files = false;
        public bool ShowFiles
        {
            get { return show_files; }
            set { show_files = value; }
        }
        /// <summary>
        /// Set while the before-expand handler loads rows; both handlers return at once while it is
        /// set.
        /// </summary>
        private bool row_state_changing;
        /// <summary>
        /// Lower-cased file suffix; "*" or any value of two characters or fewer turns filtering
        /// off.
        /// </summary>
        private string ext;
        public ServerBrowser()
        {
            InitializeComponent();
            Dalratra.Classes.Voids.PrepareForLanguage(this);
            show_files = false;
            row_state_changing = false;
            ext = "*";
            this.AutoLoadCols = false;
            this.AutoLoadData = false;
            this.AutoFillColumnSize = true;
            this.BeforeRowStateChanged += new iGBeforeRowStateChangedEventHandler(this.grid_BeforeRowStateChanged);
            this.AfterRowStateChanged += new iGAfterRowStateChangedEventHandler(this.grid_AfterRowStateChanged);
            LocalPrepare();
        }
        // After Expanded or collapsed
        private void grid_AfterRowStateChanged(object c, iGAfterRowStateChangedEventArgs e)
        {
            if (row_state_changing)
            {
                return;
            }
            // Walks the block of deeper rows after the changed row, stopping at the first row that
            // is no deeper, and closes every expanded descendant so a reopened row shows only its
            // direct children.
            for (int i = e.RowIndex + 1; i < this.Rows.Count; i++)
            {
                if (!(this.Rows[i].Level > this.Rows[e.RowIndex].Level))
                {
                    return;
                }
                if (this.Rows[i].Expanded)
                {
                    this.Rows[i].Expanded = false;
                }
            }
        }
        // Before Expanded
        private void grid_BeforeRowStateChanged(object c, iGBeforeRowStateChangedEventArgs e)
        {
            // Only a collapsed row that is being opened needs work.
            if (row_state_changing || this.Rows[e.RowIndex].Expanded)
            {
                return;
            }
            row_state_changing = true;
            // A last row has nothing below it, so clear_tree finds no rows and loads nothing.
            if (this.Rows.Count == e.RowIndex + 1)
            {
                clear_tree(this.Rows[e.RowIndex]);
            }
            else if (this.Rows[e.RowIndex + 1].Level > this.Rows[e.RowIndex].Level && this.Rows.Count > e.RowIndex + 2)
            {
                // Children are loaded only when the first child has nothing under it: row 2 at
                // level 0, row 3 at level 1 and row 4 at level 1 triggers a fill, but row 4 at
                // level 2 does not.
                if (!(this.Rows[e.RowIndex + 2].Level > this.Rows[e.RowIndex + 1].Level))
                {
                    clear_tree(this.Rows[e.RowIndex]);
                }
            }
            else if (this.Rows[e.RowIndex + 1].Level > this.Rows[e.RowIndex].Level)
            {
                clear_tree(this.Rows[e.RowIndex]);
            }
            row_state_changing = false;
        }
        private void clear_tree(TenTec.Windows.iGridLib.iGRow row)
        {
            // Adding the count from fill_child_dirs to the index skips the rows just added, so the
            // next pass lands on the next child; a row no deeper than row ends the loop.
            for (int i = row.Index + 1; i < this.Rows.Count; i++)
            {
                if (!(this.Rows[i].Level > row.Level))
                {
                    return;
                }
                i = i + fill_child_dirs(this.Rows[i]);
            }
        }
        private int fill_child_dirs(iGRow row)
        {
            // Bool records whether suffix filtering is on, and Number counts the rows actually
            // added.
            BoolAndInt ai = new BoolAndInt(ext.Length > 2);
            string path = "";
            DataTable table;
            if (show_files)
                table = Classes.Functions.GetTable("LIST_DIRS" + row.Key + "FILES", "");
            else
                table = Classes.Functions.GetTable("LIST_DIRS" + row.Key + "DIRECTORIES", "");

            if (table.Rows.Count > 0)
            {
                string path_name = row.Key;
                // Child keys are the parent key, a slash and the name: key "/data" and name "logs"
                // give "/data/logs".
                if (!path_name.EndsWith("/"))
                    path_name = path_name + "/";
                table.DefaultView.Sort = "";
                table = table.DefaultView.ToTable();
                if (show_files)
                {
                    foreach (DataRow i in table.Rows)
                    {
                        // Rows with a type above zero must end with the suffix: ext ".txt" keeps
                        // "Notes.TXT", because its lower-cased last four characters are ".txt".
                        // Names shorter than the suffix are dropped.
                        if (ext.Length > 2 && Convert.ToInt32(i["type"]) > 0)
                        {
                            path = i["name"].ToString().ToLower();
                            if (!(path.Length < ext.Length))
                            {
                                path = path.Substring(path.Length - ext.Length, ext.Length);
                                if (path == ext)
                                {
                                    AddNode(path_name + i["name"].ToString(), row.Key, i["name"].ToString(), Convert.ToInt32(i["type"]) + 1);
                                    ai.Number++;
                                }
                            }
                        }
                        else
                        {
                            AddNode(path_name + i["name"].ToString(), row.Key, i["name"].ToString(), Convert.ToInt32(i["type"]) + 1);
                            ai.Number++;
                        }
                    }
                }
                else
                {
                    foreach (DataRow i in table.Rows)
                    {
                        ai.Number++;
                        AddNode(path_name + i["name"].ToString(), row.Key, i["name"].ToString(), 1);
                    }
                }
            }

            // With filtering on, the row is opened only if something passed the filter, and the
            // added count is returned for clear_tree.
            if (ai.Bool)
            {
                if (ai.Number > 0)
                {
                    row.Expanded = true;
                    row.TreeButton = iGTreeButtonState.Visible;
                }

                return ai.Number;
            }

            if (table.Rows.Count > 0)
            {
                row.Expanded = true;
                row.TreeButton = iGTreeButtonState.Visible;
            }

            // Without filtering every listed entry was added, so the table count equals the rows
            // added.
            return table.Rows.Count;
        }

        public void LocalPrepare()
        {
            Cols.Add("Double click to select file", Translator.Term("Please select a file to upload by double clicking"), 225);
            ConfigureGrid();
            // The initial "*" fills the tree without filtering.
            Reload(ext);
            SetColsWidth();
        }

        public void Reload(string Extn)
        {
            ext = Extn.ToLower();
            // Clearing first discards every loaded level and all expanded state.
            Rows.Clear();
            first_load();
        }

        private void first_load()
        {
            DataTable table = Classes.Functions.GetTable("LIST_ROOTS", "");
            DataRow item;
            int i;
            foreach (DataRow item_loopVariable in table.Rows)
            {
                item = item_loopVariable;

                // Roots whose fourth column, converted by Functions.CNumber, is 8 or more are
                // skipped unless files are shown.
                if (Functions.CNumber(item[3]) < 8 || show_files)
                    fill_child_dirs(AddNode(item["name"].ToString(), "", item["name"].ToString(), 0));
            }

            // fill_child_dirs leaves each filled root expanded, so every row is closed again here
            // to show only the roots.
            for (i = 0; i < Rows.Count; i++)
                if (Rows[i].Expanded) Rows[i].Expanded = false;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerBrowser));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.Img.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("Img.ImageStream"));
            this.Img.Images.SetKeyName(0, "folder-icon.png");
            this.Img.Images.SetKeyName(1, "UBM-Middle-East-Away-from-Home-Notepad-icon_16x16.ico");
            this.Img.Images.SetKeyName(2, "14721844591803.png");
            this.GridLines.Mode = iGGridLinesMode.None;
            this.Header.Height = 20;
            this.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
