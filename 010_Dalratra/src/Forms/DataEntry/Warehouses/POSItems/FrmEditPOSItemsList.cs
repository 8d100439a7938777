/*
 * Lets the user view and reorder the group IDs linked to one POS item, then rewrites those links.
 * The source table is chosen from the bill ID, and the grid is filled from it in the FormLoaded
 * handler, one row per link. Save deletes every link for the POS item and inserts one row per grid
 * row, in the grid's current order. The only column is added in the FormWillBeLoad handler, and it
 * must exist before FormLoaded writes to cell column 0.
 */
using System;
using System.ComponentModel;
using System.Data;

using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrRibbon;

using Dalratra.Classes;
using System.Drawing;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.DataEntry.Warehouses.POSItems
{
    public class FrmEditPOSItemsList : XtrForm
    {
        /// <summary>
        /// MyIDsSource is a table name joined into the select, delete and where text, and
        /// MyPOSItemsID is joined into the where clauses and insert values.
        /// </summary>
        private string MyBillID, MyPOSItemsID, MyIDsSource;

        private iGDragDropManager DDManager;

        public FrmEditPOSItemsList
            (
                string BillID,
                string GrID
            )
        {
            InitializeComponent();

            this.MyBillID = BillID;
            this.MyIDsSource = DatabaseValues.POSItemsSource(BillID);

            this.MyPOSItemsID = GrID;
            this.DDManager = new iGDragDropManager();

            this.CancelBtn.Image = ProgramResource.BtCancel;
            this.SaveBtn.Image = ProgramResource.BtAccept;

            // Allowing moves within one grid is what lets rows be dragged into a new order, which
            // Save then keeps.
            this.DDManager.AllowMoveWithinOneGrid = true;
            this.DDManager.Manage(this.IGrid, true, true);
        }


        private void FrmEditPOSItemsList_FormLoaded(object c, System.EventArgs e)
        {
            DataTable t = Functions.GetTable(
                "Select GrID, GrDescr From " + this.MyIDsSource +
                " Where POSItemID = " + this.MyPOSItemsID + "  Order By 1",
            DataAccessingType.OleDB
            );

            // Sizing the grid to the table's row count lets the loop index grid rows and table
            // rows by the same i; an empty result leaves the grid with no rows.
            this.IGrid.Rows.Count = t.Rows.Count;

            {
                int i = 0;
                int LoopTo = this.IGrid.Rows.Count;

                // { Rows

                for (i = 0; i < LoopTo; i++)
                {
                    // The key holds the bare GrID that Save inserts, so the cell text is for
                    // display only. For example, GrID 12 with GrDescr "Drinks" shows "12 - Drinks"
                    // with key "12".
                    this.IGrid.Rows[i].Key = t.Rows[i]["GrID"].ToString();

                    this.IGrid.Cells[i, 0].Value = t.Rows[i]["GrID"].ToString() + " - " +
                        t.Rows[i]["GrDescr"].ToString();
                }
            }

            // { END Rows
        }


        private void FrmEditPOSItemsList_FormWillBeLoad(object c, System.EventArgs e)
        {
            // The column is 250 wide with a translated header, and it is the column 0 that
            // FormLoaded fills.
            this.IGrid.Cols.Add("Items", Translator.Term("Items"), 250);
        }


        private void FrmEditPOSItemsList_Load(object c, System.EventArgs e)
        {
        }

        private void SaveBtn_Click(object c, System.EventArgs e)
        {

            // Every existing link is removed first, so the grid alone decides what remains. Saving
            // an empty grid leaves the POS item with no links.
            Functions.ExcuteThis(
                "Delete From " + this.MyIDsSource +
                " Where POSItemID = " + this.MyPOSItemsID + "");

            {
                int i = 0;

                //   Rows

                for (i = 0; i < this.IGrid.Rows.Count; i++)
                {
                    // The value text is the POS item ID, a comma and the row key, so ID "7" with
                    // key "12" gives "7,12".
                    Functions.InsertValues(56, "[POSItemID],[GrID]",
                        "" + this.MyPOSItemsID + "," +
                        this.IGrid.Rows[i].Key +
                        "", true);
                }
            }

            //   END Rows

            this.Close();
        }

        #region Designer

        /// <summary>
        /// Disposes the designer's component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// Required method for Designer support ' 
        /// do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IGrid = new xGrid();
            this.gMainCell = new iGCellStyle(true);
            this.gHeaderStyle = new iGColHdrStyle(true);
            this.gRowCellStyle = new iGCellStyle(true);
            this.SaveBtn = new XtrButton();
            this.CancelBtn = new XtrButton();
            ((ISupportInitialize)this.Errp).BeginInit();
            ((ISupportInitialize)this.IGrid).BeginInit();
            this.SuspendLayout();
            //' 
            //' IGrid
            //' 
            this.IGrid.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.IGrid.BackColor = SystemColors.Window;
            this.IGrid.BorderStyle = iGBorderStyle.Flat;
            this.IGrid.DefaultCol.CellStyle = this.gMainCell;
            this.IGrid.DefaultCol.ColHdrStyle = this.gHeaderStyle;
            this.IGrid.ForeColor = SystemColors.WindowText;
            this.IGrid.Header.Height = 19;
            this.IGrid.Location = new Point(8, 9);
            this.IGrid.Name = "IGrid";
            this.IGrid.FocusRect = false;
            this.IGrid.ImmediateColResizing = false;
            this.IGrid.ReadOnly = true;
            this.IGrid.RowHeader.Visible = true;
            this.IGrid.RowMode = true;
            this.IGrid.RowTextCol.CellStyle = this.gRowCellStyle;
            this.IGrid.SelectionMode = iGSelectionMode.MultiExtended;
            this.IGrid.ShowControlsInAllCells = false;
            this.IGrid.Size = new Size(295, 255);
            this.IGrid.TabIndex = 1;
            this.IGrid.TreeCol = null;
            this.IGrid.TreeLines.Color = SystemColors.WindowText;
            this.IGrid.UseProgramStyle = true;
            this.IGrid.WindowKey = "";
            this.IGrid.Word = "";
            //' 
            //' SaveBtn
            //' 
            this.SaveBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.SaveBtn.Id = "00000000-0000-0000-0000-000000000001";
            this.SaveBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.SaveBtn.Location = new Point(198, 271);
            this.SaveBtn.MyCommand = FormCommand.None;
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new Size(107, 30);
            this.SaveBtn.TabIndex = 8;
            this.SaveBtn.Image = ProgramResource.BtAccept;
            this.SaveBtn.Image = ProgramResource.BtAccept;
            this.SaveBtn.Click += new EventHandler(this.SaveBtn_Click);
            //' 
            //' CancelBtn
            //' 
            this.CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CancelBtn.DialogResult = DialogResult.Cancel;
            this.CancelBtn.Id = "00000000-0000-0000-0000-000000000002";
            this.CancelBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.CancelBtn.Location = new Point(82, 271);
            this.CancelBtn.MyCommand = FormCommand.CloseForm;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new Size(107, 30);
            this.CancelBtn.TabIndex = 9;
            this.CancelBtn.Image = ProgramResource.BtCancel;
            this.CancelBtn.Image = ProgramResource.BtCancel;
            //' 
            //' FrmEditPOSItemsList
            //' 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(312, 308);
            this.Controls.Add(this.IGrid);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.CancelBtn);
            this.Name = "FrmEditPOSItemsList";
            this.Text = ProgramResource.POSItems;
            this.Word = "";
            this.FormLoaded += new EventHandler(this.FrmEditPOSItemsList_FormLoaded);
            this.Load += new EventHandler(this.FrmEditPOSItemsList_Load);
            this.FormWillBeLoad += new EventHandler(this.FrmEditPOSItemsList_FormWillBeLoad);
            ((ISupportInitialize)this.Errp).EndInit();
            ((ISupportInitialize)this.IGrid).EndInit();
            this.ResumeLayout(false);
        }
        private xGrid IGrid;
        private iGCellStyle gMainCell;

        private iGColHdrStyle gHeaderStyle;
        private iGCellStyle gRowCellStyle;

        private XtrButton SaveBtn;
        private XtrButton CancelBtn;
        #endregion
    }
}
