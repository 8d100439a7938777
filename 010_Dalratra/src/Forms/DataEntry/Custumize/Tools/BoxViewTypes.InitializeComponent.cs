/*
 * Builds the form's controls (name and category inputs, a left panel of collapsible sections, and
 * nested splitters holding grids), then wires the load, accept and click handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Controls.CYDETOR;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public partial class BoxViewTypes : FormOKCancel
    {
          /// <summary>
          /// Layout and initialization are suspended before any property is set and resumed only at
          /// the end, so the controls lay out once with their final settings.
          /// </summary>
          private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager c = new System.ComponentModel.ComponentResourceManager(typeof(BoxViewTypes));

			this.NameText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.CategoryCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.XtrrGrTablesSystemWord = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.cellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.colHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.cellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.XtrrSplitterSystemGr = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
			this.XlblRerEviewOpcFun = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.DetailsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.XlblConstsTablesSystem = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.XtrrEnNavBoxsViewTypes = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
			this.XtrrEnNavBoxTabs = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
			this.TbConsts = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
			this.XgrBoxFunciones = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			this.XbtFunEngFunctions = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.XtrrFulFunction = new Dalratra.Controls.EnterDataXtra.SpViewFunction();
			this.XcbEnExplorerService = new Dalratra.Controls.Ribbon.XtrCheckBox();
			this.lookupCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.GrBoxTablesFilters = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			this.primaryNumeric = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
			this.secondaryNumeric = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
			this.guideExpander = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
			this.CheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
			this.XtrrEnNavBoxDrillDown = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
			this.TertiaryGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.XttexttVlistProgram = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
			this.SecondaryGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.Xlblvb = new Dalratra.Controls.Ribbon.ObdavoLabel();
			OrderBook.Invoke(this.Errp, OrderBook.BeginInit);
			OrderBook.Invoke(this.XtrrGrTablesSystemWord, OrderBook.BeginInit);
			OrderBook.Invoke(SharedStateHolder.Invoke(this.XtrrSplitterSystemGr, SharedStateHolder.Panel1), OrderBook.SuspendLayout);
			OrderBook.Invoke(SharedStateHolder.Invoke(this.XtrrSplitterSystemGr, SharedStateHolder.Panel2), OrderBook.SuspendLayout);
			OrderBook.Invoke(this.XtrrSplitterSystemGr, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.DetailsGrid, OrderBook.BeginInit);
			OrderBook.Invoke(this.XtrrEnNavBoxsViewTypes, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.XtrrEnNavBoxTabs, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.TbConsts, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.XgrBoxFunciones, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.GrBoxTablesFilters, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.primaryNumeric, OrderBook.BeginInit);
			OrderBook.Invoke(this.secondaryNumeric, OrderBook.BeginInit);
			OrderBook.Invoke(this.guideExpander, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.XtrrEnNavBoxDrillDown, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.TertiaryGrid, OrderBook.BeginInit);
			OrderBook.Invoke(SharedStateHolder.Invoke(this.XttexttVlistProgram, SharedStateHolder.Panel1), OrderBook.SuspendLayout);
			OrderBook.Invoke(SharedStateHolder.Invoke(this.XttexttVlistProgram, SharedStateHolder.Panel2), OrderBook.SuspendLayout);
			OrderBook.Invoke(this.XttexttVlistProgram, OrderBook.SuspendLayout);
			OrderBook.Invoke(this.SecondaryGrid, OrderBook.BeginInit);
			OrderBook.Invoke(this, OrderBook.SuspendLayout);
			//
			// NameText
			//
			this.NameText.ActivateAltAction = false;
			this.NameText.CharsList = "";
			this.NameText.ClearOnNew = true;
			CommandHolder.Invoke(this.NameText, StringTable.StringTable.GetString2(865684), CommandHolder.Id);
			this.NameText.IsNeeded = true;
			this.NameText.IsUnique = false;
			CommandHolder.Invoke(this.NameText, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
			CommandHolder.Invoke(this.NameText, StringTable.StringTable.GetString2(19210), CommandHolder.LabelText);
			TauThreeStateHolder.Invoke(this.NameText, new System.Drawing.Point(298, 9), TauThreeStateHolder.Location);
			this.NameText.MaxLength = 256;
			CommandHolder.Invoke(this.NameText, StringTable.StringTable.GetString2(112116), CommandHolder.Name);
			this.NameText.RelatedLabel = null;
			this.NameText.ReserveWord = "";
			this.NameText.SaveInField = "";
			TemplateEngine.Invoke(this.NameText, new System.Drawing.Size(319, 21), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.NameText, 1, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Invoke(this.NameText, 226, GammaFourStateHolder.TextEditorWidth);
			this.NameText.ValueEquation = "";
			this.NameText.Word = StringTable.StringTable.GetString2(19210);
			// 
			// CategoryCombo
			// 
			this.CategoryCombo.ClearOnNew = false;
			this.CategoryCombo.DataValue = null;
			this.CategoryCombo.DefaultValue = null;
			this.CategoryCombo.DisplayMemberIsTerm = false;
			SlotHolder63.Invoke(this.CategoryCombo, System.Windows.Forms.DrawMode.Normal, SlotHolder63.DrawMode);
			ProductFields.Invoke(this.CategoryCombo, false, ProductFields.DroppedDown);
			ProductFields.Invoke(this.CategoryCombo, false, ProductFields.Editable);
			PrinterHolder.Invoke(this.CategoryCombo, null, PrinterHolder.FormatInfo);
			CommandHolder.Invoke(this.CategoryCombo, "", CommandHolder.FormatString);
			ProductFields.Invoke(this.CategoryCombo, false, ProductFields.FormattingEnabled);
			CommandHolder.Invoke(this.CategoryCombo, StringTable.StringTable.GetString2(865760), CommandHolder.Id);
			this.CategoryCombo.IsNeeded = true;
			CommandHolder.Invoke(this.CategoryCombo, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
			CommandHolder.Invoke(this.CategoryCombo, StringTable.StringTable.GetString2(75984), CommandHolder.LabelText);
			TauThreeStateHolder.Invoke(this.CategoryCombo, new System.Drawing.Point(298, 41), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.CategoryCombo, StringTable.StringTable.GetString2(59286), CommandHolder.Name);
			this.CategoryCombo.OrderField = StringTable.StringTable.GetString2(5704);
			this.CategoryCombo.ReserveWord = "";
			this.CategoryCombo.SaveInField = "";
			this.CategoryCombo.SearchCondition = "";
			TemplateEngine.Invoke(this.CategoryCombo, new System.Drawing.Size(319, 21), TemplateEngine.Size);
			ProductFields.Invoke(this.CategoryCombo, false, ProductFields.Sorted);
			this.CategoryCombo.SourceStatement = "";
			GammaFourStateHolder.Invoke(this.CategoryCombo, 2, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Invoke(this.CategoryCombo, 213, GammaFourStateHolder.TextEditorWidth);
			this.CategoryCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.CategoryCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.CategoryCombo.Word = StringTable.StringTable.GetString2(75984);
			// 
			// XtrrGrTablesSystemWord
			// 
			this.XtrrGrTablesSystemWord.AfectRowSaveEvent = false;
			this.XtrrGrTablesSystemWord.AllowAddRows = true;
			this.XtrrGrTablesSystemWord.AllowDeleteRows = true;
			this.XtrrGrTablesSystemWord.AllowUserToSortData = true;
			this.XtrrGrTablesSystemWord.AutoLoadData = true;
			this.XtrrGrTablesSystemWord.AutoSaveData = true;
			SlotHolderAC.Invoke(this.XtrrGrTablesSystemWord, ColorResolver.Invoke(ColorResolver.Color01), SlotHolderAC.BackColor);
			DeviceRegistry.Invoke(this.XtrrGrTablesSystemWord, (TenTec.Windows.iGridLib.iGBorderStyle)2, DeviceRegistry.BorderStyle);
			this.XtrrGrTablesSystemWord.ClearOnNew = true;
			this.XtrrGrTablesSystemWord.CurrencyField = "";
			this.XtrrGrTablesSystemWord.CustomShowSource = "";
			FilterChain2.Invoke(SharedStateAw.Invoke(this.XtrrGrTablesSystemWord, SharedStateAw.DefaultCol), this.cellStyle1, FilterChain2.CellStyle);
			StockLocations.Invoke(SharedStateAw.Invoke(this.XtrrGrTablesSystemWord, SharedStateAw.DefaultCol), this.colHdrStyle1, StockLocations.ColHdrStyle);
			StateHolder97.Invoke(this.XtrrGrTablesSystemWord, System.Windows.Forms.DockStyle.Fill, StateHolder97.Dock);
			SlotHolderAC.Invoke(this.XtrrGrTablesSystemWord, ColorResolver.Invoke(ColorResolver.Color02), SlotHolderAC.ForeColor);
			SlotHolderBB.Invoke(ZipArchive.Invoke(this.XtrrGrTablesSystemWord, ZipArchive.DefaultRow), 20, SlotHolderBB.Height);
			this.XtrrGrTablesSystemWord.IsNeeded = true;
			TauThreeStateHolder.Invoke(this.XtrrGrTablesSystemWord, new System.Drawing.Point(0, 21), TauThreeStateHolder.Location);
			this.XtrrGrTablesSystemWord.MainField = "";
			this.XtrrGrTablesSystemWord.MinRowsCount = 25;
			CommandHolder.Invoke(this.XtrrGrTablesSystemWord, StringTable.StringTable.GetString2(3506), CommandHolder.Name);
			this.XtrrGrTablesSystemWord.NeedToSetChange = true;
			ProductFields.Invoke(this.XtrrGrTablesSystemWord, false, ProductFields.Image);
			ProductFields.Invoke(this.XtrrGrTablesSystemWord, false, ProductFields.ReadOnly);
			this.XtrrGrTablesSystemWord.RecordGuideField = "";
			FilterChain2.Invoke(ButtonStyles.Invoke(this.XtrrGrTablesSystemWord, ButtonStyles.Normal), this.cellStyle2, FilterChain2.Secondary);
			this.XtrrGrTablesSystemWord.SaveinTable = "";
			NotifyChannel.Invoke(this.XtrrGrTablesSystemWord, (TenTec.Windows.iGridLib.iGSelectionMode)3, NotifyChannel.SelectionMode);
			ProductFields.Invoke(this.XtrrGrTablesSystemWord, false, ProductFields.ShowControlsInAllCells);
			this.XtrrGrTablesSystemWord.ShowNumbers = true;
			TemplateEngine.Invoke(this.XtrrGrTablesSystemWord, new System.Drawing.Size(475, 78), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XtrrGrTablesSystemWord, 3, GammaFourStateHolder.TabIndex);
			DateRange.Invoke(this.XtrrGrTablesSystemWord, null, DateRange.Shared);
			SlotHolderAC.Invoke(SocketOptions.Invoke(this.XtrrGrTablesSystemWord, SocketOptions.NoDelay), ColorResolver.Invoke(ColorResolver.Color02), SlotHolderAC.Slot06);
			this.XtrrGrTablesSystemWord.UseProgramStyle = true;
			this.XtrrGrTablesSystemWord.WindowKey = "";
			this.XtrrGrTablesSystemWord.Word = "";
			// 
			// XtrrSplitterSystemGr
			// 
			SlotHolderAC.Invoke(this.XtrrSplitterSystemGr, ColorResolver.Invoke(ColorResolver.Color03), SlotHolderAC.Slot01);
			StateHolder97.Invoke(this.XtrrSplitterSystemGr, System.Windows.Forms.DockStyle.Fill, StateHolder97.Dock);
			TauThreeStateHolder.Invoke(this.XtrrSplitterSystemGr, new System.Drawing.Point(0, 0), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.XtrrSplitterSystemGr, StringTable.StringTable.GetString2(5028), CommandHolder.Name);
			SupportContacts.Invoke(this.XtrrSplitterSystemGr, System.Windows.Forms.Orientation.Horizontal, SupportContacts.Orientation);
			TransformHolder.Invoke(SharedStateHolder.Invoke(this.XtrrSplitterSystemGr, SharedStateHolder.Panel1).Controls, this.XtrrGrTablesSystemWord, TransformHolder.Add);
			TransformHolder.Invoke(SharedStateHolder.Invoke(this.XtrrSplitterSystemGr, SharedStateHolder.Panel1).Controls, this.XlblRerEviewOpcFun, TransformHolder.Add);
			this.XtrrSplitterSystemGr.Panel1Word = "";
			TransformHolder.Invoke(SharedStateHolder.Invoke(this.XtrrSplitterSystemGr, SharedStateHolder.Panel2).Controls, this.DetailsGrid, TransformHolder.Add);
			TransformHolder.Invoke(SharedStateHolder.Invoke(this.XtrrSplitterSystemGr, SharedStateHolder.Panel2).Controls, this.XlblConstsTablesSystem, TransformHolder.Add);
			this.XtrrSplitterSystemGr.Panel2Word = "";
			TemplateEngine.Invoke(this.XtrrSplitterSystemGr, new System.Drawing.Size(475, 201), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XtrrSplitterSystemGr, 99, GammaFourStateHolder.Instance10);
			GammaFourStateHolder.Invoke(this.XtrrSplitterSystemGr, 4, GammaFourStateHolder.TabIndex);
			// 
			// XlblRerEviewOpcFun
			// 
			SlotHolderV.Apply(this.XlblRerEviewOpcFun, false, SlotHolderV.AutoSize);
			StateHolder97.Invoke(this.XlblRerEviewOpcFun, System.Windows.Forms.DockStyle.Top, StateHolder97.Dock);
			CommandHolder.Invoke(this.XlblRerEviewOpcFun, StringTable.StringTable.GetString2(865836), CommandHolder.Id);
			TauThreeStateHolder.Invoke(this.XlblRerEviewOpcFun, new System.Drawing.Point(0, 0), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.XlblRerEviewOpcFun, StringTable.StringTable.GetString2(3590), CommandHolder.Name);
			TemplateEngine.Invoke(this.XlblRerEviewOpcFun, new System.Drawing.Size(475, 21), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XlblRerEviewOpcFun, 4, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.XlblRerEviewOpcFun, StringTable.StringTable.GetString2(621366), CommandHolder.Text);
			TemplateHolder.Invoke(this.XlblRerEviewOpcFun, System.Drawing.ContentAlignment.MiddleCenter, TemplateHolder.TextAlign);
			this.XlblRerEviewOpcFun.Word = StringTable.StringTable.GetString2(621366);
			// 
			// DetailsGrid
			// 
			this.DetailsGrid.AfectRowSaveEvent = false;
			this.DetailsGrid.AllowAddRows = true;
			this.DetailsGrid.AllowDeleteRows = true;
			this.DetailsGrid.AllowUserToSortData = true;
			this.DetailsGrid.AutoLoadData = true;
			this.DetailsGrid.AutoSaveData = true;
			SlotHolderAC.Invoke(this.DetailsGrid, ColorResolver.Invoke(ColorResolver.Color01), SlotHolderAC.BackColor);
			DeviceRegistry.Invoke(this.DetailsGrid, (TenTec.Windows.iGridLib.iGBorderStyle)2, DeviceRegistry.BorderStyle);
			this.DetailsGrid.ClearOnNew = true;
			this.DetailsGrid.CurrencyField = "";
			this.DetailsGrid.CustomShowSource = "";
			FilterChain2.Invoke(SharedStateAw.Invoke(this.DetailsGrid, SharedStateAw.DefaultCol), this.cellStyle1, FilterChain2.CellStyle);
			StockLocations.Invoke(SharedStateAw.Invoke(this.DetailsGrid, SharedStateAw.DefaultCol), this.colHdrStyle1, StockLocations.ColHdrStyle);
			StateHolder97.Invoke(this.DetailsGrid, System.Windows.Forms.DockStyle.Fill, StateHolder97.Dock);
			SlotHolderAC.Invoke(this.DetailsGrid, ColorResolver.Invoke(ColorResolver.Color02), SlotHolderAC.ForeColor);
			SlotHolderBB.Invoke(ZipArchive.Invoke(this.DetailsGrid, ZipArchive.DefaultRow), 20, SlotHolderBB.Height);
			this.DetailsGrid.IsNeeded = true;
			TauThreeStateHolder.Invoke(this.DetailsGrid, new System.Drawing.Point(0, 21), TauThreeStateHolder.Location);
			this.DetailsGrid.MainField = "";
			this.DetailsGrid.MinRowsCount = 25;
			CommandHolder.Invoke(this.DetailsGrid, StringTable.StringTable.GetString2(865912), CommandHolder.Name);
			this.DetailsGrid.NeedToSetChange = true;
			ProductFields.Invoke(this.DetailsGrid, false, ProductFields.Image);
			ProductFields.Invoke(this.DetailsGrid, false, ProductFields.ReadOnly);
			this.DetailsGrid.RecordGuideField = "";
			FilterChain2.Invoke(ButtonStyles.Invoke(this.DetailsGrid, ButtonStyles.Normal), this.cellStyle2, FilterChain2.Secondary);
			this.DetailsGrid.SaveinTable = "";
			NotifyChannel.Invoke(this.DetailsGrid, (TenTec.Windows.iGridLib.iGSelectionMode)3, NotifyChannel.SelectionMode);
			ProductFields.Invoke(this.DetailsGrid, false, ProductFields.ShowControlsInAllCells);
			this.DetailsGrid.ShowNumbers = true;
			TemplateEngine.Invoke(this.DetailsGrid, new System.Drawing.Size(475, 77), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.DetailsGrid, 6, GammaFourStateHolder.TabIndex);
			DateRange.Invoke(this.DetailsGrid, null, DateRange.Shared);
			SlotHolderAC.Invoke(SocketOptions.Invoke(this.DetailsGrid, SocketOptions.NoDelay), ColorResolver.Invoke(ColorResolver.Color02), SlotHolderAC.Slot06);
			this.DetailsGrid.UseProgramStyle = true;
			this.DetailsGrid.WindowKey = "";
			this.DetailsGrid.Word = "";
			DeltaTwoStateHolder.Invoke(this.DetailsGrid, new System.EventHandler(this.OnEntryGridHelp), DeltaTwoStateHolder.Instance06);
			// 
			// XlblConstsTablesSystem
			// 
			SlotHolderV.Apply(this.XlblConstsTablesSystem, false, SlotHolderV.AutoSize);
			StateHolder97.Invoke(this.XlblConstsTablesSystem, System.Windows.Forms.DockStyle.Top, StateHolder97.Dock);
			CommandHolder.Invoke(this.XlblConstsTablesSystem, StringTable.StringTable.GetString2(865920), CommandHolder.Id);
			TauThreeStateHolder.Invoke(this.XlblConstsTablesSystem, new System.Drawing.Point(0, 0), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.XlblConstsTablesSystem, StringTable.StringTable.GetString2(44392), CommandHolder.Name);
			TemplateEngine.Invoke(this.XlblConstsTablesSystem, new System.Drawing.Size(475, 21), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XlblConstsTablesSystem, 5, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.XlblConstsTablesSystem, StringTable.StringTable.GetString2(36746), CommandHolder.Text);
			TemplateHolder.Invoke(this.XlblConstsTablesSystem, System.Drawing.ContentAlignment.MiddleCenter, TemplateHolder.TextAlign);
			this.XlblConstsTablesSystem.Word = StringTable.StringTable.GetString2(36746);
			// 
			// XtrrEnNavBoxsViewTypes
			// 
			this.XtrrEnNavBoxsViewTypes.AllowMinimize = false;
			this.XtrrEnNavBoxsViewTypes.AssociatedSplitter = null;
			this.XtrrEnNavBoxsViewTypes.AutoSetDock = false;
			SlotHolderAC.Invoke(this.XtrrEnNavBoxsViewTypes, ColorResolver.Invoke(ColorResolver.Color03), SlotHolderAC.Slot01);
			this.XtrrEnNavBoxsViewTypes.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XtrrEnNavBoxsViewTypes.CaptionHeight = 27;
			this.XtrrEnNavBoxsViewTypes.ChangeOnIconClick = false;
			this.XtrrEnNavBoxsViewTypes.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			TransformHolder.Invoke(this.XtrrEnNavBoxsViewTypes.Controls, this.XtrrEnNavBoxTabs, TransformHolder.Add);
			this.XtrrEnNavBoxsViewTypes.CustomColors.BorderColor = SearchBox.Invoke(184, 184, 184, SearchBox.FromArgb);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CaptionCloseIcon = ColorResolver.Invoke(ColorResolver.Color04);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CaptionExpandIcon = ColorResolver.Invoke(ColorResolver.Color04);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CaptionGradientBegin = SearchBox.Invoke(252, 252, 252, SearchBox.FromArgb);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CaptionGradientEnd = ColorResolver.Invoke(ColorResolver.Color05);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CaptionGradientMiddle = SearchBox.Invoke(248, 248, 248, SearchBox.FromArgb);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CaptionSelectedGradientBegin = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CaptionSelectedGradientEnd = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CaptionText = ColorResolver.Invoke(ColorResolver.Color04);
			this.XtrrEnNavBoxsViewTypes.CustomColors.CollapsedCaptionText = ColorResolver.Invoke(ColorResolver.Color04);
			this.XtrrEnNavBoxsViewTypes.CustomColors.ContentGradientBegin = ColorResolver.Invoke(ColorResolver.Color05);
			this.XtrrEnNavBoxsViewTypes.CustomColors.ContentGradientEnd = SearchBox.Invoke(252, 252, 252, SearchBox.FromArgb);
			this.XtrrEnNavBoxsViewTypes.CustomColors.InnerBorderColor = ColorResolver.Invoke(ColorResolver.Color06);
			StateHolder97.Invoke(this.XtrrEnNavBoxsViewTypes, System.Windows.Forms.DockStyle.Left, StateHolder97.Dock);
			SlotHolderAC.Invoke(this.XtrrEnNavBoxsViewTypes, ColorResolver.Invoke(ColorResolver.Color04), SlotHolderAC.ForeColor);
			this.XtrrEnNavBoxsViewTypes.Image = ((System.Drawing.Image)(RhoTwoStateHolder.GetRowValue(c, StringTable.StringTable.GetString2(52990), RhoTwoStateHolder.GetObject)));
			this.XtrrEnNavBoxsViewTypes.IsExpand = true;
			this.XtrrEnNavBoxsViewTypes.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			TauThreeStateHolder.Invoke(this.XtrrEnNavBoxsViewTypes, new System.Drawing.Point(0, 0), TauThreeStateHolder.Location);
			TemplateEngine.Invoke(this.XtrrEnNavBoxsViewTypes, new System.Drawing.Size(27, 27), TemplateEngine.MinimumSize);
			CommandHolder.Invoke(this.XtrrEnNavBoxsViewTypes, StringTable.StringTable.GetString2(53020), CommandHolder.Name);
			this.XtrrEnNavBoxsViewTypes.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.XtrrEnNavBoxsViewTypes.ShowExpandIcon = true;
			this.XtrrEnNavBoxsViewTypes.ShowXPanderPanelProfessionalStyle = true;
			TemplateEngine.Invoke(this.XtrrEnNavBoxsViewTypes, new System.Drawing.Size(286, 429), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XtrrEnNavBoxsViewTypes, 34, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.XtrrEnNavBoxsViewTypes, StringTable.StringTable.GetString2(1102), CommandHolder.Text);
			this.XtrrEnNavBoxsViewTypes.ToolTipTextCloseIcon = null;
			this.XtrrEnNavBoxsViewTypes.ToolTipTextExpandIconPanelCollapsed = null;
			this.XtrrEnNavBoxsViewTypes.ToolTipTextExpandIconPanelExpanded = null;
			this.XtrrEnNavBoxsViewTypes.Word = StringTable.StringTable.GetString2(1102);
			// 
			// XtrrEnNavBoxTabs
			// 
			this.XtrrEnNavBoxTabs.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
			this.XtrrEnNavBoxTabs.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			TransformHolder.Invoke(this.XtrrEnNavBoxTabs.Controls, this.TbConsts, TransformHolder.Add);
			TransformHolder.Invoke(this.XtrrEnNavBoxTabs.Controls, this.guideExpander, TransformHolder.Add);
			TransformHolder.Invoke(this.XtrrEnNavBoxTabs.Controls, this.XtrrEnNavBoxDrillDown, TransformHolder.Add);
			StateHolder97.Invoke(this.XtrrEnNavBoxTabs, System.Windows.Forms.DockStyle.Fill, StateHolder97.Dock);
			this.XtrrEnNavBoxTabs.GradientBackground = System.Drawing.Color.Empty;
			TauThreeStateHolder.Invoke(this.XtrrEnNavBoxTabs, new System.Drawing.Point(0, 28), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.XtrrEnNavBoxTabs, StringTable.StringTable.GetString2(53038), CommandHolder.Name);
			this.XtrrEnNavBoxTabs.PanelColors = null;
			this.XtrrEnNavBoxTabs.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.XtrrEnNavBoxTabs.ShowExpandIcon = true;
			TemplateEngine.Invoke(this.XtrrEnNavBoxTabs, new System.Drawing.Size(286, 400), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XtrrEnNavBoxTabs, 0, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.XtrrEnNavBoxTabs, StringTable.StringTable.GetString2(53052), CommandHolder.Text);
			// 
			// TbConsts
			// 
			this.TbConsts.AllowMinimize = true;
			this.TbConsts.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TbConsts.CaptionHeight = 26;
			this.TbConsts.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			TransformHolder.Invoke(this.TbConsts.Controls, this.XgrBoxFunciones, TransformHolder.Add);
			TransformHolder.Invoke(this.TbConsts.Controls, this.XcbEnExplorerService, TransformHolder.Add);
			TransformHolder.Invoke(this.TbConsts.Controls, this.lookupCombo, TransformHolder.Add);
			TransformHolder.Invoke(this.TbConsts.Controls, this.GrBoxTablesFilters, TransformHolder.Add);
			this.TbConsts.CustomColors.BackColor = ColorResolver.Invoke(ColorResolver.Color07);
			this.TbConsts.CustomColors.BorderColor = SearchBox.Invoke(184, 184, 184, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCloseIcon = ColorResolver.Invoke(ColorResolver.Color04);
			this.TbConsts.CustomColors.CaptionExpandIcon = ColorResolver.Invoke(ColorResolver.Color04);
			this.TbConsts.CustomColors.CaptionGradientBegin = SearchBox.Invoke(252, 252, 252, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionGradientEnd = ColorResolver.Invoke(ColorResolver.Color05);
			this.TbConsts.CustomColors.CaptionGradientMiddle = SearchBox.Invoke(248, 248, 248, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionPressedGradientBegin = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionPressedGradientEnd = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionPressedGradientMiddle = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionSelectedGradientBegin = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionSelectedGradientEnd = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.TbConsts.CustomColors.CaptionSelectedText = ColorResolver.Invoke(ColorResolver.Color04);
			this.TbConsts.CustomColors.CaptionText = ColorResolver.Invoke(ColorResolver.Color04);
			this.TbConsts.CustomColors.FlatCaptionGradientBegin = SearchBox.Invoke(248, 248, 248, SearchBox.FromArgb);
			this.TbConsts.CustomColors.FlatCaptionGradientEnd = SearchBox.Invoke(252, 252, 252, SearchBox.FromArgb);
			this.TbConsts.CustomColors.InnerBorderColor = ColorResolver.Invoke(ColorResolver.Color06);
			this.TbConsts.Expand = true;
			ColorPalette3.Invoke(this.TbConsts, new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), ColorPalette3.Font);
			SlotHolderAC.Invoke(this.TbConsts, ColorResolver.Invoke(ColorResolver.Color04), SlotHolderAC.ForeColor);
			this.TbConsts.Image = ((System.Drawing.Image)(RhoTwoStateHolder.GetRowValue(c, StringTable.StringTable.GetString2(117654), RhoTwoStateHolder.GetObject)));
			this.TbConsts.IsExpand = true;
			CommandHolder.Invoke(this.TbConsts, StringTable.StringTable.GetString2(117686), CommandHolder.Name);
			this.TbConsts.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.TbConsts.Size = new System.Drawing.Size(286, 348);
			GammaFourStateHolder.Invoke(this.TbConsts, 0, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.TbConsts, StringTable.StringTable.GetString2(66344), CommandHolder.Text);
			this.TbConsts.ToolTipTextCloseIcon = null;
			this.TbConsts.ToolTipTextExpandIconPanelCollapsed = null;
			this.TbConsts.ToolTipTextExpandIconPanelExpanded = null;
			this.TbConsts.Word = StringTable.StringTable.GetString2(66344);
			// 
			// XgrBoxFunciones
			// 
			SlotHolderAC.Invoke(this.XgrBoxFunciones, ColorResolver.Invoke(ColorResolver.Color03), SlotHolderAC.Slot01);
			TransformHolder.Invoke(this.XgrBoxFunciones.Controls, this.XbtFunEngFunctions, TransformHolder.Add);
			TransformHolder.Invoke(this.XgrBoxFunciones.Controls, this.XtrrFulFunction, TransformHolder.Add);
			TauThreeStateHolder.Invoke(this.XgrBoxFunciones, new System.Drawing.Point(7, 34), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.XgrBoxFunciones, StringTable.StringTable.GetString2(546084), CommandHolder.Name);
			this.XgrBoxFunciones.RelatedControl = null;
			this.XgrBoxFunciones.ReplasmentLabel = "";
			TemplateEngine.Invoke(this.XgrBoxFunciones, new System.Drawing.Size(272, 148), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XgrBoxFunciones, 82, GammaFourStateHolder.TabIndex);
			MenuItems.Invoke(this.XgrBoxFunciones, false, MenuItems.TabStop);
			CommandHolder.Invoke(this.XgrBoxFunciones, StringTable.StringTable.GetString2(158142), CommandHolder.Text);
			this.XgrBoxFunciones.Word = StringTable.StringTable.GetString2(158142);
			// 
			// XbtFunEngFunctions
			// 
			AnchorSetter.Invoke(this.XbtFunEngFunctions, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
			this.XbtFunEngFunctions.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			CommandHolder.Invoke(this.XbtFunEngFunctions, StringTable.StringTable.GetString2(865996), CommandHolder.Id);
			TauThreeStateHolder.Invoke(this.XbtFunEngFunctions, new System.Drawing.Point(194, 17), TauThreeStateHolder.Location);
			this.XbtFunEngFunctions.MyCommand = "";
			CommandHolder.Invoke(this.XbtFunEngFunctions, StringTable.StringTable.GetString2(205352), CommandHolder.Name);
			TemplateEngine.Invoke(this.XbtFunEngFunctions, new System.Drawing.Size(72, 121), TemplateEngine.Size);
			this.XbtFunEngFunctions.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Invoke(this.XbtFunEngFunctions, 80, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.XbtFunEngFunctions, StringTable.StringTable.GetString2(188664), CommandHolder.Text);
			this.XbtFunEngFunctions.Word = StringTable.StringTable.GetString2(188664);
			SlotHolderAM.Invoke(this.XbtFunEngFunctions, new System.EventHandler(this.OnViewFunctionEdit), SlotHolderAM.Click);
			// 
			// XtrrFulFunction
			// 
			this.XtrrFulFunction.ActivateAltAction = false;
			AnchorSetter.Invoke(this.XtrrFulFunction, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
			this.XtrrFulFunction.CharsList = "";
			this.XtrrFulFunction.ClearOnNew = true;
			CommandHolder.Invoke(this.XtrrFulFunction, StringTable.StringTable.GetString2(866072), CommandHolder.Id);
			this.XtrrFulFunction.IsNeeded = false;
			this.XtrrFulFunction.IsUnique = false;
			CommandHolder.Invoke(this.XtrrFulFunction, "", CommandHolder.KeyTip);
			TauThreeStateHolder.Invoke(this.XtrrFulFunction, new System.Drawing.Point(7, 17), TauThreeStateHolder.Location);
			this.XtrrFulFunction.MaxLength = 20000;
			MenuItems.Invoke(this.XtrrFulFunction, true, MenuItems.Multiline);
			CommandHolder.Invoke(this.XtrrFulFunction, StringTable.StringTable.GetString2(866148), CommandHolder.Name);
			MenuItems.Invoke(this.XtrrFulFunction, true, MenuItems.ReadOnly);
			this.XtrrFulFunction.RelatedLabel = null;
			this.XtrrFulFunction.ReserveWord = "";
			this.XtrrFulFunction.SaveInField = "";
			TemplateEngine.Invoke(this.XtrrFulFunction, new System.Drawing.Size(181, 123), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XtrrFulFunction, 0, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Invoke(this.XtrrFulFunction, 314, GammaFourStateHolder.TextEditorWidth);
			this.XtrrFulFunction.Value = "";
			this.XtrrFulFunction.ValueEquation = "";
			this.XtrrFulFunction.Word = "";
			// 
			// XcbEnExplorerService
			// 
			CommandHolder.Invoke(this.XcbEnExplorerService, StringTable.StringTable.GetString2(866158), CommandHolder.Id);
			TauThreeStateHolder.Invoke(this.XcbEnExplorerService, new System.Drawing.Point(16, 218), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.XcbEnExplorerService, StringTable.StringTable.GetString2(866234), CommandHolder.Name);
			TemplateEngine.Invoke(this.XcbEnExplorerService, new System.Drawing.Size(257, 23), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XcbEnExplorerService, 84, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.XcbEnExplorerService, StringTable.StringTable.GetString2(866260), CommandHolder.Text);
			this.XcbEnExplorerService.Word = StringTable.StringTable.GetString2(866260);
			// 
			// lookupCombo
			// 
			this.lookupCombo.ClearOnNew = false;
			this.lookupCombo.DataValue = "";
			this.lookupCombo.DefaultValue = null;
			this.lookupCombo.DisplayMemberIsTerm = false;
			SlotHolder63.Invoke(this.lookupCombo, System.Windows.Forms.DrawMode.Normal, SlotHolder63.DrawMode);
			ProductFields.Invoke(this.lookupCombo, false, ProductFields.DroppedDown);
			PrinterHolder.Invoke(this.lookupCombo, null, PrinterHolder.FormatInfo);
			CommandHolder.Invoke(this.lookupCombo, "", CommandHolder.FormatString);
			ProductFields.Invoke(this.lookupCombo, false, ProductFields.FormattingEnabled);
			CommandHolder.Invoke(this.lookupCombo, StringTable.StringTable.GetString2(866290), CommandHolder.Id);
			this.lookupCombo.IsNeeded = false;
			CommandHolder.Invoke(this.lookupCombo, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
			CommandHolder.Invoke(this.lookupCombo, StringTable.StringTable.GetString2(866366), CommandHolder.LabelText);
			TauThreeStateHolder.Invoke(this.lookupCombo, new System.Drawing.Point(16, 189), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.lookupCombo, StringTable.StringTable.GetString2(866386), CommandHolder.Name);
			this.lookupCombo.OrderField = StringTable.StringTable.GetString2(5704);
			this.lookupCombo.ReserveWord = "";
			this.lookupCombo.SaveInField = "";
			this.lookupCombo.SearchCondition = "";
			TemplateEngine.Invoke(this.lookupCombo, new System.Drawing.Size(257, 21), TemplateEngine.Size);
			ProductFields.Invoke(this.lookupCombo, false, ProductFields.Sorted);
			this.lookupCombo.SourceStatement = "";
			GammaFourStateHolder.Invoke(this.lookupCombo, 83, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Invoke(this.lookupCombo, 238, GammaFourStateHolder.TextEditorWidth);
			this.lookupCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.lookupCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
			this.lookupCombo.Word = StringTable.StringTable.GetString2(866366);
			// 
			// GrBoxTablesFilters
			// 
			SlotHolderAC.Invoke(this.GrBoxTablesFilters, ColorResolver.Invoke(ColorResolver.Color03), SlotHolderAC.Slot01);
			TransformHolder.Invoke(this.GrBoxTablesFilters.Controls, this.primaryNumeric, TransformHolder.Add);
			TransformHolder.Invoke(this.GrBoxTablesFilters.Controls, this.secondaryNumeric, TransformHolder.Add);
			TauThreeStateHolder.Invoke(this.GrBoxTablesFilters, new System.Drawing.Point(7, 245), TauThreeStateHolder.Location);
			TemplateEngine.Invoke(this.GrBoxTablesFilters, new System.Drawing.Size(300, 92), TemplateEngine.MaximumSize);
			CommandHolder.Invoke(this.GrBoxTablesFilters, StringTable.StringTable.GetString2(866410), CommandHolder.Name);
			this.GrBoxTablesFilters.RelatedControl = null;
			this.GrBoxTablesFilters.ReplasmentLabel = "";
			TemplateEngine.Invoke(this.GrBoxTablesFilters, new System.Drawing.Size(269, 92), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.GrBoxTablesFilters, 2, GammaFourStateHolder.TabIndex);
			MenuItems.Invoke(this.GrBoxTablesFilters, false, MenuItems.TabStop);
			CommandHolder.Invoke(this.GrBoxTablesFilters, StringTable.StringTable.GetString2(866432), CommandHolder.Text);
			this.GrBoxTablesFilters.Word = StringTable.StringTable.GetString2(866432);
			// 
			// primaryNumeric
			// 
			FontStyleSetter.Invoke(this.primaryNumeric, System.Drawing.FontStyle.Regular, FontStyleSetter.FontStyle);
			this.primaryNumeric.DefaultValue = 1;
			ChatRoom.Invoke(this.primaryNumeric, null, ChatRoom.Archived);
			CommandHolder.Invoke(this.primaryNumeric, StringTable.StringTable.GetString2(866450), CommandHolder.Id);
			CommandHolder.Invoke(this.primaryNumeric, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
			CommandHolder.Invoke(this.primaryNumeric, StringTable.StringTable.GetString2(30330), CommandHolder.LabelText);
			TauThreeStateHolder.Invoke(this.primaryNumeric, new System.Drawing.Point(14, 22), TauThreeStateHolder.Location);
			this.primaryNumeric.Maximum = new decimal(new int[] {
									300,
									0,
									0,
									0});
			this.primaryNumeric.Minimum = new decimal(new int[] {
									25,
									0,
									0,
									0});
			CommandHolder.Invoke(this.primaryNumeric, StringTable.StringTable.GetString2(866526), CommandHolder.Name);
			this.primaryNumeric.SaveInField = "";
			TemplateEngine.Invoke(this.primaryNumeric, new System.Drawing.Size(236, 21), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.primaryNumeric, 0, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Invoke(this.primaryNumeric, 168, GammaFourStateHolder.TextEditorWidth);
			this.primaryNumeric.Value = new decimal(new int[] {
									125,
									0,
									0,
									0});
			this.primaryNumeric.Word = StringTable.StringTable.GetString2(30330);
			// 
			// secondaryNumeric
			// 
			FontStyleSetter.Invoke(this.secondaryNumeric, System.Drawing.FontStyle.Regular, FontStyleSetter.FontStyle);
			this.secondaryNumeric.DefaultValue = 1;
			ChatRoom.Invoke(this.secondaryNumeric, null, ChatRoom.Archived);
			CommandHolder.Invoke(this.secondaryNumeric, StringTable.StringTable.GetString2(866548), CommandHolder.Id);
			CommandHolder.Invoke(this.secondaryNumeric, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
			CommandHolder.Invoke(this.secondaryNumeric, StringTable.StringTable.GetString2(79472), CommandHolder.LabelText);
			TauThreeStateHolder.Invoke(this.secondaryNumeric, new System.Drawing.Point(14, 53), TauThreeStateHolder.Location);
			this.secondaryNumeric.Maximum = new decimal(new int[] {
									300,
									0,
									0,
									0});
			this.secondaryNumeric.Minimum = new decimal(new int[] {
									25,
									0,
									0,
									0});
			CommandHolder.Invoke(this.secondaryNumeric, StringTable.StringTable.GetString2(866624), CommandHolder.Name);
			this.secondaryNumeric.SaveInField = "";
			TemplateEngine.Invoke(this.secondaryNumeric, new System.Drawing.Size(236, 21), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.secondaryNumeric, 0, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Invoke(this.secondaryNumeric, 168, GammaFourStateHolder.TextEditorWidth);
			this.secondaryNumeric.Value = new decimal(new int[] {
									125,
									0,
									0,
									0});
			this.secondaryNumeric.Word = StringTable.StringTable.GetString2(79472);
			// 
			// guideExpander
			// 
			this.guideExpander.AllowMinimize = true;
			this.guideExpander.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.guideExpander.CaptionHeight = 26;
			this.guideExpander.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			TransformHolder.Invoke(this.guideExpander.Controls, this.CheckBoxes, TransformHolder.Add);
			this.guideExpander.CustomColors.BackColor = ColorResolver.Invoke(ColorResolver.Color07);
			this.guideExpander.CustomColors.BorderColor = SearchBox.Invoke(184, 184, 184, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.guideExpander.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.guideExpander.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.guideExpander.CustomColors.CaptionCloseIcon = ColorResolver.Invoke(ColorResolver.Color04);
			this.guideExpander.CustomColors.CaptionExpandIcon = ColorResolver.Invoke(ColorResolver.Color04);
			this.guideExpander.CustomColors.CaptionGradientBegin = SearchBox.Invoke(252, 252, 252, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionGradientEnd = ColorResolver.Invoke(ColorResolver.Color05);
			this.guideExpander.CustomColors.CaptionGradientMiddle = SearchBox.Invoke(248, 248, 248, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionPressedGradientBegin = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionPressedGradientEnd = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionPressedGradientMiddle = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionSelectedGradientBegin = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionSelectedGradientEnd = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.guideExpander.CustomColors.CaptionSelectedText = ColorResolver.Invoke(ColorResolver.Color04);
			this.guideExpander.CustomColors.CaptionText = ColorResolver.Invoke(ColorResolver.Color04);
			this.guideExpander.CustomColors.FlatCaptionGradientBegin = SearchBox.Invoke(248, 248, 248, SearchBox.FromArgb);
			this.guideExpander.CustomColors.FlatCaptionGradientEnd = SearchBox.Invoke(252, 252, 252, SearchBox.FromArgb);
			this.guideExpander.CustomColors.InnerBorderColor = ColorResolver.Invoke(ColorResolver.Color06);
			ColorPalette3.Invoke(this.guideExpander, new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), ColorPalette3.Font);
			SlotHolderAC.Invoke(this.guideExpander, ColorResolver.Invoke(ColorResolver.Color04), SlotHolderAC.ForeColor);
			this.guideExpander.Image = ((System.Drawing.Image)(RhoTwoStateHolder.GetRowValue(c, StringTable.StringTable.GetString2(58102), RhoTwoStateHolder.GetObject)));
			this.guideExpander.IsExpand = false;
			CommandHolder.Invoke(this.guideExpander, StringTable.StringTable.GetString2(58138), CommandHolder.Name);
			this.guideExpander.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.guideExpander.Size = new System.Drawing.Size(286, 26);
			GammaFourStateHolder.Invoke(this.guideExpander, 2, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.guideExpander, StringTable.StringTable.GetString2(70482), CommandHolder.Text);
			this.guideExpander.ToolTipTextCloseIcon = null;
			this.guideExpander.ToolTipTextExpandIconPanelCollapsed = null;
			this.guideExpander.ToolTipTextExpandIconPanelExpanded = null;
			this.guideExpander.Word = StringTable.StringTable.GetString2(70482);
			// 
			// CheckBoxes
			// 
			SlotHolderV.Apply(this.CheckBoxes, true, SlotHolderV.CheckBoxes);
			this.CheckBoxes.DefaultValue = new string[0];
			StateHolder97.Invoke(this.CheckBoxes, System.Windows.Forms.DockStyle.Fill, StateHolder97.Dock);
			SharedStateJ.Invoke(this.CheckBoxes, System.Windows.Forms.ColumnHeaderStyle.None, SharedStateJ.HeaderStyle);
			this.CheckBoxes.LineAfter = -1;
			this.CheckBoxes.LineBefore = -1;
			TauThreeStateHolder.Invoke(this.CheckBoxes, new System.Drawing.Point(1, 26), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.CheckBoxes, StringTable.StringTable.GetString2(58420), CommandHolder.Name);
			SlotHolderV.Apply(this.CheckBoxes, true, SlotHolderV.RightToLeftLayout);
			this.CheckBoxes.SaveInField = "";
			TemplateEngine.Invoke(this.CheckBoxes, new System.Drawing.Size(284, 322), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.CheckBoxes, 36, GammaFourStateHolder.TabIndex);
			SlotHolderV.Apply(this.CheckBoxes, false, SlotHolderV.UseCompatibleStateImageBehavior);
			this.CheckBoxes.Value = "";
			this.CheckBoxes.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
			SlotHolder54.Invoke(this.CheckBoxes, System.Windows.Forms.View.Details, SlotHolder54.View);
			// 
			// XtrrEnNavBoxDrillDown
			// 
			this.XtrrEnNavBoxDrillDown.AllowMinimize = true;
			this.XtrrEnNavBoxDrillDown.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.XtrrEnNavBoxDrillDown.CaptionHeight = 26;
			this.XtrrEnNavBoxDrillDown.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			TransformHolder.Invoke(this.XtrrEnNavBoxDrillDown.Controls, this.TertiaryGrid, TransformHolder.Add);
			this.XtrrEnNavBoxDrillDown.CustomColors.BackColor = ColorResolver.Invoke(ColorResolver.Color07);
			this.XtrrEnNavBoxDrillDown.CustomColors.BorderColor = SearchBox.Invoke(184, 184, 184, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionCloseIcon = ColorResolver.Invoke(ColorResolver.Color04);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionExpandIcon = ColorResolver.Invoke(ColorResolver.Color04);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionGradientBegin = SearchBox.Invoke(252, 252, 252, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionGradientEnd = ColorResolver.Invoke(ColorResolver.Color05);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionGradientMiddle = SearchBox.Invoke(248, 248, 248, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionPressedGradientBegin = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionPressedGradientEnd = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionPressedGradientMiddle = SearchBox.Invoke(153, 204, 255, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionSelectedGradientBegin = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionSelectedGradientEnd = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Invoke(194, 224, 255, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionSelectedText = ColorResolver.Invoke(ColorResolver.Color04);
			this.XtrrEnNavBoxDrillDown.CustomColors.CaptionText = ColorResolver.Invoke(ColorResolver.Color04);
			this.XtrrEnNavBoxDrillDown.CustomColors.FlatCaptionGradientBegin = SearchBox.Invoke(248, 248, 248, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.FlatCaptionGradientEnd = SearchBox.Invoke(252, 252, 252, SearchBox.FromArgb);
			this.XtrrEnNavBoxDrillDown.CustomColors.InnerBorderColor = ColorResolver.Invoke(ColorResolver.Color06);
			ColorPalette3.Invoke(this.XtrrEnNavBoxDrillDown, new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), ColorPalette3.Font);
			SlotHolderAC.Invoke(this.XtrrEnNavBoxDrillDown, ColorResolver.Invoke(ColorResolver.Color04), SlotHolderAC.ForeColor);
			this.XtrrEnNavBoxDrillDown.Image = ((System.Drawing.Image)(RhoTwoStateHolder.GetRowValue(c, StringTable.StringTable.GetString2(866648), RhoTwoStateHolder.GetObject)));
			this.XtrrEnNavBoxDrillDown.IsExpand = false;
			CommandHolder.Invoke(this.XtrrEnNavBoxDrillDown, StringTable.StringTable.GetString2(58444), CommandHolder.Name);
			this.XtrrEnNavBoxDrillDown.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.XtrrEnNavBoxDrillDown.Size = new System.Drawing.Size(286, 26);
			GammaFourStateHolder.Invoke(this.XtrrEnNavBoxDrillDown, 3, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.XtrrEnNavBoxDrillDown, StringTable.StringTable.GetString2(15446), CommandHolder.Text);
			this.XtrrEnNavBoxDrillDown.ToolTipTextCloseIcon = null;
			this.XtrrEnNavBoxDrillDown.ToolTipTextExpandIconPanelCollapsed = null;
			this.XtrrEnNavBoxDrillDown.ToolTipTextExpandIconPanelExpanded = null;
			this.XtrrEnNavBoxDrillDown.Word = StringTable.StringTable.GetString2(15446);
			// 
			// TertiaryGrid
			// 
			this.TertiaryGrid.AfectRowSaveEvent = false;
			this.TertiaryGrid.AllowAddRows = true;
			this.TertiaryGrid.AllowDeleteRows = true;
			this.TertiaryGrid.AllowUserToSortData = true;
			this.TertiaryGrid.AutoLoadData = true;
			this.TertiaryGrid.AutoSaveData = true;
			SlotHolderAC.Invoke(this.TertiaryGrid, ColorResolver.Invoke(ColorResolver.Color01), SlotHolderAC.BackColor);
			DeviceRegistry.Invoke(this.TertiaryGrid, (TenTec.Windows.iGridLib.iGBorderStyle)2, DeviceRegistry.BorderStyle);
			this.TertiaryGrid.ClearOnNew = true;
			this.TertiaryGrid.CurrencyField = "";
			this.TertiaryGrid.CustomShowSource = "";
			FilterChain2.Invoke(SharedStateAw.Invoke(this.TertiaryGrid, SharedStateAw.DefaultCol), this.cellStyle1, FilterChain2.CellStyle);
			StockLocations.Invoke(SharedStateAw.Invoke(this.TertiaryGrid, SharedStateAw.DefaultCol), this.colHdrStyle1, StockLocations.ColHdrStyle);
			StateHolder97.Invoke(this.TertiaryGrid, System.Windows.Forms.DockStyle.Fill, StateHolder97.Dock);
			SlotHolderAC.Invoke(this.TertiaryGrid, ColorResolver.Invoke(ColorResolver.Color02), SlotHolderAC.ForeColor);
			SlotHolderBB.Invoke(ZipArchive.Invoke(this.TertiaryGrid, ZipArchive.DefaultRow), 21, SlotHolderBB.Height);
			this.TertiaryGrid.IsNeeded = true;
			TauThreeStateHolder.Invoke(this.TertiaryGrid, new System.Drawing.Point(1, 26), TauThreeStateHolder.Location);
			this.TertiaryGrid.MainField = "";
			this.TertiaryGrid.MinRowsCount = 25;
			CommandHolder.Invoke(this.TertiaryGrid, StringTable.StringTable.GetString2(866696), CommandHolder.Name);
			this.TertiaryGrid.NeedToSetChange = true;
			ProductFields.Invoke(this.TertiaryGrid, false, ProductFields.Image);
			ProductFields.Invoke(this.TertiaryGrid, false, ProductFields.ReadOnly);
			this.TertiaryGrid.RecordGuideField = "";
			FilterChain2.Invoke(ButtonStyles.Invoke(this.TertiaryGrid, ButtonStyles.Normal), this.cellStyle2, FilterChain2.Secondary);
			this.TertiaryGrid.SaveinTable = "";
			NotifyChannel.Invoke(this.TertiaryGrid, (TenTec.Windows.iGridLib.iGSelectionMode)3, NotifyChannel.SelectionMode);
			ProductFields.Invoke(this.TertiaryGrid, false, ProductFields.ShowControlsInAllCells);
			this.TertiaryGrid.ShowNumbers = true;
			TemplateEngine.Invoke(this.TertiaryGrid, new System.Drawing.Size(284, 322), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.TertiaryGrid, 7, GammaFourStateHolder.TabIndex);
			DateRange.Invoke(this.TertiaryGrid, null, DateRange.Shared);
			SlotHolderAC.Invoke(SocketOptions.Invoke(this.TertiaryGrid, SocketOptions.NoDelay), ColorResolver.Invoke(ColorResolver.Color02), SlotHolderAC.Slot06);
			this.TertiaryGrid.UseProgramStyle = true;
			this.TertiaryGrid.WindowKey = "";
			this.TertiaryGrid.Word = "";
			// 
			// XttexttVlistProgram
			// 
			AnchorSetter.Invoke(this.XttexttVlistProgram, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
			SlotHolderAC.Invoke(this.XttexttVlistProgram, ColorResolver.Invoke(ColorResolver.Color03), SlotHolderAC.Slot01);
			TauThreeStateHolder.Invoke(this.XttexttVlistProgram, new System.Drawing.Point(294, 71), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.XttexttVlistProgram, StringTable.StringTable.GetString2(238684), CommandHolder.Name);
			SupportContacts.Invoke(this.XttexttVlistProgram, System.Windows.Forms.Orientation.Horizontal, SupportContacts.Orientation);
			TransformHolder.Invoke(SharedStateHolder.Invoke(this.XttexttVlistProgram, SharedStateHolder.Panel1).Controls, this.XtrrSplitterSystemGr, TransformHolder.Add);
			this.XttexttVlistProgram.Panel1Word = "";
			TransformHolder.Invoke(SharedStateHolder.Invoke(this.XttexttVlistProgram, SharedStateHolder.Panel2).Controls, this.SecondaryGrid, TransformHolder.Add);
			TransformHolder.Invoke(SharedStateHolder.Invoke(this.XttexttVlistProgram, SharedStateHolder.Panel2).Controls, this.Xlblvb, TransformHolder.Add);
			this.XttexttVlistProgram.Panel2Word = "";
			TemplateEngine.Invoke(this.XttexttVlistProgram, new System.Drawing.Size(475, 310), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.XttexttVlistProgram, 201, GammaFourStateHolder.Instance10);
			GammaFourStateHolder.Invoke(this.XttexttVlistProgram, 35, GammaFourStateHolder.TabIndex);
			// 
			// SecondaryGrid
			// 
			this.SecondaryGrid.AfectRowSaveEvent = false;
			this.SecondaryGrid.AllowAddRows = true;
			this.SecondaryGrid.AllowDeleteRows = true;
			this.SecondaryGrid.AllowUserToSortData = true;
			this.SecondaryGrid.AutoLoadData = true;
			this.SecondaryGrid.AutoSaveData = true;
			SlotHolderAC.Invoke(this.SecondaryGrid, ColorResolver.Invoke(ColorResolver.Color01), SlotHolderAC.BackColor);
			DeviceRegistry.Invoke(this.SecondaryGrid, (TenTec.Windows.iGridLib.iGBorderStyle)2, DeviceRegistry.BorderStyle);
			this.SecondaryGrid.ClearOnNew = true;
			this.SecondaryGrid.CurrencyField = "";
			this.SecondaryGrid.CustomShowSource = "";
			FilterChain2.Invoke(SharedStateAw.Invoke(this.SecondaryGrid, SharedStateAw.DefaultCol), this.cellStyle1, FilterChain2.CellStyle);
			StockLocations.Invoke(SharedStateAw.Invoke(this.SecondaryGrid, SharedStateAw.DefaultCol), this.colHdrStyle1, StockLocations.ColHdrStyle);
			StateHolder97.Invoke(this.SecondaryGrid, System.Windows.Forms.DockStyle.Fill, StateHolder97.Dock);
			SlotHolderAC.Invoke(this.SecondaryGrid, ColorResolver.Invoke(ColorResolver.Color02), SlotHolderAC.ForeColor);
			SlotHolderBB.Invoke(ZipArchive.Invoke(this.SecondaryGrid, ZipArchive.DefaultRow), 20, SlotHolderBB.Height);
			this.SecondaryGrid.IsNeeded = true;
			TauThreeStateHolder.Invoke(this.SecondaryGrid, new System.Drawing.Point(0, 21), TauThreeStateHolder.Location);
			this.SecondaryGrid.MainField = "";
			this.SecondaryGrid.MinRowsCount = 25;
			CommandHolder.Invoke(this.SecondaryGrid, StringTable.StringTable.GetString2(866716), CommandHolder.Name);
			this.SecondaryGrid.NeedToSetChange = true;
			ProductFields.Invoke(this.SecondaryGrid, false, ProductFields.Image);
			ProductFields.Invoke(this.SecondaryGrid, false, ProductFields.ReadOnly);
			this.SecondaryGrid.RecordGuideField = "";
			FilterChain2.Invoke(ButtonStyles.Invoke(this.SecondaryGrid, ButtonStyles.Normal), this.cellStyle2, FilterChain2.Secondary);
			this.SecondaryGrid.SaveinTable = "";
			NotifyChannel.Invoke(this.SecondaryGrid, (TenTec.Windows.iGridLib.iGSelectionMode)3, NotifyChannel.SelectionMode);
			ProductFields.Invoke(this.SecondaryGrid, false, ProductFields.ShowControlsInAllCells);
			this.SecondaryGrid.ShowNumbers = true;
			TemplateEngine.Invoke(this.SecondaryGrid, new System.Drawing.Size(475, 84), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.SecondaryGrid, 6, GammaFourStateHolder.TabIndex);
			DateRange.Invoke(this.SecondaryGrid, null, DateRange.Shared);
			SlotHolderAC.Invoke(SocketOptions.Invoke(this.SecondaryGrid, SocketOptions.NoDelay), ColorResolver.Invoke(ColorResolver.Color02), SlotHolderAC.Slot06);
			this.SecondaryGrid.UseProgramStyle = true;
			this.SecondaryGrid.WindowKey = "";
			this.SecondaryGrid.Word = "";
			// 
			// Xlblvb
			// 
			SlotHolderV.Apply(this.Xlblvb, false, SlotHolderV.AutoSize);
			StateHolder97.Invoke(this.Xlblvb, System.Windows.Forms.DockStyle.Top, StateHolder97.Dock);
			CommandHolder.Invoke(this.Xlblvb, StringTable.StringTable.GetString2(866728), CommandHolder.Id);
			TauThreeStateHolder.Invoke(this.Xlblvb, new System.Drawing.Point(0, 0), TauThreeStateHolder.Location);
			CommandHolder.Invoke(this.Xlblvb, StringTable.StringTable.GetString2(54484), CommandHolder.Name);
			TemplateEngine.Invoke(this.Xlblvb, new System.Drawing.Size(475, 21), TemplateEngine.Size);
			GammaFourStateHolder.Invoke(this.Xlblvb, 5, GammaFourStateHolder.TabIndex);
			CommandHolder.Invoke(this.Xlblvb, StringTable.StringTable.GetString2(866804), CommandHolder.Text);
			TemplateHolder.Invoke(this.Xlblvb, System.Drawing.ContentAlignment.MiddleCenter, TemplateHolder.TextAlign);
			this.Xlblvb.Word = StringTable.StringTable.GetString2(866804);
			// 
			// BoxViewTypes
			// 
			StateHolder41.Invoke(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensions);
			TaxGroups.Invoke(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleMode);
			TemplateEngine.Invoke(this, new System.Drawing.Size(778, 429), TemplateEngine.ClientSize);
			TransformHolder.Invoke(this.Controls, this.XttexttVlistProgram, TransformHolder.Add);
			TransformHolder.Invoke(this.Controls, this.XtrrEnNavBoxsViewTypes, TransformHolder.Add);
			TransformHolder.Invoke(this.Controls, this.NameText, TransformHolder.Add);
			TransformHolder.Invoke(this.Controls, this.CategoryCombo, TransformHolder.Add);
			ColorPalette3.Invoke(this, new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5f), ColorPalette3.Font);
			CommandHolder.Invoke(this, StringTable.StringTable.GetString2(866828), CommandHolder.Name);
			CommandHolder.Invoke(this, StringTable.StringTable.GetString2(272608), CommandHolder.Text);
			this.Word = StringTable.StringTable.GetString2(272608);
			this.FormWillBeLoad += new System.EventHandler(this.OnPlaceholderEvent);
			this.Accepted += new System.ComponentModel.CancelEventHandler(this.ValidateOnClosing);
			ProductReview.Invoke(this.Controls, this.CategoryCombo, 0, ProductReview.SetChildIndex);
			ProductReview.Invoke(this.Controls, this.NameText, 0, ProductReview.SetChildIndex);
			ProductReview.Invoke(this.Controls, this.XtrrEnNavBoxsViewTypes, 0, ProductReview.SetChildIndex);
			ProductReview.Invoke(this.Controls, this.XttexttVlistProgram, 0, ProductReview.SetChildIndex);
			OrderBook.Invoke(this.Errp, OrderBook.EndInit);
			OrderBook.Invoke(this.XtrrGrTablesSystemWord, OrderBook.EndInit);
			SlotHolderV.Apply(SharedStateHolder.Invoke(this.XtrrSplitterSystemGr, SharedStateHolder.Panel1), false, SlotHolderV.ResumeLayout);
			SlotHolderV.Apply(SharedStateHolder.Invoke(this.XtrrSplitterSystemGr, SharedStateHolder.Panel2), false, SlotHolderV.ResumeLayout);
			SlotHolderV.Apply(this.XtrrSplitterSystemGr, false, SlotHolderV.ResumeLayout);
			OrderBook.Invoke(this.DetailsGrid, OrderBook.EndInit);
			SlotHolderV.Apply(this.XtrrEnNavBoxsViewTypes, false, SlotHolderV.ResumeLayout);
			SlotHolderV.Apply(this.XtrrEnNavBoxTabs, false, SlotHolderV.ResumeLayout);
			SlotHolderV.Apply(this.TbConsts, false, SlotHolderV.ResumeLayout);
			ControlInitializer.Invoke(this.TbConsts, ControlInitializer.PerformLayout);
			SlotHolderV.Apply(this.XgrBoxFunciones, false, SlotHolderV.ResumeLayout);
			ControlInitializer.Invoke(this.XgrBoxFunciones, ControlInitializer.PerformLayout);
			SlotHolderV.Apply(this.GrBoxTablesFilters, false, SlotHolderV.ResumeLayout);
			ControlInitializer.Invoke(this.GrBoxTablesFilters, ControlInitializer.PerformLayout);
			OrderBook.Invoke(this.primaryNumeric, OrderBook.EndInit);
			OrderBook.Invoke(this.secondaryNumeric, OrderBook.EndInit);
			SlotHolderV.Apply(this.guideExpander, false, SlotHolderV.ResumeLayout);
			SlotHolderV.Apply(this.XtrrEnNavBoxDrillDown, false, SlotHolderV.ResumeLayout);
			OrderBook.Invoke(this.TertiaryGrid, OrderBook.EndInit);
			SlotHolderV.Apply(SharedStateHolder.Invoke(this.XttexttVlistProgram, SharedStateHolder.Panel1), false, SlotHolderV.ResumeLayout);
			SlotHolderV.Apply(SharedStateHolder.Invoke(this.XttexttVlistProgram, SharedStateHolder.Panel2), false, SlotHolderV.ResumeLayout);
			SlotHolderV.Apply(this.XttexttVlistProgram, false, SlotHolderV.ResumeLayout);
			OrderBook.Invoke(this.SecondaryGrid, OrderBook.EndInit);
			SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
			OrderBook.Invoke(this, OrderBook.PerformLayout);
		}
    }
}
