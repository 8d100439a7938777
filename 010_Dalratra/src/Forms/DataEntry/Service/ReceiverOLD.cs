/*
 * Edits records of the Center data source on the inherited data-entry form, with the add button
 * hidden. A checkbox chooses how the record's account is supplied: the user picks an existing
 * account, or a new account is created under a chosen parent account when the record is inserted.
 * The checkbox and parent-account picker are shown only for new records and hidden whenever a
 * stored record is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dalratra.Controls;

using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Service
{
	public class ReceiverOLD : Dalratra.Forms.Inherits.FormDataEntry
	{
        
        private Dalratra.Controls.EnterData.EnterTextData text_Code;
        private Dalratra.Controls.EnterData.EnterTextData text_Name12;
        private Dalratra.Controls.EnterData.EnterTextData text_Name11;
        private Dalratra.Controls.EnterData.EnterTextData text_Name13;
        private Dalratra.Controls.EnterData.EnterBySearch search_CentreName;
        private Dalratra.Controls.Ribbon.XtrCheckBox xtraCheckBox1;
        private Dalratra.Controls.EnterData.EnterBySearch search_CenterCode;
        private Dalratra.Controls.EnterData.EnterBySearch lit_Client_AccountOF;
        private Dalratra.Controls.Ribbon.ObdavoButton AssignAss;
        private Dalratra.Controls.EnterData.EnterImageData photobox2;

		public ReceiverOLD()
		{
            components = null;
            
			InitializeComponent();

            addButton.Visible = false;
        }

        private void DataEntry_Load(object c, System.EventArgs e)
        {
            search_CentreName.Value = Name;
        }

        /// <summary>
        /// Makes the two account pickers mutually exclusive: checked means the parent account is
        /// required and editable while the direct account is read-only and cleared; unchecked
        /// reverses both and clears the parent.
        /// </summary>
        private void xtraCheckBox1_CheckStateChanged(object c, System.EventArgs e)
        {
	         lit_Client_AccountOF.IsNeeded = !xtraCheckBox1.Checked;
	         lit_Client_AccountOF.ReadOnly = xtraCheckBox1.Checked;

	         search_CenterCode.IsNeeded = xtraCheckBox1.Checked;
	         search_CenterCode.ReadOnly = !xtraCheckBox1.Checked;

            if (xtraCheckBox1.Checked)
            {
                lit_Client_AccountOF.Value = "";
            }
            else
            {
                search_CenterCode.Value = "";
            }
        }

        /// <summary>
        /// Hiding these here and showing them again in DataEntry_DataRecordNew confines the
        /// parent-account option to records that are not yet saved.
        /// </summary>
        private void DataEntry_RecordShown(object c, System.EventArgs e)
        {
            search_CenterCode.Visible = false;
            xtraCheckBox1.Visible = false;
            xtraCheckBox1.IsSearchable = false;
        }

        private void DataEntry_DataRecordNew(object c, System.ComponentModel.CancelEventArgs e)
        {
            search_CenterCode.Visible = true;
            xtraCheckBox1.Visible = true;
        }

        /// <summary>
        /// Doubles single quotes so values can sit inside quoted SQL literals; for example O'Neil
        /// becomes O''Neil, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs before the record is inserted. When checked, it inserts an Account row named after
        /// text_Name13 under the chosen parent, then stores the new row's GUID in
        /// lit_Client_AccountOF so the record saved afterwards refers to it. When unchecked, the
        /// user's chosen account is kept.
        /// </summary>
        private void DataEntry_DataWillBeInsert(object c, System.ComponentModel.CancelEventArgs e)
        {
            if (xtraCheckBox1.Checked)
            {
                string AccountID = Guid.NewGuid().ToString();
                string OldAccountCode = DatabaseValues.AccountClosingAccount(search_CenterCode.Value);
                string NewAccountCode = DatabaseValues.NewAccountCode(search_CenterCode.Value, 1);

                Functions.ExcuteThis("Insert Into Account (ID, Acc_CodeOLD, Acc_Code, Acc_Name, Acc_Header) Values ('" + AccountID + "', '" + SqlText(OldAccountCode) + "', '" + SqlText(NewAccountCode) + "', '" + SqlText(text_Name13.Value) + "', '" + SqlText(search_CenterCode.Value) + "')");
                lit_Client_AccountOF.Value = AccountID;
            }
        }
    



        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the components container only on an explicit dispose, and only if one was
			// created.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
		{
            this.text_Code = new Dalratra.Controls.EnterData.EnterTextData();
            this.text_Name12 = new Dalratra.Controls.EnterData.EnterTextData();
            this.text_Name11 = new Dalratra.Controls.EnterData.EnterTextData();
            this.text_Name13 = new Dalratra.Controls.EnterData.EnterTextData();
            this.search_CentreName = new Dalratra.Controls.EnterData.EnterBySearch();
            this.xtraCheckBox1 = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.search_CenterCode = new Dalratra.Controls.EnterData.EnterBySearch();
            this.lit_Client_AccountOF = new Dalratra.Controls.EnterData.EnterBySearch();
            this.AssignAss = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.photobox2 = new Dalratra.Controls.EnterData.EnterImageData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.photobox2)).BeginInit();
            this.SuspendLayout();
            // 
            // MySec
            // 
            this.MySec.Location = new System.Drawing.Point(23, 26);
            this.MySec.Size = new System.Drawing.Size(265, 21);
            this.MySec.Width = 135;
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.AssignAss);
            this.obdavoPanel1.Controls.Add(this.photobox2);
            this.obdavoPanel1.Controls.Add(this.xtraCheckBox1);
            this.obdavoPanel1.Controls.Add(this.search_CenterCode);
            this.obdavoPanel1.Controls.Add(this.lit_Client_AccountOF);
            this.obdavoPanel1.Controls.Add(this.search_CentreName);
            this.obdavoPanel1.Controls.Add(this.text_Code);
            this.obdavoPanel1.Controls.Add(this.text_Name12);
            this.obdavoPanel1.Controls.Add(this.text_Name11);
            this.obdavoPanel1.Controls.Add(this.text_Name13);
            this.obdavoPanel1.Size = new System.Drawing.Size(612, 386);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.text_Name13, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.text_Name11, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.text_Name12, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.text_Code, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.search_CentreName, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.lit_Client_AccountOF, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.search_CenterCode, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.xtraCheckBox1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.photobox2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.AssignAss, 0);
            // 
            // text_Code
            // 
            this.text_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.text_Code.CaptionLenght = 18;
            this.text_Code.CaptionWidth = 125;
            this.text_Code.currentConditions = "";
            this.text_Code.IsNeeded = false;
            this.text_Code.IsUnique = true;
            this.text_Code.Location = new System.Drawing.Point(23, 105);
            this.text_Code.MinimumSize = new System.Drawing.Size(100, 21);
            this.text_Code.Name = "text_Code";
            this.text_Code.PassChar = '\0';
            this.text_Code.SaveInField = "center_code";
            this.text_Code.Size = new System.Drawing.Size(362, 21);
            this.text_Code.TabIndex = 23;
            this.text_Code.Width = 245;
            this.text_Code.Value = "";
            this.text_Code.Word = "center_code";
            // 
            // text_Name12
            // 
            this.text_Name12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.text_Name12.CaptionLenght = 18;
            this.text_Name12.CaptionWidth = 125;
            this.text_Name12.currentConditions = "";
            this.text_Name12.IsNeeded = false;
            this.text_Name12.IsUnique = false;
            this.text_Name12.Location = new System.Drawing.Point(23, 230);
            this.text_Name12.MaximumSize = new System.Drawing.Size(568, 56);
            this.text_Name12.MinimumSize = new System.Drawing.Size(100, 21);
            this.text_Name12.Multiline = true;
            this.text_Name12.Name = "text_Name12";
            this.text_Name12.PassChar = '\0';
            this.text_Name12.SaveInField = "center_telphones";
            this.text_Name12.Size = new System.Drawing.Size(364, 56);
            this.text_Name12.TabIndex = 22;
            this.text_Name12.Width = 247;
            this.text_Name12.Value = "";
            this.text_Name12.Word = "center_telphones";
            // 
            // text_Name11
            // 
            this.text_Name11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.text_Name11.CaptionLenght = 18;
            this.text_Name11.CaptionWidth = 125;
            this.text_Name11.currentConditions = "";
            this.text_Name11.IsNeeded = false;
            this.text_Name11.IsUnique = false;
            this.text_Name11.Location = new System.Drawing.Point(23, 149);
            this.text_Name11.MaximumSize = new System.Drawing.Size(568, 55);
            this.text_Name11.MinimumSize = new System.Drawing.Size(100, 21);
            this.text_Name11.Multiline = true;
            this.text_Name11.Name = "text_Name11";
            this.text_Name11.PassChar = '\0';
            this.text_Name11.SaveInField = "center_address";
            this.text_Name11.Size = new System.Drawing.Size(364, 55);
            this.text_Name11.TabIndex = 20;
            this.text_Name11.Width = 247;
            this.text_Name11.Value = "";
            this.text_Name11.Word = "center_address";
            // 
            // text_Name13
            // 
            this.text_Name13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.text_Name13.CaptionLenght = 18;
            this.text_Name13.CaptionWidth = 125;
            this.text_Name13.currentConditions = "";
            this.text_Name13.IsNeeded = true;
            this.text_Name13.IsUnique = true;
            this.text_Name13.Location = new System.Drawing.Point(25, 61);
            this.text_Name13.MinimumSize = new System.Drawing.Size(100, 21);
            this.text_Name13.Name = "text_Name13";
            this.text_Name13.PassChar = '\0';
            this.text_Name13.SaveInField = "basicdata";
            this.text_Name13.Size = new System.Drawing.Size(362, 21);
            this.text_Name13.TabIndex = 19;
            this.text_Name13.Width = 245;
            this.text_Name13.Value = "";
            this.text_Name13.Word = "basicdata";
            // 
            // search_CentreName
            // 
            this.search_CentreName.AlwaysSearch = false;
            this.search_CentreName.AutoSave = true;
            this.search_CentreName.ClearOnNew = false;
            this.search_CentreName.DefaultKey = "";
            this.search_CentreName.currentConditions = "";
            this.search_CentreName.IsNeeded = false;
            this.search_CentreName.Location = new System.Drawing.Point(307, 31);
            this.search_CentreName.Name = "search_CentreName";
            this.search_CentreName.OrderByColumn = "";
            this.search_CentreName.ReturnFields = "basicdata";
            this.search_CentreName.SaveInField = "Basicdata";
            this.search_CentreName.SearchFor = Dalratra.Controls.EnterData.SearchControlType.None;
            this.search_CentreName.SearchIDField = "ID";
            this.search_CentreName.SearchinFields = "basicdata";
            this.search_CentreName.SearchSource = "Center";
            this.search_CentreName.Size = new System.Drawing.Size(284, 21);
            this.search_CentreName.TabIndex = 34;
            this.search_CentreName.Width = 167;
            this.search_CentreName.Value = "";
            this.search_CentreName.Visible = false;
            this.search_CentreName.Word = "";
            // 
            // xtraCheckBox1
            // 
            this.xtraCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xtraCheckBox1.CommandOnSave = "";
            this.xtraCheckBox1.Location = new System.Drawing.Point(342, 301);
            this.xtraCheckBox1.Name = "xtraCheckBox1";
            this.xtraCheckBox1.Size = new System.Drawing.Size(237, 23);
            this.xtraCheckBox1.TabIndex = 36;
            this.xtraCheckBox1.Text = "احتساب عمولة مراكز";
            this.xtraCheckBox1.Word = "احتساب عمولة مراكز";
            this.xtraCheckBox1.CheckedChanged += new System.EventHandler(this.xtraCheckBox1_CheckStateChanged);
            // 
            // search_CenterCode
            // 
            this.search_CenterCode.AlwaysSearch = false;
            this.search_CenterCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.search_CenterCode.AutoSave = false;
            this.search_CenterCode.ClearOnNew = false;
            this.search_CenterCode.DefaultKey = "";
            this.search_CenterCode.currentConditions = "";
            this.search_CenterCode.IsNeeded = false;
            this.search_CenterCode.Location = new System.Drawing.Point(342, 327);
            this.search_CenterCode.MaximumSize = new System.Drawing.Size(250, 21);
            this.search_CenterCode.Name = "search_CenterCode";
            this.search_CenterCode.OrderByColumn = "";
            this.search_CenterCode.ReadOnly = true;
            this.search_CenterCode.ReturnFields = "Acc_Code";
            this.search_CenterCode.SaveInField = "";
            this.search_CenterCode.SearchFor = Dalratra.Controls.EnterData.SearchControlType.Accounts;
            this.search_CenterCode.SearchIDField = "ID";
            this.search_CenterCode.SearchinFields = "Acc_Name";
            this.search_CenterCode.SearchSource = "Account";
            this.search_CenterCode.Size = new System.Drawing.Size(219, 21);
            this.search_CenterCode.TabIndex = 37;
            this.search_CenterCode.Width = 213;
            this.search_CenterCode.Value = "";
            this.search_CenterCode.Word = "";
            // 
            // lit_Client_AccountOF
            // 
            this.lit_Client_AccountOF.AlwaysSearch = false;
            this.lit_Client_AccountOF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lit_Client_AccountOF.AutoSave = true;
            this.lit_Client_AccountOF.ClearOnNew = true;
            this.lit_Client_AccountOF.DefaultKey = "";
            this.lit_Client_AccountOF.currentConditions = "";
            this.lit_Client_AccountOF.IsNeeded = true;
            this.lit_Client_AccountOF.Location = new System.Drawing.Point(10, 327);
            this.lit_Client_AccountOF.MaximumSize = new System.Drawing.Size(302, 21);
            this.lit_Client_AccountOF.Name = "lit_Client_AccountOF";
            this.lit_Client_AccountOF.OrderByColumn = "";
            this.lit_Client_AccountOF.ReturnFields = "Acc_Code";
            this.lit_Client_AccountOF.SaveInField = "Acc_Code8";
            this.lit_Client_AccountOF.SearchFor = Dalratra.Controls.EnterData.SearchControlType.Accounts;
            this.lit_Client_AccountOF.SearchIDField = "ID";
            this.lit_Client_AccountOF.SearchinFields = "Acc_Code";
            this.lit_Client_AccountOF.SearchSource = "Account";
            this.lit_Client_AccountOF.Size = new System.Drawing.Size(271, 21);
            this.lit_Client_AccountOF.TabIndex = 35;
            this.lit_Client_AccountOF.Width = 172;
            this.lit_Client_AccountOF.Value = "";
            this.lit_Client_AccountOF.Word = "Center_account";
            // 
            // AssignAss
            // 
            this.AssignAss.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AssignAss.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.AssignAss.CommandOnSave = "";
            this.AssignAss.Location = new System.Drawing.Point(409, 245);
            this.AssignAss.MyCommand = "";
            this.AssignAss.Name = "AssignAss";
            this.AssignAss.Size = new System.Drawing.Size(170, 23);
            this.AssignAss.StartLocation = new System.Drawing.Point(0, 0);
            this.AssignAss.TabIndex = 39;
            this.AssignAss.Text = "تعيين مسئول له";
            this.AssignAss.Word = "تعيين مسئول له";
            // 
            // photobox2
            // 
            this.photobox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.photobox2.BackColor = System.Drawing.Color.Transparent;
            this.photobox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.photobox2.BrowseButton = this.AssignAss;
            this.photobox2.Location = new System.Drawing.Point(409, 61);
            this.photobox2.Name = "photobox2";
            this.photobox2.SaveInField = "Image";
            this.photobox2.Size = new System.Drawing.Size(170, 177);
            this.photobox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.photobox2.TabIndex = 38;
            this.photobox2.TabStop = false;
            this.photobox2.Word = "تعيين مسئول له";
            // 
            // DataEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Card_SecurityType = Dalratra.Forms.Inherits.CardSecurityType.Card;
            this.ClientSize = new System.Drawing.Size(612, 386);
            this.MyDataSource = "Center";
            this.MySecurityType = Dalratra.Classes.SecurityType.ByLevel;
            this.Name = "DataEntry";
            this.Text = "DataEntry";
            this.Word = "Medical_center";
            this.Load += new System.EventHandler(this.DataEntry_Load);
            this.RecordShown += new System.EventHandler(this.DataEntry_RecordShown);
            this.DataWillBeInsert += new System.ComponentModel.CancelEventHandler(this.DataEntry_DataWillBeInsert);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.DataEntry_DataRecordNew);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.photobox2)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
