using TransactionsController.Controls;
namespace TransactionsController.Forms
{
    partial class FrmJobsBuilder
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJobsBuilder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Ts = new TransactionsController.Controls.TabStrip();
            this.sbToolStripButton1 = new TransactionsController.Controls.TabStripButton();
            this.GrGeneral = new TransactionsController.Controls.SbGroupBox();
            this.VObs = new TransactionsController.Controls.SpViewGrid();
            this.sbLabel3 = new TransactionsController.Controls.SbLabel();
            this.sbToolStripButton2 = new TransactionsController.Controls.TabStripButton();
            this.GrOptions = new TransactionsController.Controls.SbGroupBox();
            this.Flw = new System.Windows.Forms.FlowLayoutPanel();
            this.CmbName = new TransactionsController.Controls.SbComboBox();
            this.sbLabel1 = new TransactionsController.Controls.SbLabel();
            this.BtStart = new TransactionsController.Controls.SbButton();
            this.BtClose = new TransactionsController.Controls.SbButton();
            this.Pg = new System.Windows.Forms.ProgressBar();
            this.BtSetDB = new TransactionsController.Controls.SbButton();
            this.sbLabel2 = new TransactionsController.Controls.SbLabel();
            this.LpDb = new TransactionsController.Controls.SbLabel();
            this.LpS = new System.Windows.Forms.Label();
            this.Ts.SuspendLayout();
            this.GrGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VObs)).BeginInit();
            this.GrOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ts
            // 
            this.Ts.AutoSize = false;
            this.Ts.Dock = System.Windows.Forms.DockStyle.Left;
            this.Ts.FlipButtons = false;
            this.Ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbToolStripButton1,
            this.sbToolStripButton2});
            this.Ts.Location = new System.Drawing.Point(0, 0);
            this.Ts.Name = "Ts";
            this.Ts.RenderStyle = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.Ts.SelectedTab = this.sbToolStripButton1;
            this.Ts.Size = new System.Drawing.Size(124, 431);
            this.Ts.TabIndex = 0;
            this.Ts.Text = "tabStrip1";
            this.Ts.UseVisualStyles = true;
            // 
            // sbToolStripButton1
            // 
            this.sbToolStripButton1.Checked = true;
            this.sbToolStripButton1.CheckOnClick = true;
            this.sbToolStripButton1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sbToolStripButton1.HotTextColor = System.Drawing.SystemColors.ControlText;
            this.sbToolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("sbToolStripButton1.Image")));
            this.sbToolStripButton1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.sbToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbToolStripButton1.IsSelected = true;
            this.sbToolStripButton1.Margin = new System.Windows.Forms.Padding(0);
            this.sbToolStripButton1.MyControl = this.GrGeneral;
            this.sbToolStripButton1.Name = "sbToolStripButton1";
            this.sbToolStripButton1.Padding = new System.Windows.Forms.Padding(0);
            this.sbToolStripButton1.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
            this.sbToolStripButton1.SelectedTextColor = System.Drawing.SystemColors.ControlText;
            this.sbToolStripButton1.Size = new System.Drawing.Size(123, 45);
            this.sbToolStripButton1.Text = "General";
            this.sbToolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sbToolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sbToolStripButton1.Word = "General";
            // 
            // GrGeneral
            // 
            this.GrGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.GrGeneral.Controls.Add(this.VObs);
            this.GrGeneral.Controls.Add(this.sbLabel3);
            this.GrGeneral.Location = new System.Drawing.Point(130, 63);
            this.GrGeneral.Name = "GrGeneral";
            this.GrGeneral.Size = new System.Drawing.Size(446, 300);
            this.GrGeneral.TabIndex = 3;
            this.GrGeneral.TabStop = false;
            this.GrGeneral.Text = "General";
            this.GrGeneral.Word = "General";
            // 
            // VObs
            // 
            this.VObs.AllowUserToAddRows = false;
            this.VObs.AllowUserToDeleteRows = false;
            this.VObs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VObs.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.VObs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.VObs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VObs.Location = new System.Drawing.Point(6, 37);
            this.VObs.Name = "VObs";
            this.VObs.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.VObs.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.VObs.Size = new System.Drawing.Size(433, 257);
            this.VObs.TabIndex = 1;
            // 
            // sbLabel3
            // 
            this.sbLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sbLabel3.Location = new System.Drawing.Point(3, 14);
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Size = new System.Drawing.Size(441, 20);
            this.sbLabel3.TabIndex = 0;
            this.sbLabel3.Text = "Objects";
            this.sbLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sbLabel3.Word = "Objects";
            // 
            // sbToolStripButton2
            // 
            this.sbToolStripButton2.CheckOnClick = true;
            this.sbToolStripButton2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sbToolStripButton2.HotTextColor = System.Drawing.SystemColors.ControlText;
            this.sbToolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("sbToolStripButton2.Image")));
            this.sbToolStripButton2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.sbToolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbToolStripButton2.IsSelected = false;
            this.sbToolStripButton2.Margin = new System.Windows.Forms.Padding(0);
            this.sbToolStripButton2.MyControl = this.GrOptions;
            this.sbToolStripButton2.Name = "sbToolStripButton2";
            this.sbToolStripButton2.Padding = new System.Windows.Forms.Padding(0);
            this.sbToolStripButton2.SelectedFont = new System.Drawing.Font("Segoe UI", 9F);
            this.sbToolStripButton2.SelectedTextColor = System.Drawing.SystemColors.ControlText;
            this.sbToolStripButton2.Size = new System.Drawing.Size(123, 45);
            this.sbToolStripButton2.Text = "Options";
            this.sbToolStripButton2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sbToolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sbToolStripButton2.Word = "Options";
            // 
            // GrOptions
            // 
            this.GrOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.GrOptions.Controls.Add(this.Flw);
            this.GrOptions.Location = new System.Drawing.Point(130, 63);
            this.GrOptions.Name = "GrOptions";
            this.GrOptions.Size = new System.Drawing.Size(446, 300);
            this.GrOptions.TabIndex = 5;
            this.GrOptions.TabStop = false;
            this.GrOptions.Text = "Options";
            this.GrOptions.Visible = false;
            this.GrOptions.Word = "Options";
            // 
            // Flw
            // 
            this.Flw.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Flw.Location = new System.Drawing.Point(3, 16);
            this.Flw.Name = "Flw";
            this.Flw.Size = new System.Drawing.Size(440, 281);
            this.Flw.TabIndex = 0;
            // 
            // CmbName
            // 
            this.CmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbName.FormattingEnabled = true;
            this.CmbName.Location = new System.Drawing.Point(252, 9);
            this.CmbName.Name = "CmbName";
            this.CmbName.Size = new System.Drawing.Size(317, 21);
            this.CmbName.TabIndex = 1;
            this.CmbName.Value = null;
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.Location = new System.Drawing.Point(130, 12);
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Size = new System.Drawing.Size(110, 13);
            this.sbLabel1.TabIndex = 2;
            this.sbLabel1.Text = "Synchronization Type";
            this.sbLabel1.Word = "Synchronization Type";
            // 
            // BtStart
            // 
            this.BtStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtStart.Location = new System.Drawing.Point(458, 401);
            this.BtStart.Name = "BtStart";
            this.BtStart.Size = new System.Drawing.Size(116, 23);
            this.BtStart.TabIndex = 4;
            this.BtStart.Text = "Start";
            this.BtStart.UseVisualStyleBackColor = true;
            this.BtStart.Word = "Start";
            this.BtStart.Click += new System.EventHandler(this.BtStart_Click);
            // 
            // BtClose
            // 
            this.BtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtClose.Location = new System.Drawing.Point(336, 401);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(116, 23);
            this.BtClose.TabIndex = 4;
            this.BtClose.Text = "Close";
            this.BtClose.UseVisualStyleBackColor = true;
            this.BtClose.Word = "Close";
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // Pg
            // 
            this.Pg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pg.Location = new System.Drawing.Point(130, 380);
            this.Pg.Name = "Pg";
            this.Pg.Size = new System.Drawing.Size(445, 16);
            this.Pg.TabIndex = 6;
            this.Pg.Visible = false;
            // 
            // BtSetDB
            // 
            this.BtSetDB.Location = new System.Drawing.Point(449, 35);
            this.BtSetDB.Name = "BtSetDB";
            this.BtSetDB.Size = new System.Drawing.Size(120, 22);
            this.BtSetDB.TabIndex = 7;
            this.BtSetDB.Text = "Select Database";
            this.BtSetDB.UseVisualStyleBackColor = true;
            this.BtSetDB.Word = "Select Database";
            this.BtSetDB.Click += new System.EventHandler(this.BtSetDB_Click);
            // 
            // sbLabel2
            // 
            this.sbLabel2.Location = new System.Drawing.Point(130, 35);
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Size = new System.Drawing.Size(89, 22);
            this.sbLabel2.TabIndex = 2;
            this.sbLabel2.Text = "Database";
            this.sbLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel2.Word = "Database";
            // 
            // LpDb
            // 
            this.LpDb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LpDb.Location = new System.Drawing.Point(223, 35);
            this.LpDb.Name = "LpDb";
            this.LpDb.Size = new System.Drawing.Size(220, 22);
            this.LpDb.TabIndex = 2;
            this.LpDb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LpDb.Word = "";
            // 
            // LpS
            // 
            this.LpS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LpS.Location = new System.Drawing.Point(133, 365);
            this.LpS.Name = "LpS";
            this.LpS.Size = new System.Drawing.Size(441, 13);
            this.LpS.TabIndex = 8;
            // 
            // FrmJobsBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 431);
            this.Controls.Add(this.LpS);
            this.Controls.Add(this.BtSetDB);
            this.Controls.Add(this.Pg);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.BtStart);
            this.Controls.Add(this.LpDb);
            this.Controls.Add(this.sbLabel2);
            this.Controls.Add(this.sbLabel1);
            this.Controls.Add(this.CmbName);
            this.Controls.Add(this.Ts);
            this.Controls.Add(this.GrOptions);
            this.Controls.Add(this.GrGeneral);
            this.MinimumSize = new System.Drawing.Size(597, 461);
            this.Name = "FrmJobsBuilder";
            this.Text = "Build / Update Synchronization Tools";
            this.Word = "Build / Update Synchronization Tools";
            this.Load += new System.EventHandler(this.FrmJobsBuilder_Load);
            this.Ts.ResumeLayout(false);
            this.Ts.PerformLayout();
            this.GrGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VObs)).EndInit();
            this.GrOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TabStrip Ts;
        private TabStripButton sbToolStripButton1;
        private SbComboBox CmbName;
        private SbLabel sbLabel1;
        private TabStripButton sbToolStripButton2;
        private SbGroupBox GrGeneral;
        private SbButton BtStart;
        private SbButton BtClose;
        private SbGroupBox GrOptions;
        private System.Windows.Forms.FlowLayoutPanel Flw;
        private System.Windows.Forms.ProgressBar Pg;
        private SbButton BtSetDB;
        private SbLabel sbLabel2;
        private SbLabel LpDb;
        private SbLabel sbLabel3;
        private SpViewGrid VObs;
        private System.Windows.Forms.Label LpS;
        private System.Windows.Forms.Timer Tmr;
    }
}
