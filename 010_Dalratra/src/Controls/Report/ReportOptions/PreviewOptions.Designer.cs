namespace Dalratra.Controls.Report.ReportOptions
{
    partial class PreviewOptions
    {
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.Button btnHideOptions;
        private Dalratra.Controls.Ribbon.ObdavoLabel labLimit;
        private System.Windows.Forms.NumericUpDown txtLimit;
        private Dalratra.Controls.Ribbon.ObdavoLabel labHead;
        private System.Windows.Forms.NumericUpDown txtHead;
        private Elegant.Ui.Button btnPreview;
        private Dalratra.Controls.VSControls.ObdavoToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btExportReport;
        private System.Windows.Forms.ToolStripTextBox txtZoom;
        private System.Windows.Forms.ToolStripButton btZoomOut;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewOptions));
            this.btnHideOptions = new Elegant.Ui.Button();
            this.labLimit = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.txtLimit = new System.Windows.Forms.NumericUpDown();
            this.labHead = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.txtHead = new System.Windows.Forms.NumericUpDown();
            this.btnPreview = new Elegant.Ui.Button();
            this.toolStrip1 = new Dalratra.Controls.VSControls.ObdavoToolStrip();
            this.btExportReport = new System.Windows.Forms.ToolStripButton();
            this.txtZoom = new System.Windows.Forms.ToolStripTextBox();
            this.btZoomOut = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHead)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHideOptions
            // 
            this.btnHideOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHideOptions.Id = "00000000-0000-0000-0000-000000000001";
            this.btnHideOptions.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Elegant.ico.closed.ICO.Apps-application-exit-3-icon.png", ((System.Drawing.Image)(resources.GetObject("Elegant.ico.closed.ICO.Apps-application-exit-3-icon.png"))))});
            this.btnHideOptions.Location = new System.Drawing.Point(24, 3);
            this.btnHideOptions.Name = "btnHideOptions";
            this.btnHideOptions.Size = new System.Drawing.Size(82, 60);
            this.btnHideOptions.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Elegant.ico.closed.ICO.Apps-application-exit-3-icon.png", ((System.Drawing.Image)(resources.GetObject("Elegant.ico.closed.ICO.Apps-application-exit-3-icon.png"))))});
            this.btnHideOptions.TabIndex = 21;
            // 
            // labLimit
            // 
            this.labLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labLimit.Id = "00000000-0000-0000-0000-000000000002";
            this.labLimit.Location = new System.Drawing.Point(141, 38);
            this.labLimit.Name = "labLimit";
            this.labLimit.Size = new System.Drawing.Size(109, 19);
            this.labLimit.TabIndex = 20;
            this.labLimit.Text = "labLimit";
            this.labLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labLimit.Word = "انتخاب عدد سطرهای هر صفحه";
            // 
            // txtLimit
            // 
            this.txtLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLimit.Location = new System.Drawing.Point(253, 37);
            this.txtLimit.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txtLimit.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new System.Drawing.Size(54, 20);
            this.txtLimit.TabIndex = 19;
            this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLimit.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labHead
            // 
            this.labHead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labHead.Id = "00000000-0000-0000-0000-000000000003";
            this.labHead.Location = new System.Drawing.Point(141, 12);
            this.labHead.Name = "labHead";
            this.labHead.Size = new System.Drawing.Size(109, 19);
            this.labHead.TabIndex = 18;
            this.labHead.Text = "labHead";
            this.labHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labHead.Word = "نمایش سرفصل ها";
            // 
            // txtHead
            // 
            this.txtHead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHead.Location = new System.Drawing.Point(253, 11);
            this.txtHead.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.txtHead.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtHead.Name = "txtHead";
            this.txtHead.Size = new System.Drawing.Size(54, 20);
            this.txtHead.TabIndex = 17;
            this.txtHead.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHead.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Id = "00000000-0000-0000-0000-000000000004";
            this.btnPreview.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Elegant.ico.large.Microsoft-Office-Access-Report-icon.png", ((System.Drawing.Image)(resources.GetObject("Elegant.ico.large.Microsoft-Office-Access-Report-icon.png"))))});
            this.btnPreview.Location = new System.Drawing.Point(440, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(82, 60);
            this.btnPreview.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Elegant.ico.large.Microsoft-Office-Access-Report-icon.png", ((System.Drawing.Image)(resources.GetObject("Elegant.ico.large.Microsoft-Office-Access-Report-icon.png"))))});
            this.btnPreview.TabIndex = 16;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btExportReport,
            this.txtZoom,
            this.btZoomOut});
            this.toolStrip1.Location = new System.Drawing.Point(310, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(125, 29);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btExportReport
            // 
            this.btExportReport.AutoToolTip = false;
            this.btExportReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btExportReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btExportReport.Image = ((System.Drawing.Image)(resources.GetObject("btExportReport.Image")));
            this.btExportReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btExportReport.Name = "btExportReport";
            this.btExportReport.RightToLeftAutoMirrorImage = true;
            this.btExportReport.Size = new System.Drawing.Size(26, 26);
            this.btExportReport.Text = "Export";
            // 
            // txtZoom
            // 
            this.txtZoom.AccessibleName = "Zoom";
            this.txtZoom.AutoToolTip = false;
            this.txtZoom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtZoom.Name = "txtZoom";
            this.txtZoom.ReadOnly = true;
            this.txtZoom.Size = new System.Drawing.Size(50, 21);
            this.txtZoom.Text = "100%";
            this.txtZoom.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtZoom.ToolTipText = "Zoom %";
            // 
            // btZoomOut
            // 
            this.btZoomOut.AutoToolTip = false;
            this.btZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btZoomOut.Image")));
            this.btZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btZoomOut.Name = "btZoomOut";
            this.btZoomOut.RightToLeftAutoMirrorImage = true;
            this.btZoomOut.Size = new System.Drawing.Size(26, 26);
            this.btZoomOut.Text = "Zoom Out";
            // 
            // PreviewOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnHideOptions);
            this.Controls.Add(this.labLimit);
            this.Controls.Add(this.txtLimit);
            this.Controls.Add(this.labHead);
            this.Controls.Add(this.txtHead);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PreviewOptions";
            this.Size = new System.Drawing.Size(527, 66);
            ((System.ComponentModel.ISupportInitialize)(this.txtLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHead)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
