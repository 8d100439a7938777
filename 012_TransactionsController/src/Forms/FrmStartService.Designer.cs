namespace TransactionsController.Forms
{
    partial class FrmStartService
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStartService));
            this.sbLabel1 = new TransactionsController.Controls.SbLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sbLabel2 = new TransactionsController.Controls.SbLabel();
            this.CmbLang = new TransactionsController.Controls.SbComboBox();
            this.BtNext = new TransactionsController.Controls.SbButton();
            this.BtPrev = new TransactionsController.Controls.SbButton();
            this.BtClose = new TransactionsController.Controls.SbButton();
            this.GrStart = new TransactionsController.Controls.SbGroupBox();
            this.GrActiveService = new TransactionsController.Controls.SbGroupBox();
            this.BtActiveJobs = new TransactionsController.Controls.SbButton();
            this.BtActiveService = new TransactionsController.Controls.SbButton();
            this.sbLabel3 = new TransactionsController.Controls.SbLabel();
            this.GrWebService = new TransactionsController.Controls.SbGroupBox();
            this.sbButton1 = new TransactionsController.Controls.SbButton();
            this.sbLabel4 = new TransactionsController.Controls.SbLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.GrEnd = new TransactionsController.Controls.SbGroupBox();
            this.sbLabel5 = new TransactionsController.Controls.SbLabel();
            this.BtManagment = new TransactionsController.Controls.SbButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.GrStart.SuspendLayout();
            this.GrActiveService.SuspendLayout();
            this.GrWebService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.GrEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbLabel1
            // 
            this.sbLabel1.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbLabel1.Location = new System.Drawing.Point(6, 26);
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Size = new System.Drawing.Size(233, 128);
            this.sbLabel1.TabIndex = 0;
            this.sbLabel1.Text = "This Wizard Helps You To Start Share Your Data On Public Network And Organize Jobs For It";
            this.sbLabel1.Word = "This Wizard Helps You To Start Share Your Data On Public Network And Organize Jobs For It";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(245, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(241, 237);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.Location = new System.Drawing.Point(7, 167);
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Size = new System.Drawing.Size(183, 19);
            this.sbLabel2.TabIndex = 2;
            this.sbLabel2.Text = "Please Choose Language";
            this.sbLabel2.Word = "Please Choose Language";
            // 
            // CmbLang
            // 
            this.CmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLang.FormattingEnabled = true;
            this.CmbLang.Location = new System.Drawing.Point(61, 196);
            this.CmbLang.Name = "CmbLang";
            this.CmbLang.Size = new System.Drawing.Size(178, 27);
            this.CmbLang.TabIndex = 3;
            this.CmbLang.Value = null;
            // 
            // BtNext
            // 
            this.BtNext.Font = new System.Drawing.Font("Tahoma", 12F);
            this.BtNext.Location = new System.Drawing.Point(375, 266);
            this.BtNext.Name = "BtNext";
            this.BtNext.Size = new System.Drawing.Size(117, 34);
            this.BtNext.TabIndex = 4;
            this.BtNext.Text = "Next";
            this.BtNext.UseVisualStyleBackColor = true;
            this.BtNext.Word = "Next";
            this.BtNext.Click += new System.EventHandler(this.BtNext_Click);
            // 
            // BtPrev
            // 
            this.BtPrev.Font = new System.Drawing.Font("Tahoma", 12F);
            this.BtPrev.Location = new System.Drawing.Point(251, 266);
            this.BtPrev.Name = "BtPrev";
            this.BtPrev.Size = new System.Drawing.Size(117, 34);
            this.BtPrev.TabIndex = 4;
            this.BtPrev.Text = "Previous";
            this.BtPrev.UseVisualStyleBackColor = true;
            this.BtPrev.Word = "Previous";
            this.BtPrev.Click += new System.EventHandler(this.BtPrev_Click);
            // 
            // BtClose
            // 
            this.BtClose.Font = new System.Drawing.Font("Tahoma", 12F);
            this.BtClose.Location = new System.Drawing.Point(23, 266);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(117, 34);
            this.BtClose.TabIndex = 4;
            this.BtClose.Text = "Cancel";
            this.BtClose.UseVisualStyleBackColor = true;
            this.BtClose.Word = "Cancel";
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // GrStart
            // 
            this.GrStart.Controls.Add(this.pictureBox1);
            this.GrStart.Controls.Add(this.sbLabel1);
            this.GrStart.Controls.Add(this.sbLabel2);
            this.GrStart.Controls.Add(this.CmbLang);
            this.GrStart.Font = new System.Drawing.Font("Tahoma", 12F);
            this.GrStart.Location = new System.Drawing.Point(5, 1);
            this.GrStart.Name = "GrStart";
            this.GrStart.Size = new System.Drawing.Size(494, 258);
            this.GrStart.TabIndex = 5;
            this.GrStart.TabStop = false;
            this.GrStart.Text = "Start Work";
            this.GrStart.Word = "Start Work";
            // 
            // GrActiveService
            // 
            this.GrActiveService.Controls.Add(this.BtActiveJobs);
            this.GrActiveService.Controls.Add(this.BtActiveService);
            this.GrActiveService.Controls.Add(this.sbLabel3);
            this.GrActiveService.Font = new System.Drawing.Font("Tahoma", 12F);
            this.GrActiveService.Location = new System.Drawing.Point(5, 1);
            this.GrActiveService.Name = "GrActiveService";
            this.GrActiveService.Size = new System.Drawing.Size(494, 258);
            this.GrActiveService.TabIndex = 6;
            this.GrActiveService.TabStop = false;
            this.GrActiveService.Text = "Active Service";
            this.GrActiveService.Word = "Active Service";
            // 
            // BtActiveJobs
            // 
            this.BtActiveJobs.Font = new System.Drawing.Font("Tahoma", 12F);
            this.BtActiveJobs.Location = new System.Drawing.Point(150, 175);
            this.BtActiveJobs.Name = "BtActiveJobs";
            this.BtActiveJobs.Size = new System.Drawing.Size(338, 34);
            this.BtActiveJobs.TabIndex = 4;
            this.BtActiveJobs.Text = "Activate Jobs Executing Service";
            this.BtActiveJobs.UseVisualStyleBackColor = true;
            this.BtActiveJobs.Word = "Activate Jobs Executing Service";
            this.BtActiveJobs.Click += new System.EventHandler(this.BtActiveJobs_Click);
            // 
            // BtActiveService
            // 
            this.BtActiveService.Font = new System.Drawing.Font("Tahoma", 12F);
            this.BtActiveService.Location = new System.Drawing.Point(150, 215);
            this.BtActiveService.Name = "BtActiveService";
            this.BtActiveService.Size = new System.Drawing.Size(338, 34);
            this.BtActiveService.TabIndex = 4;
            this.BtActiveService.Text = "Activate Data Accessing Service";
            this.BtActiveService.UseVisualStyleBackColor = true;
            this.BtActiveService.Word = "Activate Data Accessing Service";
            this.BtActiveService.Click += new System.EventHandler(this.BtActiveService_Click);
            // 
            // sbLabel3
            // 
            this.sbLabel3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbLabel3.Location = new System.Drawing.Point(7, 27);
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Size = new System.Drawing.Size(479, 141);
            this.sbLabel3.TabIndex = 0;
            this.sbLabel3.Text = "To Start Share Your Data On Public Network We Need To Activate A Local Service To Share And Control Data Even When Your System Logged Off\r\nYou Need An Administrator User To Do This Step";
            this.sbLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel3.Word = "To Start Share Your Data On Public Network We Need To Activate A Local Service To Share And Control Data Even When Your System Logged Off\r\nYou Need An Administrator User To Do This Step";
            // 
            // GrWebService
            // 
            this.GrWebService.Controls.Add(this.sbButton1);
            this.GrWebService.Controls.Add(this.sbLabel4);
            this.GrWebService.Controls.Add(this.pictureBox2);
            this.GrWebService.Font = new System.Drawing.Font("Tahoma", 12F);
            this.GrWebService.Location = new System.Drawing.Point(5, 1);
            this.GrWebService.Name = "GrWebService";
            this.GrWebService.Size = new System.Drawing.Size(494, 258);
            this.GrWebService.TabIndex = 7;
            this.GrWebService.TabStop = false;
            this.GrWebService.Text = "Web Application";
            this.GrWebService.Word = "Web Application";
            // 
            // sbButton1
            // 
            this.sbButton1.Font = new System.Drawing.Font("Tahoma", 12F);
            this.sbButton1.Location = new System.Drawing.Point(7, 215);
            this.sbButton1.Name = "sbButton1";
            this.sbButton1.Size = new System.Drawing.Size(235, 34);
            this.sbButton1.TabIndex = 4;
            this.sbButton1.Text = "Activate Application";
            this.sbButton1.UseVisualStyleBackColor = true;
            this.sbButton1.Word = "Activate Application";
            this.sbButton1.Click += new System.EventHandler(this.sbButton1_Click);
            // 
            // sbLabel4
            // 
            this.sbLabel4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbLabel4.Location = new System.Drawing.Point(7, 23);
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Size = new System.Drawing.Size(232, 189);
            this.sbLabel4.TabIndex = 0;
            this.sbLabel4.Text = "You Can Also Read And Control Your Data From Web Browser From Your Mobile Or Any Other Device\r\nYou Can Do This By Active This Application";
            this.sbLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel4.Word = "You Can Also Read And Control Your Data From Web Browser From Your Mobile Or Any Other Device\r\nYou Can Do This By Active This Application";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(248, 13);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(241, 237);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // GrEnd
            // 
            this.GrEnd.Controls.Add(this.sbLabel5);
            this.GrEnd.Controls.Add(this.BtManagment);
            this.GrEnd.Font = new System.Drawing.Font("Tahoma", 12F);
            this.GrEnd.Location = new System.Drawing.Point(5, 1);
            this.GrEnd.Name = "GrEnd";
            this.GrEnd.Size = new System.Drawing.Size(494, 258);
            this.GrEnd.TabIndex = 8;
            this.GrEnd.TabStop = false;
            this.GrEnd.Text = "Setup Completed";
            this.GrEnd.Word = "Setup Completed";
            // 
            // sbLabel5
            // 
            this.sbLabel5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbLabel5.Location = new System.Drawing.Point(7, 23);
            this.sbLabel5.Name = "sbLabel5";
            this.sbLabel5.Size = new System.Drawing.Size(479, 170);
            this.sbLabel5.TabIndex = 0;
            this.sbLabel5.Text = "Setup Completed\r\nYou Can Customize Options By Clicking(Open Managment)";
            this.sbLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel5.Word = "Setup Completed\r\nYou Can Customize Options By Clicking(Open Managment)";
            // 
            // BtManagment
            // 
            this.BtManagment.Font = new System.Drawing.Font("Tahoma", 12F);
            this.BtManagment.Location = new System.Drawing.Point(248, 215);
            this.BtManagment.Name = "BtManagment";
            this.BtManagment.Size = new System.Drawing.Size(238, 34);
            this.BtManagment.TabIndex = 4;
            this.BtManagment.Text = "Open Managment";
            this.BtManagment.UseVisualStyleBackColor = true;
            this.BtManagment.Word = "Open Managment";
            this.BtManagment.Click += new System.EventHandler(this.BtManagment_Click);
            // 
            // FrmStartService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 312);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.BtPrev);
            this.Controls.Add(this.BtNext);
            this.Controls.Add(this.GrEnd);
            this.Controls.Add(this.GrWebService);
            this.Controls.Add(this.GrActiveService);
            this.Controls.Add(this.GrStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmStartService";
            this.Text = "Service Setup Wizard";
            this.Word = "Service Setup Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.GrStart.ResumeLayout(false);
            this.GrStart.PerformLayout();
            this.GrActiveService.ResumeLayout(false);
            this.GrWebService.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.GrEnd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TransactionsController.Controls.SbLabel sbLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TransactionsController.Controls.SbLabel sbLabel2;
        private TransactionsController.Controls.SbComboBox CmbLang;
        private TransactionsController.Controls.SbButton BtNext;
        private TransactionsController.Controls.SbButton BtPrev;
        private TransactionsController.Controls.SbButton BtClose;
        private TransactionsController.Controls.SbGroupBox GrStart;
        private TransactionsController.Controls.SbGroupBox GrActiveService;
        private TransactionsController.Controls.SbLabel sbLabel3;
        private TransactionsController.Controls.SbButton BtActiveService;
        private TransactionsController.Controls.SbGroupBox GrWebService;
        private TransactionsController.Controls.SbButton sbButton1;
        private TransactionsController.Controls.SbLabel sbLabel4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private TransactionsController.Controls.SbGroupBox GrEnd;
        private TransactionsController.Controls.SbLabel sbLabel5;
        private TransactionsController.Controls.SbButton BtManagment;
        private TransactionsController.Controls.SbButton BtActiveJobs;
    }
}
