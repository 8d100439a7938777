namespace TransactionsController.Forms
{
    partial class FrmOptions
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
            this.sbLabel3 = new TransactionsController.Controls.SbLabel();
            this.spDataTextBox1 = new TransactionsController.Controls.SpDataTextBox();
            this.sbLabel1 = new TransactionsController.Controls.SbLabel();
            this.sbLabel2 = new TransactionsController.Controls.SbLabel();
            this.spDataNumberBox1 = new TransactionsController.Controls.SpDataNumberBox();
            this.spDataCheckBox1 = new TransactionsController.Controls.SpDataCheckBox();
            this.SuspendLayout();
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(190, 130);
            // 
            // BtCancel
            // 
            this.BtCancel.Location = new System.Drawing.Point(98, 130);
            // 
            // sbLabel3
            // 
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.Location = new System.Drawing.Point(3, 9);
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Size = new System.Drawing.Size(95, 13);
            this.sbLabel3.TabIndex = 11;
            this.sbLabel3.Text = "Activation Settings";
            this.sbLabel3.Word = "Activation Settings";
            // 
            // spDataTextBox1
            // 
            this.spDataTextBox1.DataSource = "Address";
            this.spDataTextBox1.IsNeeded = false;
            this.spDataTextBox1.KeyLocation = "SOFTWARE\\SpActivation\\ProxyServer";
            this.spDataTextBox1.KeyType = TransactionsController.Classes.SpKeyActivationType.LocalMachine;
            this.spDataTextBox1.Location = new System.Drawing.Point(85, 36);
            this.spDataTextBox1.Name = "spDataTextBox1";
            this.spDataTextBox1.Size = new System.Drawing.Size(192, 20);
            this.spDataTextBox1.TabIndex = 8;
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.Location = new System.Drawing.Point(4, 39);
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Size = new System.Drawing.Size(74, 13);
            this.sbLabel1.TabIndex = 9;
            this.sbLabel1.Text = "Proxy Address";
            this.sbLabel1.Word = "Proxy Address";
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.Location = new System.Drawing.Point(4, 65);
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Size = new System.Drawing.Size(55, 13);
            this.sbLabel2.TabIndex = 10;
            this.sbLabel2.Text = "Proxy Port";
            this.sbLabel2.Word = "Proxy Port";
            // 
            // spDataNumberBox1
            // 
            this.spDataNumberBox1.DataSource = "Port";
            this.spDataNumberBox1.KeyLocation = "SOFTWARE\\SpActivation\\ProxyServer";
            this.spDataNumberBox1.KeyType = TransactionsController.Classes.SpKeyActivationType.LocalMachine;
            this.spDataNumberBox1.Location = new System.Drawing.Point(85, 62);
            this.spDataNumberBox1.Name = "spDataNumberBox1";
            this.spDataNumberBox1.Size = new System.Drawing.Size(100, 20);
            this.spDataNumberBox1.TabIndex = 7;
            // 
            // spDataCheckBox1
            // 
            this.spDataCheckBox1.AutoSize = true;
            this.spDataCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.spDataCheckBox1.DataSource = "Without_https";
            this.spDataCheckBox1.KeyLocation = "SOFTWARE\\SpActivation";
            this.spDataCheckBox1.KeyType = TransactionsController.Classes.SpKeyActivationType.NotSet;
            this.spDataCheckBox1.Location = new System.Drawing.Point(33, 94);
            this.spDataCheckBox1.Name = "spDataCheckBox1";
            this.spDataCheckBox1.Size = new System.Drawing.Size(171, 17);
            this.spDataCheckBox1.TabIndex = 12;
            this.spDataCheckBox1.Text = "Do Not Use (https) Connection";
            this.spDataCheckBox1.UseVisualStyleBackColor = true;
            this.spDataCheckBox1.Word = "Do Not Use (https) Connection";
            // 
            // FrmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 162);
            this.Controls.Add(this.spDataCheckBox1);
            this.Controls.Add(this.sbLabel3);
            this.Controls.Add(this.spDataTextBox1);
            this.Controls.Add(this.sbLabel1);
            this.Controls.Add(this.sbLabel2);
            this.Controls.Add(this.spDataNumberBox1);
            this.Name = "FrmOptions";
            this.RightToLeftLayout = false;
            this.Text = "Options";
            this.Word = "Options";
            this.Controls.SetChildIndex(this.BtOK, 0);
            this.Controls.SetChildIndex(this.BtCancel, 0);
            this.Controls.SetChildIndex(this.spDataNumberBox1, 0);
            this.Controls.SetChildIndex(this.sbLabel2, 0);
            this.Controls.SetChildIndex(this.sbLabel1, 0);
            this.Controls.SetChildIndex(this.spDataTextBox1, 0);
            this.Controls.SetChildIndex(this.sbLabel3, 0);
            this.Controls.SetChildIndex(this.spDataCheckBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TransactionsController.Controls.SbLabel sbLabel3;
        private TransactionsController.Controls.SpDataTextBox spDataTextBox1;
        private TransactionsController.Controls.SbLabel sbLabel1;
        private TransactionsController.Controls.SbLabel sbLabel2;
        private TransactionsController.Controls.SpDataNumberBox spDataNumberBox1;
        private TransactionsController.Controls.SpDataCheckBox spDataCheckBox1;
    }
}
