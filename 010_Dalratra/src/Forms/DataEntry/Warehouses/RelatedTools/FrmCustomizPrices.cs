/*
 * Shows the rows of one database table in an auto-saving grid, with a side panel of filter boxes
 * that narrow what the grid shows. The constructor builds the filter boxes and the load event adds
 * the matching grid columns. When any filter value changes, every non-empty filter is gathered
 * into a list of field and value pairs. The grid is then reloaded through a query that wraps the
 * grid's own statement with equality conditions. The same list fills blank filter fields in rows
 * that are inserted, so new rows take the active filter values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.CYDETOR;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
public class FrmCustomizPrices : DataForm
{
  /// <summary>
  /// Y position for the next filter box; it starts at 35, grows by 30 per box, and returns to 35
  /// when the second group begins.
  /// </summary>
  private int StartPointY;
  /// <summary>
  /// Width of the search group minus 20, read once after layout; each box is 30 narrower than this.
  /// </summary>
  private int SearchWidth;
  /// <summary>
  /// Number of filter boxes built so far; boxes after the twelfth go into the second group.
  /// </summary>
  private int SearchColumnsCount;
  /// <summary>
  /// Every filter box in creation order; it is scanned on each change to rebuild the conditions.
  /// </summary>
  private List<XtrSearchData> SearchItems;
  /// <summary>
  /// Field and value pairs of the non-empty filters; null until the first filter change, and it
  /// then stays non-null.
  /// </summary>
  private List<TowStringsValue> Conditions;
  private IContainer _Components;
  public XtrButton BtPrint;
  private XtrButton BtSaveWord;
  private XtrButton BtCloseForm;
  private XtrCheckBox YesOrNo;
  private XtrButton BtImageCopy;
  internal XtrTabPanel SearchTabPanel;
  private XtrAnderControlList NewControlSetting;
  private XtrAnderControl GroubSearchControl;
  private XtrAnderControl GroubVisiableForms;
  private XtrPanel DService;
  internal XtrAutoSaveGrid RecordGrid;
  /// <summary>
  /// InitializeComponent has to run first, because the group width and the group controls are used
  /// by the filter boxes built below.
  /// </summary>
  public FrmCustomizPrices()
  {
    StartPointY = 35;
    SearchColumnsCount = 0;
    SearchWidth = 0;
    SearchItems = null;
    Conditions = null;
    _Components = null;
    InitializeComponent();
    SearchItems = new List<XtrSearchData>();
    // With the designer width of 310 this gives 290, so each box is 260 wide.
    SearchWidth = (int)GroubSearchControl.Width - 20;
    RecordGrid.SaveRecordID = false;
    tsStringMethod("021002", "04052", ICardType.Items);
    tsStringMethod("01065", "05001", ICardType.ItemsGroups);
    tsStringMethod("BillType", "02009", ICardType.BillsTypes);
    tsStringMethod2("05011", "05021", ICardType.VariableUnits, "01021012");
    tsStringMethod("03024", "03028", ICardType.CostCenters);
    tsStringMethod("03041", "03041", ICardType.Projects);
    tsStringMethod("03036", "03036", ICardType.Branches);
    tsStringMethod("02031", "06018", ICardType.Category);
    tsStringMethod("03001", "06000", ICardType.Category);
    tsStringMethod("03006", "06003", ICardType.Category);
    tsStringMethod("03011", "05098", ICardType.Category);
    tsStringMethod("03016", "05097", ICardType.Category);
    tsStringMethod("02013", Term("03030"), ICardType.AgentsCards);
    tsStringMethod("021003", Term("02023"), ICardType.AgentsGroups);
    tsStringMethod("02010", Term("03030") + " " + Term("03028"), ICardType.CostCenters);
    tsStringMethod("02011", Term("03030") + " " + Term("03041"), ICardType.Projects);
    tsStringMethod("02012", Term("03030") + " " + Term("03036"), ICardType.Branches);
    tsStringMethod("010001001", "01001", ICardType.Category);
    tsStringMethod("010001002", "01002", ICardType.Category);
    tsStringMethod("010001007", "01007", ICardType.Category);
    tsStringMethod("010001051", "01051", ICardType.Category);
    tsStringMethod("010001056", "01056", ICardType.Category);
  }
  /// <summary>
  /// Gets the filter panel ready and opens the search group before the base form is shown.
  /// </summary>
  public void ShowMe()
  {
    SearchTabPanel.PrepareMe();
    GroubSearchControl.IsExpand = true;
    base.ShowMe();
  }
  /// <summary>
  /// Adds the grid columns, both filter-keyed search columns and number columns, then hooks row
  /// insertion so filter values can be copied into new rows.
  /// </summary>
  private void FrmCostumizePrices_FormWillBeLoad(object sender, EventArgs e)
  {
    AddSearchControl("021002", "04052", ICardType.Items);
    RecordGrid.AddNumber("000213", "000213", false, "", "", DatabaseProperties.RatioFormat);
    RecordGrid.AddNumber("000214", "000214", false, "", "", DatabaseProperties.RatioFormat);
    AddSearchControl("01065", "05001", ICardType.ItemsGroups);
    RecordGrid.AddNumber("020620", "020622", false, "", "", DatabaseProperties.QuantityFormat);
    AddSearchControl("BillType", "02009", ICardType.BillsTypes);
    RecordGrid.AddNumber("020522", "020522", false, "", "", DatabaseProperties.QuantityFormat);
    RecordGrid.AddSearchColumn("05011", "05021", false, ICardType.VariableUnits, 100, "000342", null, "", "", "00021432");
    AddSearchControl("03024", "03028", ICardType.CostCenters);
    AddSearchControl("03041", "03041", ICardType.Projects);
    AddSearchControl("03036", "03036", ICardType.Branches);
    AddSearchControl("02031", "06018", ICardType.Category);
    AddSearchControl("03001", "06000", ICardType.Category);
    AddSearchControl("03006", "06003", ICardType.Category);
    AddSearchControl("03011", "05098", ICardType.Category);
    AddSearchControl("03016", "05097", ICardType.Category);
    AddSearchControl("02013", "03030", ICardType.AgentsCards);
    AddSearchControl("021003", "02023", ICardType.AgentsGroups);
    AddSearchControl("02010", Term("03030") + " " + Term("03028"), ICardType.CostCenters);
    AddSearchControl("02011", Term("03030") + " " + Term("03041"), ICardType.Projects);
    AddSearchControl("02012", Term("03030") + " " + Term("03036"), ICardType.Branches);
    AddSearchControl("010001001", "01001", ICardType.Category);
    AddSearchControl("010001002", "01002", ICardType.Category);
    AddSearchControl("010001007", "01007", ICardType.Category);
    AddSearchControl("010001051", "01051", ICardType.Category);
    AddSearchControl("010001056", "01056", ICardType.Category);
    RecordGrid.RowWillBeInsertedToData += new RowEventHandler(MyGridMv_BeginAfterAddDataFromTable);
  }
  private TenTec.Windows.iGridLib.iGCol AddSearchControl(string SaveInField, string Word, ICardType SearchType)
  {
    return RecordGrid.AddSearchColumn(SaveInField, Word, false, SearchType, 100, "");
  }
  /// <summary>
  /// Fills each blank filter field of the row with its filter value. Negative row indexes and a
  /// null condition list leave the row unchanged.
  /// </summary>
  private void MyGridMv_BeginAfterAddDataFromTable(XtrEnterDataGrid MyGrid, RowEventArgs e)
  {
    if (e.RowIndex < 0)
      return;
    if (Conditions != null)
    {
      foreach (var TowStrings in Conditions)
      {
        if (Functions.NoText(RecordGrid[TowStrings.Value1, e.RowIndex]))
          RecordGrid[TowStrings.Value1, e.RowIndex] = TowStrings.Value2;
      }
    }
  }
  private void tsStringMethod(string SaveInField, string Word, ICardType SearchType)
  {
    tsStringMethod2(SaveInField, Word, SearchType, "");
  }
  /// <summary>
  /// First call: count 0 goes to the search group at y 35. Twelfth call: count 11 goes there at y
  /// 365, and the count becomes 12, which resets y. Thirteenth call: count 12 is above 11, so it
  /// goes to the second group at y 35.
  /// </summary>
  private void tsStringMethod2(string SaveInField, string Word, ICardType SearchType, string SearchCondition)
  {
    Control CloneSelected = SearchColumnsCount > 11 ? GroubVisiableForms : GroubSearchControl;
    XtrSearchData SD = new XtrSearchData();
    SD.Word = Word;
    SD.SetWindowKey("");
    SD.Size = new System.Drawing.Size(SearchWidth - 30, 20);
    SD.Location = new System.Drawing.Point(10, StartPointY);
    StartPointY += 30;
    SD.SearchAutoType = SearchType;
    SD.SearchCondition = SearchCondition;
    SD.Name = SaveInField;
    SD.SaveInField = SaveInField;
    SD.ValueChanged += new EventHandler(tSearchNewMethod);
    SearchItems.Add(SD);
    CloneSelected.Controls.Add(SD);
    SearchColumnsCount++;
    if (SearchColumnsCount == 12)
      StartPointY = 35;
  }
  /// <summary>
  /// Rebuilds the pairs from scratch rather than patching them, so a cleared filter drops out. Then
  /// it reloads the grid.
  /// </summary>
  private void tSearchNewMethod(object sender, EventArgs e)
  {
    if (Conditions == null)
      Conditions = new List<TowStringsValue>();
    else
      Conditions.Clear();
    foreach (var SDX in SearchItems)
    {
      if (!SDX.IsEmpty)
        Conditions.Add(new TowStringsValue(SDX.SaveInField, SDX.Value));
    }
    RefreshGrid();
  }
  /// <summary>
  /// Checks the grid's statement before the first load, with no filters set yet.
  /// </summary>
  private void FrmCostumizePrices_FormLoaded(object sender, EventArgs e)
  {
    XtrGridTools.CheckShowStatement(RecordGrid);
    RefreshGrid();
  }
  private void BtImageCopy_Click(object sender, EventArgs e)
  {
    RefreshGrid();
  }
  /// <summary>
  /// Runs the built statement as a select and puts the resulting table into the grid.
  /// </summary>
  private void RefreshGrid()
  {
    XtrGridTools.ShowGridData(RecordGrid, Functions.GetTable(ShowStatement(), DataAccessingType.Select));
  }
  /// <summary>
  /// With no conditions, the grid's statement is returned unchanged. With the pair (03024, A'B), it
  /// returns "select * from ( base ) v where 03024 = 'A''B' ". Extra pairs are joined with And, and
  /// single quotes in values are doubled.
  /// </summary>
  private string ShowStatement()
  {
    string Back = RecordGrid.ShowStatement;
    string Conds = "";
    if (Conditions != null && Conditions.Count > 0)
    {
      foreach (var TowStrings in Conditions)
      {
        if (!Functions.NoText(Conds))
          Conds += " And ";
        Conds += TowStrings.Value1 + " = '" + ("" + TowStrings.Value2).Replace("'", "''") + "' ";
      }
    }
    if (!Functions.NoText(Conds))
      Back = "select * from ( " + Back + " ) v where " + Conds + " ";
    return Back;
  }
  private void FrmCostumizePrices_Load(object sender, EventArgs e)
  {
  }
  /// <summary>
  /// Disposes the designer component container only on an explicit dispose, then lets the base form
  /// release the rest.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && _Components != null)
      _Components.Dispose();
    base.Dispose(disposing);
  }
  /// <summary>
  /// Builds the bottom buttons and the check box. The right-docked filter panel holds the two
  /// groups, and the grid fills the rest of the service panel. The grid auto-saves to the table
  /// named in SaveinTable, and the form's load events are wired here.
  /// </summary>
  private void InitializeComponent()
  {
    _Components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomizPrices));
    BtPrint = new XtrButton();
    BtSaveWord = new XtrButton();
    BtCloseForm = new XtrButton();
    YesOrNo = new XtrCheckBox();
    BtImageCopy = new XtrButton();
    SearchTabPanel = new XtrTabPanel();
    NewControlSetting = new XtrAnderControlList();
    GroubSearchControl = new XtrAnderControl();
    GroubVisiableForms = new XtrAnderControl();
    DService = new XtrPanel();
    RecordGrid = new XtrAutoSaveGrid();
    ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
    SearchTabPanel.SuspendLayout();
    NewControlSetting.SuspendLayout();
    DService.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)RecordGrid).BeginInit();
    SuspendLayout();
    BtPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    BtPrint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    BtPrint.Image = SystemMetodes.GetImageFromResources(resources, "BtPrint.Image");
    BtPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    BtPrint.Location = new System.Drawing.Point(411, 395);
    BtPrint.MyCommand = FormCommand.RecordPrint;
    BtPrint.Name = "BtPrint";
    BtPrint.Size = new System.Drawing.Size(154, 24);
    BtPrint.TabIndex = 95;
    BtPrint.Text = "04014";
    BtPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    BtPrint.UseVisualStyleBackColor = false;
    BtPrint.Word = "04014";
    BtSaveWord.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    BtSaveWord.Image = SystemMetodes.GetImageFromResources(resources, "BtSaveWord.Image");
    BtSaveWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    BtSaveWord.Location = new System.Drawing.Point(661, 395);
    BtSaveWord.MyCommand = FormCommand.CloseForm;
    BtSaveWord.Name = "BtSaveWord";
    BtSaveWord.Size = new System.Drawing.Size(110, 24);
    BtSaveWord.TabIndex = 94;
    BtSaveWord.Text = "01051";
    BtSaveWord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    BtSaveWord.Word = "01051";
    BtCloseForm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    BtCloseForm.Image = SystemMetodes.GetImageFromResources(resources, "BtCloseForm.Image");
    BtCloseForm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    BtCloseForm.Location = new System.Drawing.Point(249, 395);
    BtCloseForm.MyCommand = FormCommand.None;
    BtCloseForm.Name = "BtCloseForm";
    BtCloseForm.Size = new System.Drawing.Size(149, 24);
    BtCloseForm.TabIndex = 92;
    BtCloseForm.Text = "01021016";
    BtCloseForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    BtCloseForm.UseVisualStyleBackColor = false;
    BtCloseForm.Word = "01021016";
    YesOrNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    YesOrNo.Checked = true;
    YesOrNo.CheckState = System.Windows.Forms.CheckState.Checked;
    YesOrNo.Image = SystemMetodes.GetImageFromResources(resources, "YesOrNo.Image");
    YesOrNo.Location = new System.Drawing.Point(10, 397);
    YesOrNo.Name = "YesOrNo";
    YesOrNo.Size = new System.Drawing.Size(108, 22);
    YesOrNo.TabIndex = 93;
    YesOrNo.Text = "05004";
    YesOrNo.Word = "05004";
    BtImageCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    BtImageCopy.Image = SystemMetodes.GetImageFromResources(resources, "BtImageCopy.Image");
    BtImageCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    BtImageCopy.Location = new System.Drawing.Point(131, 395);
    BtImageCopy.MyCommand = FormCommand.None;
    BtImageCopy.Name = "BtImageCopy";
    BtImageCopy.Size = new System.Drawing.Size(108, 24);
    BtImageCopy.TabIndex = 91;
    BtImageCopy.Text = "01046";
    BtImageCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    BtImageCopy.Word = "01046";
    BtImageCopy.Click += new System.EventHandler(BtImageCopy_Click);
    SearchTabPanel.AllowMinimize = true;
    SearchTabPanel.AssociatedSplitter = null;
    SearchTabPanel.AutoSetDock = true;
    SearchTabPanel.BackColor = System.Drawing.Color.Gainsboro;
    SearchTabPanel.CaptionFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    SearchTabPanel.CaptionHeight = 27;
    SearchTabPanel.ChangeOnIconClick = false;
    SearchTabPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
    SearchTabPanel.Controls.Add(NewControlSetting);
    SearchTabPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
    SearchTabPanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
    SearchTabPanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
    SearchTabPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
    SearchTabPanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.Gainsboro;
    SearchTabPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
    SearchTabPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
    SearchTabPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
    SearchTabPanel.CustomColors.CaptionText = System.Drawing.Color.Black;
    SearchTabPanel.CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
    SearchTabPanel.CustomColors.ContentGradientBegin = System.Drawing.Color.Gainsboro;
    SearchTabPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
    SearchTabPanel.CustomColors.InnerBorderColor = System.Drawing.Color.White;
    SearchTabPanel.Dock = System.Windows.Forms.DockStyle.Right;
    SearchTabPanel.ForeColor = System.Drawing.Color.Black;
    SearchTabPanel.Image = (System.Drawing.Image)resources.GetObject("UpSearchPanelSetting.Image");
    SearchTabPanel.IsExpand = true;
    SearchTabPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
    SearchTabPanel.Location = new System.Drawing.Point(470, 0);
    SearchTabPanel.MinimumSize = new System.Drawing.Size(27, 27);
    SearchTabPanel.Name = "UpSearchPanelSetting";
    SearchTabPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
    SearchTabPanel.ShowExpandIcon = true;
    SearchTabPanel.ShowXPanderPanelProfessionalStyle = true;
    SearchTabPanel.Size = new System.Drawing.Size(310, 385);
    SearchTabPanel.TabIndex = 109;
    SearchTabPanel.Text = "lابخثقهق";
    SearchTabPanel.ToolTipTextCloseIcon = null;
    SearchTabPanel.ToolTipTextExpandIconPanelCollapsed = null;
    SearchTabPanel.ToolTipTextExpandIconPanelExpanded = null;
    SearchTabPanel.Word = "lابخثقهق";
    NewControlSetting.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
    NewControlSetting.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
    NewControlSetting.Controls.Add(GroubSearchControl);
    NewControlSetting.Controls.Add(GroubVisiableForms);
    NewControlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
    NewControlSetting.GradientBackground = System.Drawing.Color.Empty;
    NewControlSetting.Location = new System.Drawing.Point(0, 28);
    NewControlSetting.Name = "NewControlSetting";
    NewControlSetting.PanelColors = null;
    NewControlSetting.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
    NewControlSetting.ShowExpandIcon = true;
    NewControlSetting.Size = new System.Drawing.Size(310, 356);
    NewControlSetting.TabIndex = 0;
    NewControlSetting.Text = "NewControlSetting";
    GroubSearchControl.AllowMinimize = true;
    GroubSearchControl.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    GroubSearchControl.CaptionHeight = 26;
    GroubSearchControl.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
    GroubSearchControl.CustomColors.BackColor = System.Drawing.Color.WhiteSmoke;
    GroubSearchControl.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
    GroubSearchControl.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
    GroubSearchControl.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
    GroubSearchControl.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
    GroubSearchControl.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
    GroubSearchControl.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
    GroubSearchControl.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
    GroubSearchControl.CustomColors.CaptionGradientEnd = System.Drawing.Color.Gainsboro;
    GroubSearchControl.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
    GroubSearchControl.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
    GroubSearchControl.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
    GroubSearchControl.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
    GroubSearchControl.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
    GroubSearchControl.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
    GroubSearchControl.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
    GroubSearchControl.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
    GroubSearchControl.CustomColors.CaptionText = System.Drawing.Color.Black;
    GroubSearchControl.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
    GroubSearchControl.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
    GroubSearchControl.CustomColors.InnerBorderColor = System.Drawing.Color.White;
    GroubSearchControl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    GroubSearchControl.ForeColor = System.Drawing.Color.Black;
    GroubSearchControl.Image = null;
    GroubSearchControl.IsExpand = false;
    GroubSearchControl.Name = "GroubSearchControl";
    GroubSearchControl.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
    GroubSearchControl.Size = new System.Drawing.Size(310, 26);
    GroubSearchControl.TabIndex = 1;
    GroubSearchControl.Text = "0865525";
    GroubSearchControl.ToolTipTextCloseIcon = null;
    GroubSearchControl.ToolTipTextExpandIconPanelCollapsed = null;
    GroubSearchControl.ToolTipTextExpandIconPanelExpanded = null;
    GroubSearchControl.Word = "0865525";
    GroubVisiableForms.AllowMinimize = true;
    GroubVisiableForms.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    GroubVisiableForms.CaptionHeight = 26;
    GroubVisiableForms.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
    GroubVisiableForms.CustomColors.BackColor = System.Drawing.Color.WhiteSmoke;
    GroubVisiableForms.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
    GroubVisiableForms.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
    GroubVisiableForms.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
    GroubVisiableForms.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
    GroubVisiableForms.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
    GroubVisiableForms.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
    GroubVisiableForms.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
    GroubVisiableForms.CustomColors.CaptionGradientEnd = System.Drawing.Color.Gainsboro;
    GroubVisiableForms.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
    GroubVisiableForms.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
    GroubVisiableForms.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
    GroubVisiableForms.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
    GroubVisiableForms.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
    GroubVisiableForms.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
    GroubVisiableForms.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
    GroubVisiableForms.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
    GroubVisiableForms.CustomColors.CaptionText = System.Drawing.Color.Black;
    GroubVisiableForms.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
    GroubVisiableForms.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
    GroubVisiableForms.CustomColors.InnerBorderColor = System.Drawing.Color.White;
    GroubVisiableForms.Expand = true;
    GroubVisiableForms.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    GroubVisiableForms.ForeColor = System.Drawing.Color.Black;
    GroubVisiableForms.Image = null;
    GroubVisiableForms.IsExpand = true;
    GroubVisiableForms.Name = "GroubVisiableForms";
    GroubVisiableForms.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
    GroubVisiableForms.Size = new System.Drawing.Size(310, 330);
    GroubVisiableForms.TabIndex = 2;
    GroubVisiableForms.Text = "013014";
    GroubVisiableForms.ToolTipTextCloseIcon = null;
    GroubVisiableForms.ToolTipTextExpandIconPanelCollapsed = null;
    GroubVisiableForms.ToolTipTextExpandIconPanelExpanded = null;
    GroubVisiableForms.Word = "013014";
    DService.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    DService.Controls.Add(RecordGrid);
    DService.Controls.Add(SearchTabPanel);
    DService.Location = new System.Drawing.Point(0, 0);
    DService.Name = "DService";
    DService.Size = new System.Drawing.Size(780, 385);
    DService.TabIndex = 96;
    RecordGrid.AfectRowSaveEvent = true;
    RecordGrid.AllowAddRows = true;
    RecordGrid.AllowDeleteRows = true;
    RecordGrid.AllowUserToSortData = true;
    RecordGrid.AutoLoadData = true;
    RecordGrid.AutoSave = true;
    RecordGrid.AutoSaveData = true;
    RecordGrid.BackColor = System.Drawing.Color.AliceBlue;
    RecordGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Light3D;
    RecordGrid.ClearOnNew = true;
    RecordGrid.CurrencyField = "";
    RecordGrid.CustomShowSource = "";
    RecordGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    RecordGrid.ForeColor = System.Drawing.Color.Blue;
    RecordGrid.GridUseFont = true;
    RecordGrid.HeaderMaxHeight = 20;
    RecordGrid.IsNeeded = true;
    RecordGrid.Location = new System.Drawing.Point(0, 0);
    RecordGrid.MainField = "";
    RecordGrid.MinRowsCount = 100;
    RecordGrid.Name = "MyGridMv";
    RecordGrid.NeedToSetChange = true;
    RecordGrid.ResetDataOnLoad = false;
    RecordGrid.ResetDataOnSave = false;
    RecordGrid.RecordGuideField = "04005";
    RecordGrid.SaveinTable = "STPT3_od32510305101294_CostumizeItemPrice";
    RecordGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
    RecordGrid.ShowDeletingWindow = false;
    RecordGrid.ShowNumbers = true;
    RecordGrid.Size = new System.Drawing.Size(470, 385);
    RecordGrid.TabIndex = 98;
    RecordGrid.TextFilter = null;
    RecordGrid.TextFilterColor = System.Drawing.Color.Blue;
    RecordGrid.UseProgramStyle = true;
    RecordGrid.WindowKey = "";
    RecordGrid.WithEvents = false;
    RecordGrid.Word = "";
    AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    ClientSize = new System.Drawing.Size(780, 428);
    Controls.Add(BtPrint);
    Controls.Add(BtSaveWord);
    Controls.Add(BtCloseForm);
    Controls.Add(YesOrNo);
    Controls.Add(BtImageCopy);
    Controls.Add(DService);
    Name = "FrmCostumizePrices";
    Text = "06010";
    Word = "06010";
    FormWillBeLoad += new System.EventHandler(FrmCostumizePrices_FormWillBeLoad);
    Load += new System.EventHandler(FrmCostumizePrices_Load);
    FormLoaded += new System.EventHandler(FrmCostumizePrices_FormLoaded);
    ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
    SearchTabPanel.ResumeLayout(false);
    NewControlSetting.ResumeLayout(false);
    DService.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)RecordGrid).EndInit();
    ResumeLayout(false);
  }
}
