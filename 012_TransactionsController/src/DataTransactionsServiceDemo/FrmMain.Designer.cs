namespace DataTransactionsServiceDemo
{
    partial class FrmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.Ntf = new System.Windows.Forms.NotifyIcon(this.components);
            this.Ctx = new TransactionsController.Controls.SbContextMenuStrip(this.components);
            this.TsOpen = new TransactionsController.Controls.SbToolStripItem();
            this.MnManagment = new TransactionsController.Controls.SbToolStripItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsExit = new TransactionsController.Controls.SbToolStripItem();
            this.BtStart = new System.Windows.Forms.Button();
            this.BtPuse = new System.Windows.Forms.Button();
            this.BtStop = new System.Windows.Forms.Button();
            this.TPc = new TransactionsController.Controls.TransparentPictureBox();
            this.Tmr = new System.Windows.Forms.Timer(this.components);
            this.sbLabel1 = new TransactionsController.Controls.SbLabel();
            this.CmbTp = new TransactionsController.Controls.SbComboBox();
            this.BtClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtMain = new TransactionsController.Controls.SbButton();
            this.Ctx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Ntf
            // 
            this.Ntf.ContextMenuStrip = this.Ctx;
            this.Ntf.Text = "Statuse";
            this.Ntf.Visible = true;
            this.Ntf.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Ntf_MouseDoubleClick);
            // 
            // Ctx
            // 
            this.Ctx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsOpen,
            this.MnManagment,
            this.toolStripSeparator1,
            this.TsExit});
            this.Ctx.Name = "Ctx";
            this.Ctx.Size = new System.Drawing.Size(172, 76);
            // 
            // TsOpen
            // 
            this.TsOpen.Name = "TsOpen";
            this.TsOpen.Size = new System.Drawing.Size(171, 22);
            this.TsOpen.Text = "Show";
            this.TsOpen.Word = "Show";
            this.TsOpen.Click += new System.EventHandler(this.TsOpen_Click);
            // 
            // MnManagment
            // 
            this.MnManagment.Name = "MnManagment";
            this.MnManagment.Size = new System.Drawing.Size(171, 22);
            this.MnManagment.Text = "Open Managment";
            this.MnManagment.Word = "Open Managment";
            this.MnManagment.Click += new System.EventHandler(this.MnManagment_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // TsExit
            // 
            this.TsExit.Name = "TsExit";
            this.TsExit.Size = new System.Drawing.Size(171, 22);
            this.TsExit.Text = "Exit";
            this.TsExit.Word = "Exit";
            this.TsExit.Click += new System.EventHandler(this.TsExit_Click);
            // 
            // BtStart
            // 
            this.BtStart.Enabled = false;
            this.BtStart.Location = new System.Drawing.Point(250, 12);
            this.BtStart.Name = "BtStart";
            this.BtStart.Size = new System.Drawing.Size(58, 58);
            this.BtStart.TabIndex = 8;
            this.BtStart.UseVisualStyleBackColor = true;
            this.BtStart.Click += new System.EventHandler(this.BtStart_Click);
            // 
            // BtPuse
            // 
            this.BtPuse.Enabled = false;
            this.BtPuse.Location = new System.Drawing.Point(250, 76);
            this.BtPuse.Name = "BtPuse";
            this.BtPuse.Size = new System.Drawing.Size(58, 58);
            this.BtPuse.TabIndex = 9;
            this.BtPuse.UseVisualStyleBackColor = true;
            this.BtPuse.Click += new System.EventHandler(this.BtPuse_Click);
            // 
            // BtStop
            // 
            this.BtStop.Enabled = false;
            this.BtStop.Location = new System.Drawing.Point(250, 140);
            this.BtStop.Name = "BtStop";
            this.BtStop.Size = new System.Drawing.Size(58, 58);
            this.BtStop.TabIndex = 10;
            this.BtStop.UseVisualStyleBackColor = true;
            this.BtStop.Click += new System.EventHandler(this.BtStop_Click);
            // 
            // TPc
            // 
            this.TPc.Image = null;
            this.TPc.Location = new System.Drawing.Point(130, 114);
            this.TPc.Name = "TPc";
            this.TPc.Size = new System.Drawing.Size(96, 96);
            this.TPc.TabIndex = 7;
            this.TPc.Text = "transparentPictureBox1";
            // 
            // Tmr
            // 
            this.Tmr.Enabled = true;
            this.Tmr.Interval = 2000;
            this.Tmr.Tick += new System.EventHandler(this.Tmr_Tick);
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.Location = new System.Drawing.Point(15, 245);
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Size = new System.Drawing.Size(43, 13);
            this.sbLabel1.TabIndex = 11;
            this.sbLabel1.Text = "Service";
            this.sbLabel1.Word = "Service";
            // 
            // CmbTp
            // 
            this.CmbTp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTp.FormattingEnabled = true;
            this.CmbTp.Location = new System.Drawing.Point(67, 242);
            this.CmbTp.Name = "CmbTp";
            this.CmbTp.Size = new System.Drawing.Size(176, 21);
            this.CmbTp.TabIndex = 12;
            this.CmbTp.Value = null;
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(250, 205);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(58, 58);
            this.BtClose.TabIndex = 13;
            this.BtClose.UseVisualStyleBackColor = true;
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(231, 218);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // BtMain
            // 
            this.BtMain.Location = new System.Drawing.Point(6, 270);
            this.BtMain.Name = "BtMain";
            this.BtMain.Size = new System.Drawing.Size(302, 26);
            this.BtMain.TabIndex = 14;
            this.BtMain.Text = "Open Managment";
            this.BtMain.UseVisualStyleBackColor = true;
            this.BtMain.Word = "Open Managment";
            this.BtMain.Click += new System.EventHandler(this.BtMain_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 302);
            this.Controls.Add(this.BtMain);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.CmbTp);
            this.Controls.Add(this.sbLabel1);
            this.Controls.Add(this.TPc);
            this.Controls.Add(this.BtStop);
            this.Controls.Add(this.BtPuse);
            this.Controls.Add(this.BtStart);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.Text = "Statuse : Stopped";
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.TextChanged += new System.EventHandler(this.FrmMain_TextChanged);
            this.Ctx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox1;
        public TransactionsController.Controls.TransparentPictureBox TPc;
        public System.Windows.Forms.Button BtStart;
        public System.Windows.Forms.Button BtPuse;
        public System.Windows.Forms.Button BtStop;
        public System.Windows.Forms.NotifyIcon Ntf;
        private TransactionsController.Controls.SbToolStripItem TsOpen;
        public TransactionsController.Controls.SbContextMenuStrip Ctx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private TransactionsController.Controls.SbToolStripItem TsExit;
        private System.Windows.Forms.Timer Tmr;
        private TransactionsController.Controls.SbToolStripItem MnManagment;
        private TransactionsController.Controls.SbLabel sbLabel1;
        private TransactionsController.Controls.SbComboBox CmbTp;
        public System.Windows.Forms.Button BtClose;
        public TransactionsController.Controls.SbButton BtMain;


    }
}
