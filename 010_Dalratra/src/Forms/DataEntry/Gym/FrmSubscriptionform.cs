/*
 * A data-entry form whose controls are each bound through SaveInField to a column of the table
 * named by SaveInTable. The form's lifecycle events drive the custom logic. On load, three
 * dropdowns are either configured from database options or hidden. Before an insert, the account
 * field gets a suggested value when it is empty. When DataUpdateSuccessfully is raised, the
 * record's ID and the checkbox state are passed to GymProperties.SendUserToDevice.
 */
using System;
using System.Data;

using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using Microsoft.Win32;
using Dalratra.Controls.EnterData;

namespace Dalratra.Forms.DataEntry.Gym
{
	/// <summary>
	/// Summary description for FrmSubscriptionform.
	/// </summary>
	public class FrmSubscriptionform : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{
		private System.ComponentModel.IContainer components = null;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtFirstName;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber nmrLastName;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtCardName;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber nmrActivitiesType;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber nmrAmount;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtStudyCode;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtFatherName;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtPhone;
		private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel5;
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio optMale;
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio rdoFemale;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtTel;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData trkRecord;
		private Dalratra.Controls.Ribbon.ObdavoButton btnUpload;
		private Dalratra.Controls.EnterData.EnterImageData picPersonalImage;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber nmrID;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbJob;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbShift;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbCheckRadio;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate dtpSubscriptionDate;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtTime;
		private EnterCheckBoxData chbSendToLiftronic;
		private EnterImageData picQrCodeImage;
		private Dalratra.Controls.Ribbon.ObdavoButton btnQrCode;
		
