using System;
using Dalratra.Forms.DataEntry;
using Elegant.Ui;
using System.Windows.Forms;
using Dalratra.Classes;
using System.ComponentModel;
using Dalratra.Controls.EnterData;
namespace Dalratra.Forms.DataEntry.Cheques
{
    public partial class FrmDepositOfFeeCollection : FrmCheque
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
        #region FormDesigner
        private void InitializeComponent()
        {
            this.SrhSupplier = new Dalratra.Controls.EnterData.EnterBySearch();
            this.SrhCustomer = new Dalratra.Controls.EnterData.EnterBySearch();
            this.ReferenceText2 = new Dalratra.Controls.EnterData.EnterTextData();
            this.ChkDeposit = new Dalratra.Controls.EnterData.EnterCheckButton();

            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.obdavoPanel1.Controls.Add(this.ReferenceText2);
            this.obdavoPanel1.Controls.Add(this.SrhCustomer);
            this.obdavoPanel1.Controls.Add(this.SrhSupplier);
            this.obdavoPanel1.Controls.Add(this.ChkDeposit);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhSupplier, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhCustomer, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ReferenceText2, 0);
            // 
            // SrhSupplier
            // 
            this.SrhSupplier.AlwaysSearch = false;
            this.SrhSupplier.AutoSave = true;
            this.SrhSupplier.ClearOnNew = true;
            this.SrhSupplier.DefaultKey = "";
            this.SrhSupplier.EnglishWord = "";
            this.SrhSupplier.IsNeeded = false;
            this.SrhSupplier.Language = "";
            this.SrhSupplier.Location = new System.Drawing.Point(25, 155);
            this.SrhSupplier.Name = "SrhSupplier";
            this.SrhSupplier.OrderByColumn = "";
            this.SrhSupplier.ReturnFields = "کوڈ|Code C10,نام|Name C35,اصل خانہ|Main Branch";
            this.SrhSupplier.SaveInField = "Cost";
            this.SrhSupplier.SearchFor = SearchControlType.EntriesPosted;
            this.SrhSupplier.SearchIDField = "ID";
            this.SrhSupplier.SearchinFields = "Code,Name,MainBranch,بنیشن,Nationality";
            this.SrhSupplier.SearchSource = "Trades";
            this.SrhSupplier.Size = new System.Drawing.Size(260, 21);
            this.SrhSupplier.TabIndex = 68;
            this.SrhSupplier.TextEditorWidth = 155;
            this.SrhSupplier.Value = "";
            this.SrhSupplier.Word = "سپلائر";
            // 
            // SrhCustomer
            // 
            this.SrhCustomer.AlwaysSearch = false;
            this.SrhCustomer.AutoSave = true;
            this.SrhCustomer.ClearOnNew = true;
            this.SrhCustomer.DefaultKey = "";
            this.SrhCustomer.EnglishWord = "";
            this.SrhCustomer.IsNeeded = true;
            this.SrhCustomer.Language = "";
            this.SrhCustomer.Location = new System.Drawing.Point(25, 182);
            this.SrhCustomer.Name = "SrhCustomer";
            this.SrhCustomer.OrderByColumn = "";
            this.SrhCustomer.ReturnFields = "ID,Code C8,Name C200,Father,CNIC C15,Mobile C35";
            this.SrhCustomer.SaveInField = "ID";
            this.SrhCustomer.SearchFor = SearchControlType.Accounts;
            this.SrhCustomer.SearchIDField = "ID";
            this.SrhCustomer.SearchinFields = "ID,Code C8,Name C200,Father,CNIC C15,Mobile C35";
            this.SrhCustomer.SearchSource = "Account";
            this.SrhCustomer.Size = new System.Drawing.Size(260, 21);
            this.SrhCustomer.TabIndex = 69;
            this.SrhCustomer.TextEditorWidth = 155;
            this.SrhCustomer.Value = "";
            this.SrhCustomer.Word = "کسٹمر";
            // 
            // ReferenceText2
            // 
            this.ReferenceText2.CaptionLenght = 18;
            this.ReferenceText2.CaptionWidth = 125;
            this.ReferenceText2.EnglishWord = "";
            this.ReferenceText2.IsNeeded = false;
            this.ReferenceText2.IsUnique = false;
            this.ReferenceText2.Language = "";
            this.ReferenceText2.Location = new System.Drawing.Point(330, 182);
            this.ReferenceText2.MinimumSize = new System.Drawing.Size(100, 21);
            this.ReferenceText2.Name = "ReferenceText2";
            this.ReferenceText2.PassChar = (char)0;
            this.ReferenceText2.SaveInField = "Number";
            this.ReferenceText2.Size = new System.Drawing.Size(260, 21);
            this.ReferenceText2.TabIndex = 70;
            this.ReferenceText2.TextEditorWidth = 155;
            this.ReferenceText2.Value = "";
            this.ReferenceText2.Word = "نمبر";
            //
            // ChkDeposit
            //
            this.ChkDeposit.Location = new System.Drawing.Point(330, 209);
            this.ChkDeposit.Name = "ChkDeposit";
            this.ChkDeposit.Size = new System.Drawing.Size(163, 33);
            this.ChkDeposit.TabIndex = 71;
            //
            // FrmDepositOfFeeCollection
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MyDataSource = "FeeCollection";
            this.Name = "FrmDepositOfFeeCollection";
            this.Text = "FrmDepositOfFeeCollection";
            this.Load += new System.EventHandler(this.FrmDepositOfFeeCollection_Load);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }
        private Dalratra.Controls.EnterData.EnterBySearch SrhSupplier;
        private Dalratra.Controls.EnterData.EnterBySearch SrhCustomer;
        internal Dalratra.Controls.EnterData.EnterTextData ReferenceText2;
        private Dalratra.Controls.EnterData.EnterCheckButton ChkDeposit;
        #endregion
    }
}
