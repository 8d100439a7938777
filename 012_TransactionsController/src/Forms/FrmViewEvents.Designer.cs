namespace TransactionsController.Forms {
    partial class FrmViewEvents {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.sbSplitContainer1 = new TransactionsController.Controls.SbSplitContainer();
            this.Ims = new TransactionsController.Controls.SpListView();
            this.Lv = new TransactionsController.Controls.SpListView();
            this.BtReView = new TransactionsController.Controls.SbButton();
            this.CmbTp = new TransactionsController.Controls.SbComboBox();
            this.sbLabel1 = new TransactionsController.Controls.SbLabel();
            this.sbSplitContainer1.Panel1.SuspendLayout();
            this.sbSplitContainer1.Panel2.SuspendLayout();
            this.sbSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtCancel
            // 
            this.BtCancel.Location = new System.Drawing.Point(452, 271);
            // 
            // sbSplitContainer1
            // 
            this.sbSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sbSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sbSplitContainer1.Location = new System.Drawing.Point(5, 5);
            this.sbSplitContainer1.Name = "sbSplitContainer1";
            // 
            // sbSplitContainer1.Panel1
            // 
            this.sbSplitContainer1.Panel1.Controls.Add(this.Ims);
            // 
            // sbSplitContainer1.Panel2
            // 
            this.sbSplitContainer1.Panel2.Controls.Add(this.Lv);
            this.sbSplitContainer1.Size = new System.Drawing.Size(531, 262);
            this.sbSplitContainer1.SplitterDistance = 177;
            this.sbSplitContainer1.TabIndex = 3;
            // 
            // Ims
            // 
            this.Ims.AllowColumnReorder = true;
            this.Ims.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Ims.FullRowSelect = true;
            this.Ims.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Ims.Location = new System.Drawing.Point(0, 0);
            this.Ims.MultiSelect = false;
            this.Ims.Name = "Ims";
            this.Ims.RightToLeftLayout = true;
            this.Ims.Size = new System.Drawing.Size(177, 262);
            this.Ims.TabIndex = 0;
            this.Ims.UseCompatibleStateImageBehavior = false;
            this.Ims.View = System.Windows.Forms.View.Details;
            // 
            // Lv
            // 
            this.Lv.AllowColumnReorder = true;
            this.Lv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lv.FullRowSelect = true;
            this.Lv.Location = new System.Drawing.Point(0, 0);
            this.Lv.MultiSelect = false;
            this.Lv.Name = "Lv";
            this.Lv.RightToLeftLayout = true;
            this.Lv.Size = new System.Drawing.Size(350, 262);
            this.Lv.TabIndex = 0;
            this.Lv.UseCompatibleStateImageBehavior = false;
            this.Lv.View = System.Windows.Forms.View.Details;
            this.Lv.DoubleClick += new System.EventHandler(this.Lv_DoubleClick);
            // 
            // BtReView
            // 
            this.BtReView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtReView.Location = new System.Drawing.Point(361, 271);
            this.BtReView.Name = "BtReView";
            this.BtReView.Size = new System.Drawing.Size(85, 23);
            this.BtReView.TabIndex = 4;
            this.BtReView.Text = "Refresh";
            this.BtReView.UseVisualStyleBackColor = true;
            this.BtReView.Word = "Refresh";
            this.BtReView.Click += new System.EventHandler(this.BtReView_Click);
            // 
            // CmbTp
            // 
            this.CmbTp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmbTp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTp.FormattingEnabled = true;
            this.CmbTp.Location = new System.Drawing.Point(76, 273);
            this.CmbTp.Name = "CmbTp";
            this.CmbTp.Size = new System.Drawing.Size(166, 21);
            this.CmbTp.TabIndex = 5;
            this.CmbTp.Value = null;
            // 
            // sbLabel1
            // 
            this.sbLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.Location = new System.Drawing.Point(12, 276);
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Size = new System.Drawing.Size(42, 13);
            this.sbLabel1.TabIndex = 6;
            this.sbLabel1.Text = "Service";
            this.sbLabel1.Word = "Service";
            // 
            // FrmViewEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 298);
            this.Controls.Add(this.sbSplitContainer1);
            this.Controls.Add(this.sbLabel1);
            this.Controls.Add(this.BtReView);
            this.Controls.Add(this.CmbTp);
            this.Name = "FrmViewEvents";
            this.Text = "Events Viewer";
            this.Word = "Events Viewer";
            this.Load += new System.EventHandler(this.FrmViewEvents_Load);
            this.Controls.SetChildIndex(this.CmbTp, 0);
            this.Controls.SetChildIndex(this.BtReView, 0);
            this.Controls.SetChildIndex(this.sbLabel1, 0);
            this.Controls.SetChildIndex(this.sbSplitContainer1, 0);
            this.Controls.SetChildIndex(this.BtCancel, 0);
            this.sbSplitContainer1.Panel1.ResumeLayout(false);
            this.sbSplitContainer1.Panel2.ResumeLayout(false);
            this.sbSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TransactionsController.Controls.SbSplitContainer sbSplitContainer1;
        private TransactionsController.Controls.SbButton BtReView;
        private TransactionsController.Controls.SpListView Ims;
        private TransactionsController.Controls.SpListView Lv;
        private TransactionsController.Controls.SbComboBox CmbTp;
        private TransactionsController.Controls.SbLabel sbLabel1;
    }
}