		public FrmSubscriptionform()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			SecurityCardName = "EGymArk,GymActiveDevicesReport";

			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true. The base form is always
			// disposed, whichever path is taken.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtFirstName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.nmrLastName = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			this.txtCardName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.nmrActivitiesType = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			this.nmrAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			this.txtStudyCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.txtFatherName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.txtPhone = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.obdavoLabel5 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.optMale = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
			this.rdoFemale = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
			this.txtTel = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.trkRecord = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.btnUpload = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.picPersonalImage = new Dalratra.Controls.EnterData.EnterImageData();
			this.nmrID = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			this.cmbJob = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.cmbShift = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.cmbCheckRadio = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.dtpSubscriptionDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
			this.txtTime = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.chbSendToLiftronic = new Dalratra.Controls.EnterData.EnterCheckBoxData();
			this.picQrCodeImage = new Dalratra.Controls.EnterData.EnterImageData();
			this.btnQrCode = new Dalratra.Controls.Ribbon.ObdavoButton();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPersonalImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picQrCodeImage)).BeginInit();
			this.SuspendLayout();
			// 
			// BtnClose
			// 
			this.BtnClose.Location = new System.Drawing.Point(732, 343);
			this.BtnClose.TabIndex = 16;
			// 
			// BtnDelete
			// 
			this.BtnDelete.Location = new System.Drawing.Point(638, 343);
			this.BtnDelete.TabIndex = 15;
			// 
			// BtnUpdate
			// 
			this.BtnUpdate.Location = new System.Drawing.Point(544, 343);
			this.BtnUpdate.TabIndex = 14;
			// 
			// BtnNew
			// 
			this.BtnNew.Location = new System.Drawing.Point(450, 343);
			this.BtnNew.TabIndex = 13;
			// 
			// BtnInsert
			// 
			this.BtnInsert.Location = new System.Drawing.Point(356, 343);
			this.BtnInsert.TabIndex = 12;
			// 
			// BtnPrint
			// 
			this.BtnPrint.Location = new System.Drawing.Point(734, 313);
			this.BtnPrint.TabIndex = 17;
			// 
			// txtFirstName
			// 
			this.txtFirstName.CharsList = "";
			this.txtFirstName.ClearOnNew = true;
			this.txtFirstName.IsNeeded = true;
			this.txtFirstName.IsUnique = true;
			this.txtFirstName.Location = new System.Drawing.Point(10, 36);
			this.txtFirstName.MaxLength = 256;
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.RelatedLabel = null;
			this.txtFirstName.ReserveWord = "";
			this.txtFirstName.SaveInField = "FName";
			this.txtFirstName.Size = new System.Drawing.Size(448, 21);
			this.txtFirstName.TabIndex = 0;
			this.txtFirstName.ValueEquation = "";
			this.txtFirstName.Word = "Uzsnurungen_H";
			// 
			// nmrLastName
			// 
			this.nmrLastName.AllowNegative = true;
			this.nmrLastName.AllowPart = false;
			this.nmrLastName.AutoNumber = false;
			this.nmrLastName.CharsList = "";
			this.nmrLastName.ClearOnNew = true;
			this.nmrLastName.DefaultValue = 0D;
			this.nmrLastName.FormatCostom = "$";
			this.nmrLastName.FormatType = IFormatetype.Custom;
			this.nmrLastName.IsNeeded = false;
			this.nmrLastName.IsUnique = false;
			this.nmrLastName.Location = new System.Drawing.Point(321, 188);
			this.nmrLastName.MaxLength = 256;
			this.nmrLastName.Name = "nmrLastName";
			this.nmrLastName.RelatedLabel = null;
			this.nmrLastName.ReserveWord = "";
			this.nmrLastName.SaveInField = "LName";
			this.nmrLastName.Size = new System.Drawing.Size(137, 21);
			this.nmrLastName.TabIndex = 5;
			this.nmrLastName.Value = 0D;
			this.nmrLastName.ValueEquation = "";
			this.nmrLastName.Visible = false;
			this.nmrLastName.Word = "Uzsnurungen_H";
			// 
			// txtCardName
			// 
			this.txtCardName.CharsList = "";
			this.txtCardName.ClearOnNew = true;
			this.txtCardName.IsNeeded = false;
			this.txtCardName.IsUnique = false;
			this.txtCardName.Location = new System.Drawing.Point(10, 66);
			this.txtCardName.MaxLength = 256;
			this.txtCardName.Name = "txtCardName";
			this.txtCardName.RelatedLabel = null;
			this.txtCardName.ReserveWord = "";
			this.txtCardName.SaveInField = "CardName";
			this.txtCardName.Size = new System.Drawing.Size(240, 21);
			this.txtCardName.TabIndex = 1;
			this.txtCardName.ValueEquation = "";
			this.txtCardName.Word = "CardName";
			// 
			// nmrActivitiesType
			// 
			this.nmrActivitiesType.AllowNegative = true;
			this.nmrActivitiesType.AllowPart = false;
			this.nmrActivitiesType.AutoNumber = false;
			this.nmrActivitiesType.CharsList = "";
			this.nmrActivitiesType.ClearOnNew = true;
			this.nmrActivitiesType.DefaultValue = 0D;
			this.nmrActivitiesType.FormatCostom = "$";
			this.nmrActivitiesType.FormatType = IFormatetype.Custom;
			this.nmrActivitiesType.IsNeeded = false;
			this.nmrActivitiesType.IsUnique = false;
			this.nmrActivitiesType.Location = new System.Drawing.Point(264, 96);
			this.nmrActivitiesType.MaxLength = 256;
			this.nmrActivitiesType.Name = "nmrActivitiesType";
			this.nmrActivitiesType.RelatedLabel = null;
			this.nmrActivitiesType.ReserveWord = "";
			this.nmrActivitiesType.SaveInField = "AType";
			this.nmrActivitiesType.Size = new System.Drawing.Size(194, 21);
			this.nmrActivitiesType.TabIndex = 6;
			this.nmrActivitiesType.Value = 0D;
			this.nmrActivitiesType.ValueEquation = "";
			this.nmrActivitiesType.Word = "AType";
			// 
			// nmrAmount
			// 
			this.nmrAmount.AllowNegative = true;
			this.nmrAmount.AllowPart = false;
			this.nmrAmount.AutoNumber = false;
			this.nmrAmount.CharsList = "";
			this.nmrAmount.ClearOnNew = true;
			this.nmrAmount.DefaultValue = 0D;
			this.nmrAmount.FormatCostom = "$";
			this.nmrAmount.FormatType = IFormatetype.Custom;
			this.nmrAmount.IsNeeded = false;
			this.nmrAmount.IsUnique = false;
			this.nmrAmount.Location = new System.Drawing.Point(264, 126);
			this.nmrAmount.MaxLength = 256;
			this.nmrAmount.Name = "nmrActivitiesNum";
			this.nmrAmount.RelatedLabel = null;
			this.nmrAmount.ReserveWord = "";
			this.nmrAmount.SaveInField = "Amount";
			this.nmrAmount.Size = new System.Drawing.Size(194, 21);
			this.nmrAmount.TabIndex = 7;
			this.nmrAmount.Value = 0D;
			this.nmrAmount.ValueEquation = "";
			this.nmrAmount.Word = "Amount";
			// 
			// txtStudyCode
			// 
			this.txtStudyCode.CharsList = "";
			this.txtStudyCode.ClearOnNew = true;
			this.txtStudyCode.IsNeeded = false;
			this.txtStudyCode.IsUnique = false;
			this.txtStudyCode.Location = new System.Drawing.Point(10, 96);
			this.txtStudyCode.MaxLength = 256;
			this.txtStudyCode.Name = "txtStudyCode";
			this.txtStudyCode.RelatedLabel = null;
			this.txtStudyCode.ReserveWord = "";
			this.txtStudyCode.SaveInField = "Code";
			this.txtStudyCode.Size = new System.Drawing.Size(240, 21);
			this.txtStudyCode.TabIndex = 2;
			this.txtStudyCode.ValueEquation = "";
			this.txtStudyCode.Word = "Code";
			// 
			// txtFatherName
			// 
			this.txtFatherName.CharsList = "";
			this.txtFatherName.ClearOnNew = true;
			this.txtFatherName.IsNeeded = false;
			this.txtFatherName.IsUnique = false;
			this.txtFatherName.Location = new System.Drawing.Point(10, 157);
			this.txtFatherName.MaxLength = 256;
			this.txtFatherName.Name = "txtFatherName";
			this.txtFatherName.RelatedLabel = null;
			this.txtFatherName.ReserveWord = "";
			this.txtFatherName.SaveInField = "Fathername";
			this.txtFatherName.Size = new System.Drawing.Size(448, 21);
			this.txtFatherName.TabIndex = 3;
			this.txtFatherName.ValueEquation = "";
			this.txtFatherName.Word = "Fathername";
			// 
			// txtPhone
			// 
			this.txtPhone.CharsList = "";
			this.txtPhone.ClearOnNew = true;
			this.txtPhone.IsNeeded = false;
			this.txtPhone.IsUnique = false;
			this.txtPhone.Location = new System.Drawing.Point(10, 126);
			this.txtPhone.MaxLength = 256;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.RelatedLabel = null;
			this.txtPhone.ReserveWord = "";
			this.txtPhone.SaveInField = "Mobile";
			this.txtPhone.Size = new System.Drawing.Size(240, 21);
			this.txtPhone.TabIndex = 4;
			this.txtPhone.ValueEquation = "";
			this.txtPhone.Word = "Mobile";
			// 
			// obdavoLabel5
			// 
			this.obdavoLabel5.Location = new System.Drawing.Point(343, 318);
			this.obdavoLabel5.Name = "obdavoLabel5";
			this.obdavoLabel5.Size = new System.Drawing.Size(77, 16);
			this.obdavoLabel5.TabIndex = 6;
			this.obdavoLabel5.Text = "نوع الجنس";
			this.obdavoLabel5.Visible = false;
			this.obdavoLabel5.Word = "ColorMale";
			// 
			// optMale
			// 
			this.optMale.AutoLoadFromRecord = true;
			this.optMale.AutoSaveFromRecord = true;
			this.optMale.Checked = true;
			this.optMale.CheckedValue = 1;
			this.optMale.DefaultValue = true;
			this.optMale.Location = new System.Drawing.Point(429, 312);
			this.optMale.MyControl = null;
			this.optMale.Name = "optMale";
			this.optMale.SaveInField = "ColorMale";
			this.optMale.Size = new System.Drawing.Size(48, 23);
			this.optMale.TabIndex = 8;
			this.optMale.Text = "ذكر";
			this.optMale.Visible = false;
			this.optMale.Word = "ColorMale";
			// 
			// rdoFemale
			// 
			this.rdoFemale.AutoLoadFromRecord = true;
			this.rdoFemale.AutoSaveFromRecord = true;
			this.rdoFemale.CheckedValue = 0;
			this.rdoFemale.DefaultValue = false;
			this.rdoFemale.Location = new System.Drawing.Point(492, 312);
			this.rdoFemale.MyControl = null;
			this.rdoFemale.Name = "rdoFemale";
			this.rdoFemale.SaveInField = "ColorMale";
			this.rdoFemale.Size = new System.Drawing.Size(48, 23);
			this.rdoFemale.TabIndex = 9;
			this.rdoFemale.Text = "أنثى";
			this.rdoFemale.Visible = false;
			this.rdoFemale.Word = "ColorFemale";
			// 
			// txtTel
			// 
			this.txtTel.CharsList = "";
			this.txtTel.ClearOnNew = true;
			this.txtTel.IsNeeded = false;
			this.txtTel.IsUnique = false;
			this.txtTel.Location = new System.Drawing.Point(10, 281);
			this.txtTel.MaxLength = 256;
			this.txtTel.Name = "txtTel";
			this.txtTel.RelatedLabel = null;
			this.txtTel.ReserveWord = "";
			this.txtTel.SaveInField = "Tel";
			this.txtTel.Size = new System.Drawing.Size(818, 21);
			this.txtTel.TabIndex = 10;
			this.txtTel.ValueEquation = "";
			this.txtTel.Word = "Tel";
			// 
			// trkRecord
			// 
			this.trkRecord.ClearOnNew = true;
			this.trkRecord.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.trkRecord.DefaultValue = "";
			this.trkRecord.IsNeeded = false;
			this.trkRecord.IsUnique = false;
			this.trkRecord.Location = new System.Drawing.Point(10, 314);
			this.trkRecord.MaxLength = 256;
			this.trkRecord.Name = "trkRecord";
			this.trkRecord.RelatedLabel = null;
			this.trkRecord.SaveInField = "Member";
			this.trkRecord.SearchAutoType = ICardType.NormalAccounts;
			this.trkRecord.SearchCondition = "";
			this.trkRecord.Size = new System.Drawing.Size(293, 21);
			this.trkRecord.TabIndex = 17;
			this.trkRecord.TabStop = false;
			this.trkRecord.Value = "";
			this.trkRecord.ValueEquation = "";
			this.trkRecord.Word = "Worker";
			// 
			// btnUpload
			// 
			this.btnUpload.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnUpload.Location = new System.Drawing.Point(646, 220);
			this.btnUpload.MyCommand = "";
			this.btnUpload.Name = "btnUpload";
			this.btnUpload.Size = new System.Drawing.Size(170, 23);
			this.btnUpload.StartLocation = new System.Drawing.Point(0, 0);
			this.btnUpload.TabIndex = 11;
			this.btnUpload.Text = "SelectImage";
			this.btnUpload.Word = "SelectImage";
			// 
			// picPersonalImage
			// 
			this.picPersonalImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPersonalImage.BrowseButton = this.btnUpload;
			this.picPersonalImage.FileType = 0;
			this.picPersonalImage.ImageLocation = "";
			this.picPersonalImage.Location = new System.Drawing.Point(646, 36);
			this.picPersonalImage.MyFunction = "";
			this.picPersonalImage.Name = "picPersonalImage";
			this.picPersonalImage.SaveInField = "ProfilePhoto";
			this.picPersonalImage.Size = new System.Drawing.Size(170, 177);
			this.picPersonalImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPersonalImage.TabIndex = 29;
			this.picPersonalImage.TabStop = false;
			this.picPersonalImage.Word = "SelectImage";
			// 
			// nmrID
			// 
			this.nmrID.AllowNegative = true;
			this.nmrID.AllowPart = true;
			this.nmrID.AutoNumber = true;
			this.nmrID.CharsList = "";
			this.nmrID.ClearOnNew = true;
			this.nmrID.DefaultValue = 0D;
			this.nmrID.FormatCostom = "$";
			this.nmrID.FormatType = IFormatetype.Custom;
			this.nmrID.IsNeeded = true;
			this.nmrID.IsUnique = true;
			this.nmrID.Location = new System.Drawing.Point(10, 9);
			this.nmrID.MaxLength = 256;
			this.nmrID.Name = "nmrID";
			this.nmrID.RelatedLabel = null;
			this.nmrID.ReserveWord = "";
			this.nmrID.SaveInField = "ID";
			this.nmrID.Size = new System.Drawing.Size(207, 21);
			this.nmrID.TabIndex = 30;
			this.nmrID.Value = 0D;
			this.nmrID.ValueEquation = "";
			this.nmrID.Word = "Email";
			// 
			// cmbJob
			// 
			this.cmbJob.ClearOnNew = false;
			this.cmbJob.DataValue = null;
			this.cmbJob.DefaultValue = null;
			this.cmbJob.DisplayMemberIsTerm = false;
			this.cmbJob.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cmbJob.EnableFilter = false;
			this.cmbJob.FilterText = null;
			this.cmbJob.IsNeeded = false;
			this.cmbJob.Location = new System.Drawing.Point(10, 222);
			this.cmbJob.Name = "cmbJob";
			this.cmbJob.OrderField = "Priority";
			this.cmbJob.ReserveWord = "";
			this.cmbJob.SaveInField = "Gender";
			this.cmbJob.SearchCondition = "";
			this.cmbJob.Size = new System.Drawing.Size(293, 21);
			this.cmbJob.Sorted = false;
			this.cmbJob.SourceStatement = "Select FingerID As ۏYalue,Name As ۏName FROM vFingerprint";
			this.cmbJob.TabIndex = 31;
			this.cmbJob.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.cmbJob.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.cmbJob.Word = "Gender";
			// 
			// cmbShift
			// 
			this.cmbShift.ClearOnNew = false;
			this.cmbShift.DataValue = null;
			this.cmbShift.DefaultValue = null;
			this.cmbShift.DisplayMemberIsTerm = false;
			this.cmbShift.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cmbShift.EnableFilter = false;
			this.cmbShift.FilterText = null;
			this.cmbShift.IsNeeded = false;
			this.cmbShift.Location = new System.Drawing.Point(10, 252);
			this.cmbShift.Name = "cmbShift";
			this.cmbShift.OrderField = "Priority";
			this.cmbShift.ReserveWord = "";
			this.cmbShift.SaveInField = "SType";
			this.cmbShift.SearchCondition = "";
			this.cmbShift.Size = new System.Drawing.Size(293, 21);
			this.cmbShift.Sorted = false;
			this.cmbShift.SourceStatement = "Select Code As ۏYalue,Name As ۏName FROM WorkingTimes";
			this.cmbShift.TabIndex = 31;
			this.cmbShift.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.cmbShift.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.cmbShift.Word = "SType";
			// 
			// cmbCheckRadio
			// 
			this.cmbCheckRadio.ClearOnNew = false;
			this.cmbCheckRadio.DataValue = null;
			this.cmbCheckRadio.DefaultValue = null;
			this.cmbCheckRadio.DisplayMemberIsTerm = false;
			this.cmbCheckRadio.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cmbCheckRadio.EnableFilter = false;
			this.cmbCheckRadio.FilterText = null;
			this.cmbCheckRadio.IsNeeded = false;
			this.cmbCheckRadio.Location = new System.Drawing.Point(348, 252);
			this.cmbCheckRadio.Name = "cmbCheckRadio";
			this.cmbCheckRadio.OrderField = "Priority";
			this.cmbCheckRadio.ReserveWord = "";
			this.cmbCheckRadio.SaveInField = "EmpPos";
			this.cmbCheckRadio.SearchCondition = "";
			this.cmbCheckRadio.Size = new System.Drawing.Size(293, 21);
			this.cmbCheckRadio.Sorted = false;
			this.cmbCheckRadio.SourceStatement = "Select Code As ۏYalue,Name As ۏName FROM Position";
			this.cmbCheckRadio.TabIndex = 31;
			this.cmbCheckRadio.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.cmbCheckRadio.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.cmbCheckRadio.Word = "EmpPos";
			// 
			// dtpSubscriptionDate
			// 
			this.dtpSubscriptionDate.AllowNullValues = true;
			this.dtpSubscriptionDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
			this.dtpSubscriptionDate.DateType = IDateType.Miladi;
			this.dtpSubscriptionDate.DateValue = 44252D;
			this.dtpSubscriptionDate.DefaultValue = new System.DateTime(((long)(0)));
			this.dtpSubscriptionDate.Location = new System.Drawing.Point(264, 65);
			this.dtpSubscriptionDate.MinimumSize = new System.Drawing.Size(50, 21);
			this.dtpSubscriptionDate.Name = "dtpSubscriptionDate";
			this.dtpSubscriptionDate.OnlyDate = false;
			this.dtpSubscriptionDate.SaveInField = "HireDate";
			this.dtpSubscriptionDate.Size = new System.Drawing.Size(194, 21);
			this.dtpSubscriptionDate.TabIndex = 32;
			this.dtpSubscriptionDate.Value = new System.DateTime(2021, 2, 27, 0, 0, 0, 0);
			this.dtpSubscriptionDate.ValueEquation = "";
			this.dtpSubscriptionDate.Word = "HireDate";
			// 
			// txtTime
			// 
			this.txtTime.CharsList = "";
			this.txtTime.ClearOnNew = true;
			this.txtTime.IsNeeded = false;
			this.txtTime.IsUnique = false;
			this.txtTime.Location = new System.Drawing.Point(10, 188);
			this.txtTime.MaxLength = 256;
			this.txtTime.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtTime.Name = "txtTime";
			this.txtTime.RelatedLabel = null;
			this.txtTime.ReserveWord = "";
			this.txtTime.SaveInField = "Time";
			this.txtTime.Size = new System.Drawing.Size(293, 21);
			this.txtTime.TabIndex = 33;
			this.txtTime.ValueEquation = "";
			this.txtTime.Word = "Time";
			// 
			// chbSendToLiftronic
			// 
			this.chbSendToLiftronic.CommandKey = "";
			this.chbSendToLiftronic.DefaultValue = false;
			this.chbSendToLiftronic.Location = new System.Drawing.Point(249, 9);
			this.chbSendToLiftronic.Name = "chbSendToLiftronic";
			this.chbSendToLiftronic.SaveInField = "SendToLiftronic";
			this.chbSendToLiftronic.Size = new System.Drawing.Size(83, 21);
			this.chbSendToLiftronic.TabIndex = 42;
			this.chbSendToLiftronic.Text = "Send To Lift";
			this.chbSendToLiftronic.Value = 0;
			this.chbSendToLiftronic.Word = "SendToLiftronic";
			// 
			// picQrCodeImage
			// 
			this.picQrCodeImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picQrCodeImage.BrowseButton = this.btnQrCode;
			this.picQrCodeImage.FileType = 0;
			this.picQrCodeImage.ImageLocation = "";
			this.picQrCodeImage.Location = new System.Drawing.Point(470, 36);
			this.picQrCodeImage.MyFunction = "";
			this.picQrCodeImage.Name = "picQrCodeImage";
			this.picQrCodeImage.SaveInField = "ImgFile";
			this.picQrCodeImage.Size = new System.Drawing.Size(170, 177);
			this.picQrCodeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picQrCodeImage.TabIndex = 29;
			this.picQrCodeImage.TabStop = false;
			this.picQrCodeImage.Word = "SelectImage";
			// 
			// btnQrCode
			// 
			this.btnQrCode.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnQrCode.Location = new System.Drawing.Point(470, 220);
			this.btnQrCode.MyCommand = "";
			this.btnQrCode.Name = "btnQrCode";
			this.btnQrCode.Size = new System.Drawing.Size(170, 23);
			this.btnQrCode.StartLocation = new System.Drawing.Point(0, 0);
			this.btnQrCode.TabIndex = 11;
			this.btnQrCode.Text = "SelectImage";
			this.btnQrCode.Word = "SelectImage";
			// 
			// FrmSubscriptionform
			// 
			this.AllowPrinting = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(828, 373);
			this.Controls.Add(this.chbSendToLiftronic);
			this.Controls.Add(this.txtTime);
			this.Controls.Add(this.dtpSubscriptionDate);
			this.Controls.Add(this.cmbCheckRadio);
			this.Controls.Add(this.cmbShift);
			this.Controls.Add(this.cmbJob);
			this.Controls.Add(this.nmrID);
			this.Controls.Add(this.btnQrCode);
			this.Controls.Add(this.btnUpload);
			this.Controls.Add(this.picQrCodeImage);
			this.Controls.Add(this.picPersonalImage);
			this.Controls.Add(this.trkRecord);
			this.Controls.Add(this.txtTel);
			this.Controls.Add(this.rdoFemale);
			this.Controls.Add(this.optMale);
			this.Controls.Add(this.txtFirstName);
			this.Controls.Add(this.nmrLastName);
			this.Controls.Add(this.txtCardName);
			this.Controls.Add(this.nmrActivitiesType);
			this.Controls.Add(this.nmrAmount);
			this.Controls.Add(this.txtStudyCode);
			this.Controls.Add(this.txtFatherName);
			this.Controls.Add(this.txtPhone);
			this.Controls.Add(this.obdavoLabel5);
			this.Name = "FrmSubscriptionform";
			this.SaveInTable = "Subscriptions";
			this.Text = "Subscription";
			this.Word = "Subscription";
			this.FormWillBeLoad += new System.EventHandler(this.Initialize_Form);
			this.DataUpdateSuccessfully += new System.EventHandler(this.Post_SaveInHand);
			this.DataWillBeUpdated += new System.EventHandler(this.Pre_SaveInHand);
			this.DataWillBeInserted += new BooleanEventHandler(this.Pre_InsertInHand);
			this.Controls.SetChildIndex(this.obdavoLabel5, 0);
			this.Controls.SetChildIndex(this.txtPhone, 0);
			this.Controls.SetChildIndex(this.txtFatherName, 0);
			this.Controls.SetChildIndex(this.txtStudyCode, 0);
			this.Controls.SetChildIndex(this.nmrAmount, 0);
			this.Controls.SetChildIndex(this.nmrActivitiesType, 0);
			this.Controls.SetChildIndex(this.txtCardName, 0);
			this.Controls.SetChildIndex(this.nmrLastName, 0);
			this.Controls.SetChildIndex(this.txtFirstName, 0);
			this.Controls.SetChildIndex(this.optMale, 0);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			this.Controls.SetChildIndex(this.rdoFemale, 0);
			this.Controls.SetChildIndex(this.txtTel, 0);
			this.Controls.SetChildIndex(this.trkRecord, 0);
			this.Controls.SetChildIndex(this.picPersonalImage, 0);
			this.Controls.SetChildIndex(this.picQrCodeImage, 0);
			this.Controls.SetChildIndex(this.btnUpload, 0);
			this.Controls.SetChildIndex(this.btnQrCode, 0);
			this.Controls.SetChildIndex(this.nmrID, 0);
			this.Controls.SetChildIndex(this.cmbJob, 0);
			this.Controls.SetChildIndex(this.cmbShift, 0);
			this.Controls.SetChildIndex(this.cmbCheckRadio, 0);
			this.Controls.SetChildIndex(this.dtpSubscriptionDate, 0);
			this.Controls.SetChildIndex(this.txtTime, 0);
			this.Controls.SetChildIndex(this.chbSendToLiftronic, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPersonalImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picQrCodeImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Builds an account value from the first name and the main account of the group in
		/// KeysToSave["GroupID"]. It runs only when trkRecord's value, converted by
		/// Functions.CNumber, is not above zero, so an empty, zero or negative value is replaced
		/// and a positive one is kept.
		/// </summary>
		private void SuggestAccount()
		{
			
			if(!(Functions.CNumber(trkRecord.Value) > 0))
				trkRecord.Value = DatabaseValues.BuidAccount(txtFirstName.Text,DatabaseValues.GroupMainAccount(KeysToSave["GroupID"]));
		}
		
		/// <summary>
		/// Wired to DataWillBeInserted, so the suggestion is made before the row is written, and
		/// only for inserts. The event arguments are left untouched.
		/// </summary>
		private void Pre_InsertInHand(object c, BooleanEventArgs e)
		{
			SuggestAccount();
		}
		
		private void Pre_SaveInHand(object c, EventArgs e)
		{

		}
		
		/// <summary>
		/// Wired to FormWillBeLoad. For each of the three dropdowns, a non-empty OptionValue
		/// becomes a search condition and ColumnWord becomes its caption; otherwise the dropdown is
		/// hidden. For example, an OptionValue of X gives the SearchCondition ##X".
		/// </summary>
		private void Initialize_Form(object c, EventArgs e)
		{
					
			Dalratra.Classes.ValuesCollections option;
			option = DatabaseProperties.GetOption("SubscriptionDropDownText");
			if(!Functions.NoText(option["OptionValue"].Value))
			{
				this.cmbJob.SearchCondition =   
					string.Concat("##",option["OptionValue"].StringValue,"\""); 
					
				this.cmbJob.Word = option["ColumnWord"].StringValue;
			}
			else
				cmbJob.Visible = false;
				
				
			option = DatabaseProperties.GetOption("SubscriptionsTypeDropText");
			if(!Functions.NoText(option["OptionValue"].Value))
			{
				this.cmbShift.SearchCondition =   
					string.Concat("##",option["OptionValue"].StringValue,"\""); 
					
				this.cmbShift.Word = option["ColumnWord"].StringValue;
			}
			else
				cmbShift.Visible = false;
				
				
				// The same option variable is reused. Each block reads it right after its own
				// GetOption call, so the blocks do not depend on one another.
				option = DatabaseProperties.GetOption("EmployeeMartialdropdowntext");
			if(!Functions.NoText(option["OptionValue"].Value))
			{
				this.cmbCheckRadio.SearchCondition =   
					string.Concat("##",option["OptionValue"].StringValue,"\""); 
					
				this.cmbCheckRadio.Word = option["ColumnWord"].StringValue;
			}
			else
				cmbCheckRadio.Visible = false;
				
		}
		/// <summary>
		/// The ID is cast to int, which truncates any fractional part, since nmrID allows parts;
		/// for example, 12.7 becomes 12.
		/// </summary>
		private void Post_SaveInHand(object c, EventArgs e)
		{
			GymProperties.SendUserToDevice((int)nmrID.Value, chbSendToLiftronic.Checked);
		}
		
	}
}
