using System.ComponentModel;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmUsersAdministrationOLD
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
            this.txtUserName = new Dalratra.Controls.EnterData.EnterTextData();
            this.txtMore = new Dalratra.Controls.EnterData.EnterTextData();
            this.cmbUserLevel = new Dalratra.Controls.EnterData.EnterComboData();
            this.btnPassword = new Dalratra.Controls.EnterData.PassButton();
            this.enterBySearch1 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterCheckBoxData1 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            //
            // MySec
            //
            this.MySec.Location = new System.Drawing.Point(10, 22);
            this.MySec.Size = new System.Drawing.Size(278, 21);
            this.MySec.Width = 148;
            //
            // obdavoPanel1
            //
            this.obdavoPanel1.Controls.Add(this.txtMore);
            this.obdavoPanel1.Controls.Add(this.enterCheckBoxData1);
            this.obdavoPanel1.Controls.Add(this.btnPassword);
            this.obdavoPanel1.Controls.Add(this.enterBySearch1);
            this.obdavoPanel1.Controls.Add(this.txtUserName);
            this.obdavoPanel1.Controls.Add(this.cmbUserLevel);
            this.obdavoPanel1.Size = new System.Drawing.Size(509, 376);
            this.obdavoPanel1.Controls.SetChildIndex(this.cmbUserLevel, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtUserName, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearch1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.btnPassword, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterCheckBoxData1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtMore, 0);
            //
            // txtUserName
            //
            this.txtUserName.CaptionLenght = 18;
            this.txtUserName.CaptionWidth = 125;
            this.txtUserName.heClass = "00000000-0000-0000-0000-000000000001";
            this.txtUserName.IsNeeded = true;
            this.txtUserName.IsUnique = true;
            this.txtUserName.Location = new System.Drawing.Point(10, 98);
            this.txtUserName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.PassChar = '\0';
            this.txtUserName.RelatedLabel = null;
            this.txtUserName.SaveInField = "";
            this.txtUserName.Size = new System.Drawing.Size(389, 21);
            this.txtUserName.TabIndex = 12;
            this.txtUserName.Text = "";
            this.txtUserName.Width = 272;
            this.txtUserName.Value = "";
            this.txtUserName.Word = "guide";
            //
            // txtMore
            //
            this.txtMore.CaptionLenght = 18;
            this.txtMore.CaptionWidth = 125;
            this.txtMore.heClass = "00000000-0000-0000-0000-000000000002";
            this.txtMore.IsNeeded = false;
            this.txtMore.IsUnique = false;
            this.txtMore.Location = new System.Drawing.Point(10, 263);
            this.txtMore.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtMore.More = true;
            this.txtMore.Name = "txtMore";
            this.txtMore.PassChar = '\0';
            this.txtMore.RelatedLabel = null;
            this.txtMore.SaveInField = "More";
            this.txtMore.Size = new System.Drawing.Size(489, 52);
            this.txtMore.TabIndex = 12;
            this.txtMore.Text = "";
            this.txtMore.Width = 372;
            this.txtMore.Value = "";
            this.txtMore.Word = "More";
            //
            // cmbUserLevel
            //
            this.cmbUserLevel.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbUserLevel.Editable = false;
            this.cmbUserLevel.StartIndex = null;
            this.cmbUserLevel.InternalChange = false;
            this.cmbUserLevel.heClass = "00000000-0000-0000-0000-000000000003";
            this.cmbUserLevel.IsNeeded = false;
            this.cmbUserLevel.LoadFromTable = "";
            this.cmbUserLevel.Location = new System.Drawing.Point(10, 60);
            this.cmbUserLevel.MinimumSize = new System.Drawing.Size(150, 21);
            this.cmbUserLevel.Name = "cmbUserLevel";
            this.cmbUserLevel.SaveInField = "";
            this.cmbUserLevel.Size = new System.Drawing.Size(329, 21);
            this.cmbUserLevel.TabIndex = 13;
            this.cmbUserLevel.TermValueMember = "";
            this.cmbUserLevel.Width = 199;
            this.cmbUserLevel.ValueText = "";
            this.cmbUserLevel.ValueType = Dalratra.Controls.EnterData.ComboValueType.JustForShow;
            this.cmbUserLevel.Word = "UserLevel";
            //
            // btnPassword
            //
            this.btnPassword.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnPassword.heClass = "00000000-0000-0000-0000-000000000004";
            this.btnPassword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPassword.Location = new System.Drawing.Point(121, 136);
            this.btnPassword.MyCommand = "";
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(240, 77);
            this.btnPassword.StartLocation = new System.Drawing.Point(0, 0);
            this.btnPassword.TabIndex = 14;
            this.btnPassword.Text = "guide";
            this.btnPassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPassword.Word = "guide";
            //
            // enterBySearch1
            //
            this.enterBySearch1.AlwaysSearch = false;
            this.enterBySearch1.AutoSave = true;
            this.enterBySearch1.ClearOnNew = true;
            this.enterBySearch1.DefaultKey = "";
            this.enterBySearch1.heClass = "00000000-0000-0000-0000-000000000005";
            this.enterBySearch1.IsNeeded = false;
            this.enterBySearch1.Location = new System.Drawing.Point(10, 226);
            this.enterBySearch1.Name = "enterBySearch1";
            this.enterBySearch1.OrderByColumn = "";
            this.enterBySearch1.RelatedLabel = null;
            this.enterBySearch1.ReturnFields = "";
            this.enterBySearch1.SaveInField = "Name";
            this.enterBySearch1.SearchFor = Dalratra.Controls.EnterData.SearchControlType.Others;
            this.enterBySearch1.SearchIDField = "guide";
            this.enterBySearch1.SearchinFields = "";
            this.enterBySearch1.SearchSource = "Data_UsersLevelView";
            this.enterBySearch1.Size = new System.Drawing.Size(348, 21);
            this.enterBySearch1.TabIndex = 15;
            this.enterBySearch1.Width = 231;
            this.enterBySearch1.Value = "";
            this.enterBySearch1.Word = "Category";
            //
            // enterCheckBoxData1
            //
            this.enterCheckBoxData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.enterCheckBoxData1.CommandKey = "";
            this.enterCheckBoxData1.DefaultValue = false;
            this.enterCheckBoxData1.heClass = "00000000-0000-0000-0000-000000000006";
            this.enterCheckBoxData1.Location = new System.Drawing.Point(340, 60);
            this.enterCheckBoxData1.Name = "Admin";
            this.enterCheckBoxData1.SaveInField = "IsAdmin";
            this.enterCheckBoxData1.Size = new System.Drawing.Size(160, 23);
            this.enterCheckBoxData1.TabIndex = 16;
            this.enterCheckBoxData1.Text = "IsAdmin";
            this.enterCheckBoxData1.Value = 0;
            this.enterCheckBoxData1.Word = "IsAdmin";
            //
            // FrmUsersAdministrationOLD
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Card_SecurityType = CardSecurityType.Card;
            this.ClientSize = new System.Drawing.Size(509, 376);
            this.GuideField = "guide";
            this.MyDataSource = "Data_UsersAdmin";
            this.MySecurityType = SecurityType.ByLevel;
            this.Name = "FrmUsersAdmin";
            this.Text = "FrmUsersAdmin";
            this.Word = "UsersManagement";
            this.Load += new System.EventHandler(this.FrmUsersAdministrationOLD_Load);
            this.DataInsertSuccessfuly += new System.EventHandler(this.FrmUsersAdministrationOLD_DataInsertSuccessfuly);
            this.RecordShown += new System.EventHandler(this.FrmUsersAdministrationOLD_RecordShown);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.FrmUsersAdministrationOLD_DataUpdatedSuccessfuly);
            this.FormLoaded += new System.EventHandler(this.FrmUsersAdministrationOLD_FormLoaded);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Controls.EnterData.EnterTextData txtUserName;
        private Controls.EnterData.EnterTextData txtMore;
        private Controls.EnterData.EnterComboData cmbUserLevel;
        private Controls.EnterData.PassButton btnPassword;
        private Controls.EnterData.EnterBySearch enterBySearch1;
        private Controls.EnterData.EnterCheckBoxData enterCheckBoxData1;
    }
}
