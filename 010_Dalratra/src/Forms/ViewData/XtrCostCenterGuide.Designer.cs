namespace Dalratra.Forms.ViewData
{
    partial class XtrCostCenterGuide
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // XtrCostCenterGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 469);
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = StringTable.StringTable.GetString2(1081278);
            this.Text = StringTable.StringTable.GetString2(539586);
            this.Word = StringTable.StringTable.GetString2(539586);
            this.FormWillBeLoad += new System.EventHandler(this.XtrCostCenterGuide_FormWillBeLoad);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
