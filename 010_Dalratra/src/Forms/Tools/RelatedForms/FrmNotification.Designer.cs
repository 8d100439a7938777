namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmNotification : Dalratra.Controls.Forms.XtrForm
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
            this.components = new System.ComponentModel.Container();
            this.exBrowser1 = new Dalratra.Forms.DataEntry.Chating.exBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.exBrowser1.Act = false;
            this.exBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.exBrowser1.Location = new System.Drawing.Point(0, 0);
            this.exBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.exBrowser1.Name = "exBrowser1";
            this.exBrowser1.ScriptErrorsSuppressed = true;
            this.exBrowser1.Size = new System.Drawing.Size(284, 262);
            this.exBrowser1.TabIndex = 1;
            this.exBrowser1.WebBrowserShortcutsEnabled = false;
            this.exBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.exBrowser1_Navigating);
            this.exBrowser1.NavigationDenied += new System.ComponentModel.CancelEventHandler(this.exBrowser1_NavigationDenied);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.KeyPreview = false;
            this.Controls.Add(this.exBrowser1);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MonthCalenderTitle = "";
            this.ShowCostomizeButton = false;
            this.Text = "";
            this.Load += new System.EventHandler(this.frmShowResult_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
        private Dalratra.Forms.DataEntry.Chating.exBrowser exBrowser1;
    }
}
