namespace Dalratra.Forms.DataEntry.HrCompany
{
    public partial class HRCAdministration : Dalratra.Forms.InheritsXtra.ManagmentForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnUpdateTypes = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtResetReportsSettings = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // BtAccept
            // 
            this.BtAccept.Location = new System.Drawing.Point(318, 253);
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(202, 253);
            // 
            // btnUpdateTypes
            // 
            this.btnUpdateTypes.ImagesStream = "btnUpdateTypes.iconImages.ImagesStream";
            this.btnUpdateTypes.Location = new System.Drawing.Point(9, 9);
            this.btnUpdateTypes.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btnUpdateTypes.Name = "btnUpdateTypes";
            this.btnUpdateTypes.Size = new System.Drawing.Size(418, 26);
            this.btnUpdateTypes.TabIndex = 9;
            this.btnUpdateTypes.Text = "Update Calrilio Hr Leaves Types";
            this.btnUpdateTypes.Word = "Update Calrilio Hr Leaves Types";
            this.btnUpdateTypes.Click += new System.EventHandler(this.btnUpdateTypes_Click);
            // 
            // BtResetReportsSettings
            // 
            this.BtResetReportsSettings.ImagesStream = "BtResetReportsSettings.iconImages.ImagesStream";
            this.BtResetReportsSettings.Location = new System.Drawing.Point(9, 45);
            this.BtResetReportsSettings.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtResetReportsSettings.Name = "BtResetReportsSettings";
            this.BtResetReportsSettings.Size = new System.Drawing.Size(418, 26);
            this.BtResetReportsSettings.TabIndex = 10;
            this.BtResetReportsSettings.Text = "Refresh Reports Settings";
            this.BtResetReportsSettings.Word = "Refresh Reports Settings";
            this.BtResetReportsSettings.Click += new System.EventHandler(this.BtResetReportsSettings_Click);
            // 
            // HRCAdministration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 292);
            this.Controls.Add(this.BtResetReportsSettings);
            this.Controls.Add(this.btnUpdateTypes);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.FormCode = "0";
            this.Text = "HR Administration";
            this.Word = "HR Administration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HRCAdministration_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HRCAdministration_FormClosing);
            this.Controls.SetChildIndex(this.btnUpdateTypes, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.BtAccept, 0);
            this.Controls.SetChildIndex(this.BtResetReportsSettings, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnUpdateTypes;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtResetReportsSettings;
    }
}
