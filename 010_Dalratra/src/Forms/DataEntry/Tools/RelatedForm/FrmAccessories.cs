/*
 * Edits the list of AENAME entries stored in GRP_ACCIDENT for one group key (GIND). ShowMe(string)
 * stores that key in mGrpID and then shows the form. On FormLoaded the grid gets a hidden SIND
 * column and an AENAME column, and is filled with the rows for that key. OK rewrites that key's
 * rows from the grid, and Cancel closes without writing.
 */
#region Imports

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Forms;
using Dalratra.Forms;

#endregion

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public class FrmAccessories : XtrForm
    {
        #region Controls

        private System.ComponentModel.IContainer components = null;
        private iGCellStyle iGrid1DefaultCellStyle;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        private iGCellStyle iGrid1RowTextColCellStyle;
        private Dalratra.Controls.EnterData.EnterDataGrid txtProduct;
        private ObdavoLabel lblTiltle;
        private ObdavoButton btnOk;
        private ObdavoButton btnCancel;
        private iGCellStyle txtProductDefaultCellStyle;
        private iGColHdrStyle txtProductDefaultColHdrStyle;
        private iGCellStyle txtProductRowTextColCellStyle;

        #endregion

        /// <summary>
        /// Group key used to filter and rewrite rows; it is empty until ShowMe(string) sets it.
        /// </summary>
        private string mGrpID = "";

        #region Construction and Destruction

        public FrmAccessories()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccessories));
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern3 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern4 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.btnCancel = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.btnOk = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.lblTiltle = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.txtProduct = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.txtProductDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.txtProductDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.txtProductRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduct)).BeginInit();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnCancel.Id = "6f1e2a4c-3b7d-4e90-8c15-a2d94b6e0f31";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(40, 228);
            this.btnCancel.MyCommand = "";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 29);
            this.btnCancel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnCancel.SmallImages.Images"))))});
            this.btnCancel.StartLocation = new System.Drawing.Point(0, 0);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Word = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOk
            //
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnOk.Id = "a83c5d17-9e24-4b6f-b0d2-71c4e8f5a9b2";
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(163, 228);
            this.btnOk.MyCommand = "";
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 29);
            this.btnOk.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnOk.SmallImages.Images"))))});
            this.btnOk.StartLocation = new System.Drawing.Point(0, 0);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Word = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // lblTiltle
            //
            this.lblTiltle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTiltle.Id = "c4b09e62-1f3a-47d8-95e6-3d2a7b8c1e40";
            this.lblTiltle.Location = new System.Drawing.Point(4, 4);
            this.lblTiltle.Name = "lblTiltle";
            this.lblTiltle.Size = new System.Drawing.Size(276, 19);
            this.lblTiltle.TabIndex = 5;
            this.lblTiltle.Text = "lblTiltle";
            this.lblTiltle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTiltle.Word = "Accessories";
            //
            // txtProduct
            //
            this.txtProduct.AllowAddRows = true;
            this.txtProduct.AllowDeleteRow = false;
            this.txtProduct.AllowPasteData = true;
            this.txtProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProduct.AutoFillColumnSize = false;
            this.txtProduct.AutoLoadFormData = true;
            this.txtProduct.AutoRecalc = true;
            this.txtProduct.AutoSaveWithForm = true;
            this.txtProduct.CurrentID = "";
            this.txtProduct.DefaultCol.CellStyle = this.txtProductDefaultCellStyle;
            this.txtProduct.DefaultCol.ColHdrStyle = this.txtProductDefaultColHdrStyle;
            this.txtProduct.EntersColumns = new string[0];
            this.txtProduct.FieldsToFill = "";
            this.txtProduct.FieldToReturn = "";
            this.txtProduct.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.txtProduct.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtProduct.Header.Height = 20;
            this.txtProduct.IDField = "ID";
            this.txtProduct.IsNeeded = false;
            this.txtProduct.KeyField = "";
            this.txtProduct.LoadFromSource = "";
            this.txtProduct.Location = new System.Drawing.Point(5, 27);
            this.txtProduct.MainField = "";
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.ReadOnly = false;
            this.txtProduct.RecalcCol1 = false;
            this.txtProduct.ReCalcMyForm = false;
            this.txtProduct.RowHieght = 16;
            this.txtProduct.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
                iGRowPattern1,
                iGRowPattern2,
                iGRowPattern3,
                iGRowPattern4}, new TenTec.Windows.iGridLib.iGCellPattern[] {
                iGCellPattern1,
                iGCellPattern2,
                iGCellPattern3,
                iGCellPattern4});
            this.txtProduct.RowsCount = 0;
            this.txtProduct.RowTextCol.CellStyle = this.txtProductRowTextColCellStyle;
            this.txtProduct.SaveInTable = "";
            this.txtProduct.ShowControlsInAllCells = false;
            this.txtProduct.Size = new System.Drawing.Size(274, 197);
            this.txtProduct.TabIndex = 6;
            this.txtProduct.TreeCol = null;
            this.txtProduct.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.txtProduct.UseProgramStyle = true;
            this.txtProduct.UseUltraColors = true;
            this.txtProduct.Word = "";
            this.txtProduct.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.txtProduct_AfterCommitEdit);
            //
            // FrmAccessories
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.lblTiltle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmAccessories";
            this.Text = "FrmAccessories";
            this.Word = "Accessory";
            this.FormLoaded += new System.EventHandler(this.FrmAccessories_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Public methods

        public void ShowMe(string GrpID)
        {
            // Set before ShowMe() so the FormLoaded handler queries with this key.
            mGrpID = GrpID;
            ShowMe();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string SqlText(string Value)
        {
            return Value == null ? "" : Value.Replace("'", "''");
        }

        private void FrmAccessories_FormLoaded(object Sender, EventArgs E)
        {
            // SIND is kept hidden and read-only so existing rows are saved back with the SIND they
            // were loaded with.
            var Col = txtProduct.AddNumber("SIND", "S", "40", "", "");
            Col.Visible = false;                                     
            Col.CellStyle.ReadOnly = iGBool.True;

            txtProduct.AddText("AENAME", Translator.Term("AENAME"), 200, false);

            txtProduct.Load(Functions.GetTable("SELECT  SIND , AENAME , SPNO  FROM GRP_ACCIDENT WHERE GIND ='" + SqlText(mGrpID) + "'", DataAccessingType.Remote));
            txtProduct.RenumberRows();
        }

        private void btnOk_Click(object Sender, EventArgs E)
        {
            // Delete-then-insert: rows removed from the grid disappear because only the remaining
            // rows are written back.
            Functions.ExcuteThis(@"DELETE FROM  GRP_ACCIDENT WHERE GIND ='" + SqlText(mGrpID) + "'");
            foreach (TenTec.Windows.iGridLib.iGRow Row in txtProduct.Rows)
            {
                // Rows with empty AENAME, such as blank new rows, are not reinserted.
                if (!Functions.NoText(Row.Cells["AENAME"].Text))
                {
                    // The maximum is taken across the whole table after earlier inserts in this
                    // loop, so with a maximum of 7 two new rows get 8 and 9.
                    if (Functions.NoText(Row.Cells["SIND"].Text))
                        Row.Cells["SIND"].Value = Functions.GetNumber("SELECT MAX(SIND) FROM GRP_ACCIDENT", DataAccessingType.Remote) + 1;
                    // The N prefix makes AENAME a Unicode literal.
                    Functions.ExcuteThis("INSERT INTO GRP_ACCIDENT (SIND, GIND , AENAME ) VALUES " +
                        "(" + Functions.CString(Row.Cells["SIND"].Text) + ",'" + SqlText(mGrpID) + "',N'" +
                      SqlText(Functions.CString(Row.Cells["AENAME"].Text)) + "')");
                }
            }
            Close();
        }

        private void btnCancel_Click(object Sender, EventArgs E)
        {
            Close();
        }

        private void txtProduct_AfterCommitEdit(object Sender, iGAfterCommitEditEventArgs E)
        {
            // After an edit commits, the current cell moves back to the AENAME column of the
            // current row.
            txtProduct.CurCell = txtProduct.Cells[txtProduct.CurRow.Index, "AENAME"];
        }

        #endregion

    }
}
