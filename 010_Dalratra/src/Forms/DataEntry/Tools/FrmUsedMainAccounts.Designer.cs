namespace Dalratra.Forms.DataEntry.Tools
{
    partial class FrmUsedMainAccounts
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUsedMainAccounts));
            this.m_EGrid = new Dalratra.Controls.ForProgram.EGrid();
            this.m_EGridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.m_EGridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.m_EGridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.LblTitle = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.BtnExit = new Dalratra.Controls.Ribbon.ObdavoButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_EGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_EGrid
            // 
            this.m_EGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_EGrid.AutoFillColumnSize = true;
            this.m_EGrid.DefaultCol.CellStyle = this.m_EGridDefaultCellStyle;
            this.m_EGrid.DefaultCol.ColHdrStyle = this.m_EGridDefaultColHdrStyle;
            this.m_EGrid.FieldsToFill = "";
            this.m_EGrid.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.m_EGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_EGrid.Header.Height = 20;
            this.m_EGrid.Location = new System.Drawing.Point(12, 53);
            this.m_EGrid.Name = "m_EGrid";
            this.m_EGrid.ReadOnly = true;
            this.m_EGrid.RecalcCol1 = false;
            this.m_EGrid.RowHieght = 16;
            this.m_EGrid.RowTextCol.CellStyle = this.m_EGridRowTextColCellStyle;
            this.m_EGrid.Size = new System.Drawing.Size(446, 287);
            this.m_EGrid.StaySorted = true;
            this.m_EGrid.TabIndex = 1;
            this.m_EGrid.TreeCol = null;
            this.m_EGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.m_EGrid.UseProgramStyle = true;
            this.m_EGrid.UseUltraColors = true;
            this.m_EGrid.Word = "";
            // 
            // LblTitle
            // 
            this.LblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTitle.Font = new System.Drawing.Font("Tahoma", 10F);
            this.LblTitle.Id = "00000000-0000-0000-0000-000000000001";
            this.LblTitle.Location = new System.Drawing.Point(12, 9);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(449, 41);
            this.LblTitle.TabIndex = 2;
            this.LblTitle.Text = "Used Main Accounts";
            this.LblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblTitle.Word = "Used Main Accounts";
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExit.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnExit.Id = "00000000-0000-0000-0000-000000000002";
            this.BtnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnExit.Location = new System.Drawing.Point(333, 347);
            this.BtnExit.MyCommand = "";
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(125, 39);
            this.BtnExit.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtnExit.SmallImages.Images"))))});
            this.BtnExit.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnExit.TabIndex = 3;
            this.BtnExit.Text = "Exit";
            this.BtnExit.Word = "Exit";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // FrmUsedMainAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnExit;
            this.ClientSize = new System.Drawing.Size(470, 395);
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.LblTitle);
            this.Controls.Add(this.m_EGrid);
            this.Name = "FrmUsedMainAccounts";
            this.Text = "FrmUsedMainAccounts";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_EGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Dalratra.Controls.ForProgram.EGrid m_EGrid;
        private TenTec.Windows.iGridLib.iGCellStyle m_EGridDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle m_EGridDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle m_EGridRowTextColCellStyle;
        private Dalratra.Controls.Ribbon.ObdavoLabel LblTitle;
        private Dalratra.Controls.Ribbon.ObdavoButton BtnExit;
    }
}
