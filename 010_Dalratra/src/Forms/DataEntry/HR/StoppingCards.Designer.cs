using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.HR
{
    partial class StoppingCards
    {
        private System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.GridPreviousStops = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.LblPreviousStops = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.BtnBrowseImage = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ImgCard = new Dalratra.Controls.EnterData.EnterImageData();
            this.TxtReason = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.DateEnd = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.DateStart = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.SrhCardNumber = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CmbBranch = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.SrhAgent = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.NumSerial = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPreviousStops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgCard)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(543, 366);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(449, 366);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(355, 366);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(261, 366);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(167, 366);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(545, 336);
            // 
            // GridPreviousStops
            // 
            this.GridPreviousStops.AllowUserToSortData = true;
            this.GridPreviousStops.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridPreviousStops.BackColor = System.Drawing.SystemColors.Window;
            this.GridPreviousStops.BorderStyle = (TenTec.Windows.iGridLib.iGBorderStyle)2;
            this.GridPreviousStops.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GridPreviousStops.Header.Height = 20;
            this.GridPreviousStops.Location = new System.Drawing.Point(380, 60);
            this.GridPreviousStops.Name = "GridPreviousStops";
            this.GridPreviousStops.ReadOnly = false;
            this.GridPreviousStops.RowMode = false;
            this.GridPreviousStops.RowTextVisible = false;
            this.GridPreviousStops.Size = new System.Drawing.Size(250, 290);
            this.GridPreviousStops.TabIndex = 109;
            this.GridPreviousStops.TreeCol = null;
            this.GridPreviousStops.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.GridPreviousStops.UseProgramStyle = true;
            this.GridPreviousStops.WindowKey = "";
            this.GridPreviousStops.Word = "";
            // 
            // LblPreviousStops
            // 
            this.LblPreviousStops.Location = new System.Drawing.Point(380, 41);
            this.LblPreviousStops.Name = "LblPreviousStops";
            this.LblPreviousStops.Size = new System.Drawing.Size(250, 16);
            this.LblPreviousStops.TabIndex = 108;
            this.LblPreviousStops.Text = "قائمة التوقيف السابقة";
            this.LblPreviousStops.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblPreviousStops.Word = "قائمة التوقيف السابقة";
            // 
            // BtnBrowseImage
            // 
            this.BtnBrowseImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnBrowseImage.Location = new System.Drawing.Point(235, 262);
            this.BtnBrowseImage.MyCommand = "";
            this.BtnBrowseImage.Name = "BtnBrowseImage";
            this.BtnBrowseImage.Size = new System.Drawing.Size(125, 88);
            this.BtnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnBrowseImage.TabIndex = 106;
            this.BtnBrowseImage.Text = "تصفح عن صوره بطاقه التوقيف";
            this.BtnBrowseImage.Word = "تصفح عن صوره بطاقه التوقيف";
            // 
            // ImgCard
            // 
            this.ImgCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgCard.BackColor = System.Drawing.Color.White;
            this.ImgCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgCard.BrowseButton = this.BtnBrowseImage;
            this.ImgCard.FileType = 0;
            this.ImgCard.ImageLocation = @"..\ImagesSource\غير موجود.png";
            this.ImgCard.Location = new System.Drawing.Point(10, 262);
            this.ImgCard.MyFunction = "";
            this.ImgCard.Name = "ImgCard";
            this.ImgCard.SaveInField = "صوره بطاقة التوقيف";
            this.ImgCard.Size = new System.Drawing.Size(222, 88);
            this.ImgCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgCard.TabIndex = 107;
            this.ImgCard.TabStop = false;
            this.ImgCard.Word = "تصفح عن صوره بطاقه التوقيف";
            // 
            // TxtReason
            // 
            this.TxtReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtReason.CharsList = "";
            this.TxtReason.ClearOnNew = true;
            this.TxtReason.IsNeeded = true;
            this.TxtReason.IsUnique = false;
            this.TxtReason.LabelText = "سبب التوقيف";
            this.TxtReason.Location = new System.Drawing.Point(10, 165);
            this.TxtReason.MaxLength = 256;
            this.TxtReason.multiline = true;
            this.TxtReason.Name = "TxtReason";
            this.TxtReason.RelatedLabel = null;
            this.TxtReason.ReserveWord = "";
            this.TxtReason.SaveInField = "سبب التوقيف";
            this.TxtReason.Size = new System.Drawing.Size(350, 87);
            this.TxtReason.TabIndex = 105;
            this.TxtReason.TextEditorWidth = 275;
            this.TxtReason.ValueEquation = "";
            this.TxtReason.Word = "سبب التوقيف";
            // 
            // DateEnd
            // 
            this.DateEnd.AllowNullValues = true;
            this.DateEnd.DateFormat = DateFormats.MinusShort;
            this.DateEnd.DateType = IDateType.Miladi;
            this.DateEnd.DateValue = (double)(43743);
            this.DateEnd.DefaultValue = new System.DateTime(((long)(0)));
            this.DateEnd.LabelText = "تاريخ نهاية التوقيف";
            this.DateEnd.Location = new System.Drawing.Point(10, 134);
            this.DateEnd.MinimumSize = new System.Drawing.Size(50, 21);
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.OnlyDate = false;
            this.DateEnd.ReadOnly = true;
            this.DateEnd.SaveInField = "تاريخ نهاية التوقيف";
            this.DateEnd.Size = new System.Drawing.Size(305, 21);
            this.DateEnd.TabIndex = 101;
            this.DateEnd.TextEditorWidth = 151;
            this.DateEnd.Value = new System.DateTime(2019, 10, 7, 0, 0, 0, 0);
            this.DateEnd.ValueEquation = "";
            this.DateEnd.Word = "تاريخ نهاية التوقيف";
            // 
            // DateStart
            // 
            this.DateStart.AllowNullValues = false;
            this.DateStart.DateFormat = DateFormats.MinusShort;
            this.DateStart.DateType = IDateType.Miladi;
            this.DateStart.DateValue = (double)(43743);
            this.DateStart.DefaultValue = new System.DateTime(((long)(0)));
            this.DateStart.LabelText = "تاريخ بداية التوقيف";
            this.DateStart.Location = new System.Drawing.Point(10, 41);
            this.DateStart.MinimumSize = new System.Drawing.Size(50, 21);
            this.DateStart.Name = "DateStart";
            this.DateStart.OnlyDate = false;
            this.DateStart.SaveInField = "تاريخ بداية التوقيف";
            this.DateStart.Size = new System.Drawing.Size(189, 21);
            this.DateStart.TabIndex = 102;
            this.DateStart.TextEditorWidth = 114;
            this.DateStart.Value = new System.DateTime(2019, 10, 7, 0, 0, 0, 0);
            this.DateStart.ValueEquation = "";
            this.DateStart.Word = "تاريخ بداية التوقيف";
            // 
            // SrhCardNumber
            // 
            this.SrhCardNumber.ClearOnNew = true;
            this.SrhCardNumber.DefaultValue = "";
            this.SrhCardNumber.IsNeeded = false;
            this.SrhCardNumber.IsUnique = false;
            this.SrhCardNumber.LabelText = "رقم بطاقة التوقيف";
            this.SrhCardNumber.Location = new System.Drawing.Point(10, 103);
            this.SrhCardNumber.MaxLength = 256;
            this.SrhCardNumber.Name = "SrhCardNumber";
            this.SrhCardNumber.RelatedLabel = null;
            this.SrhCardNumber.SaveInField = "رقم بطاقة التوقيف";
            this.SrhCardNumber.SearchAutoType = ICardType.HRContracts;
            this.SrhCardNumber.SearchCondition = "";
            this.SrhCardNumber.Size = new System.Drawing.Size(305, 21);
            this.SrhCardNumber.TabIndex = 104;
            this.SrhCardNumber.TextEditorWidth = 230;
            this.SrhCardNumber.Value = "";
            this.SrhCardNumber.ValueEquation = "";
            this.SrhCardNumber.Word = "رقم بطاقة التوقيف";
            // 
            // CmbBranch
            // 
            this.CmbBranch.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbBranch.ErrorPain = false;
            this.CmbBranch.FormattingEnabled = false;
            this.CmbBranch.List = null;
            this.CmbBranch.Condition = "";
            this.CmbBranch.IsEnter = false;
            this.CmbBranch.ItemHeight = 23;
            this.CmbBranch.LabelText = "الفرع";
            this.CmbBranch.Location = new System.Drawing.Point(216, 10);
            this.CmbBranch.Name = "CmbBranch";
            this.CmbBranch.Size = new System.Drawing.Size(191, 21);
            this.CmbBranch.Sorted = false;
            this.CmbBranch.TabIndex = 100;
            this.CmbBranch.TabStop = false;
            this.CmbBranch.TextEditorWidth = 127;
            // 
            // SrhAgent
            // 
            this.SrhAgent.ClearOnNew = true;
            this.SrhAgent.DefaultValue = "";
            this.SrhAgent.IsNeeded = true;
            this.SrhAgent.IsUnique = false;
            this.SrhAgent.LabelText = "كود الموظف";
            this.SrhAgent.Location = new System.Drawing.Point(10, 72);
            this.SrhAgent.MaxLength = 256;
            this.SrhAgent.Name = "SrhAgent";
            this.SrhAgent.RelatedLabel = null;
            this.SrhAgent.SaveInField = "كود الموظف";
            this.SrhAgent.SearchAutoType = ICardType.AllAgents;
            this.SrhAgent.SearchCondition = "All";
            this.SrhAgent.Size = new System.Drawing.Size(305, 21);
            this.SrhAgent.TabIndex = 103;
            this.SrhAgent.TextEditorWidth = 230;
            this.SrhAgent.Value = "";
            this.SrhAgent.ValueEquation = "";
            this.SrhAgent.Word = "كود الموظف";
            // 
            // NumSerial
            // 
            this.NumSerial.AllowNegative = true;
            this.NumSerial.AllowPart = true;
            this.NumSerial.AutoNumber = true;
            this.NumSerial.CharsList = "";
            this.NumSerial.ClearOnNew = true;
            this.NumSerial.DefaultValue = 0D;
            this.NumSerial.FormatCostom = "#,##0.00";
            this.NumSerial.FormatType = IFormatetype.Custom;
            this.NumSerial.IsNeeded = true;
            this.NumSerial.IsUnique = true;
            this.NumSerial.LabelText = "الرقم التسلسلي";
            this.NumSerial.Location = new System.Drawing.Point(10, 10);
            this.NumSerial.MaxLength = 256;
            this.NumSerial.Name = "NumSerial";
            this.NumSerial.RelatedLabel = null;
            this.NumSerial.ReserveWord = "";
            this.NumSerial.SaveInField = "الرقم التسلسلي";
            this.NumSerial.Size = new System.Drawing.Size(189, 21);
            this.NumSerial.TabIndex = 99;
            this.NumSerial.TabStop = false;
            this.NumSerial.TextEditorWidth = 114;
            this.NumSerial.Value = 0D;
            this.NumSerial.ValueEquation = "";
            this.NumSerial.Word = "الرقم التسلسلي";
            // 
            // StoppingCards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 396);
            this.Controls.Add(this.GridPreviousStops);
            this.Controls.Add(this.LblPreviousStops);
            this.Controls.Add(this.BtnBrowseImage);
            this.Controls.Add(this.ImgCard);
            this.Controls.Add(this.TxtReason);
            this.Controls.Add(this.DateEnd);
            this.Controls.Add(this.DateStart);
            this.Controls.Add(this.SrhCardNumber);
            this.Controls.Add(this.CmbBranch);
            this.Controls.Add(this.SrhAgent);
            this.Controls.Add(this.NumSerial);
            this.SaveInTable = "Cards_تنبيهات_وإنذارات";
            this.Text = "بيان اسباب ايقاف البطاقة";
            this.Word = "بيان اسباب ايقاف البطاقة";
            this.SaveButtonClicked += new System.EventHandler(this.StoppingCards_SaveButtonClicked);
            this.DataUpdateSuccessfully += new System.EventHandler(this.SearcherData_Agent_ValueChanged);
            this.DataInsertedSuccessfully += new System.EventHandler(this.EnterData_Attachment_ValueChanged);
            this.DataDeletedSuccessfully += new System.EventHandler(this.EnterDataNumber_Date_Handover_ValueChanged);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.NumSerial, 0);
            this.Controls.SetChildIndex(this.SrhAgent, 0);
            this.Controls.SetChildIndex(this.CmbBranch, 0);
            this.Controls.SetChildIndex(this.SrhCardNumber, 0);
            this.Controls.SetChildIndex(this.DateStart, 0);
            this.Controls.SetChildIndex(this.DateEnd, 0);
            this.Controls.SetChildIndex(this.TxtReason, 0);
            this.Controls.SetChildIndex(this.ImgCard, 0);
            this.Controls.SetChildIndex(this.BtnBrowseImage, 0);
            this.Controls.SetChildIndex(this.LblPreviousStops, 0);
            this.Controls.SetChildIndex(this.GridPreviousStops, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPreviousStops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgCard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Dalratra.Controls.XtraControls.XtrGrid.xGrid GridPreviousStops;
        private Dalratra.Controls.Ribbon.ObdavoLabel LblPreviousStops;
        private Dalratra.Controls.Ribbon.ObdavoButton BtnBrowseImage;
        private Dalratra.Controls.EnterData.EnterImageData ImgCard;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtReason;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DateEnd;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DateStart;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCardNumber;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox CmbBranch;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumSerial;
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAgent;
    }
}
