/*
 * Builds the designer window's ribbon toolbar in code. It creates the ribbon controls, sets their
 * captions and pixel layout, hooks their events to handlers on this form, and docks the ribbon at
 * the top of the form. InitializeRibbon follows the WinForms designer pattern: every control is
 * constructed first, then BeginInit and SuspendLayout are called on the containers. After that,
 * properties and nesting are set, and EndInit and ResumeLayout close the batch in the same order.
 * The ribbon gets one tab page with three groups and an application menu holding two buttons. The
 * controls live in fields of this partial class, so other members reach them through those fields
 * after this method has run.
 */
#region Using

using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Dalratra.Forms.DataEntry.Custumize
{
	public partial class FormDesigner : XtrForm
	{
		/// <summary>
		/// Assigns the ribbon fields and subscribes their events, so it must run once, before
		/// anything reads those fields or the ribbon is shown. Errp is only cast and given
		/// BeginInit and EndInit here; it is never created. It must therefore be non-null when this
		/// method starts, or the first BeginInit call throws a NullReferenceException.
		/// </summary>
		private void InitializeRibbon()
		{
			// Every object is constructed before any property is set. Later assignments such as
			// ribbon.ApplicationMenu, ribbon.CurrentTabPage and the Controls.Add calls can then
			// refer to instances that already exist.
			this.ribbon = new Dalratra.Controls.Ribbon.ObdavoRibbon();
			this.applicationMenu = new Dalratra.Controls.Ribbon.ObdavoApplicationMenu();
			this.exportXmlButton = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.importButton = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.homeTabPage = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
			this.editGroup = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
			this.closeButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.propertiesButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.loadTableButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.showDesignerButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.applyDesignButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.pasteButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.alignButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.prepareFieldsButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.controlsGroup = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
			// These three, and designToggleButton below, are ObdavoToggleButton rather than
			// XtrButton. They expose MyGroupBox instead of MyCommand, and they report
			// PressedChanged instead of Click.
			this.textBoxButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			this.labelButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			this.tabButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			this.deleteSelectionButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.designToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			this.layoutGroup = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
			// This panel sits inside layoutGroup and holds the eight 36-pixel sizing and alignment
			// buttons, laid out in a fixed grid.
			this.layoutPanel = new Dalratra.Controls.Ribbon.ObdavoTranparentPanel();
			this.alignLeftButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.widthUpButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.widthDownButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.heightUpButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.heightDownButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.alignBottomButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.alignTopButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.alignRightButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.secondTabPage = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
			// The skinner is only attached to the form further down through its Form property;
			// nothing else here configures it.
			this.frameSkinner = new Elegant.Ui.FormFrameSkinner();
			((ISupportInitialize)(this.Errp)).BeginInit();
			((ISupportInitialize)(this.ribbon)).BeginInit();
			((ISupportInitialize)(this.applicationMenu)).BeginInit();
			((ISupportInitialize)(this.homeTabPage)).BeginInit();
			// Each container is put into batch mode before its children and properties are set.
			// BeginInit defers initialization logic and SuspendLayout stops layout passes, so the
			// many property writes below do not each trigger a relayout.
			this.homeTabPage.SuspendLayout();
			((ISupportInitialize)(this.editGroup)).BeginInit();
			this.editGroup.SuspendLayout();
			((ISupportInitialize)(this.controlsGroup)).BeginInit();
			this.controlsGroup.SuspendLayout();
			((ISupportInitialize)(this.layoutGroup)).BeginInit();
			this.layoutGroup.SuspendLayout();
			// layoutPanel only suspends layout; unlike the ribbon groups, it gets no BeginInit or
			// EndInit calls.
			this.layoutPanel.SuspendLayout();
			((ISupportInitialize)(this.secondTabPage)).BeginInit();
			// The form's own layout is suspended last and resumed last, so the ribbon is docked in
			// a single pass once all of its children are ready.
			this.SuspendLayout();
			// 
			// ribbon
			// 
			this.ribbon.ApplicationButtonDescription = null;
			this.ribbon.ApplicationButtonHeader = null;
			// The ribbon cannot be collapsed by the user, although a MinimizedChanged handler is
			// still subscribed below.
			this.ribbon.AllowMinimize = false;
			this.ribbon.ApplicationButtonKeyTip = "";
			// Links the application menu created above; its two buttons appear in the menu that
			// opens from the application button.
			this.ribbon.ApplicationMenu = this.applicationMenu;
			this.ribbon.ApplicationButtonStyle = Elegant.Ui.RibbonApplicationButtonStyle.Office2007;
			// Selects homeTabPage as the visible tab. It is added to TabPages a few lines down,
			// within the same initialization batch.
			this.ribbon.CurrentTabPage = this.homeTabPage;
			// Docking to the top makes the ribbon span the client width, 719 pixels, the same
			// value recorded in its Size.
			this.ribbon.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbon.HelpButtonKeyTip = null;
			this.ribbon.HelpButtonToolTip = null;
			this.ribbon.Id = "ribbon";
			this.ribbon.Location = new System.Drawing.Point(0, 0);
			this.ribbon.MinimizeButtonKeyTip = null;
			this.ribbon.MinimizeButtonToolTip = null;
			this.ribbon.Name = "ribbon";
			this.ribbon.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.Custom;
			// Height 144 is the designed ribbon height; homeTabPage below is 95 pixels tall and
			// fills the tab area beneath the ribbon's header.
			this.ribbon.Size = new System.Drawing.Size(719, 144);
			this.ribbon.TabIndex = 7;
			// Only homeTabPage is added as a ribbon tab.
			this.ribbon.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
			this.homeTabPage});
			this.ribbon.Text = "ribbon";
			// OnExtraTopChanged is raised whenever the ribbon's minimized state changes.
			this.ribbon.MinimizedChanged += new EventHandler(this.OnExtraTopChanged);
			// 
			// applicationMenu
			// 
			this.applicationMenu.BottomPaneHeight = 0;
			this.applicationMenu.ExitButtonKeyTip = null;
			this.applicationMenu.ExitButtonText = null;
			this.applicationMenu.KeyTip = null;
			// Both menu buttons are 23 pixels tall and stacked in the left pane: exportXmlButton
			// at y 0 and importButton at y 23, directly beneath it.
			this.applicationMenu.LeftPaneControls.AddRange(new System.Windows.Forms.Control[] {
			this.exportXmlButton,
			this.importButton});
			this.applicationMenu.OptionsButtonKeyTip = null;
			this.applicationMenu.OptionsButtonText = null;
			this.applicationMenu.OptionsButtonToolTip = null;
			// Hides the options button, so its null text, key tip and tooltip above are never
			// displayed.
			this.applicationMenu.OptionsButtonVisible = false;
			// The popup opens below the application button and, with SizeToContentMode.Width,
			// takes its width from its content rather than the 100-pixel width set above.
			this.applicationMenu.PopupPlacementMode = Elegant.Ui.PopupPlacementMode.BelowApplicationButton;
			this.applicationMenu.Size = new System.Drawing.Size(100, 400);
			this.applicationMenu.SizeToContentMode = Elegant.Ui.SizeToContentMode.Width;
			// OnActivateDesigner runs each time the application menu popup opens, not when one of
			// its buttons is clicked.
			this.applicationMenu.PopupOpened += new EventHandler(this.OnActivateDesigner);
			// 
			// exportXmlButton
			// 
			this.exportXmlButton.CommandType = CommandType.None;
			this.exportXmlButton.Id = "exportXmlButton";
			this.exportXmlButton.Location = new System.Drawing.Point(0, 0);
			this.exportXmlButton.MyCommand = "";
			this.exportXmlButton.Name = "exportXmlButton";
			this.exportXmlButton.Size = new System.Drawing.Size(138, 23);
			this.exportXmlButton.StartLocation = new System.Drawing.Point(0, 0);
			this.exportXmlButton.TabIndex = 2;
			this.exportXmlButton.Text = "Show";
			this.exportXmlButton.Word = "Show";
			// The button captioned "Show" raises OnExportXmlClick.
			this.exportXmlButton.Click += new EventHandler(this.OnExportXmlClick);
			// 
			// importButton
			// 
			this.importButton.CommandType = CommandType.None;
			this.importButton.Id = "importButton";
			this.importButton.Location = new System.Drawing.Point(0, 23);
			this.importButton.MyCommand = "";
			this.importButton.Name = "importButton";
			this.importButton.Size = new System.Drawing.Size(138, 23);
			this.importButton.StartLocation = new System.Drawing.Point(0, 0);
			this.importButton.TabIndex = 3;
			this.importButton.Text = "Hide";
			this.importButton.Word = "Hide";
			// The button captioned "Hide" raises OnImportClick.
			this.importButton.Click += new EventHandler(this.OnImportClick);
			// 
			// homeTabPage
			// 
			this.homeTabPage.Controls.Add(this.editGroup);
			// The three groups sit side by side on the tab. editGroup starts at x 4 and is 299
			// wide, ending at 303. controlsGroup starts at 305 and is 234 wide, ending at 539.
			// layoutGroup starts at 541 and is 171 wide, ending at 712, inside the 719-pixel tab.
			this.homeTabPage.Controls.Add(this.controlsGroup);
			this.homeTabPage.Controls.Add(this.layoutGroup);
			this.homeTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.homeTabPage.ForDatabase = false;
			this.homeTabPage.Id = "homeTabPage";
			this.homeTabPage.IsPublic = true;
			this.homeTabPage.KeyTip = null;
			this.homeTabPage.Location = new System.Drawing.Point(0, 0);
			this.homeTabPage.MyPanel = null;
			this.homeTabPage.Name = "homeTabPage";
			this.homeTabPage.Size = new System.Drawing.Size(719, 95);
			this.homeTabPage.TabIndex = 0;
			this.homeTabPage.Text = "Home";
			this.homeTabPage.Word = "Home";
			// 
			// editGroup
			// 
			this.editGroup.Controls.Add(this.closeButton);
			// Insertion order decides the order in which the group arranges its children and
			// matches their TabIndex values, 0 through 7.
			this.editGroup.Controls.Add(this.propertiesButton);
			this.editGroup.Controls.Add(this.loadTableButton);
			this.editGroup.Controls.Add(this.showDesignerButton);
			this.editGroup.Controls.Add(this.applyDesignButton);
			this.editGroup.Controls.Add(this.pasteButton);
			this.editGroup.Controls.Add(this.alignButton);
			this.editGroup.Controls.Add(this.prepareFieldsButton);
			// The recorded Locations match a top-down flow that wraps into columns. Three rows of
			// 22-pixel buttons sit at y 2, 24 and 46 (2 + 22 = 24, 24 + 22 = 46), then a new
			// column starts at x 121 and another at x 222.
			this.editGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.editGroup.Id = "editGroup";
			this.editGroup.Location = new System.Drawing.Point(4, 3);
			this.editGroup.Name = "editGroup";
			// Width 299 covers the third column: 222 + 72 = 294 for its widest button, plus
			// margin.
			this.editGroup.Size = new System.Drawing.Size(299, 88);
			this.editGroup.TabIndex = 1;
			this.editGroup.Word = "Edit";
			// 
			// closeButton
			// 
			this.closeButton.Id = "closeButton";
			this.closeButton.Location = new System.Drawing.Point(4, 2);
			this.closeButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(49, 22);
			this.closeButton.TabIndex = 0;
			this.closeButton.Text = "New";
			this.closeButton.Word = "New";
			// The button captioned "New" raises OnSaveDesign.
			this.closeButton.Click += new EventHandler(this.OnSaveDesign);
			// 
			// propertiesButton
			// 
			this.propertiesButton.Id = "propertiesButton";
			this.propertiesButton.Location = new System.Drawing.Point(4, 24);
			this.propertiesButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.propertiesButton.Name = "propertiesButton";
			this.propertiesButton.Size = new System.Drawing.Size(115, 22);
			this.propertiesButton.TabIndex = 1;
			this.propertiesButton.Text = "Insert Code";
			this.propertiesButton.Word = "Insert Code";
			// The button captioned "Insert Code" raises OnPropertiesClicked.
			this.propertiesButton.Click += new EventHandler(this.OnPropertiesClicked);
			// 
			// loadTableButton
			// 
			this.loadTableButton.Id = "loadTableButton";
			this.loadTableButton.Location = new System.Drawing.Point(4, 46);
			this.loadTableButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.loadTableButton.Name = "loadTableButton";
			this.loadTableButton.Size = new System.Drawing.Size(52, 22);
			this.loadTableButton.TabIndex = 2;
			this.loadTableButton.Text = "Clear";
			this.loadTableButton.Word = "Clear";
			// The button captioned "Clear" raises OnLoadTableClick.
			this.loadTableButton.Click += new EventHandler(this.OnLoadTableClick);
			// 
			// showDesignerButton
			// 
			this.showDesignerButton.Id = "showDesignerButton";
			this.showDesignerButton.Location = new System.Drawing.Point(121, 2);
			this.showDesignerButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.showDesignerButton.Name = "showDesignerButton";
			this.showDesignerButton.Size = new System.Drawing.Size(99, 22);
			this.showDesignerButton.TabIndex = 3;
			this.showDesignerButton.Text = "Show Source";
			this.showDesignerButton.Word = "Show Source";
			// The button captioned "Show Source" raises OnDesignerShown.
			this.showDesignerButton.Click += new EventHandler(this.OnDesignerShown);
			// 
			// applyDesignButton
			// 
			this.applyDesignButton.Id = "applyDesignButton";
			this.applyDesignButton.Location = new System.Drawing.Point(121, 24);
			this.applyDesignButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.applyDesignButton.Name = "applyDesignButton";
			this.applyDesignButton.Size = new System.Drawing.Size(78, 22);
			this.applyDesignButton.TabIndex = 4;
			this.applyDesignButton.Text = "Hide Code";
			this.applyDesignButton.Word = "Hide Code";
			// The button captioned "Hide Code" raises OnApplyDesignClick.
			this.applyDesignButton.Click += new EventHandler(this.OnApplyDesignClick);
			// 
			// pasteButton
			// 
			this.pasteButton.Id = "pasteButton";
			this.pasteButton.Location = new System.Drawing.Point(121, 46);
			this.pasteButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.pasteButton.Name = "pasteButton";
			this.pasteButton.Size = new System.Drawing.Size(50, 22);
			this.pasteButton.TabIndex = 5;
			this.pasteButton.Text = "Bold";
			this.pasteButton.Word = "Bold";
			// The button captioned "Bold" raises OnPasteButtonClick.
			this.pasteButton.Click += new EventHandler(this.OnPasteButtonClick);
			// 
			// alignButton
			// 
			this.alignButton.Id = "alignButton";
			this.alignButton.Location = new System.Drawing.Point(222, 2);
			this.alignButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.alignButton.Name = "alignButton";
			this.alignButton.Size = new System.Drawing.Size(52, 22);
			this.alignButton.TabIndex = 6;
			this.alignButton.Text = "Italic";
			this.alignButton.Word = "Italic";
			// The button captioned "Italic" raises OnAlignButtonClick.
			this.alignButton.Click += new EventHandler(this.OnAlignButtonClick);
			// 
			// prepareFieldsButton
			// 
			this.prepareFieldsButton.Id = "prepareFieldsButton";
			// The same resource image is registered under the key "DropDown" in both the large and
			// the small image lists, so either display size finds an image under that key.
			this.prepareFieldsButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("DropDown", global::Dalratra.Properties.Resources.Pic152)});
			this.prepareFieldsButton.Location = new System.Drawing.Point(222, 24);
			this.prepareFieldsButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.prepareFieldsButton.Name = "prepareFieldsButton";
			this.prepareFieldsButton.Size = new System.Drawing.Size(72, 22);
			this.prepareFieldsButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("DropDown", global::Dalratra.Properties.Resources.Pic152)});
			this.prepareFieldsButton.TabIndex = 7;
			this.prepareFieldsButton.Text = "Menu";
			this.prepareFieldsButton.Word = "Menu";
			// The button captioned "Menu" raises OnPrepareFieldsClick; it is the only button in
			// this group with an image.
			this.prepareFieldsButton.Click += new EventHandler(this.OnPrepareFieldsClick);
			// 
			// controlsGroup
			// 
			this.controlsGroup.Controls.Add(this.textBoxButton);
			this.controlsGroup.Controls.Add(this.labelButton);
			this.controlsGroup.Controls.Add(this.tabButton);
			this.controlsGroup.Controls.Add(this.deleteSelectionButton);
			this.controlsGroup.Controls.Add(this.designToggleButton);
			// Each button here is 66 pixels tall, so it fills a column on its own and the top-down
			// flow wraps after every button. Each x is the previous x plus the previous width plus
			// 2: 4 + 44 + 2 = 50, 50 + 42 + 2 = 94, 94 + 42 + 2 = 138, 138 + 47 + 2 = 187, and 187
			// + 42 = 229 fits in the 234-pixel group.
			this.controlsGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.controlsGroup.Id = "controlsGroup";
			this.controlsGroup.Location = new System.Drawing.Point(305, 3);
			this.controlsGroup.Name = "controlsGroup";
			this.controlsGroup.Size = new System.Drawing.Size(234, 88);
			this.controlsGroup.TabIndex = 0;
			// This group has an empty Word, unlike "Edit" and "Sections" on the other two groups.
			this.controlsGroup.Word = "";
			// 
			// textBoxButton
			// 
			this.textBoxButton.Id = "textBoxButton";
			this.textBoxButton.Location = new System.Drawing.Point(4, 2);
			this.textBoxButton.MyGroupBox = null;
			this.textBoxButton.Name = "textBoxButton";
			this.textBoxButton.Size = new System.Drawing.Size(44, 66);
			this.textBoxButton.TabIndex = 0;
			this.textBoxButton.Text = "Grid";
			this.textBoxButton.Word = "Grid";
			// Subscribing to PressedChanged rather than Click means OnAddTextBoxClick is raised
			// whenever the toggle's pressed state changes, which can include releasing it as well
			// as pressing it.
			this.textBoxButton.PressedChanged += new EventHandler(this.OnAddTextBoxClick);
			// 
			// labelButton
			// 
			this.labelButton.Id = "labelButton";
			this.labelButton.Location = new System.Drawing.Point(50, 2);
			this.labelButton.MyGroupBox = null;
			this.labelButton.Name = "labelButton";
			this.labelButton.Size = new System.Drawing.Size(42, 66);
			this.labelButton.TabIndex = 1;
			this.labelButton.Text = "Stak";
			this.labelButton.Word = "Stak";
			// Same pattern as the "Grid" toggle: OnLabelButtonClick follows changes of this
			// toggle's pressed state.
			this.labelButton.PressedChanged += new EventHandler(this.OnLabelButtonClick);
			// 
			// tabButton
			// 
			this.tabButton.Id = "tabButton";
			this.tabButton.Location = new System.Drawing.Point(94, 2);
			this.tabButton.MyGroupBox = null;
			this.tabButton.Name = "tabButton";
			this.tabButton.Size = new System.Drawing.Size(42, 66);
			this.tabButton.TabIndex = 2;
			this.tabButton.Text = "Box";
			this.tabButton.Word = "Box";
			// OnTabButtonClick follows changes of the "Box" toggle's pressed state.
			this.tabButton.PressedChanged += new EventHandler(this.OnTabButtonClick);
			// 
			// deleteSelectionButton
			// 
			this.deleteSelectionButton.Id = "deleteSelectionButton";
			this.deleteSelectionButton.Location = new System.Drawing.Point(138, 2);
			this.deleteSelectionButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.deleteSelectionButton.Name = "deleteSelectionButton";
			this.deleteSelectionButton.Size = new System.Drawing.Size(47, 66);
			this.deleteSelectionButton.TabIndex = 4;
			this.deleteSelectionButton.Text = "Tab";
			this.deleteSelectionButton.Word = "Tab";
			// Unlike its neighbours, this is a plain XtrButton that fires Click once per press,
			// and its caption is "Tab".
			this.deleteSelectionButton.Click += new EventHandler(this.OnDeleteSelectionClick);
			// 
			// designToggleButton
			// 
			this.designToggleButton.Id = "designToggleButton";
			this.designToggleButton.Location = new System.Drawing.Point(187, 2);
			this.designToggleButton.MyGroupBox = null;
			this.designToggleButton.Name = "designToggleButton";
			this.designToggleButton.Size = new System.Drawing.Size(42, 66);
			this.designToggleButton.TabIndex = 5;
			this.designToggleButton.Text = "Stak";
			this.designToggleButton.Word = "Stak";
			// This toggle and labelButton both carry the caption "Stak" but raise different
			// handlers, OnDesignToggleClick and OnLabelButtonClick.
			this.designToggleButton.PressedChanged += new EventHandler(this.OnDesignToggleClick);
			// 
			// layoutGroup
			// 
			this.layoutGroup.AutoSizeToContent = true;
			this.layoutGroup.Controls.Add(this.layoutPanel);
			this.layoutGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.layoutGroup.Id = "layoutGroup";
			this.layoutGroup.Location = new System.Drawing.Point(541, 3);
			this.layoutGroup.Name = "layoutGroup";
			this.layoutGroup.Size = new System.Drawing.Size(171, 88);
			this.layoutGroup.TabIndex = 2;
			this.layoutGroup.Word = "Sections";
			// 
			// layoutPanel
			// 
			this.layoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.layoutPanel.Controls.Add(this.alignLeftButton);
			this.layoutPanel.Controls.Add(this.widthUpButton);
			this.layoutPanel.Controls.Add(this.widthDownButton);
			this.layoutPanel.Controls.Add(this.heightUpButton);
			this.layoutPanel.Controls.Add(this.heightDownButton);
			this.layoutPanel.Controls.Add(this.alignBottomButton);
			this.layoutPanel.Controls.Add(this.alignTopButton);
			this.layoutPanel.Controls.Add(this.alignRightButton);
			this.layoutPanel.Id = "layoutPanel";
			// The panel is 164 by 72: two 36-pixel rows make exactly 72, and the rightmost column
			// ends at 124 + 36 = 160, leaving 4 pixels spare.
			this.layoutPanel.Location = new System.Drawing.Point(3, 2);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.Size = new System.Drawing.Size(164, 72);
			this.layoutPanel.TabIndex = 0;
			this.layoutPanel.Text = "layoutPanel";
			// With TabStop off and AutoScroll off, the panel is neither a keyboard focus target
			// nor scrollable; its grid must fit inside the 164 by 72 area.
			this.layoutPanel.TabStop = false;
			this.layoutPanel.AutoScroll = false;
			// 
			// alignLeftButton
			// 
			this.alignLeftButton.Id = "alignLeftButton";
			// The eight buttons form a 2 × 4 grid of 36-pixel cells. Columns sit at x 0, 36, 88
			// and 124, with a 16-pixel gap between x 72 and 88; rows sit at y 0 and 36.
			this.alignLeftButton.Location = new System.Drawing.Point(0, 0);
			// Setting both MaximumSize and MinimumSize to 36 × 36 pins the button size even if its
			// content or the container asks for another size.
			this.alignLeftButton.MaximumSize = new System.Drawing.Size(36, 36);
			this.alignLeftButton.MinimumSize = new System.Drawing.Size(36, 36);
			this.alignLeftButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.alignLeftButton.Name = "alignLeftButton";
			this.alignLeftButton.Size = new System.Drawing.Size(36, 36);
			// TabIndex runs from 8 to 15 across these buttons, continuing after the Edit group's 0
			// to 7.
			this.alignLeftButton.TabIndex = 8;
			this.alignLeftButton.Word = "";
			// This button has no Text caption; its Word is empty too.
			this.alignLeftButton.Click += new EventHandler(this.OnAlignLeftClick);
			// 
			// widthUpButton
			// 
			this.widthUpButton.Id = "widthUpButton";
			// widthUpButton sits in the bottom row of the rightmost column, beneath
			// widthDownButton at y 0.
			this.widthUpButton.Location = new System.Drawing.Point(124, 36);
			this.widthUpButton.MaximumSize = new System.Drawing.Size(36, 36);
			this.widthUpButton.MinimumSize = new System.Drawing.Size(36, 36);
			this.widthUpButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.widthUpButton.Name = "widthUpButton";
			this.widthUpButton.Size = new System.Drawing.Size(36, 36);
			this.widthUpButton.TabIndex = 14;
			this.widthUpButton.Word = "";
			this.widthUpButton.Click += new EventHandler(this.OnSetWidthUpClick);
			// 
			// widthDownButton
			// 
			this.widthDownButton.Id = "widthDownButton";
			this.widthDownButton.Location = new System.Drawing.Point(124, 0);
			this.widthDownButton.MaximumSize = new System.Drawing.Size(36, 36);
			this.widthDownButton.MinimumSize = new System.Drawing.Size(36, 36);
			this.widthDownButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.widthDownButton.Name = "widthDownButton";
			this.widthDownButton.Size = new System.Drawing.Size(36, 36);
			this.widthDownButton.TabIndex = 15;
			this.widthDownButton.Word = "";
			this.widthDownButton.Click += new EventHandler(this.OnSetWidthDownClick);
			// 
			// heightUpButton
			// 
			this.heightUpButton.Id = "heightUpButton";
			// heightUpButton sits in the bottom row at x 88, beneath heightDownButton at y 0.
			this.heightUpButton.Location = new System.Drawing.Point(88, 36);
			this.heightUpButton.MaximumSize = new System.Drawing.Size(36, 36);
			this.heightUpButton.MinimumSize = new System.Drawing.Size(36, 36);
			this.heightUpButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.heightUpButton.Name = "heightUpButton";
			this.heightUpButton.Size = new System.Drawing.Size(36, 36);
			this.heightUpButton.TabIndex = 13;
			this.heightUpButton.Word = "";
			this.heightUpButton.Click += new EventHandler(this.OnSetHeightUpClick);
			// 
			// heightDownButton
			// 
			this.heightDownButton.Id = "heightDownButton";
			this.heightDownButton.Location = new System.Drawing.Point(88, 0);
			this.heightDownButton.MaximumSize = new System.Drawing.Size(36, 36);
			this.heightDownButton.MinimumSize = new System.Drawing.Size(36, 36);
			this.heightDownButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.heightDownButton.Name = "heightDownButton";
			this.heightDownButton.Size = new System.Drawing.Size(36, 36);
			this.heightDownButton.TabIndex = 12;
			this.heightDownButton.Word = "";
			this.heightDownButton.Click += new EventHandler(this.OnSetHeightDownClick);
			// 
			// alignBottomButton
			// 
			this.alignBottomButton.Id = "alignBottomButton";
			// Despite its name, alignBottomButton occupies the top row (y 0) of the second column,
			// and alignTopButton is placed beneath it at y 36.
			this.alignBottomButton.Location = new System.Drawing.Point(36, 0);
			this.alignBottomButton.MaximumSize = new System.Drawing.Size(36, 36);
			this.alignBottomButton.MinimumSize = new System.Drawing.Size(36, 36);
			this.alignBottomButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.alignBottomButton.Name = "alignBottomButton";
			this.alignBottomButton.Size = new System.Drawing.Size(36, 36);
			this.alignBottomButton.TabIndex = 11;
			this.alignBottomButton.Word = "";
			this.alignBottomButton.Click += new EventHandler(this.OnAlignBottomClick);
			// 
			// alignTopButton
			// 
			this.alignTopButton.Id = "alignTopButton";
			this.alignTopButton.Location = new System.Drawing.Point(36, 36);
			this.alignTopButton.MaximumSize = new System.Drawing.Size(36, 36);
			this.alignTopButton.MinimumSize = new System.Drawing.Size(36, 36);
			this.alignTopButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.alignTopButton.Name = "alignTopButton";
			this.alignTopButton.Size = new System.Drawing.Size(36, 36);
			this.alignTopButton.TabIndex = 10;
			this.alignTopButton.Word = "";
			this.alignTopButton.Click += new EventHandler(this.OnAlignTopClick);
			// 
			// alignRightButton
			// 
			this.alignRightButton.Id = "alignRightButton";
			// alignRightButton fills the bottom-left cell, beneath alignLeftButton at (0, 0).
			this.alignRightButton.Location = new System.Drawing.Point(0, 36);
			this.alignRightButton.MaximumSize = new System.Drawing.Size(36, 36);
			this.alignRightButton.MinimumSize = new System.Drawing.Size(36, 36);
			this.alignRightButton.MyCommand = Dalratra.Classes.FormCommand.None;
			this.alignRightButton.Name = "alignRightButton";
			this.alignRightButton.Size = new System.Drawing.Size(36, 36);
			this.alignRightButton.TabIndex = 9;
			this.alignRightButton.Word = "";
			this.alignRightButton.Click += new EventHandler(this.OnAlignRightClick);
			// 
			// secondTabPage
			// 
			this.secondTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.secondTabPage.ForDatabase = false;
			this.secondTabPage.Id = "secondTabPage";
			this.secondTabPage.IsPublic = true;
			this.secondTabPage.KeyTip = null;
			this.secondTabPage.Location = new System.Drawing.Point(0, 0);
			this.secondTabPage.MyPanel = null;
			this.secondTabPage.Name = "secondTabPage";
			this.secondTabPage.Size = new System.Drawing.Size(719, 101);
			this.secondTabPage.TabIndex = 0;
			this.secondTabPage.Text = "Home";
			this.secondTabPage.Word = "Home";
			// 
			// frameSkinner
			// 
			this.frameSkinner.Form = this;
			// 
			// FormDesigner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			// With AutoScaleMode.Font, WinForms rescales the form by the ratio between the runtime
			// font's character size and the recorded 6 × 13 dimensions. That keeps the fixed pixel
			// layouts above proportional on other DPI or font settings.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// Client width 719 matches the widths recorded for the ribbon and the home tab.
			this.ClientSize = new System.Drawing.Size(719, 587);
			// The ribbon is added to the form's Controls after it is fully configured; its top
			// docking then reserves its height of the client area.
			this.Controls.Add(this.ribbon);
			// The form font is set after the scaling dimensions, and child controls that do not
			// set their own font inherit Segoe UI 8.5.
			this.Font = new System.Drawing.Font("Segoe UI", 8.5F);
			this.IsFormMove = true;
			this.IsSaveFormSize = false;
			// The control name recorded here is "FormTableEditor", not the class name.
			this.Name = "FormTableEditor";
			this.Text = "";
			this.Word = "";
			// FormClosing runs first and can cancel the close; FormClosed runs only after the form
			// has actually closed.
			this.FormClosed += new FormClosedEventHandler(this.OnDesignerFormClosed);
			this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
			// The standard Load event raises OnArNameChanged, while the form's own FormLoaded
			// event raises OnDesignerLoad.
			this.Load += new EventHandler(this.OnArNameChanged);
			this.FormLoaded += new EventHandler(this.OnDesignerLoad);
			((ISupportInitialize)(this.Errp)).EndInit();
			((ISupportInitialize)(this.ribbon)).EndInit();
			((ISupportInitialize)(this.applicationMenu)).EndInit();
			((ISupportInitialize)(this.homeTabPage)).EndInit();
			// ResumeLayout(false) re-enables layout without running the pending pass, and the
			// PerformLayout call forces one pass after the children are in place.
			this.homeTabPage.ResumeLayout(false);
			this.homeTabPage.PerformLayout();
			((ISupportInitialize)(this.editGroup)).EndInit();
			this.editGroup.ResumeLayout(false);
			this.editGroup.PerformLayout();
			((ISupportInitialize)(this.controlsGroup)).EndInit();
			this.controlsGroup.ResumeLayout(false);
			this.controlsGroup.PerformLayout();
			((ISupportInitialize)(this.layoutGroup)).EndInit();
			// layoutGroup and layoutPanel are resumed without a PerformLayout call of their own.
			this.layoutGroup.ResumeLayout(false);
			this.layoutPanel.ResumeLayout(false);
			((ISupportInitialize)(this.secondTabPage)).EndInit();
			// Resuming the form last lets the docked ribbon and every nested group lay out in one
			// pass.
			this.ResumeLayout(false);
		}
	}
}
