/*
 * Shows a dialog that lists column entries in a grid with a checkbox column and a caption column,
 * and the user can reorder the rows by dragging them. ShowMe builds the columns, adds one row per
 * key/caption pair with the key stored on the row, and then shows the form. The OK button's
 * handler walks the rows in their current order and keeps the checked ones in ReturnValue, which
 * ShowMe returns. ShowMyList wraps ShowMe and keeps only the keys. If OK is never clicked,
 * ReturnValue stays null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Controls.XtraControls.XtrGrid
{
    public class FrmOrderColumns : XtrForm
    {
        /// <summary>
        /// This stays null until BntOk_Click runs, so ShowMe returns null when the dialog is
        /// cancelled.
        /// </summary>
        private List<TowStringsValue> ReturnValue;
        private iGDragDropManager iGDDManager; 
        private IContainer components = null;
        private xGrid Grid;
        private iGCellStyle GridDefaultCellStyle;
        private iGColHdrStyle GridDefaultColHdrStyle;
        private iGCellStyle GridRowTextColCellStyle;
        private XtrButton XtrButton2;
        private XtrButton XtrButton1;

        #region Constructor

        public FrmOrderColumns()
        {
            InitializeComponent();
            iGDDManager = new iGDragDropManager();
            XtrButton1.Image = ProgramResource.BtCancel;
            XtrButton2.Image = ProgramResource.BtAccept;

            // Drag-drop is limited to moving rows inside this one grid, and that row order becomes
            // the order of the result.
            iGDDManager.AllowMoveWithinOneGrid = true;
            iGDDManager.Manage(Grid, true, true);

        }
        #endregion

        #region Public Functions

        public List<string> ShowMyList(List<TowStringsValue> value)
        {
            // A null result from ShowMe becomes an empty list, so callers never get null. For
            // example, with input [("A","Alpha"),("B","Beta")], if the user drags B above A and
            // checks both, the result is ["B","A"].
            List<string> R = new List<string>();
            List<TowStringsValue> P = ShowMe(value);
            if (P != null)
            {
                foreach (TowStringsValue i in P)
                    R.Add(i.Value1);
            }
            return R;
        }
        /// <summary>
        /// Solamente encargada de pintar la informacion pasada y recibir la informacion entregada
        /// </summary>
        public List<TowStringsValue> ShowMe(List<TowStringsValue> value)
        {
            // Column 0 is the checkbox and column 1 is the caption, and BntOk_Click reads them by
            // these indexes. Freezing one column keeps the checkbox in view while the grid scrolls
            // sideways.
            XtrGridTools.AddBooleanCol(Grid, ProgramResource.Controls + "Visible",ProgramResource.ControlsBrief).Width = 30;
            Grid.Cols.Add(ProgramResource.Controls +"Name",Translator.Term(ProgramResource.Control),220).CellStyle.ReadOnly = iGBool.NotSet;
            Grid.FrozenArea.ColCount = 1;

            iGRow Rval;
            foreach(TowStringsValue j in value)
            {
                Rval = Grid.Rows.Add();
                // The key travels with the row during drags, so each entry keeps its identity
                // after reordering. The checkbox cell is not set here.
                Rval.Key = j.Value1;
                Rval.Cells[1].Value = j.Value2;
            }

            // ReturnValue is read once this call returns, and only BntOk_Click ever fills it.
            ShowMeAsDialog();
            return ReturnValue;
        } 
        #endregion

        #region Private Events

        #region Load


        private void FrmOrderColumns_Load(object sender,EventArgs e)
        {
             // InitializeComponent turns the row filter on, and this turns it off again once the
             // form has loaded.
             Grid.RowFilterVisible = false;
        }

        private void FrmOrderColumns_WillBeLoad(object sender,EventArgs e)
        {
        }

        private void FrmOrderColumns_Shown(object sender,EventArgs e)
        {
        }
        #endregion

        private void BntOk_Click(object sender,EventArgs e)
        {
            ReturnValue = new List<TowStringsValue>();

            for (int i = 0;i < Grid.Rows.Count;i++)
            {
                // A row is kept when its checkbox value converts to a number above zero. The
                // caption is read back from column 1, and rows are visited in their current
                // on-screen order.
                if (Functions.CNumber(Grid.Cells[i,0].Value) > 0)
                    ReturnValue.Add(new TowStringsValue(Grid.Rows[i].Key.ToString(),Functions.CString(Grid.Cells[i,1].Value)));
            }
            // The form closes without an explicit DialogResult, and the caller knows OK was
            // pressed only because ReturnValue is non-null.
            this.Close();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// XtrButton2 is the OK button wired to BntOk_Click. XtrButton1 carries
        /// DialogResult.Cancel, so it closes the form without filling ReturnValue.
        /// </summary>
        private void InitializeComponent()
        {
            this.Grid = new xGrid();
            this.GridDefaultCellStyle = new iGCellStyle(true);
            this.GridDefaultColHdrStyle = new iGColHdrStyle(true);
            this.GridRowTextColCellStyle = new iGCellStyle(true);
            this.XtrButton2 = new XtrButton();
            this.XtrButton1 = new XtrButton();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            ((ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.BackColor = SystemColors.Window;
            this.Grid.BorderStyle = iGBorderStyle.Flat;
            this.Grid.DefaultCol.CellStyle = this.GridDefaultCellStyle;
            this.Grid.DefaultCol.ColHdrStyle = this.GridDefaultColHdrStyle;
            this.Grid.ForeColor = SystemColors.WindowText;
            this.Grid.Header.Height = 19;
            this.Grid.Location = new Point(8, 9);
            this.Grid.Name = StringTable.StringTable.GetString2(3506);
            this.Grid.ReadOnly = false;
            this.Grid.RowColorsAlternate = false;
            this.Grid.RowFilterVisible = true;
            this.Grid.RowHeader.Visible = true;
            this.Grid.RowMode = true;
            this.Grid.RowTextCol.CellStyle = this.GridRowTextColCellStyle;
            this.Grid.SelectionMode = iGSelectionMode.MultiExtended;
            this.Grid.ShowControlsInAllCells = false;
            this.Grid.Size = new Size(295, 255);
            this.Grid.TabIndex = 1;
            this.Grid.TreeCol = null;
            this.Grid.TreeLines.Color = SystemColors.WindowText;
            this.Grid.UseProgramStyle = true;
            this.Grid.WindowKey = "";
            this.Grid.Word = "";
            // 
            // XtrButton2
            // 
            this.XtrButton2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.XtrButton2.ImageKey = StringTable.StringTable.GetString2(240106);
            this.XtrButton2.ImageAlign = ContentAlignment.MiddleLeft;
            this.XtrButton2.Location = new Point(198, 271);
            this.XtrButton2.MyCommand = FormCommand.None;
            this.XtrButton2.Name = StringTable.StringTable.GetString2(18926);
            this.XtrButton2.Size = new Size(107, 30);
            this.XtrButton2.TabIndex = 8;
            this.XtrButton2.Text = StringTable.StringTable.GetString2(2804);
            this.XtrButton2.Word = StringTable.StringTable.GetString2(2804);
            this.XtrButton2.Click += new EventHandler(this.BntOk_Click);
            // 
            // XtrButton1
            // 
            this.XtrButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.XtrButton1.DialogResult = DialogResult.Cancel;
            this.XtrButton1.ImageKey = StringTable.StringTable.GetString2(240182);
            this.XtrButton1.ImageAlign = ContentAlignment.MiddleLeft;
            this.XtrButton1.Location = new Point(82, 271);
            this.XtrButton1.MyCommand = FormCommand.CloseForm;
            this.XtrButton1.Name = StringTable.StringTable.GetString2(19022);
            this.XtrButton1.Size = new Size(107, 30);
            this.XtrButton1.TabIndex = 9;
            this.XtrButton1.Text = StringTable.StringTable.GetString2(1214);
            this.XtrButton1.Word = StringTable.StringTable.GetString2(1214);
            // 
            // FrmOrderColumns
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(312, 308);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.XtrButton2);
            this.Controls.Add(this.XtrButton1);
            this.Name = StringTable.StringTable.GetString2(240258);
            this.Text = StringTable.StringTable.GetString2(240258);
            this.Word = StringTable.StringTable.GetString2(240300);
            this.FormLoaded += new EventHandler(this.FrmOrderColumns_Load);
            this.Shown += new EventHandler(this.FrmOrderColumns_Shown);
            this.FormWillBeLoad += new EventHandler(this.FrmOrderColumns_WillBeLoad);
            ((ISupportInitialize)(this.Errp)).EndInit();
            ((ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
