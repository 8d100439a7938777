/*
 * A Windows Forms data-entry card that binds name, forename, mobile, address, picture and account
 * lookups to record fields through each control's SaveInField. A checkbox picks which of two
 * account lookups is required and editable. When it is ticked, inserting a record first writes a
 * new row to another table and then puts that row's generated number into the client account
 * lookup. Showing an existing record hides the checkbox and personal lookup, and starting a new
 * record shows them again.
 */
using Dalratra.Classes;
using Dalratra.Controls.Enums;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Dalratra.Forms.DataEntry.Service
{
    public class TechnicalsCardsOLD : Inherits.FormDataEntry
    {  
        #region[declarations]
        private System.ComponentModel.IContainer components = null;
        private Controls.EnterData.EnterTextData txtName;
        private Controls.EnterData.EnterTextData txtForeName;
        private Controls.EnterData.EnterTextData txtMobile;
        private Controls.EnterData.EnterTextData txtAddress;
        private Controls.EnterData.EnterBySearch txtResponsable;
        private Controls.Ribbon.XtrCheckBox chkIsPersonnalAccount;
        /// <summary>
        /// Its SaveInField is empty, so its value reaches the database only through the SQL insert
        /// in TechnicalsCards_DataWillBeInsert.
        /// </summary>
        private Controls.EnterData.EnterBySearch txtAccountPerson;
        private Controls.EnterData.EnterBySearch txtAccountClient;
        private Controls.Ribbon.ObdavoButton btnBrowse;
        private Controls.EnterData.EnterImageData txtPic;
        #endregion
        #region[Constructors]
        public TechnicalsCardsOLD()
           : base()
        {
            InitializeComponent();
            this.addButton.Visible = false;
        }

        #region[Events]

        private void TechnicalsCards_Load(object sender, EventArgs e) 
         {
            // txtResponsable is hidden in the designer, so this value cannot be edited on the
            // form.
            this.txtResponsable.Value = "DefaultResponsible";
        }

        private void chkIsPersonnalAccount_CheckedChanged(object sender, EventArgs e) 
        { 
          
            // Exactly one lookup is required and editable at a time: ticked makes the personal
            // lookup active and the client lookup read-only, and unticked does the reverse.
            txtAccountClient.IsNeeded = !(chkIsPersonnalAccount.Checked);
            txtAccountClient.ReadOnly = chkIsPersonnalAccount.Checked;
            txtAccountPerson.IsNeeded = chkIsPersonnalAccount.Checked;
            txtAccountPerson.ReadOnly = !(chkIsPersonnalAccount.Checked);
            
            // Clears the lookup that just became read-only, so a value picked earlier is not kept.
            if (chkIsPersonnalAccount.Checked)
            {
                txtAccountClient.Value = ""; }
            else
            {
                txtAccountPerson.Value = ""; }
            }
        /// <summary>
        /// Never cancels the insert. The new row's ACC110_Name comes from the forename field.
        /// </summary>
        private void TechnicalsCards_DataWillBeInsert(object sender, CancelEventArgs e)
        {
           if (chkIsPersonnalAccount.Checked)
            {
                string _no = Functions.GenerateNumber().ToString();
                string _refGroup = DatabaseValues.AccountClosingAccount(txtAccountPerson.Value);
                string _newcode = DatabaseValues.NewAccountCode(txtAccountPerson.Value, 1);

                Functions.ExcuteThis("insert into " + Variables.TablesNames.tblAcc110_Building +
                            " (ACC110_No,ACC110_RefGroup,ACC110_Code,ACC110_Name,USR000_AccountCode) values('" + SqlText(_no) + "','" + SqlText(_refGroup) + "','" + SqlText(_newcode) + "','" +
                            SqlText(txtForeName.Text) + "','" + SqlText(txtAccountPerson.Value) + "')");
                                // txtAccountClient saves into USR000_Code, so the stored record
                                // refers to the number generated for the new row.
                                txtAccountClient.Value = _no;
             }
        }
        private void TechnicalsCards_RecordShown(object sender, EventArgs e) 
         {
            txtAccountPerson.Visible = false;
            chkIsPersonnalAccount.Visible = false;
            // Unticking fires CheckedChanged only if the box was ticked, and that handler makes
            // the client lookup required again.
            chkIsPersonnalAccount.Checked = false;
       }
        private void TechnicalsCards_DataRecordNew(object sender, CancelEventArgs e)
        {
            txtAccountPerson.Visible = true;
            chkIsPersonnalAccount.Visible = true;
        }
        #endregion
        #endregion
        #region[Methodes]

        /// <summary>
        /// Doubles each single quote so text stays inside a quoted SQL literal, for example O'Neil
        /// becomes O''Neil. A null value gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
               {
                          if (disposing && (this.components != null))
                                     {
                                     this.components.Dispose();
                                     }
                          base.Dispose(disposing);
                 }
        /// <summary>
                /// Required method for Designer support - do not modify 
                /// the contents of this method with the code editor.
                /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new Controls.EnterData.EnterTextData();
            this.txtForeName = new Controls.EnterData.EnterTextData();
            this.txtMobile = new Controls.EnterData.EnterTextData();
            this.txtAddress = new Controls.EnterData.EnterTextData();
            this.txtResponsable = new Controls.EnterData.EnterBySearch();
            this.chkIsPersonnalAccount = new Controls.Ribbon.XtrCheckBox();
            this.txtAccountPerson = new Controls.EnterData.EnterBySearch();
            this.txtAccountClient = new Controls.EnterData.EnterBySearch();
            this.btnBrowse = new Controls.Ribbon.ObdavoButton();
            this.txtPic = new Controls.EnterData.EnterImageData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPic)).BeginInit();
            this.SuspendLayout();
            // 
            // MySec
            // 
            this.MySec.Location = new System.Drawing.Point(10, 10);
            this.MySec.Size = new System.Drawing.Size(278, 21);
            this.MySec.To = 148;
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.btnBrowse);
            this.obdavoPanel1.Controls.Add(this.txtPic);
            this.obdavoPanel1.Controls.Add(this.chkIsPersonnalAccount);
            this.obdavoPanel1.Controls.Add(this.txtAccountPerson);
            this.obdavoPanel1.Controls.Add(this.txtAccountClient);
            this.obdavoPanel1.Controls.Add(this.txtResponsable);
            this.obdavoPanel1.Controls.Add(this.txtAddress);
            this.obdavoPanel1.Controls.Add(this.txtMobile);
            this.obdavoPanel1.Controls.Add(this.txtName);
            this.obdavoPanel1.Controls.Add(this.txtForeName);
            this.obdavoPanel1.Size = new System.Drawing.Size(612, 386);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtForeName, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtName, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtMobile, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtAddress, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtResponsable, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtAccountClient, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtAccountPerson, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.chkIsPersonnalAccount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtPic, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.btnBrowse, 0);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.CaptionLenght = 18;
            this.txtName.CaptionWidth = 125;
            this.txtName.CommandKey = "tname";
            this.txtName.IsNeeded = false;
            this.txtName.IsUnique = false;
            this.txtName.Language = "Default";
            this.txtName.Location = new System.Drawing.Point(13, 130);
            this.txtName.MaximumSize = new System.Drawing.Size(568, 54);
            this.txtName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.PassChar = '\0';
            this.txtName.SaveInField = "CARD_Name";
            this.txtName.Size = new System.Drawing.Size(398, 54);
            this.txtName.TabIndex = 15;
            this.txtName.To = 281;
            this.txtName.Value = "";
            this.txtName.Word = "tnameD";
            // 
            // txtForeName
            // 
            this.txtForeName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtForeName.CaptionLenght = 18;
            this.txtForeName.CaptionWidth = 125;
            this.txtForeName.CommandKey = "tfstname";
            this.txtForeName.IsNeeded = true;
            this.txtForeName.IsUnique = true;
            this.txtForeName.Language = "Default";
            this.txtForeName.Location = new System.Drawing.Point(13, 49);
            this.txtForeName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtForeName.Name = "txtForeName";
            this.txtForeName.PassChar = '\0';
            this.txtForeName.SaveInField = "CARD_ForeName";
            this.txtForeName.Size = new System.Drawing.Size(398, 21);
            this.txtForeName.TabIndex = 13;
            this.txtForeName.To = 281;
            this.txtForeName.Value = "";
            this.txtForeName.Word = "tfstnameD";
            // 
            // txtMobile
            // 
            this.txtMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMobile.CaptionLenght = 18;
            this.txtMobile.CaptionWidth = 125;
            this.txtMobile.CommandKey = "tsmobile";
            this.txtMobile.IsNeeded = false;
            this.txtMobile.IsUnique = false;
            this.txtMobile.Language = "Default";
            this.txtMobile.Location = new System.Drawing.Point(13, 209);
            this.txtMobile.MaximumSize = new System.Drawing.Size(568, 54);
            this.txtMobile.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtMobile.Multiline = true;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.PassChar = '\0';
            this.txtMobile.SaveInField = "CARD_Mobile";
            this.txtMobile.Size = new System.Drawing.Size(398, 54);
            this.txtMobile.TabIndex = 17;
            this.txtMobile.To = 281;
            this.txtMobile.Value = "";
            this.txtMobile.Word = "CARD_Mobile";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.CaptionLenght = 18;
            this.txtAddress.CaptionWidth = 125;
            this.txtAddress.CommandKey = "tadd";
            this.txtAddress.IsNeeded = false;
            this.txtAddress.IsUnique = true;
            this.txtAddress.Language = "Default";
            this.txtAddress.Location = new System.Drawing.Point(13, 91);
            this.txtAddress.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.PassChar = '\0';
            this.txtAddress.SaveInField = "CARD_Add";
            this.txtAddress.Size = new System.Drawing.Size(398, 21);
            this.txtAddress.TabIndex = 18;
            this.txtAddress.To = 281;
            this.txtAddress.Value = "";
            this.txtAddress.Word = "CARD_Add";
            // 
            // txtResponsable
            // 
            this.txtResponsable.AlwaysSearch = false;
            this.txtResponsable.AutoSave = true;
            this.txtResponsable.ClearOnNew = false;
            this.txtResponsable.DefaultKey = "";
            this.txtResponsable.CommandKey = "ttrp";
            this.txtResponsable.IsNeeded = false;
            this.txtResponsable.Language = "Default";
            this.txtResponsable.Location = new System.Drawing.Point(307, 28);
            this.txtResponsable.Name = "txtResponsable";
            this.txtResponsable.OrderByColumn = "";
            this.txtResponsable.ReturnFields = "USR000_AccountName";
            this.txtResponsable.SaveInField = "CARD_ResponsibleID";
            this.txtResponsable.SearchFor = Dalratra.Controls.Enums.SearchControlType.None;
            this.txtResponsable.SearchIDField = "USR000_ID";
            this.txtResponsable.SearchinFields = "USR000_AccountName";
            this.txtResponsable.SearchSource = "SELECT USR000_AccountCode,USR000_AccountName FROM USR000_Accounts WHERE(USR000_Type='Equipe')";
            this.txtResponsable.Size = new System.Drawing.Size(284, 21);
            this.txtResponsable.TabIndex = 35;
            this.txtResponsable.To = 167;
            this.txtResponsable.Value = "";
            this.txtResponsable.Visible = false;
            this.txtResponsable.Word = "";
            // 
            // chkIsPersonnalAccount
            // 
            this.chkIsPersonnalAccount.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.chkIsPersonnalAccount.CommandKey = "ip";
            this.chkIsPersonnalAccount.Location = new System.Drawing.Point(354, 291);
            this.chkIsPersonnalAccount.Name = "chkIsPersonnalAccount";
            this.chkIsPersonnalAccount.Size = new System.Drawing.Size(237, 23);
            this.chkIsPersonnalAccount.TabIndex = 39;
            this.chkIsPersonnalAccount.Text = "Personal account";
            this.chkIsPersonnalAccount.Word = "ipD";
            this.chkIsPersonnalAccount.CheckedChanged += new System.EventHandler(this.chkIsPersonnalAccount_CheckedChanged);
            // 
            // txtAccountPerson
            // 
            this.txtAccountPerson.AlwaysSearch = false;
            this.txtAccountPerson.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtAccountPerson.AutoSave = false;
            this.txtAccountPerson.ClearOnNew = false;
            this.txtAccountPerson.DefaultKey = "";
            this.txtAccountPerson.CommandKey = "accp";
            this.txtAccountPerson.IsNeeded = false;
            this.txtAccountPerson.Language = "";
            this.txtAccountPerson.Location = new System.Drawing.Point(354, 317);
            this.txtAccountPerson.MaximumSize = new System.Drawing.Size(250, 21);
            this.txtAccountPerson.Name = "txtAccountPerson";
            this.txtAccountPerson.OrderByColumn = "";
            this.txtAccountPerson.ReadOnly = true;
            this.txtAccountPerson.ReturnFields = "USR000_AccountCode,USR000_AccountName";
            this.txtAccountPerson.SaveInField = "";
            this.txtAccountPerson.SearchFor = Dalratra.Controls.Enums.SearchControlType.Accounts;
            this.txtAccountPerson.SearchIDField = "USR000_ID";
            this.txtAccountPerson.SearchinFields = "USR000_AccountCode,USR000_AccountName";
            this.txtAccountPerson.SearchSource = "SELECT USR000_AccountCode,USR000_AccountName FROM USR000_Accounts WHERE(USR000_AccClass='P')";
            this.txtAccountPerson.Size = new System.Drawing.Size(219, 21);
            this.txtAccountPerson.TabIndex = 40;
            this.txtAccountPerson.To = 213;
            this.txtAccountPerson.Value = "";
            this.txtAccountPerson.Word = "";
            // 
            // txtAccountClient
            // 
            this.txtAccountClient.AlwaysSearch = false;
            this.txtAccountClient.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtAccountClient.AutoSave = true;
            this.txtAccountClient.ClearOnNew = true;
            this.txtAccountClient.DefaultKey = "";
            this.txtAccountClient.CommandKey = "accc";
            this.txtAccountClient.IsNeeded = true;
            this.txtAccountClient.Language = "Accounts";
            this.txtAccountClient.Location = new System.Drawing.Point(22, 317);
            this.txtAccountClient.MaximumSize = new System.Drawing.Size(302, 21);
            this.txtAccountClient.Name = "txtAccountClient";
            this.txtAccountClient.OrderByColumn = "";
            this.txtAccountClient.ReturnFields = "USR000_AccountCode,USR000_AccountName";
            this.txtAccountClient.SaveInField = "USR000_Code";
            this.txtAccountClient.SearchFor = Dalratra.Controls.Enums.SearchControlType.Accounts;
            this.txtAccountClient.SearchIDField = "USR000_ID";
            this.txtAccountClient.SearchinFields = "USR000_AccountCode,USR000_AccountName";
            this.txtAccountClient.SearchSource = "SELECT USR000_AccountCode,USR000_AccountName FROM USR000_Accounts WHERE(USR000_AccClass='C')";
            this.txtAccountClient.Size = new System.Drawing.Size(271, 21);
            this.txtAccountClient.TabIndex = 38;
            this.txtAccountClient.To = 172;
            this.txtAccountClient.Value = "";
            this.txtAccountClient.Word = "0";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnBrowse.CommandKey = "Browse";
            this.btnBrowse.Location = new System.Drawing.Point(430, 249);
            this.btnBrowse.MyCommand = "";
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(170, 23);
            this.btnBrowse.StartLocation = new System.Drawing.Point(0, 0);
            this.btnBrowse.TabIndex = 42;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Word = "Browse";
            // 
            // txtPic
            // 
            this.txtPic.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.txtPic.BackColor = System.Drawing.Color.Transparent;
            this.txtPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPic.BrowseButton = this.btnBrowse;
            this.txtPic.Location = new System.Drawing.Point(430, 65);
            this.txtPic.Name = "txtPic";
            this.txtPic.SaveInField = "CARD_Pic";
            this.txtPic.Size = new System.Drawing.Size(170, 177);
            this.txtPic.SizeView = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.txtPic.To = 41;
            this.txtPic.UseFastMode = false;
            this.txtPic.Word = "Browse";
            // 
            // TechnicalsCards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Card_SecurityType = CardSecurityType.Card;
            this.ClientSize = new System.Drawing.Size(612, 386);
            this.MyDataSource = "USR000_Accounts";
            this.MySecurityType = SecurityType.ByLevel;  
            this.TabText = "TechnicalsCards";
            this.Text = "TechnicalsCards";
            this.Word = "TechnicalsCards";
            this.Load += new System.EventHandler(this.TechnicalsCards_Load);
            this.RecordShown += new System.EventHandler(this.TechnicalsCards_RecordShown);
            this.DataWillBeInsert += new System.ComponentModel.CancelEventHandler(this.TechnicalsCards_DataWillBeInsert);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.TechnicalsCards_DataRecordNew);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPic)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
