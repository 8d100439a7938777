namespace Dalratra.Controls.EnterDataDalratra
{
    partial class FrmRecordSelector
    {
        private System.ComponentModel.IContainer components = null;

        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup ButtonsGroup;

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
            this.ButtonsGroup = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonsGroup
            // 
            this.ButtonsGroup.AutoScroll = true;
            this.ButtonsGroup.BackColor = System.Drawing.Color.White;
            this.ButtonsGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ButtonsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonsGroup.Font = new System.Drawing.Font("FontFamily", 11F, System.Drawing.FontStyle.Bold);
            this.ButtonsGroup.Location = new System.Drawing.Point(0, 0);
            this.ButtonsGroup.Name = "ButtonsGroup";
            this.ButtonsGroup.Padding = new System.Windows.Forms.Padding(1);
            this.ButtonsGroup.SaveValue = "SaveValue";
            this.ButtonsGroup.Size = new System.Drawing.Size(84, 84);
            this.ButtonsGroup.TabIndex = 7;
            // 
            // FrmRecordSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(84, 84);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonsGroup);
            this.Font = new System.Drawing.Font("FontFamily", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmRecordSelector";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
