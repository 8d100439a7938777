/*
 * Lays out a subscription data-entry form whose fields each write to the column named in their
 * SaveInField. The form's insert and update events both call EnsureAccount, which fills an empty
 * cash account field from the name.
 */
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsDalratra;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Gym
{
	public class FrmKidsSubscriptionform : FormDataEntryDalratra
	{


		private IContainer components;


		private XtrDataText TxtName;

		private XtrDataNumber NumPrice;

		private XtrDataText TxtAddress;

		private XtrDataNumber NumMonthCount;

		private XtrDataNumber NumCount;

		private XtrDataText TxtTelephone;

		private XtrDataText TxtMobile;

		private XtrDataText TxtLastName;

		private XtrSearchData SearchCash;

		private XtrDataText TxtEmail;

		private XtrDataText TxtWebsite;

		private XtrDataText TxtDetails;

		private ObdavoButton BtnBrowse;

		private EnterImageData ImgLogo;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}




		private void InitializeComponent()
		{
			TxtName = new XtrDataText();
			NumPrice = new XtrDataNumber();
			TxtAddress = new XtrDataText();
			NumMonthCount = new XtrDataNumber();
			NumCount = new XtrDataNumber();
			TxtTelephone = new XtrDataText();
			TxtMobile = new XtrDataText();
			TxtLastName = new XtrDataText();
			SearchCash = new XtrSearchData();
			TxtEmail = new XtrDataText();
			TxtWebsite = new XtrDataText();
			TxtDetails = new XtrDataText();
			BtnBrowse = new ObdavoButton();
			ImgLogo = new EnterImageData();
			((ISupportInitialize)Errp).BeginInit();
			((ISupportInitialize)ImgLogo).BeginInit();

			SuspendLayout();
			BtnClose.Location = new System.Drawing.Point(539, 315);
			BtnClose.TabIndex = 16;
			BtnDelete.Location = new System.Drawing.Point(445, 315);
			BtnDelete.TabIndex = 15;
			BtnUpdate.Location = new System.Drawing.Point(351, 315);
			BtnUpdate.TabIndex = 14;
			BtnNew.Location = new System.Drawing.Point(257, 315);
			BtnNew.TabIndex = 13;
			BtnInsert.Location = new System.Drawing.Point(163, 315);
			BtnInsert.TabIndex = 12;
			BtnPrint.Location = new System.Drawing.Point(541, 286);
			BtnPrint.TabIndex = 17;
			TxtName.ClearOnNew = true;
			TxtName.DataFieldTitle = "Name";
			TxtName.IsNeeded = true;
			TxtName.IsUnique = true;
			TxtName.KeyboardLanguage = "";
			TxtName.LabelText = "name";
			TxtName.Location = new System.Drawing.Point(9, 36);
			TxtName.MaxLength = 256;
			TxtName.Name = "";
			TxtName.RelatedLabel = null;
			TxtName.ReserveWord = "";
			TxtName.SaveInField = "name";
			TxtName.Size = new System.Drawing.Size(332, 21);
			TxtName.TabIndex = 0;
			TxtName.Tag = "227";
			TxtName.Word = "name";
			NumPrice.AllowNegative = true;
			NumPrice.AllowPart = false;
			NumPrice.AutoNumber = false;
			NumPrice.ClearOnNew = true;
			NumPrice.DefaultValue = 0.0;
			NumPrice.FormatCostom = "0.00";
			NumPrice.FormatType = IFormatetype.Custom;
			NumPrice.DataFieldTitle = "";
			NumPrice.IsNeeded = true;
			NumPrice.IsUnique = false;
			NumPrice.KeyboardLanguage = "";
			NumPrice.LabelText = "price";
			NumPrice.Location = new System.Drawing.Point(258, 68);
			NumPrice.MaxLength = 256;
			NumPrice.Name = "";
			NumPrice.RelatedLabel = null;
			NumPrice.ReserveWord = "";
			NumPrice.SaveInField = "price";
			NumPrice.Size = new System.Drawing.Size(194, 21);
			NumPrice.TabIndex = 8;
			NumPrice.Tag = "149";
			NumPrice.Value = 0.0;
			NumPrice.Word = "price";
			TxtAddress.ClearOnNew = true;
			TxtAddress.DataFieldTitle = "Address";
			TxtAddress.IsNeeded = true;
			TxtAddress.IsUnique = false;
			TxtAddress.KeyboardLanguage = "";
			TxtAddress.LabelText = "address";
			TxtAddress.Location = new System.Drawing.Point(9, 68);
			TxtAddress.MaxLength = 256;
			TxtAddress.Name = "";
			TxtAddress.RelatedLabel = null;
			TxtAddress.ReserveWord = "";
			TxtAddress.SaveInField = "address";
			TxtAddress.Size = new System.Drawing.Size(241, 21);
			TxtAddress.TabIndex = 1;
			TxtAddress.Tag = "178";
			TxtAddress.Word = "address";
			NumMonthCount.AllowNegative = true;
			NumMonthCount.AllowPart = false;
			NumMonthCount.AutoNumber = false;
			NumMonthCount.ClearOnNew = true;
			NumMonthCount.DefaultValue = 0.0;
			NumMonthCount.FormatCostom = "0.00";
			NumMonthCount.FormatType = IFormatetype.Custom;
			NumMonthCount.DataFieldTitle = "";
			NumMonthCount.IsNeeded = true;
			NumMonthCount.IsUnique = false;
			NumMonthCount.KeyboardLanguage = "";
			NumMonthCount.LabelText = "month_count";
			NumMonthCount.Location = new System.Drawing.Point(258, 101);
			NumMonthCount.MaxLength = 256;
			NumMonthCount.Name = "";
			NumMonthCount.RelatedLabel = null;
			NumMonthCount.ReserveWord = "";
			NumMonthCount.SaveInField = "month_count";
			NumMonthCount.Size = new System.Drawing.Size(194, 21);
			NumMonthCount.TabIndex = 9;
			NumMonthCount.Tag = "149";
			NumMonthCount.Value = 0.0;
			NumMonthCount.Word = "month_count";
			NumCount.AllowNegative = true;
			NumCount.AllowPart = false;
			NumCount.AutoNumber = false;
			NumCount.ClearOnNew = true;
			NumCount.DefaultValue = 0.0;
			NumCount.FormatCostom = "0.00";
			NumCount.FormatType = IFormatetype.Custom;
			NumCount.DataFieldTitle = "";
			NumCount.IsNeeded = true;
			NumCount.IsUnique = false;
			NumCount.KeyboardLanguage = "";
			NumCount.LabelText = "count";
			NumCount.Location = new System.Drawing.Point(258, 132);
			NumCount.MaxLength = 256;
			NumCount.Name = "";
			NumCount.RelatedLabel = null;
			NumCount.ReserveWord = "";
			NumCount.SaveInField = "count";
			NumCount.Size = new System.Drawing.Size(194, 21);
			NumCount.TabIndex = 10;
			NumCount.Tag = "149";
			NumCount.Value = 0.0;
			NumCount.Word = "count";
			TxtTelephone.ClearOnNew = true;
			TxtTelephone.DataFieldTitle = "Telephone";
			TxtTelephone.IsNeeded = false;
			TxtTelephone.IsUnique = false;
			TxtTelephone.KeyboardLanguage = "";
			TxtTelephone.LabelText = "telephone";
			TxtTelephone.Location = new System.Drawing.Point(9, 132);
			TxtTelephone.MaxLength = 256;
			TxtTelephone.Name = "";
			TxtTelephone.RelatedLabel = null;
			TxtTelephone.ReserveWord = "";
			TxtTelephone.SaveInField = "telephone";
			TxtTelephone.Size = new System.Drawing.Size(241, 21);
			TxtTelephone.TabIndex = 3;
			TxtTelephone.Tag = "167";
			TxtTelephone.Word = "telephone";
			TxtMobile.ClearOnNew = true;
			TxtMobile.DataFieldTitle = "Mobile";
			TxtMobile.IsNeeded = false;
			TxtMobile.IsUnique = false;
			TxtMobile.KeyboardLanguage = "";
			TxtMobile.LabelText = "mobile";
			TxtMobile.Location = new System.Drawing.Point(9, 223);
			TxtMobile.MaxLength = 256;
			TxtMobile.Name = "";
			TxtMobile.RelatedLabel = null;
			TxtMobile.ReserveWord = "";
			TxtMobile.SaveInField = "mobile";
			TxtMobile.Size = new System.Drawing.Size(261, 21);
			TxtMobile.TabIndex = 6;
			TxtMobile.Tag = "156";
			TxtMobile.Word = "mobile";
			TxtLastName.ClearOnNew = true;
			TxtLastName.DataFieldTitle = "LastName";
			TxtLastName.IsNeeded = false;
			TxtLastName.IsUnique = false;
			TxtLastName.KeyboardLanguage = "";
			TxtLastName.LabelText = "lastname";
			TxtLastName.Location = new System.Drawing.Point(9, 101);
			TxtLastName.MaxLength = 256;
			TxtLastName.Name = "";
			TxtLastName.RelatedLabel = null;
			TxtLastName.ReserveWord = "";
			TxtLastName.SaveInField = "lastname";
			TxtLastName.Size = new System.Drawing.Size(241, 21);
			TxtLastName.TabIndex = 2;
			TxtLastName.Tag = "184";
			TxtLastName.Word = "lastname";
			SearchCash.ClearOnNew = true;
			SearchCash.DefaultValue = "";
			SearchCash.DataFieldTitle = "";
			SearchCash.IsNeeded = false;
			SearchCash.KeyboardLanguage = "";
			SearchCash.LabelText = "طبيعة النشاط";
			SearchCash.Location = new System.Drawing.Point(10, 286);
			SearchCash.Name = "";
			SearchCash.ReadOnly = true;
			SearchCash.RelatedLabel = null;
			SearchCash.SaveInField = "cash";
			SearchCash.SearchAutoType = ICardType.NormalAccounts;
			SearchCash.SearchCondition = "";
			SearchCash.Size = new System.Drawing.Size(293, 21);
			SearchCash.TabIndex = 17;
			SearchCash.TabStop = false;
			SearchCash.Text = "";
			SearchCash.Tag = "176";
			SearchCash.Value = "";
			SearchCash.Word = "cash";
			TxtEmail.ClearOnNew = true;
			TxtEmail.DataFieldTitle = "Email";
			TxtEmail.IsNeeded = false;
			TxtEmail.IsUnique = false;
			TxtEmail.KeyboardLanguage = "";
			TxtEmail.LabelText = "email";
			TxtEmail.Location = new System.Drawing.Point(9, 163);
			TxtEmail.MaxLength = 256;
			TxtEmail.Name = "";
			TxtEmail.RelatedLabel = null;
			TxtEmail.ReserveWord = "";
			TxtEmail.SaveInField = "email";
			TxtEmail.Size = new System.Drawing.Size(261, 21);
			TxtEmail.TabIndex = 4;
			TxtEmail.Tag = "192";
			TxtEmail.Word = "email";
			TxtWebsite.ClearOnNew = true;
			TxtWebsite.DataFieldTitle = "Website";
			TxtWebsite.IsNeeded = false;
			TxtWebsite.IsUnique = false;
			TxtWebsite.KeyboardLanguage = "";
			TxtWebsite.LabelText = "website";
			TxtWebsite.Location = new System.Drawing.Point(9, 193);
			TxtWebsite.MaxLength = 256;
			TxtWebsite.Name = "";
			TxtWebsite.RelatedLabel = null;
			TxtWebsite.ReserveWord = "";
			TxtWebsite.SaveInField = "website";
			TxtWebsite.Size = new System.Drawing.Size(261, 21);
			TxtWebsite.TabIndex = 5;
			TxtWebsite.Tag = "190";
			TxtWebsite.Word = "website";
			TxtDetails.ClearOnNew = true;
			TxtDetails.DataFieldTitle = "Description";
			TxtDetails.IsNeeded = false;
			TxtDetails.IsUnique = false;
			TxtDetails.KeyboardLanguage = "";
			TxtDetails.LabelText = "details";
			TxtDetails.Location = new System.Drawing.Point(9, 252);
			TxtDetails.MaxLength = 256;
			TxtDetails.Name = "";
			TxtDetails.RelatedLabel = null;
			TxtDetails.ReserveWord = "";
			TxtDetails.SaveInField = "details";
			TxtDetails.Size = new System.Drawing.Size(443, 21);
			TxtDetails.TabIndex = 7;
			TxtDetails.Tag = "376";
			TxtDetails.Word = "details";
			BtnBrowse.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			BtnBrowse.CommandType = CommandType.None;
			BtnBrowse.DataField = "";
			BtnBrowse.Location = new System.Drawing.Point(459, 220);
			BtnBrowse.MyCommand = "";
			BtnBrowse.Name = "BtnBrowse";
			BtnBrowse.Size = new System.Drawing.Size(170, 23);
			BtnBrowse.StartLocation = new System.Drawing.Point(0, 0);
			BtnBrowse.TabIndex = 11;
			BtnBrowse.Text = "Browse";
			BtnBrowse.Word = "Browse";
			ImgLogo.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			ImgLogo.BackColor = Color.White;
			ImgLogo.BorderStyle = BorderStyle.FixedSingle;
			ImgLogo.BrowseButton = BtnBrowse;
			ImgLogo.Location = new System.Drawing.Point(459, 36);
			ImgLogo.Name = "EnterImageData4";
			ImgLogo.SaveInField = "logo";
			ImgLogo.Size = new System.Drawing.Size(170, 177);
			ImgLogo.SizeMode = PictureBoxSizeMode.Zoom;
			ImgLogo.Tag = "31";
			ImgLogo.ThrowBackOnClose = false;
			ImgLogo.Word = "Browse";
			base.AllowPrinting = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(635, 346);
			base.Controls.Add(BtnBrowse);
			base.Controls.Add(ImgLogo);
			base.Controls.Add(TxtDetails);
			base.Controls.Add(TxtWebsite);
			base.Controls.Add(TxtEmail);
			base.Controls.Add(SearchCash);
			base.Controls.Add(TxtLastName);
			base.Controls.Add(TxtName);
			base.Controls.Add(NumPrice);
			base.Controls.Add(TxtAddress);
			base.Controls.Add(NumMonthCount);
			base.Controls.Add(NumCount);
			base.Controls.Add(TxtMobile);
			base.Controls.Add(TxtTelephone);
			base.Name = "FrmKidsSubscriptionform";
			SaveInTable = "";
			Text = "Subscriptionform";
			Word = "Subscriptionform";
			DataWillBeInserted += OnDataWillBeInserted;
			DataWillBeUpdated += OnDataWillBeUpdated;
			base.Controls.SetChildIndex(TxtTelephone, 0);
			base.Controls.SetChildIndex(TxtMobile, 0);
			base.Controls.SetChildIndex(NumCount, 0);
			base.Controls.SetChildIndex(NumMonthCount, 0);
			base.Controls.SetChildIndex(TxtAddress, 0);
			base.Controls.SetChildIndex(NumPrice, 0);
			base.Controls.SetChildIndex(TxtName, 0);
			base.Controls.SetChildIndex(TxtLastName, 0);
			base.Controls.SetChildIndex(SearchCash, 0);
			base.Controls.SetChildIndex(BtnClose, 0);
			base.Controls.SetChildIndex(BtnPrint, 0);
			base.Controls.SetChildIndex(BtnDelete, 0);
			base.Controls.SetChildIndex(BtnUpdate, 0);
			base.Controls.SetChildIndex(BtnNew, 0);
			base.Controls.SetChildIndex(BtnInsert, 0);
			base.Controls.SetChildIndex(TxtEmail, 0);
			base.Controls.SetChildIndex(TxtWebsite, 0);
			base.Controls.SetChildIndex(TxtDetails, 0);
			base.Controls.SetChildIndex(ImgLogo, 0);
			base.Controls.SetChildIndex(BtnBrowse, 0);
			((ISupportInitialize)Errp).EndInit();
			((ISupportInitialize)ImgLogo).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		public FrmKidsSubscriptionform()
		{
			components = null;
			InitializeComponent();
			KeysToSave["id"] = "id";
		}


		private void EnsureAccount()
		{
			// An empty value compares at or below zero, so any account already set is left
			// unchanged.
			if (SearchCash.Value.CompareTo("") <= 0)
			{
				// SearchCash is read-only and out of the tab order, so this call fills it. It
				// builds the account from the current name text and
				// GymProperties.PlayerMainAccount.
				SearchCash.Value = DatabaseValues.BuidAccount(TxtName.Value, GymProperties.PlayerMainAccount);
			}
		}

		private void OnDataWillBeInserted(object c, BooleanEventArgs e)
		{
			EnsureAccount();
		}

		private void OnDataWillBeUpdated(object c, EventArgs e)
		{
			EnsureAccount();
		}

	}
}
