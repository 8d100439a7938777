namespace Dalratra.Forms.DataEntry.HR
{
  partial class FrmSlipTypes
	{
		private global::System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

		private void InitializeComponent()
		{
			this.NO_Slip_Type = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();

			this.SL_TP_Name = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.SL_TP_Name_L = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.AC_CardS = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.SL_TP_Show_In_Pay_Certificates = new Dalratra.Controls.EnterData.EnterCheckBoxData();
			this.SL_TP_Description = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.SP_CardS = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.SL_TP_From_P_Off_ID = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.BankAccounts_MG_Type = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SuspendLayout();
			//
			//BtnClose
			//
			this.BtnClose.Location = new System.Drawing.Point(571, 284);
			//
			//BtnDelete
			//
			this.BtnDelete.Location = new System.Drawing.Point(477, 284);
			//
			//BtnUpdate
			//
			this.BtnUpdate.Location = new System.Drawing.Point(383, 284);
			//
			//BtnNew
			//
			this.BtnNew.Location = new System.Drawing.Point(289, 284);
			//
			//BtnInsert
			//
			this.BtnInsert.Location = new System.Drawing.Point(195, 284);
			//
			//BtnPrint
			//
			this.BtnPrint.Location = new System.Drawing.Point(98, 284);
			//
			//NO_Slip_Type
			// 
			this.NO_Slip_Type.AllowNegative = true;
			this.NO_Slip_Type.AllowPart = true;
			this.NO_Slip_Type.AutoNumber = true;
			this.NO_Slip_Type.CharsList = "";
			this.NO_Slip_Type.ClearOnNew = true;
			this.NO_Slip_Type.DefaultValue = 0D;
			this.NO_Slip_Type.FormatCostom = "";
			this.NO_Slip_Type.FormatType = global::IFormatetype.Custom;
			this.NO_Slip_Type.IsNeeded = true;
			this.NO_Slip_Type.IsUnique = true;
			this.NO_Slip_Type.Location = new System.Drawing.Point(11, 12);
			this.NO_Slip_Type.MaxLength = 256;
			this.NO_Slip_Type.Name = "NO_Slip_Type";
			this.NO_Slip_Type.RelatedLabel = null;
			this.NO_Slip_Type.ReserveWord = "";
			this.NO_Slip_Type.SaveInField = "P_OFF_Code";
			this.NO_Slip_Type.Size = new System.Drawing.Size(219, 21);
			this.NO_Slip_Type.TabIndex = 4;
			this.NO_Slip_Type.TopIndex = 144;
			this.NO_Slip_Type.Value = 0D;
			this.NO_Slip_Type.ValueEquation = "";
			this.NO_Slip_Type.Word ="P_OFF_Code";
			// 
			//SL_TP_Name
			// 
			this.SL_TP_Name.CharsList = "";
			this.SL_TP_Name.ClearOnNew = true;
			this.SL_TP_Name.IsNeeded = true;
			this.SL_TP_Name.IsUnique = true;
			this.SL_TP_Name.Location = new System.Drawing.Point(11, 44);
			this.SL_TP_Name.MaxLength = 256;
			this.SL_TP_Name.Name = "SL_TP_Name";
			this.SL_TP_Name.RelatedLabel = null;
			this.SL_TP_Name.ReserveWord = "";
			this.SL_TP_Name.SaveInField = "SL_TP_Name_A";
			this.SL_TP_Name.Size = new System.Drawing.Size(355, 21);
			this.SL_TP_Name.TabIndex = 5;
			this.SL_TP_Name.TopIndex = 250;
			this.SL_TP_Name.ValueEquation = "";
			this.SL_TP_Name.Word ="SL_TP_Name_A";
			// 
			//SL_TP_Name_L
			// 
			this.SL_TP_Name_L.CharsList = "";
			this.SL_TP_Name_L.ClearOnNew = true;
			this.SL_TP_Name_L.IsNeeded = false;
			this.SL_TP_Name_L.IsUnique = true;
			this.SL_TP_Name_L.Location = new System.Drawing.Point(11, 76);
			this.SL_TP_Name_L.MaxLength = 256;
			this.SL_TP_Name_L.Name = "SL_TP_Name_L";
			this.SL_TP_Name_L.RelatedLabel = null;
			this.SL_TP_Name_L.ReserveWord = "";
			this.SL_TP_Name_L.SaveInField = "SL_TP_Name_L";
			this.SL_TP_Name_L.Size = new System.Drawing.Size(355, 21);
			this.SL_TP_Name_L.TabIndex = 5;
			this.SL_TP_Name_L.TopIndex = 250;
			this.SL_TP_Name_L.ValueEquation = "";
			this.SL_TP_Name_L.Word ="SL_TP_Name_L";
			// 
			//AC_CardS
			// 
			this.AC_CardS.ClearOnNew = true;
			this.AC_CardS.DefaultValue = "";
			this.AC_CardS.IsNeeded = false;
			this.AC_CardS.IsUnique = false;
			this.AC_CardS.Location = new System.Drawing.Point(11, 108);
			this.AC_CardS.MaxLength = 256;
			this.AC_CardS.Name = "AC_CardS";
			this.AC_CardS.RelatedLabel = null;
			this.AC_CardS.SaveInField = "AC_ID";
			this.AC_CardS.SearchAutoType = ICardType.NormalBonds;
			this.AC_CardS.SearchCondition = "";
			this.AC_CardS.Size = new System.Drawing.Size(355, 21);
			this.AC_CardS.TabIndex = 6;
			this.AC_CardS.TopIndex = 238;
			this.AC_CardS.Value = "";
			this.AC_CardS.ValueEquation = "";
			this.AC_CardS.Word ="AC_ID";
			// 
			//SL_TP_Show_In_Pay_Certificates
			// 
			this.SL_TP_Show_In_Pay_Certificates.CommandKey = "";
			this.SL_TP_Show_In_Pay_Certificates.DefaultValue = false;
			this.SL_TP_Show_In_Pay_Certificates.Location = new System.Drawing.Point(420, 108);
			this.SL_TP_Show_In_Pay_Certificates.Name = "SL_TP_Show_In_Pay_Certificates";
			this.SL_TP_Show_In_Pay_Certificates.SaveInField = "SL_TP_Show_In_Pay_Certificates";
			this.SL_TP_Show_In_Pay_Certificates.Size = new System.Drawing.Size(141, 21);
			this.SL_TP_Show_In_Pay_Certificates.TabIndex = 85;
			this.SL_TP_Show_In_Pay_Certificates.Text = "SL_TP_Show_In_Pay_Certificates";
			this.SL_TP_Show_In_Pay_Certificates.Value = 0;
			this.SL_TP_Show_In_Pay_Certificates.Word ="SL_TP_Show_In_Pay_Certificates";
			// 
			//SL_TP_Description
			// 
			this.SL_TP_Description.CharsList = "";
			this.SL_TP_Description.ClearOnNew = true;
			this.SL_TP_Description.IsNeeded = false;
			this.SL_TP_Description.IsUnique = false;
			this.SL_TP_Description.Location = new System.Drawing.Point(11, 204);
			this.SL_TP_Description.MaxLength = 256;
			this.SL_TP_Description.MultiLine = true;
			this.SL_TP_Description.Name = "SL_TP_Description";
			this.SL_TP_Description.RelatedLabel = null;
			this.SL_TP_Description.ReserveWord = "";
			this.SL_TP_Description.SaveInField = "SL_TP_Description";
			this.SL_TP_Description.Size = new System.Drawing.Size(644, 71);
			this.SL_TP_Description.TabIndex = 86;
			this.SL_TP_Description.TopIndex = 569;
			this.SL_TP_Description.ValueEquation = "";
			this.SL_TP_Description.Word ="SL_TP_Description";
			// 
			//SP_CardS
			// 
			this.SP_CardS.ClearOnNew = true;
			this.SP_CardS.DefaultValue = "";
			this.SP_CardS.IsNeeded = false;
			this.SP_CardS.IsUnique = false;
			this.SP_CardS.Location = new System.Drawing.Point(10, 172);
			this.SP_CardS.MaxLength = 256;
			this.SP_CardS.Name = "SP_CardS";
			this.SP_CardS.RelatedLabel = null;
			this.SP_CardS.SaveInField = "CN_COE_ID";
			this.SP_CardS.SearchAutoType = ICardType.Currency;
			this.SP_CardS.SearchCondition = "";
			this.SP_CardS.Size = new System.Drawing.Size(355, 21);
			this.SP_CardS.TabIndex = 6;
			this.SP_CardS.TopIndex = 238;
			this.SP_CardS.Value = "";
			this.SP_CardS.ValueEquation = "";
			this.SP_CardS.Word ="CN_COE_ID";
			// 
			//SL_TP_From_P_Off_ID
			// 
			this.SL_TP_From_P_Off_ID.ClearOnNew = true;
			this.SL_TP_From_P_Off_ID.DefaultValue = "";
			this.SL_TP_From_P_Off_ID.IsNeeded = false;
			this.SL_TP_From_P_Off_ID.IsUnique = false;
			this.SL_TP_From_P_Off_ID.Location = new System.Drawing.Point(11, 140);
			this.SL_TP_From_P_Off_ID.MaxLength = 256;
			this.SL_TP_From_P_Off_ID.Name = "SL_TP_From_P_Off_ID";
			this.SL_TP_From_P_Off_ID.RelatedLabel = null;
			this.SL_TP_From_P_Off_ID.SaveInField = "SL_TP_From_P_OFF_ID";
			this.SL_TP_From_P_Off_ID.SearchAutoType = ICardType.NormalAccounts;
			this.SL_TP_From_P_Off_ID.SearchCondition = "";
			this.SL_TP_From_P_Off_ID.Size = new System.Drawing.Size(355, 21);
			this.SL_TP_From_P_Off_ID.TabIndex = 6;
			this.SL_TP_From_P_Off_ID.TopIndex = 238;
			this.SL_TP_From_P_Off_ID.Value = "";
			this.SL_TP_From_P_Off_ID.ValueEquation = "";
			this.SL_TP_From_P_Off_ID.Word ="SL_TP_From_P_OFF_ID";
			// 
			//BankAccounts_MG_Type
			// 
			this.BankAccounts_MG_Type.ClearOnNew = false;
			this.BankAccounts_MG_Type.DataValue = null;
			this.BankAccounts_MG_Type.DefaultValue = null;
			this.BankAccounts_MG_Type.DisplayMemberIsTerm = false;
			this.BankAccounts_MG_Type.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.BankAccounts_MG_Type.EnterKeyPressed = false;
			this.BankAccounts_MG_Type.FetchDataFromSource = null;
			this.BankAccounts_MG_Type.IgnoreOrder = false;
			this.BankAccounts_MG_Type.IsNeeded = false;
			this.BankAccounts_MG_Type.Location = new System.Drawing.Point(420, 140);
			this.BankAccounts_MG_Type.Name = "BankAccounts_MG_Type";
			this.BankAccounts_MG_Type.OrderField = "Value";
			this.BankAccounts_MG_Type.ReserveWord = "";
			this.BankAccounts_MG_Type.SaveInField = "SL_TP_Bank_Account_Type";
			this.BankAccounts_MG_Type.SearchCondition = "";
			this.BankAccounts_MG_Type.Size = new System.Drawing.Size(235, 21);
			this.BankAccounts_MG_Type.Sorted = false;
			this.BankAccounts_MG_Type.SourceStatement = "";
			this.BankAccounts_MG_Type.TabIndex = 87;
			this.BankAccounts_MG_Type.TopIndex = 153;
			this.BankAccounts_MG_Type.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
			this.BankAccounts_MG_Type.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.BankAccounts_MG_Type.Word ="BankAccounts_MG_Type";
			// 
			//FrmSlipTypes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(667, 314);
			this.Controls.Add(this.BankAccounts_MG_Type);
			this.Controls.Add(this.SL_TP_Description);
			this.Controls.Add(this.SL_TP_Show_In_Pay_Certificates);
			this.Controls.Add(this.NO_Slip_Type);
			this.Controls.Add(this.SL_TP_Name_L);
			this.Controls.Add(this.SL_TP_Name);
			this.Controls.Add(this.SP_CardS);
			this.Controls.Add(this.SL_TP_From_P_Off_ID);
			this.Controls.Add(this.AC_CardS);
			this.Name = "FrmSlipTypes";
			this.SaveInTable = "HR_Salary_Slip_Types";
			this.Text ="Title";
			this.Word ="Title";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmEmployee_FormClosed);
			this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FrmEmployee_BeforeDataSave);
			this.FormWillBeLoad += new System.EventHandler(this.FrmEmployee_FormWillBeLoad);
			this.FormLoaded += new System.EventHandler(this.FrmEmployee_FormLoaded);
			this.Controls.SetChildIndex(this.AC_CardS, 0);
			this.Controls.SetChildIndex(this.SL_TP_From_P_Off_ID, 0);
			this.Controls.SetChildIndex(this.SP_CardS, 0);
			this.Controls.SetChildIndex(this.SL_TP_Name, 0);
			this.Controls.SetChildIndex(this.SL_TP_Name_L, 0);
			this.Controls.SetChildIndex(this.NO_Slip_Type, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			this.Controls.SetChildIndex(this.SL_TP_Show_In_Pay_Certificates, 0);
			this.Controls.SetChildIndex(this.SL_TP_Description, 0);
			this.Controls.SetChildIndex(this.BankAccounts_MG_Type, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private global::Dalratra.Controls.EnterDataXtra.XtrDataNumber NO_Slip_Type;
		private global::Dalratra.Controls.EnterDataDalratra.XtrDataText SL_TP_Name;
		private global::Dalratra.Controls.EnterDataDalratra.XtrDataText SL_TP_Name_L;
		private global::Dalratra.Controls.EnterDataXtra.XtrSearchData AC_CardS;
		private global::Dalratra.Controls.EnterData.EnterCheckBoxData SL_TP_Show_In_Pay_Certificates;
		private global::Dalratra.Controls.EnterDataDalratra.XtrDataText SL_TP_Description;
		private global::Dalratra.Controls.EnterDataXtra.XtrSearchData SP_CardS;
		private global::Dalratra.Controls.EnterDataXtra.XtrSearchData SL_TP_From_P_Off_ID;
		private global::Dalratra.Controls.EnterDataDalratra.XtrDataCombo BankAccounts_MG_Type;
	}
}
