/*
 * Builds the entry form's layout: action buttons, a navigation toolstrip, a combo field, and
 * invisible context-menu items whose shortcuts reuse the button handlers.
 */
using Elegant.Ui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;

namespace Dalratra.Forms.Inherits
{
    using StringTable = global::StringTable.StringTable;
    public partial class FormDataEntry : Dalratra.Controls.Forms.ObdavoRibbonForm
    { 
        /// <summary>
        /// Layout stays suspended while children are added and configured, then resumes once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataEntry));
            this.button1 = new Elegant.Ui.Button();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.OkBt = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.BtDelete = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.LockButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.btReset = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.buSave = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.toolStrip1 = new Dalratra.Controls.VSControls.ObdavoToolStrip();
            this.firstButton = new System.Windows.Forms.ToolStripButton();
            this.previousButton = new System.Windows.Forms.ToolStripButton();
            this.positionTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.nextButton = new System.Windows.Forms.ToolStripButton();
            this.lastButton = new System.Windows.Forms.ToolStripButton();
            this.nextButton2 = new System.Windows.Forms.ToolStripButton();
            this.previousButton2 = new System.Windows.Forms.ToolStripButton();
            this.firstButton2 = new System.Windows.Forms.ToolStripButton();
            this.lastButton2 = new System.Windows.Forms.ToolStripButton();
            this.obdavoPanel2 = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.addButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.CntxMv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.F1HiToolStripMenuItem1 = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.F3ToolStripMenuItem1 = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.F8ToolStripMenuItem1 = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.MySec = new Dalratra.Controls.EnterData.EnterComboData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.obdavoPanel2.SuspendLayout();
            this.CntxMv.SuspendLayout();
            this.SuspendLayout();
            //
            // obdavoPanel1
            //
            this.obdavoPanel1.Controls.Add(this.MySec);
            this.obdavoPanel1.Controls.Add(this.addButton);
            this.obdavoPanel1.Controls.Add(this.obdavoPanel2);
            this.obdavoPanel1.Controls.Add(this.toolStrip1);
            this.obdavoPanel1.Size = new System.Drawing.Size(451, 293);
            //
            // button1
            //
            this.button1.Id = StringTable.GetString2(213548);
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = StringTable.GetString2(112898);
            this.button1.Size = new System.Drawing.Size(138, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = StringTable.GetString2(112898);
            //
            // toolStripButton1
            //
            this.toolStripButton1.Name = StringTable.GetString2(195774);
            this.toolStripButton1.Size = new System.Drawing.Size(23, 23);
            //
            // toolStripButton2
            //
            this.toolStripButton2.Name = StringTable.GetString2(184014);
            this.toolStripButton2.Size = new System.Drawing.Size(23, 23);
            //
            // toolStripTextBox1
            //
            this.toolStripTextBox1.Name = StringTable.GetString2(145348);
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 23);
            //
            // toolStripButton3
            //
            this.toolStripButton3.Name = StringTable.GetString2(195940);
            this.toolStripButton3.Size = new System.Drawing.Size(23, 23);
            //
            // toolStripButton4
            //
            this.toolStripButton4.Name = StringTable.GetString2(213624);
            this.toolStripButton4.Size = new System.Drawing.Size(23, 23);
            //
            // OkBt
            //
            this.OkBt.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.OkBt.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.OkBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OkBt.Id = StringTable.GetString2(213660);
            this.OkBt.Location = new System.Drawing.Point(342, 5);
            this.OkBt.MyCommand = "";
            this.OkBt.Name = StringTable.GetString2(19022);
            this.OkBt.Size = new System.Drawing.Size(75, 23);
            this.OkBt.StartLocation = new System.Drawing.Point(0, 0);
            this.OkBt.TabIndex = 6;
            this.OkBt.TabStop = false;
            this.OkBt.Text = "OkBt";
            this.OkBt.Word = "OkBt";
            this.OkBt.Click += new System.EventHandler(this.OnPlaceholderEvent);
            //
            // BtDelete
            //
            this.BtDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.BtDelete.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtDelete.Id = StringTable.GetString2(213736);
            this.BtDelete.Location = new System.Drawing.Point(258, 5);
            this.BtDelete.MyCommand = "";
            this.BtDelete.Name = StringTable.GetString2(4340);
            this.BtDelete.Size = new System.Drawing.Size(75, 23);
            this.BtDelete.StartLocation = new System.Drawing.Point(0, 0);
            this.BtDelete.TabIndex = 8;
            this.BtDelete.TabStop = false;
            this.BtDelete.Text = "BtDelete";
            this.BtDelete.Word = "BtDelete";
            this.BtDelete.Click += new System.EventHandler(this.MyDeleteButton_Click);
            //
            // LockButton
            //
            this.LockButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.LockButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.LockButton.Id = StringTable.GetString2(213812);
            this.LockButton.Location = new System.Drawing.Point(174, 5);
            this.LockButton.MyCommand = "";
            this.LockButton.Name = StringTable.GetString2(213888);
            this.LockButton.Size = new System.Drawing.Size(75, 23);
            this.LockButton.StartLocation = new System.Drawing.Point(0, 0);
            this.LockButton.TabIndex = 5;
            this.LockButton.TabStop = false;
            this.LockButton.Text = "btSaveAsNew";
            this.LockButton.Word = "btSaveAsNew";
            this.LockButton.Click += new System.EventHandler(this.OnUpdateClicked);
            //
            // btReset
            //
            this.btReset.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btReset.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btReset.Id = StringTable.GetString2(213908);
            this.btReset.Location = new System.Drawing.Point(90, 5);
            this.btReset.MyCommand = "";
            this.btReset.Name = StringTable.GetString2(126180);
            this.btReset.Size = new System.Drawing.Size(75, 23);
            this.btReset.StartLocation = new System.Drawing.Point(0, 0);
            this.btReset.TabIndex = 7;
            this.btReset.TabStop = false;
            this.btReset.Text = "btReset";
            this.btReset.Word = "btReset";
            this.btReset.Click += new System.EventHandler(this.OnFormClosing);
            //
            // buSave
            //
            this.buSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buSave.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.buSave.Id = StringTable.GetString2(213984);
            this.buSave.Location = new System.Drawing.Point(6, 5);
            this.buSave.MyCommand = "";
            this.buSave.Name = StringTable.GetString2(4228);
            this.buSave.Size = new System.Drawing.Size(75, 23);
            this.buSave.StartLocation = new System.Drawing.Point(0, 0);
            this.buSave.TabIndex = 9;
            this.buSave.TabStop = false;
            this.buSave.Text = "buSave";
            this.buSave.Word = "buSave";
            this.buSave.Click += new System.EventHandler(this.OnInsertClicked);
            //
            // toolStrip1
            //
            this.toolStrip1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstButton,
            this.previousButton,
            this.positionTextBox,
            this.nextButton,
            this.lastButton,
            this.nextButton2,
            this.previousButton2,
            this.firstButton2,
            this.lastButton2});
            this.toolStrip1.Location = new System.Drawing.Point(289, 2);
            this.toolStrip1.Name = StringTable.GetString2(214060);
            this.toolStrip1.Size = new System.Drawing.Size(227, 29);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = StringTable.GetString2(183984);
            //
            // firstButton
            //
            this.firstButton.AutoSize = false;
            this.firstButton.BackColor = System.Drawing.Color.Transparent;
            this.firstButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.firstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstButton.Image = ((System.Drawing.Image)(resources.GetObject("DPW5Jl13wr.Image")));
            this.firstButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.firstButton.Name = StringTable.GetString2(20234);
            this.firstButton.RightToLeftAutoMirrorImage = true;
            this.firstButton.Size = new System.Drawing.Size(26, 26);
            this.firstButton.Text = StringTable.GetString2(214104);
            this.firstButton.Click += new System.EventHandler(this.OnActionZeroClick);
            //
            // previousButton
            //
            this.previousButton.AutoSize = false;
            this.previousButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.previousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousButton.Image = ((System.Drawing.Image)(resources.GetObject("Kct5eRsTjb.Image")));
            this.previousButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.previousButton.Name = StringTable.GetString2(20250);
            this.previousButton.RightToLeftAutoMirrorImage = true;
            this.previousButton.Size = new System.Drawing.Size(26, 26);
            this.previousButton.Text = StringTable.GetString2(214154);
            this.previousButton.Click += new System.EventHandler(this.OnActionThreeClick);
            //
            // positionTextBox
            //
            this.positionTextBox.AccessibleName = StringTable.GetString2(214184);
            this.positionTextBox.AutoSize = false;
            this.positionTextBox.Name = "tbD502bXxj";
            this.positionTextBox.Size = new System.Drawing.Size(50, 23);
            this.positionTextBox.Text = StringTable.GetString2(10162);
            this.positionTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.positionTextBox.ToolTipText = StringTable.GetString2(214204);
            //
            // nextButton
            //
            this.nextButton.AutoSize = false;
            this.nextButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.nextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextButton.Image = ((System.Drawing.Image)(resources.GetObject("TUE5BXrbOZ.Image")));
            this.nextButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nextButton.Name = StringTable.GetString2(20284);
            this.nextButton.RightToLeftAutoMirrorImage = true;
            this.nextButton.Size = new System.Drawing.Size(26, 26);
            this.nextButton.Text = StringTable.GetString2(214266);
            this.nextButton.Click += new System.EventHandler(this.OnActionTwoClick);
            //
            // lastButton
            //
            this.lastButton.AutoSize = false;
            this.lastButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastButton.Image = ((System.Drawing.Image)(resources.GetObject("iSu5drnbrI.Image")));
            this.lastButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lastButton.Name = StringTable.GetString2(20298);
            this.lastButton.RightToLeftAutoMirrorImage = true;
            this.lastButton.Size = new System.Drawing.Size(26, 26);
            this.lastButton.Text = StringTable.GetString2(214314);
            this.lastButton.Click += new System.EventHandler(this.OnActionOneClick);
            //
            // nextButton2
            //
            this.nextButton2.AutoSize = false;
            this.nextButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.nextButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextButton2.Enabled = false;
            this.nextButton2.Name = StringTable.GetString2(214336);
            this.nextButton2.Size = new System.Drawing.Size(28, 24);
            this.nextButton2.Text = StringTable.GetString2(214266);
            //
            // previousButton2
            //
            this.previousButton2.AutoSize = false;
            this.previousButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.previousButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousButton2.Name = StringTable.GetString2(214372);
            this.previousButton2.Size = new System.Drawing.Size(28, 24);
            this.previousButton2.Text = StringTable.GetString2(214154);
            //
            // firstButton2
            //
            this.firstButton2.AutoSize = false;
            this.firstButton2.BackColor = System.Drawing.Color.Transparent;
            this.firstButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.firstButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstButton2.Image = ((System.Drawing.Image)(resources.GetObject("r7c5ZlLbvt.Image")));
            this.firstButton2.Name = StringTable.GetString2(214456);
            this.firstButton2.Size = new System.Drawing.Size(28, 24);
            this.firstButton2.Text = StringTable.GetString2(214104);
            //
            // lastButton2
            //
            this.lastButton2.AutoSize = false;
            this.lastButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lastButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastButton2.Name = StringTable.GetString2(214492);
            this.lastButton2.Size = new System.Drawing.Size(28, 24);
            this.lastButton2.Text = StringTable.GetString2(214314);
            //
            // obdavoPanel2
            //
            this.obdavoPanel2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.obdavoPanel2.Controls.Add(this.buSave);
            this.obdavoPanel2.Controls.Add(this.BtDelete);
            this.obdavoPanel2.Controls.Add(this.LockButton);
            this.obdavoPanel2.Controls.Add(this.OkBt);
            this.obdavoPanel2.Controls.Add(this.btReset);
            this.obdavoPanel2.Id = StringTable.GetString2(214530);
            this.obdavoPanel2.Location = new System.Drawing.Point(25, 258);
            this.obdavoPanel2.Name = StringTable.GetString2(214606);
            this.obdavoPanel2.Size = new System.Drawing.Size(422, 33);
            this.obdavoPanel2.TabIndex = 5;
            this.obdavoPanel2.TabStop = false;
            this.obdavoPanel2.Text = StringTable.GetString2(116806);
            //
            // actionButton
            //
            this.addButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.addButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.addButton.Id = StringTable.GetString2(214630);
            this.addButton.Location = new System.Drawing.Point(359, 235);
            this.addButton.MyCommand = "";
            this.addButton.Name = StringTable.GetString2(122572);
            this.addButton.Size = new System.Drawing.Size(83, 23);
            this.addButton.StartLocation = new System.Drawing.Point(0, 0);
            this.addButton.TabIndex = 10;
            this.addButton.TabStop = false;
            this.addButton.Text = StringTable.GetString2(21040);
            this.addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.addButton.Word = StringTable.GetString2(21040);
            this.addButton.Click += new System.EventHandler(this.OnPrintClicked);
            //
            // CntxMv
            //
            this.CntxMv.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CntxMv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.F1HiToolStripMenuItem1,
            this.F3ToolStripMenuItem1,
            this.F8ToolStripMenuItem1});
            this.CntxMv.Name = "contextMenuStrip1";
            this.CntxMv.Size = new System.Drawing.Size(204, 246);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = StringTable.GetString2(214722);
            this.toolStripMenuItem1.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down);
            this.toolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem1.Text = StringTable.GetString2(214770);
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.OnActionTwoClick);
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = StringTable.GetString2(214784);
            this.toolStripMenuItem2.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up);
            this.toolStripMenuItem2.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem2.Text = StringTable.GetString2(214834);
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.OnActionThreeClick);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = StringTable.GetString2(214850);
            this.toolStripMenuItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Down));
            this.toolStripMenuItem3.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem3.Text = StringTable.GetString2(214898);
            this.toolStripMenuItem3.Visible = false;
            this.toolStripMenuItem3.Click += new System.EventHandler(this.OnActionOneClick);
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = StringTable.GetString2(214912);
            this.toolStripMenuItem4.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Up));
            this.toolStripMenuItem4.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem4.Text = StringTable.GetString2(214962);
            this.toolStripMenuItem4.Visible = false;
            this.toolStripMenuItem4.Click += new System.EventHandler(this.OnActionZeroClick);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = StringTable.GetString2(214978);
            this.toolStripMenuItem5.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete);
            this.toolStripMenuItem5.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem5.Text = StringTable.GetString2(215026);
            this.toolStripMenuItem5.Visible = false;
            this.toolStripMenuItem5.Click += new System.EventHandler(this.MyDeleteButton_Click);
            //
            // toolStripMenuItem6
            //
            this.toolStripMenuItem6.Name = StringTable.GetString2(215040);
            this.toolStripMenuItem6.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.toolStripMenuItem6.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem6.Text = StringTable.GetString2(215092);
            this.toolStripMenuItem6.Visible = false;
            this.toolStripMenuItem6.Click += new System.EventHandler(this.OnInsertClicked);
            //
            // toolStripMenuItem7
            //
            this.toolStripMenuItem7.Name = StringTable.GetString2(215110);
            this.toolStripMenuItem7.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.toolStripMenuItem7.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem7.Text = StringTable.GetString2(21214);
            this.toolStripMenuItem7.Visible = false;
            this.toolStripMenuItem7.Click += new System.EventHandler(this.OnUpdateClicked);
            //
            // toolStripMenuItem8
            //
            this.toolStripMenuItem8.Name = StringTable.GetString2(215164);
            this.toolStripMenuItem8.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.toolStripMenuItem8.Size = new System.Drawing.Size(203, 22);
            this.toolStripMenuItem8.Text = StringTable.GetString2(21200);
            this.toolStripMenuItem8.Visible = false;
            this.toolStripMenuItem8.Click += new System.EventHandler(this.OnFormClosing);
            //
            // F1HiToolStripMenuItem1
            //
            this.F1HiToolStripMenuItem1.Name = "F1HiToolStripMenuItem1";
            this.F1HiToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.F1HiToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.F1HiToolStripMenuItem1.Visible = false;
            this.F1HiToolStripMenuItem1.Word = "";
            this.F1HiToolStripMenuItem1.Click += new System.EventHandler(this.OnOpenCashBoxClick);
            //
            // F3ToolStripMenuItem1
            //
            this.F3ToolStripMenuItem1.Name = "F3ToolStripMenuItem1";
            this.F3ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.F3ToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.F3ToolStripMenuItem1.Visible = false;
            this.F3ToolStripMenuItem1.Word = "";
            this.F3ToolStripMenuItem1.Click += new System.EventHandler(this.OnRunCommandClick);
            //
            // F8ToolStripMenuItem1
            //
            this.F8ToolStripMenuItem1.Name = "F8ToolStripMenuItem1";
            this.F8ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.F8ToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.F8ToolStripMenuItem1.Visible = false;
            this.F8ToolStripMenuItem1.Word = "";
            this.F8ToolStripMenuItem1.Click += new System.EventHandler(this.OnShowTabViewClick);
            //
            // MySec
            //
            this.MySec.CbDrawMode = System.Windows.Forms.DrawMode.Normal;
            this.MySec.CbFormattingEnabled = false;
            this.MySec.CbIntegralHeight = false;
            this.MySec.CbMaxDropDownItems = null;
            this.MySec.CbSetCustomValue = "";
            this.MySec.CbSetCustomValueFirst = false;
            this.MySec.Id = StringTable.GetString2(215274);
            this.MySec.IsNeeded = false;
            this.MySec.Label = "MySec";
            this.MySec.LoadFromTable = "";
            this.MySec.Location = new System.Drawing.Point(66, 9);
            this.MySec.MinimumSize = new System.Drawing.Size(150, 21);
            this.MySec.Name = "MySec";
            this.MySec.SaveInField = "UCode";
            this.MySec.Size = new System.Drawing.Size(222, 21);
            this.MySec.Status = false;
            this.MySec.TabIndex = 11;
            this.MySec.TabStop = false;
            this.MySec.TermValueMember = "";
            this.MySec.TxtWidth = 92;
            this.MySec.ValueText = "";
            this.MySec.ValueType = Dalratra.Controls.EnterData.ComboValueType.AccessLevel;
            this.MySec.Word = "UCode";
            //
            // FormDataEntry
            //
            this.CancelButton = this.OkBt;
            this.ClientSize = new System.Drawing.Size(451, 293);
            this.ContextMenuStrip = this.CntxMv;
            this.Text = StringTable.GetString2(215364);
            this.Load += new System.EventHandler(this.FormDataEntry_Load);
            this.Shown += new System.EventHandler(this.FormDataEntry_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.obdavoPanel2.ResumeLayout(false);
            this.CntxMv.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
