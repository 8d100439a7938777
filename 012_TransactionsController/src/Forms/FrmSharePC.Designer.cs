namespace TransactionsController.Forms
{
    partial class FrmSharePC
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
            this.TShareName = new TransactionsController.Controls.SbTextBox();
            this.sbLabel1 = new TransactionsController.Controls.SbLabel();
            this.sbLabel2 = new TransactionsController.Controls.SbLabel();
            this.TPC = new TransactionsController.Controls.SbTextBox();
            this.sbLabel3 = new TransactionsController.Controls.SbLabel();
            this.TNotes = new TransactionsController.Controls.SbTextBox();
            this.SuspendLayout();
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(305, 196);
            // 
            // BtCancel
            // 
            this.BtCancel.Location = new System.Drawing.Point(213, 196);
            // 
            // TShareName
            // 
            this.TShareName.IsNeeded = true;
            this.TShareName.Location = new System.Drawing.Point(108, 13);
            this.TShareName.Name = "TShareName";
            this.TShareName.Size = new System.Drawing.Size(279, 20);
            this.TShareName.TabIndex = 2;
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.Location = new System.Drawing.Point(13, 16);
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Size = new System.Drawing.Size(65, 13);
            this.sbLabel1.TabIndex = 3;
            this.sbLabel1.Text = "Share Name";
            this.sbLabel1.Word = "Share Name";
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.Location = new System.Drawing.Point(13, 57);
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Size = new System.Drawing.Size(50, 13);
            this.sbLabel2.TabIndex = 5;
            this.sbLabel2.Text = "PC Name";
            this.sbLabel2.Word = "PC Name";
            // 
            // TPC
            // 
            this.TPC.IsNeeded = true;
            this.TPC.Location = new System.Drawing.Point(108, 54);
            this.TPC.Name = "TPC";
            this.TPC.ReadOnly = true;
            this.TPC.Size = new System.Drawing.Size(279, 20);
            this.TPC.TabIndex = 4;
            // 
            // sbLabel3
            // 
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.Location = new System.Drawing.Point(13, 97);
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Size = new System.Drawing.Size(60, 13);
            this.sbLabel3.TabIndex = 7;
            this.sbLabel3.Text = "Description";
            this.sbLabel3.Word = "Description";
            // 
            // TNotes
            // 
            this.TNotes.IsNeeded = false;
            this.TNotes.Location = new System.Drawing.Point(108, 94);
            this.TNotes.Multiline = true;
            this.TNotes.Name = "TNotes";
            this.TNotes.Size = new System.Drawing.Size(279, 74);
            this.TNotes.TabIndex = 6;
            // 
            // FrmSharePC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 228);
            this.Controls.Add(this.sbLabel3);
            this.Controls.Add(this.TNotes);
            this.Controls.Add(this.sbLabel2);
            this.Controls.Add(this.TPC);
            this.Controls.Add(this.sbLabel1);
            this.Controls.Add(this.TShareName);
            this.Name = "FrmSharePC";
            this.Text = "Share This PC";
            this.Word = "Share This PC";
            this.Load += new System.EventHandler(this.FrmSharePC_Load);
            this.OKEvent += new System.ComponentModel.CancelEventHandler(this.FrmSharePC_OKEvent);
            this.Controls.SetChildIndex(this.TShareName, 0);
            this.Controls.SetChildIndex(this.sbLabel1, 0);
            this.Controls.SetChildIndex(this.BtOK, 0);
            this.Controls.SetChildIndex(this.BtCancel, 0);
            this.Controls.SetChildIndex(this.TPC, 0);
            this.Controls.SetChildIndex(this.sbLabel2, 0);
            this.Controls.SetChildIndex(this.TNotes, 0);
            this.Controls.SetChildIndex(this.sbLabel3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TransactionsController.Controls.SbTextBox TShareName;
        private TransactionsController.Controls.SbLabel sbLabel1;
        private TransactionsController.Controls.SbLabel sbLabel2;
        private TransactionsController.Controls.SbTextBox TPC;
        private TransactionsController.Controls.SbLabel sbLabel3;
        private TransactionsController.Controls.SbTextBox TNotes;
    }
}
