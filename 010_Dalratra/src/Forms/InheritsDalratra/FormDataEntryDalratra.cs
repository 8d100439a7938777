/*
 * A Windows Forms data-entry form built on DataForm that adds record navigation, the
 * insert/new/update/delete/print/close buttons, and a hidden shortcut menu. The designer code
 * creates the controls, and the constructor adds extra context-menu items to MyCont. Each button,
 * and the shortcut menu item with the same action, ends in DataEntryMethods.RunFormCommand or
 * DataEntryMethods.GotoRecord. The FormWillBeLoad handler must create ItemMenuChangesLog before
 * Shown reads it. The FormLoaded handler lays out the buttons, applies group policy and block
 * rules, and hooks the currency, rate and date controls so the rate follows the selected currency.
 */
using Dalratra.Classes;
using Dalratra.Classes.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrToolStrip;
using Dalratra.Forms.DataEntry.DataEntryTools;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.Tools;
using Dalratra.Forms.Tools.RelatedForms;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.InheritsDalratra
{
    public partial class FormDataEntryDalratra : DataForm
    {

        #region " ==================[ Designer Controls ]================== "

        private System.ComponentModel.IContainer components = null;
        private XtrToolStrip TsRecord;
        public XtrToolStripButton PFirst;
        public XtrToolStripButton PPrev;
        public ToolStripTextBox TxRecord;
        public XtrToolStripButton PNext;
        public XtrToolStripButton PLast;
        public XtrButton BtnClose;
        public XtrButton BtnDelete;
        public XtrButton BtnUpdate;
        public XtrButton BtnNew;
        public XtrButton BtnInsert;
        private ContextMenuStrip MenuShortcuts;
        private ToolStripMenuItem MenuNext;
        private ToolStripMenuItem MenuPrevious;
        private ToolStripMenuItem MenuFirst;
        private ToolStripMenuItem MenuLast;
        private ToolStripMenuItem MenuInsert;
        private ToolStripMenuItem MenuNew;
        private ToolStripMenuItem MenuUpdate;
        private ToolStripMenuItem MenuDelete;
        public XtrButton BtnPrint;
        private ToolStripMenuItem MenuPrint;
        private ToolStripMenuItem MenuHtmlViewer;
        public XtrToolStripButton PSearch;
        private ToolStripMenuItem MenuHtmlPrint;
        private ToolStripMenuItem MenuGotoGuide;

        #endregion

        #region " ==================[ Variable Declarations ]================== "

        public bool RecalcAllValuesInForm = false;
        /// <summary>
        /// Filled only through AddExtraFunctionField, which creates the list on its first call.
        /// </summary>
        public System.Collections.Generic.List<TowStringsValue> ExtraFieldsFunctions;
        /// <summary>
        /// Filled by AddConditionOnSearch and handed to FormSearcher in PSearch_Click when it holds
        /// at least one entry.
        /// </summary>
        public System.Collections.Generic.List<TowStringsIntBoolean> ExtraCndt;
        public Type MainFormType;
        /// <summary>
        /// Backs AutoSetOperationsButtons; when false, neither Resize nor FormLoaded calls
        /// LayoutButtons.
        /// </summary>
        internal bool AutoSetOperations = true;
        XtrDataText _ControlToGetNewText;
        public ToolStripTextBox RecordTextBox;
        /// <summary>
        /// The constructor reads this right after field initialization, so only its initial value
        /// of true decides whether the GotoGuide and FormChangesLog items are added.
        /// </summary>
        public bool AllowShowEvents = true;
        /// <summary>
        /// Inserted at index 0 of MyCont; its click opens FrmRelations for the current record.
        /// </summary>
        ObdavoToolStripItem obdavoToolStripItem1 = new ObdavoToolStripItem();
        /// <summary>
        /// Created in FormDataEntryDalratra_Load; FormDataEntryDalratra_Shown dereferences it, so
        /// the load handler must run first.
        /// </summary>
        ToolStripItem ItemMenuChangesLog = null;
        bool _AllowPrinting = false;
        /// <summary>
        /// When true, LayoutButtons returns without moving any button.
        /// </summary>
        public bool CancelSetLocation;
        /// <summary>
        /// Read once, in FormDataEntryDalratra_Loaded, so entries must be added before FormLoaded
        /// fires to reach LoadBlockRules.
        /// </summary>
        public System.Collections.Generic.List<TowStringsValue> ExtraBlockRulesParams;
        internal bool BlockRulesReadOnly = false;
        /// <summary>
        /// When true, a change of the date control does not refresh the currency rate.
        /// </summary>
        public bool BreakDateChange;
        Control _StartOnControl;
        /// <summary>
        /// Created on the first ReSelect call and reused afterwards; each tick disables it, so it
        /// acts as a one-shot delay.
        /// </summary>
        Timer TimerDelayShowReSelect = null;
        /// <summary>
        /// When true, CurrencyCtr_ValueChanged returns before touching the rate.
        /// </summary>
        public bool BreakLocalOperations;
        /// <summary>
        /// When true, ReSelect does nothing.
        /// </summary>
        public bool HidePreviewForPrint;
        #endregion

        /// <summary>
        /// Raised only by SetAfterRecordLoaded; the constructor subscribes an empty handler, so the
        /// invocation list is not null there.
        /// </summary>
        public event EventHandler AfterRecordLoad;

        /// <summary>
        /// The components container also owns MenuShortcuts, which was constructed with it, so
        /// disposing it releases that menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every MenuShortcuts item is hidden, carries a shortcut key and is wired
        /// to the same handler as the matching button. BtnClose is the CancelButton with
        /// DialogResult.Cancel, so Escape closes the form. Resize, FormWillBeLoad and FormLoaded
        /// are hooked to the layout, load and loaded handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TsRecord = new XtrToolStrip();
            this.PFirst = new XtrToolStripButton();
            this.PPrev = new XtrToolStripButton();
            this.TxRecord = new System.Windows.Forms.ToolStripTextBox();
            this.PNext = new XtrToolStripButton();
            this.PLast = new XtrToolStripButton();
            this.PSearch = new XtrToolStripButton();
            this.BtnClose = new XtrButton();
            this.BtnDelete = new XtrButton();
            this.BtnUpdate = new XtrButton();
            this.BtnNew = new XtrButton();
            this.BtnInsert = new XtrButton();
            this.BtnPrint = new XtrButton();
            this.MenuShortcuts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuNext = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLast = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHtmlViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHtmlPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGotoGuide = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.TsRecord.SuspendLayout();
            this.MenuShortcuts.SuspendLayout();
            this.SuspendLayout();
            // 
            // TsRecord
            // 
            this.TsRecord.AllowItemReorder = true;
            this.TsRecord.AllowMerge = false;
            this.TsRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TsRecord.AutoPrepareSystemMode = true;
            this.TsRecord.AutoSize = false;
            this.TsRecord.Dock = System.Windows.Forms.DockStyle.None;
            this.TsRecord.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsRecord.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TsRecord.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PFirst,
            this.PPrev,
            this.TxRecord,
            this.PNext,
            this.PLast,
            this.PSearch});
            this.TsRecord.Location = new System.Drawing.Point(332, 1);
            this.TsRecord.Name = "TsRecord";
            this.TsRecord.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.TsRecord.Size = new System.Drawing.Size(203, 29);
            this.TsRecord.TabIndex = 1;
            this.TsRecord.Text = "";
            // 
            // PFirst
            // 
            this.PFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PFirst.Image = Dalratra.Classes.ProgramResource.PFirst;
            this.PFirst.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PFirst.MyCommand = FormCommand.GotoFirstRecord;
            this.PFirst.Name = "PFirst";
            this.PFirst.RightToLeftAutoMirrorImage = true;
            this.PFirst.Size = new System.Drawing.Size(28, 26);
            this.PFirst.Word = "";
            // 
            // PPrev
            // 
            this.PPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PPrev.Image = Dalratra.Classes.ProgramResource.PPrev;
            this.PPrev.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PPrev.MyCommand = FormCommand.GotoPrevuisRecord;
            this.PPrev.Name = "PPrev";
            this.PPrev.RightToLeftAutoMirrorImage = true;
            this.PPrev.Size = new System.Drawing.Size(28, 26);
            this.PPrev.Word = "";
            // 
            // TxRecord
            // 
            this.TxRecord.AutoSize = false;
            this.TxRecord.Name = "TxRecord";
            this.TxRecord.ReadOnly = true;
            this.TxRecord.Size = new System.Drawing.Size(60, 23);
            this.TxRecord.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PNext
            // 
            this.PNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PNext.Image = Dalratra.Classes.ProgramResource.PNext;
            this.PNext.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PNext.MyCommand = FormCommand.GotoNextRecord;
            this.PNext.Name = "PNext";
            this.PNext.RightToLeftAutoMirrorImage = true;
            this.PNext.Size = new System.Drawing.Size(28, 26);
            this.PNext.Word = "";
            // 
            // PLast
            // 
            this.PLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PLast.Image = Dalratra.Classes.ProgramResource.PLast;
            this.PLast.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PLast.MyCommand = FormCommand.GotoLastRecord;
            this.PLast.Name = "PLast";
            this.PLast.RightToLeftAutoMirrorImage = true;
            this.PLast.Size = new System.Drawing.Size(28, 26);
            this.PLast.Word = "";
            // 
            // PSearch
            // 
            this.PSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PSearch.Image = Dalratra.Properties.Resources.SearchS;
            this.PSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PSearch.MyCommand = FormCommand.None;
            this.PSearch.Name = "PSearch";
            this.PSearch.RightToLeftAutoMirrorImage = true;
            this.PSearch.Size = new System.Drawing.Size(28, 26);
            this.PSearch.Text = "";
            this.PSearch.Word = "";
            this.PSearch.Click += new System.EventHandler(this.PSearch_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Id = "BtnClose";
            this.BtnClose.Location = new System.Drawing.Point(441, 286);
            this.BtnClose.MyCommand = FormCommand.CloseForm;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(88, 23);
            this.BtnClose.TabIndex = 2;
            this.BtnClose.Text = "";
            this.BtnClose.Word = "";
            // 
            // BtnDelete
            // 
            this.BtnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDelete.Id = "BtnDelete";
            this.BtnDelete.Location = new System.Drawing.Point(346, 286);
            this.BtnDelete.MyCommand = FormCommand.RecordDelete;
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(88, 23);
            this.BtnDelete.TabIndex = 2;
            this.BtnDelete.Text = "";
            this.BtnDelete.Word = "";
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnUpdate.Id = "BtnUpdate";
            this.BtnUpdate.Location = new System.Drawing.Point(251, 286);
            this.BtnUpdate.MyCommand = FormCommand.RecordUpdate;
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new System.Drawing.Size(88, 23);
            this.BtnUpdate.TabIndex = 2;
            this.BtnUpdate.Text = "";
            this.BtnUpdate.Word = "";
            // 
            // BtnNew
            // 
            this.BtnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnNew.Id = "BtnNew";
            this.BtnNew.Location = new System.Drawing.Point(156, 286);
            this.BtnNew.MyCommand = FormCommand.RecordNew;
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(88, 23);
            this.BtnNew.TabIndex = 2;
            this.BtnNew.Text = "";
            this.BtnNew.Word = "";
            // 
            // BtnInsert
            // 
            this.BtnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnInsert.Id = "BtnInsert";
            this.BtnInsert.Location = new System.Drawing.Point(61, 286);
            this.BtnInsert.MyCommand = FormCommand.RecordInsertAndNew;
            this.BtnInsert.Name = "BtnInsert";
            this.BtnInsert.Size = new System.Drawing.Size(88, 23);
            this.BtnInsert.TabIndex = 2;
            this.BtnInsert.Text = "";
            this.BtnInsert.Word = "";
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.Id = "BtnPrint";
            this.BtnPrint.Location = new System.Drawing.Point(442, 257);
            this.BtnPrint.MyCommand = FormCommand.RecordPrint;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(88, 23);
            this.BtnPrint.TabIndex = 2;
            this.BtnPrint.Text = "";
            this.BtnPrint.Visible = false;
            this.BtnPrint.Word = "";
            // 
            // MenuShortcuts
            // 
            this.MenuShortcuts.Font = new System.Drawing.Font("", 9F);
            this.MenuShortcuts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuNext,
            this.MenuPrevious,
            this.MenuLast,
            this.MenuFirst,
            this.MenuInsert,
            this.MenuNew,
            this.MenuUpdate,
            this.MenuPrint,
            this.MenuHtmlViewer,
            this.MenuDelete,
            this.MenuHtmlPrint,
            this.MenuGotoGuide});
            this.MenuShortcuts.Name = "MenuShortcuts";
            this.MenuShortcuts.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MenuShortcuts.ShowImageMargin = false;
            this.MenuShortcuts.Size = new System.Drawing.Size(168, 268);
            // 
            // MenuNext
            // 
            this.MenuNext.Name = "MenuNext";
            this.MenuNext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.MenuNext.Size = new System.Drawing.Size(167, 22);
            this.MenuNext.Text = "";
            this.MenuNext.Visible = false;
            this.MenuNext.Click += new System.EventHandler(this.PNext_Click);
            // 
            // MenuPrevious
            // 
            this.MenuPrevious.Name = "MenuPrevious";
            this.MenuPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.MenuPrevious.Size = new System.Drawing.Size(167, 22);
            this.MenuPrevious.Text = "";
            this.MenuPrevious.Visible = false;
            this.MenuPrevious.Click += new System.EventHandler(this.PPrev_Click);
            // 
            // MenuLast
            // 
            this.MenuLast.Name = "MenuLast";
            this.MenuLast.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Down)));
            this.MenuLast.Size = new System.Drawing.Size(167, 22);
            this.MenuLast.Text = "";
            this.MenuLast.Visible = false;
            this.MenuLast.Click += new System.EventHandler(this.PLast_Click);
            // 
            // MenuFirst
            // 
            this.MenuFirst.Name = "MenuFirst";
            this.MenuFirst.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Up)));
            this.MenuFirst.Size = new System.Drawing.Size(167, 22);
            this.MenuFirst.Text = "";
            this.MenuFirst.Visible = false;
            this.MenuFirst.Click += new System.EventHandler(this.PFirst_Click);
            // 
            // MenuInsert
            // 
            this.MenuInsert.Name = "MenuInsert";
            this.MenuInsert.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.MenuInsert.Size = new System.Drawing.Size(167, 22);
            this.MenuInsert.Text = "MenuInsert";
            this.MenuInsert.Visible = false;
            this.MenuInsert.Click += new System.EventHandler(this.BtnNewAfterLoanReturn_Click);
            // 
            // MenuNew
            // 
            this.MenuNew.Name = "MenuNew";
            this.MenuNew.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.MenuNew.Size = new System.Drawing.Size(167, 22);
            this.MenuNew.Text = "MenuNew";
            this.MenuNew.Visible = false;
            this.MenuNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // MenuUpdate
            // 
            this.MenuUpdate.Name = "MenuUpdate";
            this.MenuUpdate.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.MenuUpdate.Size = new System.Drawing.Size(167, 22);
            this.MenuUpdate.Text = "MenuUpdate";
            this.MenuUpdate.Visible = false;
            this.MenuUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // MenuPrint
            // 
            this.MenuPrint.Name = "MenuPrint";
            this.MenuPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuPrint.Size = new System.Drawing.Size(167, 22);
            this.MenuPrint.Text = "";
            this.MenuPrint.Visible = false;
            this.MenuPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // MenuHtmlViewer
            // 
            this.MenuHtmlViewer.Name = "MenuHtmlViewer";
            this.MenuHtmlViewer.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.MenuHtmlViewer.Size = new System.Drawing.Size(167, 22);
            this.MenuHtmlViewer.Text = "";
            this.MenuHtmlViewer.Visible = false;
            this.MenuHtmlViewer.Click += new System.EventHandler(this.CustomButton1_Click);
            // 
            // MenuDelete
            // 
            this.MenuDelete.Name = "MenuDelete";
            this.MenuDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
            this.MenuDelete.Size = new System.Drawing.Size(167, 22);
            this.MenuDelete.Text = "MenuDelete";
            this.MenuDelete.Visible = false;
            this.MenuDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // MenuHtmlPrint
            // 
            this.MenuHtmlPrint.Name = "MenuHtmlPrint";
            this.MenuHtmlPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.MenuHtmlPrint.Size = new System.Drawing.Size(167, 22);
            this.MenuHtmlPrint.Text = "";
            this.MenuHtmlPrint.Visible = false;
            this.MenuHtmlPrint.Click += new System.EventHandler(this.report1_Click);
            // 
            // MenuGotoGuide
            // 
            this.MenuGotoGuide.Name = "MenuGotoGuide";
            this.MenuGotoGuide.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5)));
            this.MenuGotoGuide.Size = new System.Drawing.Size(167, 22);
            this.MenuGotoGuide.Text = "FormChangesLog";
            this.MenuGotoGuide.Visible = false;
            this.MenuGotoGuide.Click += new System.EventHandler(this.rama_Click);
            // 
            // FormDataEntryDalratra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(536, 317);
            this.ContextMenuStrip = this.MenuShortcuts;
            this.Controls.Add(this.BtnInsert);
            this.Controls.Add(this.BtnNew);
            this.Controls.Add(this.BtnUpdate);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.BtnPrint);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.TsRecord);
            this.Name = "FormDataEntryDalratra";
            this.Text = "FormDataEntryDalratra";
            this.FormWillBeLoad += new System.EventHandler(this.FormDataEntryDalratra_Load);
            this.Resize += new System.EventHandler(this.FormDataEntryDalratra_ManageTsRecord);
            this.FormLoaded += new System.EventHandler(this.FormDataEntryDalratra_Loaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.TsRecord.ResumeLayout(false);
            this.TsRecord.PerformLayout();
            this.MenuShortcuts.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region " ==================[ Blocking Privileges ]================== "

        /// <summary>
        /// Disable some or all operations buttons.
        /// </summary>
        public void BlockEditing()
        {
            // Each Control in the array is cast to XtrButton by the foreach, so every entry must
            // be an XtrButton.
            foreach (XtrButton btn in new Control[] { BtnClose, this.BtnDelete, this.BtnInsert, 
                this.BtnNew, this.BtnPrint, this.BtnUpdate })
            {
                // The check is on the button's current command, not its identity. With designer
                // commands only BtnUpdate (RecordUpdate) and BtnDelete (RecordDelete) are
                // disabled. After the mirror swap in the constructor, BtnInsert
                // (RecordUpdate_InsertAndNew) and BtnUpdate (RecordUpdate_Insert) are disabled
                // instead, and BtnDelete still is.
                switch (btn.MyCommand)
                {
                    case FormCommand.RecordUpdate:
                    case FormCommand.RecordDelete:
                    case FormCommand.ShowRecord:
                    case FormCommand.RecordUpdate_InsertAndNew:
                    case FormCommand.RecordUpdate_Insert:
                    case FormCommand.RecordUpdate_InsertAndClose:
                    case FormCommand.SaveAndPrint:
                    case FormCommand.SaveAndPrintAndNew:
                    case FormCommand.Insert_Print_New:
                    case FormCommand.Save_Refresh:
                        btn.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns whether user privilege allowed printing or not.
        /// </summary>
        /// <returns></returns>
        public bool AllowUserPrinting()
        {
            // A security value above the required level denies printing. Posted records compare
            // against Printing and unposted ones against PrintingUnPosted. For example, Printing =
            // 2 with CurrentSecurity = 3 gives 2 < 3 and returns false, while CurrentSecurity = 2
            // falls through to true.
            if (IsPosted && AccessLevel.Printing < CurrentSecurity) return false;
            else if (!IsPosted && AccessLevel.PrintingUnPosted < CurrentSecurity) return false;

            return true;
        }

        #endregion

        /// <summary>
        /// Returns the Xrt ToolStrip that has the record navigation buttons.
        /// </summary>
        /// <returns></returns>
        public XtrToolStrip GetTsRecord()
        {
            return TsRecord;
        }

        /// <summary>
        /// A field function that you want to give user a chance to select from search form.
        /// </summary>
        public void AddExtraFunctionField(string FieldFunction, string Trm)
        {
            // Creates the list on first use; the display text is translated through
            // ProgramLanguage.Term before it is stored.
            if (Functions.NoText(ExtraFieldsFunctions)) ExtraFieldsFunctions = new System.Collections.Generic.List<TowStringsValue>();
            ExtraFieldsFunctions.Add(new TowStringsValue(FieldFunction, ProgramLanguage.Term(Trm)));
        }

        /// <summary>
        /// An extra condition to be added when user exucute a search form.
        /// </summary>
        /// <param name="FKy">Condition that will be added.</param>
        /// <param name="Trm">Text to be shown in searh form for user.</param>
        /// <param name="Dflt">Select to be checked by default or not.</param>
        public void AddConditionOnSearch(string FKy, string Trm, bool Dflt)
        {
            // Unlike AddExtraFunctionField, the display text is stored as given, without
            // translation.
            if (ExtraCndt == null) ExtraCndt = new System.Collections.Generic.List<TowStringsIntBoolean>();
            ExtraCndt.Add(new TowStringsIntBoolean(FKy, Trm, Dflt));
        }

        #region Privates

        /// <summary>
        /// Whether the operations buttons are laid out automatically when the form loads or resizes.<br/>
        /// It's true by default.
        /// </summary>
        public bool AutoSetOperationsButtons
        {
            get { return AutoSetOperations; }
            set { AutoSetOperations = value; }
        }

        /// <summary>
        /// Control that receives the pending new card text when the form is shown.
        /// </summary>
        public XtrDataText ControlToGetNewText
        {
            get { return _ControlToGetNewText; }
            set { _ControlToGetNewText = value; }
        }

        /// <summary>
        /// Mini Dalratra form constructor.
        /// </summary>
        public FormDataEntryDalratra()
        {
            obdavoToolStripItem1.Word = "##a###a311f566161c84c88fae29501ddc58";
            obdavoToolStripItem1.Image = Dalratra.Classes.ProgramResource.Relationships;
            // This runs before InitializeComponent, so the relations item already sits at index 0
            // of MyCont when the later items are inserted at indexes 4 and 5.
            MyCont.Items.Insert(0, obdavoToolStripItem1);
            InitializeComponent();

            this.Shown += new EventHandler(FormDataEntryDalratra_Shown);
            DataDeletedSuccessfully += new EventHandler(FormDataEntryDalratra_DataRecordDeleted);
            this.AfterRecordLoad += new EventHandler(FormDataEntryDalratra_AfterRecordLoad);
            WithSearch = true;
            obdavoToolStripItem1.Click += new EventHandler(obdavoToolStripItem1_Click);

            // Swaps only the commands and captions of BtnInsert and BtnUpdate. Every handler and
            // menu shortcut reads MyCommand at click time, so F4 and F8 follow the swap. When
            // ProgramProperties.ProgramLoaded is false, the designer commands stay.
            if (ProgramProperties.ProgramLoaded && DatabaseProperties.GeneralProperties.GetBoolean("MirrowUpdateInsert") == true)
            {
                this.BtnInsert.Word = "ActionUpdateInsertMirrow";
                this.BtnInsert.MyCommand = FormCommand.RecordUpdate_InsertAndNew;
                this.BtnUpdate.Word = "ActionInsertUpdateMirrow";
                this.BtnUpdate.MyCommand = FormCommand.RecordUpdate_Insert;
            }
            // List.Insert-style indexes require MyCont to already hold at least four items, then
            // five. Note the naming: item2 runs item1_Click (open guide) and item runs item_Click
            // (changes log).
            if (AllowShowEvents)
            {
                ObdavoToolStripItem item2 = new ObdavoToolStripItem();
                item2.Word = "GotoGuide";
                MyCont.Items.Insert(4, item2);
                item2.Click += new EventHandler(item1_Click);
                ObdavoToolStripItem item = new ObdavoToolStripItem();
                item.Word = "FormChangesLog";
                MyCont.Items.Insert(5, item);
                item.Click += new EventHandler(item_Click);
            }

            // When only history is to be loaded, FormCustomValues reconfigures this form for the
            // history viewer.
            if (FormCustomValues.LoadOnlyHistory())
            {
                FormCustomValues.PrepareForHistoryViewer(this);
            }
            // FormDataEntryDalratra_DoubleClick is reached through this menu item, not through a
            // form double-click.
            CreateMenuItem(this.StyleMenuItem, "Replay", Dalratra.Properties.Resources.Pic144, 6).Click += new EventHandler(FormDataEntryDalratra_DoubleClick);
        }
             
        /// <summary>
        /// Navigates to the record identified by CurrentGuide, and does nothing when it is empty.
        /// Both the header item created in FormDataEntryDalratra_Load and MenuGotoGuide (Shift+F5,
        /// via rama_Click) end here.
        /// </summary>
        void item2_Click(object sender, EventArgs e)
        {
            if (!Functions.NoText(CurrentGuide)) DataEntryMethods.GotoRecord(CurrentGuide, this, true);
        }

        /// <summary>
        /// Opens the changes log dialog, passing this form to ShowMe.
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            FormChangesLog frmChanges = new FormChangesLog();
            frmChanges.ShowMe(this);
        }

        /// <summary>
        /// Raise AfterRecordLoad
        /// </summary>
        public void SetAfterRecordLoaded()
        {
            // Uses the empty handler added in the constructor, so the raise itself cannot hit a
            // null delegate.
            AfterRecordLoad(this, null);
        }

        void FormDataEntryDalratra_AfterRecordLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the "OpenGuide" command through DatabaseVoids with this form as the last argument.
        /// </summary>
        void item1_Click(object sender, EventArgs e)
        {
            DatabaseVoids.RunCommand("OpenGuide", 0, "", "", null, false, this);
        }

        void obdavoToolStripItem1_Click(object sender, EventArgs e)
        {
            if (CurrentGuide.Length > 0) new FrmRelations().ShowMe(this, CurrentGuide);
        }

        /// <summary>
        /// Once the record is deleted, update and delete stay disabled until another load or
        /// new-record flow re-enables them.
        /// </summary>
        void FormDataEntryDalratra_DataRecordDeleted(object sender, EventArgs e)
        {
            BtnDelete.Enabled = false;
            BtnUpdate.Enabled = false;
        }

        void FormDataEntryDalratra_Shown(object sender, EventArgs e)
        {
            // The pending text is copied only into a blank form (no CurrentGuide) with a target
            // control, then cleared so it is used once.
            if (DataEntryMethods.NewCardTempText.Length > 0 && CurrentGuide.Length == 0 && ControlToGetNewText != null)
            {
                ControlToGetNewText.Text = DataEntryMethods.NewCardTempText;
                DataEntryMethods.NewCardTempText = "";
            }
            // PostedChanged and SecurityLevelChanged share one static handler, so both a
            // post-state change and a security change go through the same refresh.
            PostedChanged += new EventHandler(DataEntryMethods.FormDataEntryDalratra_PostedChanged);
            this.SecurityLevelChanged += new EventHandler(DataEntryMethods.FormDataEntryDalratra_PostedChanged);
            // Expects ItemMenuChangesLog to have been assigned by FormDataEntryDalratra_Load
            // before the form is shown.
            ToolStripItem t = ItemMenuChangesLog;
            t.Text = t.Text + "";
            // Date changes drive rate recalculation through CardDateControl_ValueChanged.
            if (DataDateControl != null) DataDateControl.ValueChanged += new EventHandler(CardDateControl_ValueChanged);
            FormOperations.LoadTabOrder(this);
        }

        /// <summary>
        /// Shows or hides the print button. False by default.
        /// </summary>
        public bool AllowPrinting
        {
            // Also shows or hides BtnPrint. LayoutButtons never positions BtnPrint, so it keeps
            // its designer location.
            set
            {
                _AllowPrinting = value;
                BtnPrint.Visible = _AllowPrinting;
            }
            get
            {
                return _AllowPrinting;
            }
        }

        /// <summary>
        /// Stacks the five operation buttons in one right-aligned column, bottom to top: Close,
        /// Delete, Update, New, Insert, with 6-pixel gaps. The offsets depend on visual styles. For
        /// example, with styles on (c=8, c1=11) and a 552×356 form, Left = 552−(88+35+11) = 418 and
        /// Close.Top = 356−112 = 244. Delete then goes to 215, Update to 186, New to 157 and Insert
        /// to 128.
        /// </summary>
        internal void LayoutButtons()
        {
            if (CancelSetLocation) return;
            int c = 0;
            int c1 = 0;
            if (Environment.OSVersion.Version.Major >= 6 && Application.VisualStyleState > 0)
            {
                c = 8;
                c1 = 11;
            }
            else
            {
                c = -2;
                c1 = 7;
            }
            // Every button takes BtnClose's Left, and each Top is derived from the button below
            // it, so BtnClose must be placed first.
            BtnClose.Left = this.Width - (BtnClose.Width + 35 + c1);
            BtnDelete.Left = BtnClose.Left;
            BtnInsert.Left = BtnClose.Left;
            BtnUpdate.Left = BtnClose.Left;
            BtnNew.Left = BtnClose.Left;
            BtnClose.Top = this.Height - (104 + c);
            BtnDelete.Top = BtnClose.Top - (BtnClose.Height + 6);
            BtnUpdate.Top = BtnDelete.Top - (BtnDelete.Height + 6);
            BtnNew.Top = BtnUpdate.Top - (BtnUpdate.Height + 6);
            BtnInsert.Top = BtnNew.Top - (BtnNew.Height + 6);
        }

        void FormDataEntryDalratra_ManageTsRecord(object sender, EventArgs e)
        {
            if (AutoSetOperations) LayoutButtons();
        }

        /// <summary>
        /// The Enabled check matters because the hidden Ctrl+Down shortcut reaches this handler
        /// even when the toolbar button is disabled. The same holds for the three navigation
        /// handlers below.
        /// </summary>
        void PNext_Click(object sender, EventArgs e)
        {
            if (!PNext.Enabled) return;
            DataEntryMethods.GotoRecord(FormCommand.GotoNextRecord, this);
        }

        void PPrev_Click(object sender, EventArgs e)
        {
            if (!PPrev.Enabled) return;
            DataEntryMethods.GotoRecord(FormCommand.GotoPrevuisRecord, this);

        }

        void PLast_Click(object sender, EventArgs e)
        {
            if (!PLast.Enabled) return;
            DataEntryMethods.GotoRecord(FormCommand.GotoLastRecord, this);
        }

        void PFirst_Click(object sender, EventArgs e)
        {
            if (!PFirst.Enabled) return;
            DataEntryMethods.GotoRecord(FormCommand.GotoFirstRecord, this);
        }

        /// <summary>
        /// Reached by the F4 shortcut. It runs whatever command BtnInsert currently holds, but only
        /// while that button is visible.
        /// </summary>
        void BtnNewAfterLoanReturn_Click(object sender, EventArgs e)
        {
            if (BtnInsert.Visible) RunFormCommand(BtnInsert.MyCommand);
        }

        /// <summary>
        /// All operation commands funnel through DataEntryMethods.RunFormCommand with this form.
        /// </summary>
        void RunFormCommand(FormCommand MyCommand)
        {
            DataEntryMethods.RunFormCommand(this, MyCommand);
        }

        /// <summary>
        /// New and Insert are gated on Visible, while Update, Delete and Print are gated on
        /// Enabled.
        /// </summary>
        void BtnNew_Click(object sender, EventArgs e)
        {
            if (BtnNew.Visible) RunFormCommand(BtnNew.MyCommand);
        }

        void BtnUpdate_Click(object sender, EventArgs e)
        {
            if (BtnUpdate.Enabled) RunFormCommand(BtnUpdate.MyCommand);
        }

        void BtnDelete_Click(object sender, EventArgs e)
        {
            if (BtnDelete.Enabled) RunFormCommand(BtnDelete.MyCommand);
        }

        /// <summary>
        /// Add a parameter to be used when loading the block rules.
        /// </summary>
        /// <param name="Prm">Parameter name.</param>
        /// <param name="Vlu">Parameter value.</param>
        public void AddExtraBlockRuleRama(string Prm, string Vlu)
        {
            // Creates the list lazily. Duplicate parameter names are appended as separate entries.
            if (ExtraBlockRulesParams == null) ExtraBlockRulesParams = new List<TowStringsValue>();
            ExtraBlockRulesParams.Add(new TowStringsValue(Prm, Vlu));
        }

        /// <summary>
        /// Order matters here. TsRecord is bottom-aligned to BtnClose's current Top before
        /// LayoutButtons moves it; for example, with the designer values 286 − (29 − 23) = 280.
        /// </summary>
        void FormDataEntryDalratra_Loaded(object sender, EventArgs e)
        {
            if (cardCurrency != null) cardCurrency.ValueChanged += new EventHandler(CurrencyCtr_ValueChanged);
            TsRecord.Top = BtnClose.Top - (TsRecord.Height - BtnClose.Height);
            if (AutoSetOperations) LayoutButtons();
            // Record events are subscribed here, so record loads or new records before FormLoaded
            // do not reach CheckMethods.
            this.DataRecordNew += new EventHandler(FormDataEntryDalratra_DataRecordNew);
            this.DataRecordLoaded += new EventHandler(FormDataEntryDalratra_DataRecordLoaded);
            LoadGroupPolicy();
            if (DatabaseProperties.IsUsingBlockCards)
                FormOperations.StaticForms.LoadBlockRules(this, ExtraBlockRulesParams, BlockRulesReadOnly);
            // A button is hidden only when both the posted and unposted access levels are below 1.
            // The button above then drops into the freed slot. A later resize that runs
            // LayoutButtons restores the full column positions for all five buttons, hidden ones
            // included.
            if (DatabaseProperties.PreventUpdate_Delete)
            {
                if (AccessLevel.Updating < 1 && AccessLevel.UpdatingUnPosted < 1)
                {
                    BtnUpdate.Visible = false;
                    BtnInsert.Top = BtnUpdate.Top;
                }
                if (AccessLevel.Deleting < 1 && AccessLevel.DeletingUnPosted < 1)
                {
                    BtnDelete.Visible = false;
                    BtnNew.Top = BtnDelete.Top;
                }
            }
        }

        /// <summary>
        /// Load Security and group before insert new record.
        /// </summary>
        public void LoadGroupPolicy()
        {
            // When the form's group is separate and the user has data groups, new records get the
            // current group as an extra saved value. One ExtraConditions entry per user group lets
            // all of them be read. Without data groups, Group becomes a save key instead.
            // Otherwise the current group and user are saved as extras only if HaveUserInfo
            // allows. Each call appends the conditions again.
            if (!Statics.SeparateGroup) return;
            if (UserProperties.Group.IsSeparate(this))
            {
                if (DatabaseProperties.CurrentUser.DataGroups.Count > 0)
                {
                    ExtraToSave["Group"] = Statics.CurrentGroup;
                    foreach (string g in DatabaseProperties.CurrentUser.DataGroups) ExtraConditions.Add(new TowStringsValue("Group", g));
                }
                else KeysToSave["Group"] = Statics.CurrentGroup;
            }
            else
            {
                if (UserProperties.Group.HaveUserInfo(this))
                {
                    ExtraToSave["Group"] = Statics.CurrentGroup;
                    ExtraToSave["User"] = Statics.CurrentUser;
                }
            }
        }

        void CardDateControl_ValueChanged(object sender, EventArgs e)
        {
            // The rate is refreshed only outside ShowData, when not suppressed, and with a
            // non-empty currency and a rate control. Without DataDateControl the date passed is 0.
            if (!InShowData && !BreakDateChange && cardCurrency != null && cardCurrency.Value.Length > 0)
                if(cardRate != null)
                {
                    double YYY = Classes.DatabaseValues.CurrencyRate(cardCurrency.Value, "", DataDateControl == null ? 0 : (int)DataDateControl.DateValue);
                    // Assigns only when the looked-up rate differs from the shown one.
                    if (YYY != cardRate.Value) cardRate.Value = YYY;
                }
        }

        void FormDataEntryDalratra_DataRecordLoaded(object sender, EventArgs e)
        {
            CheckMethods();
        }

        /// <summary>
        /// By setting this property, control will get focus after a new record is created and after ReSelect.
        /// </summary>
        public Control StartOnControl
        {
            get { return _StartOnControl; }
            set { _StartOnControl = value; }
        }

        /// <summary>
        /// After a new record, print availability is recomputed, the form is selected, and then
        /// StartOnControl gets focus if set.
        /// </summary>
        void FormDataEntryDalratra_DataRecordNew(object sender, EventArgs e)
        {
            CheckMethods();
            BtnPrint.Enabled = DataEntryMethods.AllowPrinting(this, false, false);
            this.Select();
            if (_StartOnControl != null) StartOnControl.Focus();
        }

        /// <summary>
        /// Set focus back on form after a short delay.
        /// </summary>
        public void ReSelect()
        {
            // Delays refocusing by 500 ms. Calls while the timer is running reuse the same timer,
            // so at most one refocus is pending.
            if (HidePreviewForPrint)return;
            if (TimerDelayShowReSelect == null)
            {
                TimerDelayShowReSelect = new Timer();
                TimerDelayShowReSelect.Interval = 500;
                TimerDelayShowReSelect.Tick += new EventHandler(TimerDelayShowReSelect_Tick);
            }
            TimerDelayShowReSelect.Enabled = true;
        }

        void TimerDelayShowReSelect_Tick(object sender, EventArgs e)
        {
            TimerDelayShowReSelect.Enabled = false;
            this.Select();
            if (_StartOnControl != null) StartOnControl.Focus();
        }

        /// <summary>
        /// Subscribed only when cardCurrency exists, so cardCurrency is non-null here. The date
        /// comes from CardDateControl, or 0 when it is absent.
        /// </summary>
        void CurrencyCtr_ValueChanged(object sender, EventArgs e)
        {
            if (BreakLocalOperations) return;
            if (cardCurrency.Value.Length > 0 && cardRate != null)
            {
                cardRate.Value = Classes.DatabaseValues.CurrencyRate(cardCurrency.Value, "", CardDateControl != null ? (int)CardDateControl.DateValue : 0);
                VoidMethods();
            }
        }

        void VoidMethods()
        {
            // The rate is editable only when the upper-cased currency equals
            // DatabaseProperties.DefaultCurrency; for example, "usd" matches "USD".
            cardRate.Enabled = cardCurrency.Value.ToUpper() == DatabaseProperties.DefaultCurrency;
        }

        /// <summary>
        /// Same rule as VoidMethods, with null checks. An empty currency leaves cardRate.Enabled
        /// unchanged.
        /// </summary>
        public void CheckMethods()
        {
            if (cardCurrency != null && cardRate != null)
                if (cardCurrency.Value.Length > 0 && cardRate != null)
                    cardRate.Enabled = cardCurrency.Value.ToUpper() == DatabaseProperties.DefaultCurrency;
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            // ReSelect runs even when the print button is disabled.
            if (BtnPrint.Enabled) RunFormCommand(BtnPrint.MyCommand);
            ReSelect();
        }

        /// <summary>
        /// F11 opens the HTML viewer command.
        /// </summary>
        void CustomButton1_Click(object sender, EventArgs e)
        {
            DatabaseVoids.RunCommand("HTMLViewer");
        }

        void PSearch_Click(object sender, EventArgs e)
        {
            string WheN = "";
            // Builds a count query over SaveInTable restricted by the form's current condition.
            // For example, a condition "X = 1" on table T gives "Select Count(GuideID) from T
            // Where X = 1". An empty condition counts the whole table.
            WheN = DataEntryMethods.FormDataCondition(this);
            if (WheN.Length > 0)
            {
                WheN = " Where " + WheN;
            }
            // With no matching rows, a tip is shown on the toolbar and no search form opens.
            if (Functions.GetNumber("Select Count(GuideID) from " + SaveInTable + WheN, DataAccessingType.Scalar) < 1)
            {
                ShowTip(this.TsRecord, "FormSearcherNoRecordFound");
                return;
            }            
            FormSearcher SearchGuide = new FormSearcher();
            if (ExtraCndt != null && ExtraCndt.Count > 0) SearchGuide.PrepareExtraCndt(ExtraCndt);
            // The searcher carries this form's name, and ShowMe receives the form itself.
            SearchGuide.Name = this.Name + "";
            SearchGuide.ShowMe(this);
        }

        void report1_Click(object sender, EventArgs e)
        {
            // Ctrl+Y opens an HTML print preview of this form, titled with the form's Text.
            new Dalratra.Forms.Tools.HTMLPrint.FrmHTMLPrintPreview(this).ShowMe(this, Text, null);
        }

        void rama_Click(object sender, EventArgs e)
        {
            // Shift+F5 shares item2_Click's navigation to CurrentGuide.
            item2_Click(sender, e);
        }

        void FormDataEntryDalratra_Load(object sender, EventArgs e)
        {
            // Runs on FormWillBeLoad. The header item and separator are added here, and the stored
            // item is later read by the Shown handler.
            ItemMenuChangesLog = AddHeaderMenu("FormChangesLog", Dalratra.Properties.Resources.Pic018);
            ToolStripSeparator s = new ToolStripSeparator();
            AddCutomItemToMenu(s);
            ItemMenuChangesLog.Click += new EventHandler(item2_Click);
        }

        void FormDataEntryDalratra_DoubleClick(object sender, EventArgs e)
        {
            // Reached from the "Replay" style menu item and rebuilds this form's tab order.
            FormOperations.SetTabOrder(this);
        }

        #endregion
    }
}
