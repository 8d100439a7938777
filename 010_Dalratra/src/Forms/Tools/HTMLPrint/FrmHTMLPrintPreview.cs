/*
 * Shows a maximized dialog that previews and prints HTML output for a calling form. The
 * constructor hands the ribbon buttons, the format combo, the owning form and the HTMLPreview
 * control to a PreparePreviewButtons helper. ShowMe then stores a print-format id, points the
 * preview at the calling form and source grid, refreshes the helper for the form type and opens
 * the dialog. On Load the format combo is set to the stored id, or otherwise its first item, and
 * the preview redraws with that value. Printing, from Ctrl+U or from the button wired to
 * btnPrint_Click, asks JsPrintPrepview for print settings and prints only when it returns a
 * collection.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Forms;
using Dalratra.Controls.CYDETOR;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ForProgram;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra.HTMLPrint;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.HTMLPrint;
namespace Dalratra.Forms.Tools.HTMLPrint
{
    using StringTable = global::StringTable.StringTable;
    public class FrmHTMLPrintPreview : XtraForm
    {
        /// <summary>
        /// Built once in the constructor around the ribbon controls and the preview; ShowMe calls
        /// Refresh on it with the form type each time the dialog opens.
        /// </summary>
        PreparePreviewButtons pPButtons;
        /// <summary>
        /// Print-format id from ShowMe, read in the Load handler; an empty value keeps the combo's
        /// first item.
        /// </summary>
        string _pID = "";
        private System.ComponentModel.IContainer components = null;
        private ObdavoRibbon obdavoRibbon1;
        private Elegant.Ui.FormFrameSkinner formFrameSkinner1;
        private ObdavoApplicationMenu obdavoApplicationMenu1;
        private ObdavoRibbon obdavoRibbon2;
        private ObdavoRibbonDropDown obdavoRibbonDropDown1;
        private Elegant.Ui.ApplicationMenuRightPanePopupMenu applicationMenuRightPanePopupMenu1;
        private ObdavoButton obdavoButton1;
        private HTMLPreview pwPrintView;
        private ObdavoRibbonTabPage obdavoRibbonTabPage1;
        private XtrTabPanel xtrTabPanel1;
        private XtrAnderControlList xtrAnderControlList1;
        private XtrAnderControl xtrAnderControl1;
        private XtrDataNumber xtrDataNumber1;
        private XtrNumeric xtrNumeric1;
        private XtrNumeric xtrNumeric2;
        private ObdavoGroupBox grpMargins;
        private XtrDataNumber xtrDataNumber2;
        private XtrDataNumber xtrDataNumber3;
        private XtrDataNumber xtrDataNumber4;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private ObdavoRibbonGroup obdavoRibbonGroup1;
        private ObdavoButton btnPrintPreview;
        private XtrDataCombo cmbPrintFormat;
        private ObdavoButton btnNextPage;
        private ObdavoButton btnLastPage;
        private ObdavoButton btnPrint;
        private ObdavoButton btnPrevezPage;
        private ObdavoButton btnStopWindows;
        private ObdavoButton btnFirstPage;
        private ObdavoButton xtrControlBox1;
        private ObdavoTranparentPanel tranparentPanel1;

        public FrmHTMLPrintPreview(System.Windows.Forms.Form ForForm)
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the buttons, combo and preview it
            // receives are null until then.
            pPButtons = new PreparePreviewButtons(btnFirstPage, btnNextPage, btnPrintPreview, btnPrevezPage, btnStopWindows, btnPrint, btnLastPage, xtrControlBox1, cmbPrintFormat, ForForm, pwPrintView);
            // InputSpy is a static event, so this handler gets the key presses that InputSpy
            // reports, not just those sent to this form's controls.
            Elegant.Ui.InputSpy.KeyDown += new System.EventHandler<Elegant.Ui.InputSpyKeyEventArgs>(InputSpy_KeyEvent);
        }

        void InputSpy_KeyEvent(object c, Elegant.Ui.InputSpyKeyEventArgs e)
        {
            // Ctrl+U runs the same print path as btnPrint_Click.
            if (e.KeyCode == Keys.U && e.Control)
            {
                // Passes the preview's PrintRows value; a null result skips printing.
                StringAndObjectCollection nCol = new Forms.InheritsXtra.HTMLPrint.JsPrintPrepview().ShowMe("", "", pwPrintView.PrintRows);
                if (nCol != null) pwPrintView.Print(nCol);
            }
        }

        public void ShowMe(Dalratra.Controls.Forms.XtrForm Frm,
            string FrmTp, iGrid RPSource)
        {
            ShowMe(Frm, FrmTp, RPSource, "");
        }

        public void ShowMe(Dalratra.Controls.Forms.XtrForm Frm, string FrmTp,
            iGrid RPSource, string _printID)
        {
             // The id is stored here and applied later in the Load handler, which runs once the
             // dialog is shown.
             _pID = _printID;
            pwPrintView.MyForm = Frm;
            // When a form is given, its Name replaces FrmTp, so the FrmTp argument only matters
            // when Frm is null.
            if (Frm != null) FrmTp = Frm.Name;
            pPButtons.Refresh(FrmTp);
            // A null grid leaves any grid set on an earlier call in place.
            if (RPSource != null) pwPrintView.SourceGrid = RPSource;
            this.ShowMeAsDialog();
        }

        private void FrmReportPreviewDalratra_Load(object sender, EventArgs e)
        {
            // Selecting index 0 first means a missing or empty _pID still leaves a format
            // selected, so the redraw below can run.
            if (cmbPrintFormat.Items.Count > 0) cmbPrintFormat.SelectedIndex = 0;
            xtrTabPanel1.IsExpand = false;
            if (!Functions.NoText(_pID)) cmbPrintFormat.SetValue(_pID);
            if (cmbPrintFormat.SelectedItem != null) 
                pwPrintView.Redraw(cmbPrintFormat.Value);
        }

        private void xtrButton1_Click(object sender, EventArgs e)
        {
            // Wired to btnStopWindows; the cast requires the preview's first child control to be
            // an SpWebBrowser and throws otherwise.
            SpWebBrowser wBrowser = (SpWebBrowser)pwPrintView.Controls[0];
            wBrowser.Document.Focus();
        }

        private void btnPrevezPage_Click(object c, System.EventArgs e)
        {

        }

        private void btnPrint_Click(object c, System.EventArgs e)
        {
            StringAndObjectCollection nCol = new Forms.InheritsXtra.HTMLPrint.JsPrintPrepview().ShowMe("", "", pwPrintView.PrintRows);
            if (nCol != null) pwPrintView.Print(nCol);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHTMLPrintPreview));
            this.obdavoRibbon1 = new ObdavoRibbon();
            this.obdavoApplicationMenu1 = new ObdavoApplicationMenu();
            this.obdavoRibbonDropDown1 = new ObdavoRibbonDropDown();
            this.applicationMenuRightPanePopupMenu1 = new Elegant.Ui.ApplicationMenuRightPanePopupMenu();
            this.obdavoButton1 = new ObdavoButton();
            this.obdavoRibbonTabPage1 = new ObdavoRibbonTabPage();
            this.obdavoRibbonGroup1 = new ObdavoRibbonGroup();
            this.btnPrintPreview = new ObdavoButton();
            this.tranparentPanel1 = new ObdavoTranparentPanel();
            this.cmbPrintFormat = new XtrDataCombo();
            this.btnNextPage = new ObdavoButton();
            this.btnLastPage = new ObdavoButton();
            this.btnPrint = new ObdavoButton();
            this.btnPrevezPage = new ObdavoButton();
            this.btnStopWindows = new ObdavoButton();
            this.btnFirstPage = new ObdavoButton();
            this.xtrControlBox1 = new ObdavoButton();
            this.formFrameSkinner1 = new Elegant.Ui.FormFrameSkinner();
            this.obdavoRibbon2 = new ObdavoRibbon();
            this.pwPrintView = new HTMLPreview();
            this.xtrTabPanel1 = new XtrTabPanel();
            this.xtrAnderControlList1 = new XtrAnderControlList();
            this.xtrAnderControl1 = new XtrAnderControl();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.grpMargins = new ObdavoGroupBox();
            this.xtrDataNumber2 = new XtrDataNumber();
            this.xtrDataNumber3 = new XtrDataNumber();
            this.xtrDataNumber4 = new XtrDataNumber();
            this.xtrDataNumber1 = new XtrDataNumber();
            this.xtrNumeric1 = new XtrNumeric();
            this.xtrNumeric2 = new XtrNumeric();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoApplicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenuRightPanePopupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonTabPage1)).BeginInit();
            this.obdavoRibbonTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup1)).BeginInit();
            this.obdavoRibbonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbon2)).BeginInit();
            this.xtrTabPanel1.SuspendLayout();
            this.xtrAnderControlList1.SuspendLayout();
            this.xtrAnderControl1.SuspendLayout();
            this.grpMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtrNumeric1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrNumeric2)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoRibbon1
            // 
            this.obdavoRibbon1.ApplicationButtonAccessibleDescription = null;
            this.obdavoRibbon1.ApplicationButtonAccessibleName = null;
            this.obdavoRibbon1.ApplicationButtonEnabled = false;
            this.obdavoRibbon1.ApplicationButtonKeyTip = StringTable.GetString2(112480);
            this.obdavoRibbon1.ApplicationMenu = this.obdavoApplicationMenu1;
            this.obdavoRibbon1.ApplicationButtonStyle = Elegant.Ui.RibbonApplicationButtonStyle.Office2007;
            this.obdavoRibbon1.CurrentTabPage = this.obdavoRibbonTabPage1;
            this.obdavoRibbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdavoRibbon1.HelpButtonAccessibleDescription = null;
            this.obdavoRibbon1.HelpButtonAccessibleName = null;
            this.obdavoRibbon1.Id = StringTable.GetString2(491090);
            this.obdavoRibbon1.Location = new System.Drawing.Point(0, 0);
            this.obdavoRibbon1.MinimizeButtonAccessibleDescription = null;
            this.obdavoRibbon1.MinimizeButtonAccessibleName = null;
            this.obdavoRibbon1.Name = StringTable.GetString2(112562);
            this.obdavoRibbon1.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.BelowRibbon;
            this.obdavoRibbon1.Size = new System.Drawing.Size(810, 153);
            this.obdavoRibbon1.TabIndex = 7;
            this.obdavoRibbon1.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
            this.obdavoRibbonTabPage1});
            this.obdavoRibbon1.Text = StringTable.GetString2(112582);
            // 
            // obdavoApplicationMenu1
            // 
            this.obdavoApplicationMenu1.AnimationDuration = 0;
            this.obdavoApplicationMenu1.ButtonsPaneAccessibleDescription = null;
            this.obdavoApplicationMenu1.ButtonsPaneAccessibleName = null;
            this.obdavoApplicationMenu1.ButtonsPaneKeyTip = null;
            this.obdavoApplicationMenu1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.obdavoRibbonDropDown1});
            this.obdavoApplicationMenu1.ExitButtonAccessibleDescription = null;
            this.obdavoApplicationMenu1.ExitButtonAccessibleName = null;
            this.obdavoApplicationMenu1.ExitButtonKeyTip = null;
            this.obdavoApplicationMenu1.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.obdavoApplicationMenu1.PlacementMode = Elegant.Ui.PopupPlacementMode.Bottom;
            this.obdavoApplicationMenu1.Size = new System.Drawing.Size(100, 300);
            this.obdavoApplicationMenu1.SizeToContentMode = Elegant.Ui.SizeToContentMode.WidthAndHeight;
            // 
            // obdavoRibbonDropDown1
            // 
            this.obdavoRibbonDropDown1.Id = StringTable.GetString2(491166);
            this.obdavoRibbonDropDown1.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringTable.GetString2(491242)))))});
            this.obdavoRibbonDropDown1.Location = new System.Drawing.Point(0, 0);
            this.obdavoRibbonDropDown1.Name = StringTable.GetString2(112744);
            this.obdavoRibbonDropDown1.Popup = this.applicationMenuRightPanePopupMenu1;
            this.obdavoRibbonDropDown1.Size = new System.Drawing.Size(159, 44);
            this.obdavoRibbonDropDown1.TabIndex = 2;
            this.obdavoRibbonDropDown1.Text = StringTable.GetString2(112744);
            this.obdavoRibbonDropDown1.UseVisualStyleBackColor = false;
            this.obdavoRibbonDropDown1.Word = StringTable.GetString2(21520);
            // 
            // applicationMenuRightPanePopupMenu1
            // 
            this.applicationMenuRightPanePopupMenu1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.obdavoButton1});
            this.applicationMenuRightPanePopupMenu1.PlacementMode = Elegant.Ui.PopupPlacementMode.Right;
            this.applicationMenuRightPanePopupMenu1.Size = new System.Drawing.Size(100, 100);
            // 
            // obdavoButton1
            // 
            this.obdavoButton1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.obdavoButton1.Id = StringTable.GetString2(491302);
            this.obdavoButton1.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringTable.GetString2(112842)))))});
            this.obdavoButton1.Location = new System.Drawing.Point(2, 2);
            this.obdavoButton1.MyCommand = "";
            this.obdavoButton1.Name = StringTable.GetString2(112898);
            this.obdavoButton1.Size = new System.Drawing.Size(296, 70);
            this.obdavoButton1.StartLocation = new System.Drawing.Point(0, 0);
            this.obdavoButton1.TabIndex = 2;
            this.obdavoButton1.Text = StringTable.GetString2(176666);
            this.obdavoButton1.Word = StringTable.GetString2(176666);
            // 
            // obdavoRibbonTabPage1
            // 
            this.obdavoRibbonTabPage1.Controls.Add(this.obdavoRibbonGroup1);
            this.obdavoRibbonTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdavoRibbonTabPage1.ForDatabase = false;
            this.obdavoRibbonTabPage1.Id = StringTable.GetString2(491378);
            this.obdavoRibbonTabPage1.IsPublic = true;
            this.obdavoRibbonTabPage1.KeyTip = null;
            this.obdavoRibbonTabPage1.Location = new System.Drawing.Point(0, 0);
            this.obdavoRibbonTabPage1.MyPanel = null;
            this.obdavoRibbonTabPage1.Name = StringTable.GetString2(154754);
            this.obdavoRibbonTabPage1.Size = new System.Drawing.Size(810, 101);
            this.obdavoRibbonTabPage1.TabIndex = 0;
            this.obdavoRibbonTabPage1.Text = StringTable.GetString2(49890);
            this.obdavoRibbonTabPage1.Word = StringTable.GetString2(49890);
            // 
            // obdavoRibbonGroup1
            // 
            this.obdavoRibbonGroup1.Controls.Add(this.btnPrintPreview);
            this.obdavoRibbonGroup1.Controls.Add(this.tranparentPanel1);
            this.obdavoRibbonGroup1.Controls.Add(this.cmbPrintFormat);
            this.obdavoRibbonGroup1.Controls.Add(this.btnNextPage);
            this.obdavoRibbonGroup1.Controls.Add(this.btnLastPage);
            this.obdavoRibbonGroup1.Controls.Add(this.btnPrint);
            this.obdavoRibbonGroup1.Controls.Add(this.btnPrevezPage);
            this.obdavoRibbonGroup1.Controls.Add(this.btnStopWindows);
            this.obdavoRibbonGroup1.Controls.Add(this.btnFirstPage);
            this.obdavoRibbonGroup1.Controls.Add(this.xtrControlBox1);
            this.obdavoRibbonGroup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.obdavoRibbonGroup1.Id = StringTable.GetString2(491454);
            this.obdavoRibbonGroup1.Location = new System.Drawing.Point(4, 3);
            this.obdavoRibbonGroup1.Name = StringTable.GetString2(125770);
            this.obdavoRibbonGroup1.Size = new System.Drawing.Size(619, 94);
            this.obdavoRibbonGroup1.TabIndex = 2;
            this.obdavoRibbonGroup1.Word = StringTable.GetString2(49890);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnPrintPreview.Id = StringTable.GetString2(491530);
            this.btnPrintPreview.Location = new System.Drawing.Point(4, 2);
            this.btnPrintPreview.MyCommand = "";
            this.btnPrintPreview.Name = StringTable.GetString2(113770);
            this.btnPrintPreview.Size = new System.Drawing.Size(42, 72);
            this.btnPrintPreview.StartLocation = new System.Drawing.Point(0, 0);
            this.btnPrintPreview.TabIndex = 8;
            this.btnPrintPreview.Text = StringTable.GetString2(113786);
            this.btnPrintPreview.Word = StringTable.GetString2(113786);
            // 
            // tranparentPanel1
            // 
            this.tranparentPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tranparentPanel1.Id = StringTable.GetString2(491606);
            this.tranparentPanel1.Location = new System.Drawing.Point(47, 2);
            this.tranparentPanel1.Name = StringTable.GetString2(125972);
            this.tranparentPanel1.Size = new System.Drawing.Size(75, 25);
            this.tranparentPanel1.TabIndex = 29;
            this.tranparentPanel1.Text = StringTable.GetString2(125972);
            this.tranparentPanel1.TabStop = false;
            this.tranparentPanel1.UseVisualStyleBackColor = false;
            // 
            // cmbPrintFormat
            // 
            this.cmbPrintFormat.ClearOnNew = false;
            this.cmbPrintFormat.DataValue = null;
            this.cmbPrintFormat.DefaultValue = null;
            this.cmbPrintFormat.DisplayMemberIsTerm = false;
            this.cmbPrintFormat.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbPrintFormat.Editable = false;
            this.cmbPrintFormat.EnableAutoComplete = false;
            this.cmbPrintFormat.FormatInfo = null;
            this.cmbPrintFormat.FormatString = "";
            this.cmbPrintFormat.FormattingEnabled = false;
            this.cmbPrintFormat.Id = StringTable.GetString2(491682);
            this.cmbPrintFormat.IsNeeded = false;
            this.cmbPrintFormat.Location = new System.Drawing.Point(48, 27);
            this.cmbPrintFormat.Name = StringTable.GetString2(126084);
            this.cmbPrintFormat.OrderField = StringTable.GetString2(5704);
            this.cmbPrintFormat.ReserveWord = "";
            this.cmbPrintFormat.SaveInField = "";
            this.cmbPrintFormat.SearchCondition = "";
            this.cmbPrintFormat.Size = new System.Drawing.Size(248, 24);
            this.cmbPrintFormat.Sorted = false;
            this.cmbPrintFormat.SourceStatement = "";
            this.cmbPrintFormat.TabIndex = 9;
            this.cmbPrintFormat.TextEditorWidth = 229;
            this.cmbPrintFormat.ValueMemberType = XtrValueMemberType.String;
            this.cmbPrintFormat.ValueType = XtrComboValueType.ValueMember;
            this.cmbPrintFormat.Word = "";
            // 
            // btnNextPage
            // 
            this.btnNextPage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnNextPage.Id = StringTable.GetString2(491758);
            this.btnNextPage.Location = new System.Drawing.Point(298, 2);
            this.btnNextPage.MyCommand = "";
            this.btnNextPage.Name = StringTable.GetString2(126180);
            this.btnNextPage.Size = new System.Drawing.Size(42, 72);
            this.btnNextPage.StartLocation = new System.Drawing.Point(0, 0);
            this.btnNextPage.TabIndex = 10;
            this.btnNextPage.Text = StringTable.GetString2(126194);
            this.btnNextPage.Word = StringTable.GetString2(126194);
            // 
            // btnLastPage
            // 
            this.btnLastPage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnLastPage.Id = StringTable.GetString2(491834);
            this.btnLastPage.Location = new System.Drawing.Point(342, 2);
            this.btnLastPage.MyCommand = "";
            this.btnLastPage.Name = StringTable.GetString2(126280);
            this.btnLastPage.Size = new System.Drawing.Size(42, 72);
            this.btnLastPage.StartLocation = new System.Drawing.Point(0, 0);
            this.btnLastPage.TabIndex = 11;
            this.btnLastPage.Text = StringTable.GetString2(416);
            this.btnLastPage.Word = StringTable.GetString2(416);
            // 
            // btnPrint
            // 
            this.btnPrint.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnPrint.Id = StringTable.GetString2(491910);
            this.btnPrint.Location = new System.Drawing.Point(386, 2);
            this.btnPrint.MyCommand = "";
            this.btnPrint.Name = StringTable.GetString2(4340);
            this.btnPrint.Size = new System.Drawing.Size(42, 72);
            this.btnPrint.StartLocation = new System.Drawing.Point(0, 0);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = StringTable.GetString2(115336);
            this.btnPrint.Word = StringTable.GetString2(115336);
            // 
            // btnPrevezPage
            // 
            this.btnPrevezPage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnPrevezPage.Id = StringTable.GetString2(491986);
            this.btnPrevezPage.Location = new System.Drawing.Point(430, 2);
            this.btnPrevezPage.MyCommand = "";
            this.btnPrevezPage.Name = StringTable.GetString2(126478);
            this.btnPrevezPage.Size = new System.Drawing.Size(42, 72);
            this.btnPrevezPage.StartLocation = new System.Drawing.Point(0, 0);
            this.btnPrevezPage.TabIndex = 13;
            this.btnPrevezPage.Text = StringTable.GetString2(728);
            this.btnPrevezPage.Word = StringTable.GetString2(728);
            this.btnPrevezPage.Click += new System.EventHandler(this.btnPrevezPage_Click);
            // 
            // btnStopWindows
            // 
            this.btnStopWindows.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnStopWindows.Id = StringTable.GetString2(492062);
            this.btnStopWindows.Location = new System.Drawing.Point(474, 2);
            this.btnStopWindows.MyCommand = "";
            this.btnStopWindows.Name = StringTable.GetString2(126574);
            this.btnStopWindows.Size = new System.Drawing.Size(42, 72);
            this.btnStopWindows.StartLocation = new System.Drawing.Point(0, 0);
            this.btnStopWindows.TabIndex = 14;
            this.btnStopWindows.Text = StringTable.GetString2(660);
            this.btnStopWindows.Word = StringTable.GetString2(660);
            this.btnStopWindows.Click += new System.EventHandler(this.xtrButton1_Click);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnFirstPage.Id = StringTable.GetString2(492138);
            this.btnFirstPage.Location = new System.Drawing.Point(518, 2);
            this.btnFirstPage.MyCommand = "";
            this.btnFirstPage.Name = StringTable.GetString2(122572);
            this.btnFirstPage.Size = new System.Drawing.Size(42, 72);
            this.btnFirstPage.StartLocation = new System.Drawing.Point(0, 0);
            this.btnFirstPage.TabIndex = 15;
            this.btnFirstPage.Text = StringTable.GetString2(17746);
            this.btnFirstPage.Word = StringTable.GetString2(17746);
            this.btnFirstPage.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // xtrControlBox1
            // 
            this.xtrControlBox1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.xtrControlBox1.Id = StringTable.GetString2(492214);
            this.xtrControlBox1.Location = new System.Drawing.Point(562, 2);
            this.xtrControlBox1.MyCommand = "";
            this.xtrControlBox1.Name = StringTable.GetString2(126770);
            this.xtrControlBox1.Size = new System.Drawing.Size(52, 72);
            this.xtrControlBox1.StartLocation = new System.Drawing.Point(0, 0);
            this.xtrControlBox1.TabIndex = 17;
            this.xtrControlBox1.Text = StringTable.GetString2(123750);
            this.xtrControlBox1.Word = StringTable.GetString2(123750);
            // 
            // formFrameSkinner1
            // 
            this.formFrameSkinner1.Form = this;
            // 
            // obdavoRibbon2
            // 
            this.obdavoRibbon2.ApplicationButtonAccessibleDescription = null;
            this.obdavoRibbon2.ApplicationButtonAccessibleName = null;
            this.obdavoRibbon2.ApplicationButtonEnabled = false;
            this.obdavoRibbon2.ApplicationButtonKeyTip = StringTable.GetString2(112480);
            this.obdavoRibbon2.ApplicationMenu = this.obdavoApplicationMenu1;
            this.obdavoRibbon2.ApplicationButtonStyle = Elegant.Ui.RibbonApplicationButtonStyle.Office2007;
            this.obdavoRibbon2.CurrentTabPage = null;
            this.obdavoRibbon2.CustomizeQuickAccessToolbarButtonVisible = false;
            this.obdavoRibbon2.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdavoRibbon2.HelpButtonAccessibleDescription = null;
            this.obdavoRibbon2.HelpButtonAccessibleName = null;
            this.obdavoRibbon2.Id = StringTable.GetString2(492290);
            this.obdavoRibbon2.Location = new System.Drawing.Point(0, 0);
            this.obdavoRibbon2.MinimizeButtonAccessibleDescription = null;
            this.obdavoRibbon2.MinimizeButtonAccessibleName = null;
            this.obdavoRibbon2.Name = StringTable.GetString2(177664);
            this.obdavoRibbon2.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.BelowRibbon;
            this.obdavoRibbon2.Size = new System.Drawing.Size(868, 153);
            this.obdavoRibbon2.TabIndex = 5;
            this.obdavoRibbon2.Text = StringTable.GetString2(112582);
            // 
            // pwPrintView
            // 
            this.pwPrintView.AutoScroll = true;
            this.pwPrintView.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pwPrintView.CustomPrintSize = new System.Drawing.Size(0, 0);
            this.pwPrintView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwPrintView.HorizontalSpace = 0;
            this.pwPrintView.InitializeUsingJava = true;
            this.pwPrintView.Location = new System.Drawing.Point(286, 153);
            this.pwPrintView.MyForm = null;
            this.pwPrintView.Name = StringTable.GetString2(126806);
            this.pwPrintView.PrintColumns = 1;
            this.pwPrintView.PrintMarging = new System.Windows.Forms.Padding(0);
            this.pwPrintView.PrintRows = 1;
            this.pwPrintView.Size = new System.Drawing.Size(524, 322);
            this.pwPrintView.TabIndex = 8;
            this.pwPrintView.Text = StringTable.GetString2(126814);
            this.pwPrintView.VerticalSpace = 0;
            // 
            // xtrTabPanel1
            // 
            this.xtrTabPanel1.AllowMinimize = true;
            this.xtrTabPanel1.AssociatedSplitter = null;
            this.xtrTabPanel1.AutoSetDock = false;
            this.xtrTabPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xtrTabPanel1.CaptionFont = new System.Drawing.Font(StringTable.GetString2(1246), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtrTabPanel1.CaptionHeight = 27;
            this.xtrTabPanel1.ChangeOnIconClick = false;
            this.xtrTabPanel1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrTabPanel1.Controls.Add(this.xtrAnderControlList1);
            this.xtrTabPanel1.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.xtrTabPanel1.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.xtrTabPanel1.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.xtrTabPanel1.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrTabPanel1.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.xtrTabPanel1.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.xtrTabPanel1.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrTabPanel1.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrTabPanel1.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.xtrTabPanel1.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.xtrTabPanel1.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.xtrTabPanel1.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrTabPanel1.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.xtrTabPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.xtrTabPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xtrTabPanel1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString2(52990))));
            this.xtrTabPanel1.IsExpand = true;
            this.xtrTabPanel1.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.xtrTabPanel1.Location = new System.Drawing.Point(0, 153);
            this.xtrTabPanel1.MinimumSize = new System.Drawing.Size(27, 27);
            this.xtrTabPanel1.Name = StringTable.GetString2(53020);
            this.xtrTabPanel1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrTabPanel1.ShowExpandIcon = true;
            this.xtrTabPanel1.ShowXPanderPanelProfessionalStyle = true;
            this.xtrTabPanel1.Size = new System.Drawing.Size(286, 322);
            this.xtrTabPanel1.TabIndex = 34;
            this.xtrTabPanel1.Text = StringTable.GetString2(1102);
            this.xtrTabPanel1.ToolTipTextCloseIcon = null;
            this.xtrTabPanel1.ToolTipTextExpandIconPanelCollapsed = null;
            this.xtrTabPanel1.ToolTipTextExpandIconPanelExpanded = null;
            this.xtrTabPanel1.Word = StringTable.GetString2(1102);
            // 
            // xtrAnderControlList1
            // 
            this.xtrAnderControlList1.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.xtrAnderControlList1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrAnderControlList1.Controls.Add(this.xtrAnderControl1);
            this.xtrAnderControlList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtrAnderControlList1.GradientBackground = System.Drawing.Color.Empty;
            this.xtrAnderControlList1.Location = new System.Drawing.Point(0, 28);
            this.xtrAnderControlList1.Name = StringTable.GetString2(53038);
            this.xtrAnderControlList1.PanelColors = null;
            this.xtrAnderControlList1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrAnderControlList1.ShowExpandIcon = true;
            this.xtrAnderControlList1.Size = new System.Drawing.Size(286, 293);
            this.xtrAnderControlList1.TabIndex = 0;
            this.xtrAnderControlList1.Text = StringTable.GetString2(53052);
            // 
            // xtrAnderControl1
            // 
            this.xtrAnderControl1.AllowMinimize = false;
            this.xtrAnderControl1.CaptionFont = new System.Drawing.Font(StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtrAnderControl1.CaptionHeight = 26;
            this.xtrAnderControl1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrAnderControl1.Controls.Add(this.propertyGrid1);
            this.xtrAnderControl1.Controls.Add(this.grpMargins);
            this.xtrAnderControl1.Controls.Add(this.xtrNumeric1);
            this.xtrAnderControl1.Controls.Add(this.xtrNumeric2);
            this.xtrAnderControl1.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.xtrAnderControl1.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.xtrAnderControl1.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.xtrAnderControl1.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrAnderControl1.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.xtrAnderControl1.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl1.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.xtrAnderControl1.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.xtrAnderControl1.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.xtrAnderControl1.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrAnderControl1.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.xtrAnderControl1.Expand = true;
            this.xtrAnderControl1.Font = new System.Drawing.Font(StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtrAnderControl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xtrAnderControl1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString2(58102))));
            this.xtrAnderControl1.IsExpand = true;
            this.xtrAnderControl1.Name = StringTable.GetString2(58138);
            this.xtrAnderControl1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrAnderControl1.Size = new System.Drawing.Size(286, 293);
            this.xtrAnderControl1.TabIndex = 2;
            this.xtrAnderControl1.Text = StringTable.GetString2(70482);
            this.xtrAnderControl1.ToolTipTextCloseIcon = null;
            this.xtrAnderControl1.ToolTipTextExpandIconPanelCollapsed = null;
            this.xtrAnderControl1.ToolTipTextExpandIconPanelExpanded = null;
            this.xtrAnderControl1.Word = StringTable.GetString2(70482);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.Location = new System.Drawing.Point(10, 172);
            this.propertyGrid1.Name = StringTable.GetString2(177688);
            this.propertyGrid1.SelectedObject = this.pwPrintView;
            this.propertyGrid1.Size = new System.Drawing.Size(267, 110);
            this.propertyGrid1.TabIndex = 3;
            // 
            // grpMargins
            // 
            this.grpMargins.BackColor = System.Drawing.Color.Transparent;
            this.grpMargins.Controls.Add(this.xtrDataNumber2);
            this.grpMargins.Controls.Add(this.xtrDataNumber3);
            this.grpMargins.Controls.Add(this.xtrDataNumber4);
            this.grpMargins.Controls.Add(this.xtrDataNumber1);
            this.grpMargins.Location = new System.Drawing.Point(10, 72);
            this.grpMargins.Name = StringTable.GetString2(44076);
            this.grpMargins.RelatedControl = null;
            this.grpMargins.ReplasmentLabel = "";
            this.grpMargins.Size = new System.Drawing.Size(267, 94);
            this.grpMargins.TabIndex = 2;
            this.grpMargins.TabStop = false;
            this.grpMargins.Text = "Margins";
            this.grpMargins.Word = "Margins";
            // 
            // xtrDataNumber2
            // 
            this.xtrDataNumber2.AllowNegative = true;
            this.xtrDataNumber2.AllowPart = true;
            this.xtrDataNumber2.AutoNumber = false;
            this.xtrDataNumber2.CharsList = "";
            this.xtrDataNumber2.ClearOnNew = true;
            this.xtrDataNumber2.DefaultValue = 0D;
            this.xtrDataNumber2.FormatCostom = StringTable.GetString2(30906);
            this.xtrDataNumber2.FormatType = IFormatetype.Custom;
            this.xtrDataNumber2.Id = StringTable.GetString2(492366);
            this.xtrDataNumber2.IsNeeded = false;
            this.xtrDataNumber2.IsUnique = false;
            this.xtrDataNumber2.KeyTip = StringTable.GetString2(31252);
            this.xtrDataNumber2.LabelText = StringTable.GetString2(177794);
            this.xtrDataNumber2.Location = new System.Drawing.Point(140, 57);
            this.xtrDataNumber2.MaxLength = 256;
            this.xtrDataNumber2.Name = StringTable.GetString2(72942);
            this.xtrDataNumber2.RelatedLabel = null;
            this.xtrDataNumber2.ReserveWord = "";
            this.xtrDataNumber2.SaveInField = "";
            this.xtrDataNumber2.Size = new System.Drawing.Size(111, 22);
            this.xtrDataNumber2.TabIndex = 1;
            this.xtrDataNumber2.TextEditorWidth = 60;
            this.xtrDataNumber2.Value = 0D;
            this.xtrDataNumber2.ValueEquation = "";
            this.xtrDataNumber2.Word = StringTable.GetString2(177794);
            // 
            // xtrDataNumber3
            // 
            this.xtrDataNumber3.AllowNegative = true;
            this.xtrDataNumber3.AllowPart = true;
            this.xtrDataNumber3.AutoNumber = false;
            this.xtrDataNumber3.CharsList = "";
            this.xtrDataNumber3.ClearOnNew = true;
            this.xtrDataNumber3.DefaultValue = 0D;
            this.xtrDataNumber3.FormatCostom = StringTable.GetString2(30906);
            this.xtrDataNumber3.FormatType = IFormatetype.Custom;
            this.xtrDataNumber3.Id = StringTable.GetString2(492442);
            this.xtrDataNumber3.IsNeeded = false;
            this.xtrDataNumber3.IsUnique = false;
            this.xtrDataNumber3.KeyTip = StringTable.GetString2(31252);
            this.xtrDataNumber3.LabelText = StringTable.GetString2(177886);
            this.xtrDataNumber3.Location = new System.Drawing.Point(16, 57);
            this.xtrDataNumber3.MaxLength = 256;
            this.xtrDataNumber3.Name = StringTable.GetString2(70604);
            this.xtrDataNumber3.RelatedLabel = null;
            this.xtrDataNumber3.ReserveWord = "";
            this.xtrDataNumber3.SaveInField = "";
            this.xtrDataNumber3.Size = new System.Drawing.Size(111, 22);
            this.xtrDataNumber3.TabIndex = 1;
            this.xtrDataNumber3.TextEditorWidth = 60;
            this.xtrDataNumber3.Value = 0D;
            this.xtrDataNumber3.ValueEquation = "";
            this.xtrDataNumber3.Word = StringTable.GetString2(177886);
            // 
            // xtrDataNumber4
            // 
            this.xtrDataNumber4.AllowNegative = true;
            this.xtrDataNumber4.AllowPart = true;
            this.xtrDataNumber4.AutoNumber = false;
            this.xtrDataNumber4.CharsList = "";
            this.xtrDataNumber4.ClearOnNew = true;
            this.xtrDataNumber4.DefaultValue = 0D;
            this.xtrDataNumber4.FormatCostom = StringTable.GetString2(30906);
            this.xtrDataNumber4.FormatType = IFormatetype.Custom;
            this.xtrDataNumber4.Id = StringTable.GetString2(492518);
            this.xtrDataNumber4.IsNeeded = false;
            this.xtrDataNumber4.IsUnique = false;
            this.xtrDataNumber4.KeyTip = StringTable.GetString2(31252);
            this.xtrDataNumber4.LabelText = StringTable.GetString2(177976);
            this.xtrDataNumber4.Location = new System.Drawing.Point(140, 24);
            this.xtrDataNumber4.MaxLength = 256;
            this.xtrDataNumber4.Name = StringTable.GetString2(69966);
            this.xtrDataNumber4.RelatedLabel = null;
            this.xtrDataNumber4.ReserveWord = "";
            this.xtrDataNumber4.SaveInField = "";
            this.xtrDataNumber4.Size = new System.Drawing.Size(111, 22);
            this.xtrDataNumber4.TabIndex = 1;
            this.xtrDataNumber4.TextEditorWidth = 60;
            this.xtrDataNumber4.Value = 0D;
            this.xtrDataNumber4.ValueEquation = "";
            this.xtrDataNumber4.Word = StringTable.GetString2(177976);
            // 
            // xtrDataNumber1
            // 
            this.xtrDataNumber1.AllowNegative = true;
            this.xtrDataNumber1.AllowPart = true;
            this.xtrDataNumber1.AutoNumber = false;
            this.xtrDataNumber1.CharsList = "";
            this.xtrDataNumber1.ClearOnNew = true;
            this.xtrDataNumber1.DefaultValue = 0D;
            this.xtrDataNumber1.FormatCostom = StringTable.GetString2(30906);
            this.xtrDataNumber1.FormatType = IFormatetype.Custom;
            this.xtrDataNumber1.Id = StringTable.GetString2(492594);
            this.xtrDataNumber1.IsNeeded = false;
            this.xtrDataNumber1.IsUnique = false;
            this.xtrDataNumber1.KeyTip = StringTable.GetString2(31252);
            this.xtrDataNumber1.LabelText = StringTable.GetString2(178062);
            this.xtrDataNumber1.Location = new System.Drawing.Point(16, 24);
            this.xtrDataNumber1.MaxLength = 256;
            this.xtrDataNumber1.Name = StringTable.GetString2(31452);
            this.xtrDataNumber1.RelatedLabel = null;
            this.xtrDataNumber1.ReserveWord = "";
            this.xtrDataNumber1.SaveInField = "";
            this.xtrDataNumber1.Size = new System.Drawing.Size(111, 22);
            this.xtrDataNumber1.TabIndex = 1;
            this.xtrDataNumber1.TextEditorWidth = 60;
            this.xtrDataNumber1.Value = 0D;
            this.xtrDataNumber1.ValueEquation = "";
            this.xtrDataNumber1.Word = StringTable.GetString2(178062);
            // 
            // xtrNumeric1
            // 
            this.xtrNumeric1.FontStyle = System.Drawing.FontStyle.Regular;
            this.xtrNumeric1.FormatProvider = null;
            this.xtrNumeric1.Id = StringTable.GetString2(492670);
            this.xtrNumeric1.LabelText = StringTable.GetString2(178150);
            this.xtrNumeric1.Location = new System.Drawing.Point(147, 37);
            this.xtrNumeric1.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.xtrNumeric1.Name = StringTable.GetString2(178162);
            this.xtrNumeric1.Size = new System.Drawing.Size(114, 22);
            this.xtrNumeric1.TabIndex = 0;
            this.xtrNumeric1.TextEditorWidth = 43;
            this.xtrNumeric1.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.xtrNumeric1.Word = StringTable.GetString2(178150);
            // 
            // xtrNumeric2
            // 
            this.xtrNumeric2.FontStyle = System.Drawing.FontStyle.Regular;
            this.xtrNumeric2.FormatProvider = null;
            this.xtrNumeric2.Id = StringTable.GetString2(492746);
            this.xtrNumeric2.LabelText = StringTable.GetString2(178264);
            this.xtrNumeric2.Location = new System.Drawing.Point(10, 37);
            this.xtrNumeric2.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.xtrNumeric2.Name = StringTable.GetString2(178282);
            this.xtrNumeric2.Size = new System.Drawing.Size(114, 22);
            this.xtrNumeric2.TabIndex = 0;
            this.xtrNumeric2.TextEditorWidth = 43;
            this.xtrNumeric2.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.xtrNumeric2.Word = StringTable.GetString2(178264);
            // 
            // FrmHTMLPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 475);
            this.Controls.Add(this.pwPrintView);
            this.Controls.Add(this.xtrTabPanel1);
            this.Controls.Add(this.obdavoRibbon1);
            this.Id = StringTable.GetString2(492822);
            this.Text = StringTable.GetString2(178340);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmReportPreviewDalratra_Load);
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoApplicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenuRightPanePopupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonTabPage1)).EndInit();
            this.obdavoRibbonTabPage1.ResumeLayout(false);
            this.obdavoRibbonTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup1)).EndInit();
            this.obdavoRibbonGroup1.ResumeLayout(false);
            this.obdavoRibbonGroup1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbon2)).EndInit();
            this.xtrTabPanel1.ResumeLayout(false);
            this.xtrAnderControlList1.ResumeLayout(false);
            this.xtrAnderControl1.ResumeLayout(false);
            this.xtrAnderControl1.PerformLayout();
            this.grpMargins.ResumeLayout(false);
            this.grpMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtrNumeric1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrNumeric2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
