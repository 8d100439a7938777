/*
 * Password dialog where OK requires two masked fields to match, then saves the entries into
 * RowData and closes. Callers read RowData, or a tuple from it, after the dialog returns, and a
 * closing guard keeps the form open until a button has run.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.Forms;

namespace Dalratra.Controls.EnterData.RatedForms
{
    using StringTable = global::StringTable.StringTable;
    public class FrmPass : XtrForm
	{
		private PassRt RowData;
		/// <summary>
		/// True only after OK accepts the input, letting GetPassInfo callers tell accept from
		/// cancel.
		/// </summary>
		private bool IsChange;
		/// <summary>
		/// While false, FrmPass_Closing cancels every close attempt; both button handlers set it.
		/// </summary>
		private bool IsCansel;
		private System.ComponentModel.IContainer components;
		private EnterTextData ntbPass;
		private EnterTextData ntbOKpass;
		private EnterTextData ntbOldPass;
		private PictureBox picUserAv;
		private ObdavoCancelButton btnExit;
		private ObdavoOKButton btnOK;
		
		public FrmPass()
		{
			StringTable.InitializeStrings();
			RowData = new PassRt();
			IsChange = false;
			IsCansel = false;
			components = null;
			InitializeComponent();
		}
		
		/// <summary>
		/// ShowOldPass only toggles ntbPass visibility.
		/// </summary>
		public PassRt PassInfo(bool ShowOldPass)
		{
			ntbPass.Visible = ShowOldPass;
			Voids.ShowNormalForm(this, true);
			return RowData;
		}
		
		public TowStringsIntBoolean GetPassInfo()
		{
			ntbPass.Visible = true;
			ShowMeAsDialog();
			return new TowStringsIntBoolean(RowData.OldPass, RowData.NewPass, IsChange);
		}
		
		private void btnOK_Click(object c, EventArgs e)
		{
			// Example: "abc" against "abd" shows a tip and keeps the form open.
			if (ntbOKpass.Text != ntbOldPass.Text)
			{
				ShowTip(ntbOldPass, Translator.Term(StringTable.GetString2(1335296)));
			}
			else
			{
				RowData.OldPass = ntbPass.Text;
				RowData.NewPass = ntbOKpass.Text;
				IsCansel = true;
				IsChange = true;
				Voids.ZoomToClosed(this);
			}
		}
		
		private void btnExit_Click(object c, EventArgs e)
		{
			IsCansel = true;
			IsChange = false;
			Voids.ZoomToClosed(this);
		}
		
		private void FrmPass_Closing(object c, FormClosingEventArgs e)
		{
			// A close that did not come through a button handler is refused.
			e.Cancel = !IsCansel;
		}
		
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPass));
			ntbPass = new EnterTextData();
			ntbOKpass = new EnterTextData();
			ntbOldPass = new EnterTextData();
			picUserAv = new PictureBox();
			btnExit = new ObdavoCancelButton();
			btnOK = new ObdavoOKButton();
			((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
			((System.ComponentModel.ISupportInitialize)picUserAv).BeginInit();
			base.SuspendLayout();
			ntbPass.CaptionLenght = 18;
			ntbPass.CaptionWidth = 125;
			CommandHolder.Apply(ntbPass, StringTable.GetString2(1335356), CommandHolder.Id);
			ntbPass.IsNeeded = false;
			ntbPass.IsUnique = false;
			CommandHolder.Apply(ntbPass, StringTable.GetString2(171806), CommandHolder.KeyTip);
			ntbPass.Location = new System.Drawing.Point(193, 9);
			ntbPass.MaxLength = 256;
			TemplateEngine.SetSize(ntbPass, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
			ntbPass.MinLength = 0;
			ntbPass.Name = "ntbPass";
			ntbPass.PassChar = '*';
			ntbPass.PasswordChar = '*';
			ntbPass.RelatedLabel = null;
			ntbPass.SaveInField = "";
			ntbPass.Size = new System.Drawing.Size(250, 21);
			ntbPass.TabIndex = 0;
			GammaFourStateHolder.Apply(ntbPass, 244, GammaFourStateHolder.TextEditorWidth);
			ntbPass.Value = "";
			ntbPass.Word = StringTable.GetString2(1335454);
			ntbOKpass.CaptionLenght = 18;
			ntbOKpass.CaptionWidth = 125;
			CommandHolder.Apply(ntbOKpass, StringTable.GetString2(1335482), CommandHolder.Id);
			ntbOKpass.IsNeeded = false;
			ntbOKpass.IsUnique = false;
			CommandHolder.Apply(ntbOKpass, StringTable.GetString2(171806), CommandHolder.KeyTip);
			ntbOKpass.Location = new System.Drawing.Point(193, 78);
			ntbOKpass.MaxLength = 256;
			TemplateEngine.SetSize(ntbOKpass, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
			ntbOKpass.MinLength = 0;
			ntbOKpass.Name = "ntbOKpass";
			ntbOKpass.PassChar = '*';
			ntbOKpass.PasswordChar = '*';
			ntbOKpass.RelatedLabel = null;
			ntbOKpass.SaveInField = "";
			ntbOKpass.Size = new System.Drawing.Size(250, 21);
			ntbOKpass.TabIndex = 1;
			GammaFourStateHolder.Apply(ntbOKpass, 244, GammaFourStateHolder.TextEditorWidth);
			ntbOKpass.Value = "";
			ntbOKpass.Word = StringTable.GetString2(50618);
			ntbOldPass.CaptionLenght = 18;
			ntbOldPass.CaptionWidth = 125;
			CommandHolder.Apply(ntbOldPass, StringTable.GetString2(1335558), CommandHolder.Id);
			ntbOldPass.IsNeeded = false;
			ntbOldPass.IsUnique = false;
			CommandHolder.Apply(ntbOldPass, StringTable.GetString2(171806), CommandHolder.KeyTip);
			ntbOldPass.Location = new System.Drawing.Point(193, 120);
			ntbOldPass.MaxLength = 256;
			TemplateEngine.SetSize(ntbOldPass, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
			ntbOldPass.MinLength = 0;
			ntbOldPass.Name = "ntbOldPass";
			ntbOldPass.PassChar = '*';
			ntbOldPass.PasswordChar = '*';
			ntbOldPass.RelatedLabel = null;
			ntbOldPass.SaveInField = "";
			ntbOldPass.Size = new System.Drawing.Size(250, 21);
			ntbOldPass.TabIndex = 2;
			GammaFourStateHolder.Apply(ntbOldPass, 244, GammaFourStateHolder.TextEditorWidth);
			ntbOldPass.Value = "";
			ntbOldPass.Word = StringTable.GetString2(50486);
			picUserAv.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
			picUserAv.BackgroundImage = (System.Drawing.Image)resources.GetObject("picUserAv.BackgroundImage");
			picUserAv.Location = new System.Drawing.Point(15, 4);
			picUserAv.Name = "picUserAv";
			picUserAv.Size = new System.Drawing.Size(140, 138);
			picUserAv.SizeMode = PictureBoxSizeMode.StretchImage;
			picUserAv.TabStop = false;
			btnExit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnExit.BackColor = ColorResolver.LookupSetting(ColorResolver.Control);
			btnExit.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			btnExit.DialogResult = DialogResult.Cancel;
			CommandHolder.Apply(btnExit, "Cancel Changes And Exit", CommandHolder.Id);
			btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExit.Location = new System.Drawing.Point(220, 154);
			btnExit.MyCommand = "";
			btnExit.Name = "btnExit";
			btnExit.Size = new System.Drawing.Size(108, 44);
			btnExit.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject("btnExit.ImageSmall")) });
			btnExit.StartLocation = new System.Drawing.Point(0, 0);
			btnExit.TabIndex = 4;
			btnExit.Text = "Cancel";
			btnExit.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnExit.Word = "Cancel";
			btnExit.Click += new System.EventHandler(btnExit_Click);
			btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			btnOK.DialogResult = DialogResult.Cancel;
			CommandHolder.Apply(btnOK, "Save The Information", CommandHolder.Id);
			btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnOK.Location = new System.Drawing.Point(335, 154);
			btnOK.MyCommand = "";
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(108, 44);
			btnOK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage(StringTable.GetString2(6034), (System.Drawing.Image)resources.GetObject("btnComplete.Image")) });
			btnOK.StartLocation = new System.Drawing.Point(0, 0);
			btnOK.TabIndex = 3;
			btnOK.Text = "&OK";
			btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnOK.Word = "&OK";
			btnOK.Click += new System.EventHandler(btnOK_Click);
			AcceptButton = btnOK;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnExit;
			base.ClientSize = new System.Drawing.Size(454, 210);
			base.Controls.Add(btnExit);
			base.Controls.Add(btnOK);
			base.Controls.Add(picUserAv);
			base.Controls.Add(ntbOldPass);
			base.Controls.Add(ntbOKpass);
			base.Controls.Add(ntbPass);
			Font = new System.Drawing.Font("Ebrahim_N", 8.5f);
			CommandHolder.Apply(this, "Change Password", CommandHolder.ResourceTextProperty);
			Text = "Change Password";
			base.FormClosing += new FormClosingEventHandler(FrmPass_Closing);
			((System.ComponentModel.ISupportInitialize)Errp).EndInit();
			((System.ComponentModel.ISupportInitialize)picUserAv).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
