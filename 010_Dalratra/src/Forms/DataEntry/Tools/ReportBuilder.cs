/*
 * Builds the complete control tree of the ReportBuilder data-entry form in a single pass. It first
 * constructs every child control and style object, then suspends batch initialization and layout,
 * sets each control's properties, parent and event handlers, fixes the z-order, and finally
 * resumes layout. The page area is four group boxes stacked on the same rectangle; only the first
 * is visible at start, and each of the four toggle buttons in the navigation bar is tied to one
 * box through MyGroupBox. The first page nests three split containers that hold a script editor, a
 * report grid and five data grids, and seven data grids share one set of style objects. Errp and
 * the six action buttons are used here without being constructed, so they must already exist when
 * this method runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Properties;
using Dalratra.Controls;

using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Dialogs;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class ReportBuilder : FormDataEntryDalratra
    {
        /// <summary>
        /// Works in fixed phases: construct, suspend, configure, parent, wire events, reorder,
        /// resume. Because later blocks reference controls configured further down, for example
        /// toggle buttons pointing at group boxes and splitters adding grids, every field must be
        /// assigned in the construction phase before the first property block. The resume calls at
        /// the end mirror the suspend calls, and each suspended container must be resumed or it
        /// never lays out its children.
        /// </summary>
        private void InitializeLayout()
        {
            // The container is created before any control so that anything registered with it
            // later can be disposed together with the form.
            this.components = new System.ComponentModel.Container();
            // All controls are constructed here, ahead of any property assignment. Later blocks
            // add controls to parents and set cross-references (MyGroupBox, Panel.Controls.Add),
            // and reordering the blocks is only safe as long as every referenced field is already
            // non-null at that point.
            this.ReportGrid = new Dalratra.Controls.DalratraControls.XtrGrid.xTreeGrid();
            // iGCellStyle1, iGColHdrStyle1 and iGCellStyle2 are used only by ReportGrid, as its
            // default cell, default column header and row-text styles.
            iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.xtrDataText1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.xtrDataText2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.sortingData = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.CheckBoxData = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.splitter3 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.MainSplitter = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.ScriptEditor = new Dalratra.Controls.EnterDataXtra.DataScriptingText();
            this.xtrDataButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.DetailGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            // iGCellStyle3, iGColHdrStyle2 and iGCellStyle4 are assigned to all seven
            // XtrEnterDataGrid instances below. They are shared objects, not copies made per grid,
            // so changing a property on one of them restyles every one of those grids at once.
            iGCellStyle3 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            iGColHdrStyle2 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            iGCellStyle4 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.splitter1 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.DetailDataGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.ComboGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.StatusLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.summaryGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.effectiveTaskTitle = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ModeCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.ToolbarDropDown = new Dalratra.Controls.GenaralControls.SpDropDown();
            this.funtionalNavBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            // The separators come from the Elegant.Ui namespace rather than the Dalratra controls.
            // They are only placed between the toggle buttons in the navigation bar and carry no
            // data fields.
            this.separator2 = new Elegant.Ui.Separator();
            this.xtrToggleButton1 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.xtrGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.separator1 = new Elegant.Ui.Separator();
            this.xtrToggleButton2 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.xtrGroupBox3 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.sourceGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.separator3 = new Elegant.Ui.Separator();
            this.xtrToggleButton3 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.xtrGroupBox4 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.LblNoItemsToDisplay = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.SecondaryDataGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.separator4 = new Elegant.Ui.Separator();
            this.xtrToggleButton4 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.xtrGroupBox5 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.xtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.linksGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.separator5 = new Elegant.Ui.Separator();

            ((System.ComponentModel.ISupportInitialize)this.Errp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ReportGrid).BeginInit();
            // The BeginInit calls around these lines and the SuspendLayout calls here put the
            // grids and containers into batch mode. Dozens of Size, Dock and Location changes
            // below then do not trigger a layout pass each. Errp is cast and initialized here
            // without being created in this method, so it must be assigned before InitializeLayout
            // runs. Every control suspended here has a matching EndInit or ResumeLayout near the
            // end of the method.
            this.splitter3.Panel1.SuspendLayout();
            this.splitter3.Panel2.SuspendLayout();
            this.splitter3.SuspendLayout();
            this.MainSplitter.Panel1.SuspendLayout();
            this.MainSplitter.Panel2.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.DetailGrid).BeginInit();
            // splitter1 is suspended after MainSplitter but is nested elsewhere: it fills
            // splitter3.Panel2, while MainSplitter fills splitter3.Panel1.
            this.splitter1.Panel1.SuspendLayout();
            this.splitter1.Panel2.SuspendLayout();
            this.splitter1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.DetailDataGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ComboGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.summaryGrid).BeginInit();
            // The navigation bar and the group boxes are suspended because their children are
            // added below. The same applies to the form itself on the next line.
            this.funtionalNavBar.SuspendLayout();
            this.xtrGroupBox1.SuspendLayout();
            this.xtrGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.sourceGrid).BeginInit();
            this.xtrGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.SecondaryDataGrid).BeginInit();
            this.xtrGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.linksGrid).BeginInit();
            // The form is suspended last and resumed last, so no layout of the whole window
            // happens until every child is configured. The six action buttons that follow are only
            // repositioned, not created. All sit at y 491 with x stepping by about 94 pixels (209,
            // 302, 396, 490, 584, 678), which puts BtnPrint just right of the two check boxes that
            // end at x 209.
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new Point(678, 491);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new Point(584, 491);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new Point(490, 491);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new Point(396, 491);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new Point(302, 491);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new Point(209, 491);
            // 
            // ReportGrid
            // 
            this.ReportGrid.AllowUserToSortData = true;
            // ReportGrid docks Fill in splitter3.Panel1, so the explicit 632x285 size only matters
            // until the first layout pass. It matches Panel1's 632-pixel width and its 285-pixel
            // SplitterDistance height. Its Name is "xTreeGrid1", not the field name, so any lookup
            // by control name must use that string.
            this.ReportGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.ReportGrid.CardType = ICardType.None;
            this.ReportGrid.DataCondition = "";
            // ReportGrid is the only grid that uses the first style set. Its header height of 20
            // matches the other grids.
            this.ReportGrid.DefaultCol.CellStyle = this.iGCellStyle1;
            this.ReportGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.ReportGrid.Dock = DockStyle.Fill;
            this.ReportGrid.ForeColor = SystemColors.WindowText;
            // FullLoadOnStart is false here. The grid's content is therefore not fully loaded as
            // part of construction and depends on code that fills it later.
            this.ReportGrid.FullLoadOnStart = false;
            this.ReportGrid.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;
            this.ReportGrid.Header.Height = 20;
            this.ReportGrid.Location = new Point(0, 0);
            this.ReportGrid.Name = "xTreeGrid1";
            this.ReportGrid.RowTextCol.CellStyle = this.iGCellStyle2;
            // MultiExtended selection lets several rows be selected at once. The other grids in
            // this method use the same mode.
            this.ReportGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.ReportGrid.Size = new Size(632, 285);
            this.ReportGrid.TabIndex = 4;
            this.ReportGrid.TreeCol = null;
            this.ReportGrid.TreeLines.Color = SystemColors.WindowText;
            // UseProgramStyle is set to true on ReportGrid and on every XtrEnterDataGrid below,
            // while the navigation bar sets it to false.
            this.ReportGrid.UseProgramStyle = true;
            this.ReportGrid.WindowKey = "";
            this.ReportGrid.Word = "";
            // 
            // xtrDataText1
            // 
            this.xtrDataText1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // xtrDataText1 is the lower of the two header text boxes. It sits at y 35 under
            // xtrDataText2 at y 7, and its right edge at 10 + 525 = 535 lines up with
            // ToolbarDropDown's right edge at 375 + 160.
            this.xtrDataText1.CharsList = "";
            this.xtrDataText1.ClearOnNew = true;
            // Every control configured in this method receives a distinct Id string.
            this.xtrDataText1.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e01";
            this.xtrDataText1.IsNeeded = false;
            // This box is marked unique but not needed, while xtrDataText2 is marked both needed
            // and unique. Both accept at most 256 characters.
            this.xtrDataText1.IsUnique = true;
            this.xtrDataText1.KeyTip = "";
            this.xtrDataText1.LabelText = "كود النموذج الرئيسى";
            this.xtrDataText1.Location = new Point(10, 35);
            this.xtrDataText1.MaxLength = 256;
            this.xtrDataText1.Name = "xtrDataText1";
            this.xtrDataText1.RelatedLabel = null;
            this.xtrDataText1.ReserveWord = "";
            // The SaveInField strings in this method (AppearanceCode, ModularName, SortingData,
            // SortingInWordAtGrid, ScriptingText, TaskSubject) are plain strings that the compiler
            // cannot check. Each one must be kept in step with whatever consumes these names.
            this.xtrDataText1.SaveInField = "AppearanceCode";
            this.xtrDataText1.Size = new Size(525, 21);
            // xtrDataText1 and xtrDataText2 both use TabIndex 5. Their relative tab order
            // therefore comes from their position among the form's controls, not from this number.
            this.xtrDataText1.TabIndex = 5;
            // TextBoxWidth 442 out of a 525-pixel control leaves 83 pixels on the control for its
            // label text.
            this.xtrDataText1.TextBoxWidth = 442;
            this.xtrDataText1.ValueEquation = "";
            this.xtrDataText1.Word = "كود النموذج الرئيسى";
            // 
            // xtrDataText2
            // 
            this.xtrDataText2.CharsList = "";
            this.xtrDataText2.ClearOnNew = true;
            this.xtrDataText2.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e02";
            // This is the only header text box marked IsNeeded = true.
            this.xtrDataText2.IsNeeded = true;
            this.xtrDataText2.IsUnique = true;
            this.xtrDataText2.KeyTip = "";
            this.xtrDataText2.LabelText = "الاسم بالعربى";
            // At (10, 7) with width 364, the right edge falls at 374, one pixel before
            // ToolbarDropDown starts at x 375 on the same row.
            this.xtrDataText2.Location = new Point(10, 7);
            this.xtrDataText2.MaxLength = 256;
            this.xtrDataText2.Name = "xtrDataText2";
            this.xtrDataText2.RelatedLabel = null;
            this.xtrDataText2.ReserveWord = "";
            this.xtrDataText2.SaveInField = "ModularName";
            this.xtrDataText2.Size = new Size(364, 21);
            this.xtrDataText2.TabIndex = 5;
            // TextBoxWidth 295 of 364 leaves 69 pixels for the label part of this control.
            this.xtrDataText2.TextBoxWidth = 295;
            this.xtrDataText2.ValueEquation = "";
            this.xtrDataText2.Word = "الاسم بالعربى";
            // 
            // sortingData
            // 
            this.sortingData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.sortingData.CommandKey = "";
            this.sortingData.DefaultValue = false;
            this.sortingData.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e03";
            this.sortingData.Location = new Point(8, 490);
            this.sortingData.Name = "sortingData";
            this.sortingData.SaveInField = "SortingData";
            this.sortingData.Size = new Size(65, 23);
            this.sortingData.TabIndex = 6;
            this.sortingData.Text = "الفرز";
            // The initial Value is assigned on the line before the ValueChanged handler is
            // attached. Any change notification raised by this assignment therefore cannot reach
            // OnRunReportClick; moving the += line above it would run that handler during layout.
            this.sortingData.Value = 0;
            this.sortingData.Word = "الفرز";
            // After construction, every change to this check box's value runs OnRunReportClick.
            this.sortingData.ValueChanged += new System.EventHandler(this.OnRunReportClick);
            // 
            // CheckBoxData
            // 
            this.CheckBoxData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CheckBoxData.CommandKey = "";
            this.CheckBoxData.DefaultValue = false;
            this.CheckBoxData.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e04";
            // Starting at x 73 with width 136, CheckBoxData ends at x 209, where BtnPrint begins.
            // Together with sortingData this fills the left end of the button row at y 490.
            this.CheckBoxData.Location = new Point(73, 490);
            // The control's Name is "sortingInWordAtGrid" while the field is CheckBoxData. Code
            // that finds controls by Name must use the string, not the field name.
            this.CheckBoxData.Name = "sortingInWordAtGrid";
            this.CheckBoxData.SaveInField = "SortingInWordAtGrid";
            this.CheckBoxData.Size = new Size(136, 23);
            this.CheckBoxData.TabIndex = 6;
            this.CheckBoxData.Text = "الفرز فى المجموعة";
            // As with sortingData, the value is set before OnGridRefresh is attached on the next
            // line, so the initial assignment does not reach that handler.
            this.CheckBoxData.Value = 0;
            this.CheckBoxData.Word = "الفرز فى المجموعة";
            this.CheckBoxData.ValueChanged += new System.EventHandler(this.OnGridRefresh);
            // 
            // splitter3
            // 
            this.splitter3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitter3.BackColor = SystemColors.Control;
            this.splitter3.Location = new Point(6, 15);
            this.splitter3.Name = "splitter3";
            // Horizontal orientation stacks Panel1 above Panel2 with a horizontal splitter bar
            // between them.
            this.splitter3.Orientation = Orientation.Horizontal;
            // 
            // splitter3.Panel1
            // 
            this.splitter3.Panel1.Controls.Add(this.MainSplitter);
            // ReportGrid and MainSplitter both dock Fill in the same panel. MainSplitter was added
            // first, so it is in front in z-order and covers ReportGrid while both are visible.
            this.splitter3.Panel1.Controls.Add(this.ReportGrid);
            this.splitter3.Panel1Word = "";
            // 
            // splitter3.Panel2
            // 
            this.splitter3.Panel2.Controls.Add(this.splitter1);
            this.splitter3.Panel2Word = "";
            this.splitter3.Size = new Size(632, 407);
            // SplitterDistance 285 gives Panel1 285 pixels of height, matching ReportGrid and
            // MainSplitter. Panel2 gets 407 − 285 − 4 = 118 pixels after the 4-pixel splitter bar,
            // which is exactly splitter1's height.
            this.splitter3.SplitterDistance = 285;
            this.splitter3.TabIndex = 20;
            // 
            // MainSplitter
            // 
            this.MainSplitter.BackColor = SystemColors.Control;
            // MainSplitter keeps the default orientation, so its two panels sit side by side
            // inside splitter3.Panel1. Its Name is "splitter2".
            this.MainSplitter.Dock = DockStyle.Fill;
            this.MainSplitter.Location = new Point(0, 0);
            this.MainSplitter.Name = "splitter2";
            // 
            // MainSplitter.Panel1
            // 
            this.MainSplitter.Panel1.Controls.Add(this.ScriptEditor);
            this.MainSplitter.Panel1Word = "";
            // 
            // MainSplitter.Panel2
            // 
            this.MainSplitter.Panel2.Controls.Add(this.xtrDataButton1);
            // Panel2 holds the button above the detail grid. Both are anchored rather than docked,
            // so their positions are fixed offsets inside the panel.
            this.MainSplitter.Panel2.Controls.Add(this.DetailGrid);
            this.MainSplitter.Panel2Word = "";
            this.MainSplitter.Size = new Size(632, 285);
            // With a width of 632 and SplitterDistance 400, Panel1 is 400 pixels wide, matching
            // ScriptEditor's 400x285 size. Panel2 gets 632 − 400 − 4 = 228 pixels.
            this.MainSplitter.SplitterDistance = 400;
            this.MainSplitter.TabIndex = 22;
            // 
            // ScriptEditor
            // 
            this.ScriptEditor.AutoCompleteBrackets = true;
            this.ScriptEditor.AutoLoadFromSource = true;
            this.ScriptEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ScriptEditor.Dock = DockStyle.Fill;
            this.ScriptEditor.Font = new Font("Arial", 10F);
            this.ScriptEditor.Location = new Point(0, 0);
            this.ScriptEditor.Name = "xtrDataTextWithBrowse1";
            // RightToLeft is an ambient property that a control otherwise takes from its parent.
            // Setting it to No here keeps script text left-to-right even if the surrounding form
            // is right-to-left.
            this.ScriptEditor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ScriptEditor.SaveInField = "ScriptingText";
            this.ScriptEditor.Size = new Size(400, 285);
            this.ScriptEditor.TabIndex = 5;
            this.ScriptEditor.Text = "";
            // Both Text and Value start empty, so a new record opens with an empty script.
            this.ScriptEditor.Value = "";
            // 
            // xtrDataButton1
            // 
            this.xtrDataButton1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.xtrDataButton1.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e05";
            this.xtrDataButton1.Location = new Point(4, 4);
            this.xtrDataButton1.MyCommand = FormCommand.None;
            this.xtrDataButton1.Name = "xtrDataButton1";
            this.xtrDataButton1.Size = new Size(221, 37);
            this.xtrDataButton1.TabIndex = 24;
            this.xtrDataButton1.Text = "إعدادت إضافية";
            this.xtrDataButton1.Word = "إعدادت إضافية";
            // Clicking this button runs LoadColumnsFromScript. The button sits in
            // MainSplitter.Panel2, beside the ScriptEditor in Panel1.
            this.xtrDataButton1.Click += new System.EventHandler(this.LoadColumnsFromScript);
            // 
            // DetailGrid
            // 
            this.DetailGrid.AfectRowSaveEvent = true;
            // DetailGrid is the only grid here that forbids adding and deleting rows and has
            // MinRowsCount 0. The other six allow both and use MinRowsCount 25. It shares
            // AfectRowSaveEvent = true only with ComboGrid.
            this.DetailGrid.AllowAddRows = false;
            this.DetailGrid.AllowDeleteRows = false;
            this.DetailGrid.AllowUserToSortData = true;
            this.DetailGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DetailGrid.AutoLoadData = true;
            this.DetailGrid.AutoSaveData = true;
            this.DetailGrid.BackColor = Color.Transparent;
            this.DetailGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.DetailGrid.ClearOnNew = true;
            this.DetailGrid.CurrencyField = "";
            this.DetailGrid.CustomShowSource = "";
            this.DetailGrid.DefaultCol.CellStyle = iGCellStyle3;
            this.DetailGrid.DefaultCol.ColHdrStyle = iGColHdrStyle2;
            this.DetailGrid.ForeColor = SystemColors.WindowText;
            this.DetailGrid.Header.Height = 20;
            this.DetailGrid.IsNeeded = false;
            this.DetailGrid.Location = new Point(3, 44);
            // All seven XtrEnterDataGrid instances use the same MainField ("FormForInput") and the
            // same SaveinTable ("ReportBuilder_ReportDetails"). A change to either string has to
            // be weighed against all seven grids, not just this one.
            this.DetailGrid.MainField = "FormForInput";
            this.DetailGrid.MinRowsCount = 0;
            this.DetailGrid.Name = "xtrEnterDataGridInXtraLayout1";
            this.DetailGrid.NeedToSetChange = true;
            this.DetailGrid.ReadOnly = false;
            this.DetailGrid.ReadOnlyOnUpdate = false;
            this.DetailGrid.RecordGuideField = "";
            this.DetailGrid.RowTextCol.CellStyle = iGCellStyle4;
            this.DetailGrid.SaveinTable = "ReportBuilder_ReportDetails";
            this.DetailGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.DetailGrid.ShowControlsInAllCells = false;
            this.DetailGrid.ShowNumbers = true;
            this.DetailGrid.Size = new Size(222, 239);
            this.DetailGrid.TabIndex = 23;
            this.DetailGrid.TreeCol = null;
            this.DetailGrid.TreeLines.Color = SystemColors.WindowText;
            this.DetailGrid.UseProgramStyle = true;
            this.DetailGrid.WindowKey = "";
            this.DetailGrid.Word = "";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = SystemColors.Control;
            this.splitter1.Dock = DockStyle.Fill;
            this.splitter1.Location = new Point(0, 0);
            this.splitter1.Name = "splitter1";
            // 
            // splitter1.Panel1
            // 
            this.splitter1.Panel1.Controls.Add(this.DetailDataGrid);
            this.splitter1.Panel1.Controls.Add(this.ComboGrid);
            this.splitter1.Panel1.Controls.Add(this.StatusLabel);
            this.splitter1.Panel1Word = "";
            // 
            // splitter1.Panel2
            // 
            this.splitter1.Panel2.Controls.Add(this.summaryGrid);
            this.splitter1.Panel2.Controls.Add(this.effectiveTaskTitle);
            this.splitter1.Panel2Word = "";
            this.splitter1.Size = new Size(632, 118);
            this.splitter1.SplitterDistance = 400;
            this.splitter1.TabIndex = 46;
            // 
            // DetailDataGrid
            // 
            this.DetailDataGrid.AfectRowSaveEvent = false;
            this.DetailDataGrid.AllowAddRows = true;
            this.DetailDataGrid.AllowDeleteRows = true;
            this.DetailDataGrid.AllowUserToSortData = true;
            this.DetailDataGrid.AutoLoadData = true;
            this.DetailDataGrid.AutoSaveData = true;
            this.DetailDataGrid.BackColor = Color.Transparent;
            this.DetailDataGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.DetailDataGrid.ClearOnNew = true;
            this.DetailDataGrid.CurrencyField = "";
            this.DetailDataGrid.CustomShowSource = "";
            this.DetailDataGrid.DefaultCol.CellStyle = iGCellStyle3;
            this.DetailDataGrid.DefaultCol.ColHdrStyle = iGColHdrStyle2;
            this.DetailDataGrid.Dock = DockStyle.Fill;
            this.DetailDataGrid.ForeColor = SystemColors.WindowText;
            this.DetailDataGrid.Header.Height = 20;
            this.DetailDataGrid.IsNeeded = false;
            this.DetailDataGrid.Location = new Point(0, 18);
            this.DetailDataGrid.MainField = "FormForInput";
            // MinRowsCount 25 is shared by every XtrEnterDataGrid here except DetailGrid.
            this.DetailDataGrid.MinRowsCount = 25;
            this.DetailDataGrid.Name = "xtrEnterDataGridInXtraLayout2";
            this.DetailDataGrid.NeedToSetChange = true;
            this.DetailDataGrid.ReadOnly = false;
            this.DetailDataGrid.ReadOnlyOnUpdate = false;
            this.DetailDataGrid.RecordGuideField = "";
            this.DetailDataGrid.RowTextCol.CellStyle = iGCellStyle4;
            this.DetailDataGrid.SaveinTable = "ReportBuilder_ReportDetails";
            this.DetailDataGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.DetailDataGrid.ShowControlsInAllCells = false;
            this.DetailDataGrid.ShowNumbers = true;
            this.DetailDataGrid.Size = new Size(400, 100);
            this.DetailDataGrid.TabIndex = 0;
            this.DetailDataGrid.TreeCol = null;
            this.DetailDataGrid.TreeLines.Color = SystemColors.WindowText;
            this.DetailDataGrid.UseProgramStyle = true;
            this.DetailDataGrid.WindowKey = "";
            this.DetailDataGrid.Word = "";
            // 
            // ComboGrid
            // 
            this.ComboGrid.AfectRowSaveEvent = true;
            this.ComboGrid.AllowAddRows = true;
            this.ComboGrid.AllowDeleteRows = true;
            this.ComboGrid.AllowUserToSortData = true;
            this.ComboGrid.AutoLoadData = true;
            this.ComboGrid.AutoSaveData = true;
            this.ComboGrid.BackColor = Color.Transparent;
            this.ComboGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.ComboGrid.ClearOnNew = true;
            this.ComboGrid.CurrencyField = "";
            this.ComboGrid.CustomShowSource = "";
            this.ComboGrid.DefaultCol.CellStyle = iGCellStyle3;
            this.ComboGrid.DefaultCol.ColHdrStyle = iGColHdrStyle2;
            this.ComboGrid.Dock = DockStyle.Fill;
            this.ComboGrid.ForeColor = SystemColors.WindowText;
            this.ComboGrid.Header.Height = 20;
            this.ComboGrid.IsNeeded = false;
            this.ComboGrid.Location = new Point(0, 18);
            this.ComboGrid.MainField = "FormForInput";
            this.ComboGrid.MinRowsCount = 25;
            this.ComboGrid.Name = "xtrEnterDataGridInXtraLayout3";
            this.ComboGrid.NeedToSetChange = true;
            this.ComboGrid.ReadOnly = false;
            this.ComboGrid.ReadOnlyOnUpdate = false;
            this.ComboGrid.RecordGuideField = "";
            this.ComboGrid.RowTextCol.CellStyle = iGCellStyle4;
            this.ComboGrid.SaveinTable = "ReportBuilder_ReportDetails";
            this.ComboGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.ComboGrid.ShowControlsInAllCells = false;
            this.ComboGrid.ShowNumbers = true;
            this.ComboGrid.Size = new Size(400, 100);
            this.ComboGrid.TabIndex = 22;
            this.ComboGrid.TreeCol = null;
            this.ComboGrid.TreeLines.Color = SystemColors.WindowText;
            this.ComboGrid.UseProgramStyle = true;
            // ComboGrid starts hidden in the panel it shares with DetailDataGrid. Because it was
            // added after DetailDataGrid, it also sits behind it in z-order. Making it visible
            // alone would therefore leave it under DetailDataGrid, unless that grid is hidden or
            // the child order changes.
            this.ComboGrid.Visible = false;
            this.ComboGrid.WindowKey = "";
            this.ComboGrid.Word = "";
            // Each row load in ComboGrid runs OnGridRowEvent, and each row save runs
            // OnSearchRequested. Both use the library's RowEventHandler delegate.
            this.ComboGrid.RowLoaded += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.OnGridRowEvent);
            this.ComboGrid.RowSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.OnSearchRequested);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = false;
            this.StatusLabel.Dock = DockStyle.Top;
            this.StatusLabel.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e06";
            this.StatusLabel.Location = new Point(0, 0);
            this.StatusLabel.Name = "currentTasks";
            this.StatusLabel.Size = new Size(400, 18);
            this.StatusLabel.TabIndex = 21;
            this.StatusLabel.Text = "مهام موجودة";
            this.StatusLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.StatusLabel.Word = "مهام موجودة";
            // 
            // summaryGrid
            // 
            this.summaryGrid.AfectRowSaveEvent = false;
            this.summaryGrid.AllowAddRows = true;
            this.summaryGrid.AllowDeleteRows = true;
            this.summaryGrid.AllowUserToSortData = true;
            this.summaryGrid.AutoLoadData = true;
            this.summaryGrid.AutoSaveData = true;
            this.summaryGrid.BackColor = Color.Transparent;
            this.summaryGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.summaryGrid.ClearOnNew = true;
            this.summaryGrid.CurrencyField = "";
            this.summaryGrid.CustomShowSource = "";
            this.summaryGrid.DefaultCol.CellStyle = iGCellStyle3;
            this.summaryGrid.DefaultCol.ColHdrStyle = iGColHdrStyle2;
            this.summaryGrid.Dock = DockStyle.Fill;
            this.summaryGrid.ForeColor = SystemColors.WindowText;
            this.summaryGrid.Header.Height = 20;
            this.summaryGrid.IsNeeded = false;
            this.summaryGrid.Location = new Point(0, 18);
            this.summaryGrid.MainField = "FormForInput";
            this.summaryGrid.MinRowsCount = 25;
            this.summaryGrid.Name = "xtrEnterDataGridInXtraLayout4";
            this.summaryGrid.NeedToSetChange = true;
            this.summaryGrid.ReadOnly = false;
            this.summaryGrid.ReadOnlyOnUpdate = false;
            this.summaryGrid.RecordGuideField = "";
            this.summaryGrid.RowTextCol.CellStyle = iGCellStyle4;
            this.summaryGrid.SaveinTable = "ReportBuilder_ReportDetails";
            this.summaryGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.summaryGrid.ShowControlsInAllCells = false;
            this.summaryGrid.ShowNumbers = true;
            this.summaryGrid.Size = new Size(228, 100);
            this.summaryGrid.TabIndex = 23;
            this.summaryGrid.TreeCol = null;
            this.summaryGrid.TreeLines.Color = SystemColors.WindowText;
            this.summaryGrid.UseProgramStyle = true;
            this.summaryGrid.WindowKey = "";
            this.summaryGrid.Word = "";
            // Whenever summaryGrid finishes loading data, StoreKeywordsInColumn runs through the
            // TableDataLoadedEventHandler delegate.
            this.summaryGrid.DataLoaded += new Dalratra.Controls.EnterDataXtra.TableDataLoadedEventHandler(this.StoreKeywordsInColumn);
            // 
            // effectiveTaskTitle
            // 
            this.effectiveTaskTitle.AutoSize = false;
            this.effectiveTaskTitle.Dock = DockStyle.Top;
            this.effectiveTaskTitle.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e07";
            this.effectiveTaskTitle.Location = new Point(0, 0);
            this.effectiveTaskTitle.Name = "effectiveTaskTitle";
            this.effectiveTaskTitle.Size = new Size(228, 18);
            this.effectiveTaskTitle.TabIndex = 22;
            this.effectiveTaskTitle.Text = "مهام تمت معالجتها";
            this.effectiveTaskTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.effectiveTaskTitle.Word = "مهام تمت معالجتها";
            // 
            // ModeCombo
            // 
            this.ModeCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // ModeCombo is the only data control here with ClearOnNew set to false. Every other
            // control that sets it uses true.
            this.ModeCombo.ClearOnNew = false;
            this.ModeCombo.DataValue = null;
            this.ModeCombo.DefaultValue = null;
            this.ModeCombo.DisplayMemberIsTerm = false;
            this.ModeCombo.DrawMode = DrawMode.Normal;
            this.ModeCombo.EnabledTextBox = false;
            this.ModeCombo.EnterCausesTab = false;
            this.ModeCombo.FieldName = null;
            this.ModeCombo.FormatString = "";
            this.ModeCombo.FormattingEnabled = false;
            this.ModeCombo.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e08";
            this.ModeCombo.IsNeeded = false;
            this.ModeCombo.LabelText = "موضوع المعاملة";
            this.ModeCombo.Location = new Point(537, 35);
            this.ModeCombo.Name = "taskSubject";
            // OrderField is an ORDER BY fragment with bracket-quoted column names: rows sort by
            // SortCode ascending, and ties are broken by SerialNumber ascending.
            this.ModeCombo.OrderField = "[SortCode] ASC, [SerialNumber] ASC";
            this.ModeCombo.ReserveWord = "";
            this.ModeCombo.SaveInField = "TaskSubject";
            this.ModeCombo.SearchCondition = "";
            this.ModeCombo.Size = new Size(227, 21);
            this.ModeCombo.SortByCode = false;
            // SourceStatement and SearchCondition are empty here, so the combo's item source has
            // to be supplied after InitializeLayout runs.
            this.ModeCombo.SourceStatement = "";
            this.ModeCombo.TabIndex = 21;
            this.ModeCombo.TextBoxWidth = 208;
            this.ModeCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.ModeCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.ModeCombo.Word = "موضوع المعاملة";
            // 
            // ToolbarDropDown
            // 
            this.ToolbarDropDown.AutoSize = false;
            this.ToolbarDropDown.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e09";
            this.ToolbarDropDown.Location = new Point(375, 6);
            this.ToolbarDropDown.Name = "xtrDropDown1";
            // PrepareChildItems is false and Text is empty, so the drop-down starts with no
            // caption. Nothing in this method adds items to it.
            this.ToolbarDropDown.PrepareChildItems = false;
            this.ToolbarDropDown.Size = new Size(160, 23);
            this.ToolbarDropDown.TabIndex = 45;
            this.ToolbarDropDown.Text = "";
            this.ToolbarDropDown.Word = "";
            // 
            // funtionalNavBar
            // 
            this.funtionalNavBar.BackColor = SystemColors.Control;
            ((Control)this.funtionalNavBar).Controls.Add(this.separator2);
            ((Control)this.funtionalNavBar).Controls.Add(this.xtrToggleButton1);
            ((Control)this.funtionalNavBar).Controls.Add(this.separator1);
            ((Control)this.funtionalNavBar).Controls.Add(this.xtrToggleButton2);
            ((Control)this.funtionalNavBar).Controls.Add(this.separator3);
            ((Control)this.funtionalNavBar).Controls.Add(this.xtrToggleButton3);
            ((Control)this.funtionalNavBar).Controls.Add(this.separator4);
            ((Control)this.funtionalNavBar).Controls.Add(this.xtrToggleButton4);
            ((Control)this.funtionalNavBar).Controls.Add(this.separator5);
            // The navigation bar's children stack vertically in steps of 37 pixels: a 5-pixel
            // separator at y 2, a 28-pixel button at y 9, and so on. The buttons sit at y 9, 46,
            // 83 and 120, and the last separator ends at y 155, well inside the bar's 277-pixel
            // height.
            this.funtionalNavBar.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e10";
            this.funtionalNavBar.Location = new Point(7, 62);
            this.funtionalNavBar.Name = "funtionalNavBar";
            // The bar spans x 7 to 122, leaving a 3-pixel gap before the group boxes at x 125.
            this.funtionalNavBar.Size = new Size(115, 277);
            this.funtionalNavBar.TabIndex = 46;
            this.funtionalNavBar.Text = "funtionalNavBar";
            // TextVisible false hides the bar's own "funtionalNavBar" caption, so only the toggle
            // buttons and separators show.
            this.funtionalNavBar.TextVisible = false;
            this.funtionalNavBar.UseProgramStyle = false;
            this.funtionalNavBar.Windows10Style = false;
            // 
            // separator2
            // 
            this.separator2.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e11";
            this.separator2.Location = new Point(2, 2);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator2.Size = new Size(111, 5);
            this.separator2.TabIndex = 8;
            // 
            // xtrToggleButton1
            // 
            this.xtrToggleButton1.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e12";
            // Each toggle button's large and small image lists get the single image stored under
            // the key "Pic062".
            this.xtrToggleButton1.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pic062", global::Dalratra.Properties.Resources.POSS)});
            this.xtrToggleButton1.Location = new Point(2, 9);
            // MyGroupBox ties this button to xtrGroupBox1. Each of the four toggle buttons is tied
            // to a different group box in the same way.
            this.xtrToggleButton1.MyGroupBox = this.xtrGroupBox1;
            this.xtrToggleButton1.Name = "xtrToggleButton1";
            // This is the only toggle button set to Pressed. It matches xtrGroupBox1 being the
            // only page box left visible at start.
            this.xtrToggleButton1.Pressed = true;
            this.xtrToggleButton1.ReserveWord = "";
            this.xtrToggleButton1.Size = new Size(111, 28);
            this.xtrToggleButton1.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pic062", global::Dalratra.Properties.Resources.POSS)});
            this.xtrToggleButton1.TabIndex = 0;
            this.xtrToggleButton1.Text = "ادخال";
            this.xtrToggleButton1.TextAlign = ContentAlignment.MiddleLeft;
            this.xtrToggleButton1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.xtrToggleButton1.Word = "ادخال";
            // 
            // xtrGroupBox1
            // 
            this.xtrGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.xtrGroupBox1.BackColor = SystemColors.Control;
            // xtrGroupBox1 holds only splitter3, and through it the script editor, ReportGrid and
            // the five grids nested in the split containers.
            this.xtrGroupBox1.Controls.Add(this.splitter3);
            this.xtrGroupBox1.Location = new Point(125, 56);
            this.xtrGroupBox1.Name = "xtrGroupBox1";
            this.xtrGroupBox1.RelatedControl = null;
            this.xtrGroupBox1.ReplasmentLabel = "";
            this.xtrGroupBox1.Size = new Size(643, 429);
            this.xtrGroupBox1.TabIndex = 49;
            this.xtrGroupBox1.TabStop = false;
            this.xtrGroupBox1.Text = "ادخال";
            this.xtrGroupBox1.Word = "ادخال";
            // 
            // separator1
            // 
            this.separator1.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e13";
            this.separator1.Location = new Point(2, 39);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new Size(111, 5);
            this.separator1.TabIndex = 2;
            // 
            // xtrToggleButton2
            // 
            this.xtrToggleButton2.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e14";
            this.xtrToggleButton2.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pic062", global::Dalratra.Properties.Resources.Pic062)});
            this.xtrToggleButton2.Location = new Point(2, 46);
            // xtrToggleButton2 is tied to xtrGroupBox3, the page that holds sourceGrid.
            this.xtrToggleButton2.MyGroupBox = this.xtrGroupBox3;
            this.xtrToggleButton2.Name = "xtrToggleButton2";
            this.xtrToggleButton2.ReserveWord = "";
            this.xtrToggleButton2.Size = new Size(111, 28);
            this.xtrToggleButton2.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pic062", global::Dalratra.Properties.Resources.Pic062)});
            this.xtrToggleButton2.TabIndex = 9;
            this.xtrToggleButton2.Text = "الايقونات";
            this.xtrToggleButton2.TextAlign = ContentAlignment.MiddleLeft;
            this.xtrToggleButton2.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.xtrToggleButton2.Word = "الايقونات";
            // 
            // xtrGroupBox3
            // 
            this.xtrGroupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.xtrGroupBox3.BackColor = SystemColors.Control;
            // xtrGroupBox3 contains a single grid. Its Text and Word are the same as
            // xtrGroupBox1's.
            this.xtrGroupBox3.Controls.Add(this.sourceGrid);
            this.xtrGroupBox3.Location = new Point(125, 56);
            this.xtrGroupBox3.Name = "xtrGroupBox3";
            this.xtrGroupBox3.RelatedControl = null;
            this.xtrGroupBox3.ReplasmentLabel = "";
            this.xtrGroupBox3.Size = new Size(643, 429);
            this.xtrGroupBox3.TabIndex = 50;
            this.xtrGroupBox3.TabStop = false;
            this.xtrGroupBox3.Text = "ادخال";
            // Hidden at start. Of the four stacked boxes, only xtrGroupBox1 is left visible.
            this.xtrGroupBox3.Visible = false;
            this.xtrGroupBox3.Word = "ادخال";
            // 
            // sourceGrid
            // 
            this.sourceGrid.AfectRowSaveEvent = false;
            this.sourceGrid.AllowAddRows = true;
            this.sourceGrid.AllowDeleteRows = true;
            this.sourceGrid.AllowUserToSortData = true;
            this.sourceGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.sourceGrid.AutoLoadData = true;
            this.sourceGrid.AutoSaveData = true;
            this.sourceGrid.BackColor = Color.Transparent;
            this.sourceGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.sourceGrid.ClearOnNew = true;
            this.sourceGrid.CurrencyField = "";
            this.sourceGrid.CustomShowSource = "";
            this.sourceGrid.DefaultCol.CellStyle = iGCellStyle3;
            this.sourceGrid.DefaultCol.ColHdrStyle = iGColHdrStyle2;
            this.sourceGrid.ForeColor = SystemColors.WindowText;
            this.sourceGrid.Header.Height = 20;
            this.sourceGrid.IsNeeded = false;
            this.sourceGrid.Location = new Point(3, 17);
            this.sourceGrid.MainField = "FormForInput";
            this.sourceGrid.MinRowsCount = 25;
            this.sourceGrid.Name = "xtrEnterDataGridInXtraLayout5";
            this.sourceGrid.NeedToSetChange = true;
            this.sourceGrid.ReadOnly = false;
            this.sourceGrid.ReadOnlyOnUpdate = false;
            this.sourceGrid.RecordGuideField = "";
            this.sourceGrid.RowTextCol.CellStyle = iGCellStyle4;
            this.sourceGrid.SaveinTable = "ReportBuilder_ReportDetails";
            this.sourceGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.sourceGrid.ShowControlsInAllCells = false;
            this.sourceGrid.ShowNumbers = true;
            this.sourceGrid.Size = new Size(637, 409);
            this.sourceGrid.TabIndex = 1;
            this.sourceGrid.TreeCol = null;
            this.sourceGrid.TreeLines.Color = SystemColors.WindowText;
            this.sourceGrid.UseProgramStyle = true;
            this.sourceGrid.WindowKey = "";
            this.sourceGrid.Word = "";
            // 
            // separator3
            // 
            this.separator3.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e15";
            this.separator3.Location = new Point(2, 76);
            this.separator3.Name = "separator3";
            this.separator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator3.Size = new Size(111, 5);
            this.separator3.TabIndex = 10;
            // 
            // xtrToggleButton3
            // 
            this.xtrToggleButton3.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e16";
            this.xtrToggleButton3.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pic062", global::Dalratra.Properties.Resources.Pic062)});
            this.xtrToggleButton3.Location = new Point(2, 83);
            // xtrToggleButton3 is tied to xtrGroupBox4, the page with SecondaryDataGrid and the
            // no-items label.
            this.xtrToggleButton3.MyGroupBox = this.xtrGroupBox4;
            this.xtrToggleButton3.Name = "xtrToggleButton3";
            this.xtrToggleButton3.ReserveWord = "";
            this.xtrToggleButton3.Size = new Size(111, 28);
            this.xtrToggleButton3.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pic062", global::Dalratra.Properties.Resources.Pic062)});
            this.xtrToggleButton3.TabIndex = 11;
            this.xtrToggleButton3.Text = "الوصف";
            this.xtrToggleButton3.TextAlign = ContentAlignment.MiddleLeft;
            this.xtrToggleButton3.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.xtrToggleButton3.Word = "الوصف";
            // 
            // xtrGroupBox4
            // 
            this.xtrGroupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.xtrGroupBox4.BackColor = SystemColors.Control;
            // The label and the grid split the box vertically. The grid runs from y 18 to 394, and
            // the label from y 401 to 420.
            this.xtrGroupBox4.Controls.Add(this.LblNoItemsToDisplay);
            this.xtrGroupBox4.Controls.Add(this.SecondaryDataGrid);
            this.xtrGroupBox4.Location = new Point(125, 56);
            this.xtrGroupBox4.Name = "xtrGroupBox4";
            this.xtrGroupBox4.RelatedControl = null;
            this.xtrGroupBox4.ReplasmentLabel = "";
            this.xtrGroupBox4.Size = new Size(643, 429);
            this.xtrGroupBox4.TabIndex = 51;
            this.xtrGroupBox4.TabStop = false;
            this.xtrGroupBox4.Text = "الوصف";
            // Hidden at start, like xtrGroupBox3 and xtrGroupBox5.
            this.xtrGroupBox4.Visible = false;
            this.xtrGroupBox4.Word = "الوصف";
            // 
            // LblNoItemsToDisplay
            // 
            this.LblNoItemsToDisplay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LblNoItemsToDisplay.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e17";
            this.LblNoItemsToDisplay.Location = new Point(9, 401);
            this.LblNoItemsToDisplay.Name = "LblNoItemsToDisplay";
            this.LblNoItemsToDisplay.Size = new Size(626, 19);
            this.LblNoItemsToDisplay.TabIndex = 3;
            this.LblNoItemsToDisplay.Text = "لا يوجد مكون يمكن عرضه";
            this.LblNoItemsToDisplay.TextAlign = ContentAlignment.MiddleCenter;
            this.LblNoItemsToDisplay.Word = "لا يوجد مكون يمكن عرضه";
            // 
            // SecondaryDataGrid
            // 
            this.SecondaryDataGrid.AfectRowSaveEvent = false;
            this.SecondaryDataGrid.AllowAddRows = true;
            this.SecondaryDataGrid.AllowDeleteRows = true;
            this.SecondaryDataGrid.AllowUserToSortData = true;
            this.SecondaryDataGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SecondaryDataGrid.AutoLoadData = true;
            this.SecondaryDataGrid.AutoSaveData = true;
            this.SecondaryDataGrid.BackColor = Color.Transparent;
            this.SecondaryDataGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.SecondaryDataGrid.ClearOnNew = true;
            this.SecondaryDataGrid.CurrencyField = "";
            this.SecondaryDataGrid.CustomShowSource = "";
            this.SecondaryDataGrid.DefaultCol.CellStyle = iGCellStyle3;
            this.SecondaryDataGrid.DefaultCol.ColHdrStyle = iGColHdrStyle2;
            this.SecondaryDataGrid.ForeColor = SystemColors.WindowText;
            this.SecondaryDataGrid.Header.Height = 20;
            this.SecondaryDataGrid.IsNeeded = false;
            this.SecondaryDataGrid.Location = new Point(9, 18);
            this.SecondaryDataGrid.MainField = "FormForInput";
            this.SecondaryDataGrid.MinRowsCount = 25;
            this.SecondaryDataGrid.Name = "xtrEnterDataGridInXtraLayout6";
            this.SecondaryDataGrid.NeedToSetChange = true;
            this.SecondaryDataGrid.ReadOnly = false;
            this.SecondaryDataGrid.ReadOnlyOnUpdate = false;
            this.SecondaryDataGrid.RecordGuideField = "";
            this.SecondaryDataGrid.RowTextCol.CellStyle = iGCellStyle4;
            this.SecondaryDataGrid.SaveinTable = "ReportBuilder_ReportDetails";
            this.SecondaryDataGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.SecondaryDataGrid.ShowControlsInAllCells = false;
            this.SecondaryDataGrid.ShowNumbers = true;
            this.SecondaryDataGrid.Size = new Size(626, 376);
            this.SecondaryDataGrid.TabIndex = 2;
            this.SecondaryDataGrid.TreeCol = null;
            this.SecondaryDataGrid.TreeLines.Color = SystemColors.WindowText;
            this.SecondaryDataGrid.UseProgramStyle = true;
            this.SecondaryDataGrid.WindowKey = "";
            this.SecondaryDataGrid.Word = "";
            // 
            // separator4
            // 
            this.separator4.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e18";
            this.separator4.Location = new Point(2, 113);
            this.separator4.Name = "separator4";
            this.separator4.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator4.Size = new Size(111, 5);
            this.separator4.TabIndex = 12;
            // 
            // xtrToggleButton4
            // 
            this.xtrToggleButton4.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e19";
            this.xtrToggleButton4.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pic062", global::Dalratra.Properties.Resources.Pic062)});
            this.xtrToggleButton4.Location = new Point(2, 120);
            // xtrToggleButton4 is tied to xtrGroupBox5, the page with linksGrid and the xtrButton1
            // button.
            this.xtrToggleButton4.MyGroupBox = this.xtrGroupBox5;
            this.xtrToggleButton4.Name = "xtrToggleButton4";
            this.xtrToggleButton4.ReserveWord = "";
            this.xtrToggleButton4.Size = new Size(111, 28);
            this.xtrToggleButton4.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pic062", global::Dalratra.Properties.Resources.Pic062)});
            this.xtrToggleButton4.TabIndex = 13;
            this.xtrToggleButton4.Text = "الاجتماعات";
            this.xtrToggleButton4.TextAlign = ContentAlignment.MiddleLeft;
            this.xtrToggleButton4.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.xtrToggleButton4.Word = "الاجتماعات";
            // 
            // xtrGroupBox5
            // 
            this.xtrGroupBox5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.xtrGroupBox5.BackColor = SystemColors.Control;
            // This box repeats the layout of xtrGroupBox4, with a button in place of the label.
            // The button's right edge at 441 + 194 = 635 matches the grid's right edge at 9 + 626.
            this.xtrGroupBox5.Controls.Add(this.xtrButton1);
            this.xtrGroupBox5.Controls.Add(this.linksGrid);
            this.xtrGroupBox5.Location = new Point(125, 56);
            this.xtrGroupBox5.Name = "xtrGroupBox5";
            this.xtrGroupBox5.RelatedControl = null;
            this.xtrGroupBox5.ReplasmentLabel = "";
            this.xtrGroupBox5.Size = new Size(643, 429);
            this.xtrGroupBox5.TabIndex = 52;
            this.xtrGroupBox5.TabStop = false;
            this.xtrGroupBox5.Text = "الاجتماعات";
            this.xtrGroupBox5.Visible = false;
            this.xtrGroupBox5.Word = "الاجتماعات";
            // 
            // xtrButton1
            // 
            this.xtrButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.xtrButton1.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e20";
            this.xtrButton1.Location = new Point(441, 399);
            this.xtrButton1.MyCommand = FormCommand.None;
            this.xtrButton1.Name = "xtrButton1";
            this.xtrButton1.Size = new Size(194, 23);
            this.xtrButton1.TabIndex = 3;
            this.xtrButton1.Text = "اختبار";
            this.xtrButton1.Word = "اختبار";
            // Clicking this button runs RunResultPairs. It is the only handler wired on this page.
            this.xtrButton1.Click += new System.EventHandler(this.RunResultPairs);
            // 
            // linksGrid
            // 
            this.linksGrid.AfectRowSaveEvent = false;
            this.linksGrid.AllowAddRows = true;
            this.linksGrid.AllowDeleteRows = true;
            this.linksGrid.AllowUserToSortData = true;
            this.linksGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.linksGrid.AutoLoadData = true;
            this.linksGrid.AutoSaveData = true;
            this.linksGrid.BackColor = Color.Transparent;
            this.linksGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.linksGrid.ClearOnNew = true;
            this.linksGrid.CurrencyField = "";
            this.linksGrid.CustomShowSource = "";
            this.linksGrid.DefaultCol.CellStyle = iGCellStyle3;
            this.linksGrid.DefaultCol.ColHdrStyle = iGColHdrStyle2;
            this.linksGrid.ForeColor = SystemColors.WindowText;
            this.linksGrid.Header.Height = 20;
            this.linksGrid.IsNeeded = false;
            this.linksGrid.Location = new Point(9, 18);
            this.linksGrid.MainField = "FormForInput";
            this.linksGrid.MinRowsCount = 25;
            this.linksGrid.Name = "xtrEnterDataGridInXtraLayout7";
            this.linksGrid.NeedToSetChange = true;
            this.linksGrid.ReadOnly = false;
            this.linksGrid.ReadOnlyOnUpdate = false;
            this.linksGrid.RecordGuideField = "";
            this.linksGrid.RowTextCol.CellStyle = iGCellStyle4;
            this.linksGrid.SaveinTable = "ReportBuilder_ReportDetails";
            this.linksGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.linksGrid.ShowControlsInAllCells = false;
            this.linksGrid.ShowNumbers = true;
            this.linksGrid.Size = new Size(626, 376);
            this.linksGrid.TabIndex = 2;
            this.linksGrid.TreeCol = null;
            this.linksGrid.TreeLines.Color = SystemColors.WindowText;
            this.linksGrid.UseProgramStyle = true;
            this.linksGrid.WindowKey = "";
            this.linksGrid.Word = "";
            // 
            // separator5
            // 
            this.separator5.Id = "5c2e1f0a-7b3d-4e8a-9f21-0a6b3c4d5e21";
            // separator5 is the last item in the navigation bar. It ends at y 155, so the rest of
            // the 277-pixel bar stays empty.
            this.separator5.Location = new Point(2, 150);
            this.separator5.Name = "separator5";
            this.separator5.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator5.Size = new Size(111, 5);
            this.separator5.TabIndex = 14;
            // 
            // ReportBuilder
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            // The 774x521 client area holds the 485-pixel-tall page area plus the button row at y
            // 491, and the combo ends at x 764.
            this.ClientSize = new Size(774, 521);
            // The order of these Add calls sets the initial z-order. The SetChildIndex calls below
            // then rearrange it.
            this.Controls.Add(this.funtionalNavBar);
            this.Controls.Add(this.ToolbarDropDown);
            this.Controls.Add(this.xtrDataText2);
            this.Controls.Add(this.sortingData);
            this.Controls.Add(this.xtrDataText1);
            this.Controls.Add(this.ModeCombo);
            this.Controls.Add(this.CheckBoxData);
            this.Controls.Add(this.xtrGroupBox1);
            this.Controls.Add(this.xtrGroupBox5);
            this.Controls.Add(this.xtrGroupBox4);
            this.Controls.Add(this.xtrGroupBox3);
            // The form's Name, Text and Word are all "Report Code". The name contains a space, so
            // it is not a valid identifier.
            this.Name = "Report Code";
            // The form itself uses the ReportBuilder_ReportMaster table string, while every grid
            // uses ReportBuilder_ReportDetails.
            this.SaveInTable = "ReportBuilder_ReportMaster";
            this.Text = "Report Code";
            this.Word = "Report Code";
            // Both form-level handlers are attached only after every child control is configured.
            // DataRecordNew runs ReportBuilder_Load, and FormLoaded runs InitializeControls.
            this.DataRecordNew += new System.EventHandler(this.ReportBuilder_Load);
            this.FormLoaded += new System.EventHandler(this.InitializeControls);

            // Each SetChildIndex(..., 0) moves a control to the front, so the last call wins. The
            // final order from front to back is BtnInsert, BtnNew, BtnUpdate, BtnDelete, BtnClose,
            // funtionalNavBar, ToolbarDropDown, xtrDataText2, sortingData, xtrDataText1, BtnPrint,
            // ModeCombo, CheckBoxData, xtrGroupBox1, xtrGroupBox5, xtrGroupBox4, xtrGroupBox3.
            // This leaves the page boxes behind all header and button controls.
            this.Controls.SetChildIndex(this.xtrGroupBox3, 0);
            this.Controls.SetChildIndex(this.xtrGroupBox4, 0);
            this.Controls.SetChildIndex(this.xtrGroupBox5, 0);
            this.Controls.SetChildIndex(this.xtrGroupBox1, 0);
            this.Controls.SetChildIndex(this.CheckBoxData, 0);
            this.Controls.SetChildIndex(this.ModeCombo, 0);
            // The six action buttons are part of the form's controls without being added in this
            // method, yet they are reordered here alongside the controls created above.
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.xtrDataText1, 0);
            this.Controls.SetChildIndex(this.sortingData, 0);
            this.Controls.SetChildIndex(this.xtrDataText2, 0);
            this.Controls.SetChildIndex(this.ToolbarDropDown, 0);
            this.Controls.SetChildIndex(this.funtionalNavBar, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);

            ((System.ComponentModel.ISupportInitialize)this.Errp).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ReportGrid).EndInit();
            // ResumeLayout(false) re-enables layout without forcing an immediate pass. The nested
            // containers are resumed from the inside out before the form, so the single final
            // layout sees them already active.
            this.splitter3.Panel1.ResumeLayout(false);
            this.splitter3.Panel2.ResumeLayout(false);
            this.splitter3.ResumeLayout(false);
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel2.ResumeLayout(false);
            this.MainSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.DetailGrid).EndInit();
            this.splitter1.Panel1.ResumeLayout(false);
            this.splitter1.Panel2.ResumeLayout(false);
            this.splitter1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.DetailDataGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ComboGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.summaryGrid).EndInit();
            this.funtionalNavBar.ResumeLayout(false);
            // PerformLayout runs the pending layout for the navigation bar now. Its separators and
            // toggle buttons were added while it was suspended.
            this.funtionalNavBar.PerformLayout();
            this.xtrGroupBox1.ResumeLayout(false);
            this.xtrGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.sourceGrid).EndInit();
            this.xtrGroupBox4.ResumeLayout(false);
            // xtrGroupBox4 also gets an explicit PerformLayout, which applies the bottom anchoring
            // of LblNoItemsToDisplay and the full anchoring of SecondaryDataGrid.
            this.xtrGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.SecondaryDataGrid).EndInit();
            this.xtrGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.linksGrid).EndInit();
            // The form is resumed last. The following PerformLayout then lays out the whole tree
            // once, applying the docking and anchoring set above to the final 774x521 client size.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
