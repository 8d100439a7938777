using System;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.HR.HRRelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Properties;
using System.Windows.Forms;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.HR
{
    public class GeneralAttendance : FormDataEntryDalratra
    {
        #region "Designer"
        private System.ComponentModel.IContainer components = null;
        private DataDateSelector DateSelector1;
        private XtrDataText WordText;
        private XtrDataNumber NumberData;
        private XtrEnterDataGrid AttendanceGrid;
        private iGCellStyle iGrid1DefaultCellStyle;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        private iGCellStyle iGrid1RowTextColCellStyle;
        private SecurityComboBox SecurityCombo;
        private ObdavoDropDownButton HRGeneralAttendanceButton;
        private XtrSearchData CSMasterGuid;
        private XtrSearchData CCMasterGuid;
        private XtrSearchData CCMasterGuidB;
        private XtrSearchData DCMasterGuid;
        private XtrSearchData CAMasterGuid;
        private XtrSearchData ECMasterGuid;
        private XtrSearchData CCMasterGuidC;
        private XtrSearchData CSMasterGuidB;
        private XtrButton LoadAttendanceButton;
        private XtrButton SecondButton;
        private XtrDataText SOSMemoText;
        private XtrDataText SAnounesMailText;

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
            DateSelector1 = new DataDateSelector();
            WordText = new XtrDataText();
            NumberData = new XtrDataNumber();
            AttendanceGrid = new XtrEnterDataGrid();
            iGrid1DefaultCellStyle = new iGCellStyle(true);
            iGrid1DefaultColHdrStyle = new iGColHdrStyle(true);
            iGrid1RowTextColCellStyle = new iGCellStyle(true);
            SecurityCombo = new SecurityComboBox();
            HRGeneralAttendanceButton = new ObdavoDropDownButton();
            CSMasterGuid = new XtrSearchData();
            CCMasterGuid = new XtrSearchData();
            CCMasterGuidB = new XtrSearchData();
            DCMasterGuid = new XtrSearchData();
            CAMasterGuid = new XtrSearchData();
            ECMasterGuid = new XtrSearchData();
            CCMasterGuidC = new XtrSearchData();
            CSMasterGuidB = new XtrSearchData();
            LoadAttendanceButton = new XtrButton();
            SecondButton = new XtrButton();
            SOSMemoText = new XtrDataText();
            SAnounesMailText = new XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AttendanceGrid)).BeginInit();
            SuspendLayout();
            BtnClose.Location = new System.Drawing.Point(649, 407);
            BtnDelete.Location = new System.Drawing.Point(555, 407);
            BtnUpdate.Location = new System.Drawing.Point(461, 407);
            BtnNew.Location = new System.Drawing.Point(367, 407);
            BtnInsert.Location = new System.Drawing.Point(273, 407);
            BtnPrint.Location = new System.Drawing.Point(130, 406);
            BtnPrint.Size = new System.Drawing.Size(136, 23);
            // DateSelector1
            DateSelector1.AllowNullValues = true;
            DateSelector1.DateFormat = DateFormats.MinusShort;
            DateSelector1.DateType = IDateType.Miladi;
            DateSelector1.Font = new System.Drawing.Font("", 12F);
            DateSelector1.Location = new System.Drawing.Point(6, 4);
            DateSelector1.Margin = new Padding(4);
            DateSelector1.Name = "";
            DateSelector1.SaveInField = "";
            DateSelector1.Size = new System.Drawing.Size(292, 26);
            DateSelector1.TabIndex = 70;
            DateSelector1.ValueChanged += new EventHandler(DateSelector1_ValueChanged);
            // WordText
            WordText.ActivateAltAction = false;
            WordText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WordText.CharsList = "";
            WordText.ClearOnNew = true;
            WordText.Id = "";
            WordText.IsNeeded = false;
            WordText.IsUnique = false;
            WordText.LabelStyle = "";
            WordText.LabelText = "Word";
            WordText.Location = new System.Drawing.Point(204, 37);
            WordText.MaxLength = 256;
            WordText.Name = "";
            WordText.RelatedLabel = null;
            WordText.ReserveWord = "";
            WordText.SaveInField = "Word";
            WordText.Size = new System.Drawing.Size(358, 21);
            WordText.TabIndex = 72;
            WordText.TitleWidth = 289;
            WordText.ValueEquation = "";
            WordText.Word = "Word";
            // NumberData
            NumberData.ActivateAltAction = false;
            NumberData.AllowNegative = true;
            NumberData.AllowPart = false;
            NumberData.AutoNumber = true;
            NumberData.CharsList = "";
            NumberData.ClearOnNew = true;
            NumberData.DefaultValue = 0D;
            NumberData.FormatCostom = "";
            NumberData.FormatType = IFormatetype.Custom;
            NumberData.Id = "";
            NumberData.IsNeeded = true;
            NumberData.IsUnique = true;
            NumberData.LabelStyle = "";
            NumberData.LabelText = "term.Employees";
            NumberData.Location = new System.Drawing.Point(6, 37);
            NumberData.MaxLength = 256;
            NumberData.Name = "";
            NumberData.RelatedLabel = null;
            NumberData.ReserveWord = "";
            NumberData.SaveInField = "";
            NumberData.Size = new System.Drawing.Size(185, 21);
            NumberData.TabIndex = 71;
            NumberData.TabStop = false;
            NumberData.Text = "";
            NumberData.TitleWidth = 116;
            NumberData.UseGroupStartNumber = false;
            NumberData.Value = 1D;
            NumberData.ValueEquation = "";
            NumberData.Word = "term.Employees";
            // AttendanceGrid
            AttendanceGrid.AfectRowSaveEvent = true;
            AttendanceGrid.AllowAddRows = true;
            AttendanceGrid.AllowDeleteRows = true;
            AttendanceGrid.AllowUserToSortData = true;
            AttendanceGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AttendanceGrid.AutoLoadData = true;
            AttendanceGrid.AutoSaveData = true;
            AttendanceGrid.BackColor = System.Drawing.SystemColors.Window;
            AttendanceGrid.BorderStyle = iGBorderStyle.Flat;
            AttendanceGrid.ClearOnNew = true;
            AttendanceGrid.CurrencyField = "";
            AttendanceGrid.CustomShowSource = "";
            AttendanceGrid.DefaultCol.CellStyle = iGrid1DefaultCellStyle;
            AttendanceGrid.DefaultCol.ColHdrStyle = iGrid1DefaultColHdrStyle;
            AttendanceGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            AttendanceGrid.Header.Height = 20;
            AttendanceGrid.IsNeeded = true;
            AttendanceGrid.Location = new System.Drawing.Point(6, 65);
            AttendanceGrid.MainField = "SubjectMaster";
            AttendanceGrid.MinRowsCount = 1000;
            AttendanceGrid.Name = "";
            AttendanceGrid.NeedToSetChange = true;
            AttendanceGrid.NeedToSetTotals = false;
            AttendanceGrid.ReadOnly = false;
            AttendanceGrid.RecordGuideField = "";
            AttendanceGrid.RowTextCol.CellStyle = iGrid1RowTextColCellStyle;
            AttendanceGrid.SaveinTable = "";
            AttendanceGrid.SelectionMode = iGSelectionMode.MultiExtended;
            AttendanceGrid.ShowControlsInAllCells = false;
            AttendanceGrid.ShowNumbers = true;
            AttendanceGrid.Size = new System.Drawing.Size(734, 335);
            AttendanceGrid.TabIndex = 73;
            AttendanceGrid.Tag = null;
            AttendanceGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            AttendanceGrid.UseProgramStyle = true;
            AttendanceGrid.WindowKey = "";
            AttendanceGrid.Word = "";
            AttendanceGrid.RowSaved += new RowEventHandler(AttendanceGrid_RowSaved);
            AttendanceGrid.BeforeCellValueChange += new CellEventHandler(AttendanceGrid_BeforeCellValueChange);
            AttendanceGrid.RowLoaded += new RowEventHandler(AttendanceGrid_RowLoaded);
            AttendanceGrid.AfterCellValueChanged += new CellEventHandler(AttendanceGrid_AfterCellValueChanged);
            AttendanceGrid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(AttendanceGrid_EllipsisButtonClick);
            // SecurityCombo
            SecurityCombo.DrawMode = DrawMode.Normal;
            SecurityCombo.EnableFilter = false;
            SecurityCombo.EnableSecurity = false;
            SecurityCombo.FilterSource = null;
            SecurityCombo.FilterText = "";
            SecurityCombo.FormattingEnabled = false;
            SecurityCombo.Id = "";
            SecurityCombo.ItemHeight = 23;
            SecurityCombo.LabelStyle = "";
            SecurityCombo.LabelText = "";
            SecurityCombo.Location = new System.Drawing.Point(308, 8);
            SecurityCombo.Name = "";
            SecurityCombo.Size = new System.Drawing.Size(196, 21);
            SecurityCombo.Sorted = false;
            SecurityCombo.TabIndex = 74;
            SecurityCombo.TabStop = false;
            SecurityCombo.TitleWidth = 126;
            // HRGeneralAttendanceButton
            HRGeneralAttendanceButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            HRGeneralAttendanceButton.Id = "";
            HRGeneralAttendanceButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            HRGeneralAttendanceButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("", (System.Drawing.Image)Resources.Pic022)});
            HRGeneralAttendanceButton.Location = new System.Drawing.Point(7, 406);
            HRGeneralAttendanceButton.Name = "";
            HRGeneralAttendanceButton.Size = new System.Drawing.Size(116, 23);
            HRGeneralAttendanceButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("", (System.Drawing.Image)Resources.Pic022)});
            HRGeneralAttendanceButton.TabIndex = 75;
            HRGeneralAttendanceButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            HRGeneralAttendanceButton.Visible = false;
            HRGeneralAttendanceButton.Word = "Attendance-Import-from-device";
            // CSMasterGuid
            CSMasterGuid.ClearOnNew = true;
            CSMasterGuid.CostomFilter = CustomSecurityFilter.NeedToSet;
            CSMasterGuid.DefaultValue = "";
            CSMasterGuid.Id = "";
            CSMasterGuid.IsNeeded = false;
            CSMasterGuid.IsUnique = false;
            CSMasterGuid.LabelStyle = "";
            CSMasterGuid.LabelText = "CSMasterGuidName";
            CSMasterGuid.Location = new System.Drawing.Point(6, 65);
            CSMasterGuid.MaxLength = 256;
            CSMasterGuid.Name = "";
            CSMasterGuid.RelatedLabel = null;
            CSMasterGuid.SaveInField = "CSMasterGuid";
            CSMasterGuid.SearchAutoType = ICardType.Category;
            CSMasterGuid.SearchCondition = "";
            CSMasterGuid.SearchType = Dalratra.Controls.SearchType.Normal;
            CSMasterGuid.Size = new System.Drawing.Size(278, 21);
            CSMasterGuid.TabIndex = 76;
            CSMasterGuid.Text = "";
            CSMasterGuid.TitleWidth = 161;
            CSMasterGuid.Value = "";
            CSMasterGuid.ValueEquation = "";
            CSMasterGuid.Visible = false;
            CSMasterGuid.Word = "CSMasterGuidName";
            // CCMasterGuid
            CCMasterGuid.ClearOnNew = true;
            CCMasterGuid.CostomFilter = CustomSecurityFilter.NeedToSet;
            CCMasterGuid.DefaultValue = "";
            CCMasterGuid.Id = "";
            CCMasterGuid.IsNeeded = false;
            CCMasterGuid.IsUnique = false;
            CCMasterGuid.LabelStyle = "";
            CCMasterGuid.LabelText = "CCMasterGuidName";
            CCMasterGuid.Location = new System.Drawing.Point(389, 65);
            CCMasterGuid.MaxLength = 256;
            CCMasterGuid.Name = "";
            CCMasterGuid.RelatedLabel = null;
            CCMasterGuid.SaveInField = "CCMasterGuid";
            CCMasterGuid.SearchAutoType = ICardType.Category;
            CCMasterGuid.SearchCondition = "";
            CCMasterGuid.SearchType = Dalratra.Controls.SearchType.Normal;
            CCMasterGuid.Size = new System.Drawing.Size(278, 21);
            CCMasterGuid.TabIndex = 76;
            CCMasterGuid.Text = "";
            CCMasterGuid.TitleWidth = 161;
            CCMasterGuid.Value = "";
            CCMasterGuid.ValueEquation = "";
            CCMasterGuid.Visible = false;
            CCMasterGuid.Word = "CCMasterGuidName";
            // CCMasterGuidB
            CCMasterGuidB.ClearOnNew = true;
            CCMasterGuidB.CostomFilter = CustomSecurityFilter.NeedToSet;
            CCMasterGuidB.DefaultValue = "";
            CCMasterGuidB.Id = "";
            CCMasterGuidB.IsNeeded = false;
            CCMasterGuidB.IsUnique = false;
            CCMasterGuidB.LabelStyle = "";
            CCMasterGuidB.LabelText = "CCMasterGuidName";
            CCMasterGuidB.Location = new System.Drawing.Point(389, 65);
            CCMasterGuidB.MaxLength = 256;
            CCMasterGuidB.Name = "";
            CCMasterGuidB.RelatedLabel = null;
            CCMasterGuidB.SaveInField = "CCMasterGuid";
            CCMasterGuidB.SearchAutoType = ICardType.Category;
            CCMasterGuidB.SearchCondition = "";
            CCMasterGuidB.SearchType = Dalratra.Controls.SearchType.Normal;
            CCMasterGuidB.Size = new System.Drawing.Size(278, 0);
            CCMasterGuidB.TabIndex = 76;
            CCMasterGuidB.Text = "";
            CCMasterGuidB.TitleWidth = 161;
            CCMasterGuidB.Value = "";
            CCMasterGuidB.ValueEquation = "";
            CCMasterGuidB.Visible = false;
            CCMasterGuidB.Word = "CCMasterGuidName";
            // DCMasterGuid
            DCMasterGuid.ClearOnNew = true;
            DCMasterGuid.CostomFilter = CustomSecurityFilter.NeedToSet;
            DCMasterGuid.DefaultValue = "";
            DCMasterGuid.Id = "";
            DCMasterGuid.IsNeeded = false;
            DCMasterGuid.IsUnique = false;
            DCMasterGuid.LabelStyle = "";
            DCMasterGuid.LabelText = "DCMasterGuidName";
            DCMasterGuid.Location = new System.Drawing.Point(389, 95);
            DCMasterGuid.MaxLength = 256;
            DCMasterGuid.Name = "";
            DCMasterGuid.RelatedLabel = null;
            DCMasterGuid.SaveInField = "DCMasterGuid";
            DCMasterGuid.SearchAutoType = ICardType.Category;
            DCMasterGuid.SearchCondition = "";
            DCMasterGuid.SearchType = Dalratra.Controls.SearchType.Normal;
            DCMasterGuid.Size = new System.Drawing.Size(278, 21);
            DCMasterGuid.TabIndex = 78;
            DCMasterGuid.Text = "";
            DCMasterGuid.TitleWidth = 161;
            DCMasterGuid.Value = "";
            DCMasterGuid.ValueEquation = "";
            DCMasterGuid.Visible = false;
            DCMasterGuid.Word = "DCMasterGuidName";
            // CAMasterGuid
            CAMasterGuid.ClearOnNew = true;
            CAMasterGuid.CostomFilter = CustomSecurityFilter.NeedToSet;
            CAMasterGuid.DefaultValue = "";
            CAMasterGuid.Id = "";
            CAMasterGuid.IsNeeded = false;
            CAMasterGuid.IsUnique = false;
            CAMasterGuid.LabelStyle = "";
            CAMasterGuid.LabelText = "CAMasterGuidName";
            CAMasterGuid.Location = new System.Drawing.Point(6, 95);
            CAMasterGuid.MaxLength = 256;
            CAMasterGuid.Name = "";
            CAMasterGuid.RelatedLabel = null;
            CAMasterGuid.SaveInField = "CAMasterGuid";
            CAMasterGuid.SearchAutoType = ICardType.Category;
            CAMasterGuid.SearchCondition = "";
            CAMasterGuid.SearchType = Dalratra.Controls.SearchType.Normal;
            CAMasterGuid.Size = new System.Drawing.Size(278, 21);
            CAMasterGuid.TabIndex = 77;
            CAMasterGuid.Text = "";
            CAMasterGuid.TitleWidth = 161;
            CAMasterGuid.Value = "";
            CAMasterGuid.ValueEquation = "";
            CAMasterGuid.Visible = false;
            CAMasterGuid.Word = "CAMasterGuidName";
            // ECMasterGuid
            ECMasterGuid.ClearOnNew = true;
            ECMasterGuid.CostomFilter = CustomSecurityFilter.NeedToSet;
            ECMasterGuid.DefaultValue = "";
            ECMasterGuid.Id = "";
            ECMasterGuid.IsNeeded = false;
            ECMasterGuid.IsUnique = false;
            ECMasterGuid.LabelStyle = "";
            ECMasterGuid.LabelText = "ECMasterGuidName";
            ECMasterGuid.Location = new System.Drawing.Point(6, 125);
            ECMasterGuid.MaxLength = 256;
            ECMasterGuid.Name = "";
            ECMasterGuid.RelatedLabel = null;
            ECMasterGuid.SaveInField = "ECMasterGuid";
            ECMasterGuid.SearchAutoType = ICardType.Category;
            ECMasterGuid.SearchCondition = "";
            ECMasterGuid.SearchType = Dalratra.Controls.SearchType.Normal;
            ECMasterGuid.Size = new System.Drawing.Size(278, 21);
            ECMasterGuid.TabIndex = 77;
            ECMasterGuid.Text = "";
            ECMasterGuid.TitleWidth = 161;
            ECMasterGuid.Value = "";
            ECMasterGuid.ValueEquation = "";
            ECMasterGuid.Visible = false;
            ECMasterGuid.Word = "ECMasterGuidName";
            // CCMasterGuidC
            CCMasterGuidC.ClearOnNew = true;
            CCMasterGuidC.CostomFilter = CustomSecurityFilter.NeedToSet;
            CCMasterGuidC.DefaultValue = "";
            CCMasterGuidC.Id = "";
            CCMasterGuidC.IsNeeded = false;
            CCMasterGuidC.IsUnique = false;
            CCMasterGuidC.LabelStyle = "";
            CCMasterGuidC.LabelText = "CCMasterGuidName";
            CCMasterGuidC.Location = new System.Drawing.Point(389, 95);
            CCMasterGuidC.MaxLength = 256;
            CCMasterGuidC.Name = "";
            CCMasterGuidC.RelatedLabel = null;
            CCMasterGuidC.SaveInField = "CCMasterGuid";
            CCMasterGuidC.SearchAutoType = ICardType.Category;
            CCMasterGuidC.SearchCondition = "";
            CCMasterGuidC.SearchType = Dalratra.Controls.SearchType.Normal;
            CCMasterGuidC.Size = new System.Drawing.Size(278, 0);
            CCMasterGuidC.TabIndex = 78;
            CCMasterGuidC.Text = "";
            CCMasterGuidC.TitleWidth = 161;
            CCMasterGuidC.Value = "";
            CCMasterGuidC.ValueEquation = "";
            CCMasterGuidC.Visible = false;
            CCMasterGuidC.Word = "CCMasterGuidName";
            // CSMasterGuidB
            CSMasterGuidB.ClearOnNew = true;
            CSMasterGuidB.CostomFilter = CustomSecurityFilter.NeedToSet;
            CSMasterGuidB.DefaultValue = "";
            CSMasterGuidB.Id = "";
            CSMasterGuidB.IsNeeded = false;
            CSMasterGuidB.IsUnique = false;
            CSMasterGuidB.LabelStyle = "";
            CSMasterGuidB.LabelText = "CSMasterGuidName";
            CSMasterGuidB.Location = new System.Drawing.Point(6, 125);
            CSMasterGuidB.MaxLength = 256;
            CSMasterGuidB.Name = "";
            CSMasterGuidB.RelatedLabel = null;
            CSMasterGuidB.SaveInField = "CSMasterGuid";
            CSMasterGuidB.SearchAutoType = ICardType.Category;
            CSMasterGuidB.SearchCondition = "";
            CSMasterGuidB.SearchType = Dalratra.Controls.SearchType.Normal;
            CSMasterGuidB.Size = new System.Drawing.Size(278, 0);
            CSMasterGuidB.TabIndex = 77;
            CSMasterGuidB.Text = "";
            CSMasterGuidB.TitleWidth = 161;
            CSMasterGuidB.Value = "";
            CSMasterGuidB.ValueEquation = "";
            CSMasterGuidB.Visible = false;
            CSMasterGuidB.Word = "CSMasterGuidName";
            // LoadAttendanceButton
            LoadAttendanceButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LoadAttendanceButton.Id = "";
            LoadAttendanceButton.Location = new System.Drawing.Point(563, 37);
            LoadAttendanceButton.MyCommand = FormCommand.None;
            LoadAttendanceButton.Name = "";
            LoadAttendanceButton.Size = new System.Drawing.Size(177, 21);
            LoadAttendanceButton.TabIndex = 79;
            LoadAttendanceButton.Text = "";
            LoadAttendanceButton.Word = "";
            LoadAttendanceButton.Click += new EventHandler(LoadAttendance_Click);
            // SecondButton
            SecondButton.Id = "";
            SecondButton.Location = new System.Drawing.Point(623, 37);
            SecondButton.MyCommand = FormCommand.None;
            SecondButton.Name = "";
            SecondButton.Size = new System.Drawing.Size(117, 21);
            SecondButton.TabIndex = 79;
            SecondButton.Word = "";
            // SOSMemoText
            SOSMemoText.ActivateAltAction = false;
            SOSMemoText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SOSMemoText.CharsList = "";
            SOSMemoText.ClearOnNew = true;
            SOSMemoText.Id = "";
            SOSMemoText.IsNeeded = false;
            SOSMemoText.IsUnique = false;
            SOSMemoText.LabelStyle = "";
            SOSMemoText.LabelText = "SOSMemoName";
            SOSMemoText.Location = new System.Drawing.Point(309, 125);
            SOSMemoText.MaxLength = 256;
            SOSMemoText.Name = "";
            SOSMemoText.RelatedLabel = null;
            SOSMemoText.ReserveWord = "";
            SOSMemoText.SaveInField = "SOSMemo";
            SOSMemoText.Size = new System.Drawing.Size(358, 21);
            SOSMemoText.TabIndex = 80;
            SOSMemoText.TitleWidth = 289;
            SOSMemoText.ValueEquation = "";
            SOSMemoText.Visible = false;
            SOSMemoText.Word = "SOSMemoName";
            // SAnounesMailText
            SAnounesMailText.ActivateAltAction = false;
            SAnounesMailText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SAnounesMailText.CharsList = "";
            SAnounesMailText.ClearOnNew = true;
            SAnounesMailText.Id = "";
            SAnounesMailText.IsNeeded = false;
            SAnounesMailText.IsUnique = false;
            SAnounesMailText.LabelStyle = "";
            SAnounesMailText.LabelText = "SAnounesMailName";
            SAnounesMailText.Location = new System.Drawing.Point(308, 155);
            SAnounesMailText.MaxLength = 256;
            SAnounesMailText.Name = "";
            SAnounesMailText.RelatedLabel = null;
            SAnounesMailText.ReserveWord = "";
            SAnounesMailText.SaveInField = "SAnounesMail";
            SAnounesMailText.Size = new System.Drawing.Size(358, 21);
            SAnounesMailText.TabIndex = 81;
            SAnounesMailText.TitleWidth = 289;
            SAnounesMailText.ValueEquation = "";
            SAnounesMailText.Visible = false;
            SAnounesMailText.Word = "SAnounesMailName";
            // GeneralAttendance
            AllowPrinting = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(745, 437);
            Controls.Add(SAnounesMailText);
            Controls.Add(SOSMemoText);
            Controls.Add(LoadAttendanceButton);
            Controls.Add(DCMasterGuid);
            Controls.Add(ECMasterGuid);
            Controls.Add(CAMasterGuid);
            Controls.Add(CCMasterGuid);
            Controls.Add(CSMasterGuid);
            Controls.Add(HRGeneralAttendanceButton);
            Controls.Add(AttendanceGrid);
            Controls.Add(SecurityCombo);
            Controls.Add(WordText);
            Controls.Add(NumberData);
            Controls.Add(DateSelector1);
            Name = "";
            SaveInTable = "";
            Text = "";
            BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(GeneralAttendance_BeforeDataUpdate);
            BeforeDataInsert += new System.ComponentModel.CancelEventHandler(GeneralAttendance_BeforeDataInsert);
            BeforeDataSave += new System.ComponentModel.CancelEventHandler(GeneralAttendance_BeforeDataSave);
            FormLoaded += new EventHandler(GeneralAttendance_FormLoaded);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(DateSelector1, 0);
            Controls.SetChildIndex(NumberData, 0);
            Controls.SetChildIndex(WordText, 0);
            Controls.SetChildIndex(SecurityCombo, 0);
            Controls.SetChildIndex(AttendanceGrid, 0);
            Controls.SetChildIndex(HRGeneralAttendanceButton, 0);
            Controls.SetChildIndex(CSMasterGuid, 0);
            Controls.SetChildIndex(CCMasterGuid, 0);
            Controls.SetChildIndex(CAMasterGuid, 0);
            Controls.SetChildIndex(ECMasterGuid, 0);
            Controls.SetChildIndex(DCMasterGuid, 0);
            Controls.SetChildIndex(LoadAttendanceButton, 0);
            Controls.SetChildIndex(SOSMemoText, 0);
            Controls.SetChildIndex(SAnounesMailText, 0);
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AttendanceGrid)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region "Generals Fields & Properties"
        TBReader sec;
        private iGCol ArrivingCol;
        private iGCol LeavingCol;
        private XtrSearchData _Employees = null;
        private DvicesCollection DevicesList = null;

        private bool NeedToSetFirstDevice = true;
        bool AllowInsertLetters = false, HasForeignMS = false;
        string AllWords = "", CurrentSign = "", SettedEmpValue = "";
        bool IsLoaded = false;
        bool NeedToGetWorksTimes = false;

        public GeneralAttendance()
        {
            InitializeComponent();
            Load += new EventHandler(GeneralAttendance_Load);
            AttendanceGrid.AfterCommitEdit += new iGAfterCommitEditEventHandler(AttendanceGrid_AfterCommitEdit);
        }

        private void KayanDate()
        {
            if (!IsLoaded) return;
            if (HasForeignMS)
            {
                var Col = ((XtrColInformations)AttendanceGrid.Cols["SomCard"].Tag);
                Col.StringParametr4 = "" + DateSelector1.DateValue.ToString() + "" + (DateSelector1.DateValue + 1).ToString();
                AttendanceGrid.Cols["SomCard"].Tag = Col;
            }
        }

        #endregion
        #region "Textual"
        private void SetRowChanged(int Rw, int Cl)
        {
            if (Rw < 0) return;
            string ColTg = AttendanceGrid.Cols[Cl].Key.ToUpper();
            if (ColTg != null && ColTg == "SDATEMAX") return;
            AttendanceGrid["SDateMax", Rw] = true;
        }

        private void AttendanceGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            SetRowChanged(e.RowIndex, e.ColIndex);
        }

        private string GetCorrenectValue()
        {
            if (_Employees != null) return _Employees.Value;
            else return "";
        }
        public void ShowPermanence()
        {
            _Employees = new XtrSearchData();
            _Employees.Size = new System.Drawing.Size(300, 21);
            _Employees.Location = new System.Drawing.Point(NumberData.Right, NumberData.Top + NumberData.Height + 5);
            _Employees.SearchAutoType = ICardType.HRPermanenceCards;
            _Employees.SearchCondition = "Years=@Date30";
            _Employees.Word = ("Permanence");
            _Employees.LabelStyle = "";
            _Employees.SaveInField = "Years";
            Controls.Add(_Employees);
            AttendanceGrid.Top = AttendanceGrid.Top + 30;
            AttendanceGrid.Height = AttendanceGrid.Height - 30;
        }

        public void ShowMe(string Tp)
        {
            sec = Functions.GetTBReader("" + Tp + "'", DataAccessingType.AccessControl);
            Name = Tp;
            KeysToSave["SubjectMaster"] = Tp;
            if (sec.Read())
            {
                LoadSecurity();
                Text = ProgramLanguage.IsSecondLang ? (Functions.NoText(sec[""]) ? sec.GetString("") : sec.GetString("")) : sec.GetString("");
                SecurityCardName = "";
                ShowMe();
                if (_Employees != null) _Employees.DefaultValue = Functions.GetString("" + Name + "'", DataAccessingType.AccessControl);
                NeedToGetWorksTimes = sec.GetBoolean("WorksTimesGap");
                AllowInsertLetters = sec.GetBoolean("");
            }
        }

        private void LoadSecurity()
        {
            System.Data.SqlClient.SqlDataReader Reader = Functions.GetReader("" + KeysToSave["SubjectMaster"] + "'");
            if (Reader.Read())
            {
                HasForeignMS = true;
                SettedEmpValue = Functions.CString(Reader.GetValue(0));
            }
            Reader.Close();

            iGCol I = AttendanceGrid.AddSearchColumn("SomCard", "SomCardName", true, ICardType.AgentsCards, 200, "", (Control)null, "", SettedEmpValue, "");
            {
                XtrColInformations Theic = (XtrColInformations)I.Tag;
                Theic.CardType2 = ICardType.Employees;
                I.Tag = Theic;
            }

            TBReader Groups = Functions.GetTBReader("" + KeysToSave["SubjectMaster"] + "'", DataAccessingType.Master);
            while (Groups.Read())
            {
                if (AllWords.Length > 0) AllWords = AllWords + " Or ";
                CurrentSign = Groups.GetString("EmployeeGroup");
                AllWords = AllWords + "Select ArrWords from AutoJobOptions where JobType=56 and key16='" + Groups.GetString("EmployeeGroup") + "'";
            }
            if (AllWords.Length > 0)
            {
                XtrColInformations Col = (XtrColInformations)I.Tag;
                Col.StringParametr4 = AllWords;
                I.Tag = Col;
            }

            ArrivingCol = XtrGridTools.AddTimeDate(AttendanceGrid, "ArrivingTime", "RecordNumber", 150, false);
            LeavingCol = XtrGridTools.AddTimeDate(AttendanceGrid, "LeavingTime", "RecordNumber2", 150, false);
            XtrGridTools.AddTimeDate(AttendanceGrid, "SRecordNumber", "SRecordNumber2", 150, false);
            XtrGridTools.AddTimeDate(AttendanceGrid, "SRecordNumberLeaving", "SRecordNumberLeaving2", 150, false);
            AttendanceGrid.AddBoolean("IfArriving", "IfArrivingName");
            AttendanceGrid.AddBoolean("IfLeaving", "IfLeavingName");
            if (sec.GetBoolean("MasterColumns"))
            {
                ArrivingCol.CellStyle.Enabled = iGBool.False;
                LeavingCol.CellStyle.Enabled = iGBool.False;
            }

            iGCol T = AttendanceGrid.Cols.Add("Generate", ProgramLanguage.Term("MasterTypeName"), 200);
            T.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit | iGCellTypeFlags.HasEllipsisButton;
            AttendanceGrid.AddSearchColumn("CostCenter", "CostCenterName", false, ICardType.CostCenters);
            AttendanceGrid.AddSearchColumn("CSMasterGuid", "CSMasterGuidName", false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(sec["CSMasterGuid"]) ? "" : "MSMEL='" + sec.GetString("CSMasterGuid") + "'");
            AttendanceGrid.AddSearchColumn("CCMasterGuid", "CCMasterGuidName", false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(sec["CCMasterGuid"]) ? "" : "MSMEL='" + sec.GetString("CCMasterGuid") + "'");
            AttendanceGrid.AddSearchColumn("CAMasterGuid", "CAMasterGuidName", false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(sec["CAMasterGuid"]) ? "" : "MSMEL='" + sec.GetString("CAMasterGuid") + "'");
            AttendanceGrid.AddSearchColumn("DCMasterGuid", "DCMasterGuidName", false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(sec["DCMasterGuid"]) ? "" : "MSMEL='" + sec.GetString("DCMasterGuid") + "'");
            AttendanceGrid.AddSearchColumn("ECMasterGuid", "ECMasterGuidName", false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(sec["ECMasterGuid"]) ? "" : "MSMEL='" + sec.GetString("ECMasterGuid") + "'");
            AttendanceGrid.AddSearchColumn("", "", false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(sec[""]) ? "" : "MSMEL='" + sec.GetString("") + "'");
            AttendanceGrid.AddSearchColumn("", "", false, ICardType.Category, 125, "", (Control)null, "", "", Functions.NoText(sec[""]) ? "" : "MSMEL='" + sec.GetString("") + "'");
            AttendanceGrid.AddTextColumn("SOSMemo", "SOSMemoName", 150, false);
            AttendanceGrid.AddTextColumn("SAnounesMail", "SAnounesMailName", 150, false);
            AttendanceGrid.AddTextColumn("EmailArea1", "EmailArea1Name", 150, false);
            AttendanceGrid.AddTextColumn("EmailArea2", "EmailArea2Name", 150, false);
            AttendanceGrid.AddTextColumn("", "", 150, false);
            AttendanceGrid.AddSearchColumn("Years", "Permanence", false, ICardType.HRPermanenceCards);
            AttendanceGrid.AddTextColumn("Span01", "Span01Name", 120, false).CellStyle.Enabled = iGBool.False;
            AttendanceGrid.AddTextColumn("Span02", "Span02Name", 120, false).CellStyle.Enabled = iGBool.False;
            if (HRStaticsTools.FullAttendanceOptions)
            {
                XtrGridTools.AddComo((iGrid)AttendanceGrid, "BalanceAction", "", 120, HRStaticsTools.GeneralAttendanceTypes, true);
                XtrGridTools.AddTime((xGrid)AttendanceGrid, "Balance", "", 100, false, "0.00000", false);
                XtrGridTools.AddTime((xGrid)AttendanceGrid, "Exchange", "", 100, false, "0.00000", false);
                XtrGridTools.AddTime((xGrid)AttendanceGrid, "Rate", "", 100, false, "0.00000", false);
                XtrGridTools.AddTime((xGrid)AttendanceGrid, "TimesInDay", "", 100, false, "0.00000", false);
                AttendanceGrid.AddSearchColumn("LeavingCode", "Generate", false, ICardType.HRVacation);
            }
            if (!Functions.NoText(sec["CSMasterGuid"])) CSMasterGuid.SearchCondition = "MSMEL='" + sec.GetString("CSMasterGuid") + "'";
            if (!Functions.NoText(sec["CCMasterGuid"])) CCMasterGuid.SearchCondition = "MSMEL='" + sec.GetString("CCMasterGuid") + "'";
            if (!Functions.NoText(sec["CAMasterGuid"])) CAMasterGuid.SearchCondition = "MSMEL='" + sec.GetString("CAMasterGuid") + "'";
            if (!Functions.NoText(sec["DCMasterGuid"])) DCMasterGuid.SearchCondition = "MSMEL='" + sec.GetString("DCMasterGuid") + "'";
            if (!Functions.NoText(sec["ECMasterGuid"])) ECMasterGuid.SearchCondition = "MSMEL='" + sec.GetString("ECMasterGuid") + "'";

            AttendanceGrid.AddNumber("BedNumber", "BedNumber2", false, "", "", DatabaseProperties.ValuesFormat);
            AttendanceGrid.AddTextColumn("Word");
            AttendanceGrid.AddBoolean("SDateMax", "SDateMax2").Visible = false;

            string[] I8 = sec["NightContDaycont"].ToString().Split(new char[] { ',' });
            ControlsLibraries.AddGridCustomValueBuilder(KeysToSave["SubjectMaster"], AttendanceGrid);

            foreach (iGCol Icl in AttendanceGrid.Cols)
            {
                if (Icl.Width > 0 && Icl.Key.StartsWith("irImageInPopUp")) Icl.Visible = Functions.InRange(Icl.Key, I8);
            }
        }
        private void GeneralAttendance_FormLoaded(object sender, EventArgs e)
        {
            ProcessDevices();
        }
        #endregion
        #region "Basic Events"

        private void DateSelector1_ValueChanged(object sender, EventArgs e)
        {
            if (DateSelector1.DateValue > 10)
            {
                var Col = ((XtrColInformations)ArrivingCol.Tag);
                Col.DateValue1 = DateSelector1.Value;
                ArrivingCol.Tag = Col;

                Col = ((XtrColInformations)LeavingCol.Tag);
                Col.DateValue1 = DateSelector1.Value;
                LeavingCol.Tag = Col;
            }
            KayanDate();
        }

        #endregion
        #region "Data Filling"
        #region "Add Row"
        private int NewRecordTry()
        {
            if (!AllowInsertLetters)
            {
                AttendanceGrid.NewRecord();
                return 0;
            }

            int I = 0;
            while (I < AttendanceGrid.Rows.Count - 1)
            {
                while (I < AttendanceGrid.Rows.Count - 1 && !Functions.CBoolean(AttendanceGrid["SDateMax", I])) AttendanceGrid.Rows.RemoveAt(I);
                I++;
            }
            return I - 1;
        }

        #endregion
        #endregion

        #region "Single Row Events"

        private void GeneralAttendance_Load(object sender, EventArgs e)
        {
            IsLoaded = true;
            KayanDate();
        }

        #region "Devices"
        private void ProcessDevices()
        {
            DevicesList = new DvicesCollection(DeviceType.FingerPrint);
            if (DevicesList.Items.Count > 0)
            {
                foreach (DeviceInfo item in DevicesList.Items)
                {
                    ToBtnDeviceOe2s(item.DeviceGuide, item.DeviceTypeName).Click += FingerDevice_Click;
                }
            }
            TBReader Dvs = Functions.GetTBReader("Select AutoTime, MessageDeviceType from SystemMessagesSetting where MessageDeviceType in (select -235462797 union select -235592469 union select -234853247 union select -234853245 union select -234853189 union select -234484188 )", DataAccessingType.AccessControl);
            while (Dvs.Read())
            {
                ToBtnDeviceOe2s(Dvs.GetString(0), Dvs.GetString(1)).Click += ImportLogType_Click;
            }
        }
        private Elegant.Ui.PopupMenu ToBtnDeviceOe2()
        {
            Elegant.Ui.PopupMenu PMMamoreAdds;
            if (NeedToSetFirstDevice)
            {
                HRGeneralAttendanceButton.Visible = true;
                PMMamoreAdds = new Elegant.Ui.PopupMenu();
                HRGeneralAttendanceButton.Popup = PMMamoreAdds;
                HRGeneralAttendanceButton.Text = ProgramLanguage.Term("Attendance-Import-from-device");
                NeedToSetFirstDevice = false;
            }
            else PMMamoreAdds = (Elegant.Ui.PopupMenu)HRGeneralAttendanceButton.Popup;
            return PMMamoreAdds;
        }
        private void ImportLogType_Click(object sender, EventArgs e)
        {
            HRStaticsTools.ImportLogFromType(((Control)sender).Name, true, ((Control)sender).Text);
        }
        #endregion
        Elegant.Ui.Button ToBtnDeviceOe2s(string DeviceGuide, string DevTxtinfo)
        {
            var PopupMenuHR_General_Attendance = ToBtnDeviceOe2();
            Elegant.Ui.Button ToItemsna = new Elegant.Ui.Button();
            ToItemsna.Text = DevTxtinfo;
            ToItemsna.Name = DeviceGuide;
            PopupMenuHR_General_Attendance.Items.Add(ToItemsna);
            return ToItemsna;
        }

        private void FingerDevice_Click(object sender, EventArgs e)
        {
            var newVar = SettedEmpValue;
            if (!Functions.NoText(newVar)) newVar = " OR " + newVar;
            Control Btn = (Control)sender;
            DeviceInfo CTR = DevicesList[Btn.Name];
            TBReader sec = CTR.Tools.FingerGetAttLog();
            int I2 = -1;
            int I5 = -1;
            StringAndDoubleCollection AndHow = new StringAndDoubleCollection();
            if (sec == null) return;
            while (sec.Read())
            {
                var n2 = sec.GetDate("MTime");
                var n1 = n2.Date;
                n2 = DateSelector1.Value;
                if (n1 == n2.Date)
                {
                    I5 = (int)AndHow[sec.GetString("MSNUM")];

                    if (I5 < 0)
                    {
                        I2 += 1;
                        I5 = I2;
                        AttendanceGrid["ArrivingTime", I5] = sec.GetDate("MTime");
                        AndHow[sec.GetString("MSNUM")] = I5;
                    }
                    else
                    {
                        AttendanceGrid["LeavingTime", I5] = sec.GetDate("MTime");
                    }
                    XtrEnterDataGrid I = AttendanceGrid;
                    string I3 = "SomCard";
                    int I4 = I5;
                    string[] newVar1 = new string[] { "", CTR.Info01, "", sec.GetString("MSNUM").Replace("'", "''"), "'", newVar };
                    I[I3, I4] = Functions.GetString(string.Concat(newVar1), DataAccessingType.Master);

                    if (Functions.NoText(AttendanceGrid["SomCard", I5]))
                    {
                        XtrEnterDataGrid newVar2 = AttendanceGrid;
                        string newVar3 = "Word";
                        int newVar4 = I5;
                        string[] newVar5 = new string[] { Term("term.Employees"), " - ", sec.GetString("MSNUM"), " - ", Term("term.MasterNotForSomCard") };
                        newVar2[newVar3, newVar4] = string.Concat(newVar5);
                    }
                }
            }
        }

        private void LoadAttendance_Click(object sender, EventArgs e)
        {
            List<string> DevicesList = new List<string>();
            string GuideCard = DatabaseProperties.GeneralProperties.GetText("AllowToCheckDataByObligations");
            if (Functions.NoText(GuideCard)) return;
            TBReader Attendance = HRStaticsTools.GetAttendanceFromSignedFingers(GetCorrenectValue(), GuideCard, (int)DateSelector1.DateValue, AllWords, NeedToGetWorksTimes);
            int dx = NewRecordTry();
            if (AttendanceGrid.Rows.Count < Attendance.Count + dx)
            {
                AttendanceGrid.Rows.Count = Attendance.Count + dx;
                AttendanceGrid.SetRowsNumbers();
            }
            string MSNUM;
            while (Attendance.Read())
            {
                if (AllowInsertLetters)
                {
                    MSNUM = "";
                    if (DevicesList.Count == 0)
                    {
                        for (var i = 0; i < AttendanceGrid.Rows.Count; i++)
                        {
                            MSNUM = Functions.CString(AttendanceGrid["SomCard", i]);
                            if (!Functions.NoText(MSNUM)) DevicesList.Add(MSNUM.ToUpper());
                        }
                    }
                    MSNUM = Attendance.GetString("SomCard").ToUpper();
                    if (!(DevicesList.IndexOf(MSNUM) < 0))
                    {
                        continue;
                    }
                    else { DevicesList.Add(MSNUM); }
                }

                AttendanceGrid["SomCard", Attendance.CurrentRowIndex + dx] = Attendance["SomCard"];
                AttendanceGrid["ArrivingTime", Attendance.CurrentRowIndex + dx] = Attendance["ArrivingTime"];
                AttendanceGrid["LeavingTime", Attendance.CurrentRowIndex + dx] = Attendance["LeavingTime"];
                AttendanceGrid["Years", Attendance.CurrentRowIndex + dx] = Attendance["MSNUM_Permanence"];

                if (Functions.NoText(AttendanceGrid["SomCard", Attendance.CurrentRowIndex + dx])) AttendanceGrid["Word", Attendance.CurrentRowIndex + dx] = (Term("term.Employees") + " - " + Attendance.GetString("MSNUM") + " - " + Term("term.MasterNotForSomCard"));
                AttendanceGrid.SetAfterCellValueChanged(Attendance.CurrentRowIndex + dx, "SomCard");
            }
        }

        private void AttendanceGrid_RowSaved(XtrEnterDataGrid sender, RowEventArgs e)
        {
            if (AttendanceGrid.Cells[e.RowIndex, "Generate"].Tag is yDataTable)
            {
                yDataTable RD = (yDataTable)AttendanceGrid.Cells[e.RowIndex, "Generate"].Tag;
                for (int i = 0; i < RD.Rows.Count; i++)
                {
                    string Fields = "SubjectMaster";
                    string Values = "'" + e.RowKey + "'";
                    foreach (yDataColumn c in RD.Cols)
                    {
                        string s = c.Name.ToUpper();
                        if (s == "WORD" || s == "SOMCARDNAME") continue;
                        if (Functions.NoText(c[i])) continue;
                        if (c[i] is DateTime)
                        {
                            Fields += "|" + c.Name;
                            var Val = Values;
                            var newVar = "|";
                            DateTime? newVar1 = Functions.CDate((object)DateSelector1.Value, c[i]);
                            double newVar2 = Functions.GetDateValue(newVar1.Value) + 0.00001;
                            Values = Val + newVar + newVar2.ToString();
                        }
                        else
                        {
                            Fields += "|" + c.Name;
                            Values += "|19|" + Functions.CString(c[i]).ToString().Replace("'", "''") + "'";
                        }
                    }
                    if (Fields.Length > 0) Functions.InsertValues(116, Fields, Values);
                }
            }
        }

        private void AttendanceGrid_RowLoaded(XtrEnterDataGrid sender, RowEventArgs e)
        {
            yDataTable RD = new yDataTable(Functions.GetTable("" + e.RowKey + "", DataAccessingType.Master));
            if (RD.Count > 0)
            {
                AttendanceGrid.Cells[e.RowIndex, "Generate"].Value = RD.Rows.Count;
                AttendanceGrid.Cells[e.RowIndex, "Generate"].Tag = RD;
            }
        }

        #endregion

        private void AttendanceGrid_EllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            if (AttendanceGrid.Cols[e.ColIndex].Key == "Generate")
            {
                yDataTable RD = new yDataTable();
                if (AttendanceGrid.Cells[e.RowIndex, "Generate"].Tag is yDataTable) RD = (yDataTable)AttendanceGrid.Cells[e.RowIndex, "Generate"].Tag;
                var p = new RelatedLeavesAndEntrances().ShowMe(RD);

                if (p.Rows.Count > 0) AttendanceGrid.Cells[e.RowIndex, "Generate"].Value = p.Rows.Count;
                else AttendanceGrid.Cells[e.RowIndex, "Generate"].Value = null;
                AttendanceGrid.Cells[e.RowIndex, "Generate"].Tag = p;
            }
            SetRowChanged(e.RowIndex, e.ColIndex);
        }

        private void GeneralAttendance_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void GeneralAttendance_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sec.GetBoolean("AllowEmptyHour"))
            {
                e.Cancel = (Functions.GetNumber("SELECT COUNT(*) FROM " + KeysToSave["SubjectMaster"] + " WHERE MSKAR<>240 and Guide01=" + DateSelector1.DateValue.ToString(), DataAccessingType.Master) > 0);
                if (e.Cancel) Functions.MsgBox("term.Error-YouCannotAddDataToThisDate");
            }
        }
        private void GeneralAttendance_BeforeDataUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sec.GetBoolean("AllowEmptyHour"))
            {
                e.Cancel = (Functions.GetNumber("SELECT COUNT(*) FROM " + KeysToSave["SubjectMaster"] + " WHERE MSKAR<>240 and SettingCardGuide<>'" + CurrentGuide + "' and Guide01=" + DateSelector1.DateValue.ToString(), DataAccessingType.Master) > 0);
                if (e.Cancel) Functions.MsgBox("term.Error-YouCannotAddDataToThisDate");
            }
        }

        private void AttendanceGrid_BeforeCellValueChange(XtrEnterDataGrid sender, CellEventArgs e)
        {
            string Col = AttendanceGrid.Cols[e.ColIndex].Key.ToUpper();
            if (Col != null && Col == "ARRIVINGTIME")
            {
                XtrColInformations Col1 = ((XtrColInformations)AttendanceGrid.Cols[e.ColIndex].Tag);
                Col1.DateValue1 = DateSelector1.Value;
                AttendanceGrid.Cols[e.ColIndex].Tag = Col1;
            }
        }
        private void AttendanceGrid_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            string Col = AttendanceGrid.Cols[e.ColIndex].Key.ToUpper();
            if (Col == null) return;

            string Key;
            if (Col == "SOMCARD")
            {
                string SomCard = Functions.CString(AttendanceGrid["SomCard", e.RowIndex]);
                if (!Functions.NoText(SomCard))
                {
                    Key = Functions.GetString(HRStaticsTools.GetCustomAttTypeByDay(SomCard, (int)DateSelector1.Value.DayOfWeek + 1), DataAccessingType.Master);
                    if (!Functions.NoText(Key)) AttendanceGrid["Years", e.RowIndex] = Key;
                }
                return;
            }
            if (Col != "LEAVINGTIME" && Col != "ARRIVINGTIME") return;

            if (NeedToGetWorksTimes)
            {
                double OldValue = 0, NewValue = 0;
                if (AttendanceGrid["ArrivingTime", e.RowIndex] is DateTime) OldValue = Functions.GetDateValue((DateTime)AttendanceGrid["ArrivingTime", e.RowIndex]);
                if (AttendanceGrid["LeavingTime", e.RowIndex] is DateTime) NewValue = Functions.GetDateValue((DateTime)AttendanceGrid["LeavingTime", e.RowIndex]);
                Key = Functions.GetString("SELECT sKey+';'+LTrim(Rtrim(Str(MSNUM))) FROM  AvalotKindalot where PreInstaling=1 and LogTime between " + OldValue.ToString() + "|" + NewValue.ToString() + "", DataAccessingType.Master);
                if (!Functions.NoText(Key)) AttendanceGrid["Years", e.RowIndex] = Key;
            }
        }
    }
}
