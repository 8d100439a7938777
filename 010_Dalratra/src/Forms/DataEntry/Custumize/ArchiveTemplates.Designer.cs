using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Custumize
{
    partial class ArchiveTemplates
    {
        private System.ComponentModel.IContainer components = null;
        private Controls.EnterDataXtra.XtrEnterDataGrid EnterTable;
        private TenTec.Windows.iGridLib.iGCellStyle Style20PositiveGrid;
        private TenTec.Windows.iGridLib.iGColHdrStyle Header030Symbol;
        private TenTec.Windows.iGridLib.iGCellStyle Style70NiduGrid;
        private Controls.DalratraControls.XtrRibbon.XtrButton Btn32OK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            #region Objects Creation

            this.EnterTable = new Controls.EnterDataXtra.XtrEnterDataGrid();
            this.Style20PositiveGrid = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.Header030Symbol = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.Style70NiduGrid = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.Btn32OK = new Controls.DalratraControls.XtrRibbon.XtrButton();

            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnterTable)).BeginInit();
            this.SuspendLayout();

            #endregion Objects Creation

            #region Properties Settings

            this.EnterTable.AfectRowSaveEvent = false;
            this.EnterTable.AllowAddRows = false;
            this.EnterTable.AllowDeleteRows = true;
            this.EnterTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.EnterTable.AutoLoadData = true;
            this.EnterTable.AutoSaveData = true;
            this.EnterTable.BackColor = System.Drawing.SystemColors.Window;
            this.EnterTable.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            this.EnterTable.ClearOnNew = true;
            this.EnterTable.CurrencyField = "";
            this.EnterTable.DefaultCol.CellStyle = this.Style20PositiveGrid;
            this.EnterTable.DefaultCol.ColHdrStyle = this.Header030Symbol;
            this.EnterTable.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EnterTable.Header.Height = 20;
            this.EnterTable.IsNeeded = true;
            this.EnterTable.Location = new System.Drawing.Point(6, 6);
            this.EnterTable.MainField = "";
            this.EnterTable.MinRowsCount = 100;
            this.EnterTable.Name = StringTable.StringTable.GetString2(3506);
            this.EnterTable.NeedToSetChange = true;
            ProductFields.Apply(this.EnterTable, false, ProductFields.Image);
            ProductFields.Apply(this.EnterTable, false, ProductFields.ReadOnly);
            this.EnterTable.RecordGuideField = "";
            this.EnterTable.RowTextCol.CellStyle = this.Style70NiduGrid;
            this.EnterTable.SaveinTable = "";
            this.EnterTable.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            ProductFields.Apply(this.EnterTable, false, ProductFields.ShowControlsInAllCells);
            this.EnterTable.ShowNumbers = true;
            this.EnterTable.Size = new System.Drawing.Size(447, 273);
            this.EnterTable.TabIndex = 3;
            this.EnterTable.TreeCol = null;
            this.EnterTable.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.EnterTable.UseProgramStyle = true;
            this.EnterTable.WindowKey = "";
            this.EnterTable.Word = "";
            this.EnterTable.CellValueChanged += new Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.EnterTable_CellValueChanged);
            this.EnterTable.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.EnterTable_CellDoubleClick);

            this.Btn32OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            CommandHolder.Apply(this.Btn32OK, StringTable.StringTable.GetString2(1384368), CommandHolder.Id);
            this.Btn32OK.Location = new System.Drawing.Point(160, 286);
            this.Btn32OK.MyCommand = FormCommand.None;
            this.Btn32OK.Name = StringTable.StringTable.GetString2(205352);
            this.Btn32OK.Size = new System.Drawing.Size(90, 30);
            this.Btn32OK.TabIndex = 4;
            this.Btn32OK.Text = StringTable.StringTable.GetString2(188664);
            this.Btn32OK.Word = StringTable.StringTable.GetString2(188664);
            this.Btn32OK.Click += new System.EventHandler(this.Btn32OK_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 326);
            this.Controls.Add(this.Btn32OK);
            this.Controls.Add(this.EnterTable);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(1384444), CommandHolder.ResourceTextProperty);
            this.Text = StringTable.StringTable.GetString2(1384480);
            this.Word = StringTable.StringTable.GetString2(1384480);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.ArchiveTemplates_Accepted);
            this.Load += new System.EventHandler(this.LoadGrid);
            this.Controls.SetChildIndex(this.EnterTable, 0);
            this.Controls.SetChildIndex(this.Btn32OK, 0);

            #endregion Properties Settings

            #region Adding Elements

            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnterTable)).EndInit();

            #endregion Adding Elements

            #region Other Settings

            this.ResumeLayout(false);

            #endregion Other Settings
        }

        #endregion Designer generated code
    }
}
