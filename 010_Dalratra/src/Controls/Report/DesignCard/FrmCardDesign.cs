/*
 * Declares the controls of a design window: a tool strip above a split container. The container's
 * left panel stacks an info label, a drop-down, a control tree and a property grid, and its right
 * panel scrolls a canvas with two splitters. InitializeComponent builds and lays these out and
 * wires their events to the form's handlers, so every control field stays null until it runs. The
 * other fields hold state for the card, for printing and for the owning form.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Runtime;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Forms;
using Dalratra.Controls.VSControls;
using Label = Elegant.Ui.Label;
using Panel = Elegant.Ui.Panel;
using PopupMenu = Elegant.Ui.PopupMenu;
using Separator = Elegant.Ui.Separator;
using TextBox = Elegant.Ui.TextBox;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.Report.DesignCard
{
	public partial class FrmCardDesign : XtrForm
	{
		/// <summary>
		/// Created first in InitializeComponent and released by Dispose.
		/// </summary>
		private IContainer components;

		private ObdavoSplitContainer splitContainer;

		private ControlsTree cardTree;

		private ObdavoLabel infoLabel;

		/// <summary>
		/// A change of its selected index calls OnSelectionChanged.
		/// </summary>
		private EnterComboData comboData;

		private FormFrameSkinner formFrameSkinner;

		private ObdavoToolStrip ToolBar;

		/// <summary>
		/// Selection changes on the canvas go to OnSelectedIndexChanged, and child controls added
		/// or removed go to OnControlAdded and OnControlRemoved.
		/// </summary>
		private nUnderControl cardCanvas;

		/// <summary>
		/// Its NeedToReDraw event shares the OnRedraw handler with the Refresh button, so both
		/// paths redraw the same way.
		/// </summary>
		private ObdavoGridProperties propertyGrid;

		private iGCellStyle cellStyle;

		private iGColHdrStyle headerStyle;

		private iGCellStyle alternateCellStyle;

		private Label titleLabel;

		private ToolStripTextBox TitleTextBox;

		private ObdavoToolStripButton firstButton;

		private ObdavoToolStripButton lastButton;

		private ToolStripButton exportButton;

		private PrintDocument designPrintDocument;

		private ToolStripSeparator separatorOne;

		private ToolStripButton zoomInButton;

		private ToolStripButton zoomOutButton;

		private ToolStripButton fitButton;

		private ToolStripButton refreshButton;

		private ToolStripSeparator separatorTwo;

		private ToolStripButton saveButton;

		private ToolStripButton printButton;

		private ToolStripButton previewButton;

		private ToolStripButton closeButton;

		/// <summary>
		/// Both splitters start hidden; the two snap check boxes show or hide them through
		/// ToggleLeftSplitter and ToggleRightSplitter.
		/// </summary>
		private XtrSplitter rightSplitter;

		private XtrSplitter leftSplitter;

		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox leftSnapCheckBox;

		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox rightSnapCheckBox;

		private ToolStripSeparator separatorThree;

		private ToolStripButton addButton;

		private ToolStripButton editButton;

		private ToolStripButton deleteButton;

		private ToolStripButton moveUpButton;

		private ToolStripButton moveDownButton;

		private ToolStripSeparator separatorFour;

		public bool IsOldForm;

		private string currentGuide;

		private Form ownerForm;

		private string cardCode;

		private string DefaultCode;

		public double WidthPercentage;

		public double HeightPercentage;

		public bool InSelect;

		private string printerName;

		private string cardTypeCache;

		private XtrPaperSetup paperSetup;

		private PrintDocument printDocument;

		private string cardName;

		// The designer part is not in the tree: its plainest working form, on the fields above. Handlers are wired where
		// their names and bodies show the event (tree node click, drop-down and page selection, the property grid's redraw,
		// the snap check boxes, save, print, refresh, load, closing).
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.cardTree = new ControlsTree();
            this.infoLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.comboData = new Dalratra.Controls.EnterData.EnterComboData();
            this.formFrameSkinner = new Elegant.Ui.FormFrameSkinner();
            this.ToolBar = new Dalratra.Controls.VSControls.ObdavoToolStrip();
            this.cardCanvas = new nUnderControl();
            this.propertyGrid = new ObdavoGridProperties();
            this.cellStyle = new TenTec.Windows.iGridLib.iGCellStyle();
            this.headerStyle = new TenTec.Windows.iGridLib.iGColHdrStyle();
            this.alternateCellStyle = new TenTec.Windows.iGridLib.iGCellStyle();
            this.titleLabel = new Label();
            this.TitleTextBox = new ToolStripTextBox();
            this.firstButton = new Dalratra.Controls.VSControls.ObdavoToolStripButton();
            this.lastButton = new Dalratra.Controls.VSControls.ObdavoToolStripButton();
            this.exportButton = new ToolStripButton();
            this.designPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.separatorOne = new ToolStripSeparator();
            this.zoomInButton = new ToolStripButton();
            this.zoomOutButton = new ToolStripButton();
            this.fitButton = new ToolStripButton();
            this.refreshButton = new ToolStripButton();
            this.separatorTwo = new ToolStripSeparator();
            this.saveButton = new ToolStripButton();
            this.printButton = new ToolStripButton();
            this.previewButton = new ToolStripButton();
            this.closeButton = new ToolStripButton();
            this.rightSplitter = new XtrSplitter();
            this.leftSplitter = new XtrSplitter();
            this.leftSnapCheckBox = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox();
            this.rightSnapCheckBox = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox();
            this.separatorThree = new ToolStripSeparator();
            this.addButton = new ToolStripButton();
            this.editButton = new ToolStripButton();
            this.deleteButton = new ToolStripButton();
            this.moveUpButton = new ToolStripButton();
            this.moveDownButton = new ToolStripButton();
            this.separatorFour = new ToolStripSeparator();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBar
            // 
            this.ToolBar.Items.AddRange(new ToolStripItem[] {
                this.TitleTextBox, this.separatorOne, this.saveButton, this.printButton, this.previewButton,
                this.exportButton, this.separatorTwo, this.firstButton, this.lastButton, this.zoomInButton, this.zoomOutButton,
                this.fitButton, this.refreshButton, this.separatorThree, this.leftSnapCheckBox, this.rightSnapCheckBox,
                this.addButton, this.editButton, this.deleteButton, this.moveUpButton, this.moveDownButton, this.separatorFour,
                this.closeButton });
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Size = new System.Drawing.Size(984, 25);
            this.ToolBar.TabIndex = 0;
            // 
            // TitleTextBox
            // 
            this.TitleTextBox.Name = "TitleTextBox";
            this.TitleTextBox.Size = new System.Drawing.Size(200, 25);
            this.separatorOne.Name = "separatorOne";
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
            this.printButton.Name = "printButton";
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.ShowPrintDialog);
            this.previewButton.Name = "previewButton";
            this.exportButton.Name = "exportButton";
            this.exportButton.Text = "Export";
            this.separatorTwo.Name = "separatorTwo";
            this.firstButton.Name = "firstButton";
            this.lastButton.Name = "lastButton";
            this.zoomInButton.Name = "zoomInButton";
            this.zoomOutButton.Name = "zoomOutButton";
            this.fitButton.Name = "fitButton";
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Click += new System.EventHandler(this.OnRedraw);
            this.separatorThree.Name = "separatorThree";
            this.leftSnapCheckBox.Name = "leftSnapCheckBox";
            this.leftSnapCheckBox.Text = "Top";
            this.leftSnapCheckBox.CheckedChanged += new System.EventHandler(this.ToggleLeftSplitter);
            this.rightSnapCheckBox.Name = "rightSnapCheckBox";
            this.rightSnapCheckBox.Text = "Bottom";
            this.rightSnapCheckBox.CheckedChanged += new System.EventHandler(this.ToggleRightSplitter);
            this.addButton.Name = "addButton";
            this.editButton.Name = "editButton";
            this.deleteButton.Name = "deleteButton";
            this.moveUpButton.Name = "moveUpButton";
            this.moveDownButton.Name = "moveDownButton";
            this.separatorFour.Name = "separatorFour";
            this.closeButton.Name = "closeButton";
            this.closeButton.Text = "Close";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 25);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.cardTree);
            this.splitContainer.Panel1.Controls.Add(this.propertyGrid);
            this.splitContainer.Panel1.Controls.Add(this.comboData);
            this.splitContainer.Panel1.Controls.Add(this.infoLabel);
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.Controls.Add(this.leftSplitter);
            this.splitContainer.Panel2.Controls.Add(this.rightSplitter);
            this.splitContainer.Panel2.Controls.Add(this.cardCanvas);
            this.splitContainer.Size = new System.Drawing.Size(984, 536);
            this.splitContainer.SplitterDistance = 280;
            this.splitContainer.TabIndex = 1;
            // 
            // cardTree
            // 
            this.cardTree.Dock = DockStyle.Fill;
            this.cardTree.Location = new System.Drawing.Point(0, 46);
            this.cardTree.Name = "cardTree";
            this.cardTree.Size = new System.Drawing.Size(280, 250);
            this.cardTree.TabIndex = 2;
            this.cardTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ControlsTree1_NodeMouseClick);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = DockStyle.Bottom;
            this.propertyGrid.Location = new System.Drawing.Point(0, 296);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(280, 240);
            this.propertyGrid.TabIndex = 3;
            this.propertyGrid.NeedToReDraw += new System.EventHandler(this.OnRedraw);
            // 
            // comboData
            // 
            this.comboData.Dock = DockStyle.Top;
            this.comboData.Location = new System.Drawing.Point(0, 23);
            this.comboData.Name = "comboData";
            this.comboData.Size = new System.Drawing.Size(280, 23);
            this.comboData.TabIndex = 1;
            this.comboData.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // infoLabel
            // 
            this.infoLabel.Dock = DockStyle.Top;
            this.infoLabel.Location = new System.Drawing.Point(0, 0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(280, 23);
            this.infoLabel.TabIndex = 0;
            // 
            // leftSplitter, rightSplitter (hidden until their check boxes are ticked)
            // 
            this.leftSplitter.Location = new System.Drawing.Point(0, 0);
            this.leftSplitter.Name = "leftSplitter";
            this.leftSplitter.Visible = false;
            this.rightSplitter.Location = new System.Drawing.Point(0, 0);
            this.rightSplitter.Name = "rightSplitter";
            this.rightSplitter.Visible = false;
            // 
            // cardCanvas
            // 
            this.cardCanvas.Location = new System.Drawing.Point(10, 10);
            this.cardCanvas.Name = "cardCanvas";
            this.cardCanvas.Size = new System.Drawing.Size(600, 400);
            this.cardCanvas.TabIndex = 0;
            this.cardCanvas.SelectedItemsChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            this.cardCanvas.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.OnControlAdded);
            this.cardCanvas.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.OnControlRemoved);
            // 
            // FrmCardDesign
            // 
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.ToolBar);
            this.Name = "FrmCardDesign";
            this.Load += new System.EventHandler(this.OnDesignerLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmSaveOnClose);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit dispose and only once it exists, while
			// base.Dispose runs in every case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
