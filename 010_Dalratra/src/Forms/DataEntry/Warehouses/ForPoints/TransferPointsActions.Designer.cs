namespace Dalratra.Forms.DataEntry.Warehouses.ForPoints
{
  public partial class TransferPointsActions: Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
  {
    #region Class Members Definition
    #region System
    private System.ComponentModel.IContainer components = null;
    #endregion
    #region Controls
    private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumCode;
    private Dalratra.Controls.EnterDataXtra.SecurityComboBox CmbWard;
    public Dalratra.Controls.EnterDataXtra.XtrDataDate InDate;
    public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAgent;
    private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtMemo;
    public Dalratra.Controls.Ribbon.ObdavoButton BtBrowse;
    public Dalratra.Controls.EnterData.EnterImageData enterImageData1;
    private Dalratra.Controls.EnterDataXtra.XtrDataButton BtnEntryBill;
    /// <summary>
    /// Each of these two becomes required only while the other holds no value above zero.
    /// </summary>
    private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumSoldPoint;
    private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumSoldPriceAverage;
    #endregion
    #endregion
    #region Class Methods Definition

    protected override void Dispose(bool disposing)
    {
      // components stays null unless the designer adds components, so this check avoids a null
      // dereference.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region InitializeComponent
    private void InitializeComponent()
    {
      this.NumCode = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
      this.CmbWard = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
      this.InDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
      this.SrhAgent = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
      this.TxtMemo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
      this.BtBrowse = new Dalratra.Controls.Ribbon.ObdavoButton();
      this.enterImageData1 = new Dalratra.Controls.EnterData.EnterImageData();
      this.BtnEntryBill = new Dalratra.Controls.EnterDataXtra.XtrDataButton();
      this.NumSoldPoint = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
      this.NumSoldPriceAverage = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
      ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).BeginInit();
      this.SuspendLayout();
      // 
      // BtnClose
      // 
      this.BtnClose.Location = new System.Drawing.Point(412, 202);
      // 
      // BtnDelete
      // 
      this.BtnDelete.Location = new System.Drawing.Point(318, 202);
      // 
      // BtnUpdate
      // 
      this.BtnUpdate.Location = new System.Drawing.Point(224, 202);
      // 
      // BtnNew
      // 
      this.BtnNew.Location = new System.Drawing.Point(130, 202);
      // 
      // BtnInsert
      // 
      this.BtnInsert.Location = new System.Drawing.Point(36, 202);
      // 
      // BtnPrint
      // 
      this.BtnPrint.Location = new System.Drawing.Point(9, 160);
      this.BtnPrint.Size = new System.Drawing.Size(88, 33);
      // 
      // NumCode
      // 
      this.NumCode.AllowNegative = true;
      this.NumCode.AllowPart = true;
      this.NumCode.AutoNumber = true;
      this.NumCode.CharsList = "";
      this.NumCode.ClearOnNew = true;
      this.NumCode.DefaultValue = 0D;
      this.NumCode.FormatCostom = "0";
      this.NumCode.FormatType = IFormatetype.Custom;
      this.NumCode.Grouping = "VariableName:{FPeirockZK5};FPeirockZK5#,0.00;";
      this.NumCode.IsNeeded = true;
      this.NumCode.IsUnique = true;
      this.NumCode.Language = Dalratra.Controls.Language.En;
      CommandHolder.Apply(this.NumCode, "wdCode", CommandHolder.LabelText);
      this.NumCode.Location = new System.Drawing.Point(10, 9);
      this.NumCode.MaxLength = 256;
      this.NumCode.Name = "Db5utYuQ";
      this.NumCode.RelatedLabel = null;
      this.NumCode.ReserveWord = "";
      this.NumCode.SaveInField = "wdCode";
      this.NumCode.Size = new System.Drawing.Size(240, 21);
      this.NumCode.TabIndex = 5;
      GammaFourStateHolder.Apply(this.NumCode, 168, GammaFourStateHolder.TextEditorWidth);
      this.NumCode.Value = 0D;
      this.NumCode.ValueEquation = "";
      this.NumCode.Word = "wdCode";
      // 
      // CmbWard
      // 
      this.CmbWard.DrawMode = System.Windows.Forms.DrawMode.Normal;
      this.CmbWard.Enabled = false;
      ProductFields.Apply(this.CmbWard, false, ProductFields.Editable);
      this.CmbWard.ExtendedField = null;
      CommandHolder.Apply(this.CmbWard, "", CommandHolder.FormatString);
      ProductFields.Apply(this.CmbWard, false, ProductFields.FormattingEnabled);
      this.CmbWard.Grouping = "VariableName:{xerwdfQYJ5};xerwdfQYJ5:IntegerValue";
      SlotHolderBB.Apply(this.CmbWard, 23, SlotHolderBB.Slot08);
      this.CmbWard.Language = Dalratra.Controls.Language.En;
      CommandHolder.Apply(this.CmbWard, "متصدی", CommandHolder.LabelText);
      this.CmbWard.Location = new System.Drawing.Point(259, 39);
      this.CmbWard.Name = "YI5S2Bvq7";
      this.CmbWard.Size = new System.Drawing.Size(240, 21);
      ProductFields.Apply(this.CmbWard, false, ProductFields.Sorted);
      this.CmbWard.TabIndex = 4;
      MenuItems.SetFlag(this.CmbWard, false, MenuItems.TabStop);
      GammaFourStateHolder.Apply(this.CmbWard, 158, GammaFourStateHolder.TextEditorWidth);
      // 
      // InDate
      // 
      this.InDate.AllowNullValues = false;
      this.InDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
      this.InDate.DateType = IDateType.Miladi;
      this.InDate.DateValue = 43780D;
      this.InDate.DefaultValue = new System.DateTime(((long)(0)));
      this.InDate.Grouping = "VariableName:{InDate};InDate:Value";
      this.InDate.Language = Dalratra.Controls.Language.En;
      CommandHolder.Apply(this.InDate, "تاریخ", CommandHolder.LabelText);
      this.InDate.Location = new System.Drawing.Point(10, 39);
      TemplateEngine.SetSize(this.InDate, new System.Drawing.Size(50, 21), TemplateEngine.MinimumSize);
      this.InDate.Name = "yi1V93";
      this.InDate.OnlyDate = false;
      this.InDate.SaveInField = "inDate";
      this.InDate.Size = new System.Drawing.Size(240, 21);
      this.InDate.TabIndex = 6;
      this.InDate.Text = "";
      GammaFourStateHolder.Apply(this.InDate, 171, GammaFourStateHolder.TextEditorWidth);
      this.InDate.Value = new System.DateTime(2019, 11, 13, 0, 0, 0, 0);
      this.InDate.ValueEquation = "";
      this.InDate.Word = "تاریخ";
      // 
      // SrhAgent
      // 
      this.SrhAgent.ClearOnNew = true;
      this.SrhAgent.DefaultValue = "";
      this.SrhAgent.Grouping = "VariableName:{SrhAgent};SrhAgent:StringValue";
      this.SrhAgent.IsNeeded = true;
      this.SrhAgent.IsUnique = false;
      this.SrhAgent.Language = Dalratra.Controls.Language.En;
      CommandHolder.Apply(this.SrhAgent, "MWord", CommandHolder.LabelText);
      this.SrhAgent.Location = new System.Drawing.Point(10, 69);
      this.SrhAgent.MaxLength = 256;
      this.SrhAgent.Name = "Py6f4sqSZrG";
      this.SrhAgent.RelatedLabel = null;
      this.SrhAgent.SaveInField = "xeAgent";
      this.SrhAgent.SearchAutoType = ICardType.AgentsCards;
      this.SrhAgent.SearchCondition = "";
      this.SrhAgent.Size = new System.Drawing.Size(350, 21);
      this.SrhAgent.TabIndex = 7;
      this.SrhAgent.Text = "";
      GammaFourStateHolder.Apply(this.SrhAgent, 281, GammaFourStateHolder.TextEditorWidth);
      this.SrhAgent.Value = "";
      this.SrhAgent.ValueEquation = "";
      this.SrhAgent.Word = "MWord";
      // 
      // TxtMemo
      // 
      this.TxtMemo.CharsList = "";
      this.TxtMemo.ClearOnNew = true;
      this.TxtMemo.Grouping = "VariableName:{uFDX1AXCaE};uFDX1AXCaE:StringValue";
      this.TxtMemo.IsNeeded = false;
      this.TxtMemo.IsUnique = false;
      this.TxtMemo.Language = Dalratra.Controls.Language.En;
      CommandHolder.Apply(this.TxtMemo, "memo", CommandHolder.LabelText);
      this.TxtMemo.Location = new System.Drawing.Point(10, 99);
      this.TxtMemo.MaxLength = 256;
      this.TxtMemo.Name = "DEziaQqB";
      this.TxtMemo.RelatedLabel = null;
      this.TxtMemo.ReserveWord = "";
      this.TxtMemo.SaveInField = "memo";
      this.TxtMemo.Size = new System.Drawing.Size(490, 21);
      this.TxtMemo.TabIndex = 8;
      GammaFourStateHolder.Apply(this.TxtMemo, 421, GammaFourStateHolder.TextEditorWidth);
      this.TxtMemo.ValueEquation = "";
      this.TxtMemo.Word = "memo";
      // 
      // BtBrowse
      // 
      this.BtBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BtBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
      this.BtBrowse.Grouping = "VariableName:{BtBrowse}";
      this.BtBrowse.Location = new System.Drawing.Point(361, 160);
      this.BtBrowse.MyCommand = "";
      this.BtBrowse.Name = "uVAX3FHoaln0";
      this.BtBrowse.Size = new System.Drawing.Size(139, 33);
      this.BtBrowse.StartLocation = new System.Drawing.Point(0, 0);
      this.BtBrowse.TabIndex = 44;
      this.BtBrowse.Text = "مرور";
      this.BtBrowse.Word = "مرور";
      // 
      // enterImageData1
      // 
      this.enterImageData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.enterImageData1.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.enterImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.enterImageData1.BrowseButton = this.BtBrowse;
      this.enterImageData1.FileType = Dalratra.Controls.EnterDataDalratra.IFileType.Image;
      this.enterImageData1.ImageLocation = "";
      this.enterImageData1.Location = new System.Drawing.Point(320, 160);
      this.enterImageData1.MyFunction = "";
      this.enterImageData1.Name = "Xi4hDJp";
      this.enterImageData1.SaveInField = "";
      this.enterImageData1.Size = new System.Drawing.Size(37, 33);
      this.enterImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.enterImageData1.TabIndex = 45;
      this.enterImageData1.TabStop = false;
      this.enterImageData1.Word = "مرور";
      // 
      // BtnEntryBill
      // 
      this.BtnEntryBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BtnEntryBill.Grouping = "VariableName:{pk3X2YlNv}";
      this.BtnEntryBill.Location = new System.Drawing.Point(130, 160);
      this.BtnEntryBill.Name = "JFo9b3x7";
      this.BtnEntryBill.SaveInField = "fnCode";
      this.BtnEntryBill.SearshAutoType = ICardType.EntryBills;
      this.BtnEntryBill.Size = new System.Drawing.Size(186, 33);
      this.BtnEntryBill.TabIndex = 61;
      this.BtnEntryBill.Value = "";
      this.BtnEntryBill.Visible = false;
      this.BtnEntryBill.ValueChanged += new System.EventHandler(this.OnEntryBillValueChanged);
      // 
      // NumSoldPoint
      // 
      this.NumSoldPoint.AllowNegative = true;
      this.NumSoldPoint.AllowPart = true;
      this.NumSoldPoint.AutoNumber = false;
      this.NumSoldPoint.CharsList = "";
      this.NumSoldPoint.ClearOnNew = true;
      this.NumSoldPoint.DefaultValue = 0D;
      this.NumSoldPoint.FormatCostom = "0";
      this.NumSoldPoint.FormatType = IFormatetype.Custom;
      this.NumSoldPoint.Grouping = "VariableName:{Wy80P1OXY};Wy80P1OXY#,0.00;";
      this.NumSoldPoint.IsNeeded = false;
      this.NumSoldPoint.IsUnique = false;
      this.NumSoldPoint.Language = Dalratra.Controls.Language.En;
      CommandHolder.Apply(this.NumSoldPoint, "soldPoint", CommandHolder.LabelText);
      this.NumSoldPoint.Location = new System.Drawing.Point(10, 129);
      this.NumSoldPoint.MaxLength = 256;
      this.NumSoldPoint.Name = "Afb4OZ6XH4L";
      this.NumSoldPoint.RelatedLabel = null;
      this.NumSoldPoint.ReserveWord = "";
      this.NumSoldPoint.SaveInField = "soldPoint";
      this.NumSoldPoint.Size = new System.Drawing.Size(230, 21);
      this.NumSoldPoint.TabIndex = 62;
      GammaFourStateHolder.Apply(this.NumSoldPoint, 161, GammaFourStateHolder.TextEditorWidth);
      this.NumSoldPoint.Value = 0D;
      this.NumSoldPoint.ValueEquation = "";
      this.NumSoldPoint.Word = "soldPoint";
      SlotHolderAM.AttachHandler(this.NumSoldPoint, new System.EventHandler(this.OnSoldPointEvent), SlotHolderAM.ValueChanged);
      this.NumSoldPoint.ValueChanged += new System.EventHandler(this.OnSoldPointValueChanged);
      // 
      // NumSoldPriceAverage
      // 
      this.NumSoldPriceAverage.AllowNegative = true;
      this.NumSoldPriceAverage.AllowPart = true;
      this.NumSoldPriceAverage.AutoNumber = false;
      this.NumSoldPriceAverage.CharsList = "";
      this.NumSoldPriceAverage.ClearOnNew = true;
      this.NumSoldPriceAverage.DefaultValue = 0D;
      this.NumSoldPriceAverage.FormatCostom = "0";
      this.NumSoldPriceAverage.FormatType = IFormatetype.Custom;
      this.NumSoldPriceAverage.Grouping = "VariableName:{Ye23h2NsC};Ye23h2NsC#,0.00;";
      this.NumSoldPriceAverage.IsNeeded = false;
      this.NumSoldPriceAverage.IsUnique = false;
      this.NumSoldPriceAverage.Language = Dalratra.Controls.Language.En;
      CommandHolder.Apply(this.NumSoldPriceAverage, "soldPriceAverageSystem", CommandHolder.LabelText);
      this.NumSoldPriceAverage.Location = new System.Drawing.Point(259, 129);
      this.NumSoldPriceAverage.MaxLength = 256;
      this.NumSoldPriceAverage.Name = "ZzAASfrQCO";
      this.NumSoldPriceAverage.RelatedLabel = null;
      this.NumSoldPriceAverage.ReserveWord = "";
      this.NumSoldPriceAverage.SaveInField = "soldPriceAverageSystem";
      this.NumSoldPriceAverage.Size = new System.Drawing.Size(230, 21);
      this.NumSoldPriceAverage.TabIndex = 62;
      GammaFourStateHolder.Apply(this.NumSoldPriceAverage, 161, GammaFourStateHolder.TextEditorWidth);
      this.NumSoldPriceAverage.Value = 0D;
      this.NumSoldPriceAverage.ValueEquation = "";
      this.NumSoldPriceAverage.Word = "soldPriceAverageSystem";
      this.NumSoldPriceAverage.ValueChanged += new System.EventHandler(this.OnSoldPriceAverageValueChanged);
      // 
      // TransferPointsActions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(508, 232);
      this.Controls.Add(this.NumSoldPriceAverage);
      this.Controls.Add(this.NumSoldPoint);
      this.Controls.Add(this.BtnEntryBill);
      this.Controls.Add(this.BtBrowse);
      this.Controls.Add(this.enterImageData1);
      this.Controls.Add(this.TxtMemo);
      this.Controls.Add(this.SrhAgent);
      this.Controls.Add(this.InDate);
      this.Controls.Add(this.NumCode);
      this.Controls.Add(this.CmbWard);
      this.Grouping = "VariableName:{TransferPointsActions};TransferPointsActions:GroupHead";
      this.SaveInTable = "transferPointsActions";
      this.Text = "حواله امتیاز";
      this.Word = "حواله امتیاز";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
      this.FormWillBeLoad += new System.EventHandler(this.OnFormWillBeLoad);
      this.DataRecordLoaded += new System.EventHandler(this.OnDataRecordLoaded);
      this.Controls.SetChildIndex(this.BtnClose, 0);
      this.Controls.SetChildIndex(this.BtnPrint, 0);
      this.Controls.SetChildIndex(this.BtnDelete, 0);
      this.Controls.SetChildIndex(this.BtnUpdate, 0);
      this.Controls.SetChildIndex(this.BtnNew, 0);
      this.Controls.SetChildIndex(this.BtnInsert, 0);
      this.Controls.SetChildIndex(this.CmbWard, 0);
      this.Controls.SetChildIndex(this.NumCode, 0);
      this.Controls.SetChildIndex(this.InDate, 0);
      this.Controls.SetChildIndex(this.SrhAgent, 0);
      this.Controls.SetChildIndex(this.TxtMemo, 0);
      this.Controls.SetChildIndex(this.enterImageData1, 0);
      this.Controls.SetChildIndex(this.BtBrowse, 0);
      this.Controls.SetChildIndex(this.BtnEntryBill, 0);
      this.Controls.SetChildIndex(this.NumSoldPoint, 0);
      this.Controls.SetChildIndex(this.NumSoldPriceAverage, 0);
      ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
      
    }


    #endregion
    
    #endregion
  }
}
