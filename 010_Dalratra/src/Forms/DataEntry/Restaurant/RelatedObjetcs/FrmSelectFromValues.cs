/*
 * Two modal OK/Cancel dialogs. FrmSelectFromValues lists string pairs in a read-only,
 * single-row-select grid: each pair's first string becomes the row key and its second the visible
 * text, and an image column marks the current row. ShowMe must store the list and caption before
 * the dialog opens, because the FormWillBeLoad handler builds the rows from that list. After the
 * dialog closes, ShowMe returns the key of the accepted row. FrmRestaurantTablesView hosts a
 * RestaurantTablesView, loads its design on the first ShowMe only, and returns the view's Value
 * after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public class FrmSelectFromValues : Controls.Forms.FormOKCancel
    {
        private System.ComponentModel.IContainer components;
        private TenTec.Windows.iGridLib.iGCellStyle defaultColCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle defaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle rowTextColCellStyle;
        private Dalratra.Controls.XtraControls.XtrGrid.xGrid theGrid;
        /// <summary>
        /// Key of the accepted row. It stays empty unless Accepted has run with a current row.
        /// </summary>
        private string result;
        private string Txt;
        private TenTec.Windows.iGridLib.iGCol col1, col2;
        private ImageList TheImageList;
        /// <summary>
        /// Value1 of each pair becomes the row key and the return value. Value2 is the text shown
        /// in the first column.
        /// </summary>
        private List<TowStringsValue> TheList;

        public FrmSelectFromValues()
        {
            global::StringTable.StringTable.InitializeStrings();
            components = null;
            InitializeComponent();
            result = "";
            Txt = "";
            col1 = null;
            col2 = null;
            TheImageList = null;
            TheList = null;
            // A 40-pixel row height leaves room for the 36x36 marker images.
            theGrid.DefaultRow.Height = 40;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.defaultColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.defaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.rowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.theGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).BeginInit();
            this.SuspendLayout();
            this.theGrid.AllowUserToSortData = true;
            this.theGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.theGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Fixed3D;
            this.theGrid.DefaultCol.CellStyle = this.defaultColCellStyle;
            this.theGrid.DefaultCol.ColHdrStyle = this.defaultColHdrStyle;
            this.theGrid.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(89040), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.theGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.theGrid.Header.Height = 25;
            this.theGrid.Location = new System.Drawing.Point(3, 3);
            this.theGrid.Name = global::StringTable.StringTable.GetString2(3506);
            this.theGrid.ReadOnly = true;
            this.theGrid.RowMode = true;
            this.theGrid.RowSelectionInCellMode = TenTec.Windows.iGridLib.iGRowSelectionInCellModeTypes.SingleRow;
            this.theGrid.RowTextCol.CellStyle = this.rowTextColCellStyle;
            this.theGrid.Size = new System.Drawing.Size(427, 267);
            this.theGrid.TabIndex = 1;
            this.theGrid.TreeCol = null;
            this.theGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.theGrid.UseProgramStyle = true;
            this.theGrid.WindowKey = "";
            this.theGrid.Word = "";
            this.theGrid.CurRowChanged += new System.EventHandler(this.TheGridCurRowChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 313);
            this.Controls.Add(this.theGrid);
            this.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(3868), 8.5F);
            this.Name = global::StringTable.StringTable.GetString2(89054);
            this.Text = global::StringTable.StringTable.GetString2(89096);
            this.Word = global::StringTable.StringTable.GetString2(89096);
            this.FormWillBeLoad += new System.EventHandler(this.FrmSelectFromValues_FormWillBeLoad);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.FrmSelectFromValues_Accepted);
            this.Load += new System.EventHandler(this.PageHasArrived);
            this.Resize += new System.EventHandler(this.FormResize);
            this.Controls.SetChildIndex(this.theGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).EndInit();
            this.ResumeLayout(false);
        }

        public string ShowMe(List<TowStringsValue> iLst, string iTxt)
        {
            TheList = iLst;
            Txt = iTxt;

            //initialize the TheImageList
            TheImageList = new ImageList();
            // Image index 0 marks ordinary rows and index 1 marks the current row, as
            // TheGridCurRowChanged relies on.
            TheImageList.ImageSize = new Size(36, 36);
            TheImageList.Images.Add(Dalratra.Properties.Resources.Pic079);
            TheImageList.Images.Add(Dalratra.Properties.Resources.Pic078);
            theGrid.ImageList = TheImageList;
            ShowMeAsDialog();
            return result;
        }

        private void FrmSelectFromValues_FormWillBeLoad(object c, EventArgs e)
        {
            col1 = theGrid.Cols.Add("", ProgramLanguage.Term("***"));
            col1.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;

            // The column keyed "Text" holds only the marker image, never text. It has a fixed
            // width of 50.
            col2 = theGrid.Cols.Add("Text", "", 50);
            col2.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;

            theGrid.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendToClientArea;

            // The grid is cleared first so that a repeated load does not add duplicate rows.
            theGrid.Rows.Count = 0;
            TenTec.Windows.iGridLib.iGRow theRow;
            foreach (TowStringsValue s in TheList)
            {
                theRow = theGrid.Rows.Add();
                theRow.Key = s.Value1;
                theRow.Cells[col1.Index].Value = s.Value2;
                theRow.Cells["Text"].ImageIndex = 0;
            }
            ResizeColumns();
        }

        /// <summary>
        /// sets the width of the first column to fit the form.
        /// </summary>
        private void ResizeColumns()
        {
            // The first column fills the form minus 100 pixels, which leaves space for the 50-wide
            // image column and the borders. For example, a form width of 500 gives 400.
            col1.Width = this.Width - 100;
        }

        private void FormResize(object c, EventArgs e)
        {
            ResizeColumns();
        }

        private void TheGridCurRowChanged(object c, EventArgs e)
        {
            foreach (TenTec.Windows.iGridLib.iGRow row in theGrid.Rows)
            {
                // Every marked row is reset first, so only the new current row shows image 1.
                if (row.Cells["Text"].ImageIndex > 0) row.Cells["Text"].ImageIndex = 0;
            }
            if (theGrid.CurRow != null) theGrid.Rows[theGrid.CurRow.Index].Cells["Text"].ImageIndex = 1;
        }

        private void PageHasArrived(object c, EventArgs e)
        {
            // This replaces the designer caption with the text passed to ShowMe.
            this.Text = Txt;
        }

        private void FrmSelectFromValues_Accepted(object c, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps the dialog open when no row is selected, so OK cannot close it
            // without a choice.
            if (theGrid.CurRow == null) e.Cancel = true;
            else result = theGrid.CurRow.Key;
        }

    }

    public class FrmRestaurantTablesView : Controls.Forms.FormOKCancel
    {
        /// <summary>
        /// True until the first ShowMe call. It ensures LoadDesign runs only once for each form
        /// instance.
        /// </summary>
        private bool IsFirstTime;
        private System.ComponentModel.IContainer components;
        private RestaurantTablesView XRestaurantTablesView;

        public FrmRestaurantTablesView()
        {
            global::StringTable.StringTable.InitializeStrings();
            IsFirstTime = true;
            components = null;
            InitializeComponent();
        }

        private void FormResize(object c, EventArgs e)
        {
            // The view keeps 90 pixels free below it. For example, a form height of 700 gives the
            // view 610.
            XRestaurantTablesView.Height = this.Height - 90;
        }

        public RestaurantTablesViewValue ShowMe(string Gd)
        {
            return ShowMe(Gd, 0);
        }

        /// <summary>
        /// Gd and MainID take effect only on the first call. Later calls reshow the design that was
        /// already loaded.
        /// </summary>
        public RestaurantTablesViewValue ShowMe(string Gd, int MainID)
        {
            if (IsFirstTime)
            {
                XRestaurantTablesView.LoadDesign(Gd, MainID);
                IsFirstTime = false;
            }
            ShowMeAsDialog();
            return XRestaurantTablesView.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.XRestaurantTablesView = new RestaurantTablesView();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.XRestaurantTablesView.Dock = System.Windows.Forms.DockStyle.Top;
            this.XRestaurantTablesView.Location = new System.Drawing.Point(0, 0);
            this.XRestaurantTablesView.Name = global::StringTable.StringTable.GetString2(89138);
            this.XRestaurantTablesView.Size = new System.Drawing.Size(284, 240);
            this.XRestaurantTablesView.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 284);
            this.ControlBox = false;
            this.Controls.Add(this.XRestaurantTablesView);
            this.Font = new System.Drawing.Font(global::StringTable.StringTable.GetString2(3868), 8.5F);
            this.Name = global::StringTable.StringTable.GetString2(89146);
            this.Text = global::StringTable.StringTable.GetString2(89196);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Word = global::StringTable.StringTable.GetString2(89196);
            this.SizeChanged += new System.EventHandler(this.FormResize);
            this.Controls.SetChildIndex(this.XRestaurantTablesView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
