using Dalratra.Classes;
namespace Dalratra.Controls.EnterData.ViewData
{
    partial class FrmShowPic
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowPic));
            this.Pic = new System.Windows.Forms.PictureBox();
            this.DalratraToolStrip1 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip();
            this.Save = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
            this.DalratraToolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.DalratraToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.DalratraToolStripLabel1 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripLabel();
            this.ToolboxNumBoxSize = new Dalratra.Controls.VSControls.ToolStripNumberBox();
            this.DalratraToolStripButton4 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
            this.DalratraToolStripButton5 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
            this.DalratraToolStripButton6 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
            this.DalratraToolStripButton7 = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).BeginInit();
            this.DalratraToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pic
            // 
            this.Pic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pic.BackColor = System.Drawing.Color.White;
            this.Pic.Location = new System.Drawing.Point(0, 30);
            this.Pic.Name = "Pic";
            this.Pic.Size = new System.Drawing.Size(284, 232);
            this.Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pic.TabIndex = 0;
            this.Pic.TabStop = false;
            this.Pic.MouseLeave += new System.EventHandler(this.Pic_MouseLeave);
            this.Pic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_MouseMove);
            this.Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pic_MouseDown);
            this.Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pic_MouseUp);
            // 
            // DalratraToolStrip1
            // 
            this.DalratraToolStrip1.AllowItemReorder = true;
            this.DalratraToolStrip1.AutoSize = false;
            this.DalratraToolStrip1.AutoPrepareSystemMode = true;
            this.DalratraToolStrip1.CanOverflow = false;
            this.DalratraToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.DalratraToolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.DalratraToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Save,
            this.DalratraToolStripButton1,
            this.DalratraToolStripButton2,
            this.DalratraToolStripLabel1,
            this.ToolboxNumBoxSize,
            this.DalratraToolStripButton4,
            this.DalratraToolStripButton5,
            this.DalratraToolStripButton6,
            this.DalratraToolStripButton7});
            this.DalratraToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.DalratraToolStrip1.Name = "DalratraToolStrip1";
            this.DalratraToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.DalratraToolStrip1.Size = new System.Drawing.Size(284, 30);
            this.DalratraToolStrip1.TabIndex = 2;
            this.DalratraToolStrip1.Text = "DalratraToolStrip1";
            // 
            // Save
            // 
            this.Save.BackColor = System.Drawing.Color.Transparent;
            this.Save.MyCommand = FormCommand.None;
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(35, 27);
            this.Save.Text = "Save";
            this.Save.Word = "Save";
            this.Save.Click += new System.EventHandler(this.btSave_Click);
            // 
            // DalratraToolStripButton1
            // 
            this.DalratraToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DalratraToolStripButton1.Image = Dalratra.Properties.Resources.Pic064;
            this.DalratraToolStripButton1.BackColor = System.Drawing.Color.Transparent;
            this.DalratraToolStripButton1.Name = "DalratraToolStripButton1";
            this.DalratraToolStripButton1.Size = new System.Drawing.Size(28, 27);
            this.DalratraToolStripButton1.Text = "Pen";
            this.DalratraToolStripButton1.Click += new System.EventHandler(this.DalratraToolStripButton1_Click);
            // 
            // DalratraToolStripButton2
            // 
            this.DalratraToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DalratraToolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("DalratraToolStripButton2.Image")));
            this.DalratraToolStripButton2.BackColor = System.Drawing.Color.Transparent;
            this.DalratraToolStripButton2.Name = "DalratraToolStripButton2";
            this.DalratraToolStripButton2.Size = new System.Drawing.Size(28, 27);
            this.DalratraToolStripButton2.Text = "Pen color";
            this.DalratraToolStripButton2.Click += new System.EventHandler(this.DalratraToolStripButton2_Click);
            // 
            // DalratraToolStripLabel1
            // 
            this.DalratraToolStripLabel1.Name = "DalratraToolStripLabel1";
            this.DalratraToolStripLabel1.Size = new System.Drawing.Size(29, 27);
            this.DalratraToolStripLabel1.Text = "Size";
            this.DalratraToolStripLabel1.Word = "Size";
            // 
            // ToolboxNumBoxSize
            // 
            this.ToolboxNumBoxSize.Name = "ToolboxNumBoxSize";
            this.ToolboxNumBoxSize.Size = new System.Drawing.Size(50, 30);
            this.ToolboxNumBoxSize.Text = "2";
            this.ToolboxNumBoxSize.Value = 2d;
            // 
            // DalratraToolStripButton4
            // 
            this.DalratraToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DalratraToolStripButton4.Image = Dalratra.Properties.Resources.Pic166;
            this.DalratraToolStripButton4.BackColor = System.Drawing.Color.Transparent;
            this.DalratraToolStripButton4.MyCommand = FormCommand.None;
            this.DalratraToolStripButton4.Name = "DalratraToolStripButton4";
            this.DalratraToolStripButton4.Size = new System.Drawing.Size(28, 27);
            this.DalratraToolStripButton4.Word = "";
            this.DalratraToolStripButton4.Click += new System.EventHandler(this.DalratraToolStripButton4_Click);
            // 
            // DalratraToolStripButton5
            // 
            this.DalratraToolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DalratraToolStripButton5.Image = Dalratra.Properties.Resources.Pic167;
            this.DalratraToolStripButton5.BackColor = System.Drawing.Color.Transparent;
            this.DalratraToolStripButton5.MyCommand = FormCommand.None;
            this.DalratraToolStripButton5.Name = "DalratraToolStripButton5";
            this.DalratraToolStripButton5.Size = new System.Drawing.Size(28, 27);
            this.DalratraToolStripButton5.Word = "";
            this.DalratraToolStripButton5.Click += new System.EventHandler(this.DalratraToolStripButton5_Click);
            // 
            // DalratraToolStripButton6
            // 
            this.DalratraToolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DalratraToolStripButton6.Image = Dalratra.Properties.Resources.Pic168;
            this.DalratraToolStripButton6.BackColor = System.Drawing.Color.Transparent;
            this.DalratraToolStripButton6.MyCommand = FormCommand.None;
            this.DalratraToolStripButton6.Name = "DalratraToolStripButton6";
            this.DalratraToolStripButton6.Size = new System.Drawing.Size(28, 27);
            this.DalratraToolStripButton6.Text = "Zoom out";
            this.DalratraToolStripButton6.Word = "";
            this.DalratraToolStripButton6.Click += new System.EventHandler(this.DalratraToolStripButton6_Click);
            // 
            // DalratraToolStripButton7
            // 
            this.DalratraToolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DalratraToolStripButton7.Image = Dalratra.Properties.Resources.Pic169;
            this.DalratraToolStripButton7.BackColor = System.Drawing.Color.Transparent;
            this.DalratraToolStripButton7.MyCommand = FormCommand.None;
            this.DalratraToolStripButton7.Name = "DalratraToolStripButton7";
            this.DalratraToolStripButton7.Size = new System.Drawing.Size(28, 28);
            this.DalratraToolStripButton7.Text = "Zoom in";
            this.DalratraToolStripButton7.Word = "";
            this.DalratraToolStripButton7.Click += new System.EventHandler(this.DalratraToolStripButton7_Click);
            // 
            // FrmShowPic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.Pic);
            this.Controls.Add(this.DalratraToolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.MinimizeBox = false;
            this.Name = "FrmShowPic";
            this.Text = "Picture";
            this.Word = "Picture";
            this.Load += new System.EventHandler(this.FrmShowPic_Load);
            this.FormLoaded += new System.EventHandler(this.FrmShowPic_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).EndInit();
            this.DalratraToolStrip1.ResumeLayout(false);
            this.DalratraToolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.PictureBox Pic;
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip DalratraToolStrip1;
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton Save;
        private System.Windows.Forms.ToolStripButton DalratraToolStripButton1;
        private System.Windows.Forms.ToolStripButton DalratraToolStripButton2;
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripLabel DalratraToolStripLabel1;
        private Dalratra.Controls.VSControls.ToolStripNumberBox ToolboxNumBoxSize;
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton DalratraToolStripButton4;
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton DalratraToolStripButton5;
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton DalratraToolStripButton6;
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton DalratraToolStripButton7;
    }
}
