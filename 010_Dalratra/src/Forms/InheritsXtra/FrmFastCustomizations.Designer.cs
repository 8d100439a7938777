namespace Dalratra.Forms.InheritsXtra
{
    partial class FrmFastCustomizations
    {
        private System.ComponentModel.IContainer components = null;

        private Dalratra.Controls.Ribbon.XtrCheckBox chkDontstoreFmb;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid XtraEnterDataGrid1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codigo generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.chkDontstoreFmb = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.XtraEnterDataGrid1 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XtraEnterDataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDontstoreFmb
            // 
            this.chkDontstoreFmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDontstoreFmb.Location = new System.Drawing.Point(9, 275);
            this.chkDontstoreFmb.Name = "chkDontstoreFmb";
            this.chkDontstoreFmb.MinimumSize = new System.Drawing.Size(140, 30);
            this.chkDontstoreFmb.TabIndex = 7;
            this.chkDontstoreFmb.Text = "ASDTRAD";
            this.chkDontstoreFmb.Word = "ASDTRAD";
            // 
            // XtraEnterDataGrid1
            // 
            this.XtraEnterDataGrid1.AfectRowSaveEvent = false;
            this.XtraEnterDataGrid1.AllowAddRows = true;
            this.XtraEnterDataGrid1.AllowDeleteRows = true;
            this.XtraEnterDataGrid1.AllowUserToSortData = true;
            this.XtraEnterDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.XtraEnterDataGrid1.AutoLoadData = true;
            this.XtraEnterDataGrid1.AutoSaveData = true;
            this.XtraEnterDataGrid1.BackColor = System.Drawing.Color.Silver;
            this.XtraEnterDataGrid1.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Simple;
            this.XtraEnterDataGrid1.ClearOnNew = true;
            this.XtraEnterDataGrid1.CurrencyField = "";
            this.XtraEnterDataGrid1.CustomShowSource = "";
            this.XtraEnterDataGrid1.DefaultRow.Height = 19;
            this.XtraEnterDataGrid1.IsNeeded = true;
            this.XtraEnterDataGrid1.Location = new System.Drawing.Point(5, 5);
            this.XtraEnterDataGrid1.MainField = "";
            this.XtraEnterDataGrid1.MinRowsCount = 20;
            this.XtraEnterDataGrid1.Name = "XtraEnterDataGrid1";
            this.XtraEnterDataGrid1.NeedToSetChange = true;
            this.XtraEnterDataGrid1.RecordGuideField = "";
            this.XtraEnterDataGrid1.SaveinTable = "";
            this.XtraEnterDataGrid1.ShowNumbers = true;
            this.XtraEnterDataGrid1.Size = new System.Drawing.Size(486, 265);
            this.XtraEnterDataGrid1.TabIndex = 6;
            this.XtraEnterDataGrid1.UseProgramStyle = true;
            this.XtraEnterDataGrid1.WindowKey = "";
            // 
            // FrmFastCustomizations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 314);
            this.Controls.Add(this.chkDontstoreFmb);
            this.Controls.Add(this.XtraEnterDataGrid1);
            this.Font = new System.Drawing.Font("Verdana", 8.5F);
            this.Name = "FrmFastCustomizations";
            this.Text = "ASDTRAD";
            this.Word = "ASDTRAD";
            this.FormWillBeLoad += new System.EventHandler(this.frmUsersParameters_FormWillBeLoad);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.frmUsersParameters_Accepted_1);
            this.FormLoaded += new System.EventHandler(this.frmUsersParameters_FormLoaded);
            this.Controls.SetChildIndex(this.XtraEnterDataGrid1, 0);
            this.Controls.SetChildIndex(this.chkDontstoreFmb, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XtraEnterDataGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
