namespace TransactionsController.Forms.RelatedForms
{
    partial class FrmAbout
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
            this.Lnk = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // Lnk
            // 
            this.Lnk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lnk.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lnk.Location = new System.Drawing.Point(0, 0);
            this.Lnk.Name = "Lnk";
            this.Lnk.Size = new System.Drawing.Size(418, 209);
            this.Lnk.TabIndex = 0;
            this.Lnk.TabStop = true;
            this.Lnk.Text = "linkLabel1";
            this.Lnk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Lnk_LinkClicked);
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 209);
            this.Controls.Add(this.Lnk);
            this.Name = "FrmAbout";
            this.Text = "FrmAbout";
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel Lnk;
    }
}
