using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Controls;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry
{
	using StringTable = global::StringTable.StringTable;
	public class ClosingAccounts: FormDataEntryDalratra
	{
		IContainer components;
		XtrDataText EngladePattern;
		XtrDataText FrenchPattern;
		XtrDataText PWhitLahjaKhass;
		XtrSearchData NormalDayCash;
		XtrDataText LinkPersonEng;
		SecurityComboBox Direction;
		EnterCheckBoxData Year;
		XtrDataText DtFrom;
		XtrDataText DtTo;
		XtrSearchData AccFinLot2;
		XtrSearchData Word3;
		XtrSearchData Serv_ID;

		public ClosingAccounts()
		{
			InitializeComponent();
		}

		void ClosingAccounts_Load(object sender, EventArgs e)
		{
			AccFinLot2.LabelText = string.Concat(Term(StringTable.GetString2(1308286)), StringTable.GetString2(15652), Term(StringTable.GetString2(12554)), StringTable.GetString2(15662));
			Word3.LabelText = string.Concat(Term(StringTable.GetString2(900800)), StringTable.GetString2(15652), Term(StringTable.GetString2(12554)), StringTable.GetString2(15662));
			Serv_ID.LabelText = string.Concat(Term(StringTable.GetString2(33276)), StringTable.GetString2(15652), Term(StringTable.GetString2(12554)), StringTable.GetString2(15662));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

#region DalratraFormsCode

		void InitializeComponent()
		{
			EngladePattern = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			FrenchPattern = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			PWhitLahjaKhass = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			NormalDayCash = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			LinkPersonEng = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			Direction = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
			Year = new Dalratra.Controls.EnterData.EnterCheckBoxData();
			DtFrom = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			DtTo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			AccFinLot2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			Word3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			Serv_ID = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			SuspendLayout();
			// 
			// BtnClose
			// 
			this.BtnClose.Location = new System.Drawing.Point(569, 342);
			this.BtnClose.TabIndex = 9;
			// 
			// BtnDelete
			// 
			this.BtnDelete.Location = new System.Drawing.Point(475, 342);
			this.BtnDelete.TabIndex = 8;
			// 
			// BtnUpdate
			// 
			this.BtnUpdate.Location = new System.Drawing.Point(381, 342);
			this.BtnUpdate.TabIndex = 7;
			// 
			// BtnNew
			// 
			this.BtnNew.Location = new System.Drawing.Point(287, 342);
			this.BtnNew.TabIndex = 6;
			// 
			// BtnInsert
			// 
			this.BtnInsert.Location = new System.Drawing.Point(193, 342);
			this.BtnInsert.TabIndex = 5;
			// 
			// BtnPrint
			// 
			this.BtnPrint.Location = new System.Drawing.Point(94, 342);
			// 
			// EngladePattern
			// 
			this.EngladePattern.ActivateAltAction = false;
			this.EngladePattern.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.EngladePattern.CharsList = "";
			this.EngladePattern.ClearOnNew = true;
			this.EngladePattern.Id = "EngladePattern1";
			this.EngladePattern.IsNeeded = true;
			this.EngladePattern.IsUnique = true;
			this.EngladePattern.KeyTip = StringTable.GetString2(171806);
			this.EngladePattern.LabelText = "EngladePattern1";
			this.EngladePattern.Location = new System.Drawing.Point(10, 69);
			this.EngladePattern.MaxLength = 256;
			this.EngladePattern.MinimumSize = new System.Drawing.Size(100, 21);
			this.EngladePattern.Name = "EngladePattern";
			this.EngladePattern.RelatedLabel = null;
			this.EngladePattern.ReserveWord = "";
			this.EngladePattern.SaveInField = "EngladePattern";
			this.EngladePattern.Size = new System.Drawing.Size(607, 21);
			this.EngladePattern.TabIndex = 1;
			this.EngladePattern.TextEditorWidth = 276;
			this.EngladePattern.ValueEquation = "";
			this.EngladePattern.Word = "EngladePattern1";
			// 
			// FrenchPattern
			// 
			this.FrenchPattern.ActivateAltAction = false;
			this.FrenchPattern.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.FrenchPattern.CharsList = "";
			this.FrenchPattern.ClearOnNew = true;
			this.FrenchPattern.Id = "FrenchPattern1";
			this.FrenchPattern.IsNeeded = true;
			this.FrenchPattern.IsUnique = true;
			this.FrenchPattern.KeyTip = StringTable.GetString2(171806);
			this.FrenchPattern.LabelText = "FrenchPattern1";
			this.FrenchPattern.Location = new System.Drawing.Point(10, 39);
			this.FrenchPattern.MaxLength = 256;
			this.FrenchPattern.MinimumSize = new System.Drawing.Size(100, 21);
			this.FrenchPattern.Name = "FrenchPattern";
			this.FrenchPattern.RelatedLabel = null;
			this.FrenchPattern.ReserveWord = "";
			this.FrenchPattern.SaveInField = "FrenchPattern1";
			this.FrenchPattern.Size = new System.Drawing.Size(365, 21);
			this.FrenchPattern.TabIndex = 0;
			this.FrenchPattern.TextEditorWidth = 248;
			this.FrenchPattern.ValueEquation = "";
			this.FrenchPattern.Word = "FrenchPattern1";
			// 
			// PWhitLahjaKhass
			// 
			this.PWhitLahjaKhass.ActivateAltAction = false;
			this.PWhitLahjaKhass.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.PWhitLahjaKhass.CharsList = "";
			this.PWhitLahjaKhass.ClearOnNew = true;
			this.PWhitLahjaKhass.Id = "PWhitLahjaKhass";
			this.PWhitLahjaKhass.IsNeeded = false;
			this.PWhitLahjaKhass.IsUnique = false;
			this.PWhitLahjaKhass.KeyTip = StringTable.GetString2(171806);
			this.PWhitLahjaKhass.LabelText = "Exchange";
			this.PWhitLahjaKhass.Location = new System.Drawing.Point(10, 279);
			this.PWhitLahjaKhass.MaxLength = 256;
			this.PWhitLahjaKhass.MinimumSize = new System.Drawing.Size(100, 21);
			this.PWhitLahjaKhass.Multiline = true;
			this.PWhitLahjaKhass.Name = "PWhitLahjaKhass";
			this.PWhitLahjaKhass.RelatedLabel = null;
			this.PWhitLahjaKhass.ReserveWord = "";
			this.PWhitLahjaKhass.SaveInField = "Exchange";
			this.PWhitLahjaKhass.Size = new System.Drawing.Size(644, 51);
			this.PWhitLahjaKhass.TabIndex = 4;
			this.PWhitLahjaKhass.TextEditorWidth = 443;
			this.PWhitLahjaKhass.ValueEquation = "";
			this.PWhitLahjaKhass.Word = "Exchange";
			// 
			// NormalDayCash
			// 
			this.NormalDayCash.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.NormalDayCash.ClearOnNew = false;
			this.NormalDayCash.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.NormalDayCash.DefaultValue = "";
			this.NormalDayCash.Id = "NormalDayCash1";
			this.NormalDayCash.IsNeeded = false;
			this.NormalDayCash.IsUnique = false;
			this.NormalDayCash.KeyTip = StringTable.GetString2(171806);
			this.NormalDayCash.LabelText = "NormalDayCash";
			this.NormalDayCash.Location = new System.Drawing.Point(10, 129);
			this.NormalDayCash.MaxLength = 256;
			this.NormalDayCash.Name = "NormalDayCash";
			this.NormalDayCash.RelatedLabel = null;
			this.NormalDayCash.SaveInField = "NormalDayCash1";
			this.NormalDayCash.SearchAutoType = ICardType.ClosingAccounts;
			this.NormalDayCash.SearchCondition = "";
			this.NormalDayCash.SearchType = Dalratra.Controls.SearchType.Normal;
			this.NormalDayCash.Size = new System.Drawing.Size(365, 21);
			this.NormalDayCash.TabIndex = 3;
			this.NormalDayCash.Text = "NN_CASH_ID";
			this.NormalDayCash.TextEditorWidth = 248;
			this.NormalDayCash.Value = "";
			this.NormalDayCash.ValueEquation = "";
			this.NormalDayCash.Word = "NormalDayCash";
			// 
			// LinkPersonEng
			// 
			this.LinkPersonEng.ActivateAltAction = false;
			this.LinkPersonEng.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.LinkPersonEng.CharsList = "";
			this.LinkPersonEng.ClearOnNew = true;
			this.LinkPersonEng.Id = "LinkPersonEng";
			this.LinkPersonEng.IsNeeded = false;
			this.LinkPersonEng.IsUnique = true;
			this.LinkPersonEng.KeyTip = StringTable.GetString2(171806);
			this.LinkPersonEng.LabelText = "LinkPersonEng";
			this.LinkPersonEng.Location = new System.Drawing.Point(10, 99);
			this.LinkPersonEng.MaxLength = 256;
			this.LinkPersonEng.MinimumSize = new System.Drawing.Size(100, 21);
			this.LinkPersonEng.Name = "LinkPersonEng";
			this.LinkPersonEng.RelatedLabel = null;
			this.LinkPersonEng.ReserveWord = "";
			this.LinkPersonEng.SaveInField = "LinkPerson";
			this.LinkPersonEng.Size = new System.Drawing.Size(607, 21);
			this.LinkPersonEng.TabIndex = 2;
			this.LinkPersonEng.TextEditorWidth = 276;
			this.LinkPersonEng.ValueEquation = "";
			this.LinkPersonEng.Word = "LinkPersonEng";
			// 
			// Direction
			// 
			this.Direction.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.Direction.Editable = false;
			this.Direction.Enabled = false;
			this.Direction.FormatInfo = null;
			this.Direction.FormatString = "";
			this.Direction.FormattingEnabled = false;
			this.Direction.Id = StringTable.GetString2(1567992);
			this.Direction.ItemHeight = 23;
			this.Direction.KeyTip = StringTable.GetString2(171806);
			this.Direction.LabelText = StringTable.GetString2(19754);
			this.Direction.Location = new System.Drawing.Point(10, 9);
			this.Direction.Name = "Direction";
			this.Direction.Size = new System.Drawing.Size(261, 21);
			this.Direction.Sorted = false;
			this.Direction.TabIndex = 10;
			this.Direction.TabStop = false;
			this.Direction.TextEditorWidth = 131;
			// 
			// Year
			// 
			this.Year.CommandKey = "";
			this.Year.DefaultValue = true;
			this.Year.Id = "Year";
			this.Year.Location = new System.Drawing.Point(425, 39);
			this.Year.Name = "Year";
			this.Year.SaveInField = StringTable.GetString2(1568144);
			this.Year.Size = new System.Drawing.Size(142, 23);
			this.Year.TabIndex = 58;
			this.Year.Text = "Year";
			this.Year.Value = 0;
			this.Year.Word = "Year";
			// 
			// DtFrom
			// 
			this.DtFrom.ActivateAltAction = false;
			this.DtFrom.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.DtFrom.CharsList = "";
			this.DtFrom.ClearOnNew = true;
			this.DtFrom.Id = "DtFrom";
			this.DtFrom.IsNeeded = false;
			this.DtFrom.IsUnique = false;
			this.DtFrom.KeyTip = StringTable.GetString2(171806);
			this.DtFrom.LabelText = "DtFrom";
			this.DtFrom.Location = new System.Drawing.Point(10, 159);
			this.DtFrom.MaxLength = 256;
			this.DtFrom.MinimumSize = new System.Drawing.Size(100, 21);
			this.DtFrom.Name = "DtFrom";
			this.DtFrom.RelatedLabel = null;
			this.DtFrom.ReserveWord = "";
			this.DtFrom.SaveInField = "DFrom";
			this.DtFrom.Size = new System.Drawing.Size(319, 21);
			this.DtFrom.TabIndex = 59;
			this.DtFrom.TextEditorWidth = 202;
			this.DtFrom.ValueEquation = "";
			this.DtFrom.Word = "DtFrom";
			// 
			// DtTo
			// 
			this.DtTo.ActivateAltAction = false;
			this.DtTo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.DtTo.CharsList = "";
			this.DtTo.ClearOnNew = true;
			this.DtTo.Id = "DtTo";
			this.DtTo.IsNeeded = false;
			this.DtTo.IsUnique = false;
			this.DtTo.KeyTip = StringTable.GetString2(171806);
			this.DtTo.LabelText = "DtTo";
			this.DtTo.Location = new System.Drawing.Point(338, 159);
			this.DtTo.MaxLength = 256;
			this.DtTo.MinimumSize = new System.Drawing.Size(100, 21);
			this.DtTo.Name = "DtTo";
			this.DtTo.RelatedLabel = null;
			this.DtTo.ReserveWord = "";
			this.DtTo.SaveInField = "DTo";
			this.DtTo.Size = new System.Drawing.Size(319, 21);
			this.DtTo.TabIndex = 59;
			this.DtTo.TextEditorWidth = 201;
			this.DtTo.ValueEquation = "";
			this.DtTo.Word = "DtTo";
			// 
			// AccFinLot2
			// 
			this.AccFinLot2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.AccFinLot2.ClearOnNew = false;
			this.AccFinLot2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.AccFinLot2.DefaultValue = "";
			this.AccFinLot2.Id = "Class";
			this.AccFinLot2.IsNeeded = false;
			this.AccFinLot2.IsUnique = false;
			this.AccFinLot2.KeyTip = StringTable.GetString2(171806);
			this.AccFinLot2.Location = new System.Drawing.Point(10, 189);
			this.AccFinLot2.MaxLength = 256;
			this.AccFinLot2.Name = "AccFinLot2";
			this.AccFinLot2.RelatedLabel = null;
			this.AccFinLot2.SaveInField = "AccFinLot";
			this.AccFinLot2.SearchAutoType = ICardType.NormalAccounts;
			this.AccFinLot2.SearchCondition = "";
			this.AccFinLot2.SearchType = Dalratra.Controls.SearchType.Normal;
			this.AccFinLot2.Size = new System.Drawing.Size(416, 21);
			this.AccFinLot2.TabIndex = 60;
			this.AccFinLot2.Text = "NN_CASH_ID";
			this.AccFinLot2.TextEditorWidth = 299;
			this.AccFinLot2.Value = "";
			this.AccFinLot2.ValueEquation = "";
			this.AccFinLot2.Word = "";
			// 
			// Word3
			// 
			this.Word3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.Word3.ClearOnNew = false;
			this.Word3.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.Word3.DefaultValue = "";
			this.Word3.Id = "Class";
			this.Word3.IsNeeded = false;
			this.Word3.IsUnique = false;
			this.Word3.KeyTip = StringTable.GetString2(171806);
			this.Word3.Location = new System.Drawing.Point(10, 219);
			this.Word3.MaxLength = 256;
			this.Word3.Name = "Word3";
			this.Word3.RelatedLabel = null;
			this.Word3.SaveInField = "PWher";
			this.Word3.SearchAutoType = ICardType.NormalAccounts;
			this.Word3.SearchCondition = "";
			this.Word3.SearchType = Dalratra.Controls.SearchType.Normal;
			this.Word3.Size = new System.Drawing.Size(416, 21);
			this.Word3.TabIndex = 60;
			this.Word3.Text = "NN_CASH_ID";
			this.Word3.TextEditorWidth = 299;
			this.Word3.Value = "";
			this.Word3.ValueEquation = "";
			this.Word3.Word = "";
			// 
			// Serv_ID
			// 
			this.Serv_ID.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.Serv_ID.ClearOnNew = false;
			this.Serv_ID.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.Serv_ID.DefaultValue = "";
			this.Serv_ID.Id = "Class";
			this.Serv_ID.IsNeeded = false;
			this.Serv_ID.IsUnique = false;
			this.Serv_ID.KeyTip = StringTable.GetString2(171806);
			this.Serv_ID.Location = new System.Drawing.Point(10, 249);
			this.Serv_ID.MaxLength = 256;
			this.Serv_ID.Name = "Serv_ID";
			this.Serv_ID.RelatedLabel = null;
			this.Serv_ID.SaveInField = "POfle";
			this.Serv_ID.SearchAutoType = ICardType.NormalAccounts;
			this.Serv_ID.SearchCondition = "";
			this.Serv_ID.SearchType = Dalratra.Controls.SearchType.Normal;
			this.Serv_ID.Size = new System.Drawing.Size(416, 21);
			this.Serv_ID.TabIndex = 60;
			this.Serv_ID.Text = "NN_CASH_ID";
			this.Serv_ID.TextEditorWidth = 299;
			this.Serv_ID.Value = "";
			this.Serv_ID.ValueEquation = "";
			this.Serv_ID.Word = "";
			// 
			// AForm22
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(665, 372);
			this.Controls.Add(this.Serv_ID);
			this.Controls.Add(this.Word3);
			this.Controls.Add(this.AccFinLot2);
			this.Controls.Add(this.DtTo);
			this.Controls.Add(this.DtFrom);
			this.Controls.Add(this.Year);
			this.Controls.Add(this.Direction);
			this.Controls.Add(this.LinkPersonEng);
			this.Controls.Add(this.PWhitLahjaKhass);
			this.Controls.Add(this.NormalDayCash);
			this.Controls.Add(this.EngladePattern);
			this.Controls.Add(this.FrenchPattern);
			this.Name = "AForm22";
			this.SaveInTable = "ClosingAccounts";
			this.Text = "Closing accounts";
			this.Word = "Closing accounts";
			this.FormLoaded += new System.EventHandler(this.ClosingAccounts_Load);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			this.Controls.SetChildIndex(this.FrenchPattern, 0);
			this.Controls.SetChildIndex(this.EngladePattern, 0);
			this.Controls.SetChildIndex(this.NormalDayCash, 0);
			this.Controls.SetChildIndex(this.PWhitLahjaKhass, 0);
			this.Controls.SetChildIndex(this.LinkPersonEng, 0);
			this.Controls.SetChildIndex(this.Direction, 0);
			this.Controls.SetChildIndex(this.Year, 0);
			this.Controls.SetChildIndex(this.DtFrom, 0);
			this.Controls.SetChildIndex(this.DtTo, 0);
			this.Controls.SetChildIndex(this.AccFinLot2, 0);
			this.Controls.SetChildIndex(this.Word3, 0);
			this.Controls.SetChildIndex(this.Serv_ID, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

#endregion
	}
}
