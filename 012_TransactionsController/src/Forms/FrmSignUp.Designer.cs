namespace TransactionsController.Forms
{
    partial class FrmSignUp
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
            this.TxPass = new TransactionsController.Controls.SbTextBox();
            this.sbLabel2 = new TransactionsController.Controls.SbLabel();
            this.TxUser = new TransactionsController.Controls.SbTextBox();
            this.sbLabel1 = new TransactionsController.Controls.SbLabel();
            this.TxRePass = new TransactionsController.Controls.SbTextBox();
            this.sbLabel3 = new TransactionsController.Controls.SbLabel();
            this.sbGroupBox1 = new TransactionsController.Controls.SbGroupBox();
            this.sbLabel4 = new TransactionsController.Controls.SbLabel();
            this.TxMail = new TransactionsController.Controls.SbTextBox();
            this.TxPhone = new TransactionsController.Controls.SbTextBox();
            this.sbLabel5 = new TransactionsController.Controls.SbLabel();
            this.TxAddress = new TransactionsController.Controls.SbTextBox();
            this.sbLabel6 = new TransactionsController.Controls.SbLabel();
            this.sbGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(382, 184);
            this.BtOK.Size = new System.Drawing.Size(134, 23);
            this.BtOK.Text = "Sign Up";
            this.BtOK.Word = "Sign Up";
            // 
            // BtCancel
            // 
            this.BtCancel.Location = new System.Drawing.Point(291, 184);
            // 
            // TxPass
            // 
            this.TxPass.IsNeeded = true;
            this.TxPass.Location = new System.Drawing.Point(43, 37);
            this.TxPass.Name = "TxPass";
            this.TxPass.PasswordChar = '*';
            this.TxPass.Size = new System.Drawing.Size(182, 20);
            this.TxPass.TabIndex = 7;
            // 
            // sbLabel2
            // 
            this.sbLabel2.Location = new System.Drawing.Point(7, 14);
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Size = new System.Drawing.Size(130, 20);
            this.sbLabel2.TabIndex = 6;
            this.sbLabel2.Text = "Password";
            this.sbLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel2.Word = "Password";
            // 
            // TxUser
            // 
            this.TxUser.IsNeeded = true;
            this.TxUser.Location = new System.Drawing.Point(42, 30);
            this.TxUser.Name = "TxUser";
            this.TxUser.Size = new System.Drawing.Size(198, 20);
            this.TxUser.TabIndex = 5;
            // 
            // sbLabel1
            // 
            this.sbLabel1.Location = new System.Drawing.Point(6, 7);
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Size = new System.Drawing.Size(117, 20);
            this.sbLabel1.TabIndex = 4;
            this.sbLabel1.Text = "User Name";
            this.sbLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel1.Word = "User Name";
            // 
            // TxRePass
            // 
            this.TxRePass.IsNeeded = true;
            this.TxRePass.Location = new System.Drawing.Point(43, 83);
            this.TxRePass.Name = "TxRePass";
            this.TxRePass.PasswordChar = '*';
            this.TxRePass.Size = new System.Drawing.Size(182, 20);
            this.TxRePass.TabIndex = 9;
            // 
            // sbLabel3
            // 
            this.sbLabel3.Location = new System.Drawing.Point(7, 60);
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Size = new System.Drawing.Size(130, 20);
            this.sbLabel3.TabIndex = 8;
            this.sbLabel3.Text = "Confirm Password";
            this.sbLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel3.Word = "Confirm Password";
            // 
            // sbGroupBox1
            // 
            this.sbGroupBox1.Controls.Add(this.TxRePass);
            this.sbGroupBox1.Controls.Add(this.sbLabel2);
            this.sbGroupBox1.Controls.Add(this.sbLabel3);
            this.sbGroupBox1.Controls.Add(this.TxPass);
            this.sbGroupBox1.Location = new System.Drawing.Point(9, 67);
            this.sbGroupBox1.Name = "sbGroupBox1";
            this.sbGroupBox1.Size = new System.Drawing.Size(231, 111);
            this.sbGroupBox1.TabIndex = 10;
            this.sbGroupBox1.TabStop = false;
            this.sbGroupBox1.Text = "Password";
            this.sbGroupBox1.Word = "Password";
            // 
            // sbLabel4
            // 
            this.sbLabel4.Location = new System.Drawing.Point(255, 7);
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Size = new System.Drawing.Size(117, 20);
            this.sbLabel4.TabIndex = 4;
            this.sbLabel4.Text = "Mail";
            this.sbLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel4.Word = "Mail";
            // 
            // TxMail
            // 
            this.TxMail.IsNeeded = true;
            this.TxMail.Location = new System.Drawing.Point(291, 30);
            this.TxMail.Name = "TxMail";
            this.TxMail.Size = new System.Drawing.Size(222, 20);
            this.TxMail.TabIndex = 5;
            // 
            // TxPhone
            // 
            this.TxPhone.IsNeeded = false;
            this.TxPhone.Location = new System.Drawing.Point(291, 76);
            this.TxPhone.Name = "TxPhone";
            this.TxPhone.Size = new System.Drawing.Size(222, 20);
            this.TxPhone.TabIndex = 12;
            // 
            // sbLabel5
            // 
            this.sbLabel5.Location = new System.Drawing.Point(255, 53);
            this.sbLabel5.Name = "sbLabel5";
            this.sbLabel5.Size = new System.Drawing.Size(117, 20);
            this.sbLabel5.TabIndex = 11;
            this.sbLabel5.Text = "Phone";
            this.sbLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel5.Word = "Phone";
            // 
            // TxAddress
            // 
            this.TxAddress.IsNeeded = false;
            this.TxAddress.Location = new System.Drawing.Point(291, 122);
            this.TxAddress.Multiline = true;
            this.TxAddress.Name = "TxAddress";
            this.TxAddress.Size = new System.Drawing.Size(222, 48);
            this.TxAddress.TabIndex = 14;
            // 
            // sbLabel6
            // 
            this.sbLabel6.Location = new System.Drawing.Point(255, 99);
            this.sbLabel6.Name = "sbLabel6";
            this.sbLabel6.Size = new System.Drawing.Size(117, 20);
            this.sbLabel6.TabIndex = 13;
            this.sbLabel6.Text = "Address";
            this.sbLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabel6.Word = "Address";
            // 
            // FrmSignUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 216);
            this.Controls.Add(this.TxAddress);
            this.Controls.Add(this.sbLabel6);
            this.Controls.Add(this.TxPhone);
            this.Controls.Add(this.sbLabel5);
            this.Controls.Add(this.sbGroupBox1);
            this.Controls.Add(this.TxMail);
            this.Controls.Add(this.sbLabel4);
            this.Controls.Add(this.TxUser);
            this.Controls.Add(this.sbLabel1);
            this.Name = "FrmSignUp";
            this.Text = "Activate Service On Web";
            this.Word = "Activate Service On Web";
            this.OKEvent += new System.ComponentModel.CancelEventHandler(this.FrmSignUp_OKEvent);
            this.Controls.SetChildIndex(this.BtOK, 0);
            this.Controls.SetChildIndex(this.BtCancel, 0);
            this.Controls.SetChildIndex(this.sbLabel1, 0);
            this.Controls.SetChildIndex(this.TxUser, 0);
            this.Controls.SetChildIndex(this.sbLabel4, 0);
            this.Controls.SetChildIndex(this.TxMail, 0);
            this.Controls.SetChildIndex(this.sbGroupBox1, 0);
            this.Controls.SetChildIndex(this.sbLabel5, 0);
            this.Controls.SetChildIndex(this.TxPhone, 0);
            this.Controls.SetChildIndex(this.sbLabel6, 0);
            this.Controls.SetChildIndex(this.TxAddress, 0);
            this.sbGroupBox1.ResumeLayout(false);
            this.sbGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TransactionsController.Controls.SbTextBox TxPass;
        private TransactionsController.Controls.SbLabel sbLabel2;
        private TransactionsController.Controls.SbTextBox TxUser;
        private TransactionsController.Controls.SbLabel sbLabel1;
        private TransactionsController.Controls.SbTextBox TxRePass;
        private TransactionsController.Controls.SbLabel sbLabel3;
        private TransactionsController.Controls.SbGroupBox sbGroupBox1;
        private TransactionsController.Controls.SbLabel sbLabel4;
        private TransactionsController.Controls.SbTextBox TxMail;
        private TransactionsController.Controls.SbTextBox TxPhone;
        private TransactionsController.Controls.SbLabel sbLabel5;
        private TransactionsController.Controls.SbTextBox TxAddress;
        private TransactionsController.Controls.SbLabel sbLabel6;
    }
}
