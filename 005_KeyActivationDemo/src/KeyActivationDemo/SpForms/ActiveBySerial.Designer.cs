namespace KeyActivationDemo.SpForms
{
    partial class ActiveBySerial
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
            this.spLabel1 = new KeyActivationDemo.Controls.SpLabel();
            this.spLabel2 = new KeyActivationDemo.Controls.SpLabel();
            this.TXSerial = new KeyActivationDemo.Controls.SpTextBox();
            this.TxPass = new KeyActivationDemo.Controls.SpTextBox();
            this.Lpl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // spLabel1
            // 
            this.spLabel1.AutoSize = true;
            this.spLabel1.Location = new System.Drawing.Point(16, 17);
            this.spLabel1.Name = "spLabel1";
            this.spLabel1.Size = new System.Drawing.Size(54, 13);
            this.spLabel1.TabIndex = 1;
            this.spLabel1.Text = "Serial Key";
            // 
            // spLabel2
            // 
            this.spLabel2.AutoSize = true;
            this.spLabel2.Location = new System.Drawing.Point(16, 61);
            this.spLabel2.Name = "spLabel2";
            this.spLabel2.Size = new System.Drawing.Size(53, 13);
            this.spLabel2.TabIndex = 1;
            this.spLabel2.Text = "Password";
            // 
            // TXSerial
            // 
            this.TXSerial.Location = new System.Drawing.Point(85, 14);
            this.TXSerial.Name = "TXSerial";
            this.TXSerial.Size = new System.Drawing.Size(253, 20);
            this.TXSerial.TabIndex = 2;
            // 
            // TxPass
            // 
            this.TxPass.Location = new System.Drawing.Point(85, 58);
            this.TxPass.Name = "TxPass";
            this.TxPass.Size = new System.Drawing.Size(253, 20);
            this.TxPass.TabIndex = 2;
            // 
            // Lpl
            // 
            this.Lpl.Location = new System.Drawing.Point(12, 98);
            this.Lpl.Name = "Lpl";
            this.Lpl.Size = new System.Drawing.Size(464, 55);
            this.Lpl.TabIndex = 3;
            this.Lpl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ActiveBySerial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 205);
            this.Controls.Add(this.Lpl);
            this.Controls.Add(this.TxPass);
            this.Controls.Add(this.TXSerial);
            this.Controls.Add(this.spLabel1);
            this.Controls.Add(this.spLabel2);
            this.Name = "ActiveBySerial";
            this.Text = "ActiveBySerial";
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.ActiveBySerial_Accepted);
            this.Controls.SetChildIndex(this.spLabel2, 0);
            this.Controls.SetChildIndex(this.spLabel1, 0);
            this.Controls.SetChildIndex(this.TXSerial, 0);
            this.Controls.SetChildIndex(this.TxPass, 0);
            this.Controls.SetChildIndex(this.Lpl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private KeyActivationDemo.Controls.SpLabel spLabel1;
        private KeyActivationDemo.Controls.SpLabel spLabel2;
        private KeyActivationDemo.Controls.SpTextBox TXSerial;
        private KeyActivationDemo.Controls.SpTextBox TxPass;
        private System.Windows.Forms.Label Lpl;




    }
}
