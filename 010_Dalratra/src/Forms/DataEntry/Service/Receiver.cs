/*
 * A data-entry form for receiver records built on FormDataEntryDalratra. The constructor loads
 * strings, builds the controls and sets card security. ShowMe checks that a receivers group is
 * configured, stores it as a key, and only then hands off to the base ShowMe. InitializeComponent
 * binds each field to a storage field through SaveInField.
 */
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Service
{
	public class Receiver : FormDataEntryDalratra
	{
		private IContainer components = null;
		private XtrDataText txtNotes;
		private SecurityComboBox cmbSecurity;
		private ObdavoButton btnBrowseImage;
		private EnterImageData imgPicture;
		private XtrDataText txtAddress;
		private XtrDataText txtInfo4;
		private XtrDataText txtInfo3;
		private XtrDataText txtName;
		private XtrDataText txtInfo2;
		private XtrDataNumber numCode;
		private XtrDataText txtInfo1;
		private AgentCardsPublicTools publicTools;

		public Receiver()
		{
			// Strings must be loaded first, because InitializeComponent reads them through
			// GetString2.
			StringTable.StringTable.InitializeStrings();
			InitializeComponent();
			CardSecurityType = CardSecurityType.Card;
			SecurityCardName = "Receivers";

			// set public tools:
			publicTools = new AgentCardsPublicTools(this);
		}

		public new void ShowMe
		(
		   string OnKey
		)
		{
			var group = Dalratra.Classes.Jobs.Maintenance.Properties.ReceiversGroup;
			// When no group is set, a message is shown and the method returns before base.ShowMe
			// ever runs.
			if (Functions.NoText(group))
			{
				Functions.MsgBox
				(
				   "Receivers group has not been specified. Please set receivers group from Settings -> Services section."
				);
				return;
			}
			// This is set before the base call, so the group key is already present when the base
			// ShowMe runs.
			KeysToSave["GroupName"] = group;
			base.ShowMe
			(
			   OnKey
			);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				ControlActions.Apply(components, ControlActions.DisposeAction);
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtNotes = new XtrDataText();
			this.cmbSecurity = new SecurityComboBox();
			this.btnBrowseImage = new ObdavoButton();
			this.imgPicture = new EnterImageData();
			this.txtAddress = new XtrDataText();
			this.txtInfo4 = new XtrDataText();
			this.txtInfo3 = new XtrDataText();
			this.txtName = new XtrDataText();
			this.txtInfo2 = new XtrDataText();
			this.numCode = new XtrDataNumber();
			this.txtInfo1 = new XtrDataText();
			ControlActions.Apply(this.Errp, ControlActions.BeginInit);
			ControlActions.Apply(this.imgPicture, ControlActions.BeginInit);
			ControlActions.Apply(this, ControlActions.SuspendLayout);
			// 
			// BtnClose
			// 
			TauThreeStateHolder.SetLocation(this.BtnClose, new System.Drawing.Point(568, 313), TauThreeStateHolder.LocationMode);
			// 
			// BtnDelete
			// 
			TauThreeStateHolder.SetLocation(this.BtnDelete, new System.Drawing.Point(474, 313), TauThreeStateHolder.LocationMode);
			// 
			// BtnUpdate
			// 
			TauThreeStateHolder.SetLocation(this.BtnUpdate, new System.Drawing.Point(380, 313), TauThreeStateHolder.LocationMode);
			// 
			// BtnNew
			// 
			TauThreeStateHolder.SetLocation(this.BtnNew, new System.Drawing.Point(286, 313), TauThreeStateHolder.LocationMode);
			// 
			// BtnInsert
			// 
			TauThreeStateHolder.SetLocation(this.BtnInsert, new System.Drawing.Point(192, 313), TauThreeStateHolder.LocationMode);
			// 
			// BtnPrint
			// 
			TauThreeStateHolder.SetLocation(this.BtnPrint, new System.Drawing.Point(570, 283), TauThreeStateHolder.LocationMode);
			// 
			// txtNotes
			// 
			AnchorSetter.SetAnchor(this.txtNotes, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorProperty);
			this.txtNotes.ClearOnNew = true;
			CommandHolder.Apply(this.txtNotes, StringTable.StringTable.GetString2(1540884), CommandHolder.Id);
			this.txtNotes.IsNeeded = false;
			this.txtNotes.IsUnique = false;
			CommandHolder.Apply(this.txtNotes, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
			CommandHolder.Apply(this.txtNotes, StringTable.StringTable.GetString2(13206), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.txtNotes, new System.Drawing.Point(11, 252), TauThreeStateHolder.LocationMode);
			this.txtNotes.MaxLength = 256;
			MenuItems.SetFlag(this.txtNotes, true, MenuItems.Multiline);
			CommandHolder.Apply(this.txtNotes, StringTable.StringTable.GetString2(46938), CommandHolder.Name);
			this.txtNotes.RelatedLabel = null;
			this.txtNotes.ReserveWord = "";
			this.txtNotes.SaveInField = StringTable.StringTable.GetString2(13206);
			TemplateEngine.SetSize(this.txtNotes, new System.Drawing.Size(437, 46), TemplateEngine.SizeMode);
			GammaFourStateHolder.Apply(this.txtNotes, 62, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(this.txtNotes, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
			GammaFourStateHolder.Apply(this.txtNotes, 362, GammaFourStateHolder.TextEditorWidth);
			this.txtNotes.ValueEquation = "";
			this.txtNotes.Word = StringTable.StringTable.GetString2(13206);
			// 
			// cmbSecurity
			// 
			SlotHolder63.Apply(this.cmbSecurity, System.Windows.Forms.DrawMode.Normal, SlotHolder63.DrawMode);
			ProductFields.Apply(this.cmbSecurity, false, ProductFields.DroppedDown);
			ProductFields.Apply(this.cmbSecurity, false, ProductFields.Editable);
			PrinterHolder.Apply(this.cmbSecurity, null, PrinterHolder.FormatInfo);
			CommandHolder.Apply(this.cmbSecurity, "", CommandHolder.FormatString);
			ProductFields.Apply(this.cmbSecurity, false, ProductFields.FormattingEnabled);
			CommandHolder.Apply(this.cmbSecurity, StringTable.StringTable.GetString2(1540960), CommandHolder.Id);
			SlotHolderBB.Apply(this.cmbSecurity, 23, SlotHolderBB.Slot08);
			CommandHolder.Apply(this.cmbSecurity, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
			CommandHolder.Apply(this.cmbSecurity, StringTable.StringTable.GetString2(19754), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.cmbSecurity, new System.Drawing.Point(230, 6), TauThreeStateHolder.LocationMode);
			CommandHolder.Apply(this.cmbSecurity, StringTable.StringTable.GetString2(31138), CommandHolder.Name);
			TemplateEngine.SetSize(this.cmbSecurity, new System.Drawing.Size(218, 21), TemplateEngine.SizeMode);
			ProductFields.Apply(this.cmbSecurity, false, ProductFields.Sorted);
			GammaFourStateHolder.Apply(this.cmbSecurity, 59, GammaFourStateHolder.TabIndex);
			MenuItems.SetFlag(this.cmbSecurity, false, MenuItems.TabStop);
			GammaFourStateHolder.Apply(this.cmbSecurity, 106, GammaFourStateHolder.TextEditorWidth);
			// 
			// btnBrowseImage
			// 
			AnchorSetter.SetAnchor(this.btnBrowseImage, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorProperty);
			this.btnBrowseImage.CommandType = CommandType.None;
			CommandHolder.Apply(this.btnBrowseImage, StringTable.StringTable.GetString2(1541036), CommandHolder.Id);
			TauThreeStateHolder.SetLocation(this.btnBrowseImage, new System.Drawing.Point(457, 265), TauThreeStateHolder.LocationMode);
			this.btnBrowseImage.MyCommand = "";
			CommandHolder.Apply(this.btnBrowseImage, StringTable.StringTable.GetString2(47468), CommandHolder.Name);
			TemplateEngine.SetSize(this.btnBrowseImage, new System.Drawing.Size(196, 23), TemplateEngine.SizeMode);
			this.btnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(this.btnBrowseImage, 60, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(this.btnBrowseImage, StringTable.StringTable.GetString2(47488), CommandHolder.TextProperty);
			this.btnBrowseImage.Word = StringTable.StringTable.GetString2(47488);
			// 
			// imgPicture
			// 
			AnchorSetter.SetAnchor(this.imgPicture, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorProperty);
			SlotHolderAC.AddControl(this.imgPicture, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.BackColorProperty);
			BorderStyleSetter.SetBorder(this.imgPicture, System.Windows.Forms.BorderStyle.FixedSingle, BorderStyleSetter.BorderStyleProperty);
			this.imgPicture.BrowseButton = this.btnBrowseImage;
			this.imgPicture.ImageLocation = StringTable.StringTable.GetString2(17542);
			TauThreeStateHolder.SetLocation(this.imgPicture, new System.Drawing.Point(457, 36), TauThreeStateHolder.LocationMode);
			CommandHolder.Apply(this.imgPicture, StringTable.StringTable.GetString2(47520), CommandHolder.Name);
			this.imgPicture.SaveInField = StringTable.StringTable.GetString2(7304);
			TemplateEngine.SetSize(this.imgPicture, new System.Drawing.Size(196, 216), TemplateEngine.SizeMode);
			SlotHolderG.Apply(this.imgPicture, System.Windows.Forms.PictureBoxSizeMode.Zoom, SlotHolderG.SizeMode);
			GammaFourStateHolder.Apply(this.imgPicture, 61, GammaFourStateHolder.Instance16);
			ProductFields.Apply(this.imgPicture, false, ProductFields.Model);
			this.imgPicture.Word = StringTable.StringTable.GetString2(47488);
			// 
			// txtAddress
			// 
			this.txtAddress.ClearOnNew = true;
			CommandHolder.Apply(this.txtAddress, StringTable.StringTable.GetString2(1541112), CommandHolder.Id);
			this.txtAddress.IsNeeded = false;
			this.txtAddress.IsUnique = false;
			CommandHolder.Apply(this.txtAddress, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
			CommandHolder.Apply(this.txtAddress, StringTable.StringTable.GetString2(146392), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.txtAddress, new System.Drawing.Point(11, 180), TauThreeStateHolder.LocationMode);
			this.txtAddress.MaxLength = 256;
			MenuItems.SetFlag(this.txtAddress, true, MenuItems.Multiline);
			CommandHolder.Apply(this.txtAddress, StringTable.StringTable.GetString2(542670), CommandHolder.Name);
			this.txtAddress.RelatedLabel = null;
			this.txtAddress.ReserveWord = "";
			this.txtAddress.SaveInField = StringTable.StringTable.GetString2(146368);
			TemplateEngine.SetSize(this.txtAddress, new System.Drawing.Size(437, 64), TemplateEngine.SizeMode);
			GammaFourStateHolder.Apply(this.txtAddress, 58, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(this.txtAddress, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
			GammaFourStateHolder.Apply(this.txtAddress, 362, GammaFourStateHolder.TextEditorWidth);
			this.txtAddress.ValueEquation = "";
			this.txtAddress.Word = StringTable.StringTable.GetString2(146392);
			// 
			// txtInfo4
			// 
			this.txtInfo4.ClearOnNew = true;
			CommandHolder.Apply(this.txtInfo4, StringTable.StringTable.GetString2(1541188), CommandHolder.Id);
			this.txtInfo4.IsNeeded = false;
			this.txtInfo4.IsUnique = false;
			CommandHolder.Apply(this.txtInfo4, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
			CommandHolder.Apply(this.txtInfo4, StringTable.StringTable.GetString2(146352), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.txtInfo4, new System.Drawing.Point(11, 151), TauThreeStateHolder.LocationMode);
			this.txtInfo4.MaxLength = 256;
			CommandHolder.Apply(this.txtInfo4, StringTable.StringTable.GetString2(542774), CommandHolder.Name);
			this.txtInfo4.RelatedLabel = null;
			this.txtInfo4.ReserveWord = "";
			this.txtInfo4.SaveInField = StringTable.StringTable.GetString2(146352);
			TemplateEngine.SetSize(this.txtInfo4, new System.Drawing.Size(281, 21), TemplateEngine.SizeMode);
			GammaFourStateHolder.Apply(this.txtInfo4, 57, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(this.txtInfo4, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
			GammaFourStateHolder.Apply(this.txtInfo4, 206, GammaFourStateHolder.TextEditorWidth);
			this.txtInfo4.ValueEquation = "";
			this.txtInfo4.Word = StringTable.StringTable.GetString2(146352);
			// 
			// txtInfo3
			// 
			this.txtInfo3.ClearOnNew = true;
			CommandHolder.Apply(this.txtInfo3, StringTable.StringTable.GetString2(1541264), CommandHolder.Id);
			this.txtInfo3.IsNeeded = false;
			this.txtInfo3.IsUnique = false;
			CommandHolder.Apply(this.txtInfo3, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
			CommandHolder.Apply(this.txtInfo3, StringTable.StringTable.GetString2(146334), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.txtInfo3, new System.Drawing.Point(11, 122), TauThreeStateHolder.LocationMode);
			this.txtInfo3.MaxLength = 256;
			CommandHolder.Apply(this.txtInfo3, StringTable.StringTable.GetString2(542870), CommandHolder.Name);
			this.txtInfo3.RelatedLabel = null;
			this.txtInfo3.ReserveWord = "";
			this.txtInfo3.SaveInField = StringTable.StringTable.GetString2(146318);
			TemplateEngine.SetSize(this.txtInfo3, new System.Drawing.Size(281, 21), TemplateEngine.SizeMode);
			GammaFourStateHolder.Apply(this.txtInfo3, 56, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(this.txtInfo3, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
			GammaFourStateHolder.Apply(this.txtInfo3, 206, GammaFourStateHolder.TextEditorWidth);
			this.txtInfo3.ValueEquation = "";
			this.txtInfo3.Word = StringTable.StringTable.GetString2(146334);
			// 
			// txtName
			// 
			this.txtName.ClearOnNew = true;
			CommandHolder.Apply(this.txtName, StringTable.StringTable.GetString2(1541340), CommandHolder.Id);
			this.txtName.IsNeeded = true;
			this.txtName.IsUnique = true;
			CommandHolder.Apply(this.txtName, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
			CommandHolder.Apply(this.txtName, StringTable.StringTable.GetString2(112104), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.txtName, new System.Drawing.Point(11, 35), TauThreeStateHolder.LocationMode);
			this.txtName.MaxLength = 256;
			CommandHolder.Apply(this.txtName, StringTable.StringTable.GetString2(145942), CommandHolder.Name);
			this.txtName.RelatedLabel = null;
			this.txtName.ReserveWord = "";
			this.txtName.SaveInField = StringTable.StringTable.GetString2(145942);
			TemplateEngine.SetSize(this.txtName, new System.Drawing.Size(312, 21), TemplateEngine.SizeMode);
			GammaFourStateHolder.Apply(this.txtName, 54, GammaFourStateHolder.TabIndex);
			MenuItems.SetFlag(this.txtName, false, MenuItems.TabStop);
			CommandHolder.Apply(this.txtName, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
			GammaFourStateHolder.Apply(this.txtName, 237, GammaFourStateHolder.TextEditorWidth);
			this.txtName.ValueEquation = "";
			this.txtName.Word = StringTable.StringTable.GetString2(112104);
			// 
			// txtInfo2
			// 
			this.txtInfo2.ClearOnNew = true;
			CommandHolder.Apply(this.txtInfo2, StringTable.StringTable.GetString2(1541416), CommandHolder.Id);
			this.txtInfo2.IsNeeded = false;
			this.txtInfo2.IsUnique = false;
			CommandHolder.Apply(this.txtInfo2, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
			CommandHolder.Apply(this.txtInfo2, StringTable.StringTable.GetString2(146304), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.txtInfo2, new System.Drawing.Point(11, 93), TauThreeStateHolder.LocationMode);
			this.txtInfo2.MaxLength = 256;
			CommandHolder.Apply(this.txtInfo2, StringTable.StringTable.GetString2(543042), CommandHolder.Name);
			this.txtInfo2.RelatedLabel = null;
			this.txtInfo2.ReserveWord = "";
			this.txtInfo2.SaveInField = StringTable.StringTable.GetString2(146304);
			TemplateEngine.SetSize(this.txtInfo2, new System.Drawing.Size(281, 21), TemplateEngine.SizeMode);
			GammaFourStateHolder.Apply(this.txtInfo2, 55, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(this.txtInfo2, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
			GammaFourStateHolder.Apply(this.txtInfo2, 206, GammaFourStateHolder.TextEditorWidth);
			this.txtInfo2.ValueEquation = "";
			this.txtInfo2.Word = StringTable.StringTable.GetString2(146304);
			// 
			// numCode
			// 
			this.numCode.AllowNegative = false;
			this.numCode.AllowPart = false;
			this.numCode.AutoNumber = true;
			this.numCode.ClearOnNew = true;
			this.numCode.DefaultValue = 0d;
			this.numCode.FormatCostom = StringTable.StringTable.GetString2(10162);
			this.numCode.FormatType = IFormatetype.Custom;
			CommandHolder.Apply(this.numCode, StringTable.StringTable.GetString2(1541492), CommandHolder.Id);
			this.numCode.IsNeeded = false;
			this.numCode.IsUnique = false;
			CommandHolder.Apply(this.numCode, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
			CommandHolder.Apply(this.numCode, StringTable.StringTable.GetString2(19184), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.numCode, new System.Drawing.Point(11, 6), TauThreeStateHolder.LocationMode);
			this.numCode.MaxLength = 256;
			CommandHolder.Apply(this.numCode, StringTable.StringTable.GetString2(19160), CommandHolder.Name);
			this.numCode.RelatedLabel = null;
			this.numCode.ReserveWord = "";
			this.numCode.SaveInField = StringTable.StringTable.GetString2(19160);
			TemplateEngine.SetSize(this.numCode, new System.Drawing.Size(199, 21), TemplateEngine.SizeMode);
			GammaFourStateHolder.Apply(this.numCode, 52, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Apply(this.numCode, 124, GammaFourStateHolder.TextEditorWidth);
			this.numCode.Value = 0d;
			this.numCode.ValueEquation = "";
			this.numCode.Word = StringTable.StringTable.GetString2(19184);
			// 
			// txtInfo1
			// 
			this.txtInfo1.ClearOnNew = true;
			CommandHolder.Apply(this.txtInfo1, StringTable.StringTable.GetString2(1541568), CommandHolder.Id);
			this.txtInfo1.IsNeeded = false;
			this.txtInfo1.IsUnique = false;
			CommandHolder.Apply(this.txtInfo1, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
			CommandHolder.Apply(this.txtInfo1, StringTable.StringTable.GetString2(146432), CommandHolder.LabelText);
			TauThreeStateHolder.SetLocation(this.txtInfo1, new System.Drawing.Point(11, 64), TauThreeStateHolder.LocationMode);
			this.txtInfo1.MaxLength = 256;
			CommandHolder.Apply(this.txtInfo1, StringTable.StringTable.GetString2(155890), CommandHolder.Name);
			this.txtInfo1.RelatedLabel = null;
			this.txtInfo1.ReserveWord = "";
			this.txtInfo1.SaveInField = StringTable.StringTable.GetString2(146418);
			TemplateEngine.SetSize(this.txtInfo1, new System.Drawing.Size(281, 21), TemplateEngine.SizeMode);
			GammaFourStateHolder.Apply(this.txtInfo1, 53, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(this.txtInfo1, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
			GammaFourStateHolder.Apply(this.txtInfo1, 206, GammaFourStateHolder.TextEditorWidth);
			this.txtInfo1.ValueEquation = "";
			this.txtInfo1.Word = StringTable.StringTable.GetString2(146432);
			// 
			// Receiver
			// 
			StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensionsProperty);
			TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleModeProperty);
			TemplateEngine.SetSize(this, new System.Drawing.Size(664, 343), TemplateEngine.ClientSizeMode);
			TransformHolder.AddChild(this.Controls, this.txtNotes, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.cmbSecurity, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.btnBrowseImage, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.imgPicture, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.txtAddress, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.txtInfo4, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.txtInfo3, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.txtName, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.txtInfo2, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.numCode, TransformHolder.Add2);
			TransformHolder.AddChild(this.Controls, this.txtInfo1, TransformHolder.Add2);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(216654), CommandHolder.ResourceTextProperty);
			this.SaveInTable = StringTable.StringTable.GetString2(145828);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(216674), CommandHolder.TextProperty);
			this.Word = StringTable.StringTable.GetString2(216674);
			ProductReview.AddOrdered(this.Controls, this.BtnClose, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.BtnPrint, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.BtnDelete, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.BtnUpdate, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.BtnNew, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.BtnInsert, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.txtInfo1, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.numCode, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.txtInfo2, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.txtName, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.txtInfo3, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.txtInfo4, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.txtAddress, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.imgPicture, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.btnBrowseImage, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.cmbSecurity, 0, ProductReview.SetChildIndex);
			ProductReview.AddOrdered(this.Controls, this.txtNotes, 0, ProductReview.SetChildIndex);
			ControlActions.Apply(this.Errp, ControlActions.EndInit);
			ControlActions.Apply(this.imgPicture, ControlActions.EndInit);
			SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
			ControlActions.Apply(this, ControlActions.PerformLayout);
		}
	}
}
