namespace KeyActivationDemo.SpForms
{
    partial class FormOKCancel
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
            this.BtAccept = new KeyActivationDemo.Controls.SpButton();
            this.spButton2 = new KeyActivationDemo.Controls.SpButton();
            this.SuspendLayout();
            // 
            // BtAccept
            // 
            this.BtAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtAccept.CommandType = KeyActivationDemo.Controls.CommandType.None;
            this.BtAccept.Location = new System.Drawing.Point(371, 170);
            this.BtAccept.Name = "BtAccept";
            this.BtAccept.Size = new System.Drawing.Size(105, 23);
            this.BtAccept.TabIndex = 0;
            this.BtAccept.Text = "Accept";
            this.BtAccept.UseVisualStyleBackColor = true;
            this.BtAccept.Click += new System.EventHandler(this.BtAccept_Click);
            // 
            // spButton2
            // 
            this.spButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.spButton2.CommandType = KeyActivationDemo.Controls.CommandType.CloseForm;
            this.spButton2.Location = new System.Drawing.Point(261, 170);
            this.spButton2.Name = "spButton2";
            this.spButton2.Size = new System.Drawing.Size(105, 23);
            this.spButton2.TabIndex = 0;
            this.spButton2.Text = "Close";
            this.spButton2.UseVisualStyleBackColor = true;
            // 
            // FormOKCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 205);
            this.Controls.Add(this.spButton2);
            this.Controls.Add(this.BtAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormOKCancel";
            this.Text = "FormOKCancel";
            this.ResumeLayout(false);

        }

        #endregion

        private KeyActivationDemo.Controls.SpButton BtAccept;
        private KeyActivationDemo.Controls.SpButton spButton2;
    }
}
