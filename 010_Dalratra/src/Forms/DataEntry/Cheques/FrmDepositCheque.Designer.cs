namespace Dalratra.Forms.DataEntry.Cheques
{
    partial class FrmDepositCheque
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
            this.EnterBySearch1 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.EnterBySearch1);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.EnterBySearch1, 0);
            // 
            // EnterBySearch1
            // 
            this.EnterBySearch1.AlwaysSearch = false;
            this.EnterBySearch1.AutoSave = true;
            this.EnterBySearch1.ClearOnNew = true;
            this.EnterBySearch1.DefaultKey = "";
            PropertySetter.Apply(this.EnterBySearch1, StringTable.StringLookup.GetString2(933066), PropertySetter.Id);
            this.EnterBySearch1.IsNeeded = false;
            PropertySetter.Apply(this.EnterBySearch1, StringTable.StringLookup.GetString2(69908), PropertySetter.KeyTip);
            this.EnterBySearch1.Location = new System.Drawing.Point(25, 157);
            PropertySetter.Apply(this.EnterBySearch1, StringTable.StringLookup.GetString2(256390), PropertySetter.Name);
            this.EnterBySearch1.OrderByColumn = "";
            this.EnterBySearch1.ReturnFields = "ID,AccountsSetup.AccountName,CashFlowType,AccountNumber,CardHolderName,CardNumb" +
    "er,CustomerName";
            this.EnterBySearch1.SaveInField = "EntryType";
            this.EnterBySearch1.SearchFor = SearchControlType.EntriesPosted;
            this.EnterBySearch1.SearchIDField = "Accounts.ID";
            this.EnterBySearch1.SearchinFields = ",,AccountNumber";
            this.EnterBySearch1.SearchSource = ",,AccountsSetup On Accounts.AccountNumber=AccountsSetup.AccountCode";
            this.EnterBySearch1.Size = new System.Drawing.Size(260, 21);
            IntPropertySetter.Apply(this.EnterBySearch1, 67, IntPropertySetter.TabIndex);
            this.EnterBySearch1.TabIndex = 155;
            this.EnterBySearch1.Value = "";
            this.EnterBySearch1.Word = "حرك";
            this.EnterBySearch1.ValueChanged += new System.EventHandler(this.EnterBySearch1_ValueChanged);
            // 
            // DepositCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MyDataSource = StringTable.StringLookup.GetString2(933142);
            this.Name = "DepositCheque";
            this.Text = "DepositCheque";
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Dalratra.Controls.EnterData.EnterBySearch EnterBySearch1;
    }
}
