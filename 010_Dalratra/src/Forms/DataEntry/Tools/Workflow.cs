/*
 * Builds a form that lists records of one card type, filtered by a date range, a type filter and
 * the checked priority levels, and lets the user flag rows and write assignment rows for them.
 * ShowMe(string) reads the workflow definition row and sets _PrType and wordFilter. The
 * FormWillBeLoad handler then fills the combos, the level list and the grid columns for that type,
 * and the Load handler sets the caption and the key fields. ShowGridData turns the filters into
 * SQL through BuildStatement, fills the upper grid and writes a figure from a second query into
 * each level's caption. The action handlers loop over rows whose flag column is set, run SQL for
 * each, and reload the grid afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.Reports.Controls;
using Dalratra.Properties;
using Control = System.Windows.Forms.Control;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public class Workflow : XtrCloseForm
    {
        private IContainer components;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar obdavoNavigationBar1;
        private Separator separator1;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton1;
        private Separator separator2;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton2;
        private Separator separator3;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox1;
        private XtrDataCombo xtrDataCombo1;
        private XtrDataDate xtrDataDate1;
        private XtrButton xtrButton1;
        private XtrDataDate xtrDataDate2;
        private StyledCheckBoxes obdavoListBox1;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
        private XtrButton xtrButton2;
        private XtrDataCombo xtrDataCombo2;
        private XtrButton xtrButton3;
        private AthDataGridD xtrEnterDataGrid1;
        private iGCellStyle iGCellStyle1;
        private iGColHdrStyle iGColHdrStyle1;
        private iGCellStyle iGCellStyle2;
        private XtrDataCombo xtrDataCombo3;
        private XtrButton xtrButton4;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox2;
        private XtrEnterDataGrid xtrEnterDataGrid2;
        private iGCellStyle iGCellStyle3;
        private iGColHdrStyle iGColHdrStyle2;
        private iGCellStyle iGCellStyle4;
        private ImageList ImageUser;
        private iGDropDownList iGDropDownList1;
        /// <summary>
        /// Wraps xtrEnterDataGrid2 and holds the key-field definitions added in Workflow_Load; its
        /// keys are the same strings offered by the combo column built in Work_work_Load.
        /// </summary>
        private MultiTasksField tasksField;
        /// <summary>
        /// Maps each level number to its title; filled by AddLevel and read by ShowGridData with
        /// the Level value returned from the database.
        /// </summary>
        private IntAndStringCollection _Levels;
        /// <summary>
        /// Type value compared with the statement's type field in BuildStatement; when it is empty
        /// the filter uses the [ByType] subquery instead.
        /// </summary>
        private string wordFilter = "";
        /// <summary>
        /// Card type read in ShowMe(string); it selects the security items, the combo column
        /// entries and the statement builder, so it must be set before the load handlers run.
        /// </summary>
        private ICardType _PrType;
        /// <summary>
        /// Positioned on the workflow row by ShowMe(string); Workflow_Load reads the caption field
        /// from it, so it must exist by then.
        /// </summary>
        private TBReader _MainReader;
        /// <summary>
        /// Re-entry guard for xtrDataBox1_OnNewValue while that handler assigns the date controls.
        /// </summary>
        private bool SearchReplace;
        /// <summary>
        /// Fetched lazily by BuildStatement and reused for the life of the form; the action
        /// handlers read ForType and call RunOperationsAfterSave on it, so they depend on
        /// ShowGridData having run first.
        /// </summary>
        private GeneralStatementsBuilder _SelectedStatements;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Handler wiring does not follow the control names: xtrButton1 runs
        /// xtrButton2_Click, xtrButton2 runs ClearSelection_Click, xtrButton4 runs
        /// xtrButton1_Click, and xtrButton3 runs xtrButton3_Click. obdavoGroupBox2 starts hidden
        /// and is tied to obdavoToggleButton2, as obdavoGroupBox1 is tied to obdavoToggleButton1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Workflow));
            this.obdavoNavigationBar1 = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.separator1 = new Elegant.Ui.Separator();
            this.obdavoToggleButton1 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.obdavoGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.xtrEnterDataGrid1 = new Dalratra.Controls.EnterDataXtra.AthDataGridD();
            this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.xtrDataCombo3 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.xtrDataCombo2 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.xtrDataCombo1 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.xtrDataDate1 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.xtrButton3 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrButton4 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrButton2 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrDataDate2 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.separator2 = new Elegant.Ui.Separator();
            this.obdavoToggleButton2 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.obdavoGroupBox2 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.xtrEnterDataGrid2 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGCellStyle3 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle2 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle4 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.separator3 = new Elegant.Ui.Separator();
            this.obdavoListBox1 = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            ((System.ComponentModel.ISupportInitialize) (this.Errp)).BeginInit();
            this.obdavoNavigationBar1.SuspendLayout();
            this.obdavoGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.xtrEnterDataGrid1)).BeginInit();
            this.obdavoGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.xtrEnterDataGrid2)).BeginInit();
            this.SuspendLayout();
            this.BtClose.Location = new System.Drawing.Point(668, 473);
            this.obdavoNavigationBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.obdavoNavigationBar1.Controls.Add(this.separator1);
            this.obdavoNavigationBar1.Controls.Add(this.obdavoToggleButton1);
            this.obdavoNavigationBar1.Controls.Add(this.separator2);
            this.obdavoNavigationBar1.Controls.Add(this.obdavoToggleButton2);
            this.obdavoNavigationBar1.Controls.Add(this.separator3);
            this.obdavoNavigationBar1.Location = new System.Drawing.Point(6, 9);
            this.obdavoNavigationBar1.Name = "obdavoNavigationBar1";
            this.obdavoNavigationBar1.Size = new System.Drawing.Size(151, 162);
            this.obdavoNavigationBar1.TabIndex = 64;
            this.obdavoNavigationBar1.Text = "obdavoNavigationBar1";
            this.obdavoNavigationBar1.RtlTranslateLeftRight = false;
            this.obdavoNavigationBar1.RtlTranslateAlignment = false;
            this.obdavoNavigationBar1.RtlTranslateContent = false;
            this.separator1.Location = new System.Drawing.Point(2, 2);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Bottom;
            this.separator1.Size = new System.Drawing.Size(147, 5);
            this.separator1.TabIndex = 8;
            this.obdavoToggleButton1.Location = new System.Drawing.Point(2, 9);
            this.obdavoToggleButton1.MyGroupBox = this.obdavoGroupBox1;
            this.obdavoToggleButton1.Name = "obdavoToggleButton1";
            this.obdavoToggleButton1.Pressed = true;
            this.obdavoToggleButton1.Size = new System.Drawing.Size(147, 28);
            this.obdavoToggleButton1.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("SmallImage", ((System.Drawing.Image)(resources.GetObject("obdavoToggleButton1.Images"))))});
            this.obdavoToggleButton1.TabIndex = 1;
            this.obdavoToggleButton1.Text = StringLookup.StringPool.GetString2(49890);
            this.obdavoToggleButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoToggleButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoToggleButton1.Word = StringLookup.StringPool.GetString2(49890);
            this.obdavoGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.obdavoGroupBox1.Controls.Add(this.xtrEnterDataGrid1);
            this.obdavoGroupBox1.Controls.Add(this.xtrDataCombo3);
            this.obdavoGroupBox1.Controls.Add(this.xtrDataCombo2);
            this.obdavoGroupBox1.Controls.Add(this.xtrDataCombo1);
            this.obdavoGroupBox1.Controls.Add(this.xtrDataDate1);
            this.obdavoGroupBox1.Controls.Add(this.xtrButton3);
            this.obdavoGroupBox1.Controls.Add(this.xtrButton4);
            this.obdavoGroupBox1.Controls.Add(this.xtrButton2);
            this.obdavoGroupBox1.Controls.Add(this.xtrButton1);
            this.obdavoGroupBox1.Controls.Add(this.xtrDataDate2);
            this.obdavoGroupBox1.Location = new System.Drawing.Point(163, 9);
            this.obdavoGroupBox1.Name = "obdavoGroupBox1";
            this.obdavoGroupBox1.RelatedControl = null;
            this.obdavoGroupBox1.ReplasmentLabel = "";
            this.obdavoGroupBox1.Size = new System.Drawing.Size(612, 456);
            this.obdavoGroupBox1.TabIndex = 74;
            this.obdavoGroupBox1.Word = "";
            this.xtrEnterDataGrid1.AfectRowSaveEvent = true;
            this.xtrEnterDataGrid1.AllowAddRows = false;
            this.xtrEnterDataGrid1.AllowDeleteRows = false;
            this.xtrEnterDataGrid1.AllowUserToSortData = true;
            this.xtrEnterDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right)));
            this.xtrEnterDataGrid1.AutoLoadData = true;
            this.xtrEnterDataGrid1.AutoSaveData = true;
            this.xtrEnterDataGrid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.xtrEnterDataGrid1.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.xtrEnterDataGrid1.ClearOnNew = true;
            this.xtrEnterDataGrid1.CurrencyField = "";
            this.xtrEnterDataGrid1.CustomShowSource = "";
            this.xtrEnterDataGrid1.DefaultCol.CellStyle = this.iGCellStyle1;
            this.xtrEnterDataGrid1.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.xtrEnterDataGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid1.Header.Height = 19;
            this.xtrEnterDataGrid1.IsNeeded = true;
            this.xtrEnterDataGrid1.Location = new System.Drawing.Point(9, 108);
            this.xtrEnterDataGrid1.MainField = "";
            this.xtrEnterDataGrid1.MinRowsCount = 0;
            this.xtrEnterDataGrid1.Name = "xtrEnterDataGrid1";
            this.xtrEnterDataGrid1.NeedToSetChange = true;
            this.xtrEnterDataGrid1.ReadOnly = false;
            this.xtrEnterDataGrid1.RecordGuideField = "Id";
            this.xtrEnterDataGrid1.RowTextCol.CellStyle = this.iGCellStyle2;
            this.xtrEnterDataGrid1.SaveinTable = "";
            this.xtrEnterDataGrid1.SearchFormEnable = false;
            this.xtrEnterDataGrid1.ShowNumbers = true;
            this.xtrEnterDataGrid1.Size = new System.Drawing.Size(593, 309);
            this.xtrEnterDataGrid1.TabIndex = 74;
            this.xtrEnterDataGrid1.TreeCol = null;
            this.xtrEnterDataGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid1.UseProgramStyle = true;
            this.xtrEnterDataGrid1.WindowKey = "";
            this.xtrEnterDataGrid1.Word = "";
            this.xtrDataCombo3.ClearOnNew = false;
            this.xtrDataCombo3.DataValue = null;
            this.xtrDataCombo3.DefaultValue = null;
            this.xtrDataCombo3.DisplayMemberIsTerm = false;
            this.xtrDataCombo3.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.xtrDataCombo3.EditMode = false;
            this.xtrDataCombo3.EnableFilter = false;
            this.xtrDataCombo3.ImageList = null;
            this.xtrDataCombo3.InsertText = "";
            this.xtrDataCombo3.IsNeeded = false;
            this.xtrDataCombo3.Location = new System.Drawing.Point(340, 76);
            this.xtrDataCombo3.Name = "xtrDataCombo3";
            this.xtrDataCombo3.OrderField = StringLookup.StringPool.GetString2(5704);
            this.xtrDataCombo3.ReserveWord = "";
            this.xtrDataCombo3.SaveInField = "";
            this.xtrDataCombo3.SearchCondition = "";
            this.xtrDataCombo3.Size = new System.Drawing.Size(262, 21);
            this.xtrDataCombo3.SuppressSearchMessage = false;
            this.xtrDataCombo3.SourceStatement = "";
            this.xtrDataCombo3.TabIndex = 73;
            this.xtrDataCombo3.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.xtrDataCombo3.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.xtrDataCombo3.Word = "تمامی اشخاص";
            this.xtrDataCombo2.ClearOnNew = false;
            this.xtrDataCombo2.DataValue = null;
            this.xtrDataCombo2.DefaultValue = null;
            this.xtrDataCombo2.DisplayMemberIsTerm = false;
            this.xtrDataCombo2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.xtrDataCombo2.EditMode = false;
            this.xtrDataCombo2.EnableFilter = false;
            this.xtrDataCombo2.ImageList = null;
            this.xtrDataCombo2.InsertText = "";
            this.xtrDataCombo2.IsNeeded = false;
            this.xtrDataCombo2.ItemHeight = 36;
            this.xtrDataCombo2.Location = new System.Drawing.Point(9, 76);
            this.xtrDataCombo2.Name = "xtrDataCombo2";
            this.xtrDataCombo2.OrderField = StringLookup.StringPool.GetString2(5704);
            this.xtrDataCombo2.ReserveWord = "";
            this.xtrDataCombo2.SaveInField = "";
            this.xtrDataCombo2.SearchCondition = "";
            this.xtrDataCombo2.Size = new System.Drawing.Size(291, 21);
            this.xtrDataCombo2.SuppressSearchMessage = false;
            this.xtrDataCombo2.SourceStatement = "";
            this.xtrDataCombo2.TabIndex = 73;
            this.xtrDataCombo2.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.xtrDataCombo2.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.xtrDataCombo2.Word = StringLookup.StringPool.GetString2(1123220);
            this.xtrDataCombo1.ClearOnNew = false;
            this.xtrDataCombo1.DataValue = null;
            this.xtrDataCombo1.DefaultValue = null;
            this.xtrDataCombo1.DisplayMemberIsTerm = false;
            this.xtrDataCombo1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.xtrDataCombo1.EditMode = false;
            this.xtrDataCombo1.EnableFilter = false;
            this.xtrDataCombo1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.xtrDataCombo1.ImageList = null;
            this.xtrDataCombo1.InsertText = "";
            this.xtrDataCombo1.IsNeeded = false;
            this.xtrDataCombo1.ItemHeight = 36;
            this.xtrDataCombo1.Location = new System.Drawing.Point(6, 14);
            this.xtrDataCombo1.Name = "xtrDataCombo1";
            this.xtrDataCombo1.OrderField = StringLookup.StringPool.GetString2(5704);
            this.xtrDataCombo1.ReserveWord = "";
            this.xtrDataCombo1.SaveInField = "";
            this.xtrDataCombo1.SearchCondition = "";
            this.xtrDataCombo1.Size = new System.Drawing.Size(483, 24);
            this.xtrDataCombo1.SuppressSearchMessage = false;
            this.xtrDataCombo1.SourceStatement = "";
            this.xtrDataCombo1.TabIndex = 73;
            this.xtrDataCombo1.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.xtrDataCombo1.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.xtrDataCombo1.Word = "تسویه با اشخاص";
            this.xtrDataCombo1.OnNewValue += new System.EventHandler(this.xtrDataBox1_OnNewValue);
            this.xtrDataDate1.AllowNullValues = true;
            this.xtrDataDate1.DateFormat = DateFormats.MinusShort;
            this.xtrDataDate1.DateType = IDateType.Miladi;
            this.xtrDataDate1.DateValue = 44676D;
            this.xtrDataDate1.DefaultValue = new System.DateTime(0L);
            this.xtrDataDate1.Location = new System.Drawing.Point(234, 44);
            this.xtrDataDate1.MaximumSize = new System.Drawing.Size(50, 21);
            this.xtrDataDate1.Name = "xtrDataDate1";
            this.xtrDataDate1.OnlyDate = false;
            this.xtrDataDate1.RelatedTimeControl = null;
            this.xtrDataDate1.SaveInField = "";
            this.xtrDataDate1.Size = new System.Drawing.Size(194, 21);
            this.xtrDataDate1.TabIndex = 72;
            this.xtrDataDate1.Text = StringLookup.StringPool.GetString2(1120988);
            this.xtrDataDate1.Value = new System.DateTime(2022, 4, 27, 0, 0, 0, 0);
            this.xtrDataDate1.ValueEquation = "";
            this.xtrDataDate1.Word = "تا";
            this.xtrButton3.Location = new System.Drawing.Point(438, 44);
            this.xtrButton3.MyCommand = FormCommand.None;
            this.xtrButton3.Name = "xtrButton3";
            this.xtrButton3.Size = new System.Drawing.Size(164, 21);
            this.xtrButton3.TabIndex = 69;
            this.xtrButton3.Text = "ارسال پیام";
            this.xtrButton3.Word = "ارسال پیام";
            this.xtrButton3.Click += new System.EventHandler(this.xtrButton3_Click);
            this.xtrButton4.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xtrButton4.Location = new System.Drawing.Point(9, 423);
            this.xtrButton4.MyCommand = FormCommand.None;
            this.xtrButton4.Name = "xtrButton4";
            this.xtrButton4.Size = new System.Drawing.Size(168, 21);
            this.xtrButton4.TabIndex = 69;
            this.xtrButton4.Text = "انتخاب همه";
            this.xtrButton4.Word = "انتخاب همه";
            this.xtrButton4.Click += new System.EventHandler(this.xtrButton1_Click);
            this.xtrButton2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrButton2.Location = new System.Drawing.Point(262, 423);
            this.xtrButton2.MyCommand = FormCommand.None;
            this.xtrButton2.Name = "xtrButton2";
            this.xtrButton2.Size = new System.Drawing.Size(168, 21);
            this.xtrButton2.TabIndex = 69;
            this.xtrButton2.Text = "ابطال انتخاب همه";
            this.xtrButton2.Word = "ابطال انتخاب همه";
            this.xtrButton2.Click += new System.EventHandler(this.ClearSelection_Click);
            this.xtrButton1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrButton1.Location = new System.Drawing.Point(436, 423);
            this.xtrButton1.MyCommand = FormCommand.None;
            this.xtrButton1.Name = "xtrButton1";
            this.xtrButton1.Size = new System.Drawing.Size(168, 21);
            this.xtrButton1.TabIndex = 69;
            this.xtrButton1.Text = "واگذاری";
            this.xtrButton1.Word = "واگذاری";
            this.xtrButton1.Click += new System.EventHandler(this.xtrButton2_Click);
            this.xtrDataDate2.AllowNullValues = true;
            this.xtrDataDate2.DateFormat = DateFormats.MinusShort;
            this.xtrDataDate2.DateType = IDateType.Miladi;
            this.xtrDataDate2.DateValue = 44676D;
            this.xtrDataDate2.DefaultValue = new System.DateTime(0L);
            this.xtrDataDate2.Location = new System.Drawing.Point(28, 44);
            this.xtrDataDate2.MaximumSize = new System.Drawing.Size(50, 21);
            this.xtrDataDate2.Name = "xtrDataDate2";
            this.xtrDataDate2.OnlyDate = false;
            this.xtrDataDate2.RelatedTimeControl = null;
            this.xtrDataDate2.SaveInField = "";
            this.xtrDataDate2.Size = new System.Drawing.Size(194, 21);
            this.xtrDataDate2.TabIndex = 71;
            this.xtrDataDate2.Text = StringLookup.StringPool.GetString2(1120988);
            this.xtrDataDate2.Value = new System.DateTime(2022, 4, 27, 0, 0, 0, 0);
            this.xtrDataDate2.ValueEquation = "";
            this.xtrDataDate2.Word = "وارجاعات";
            this.separator2.Location = new System.Drawing.Point(2, 39);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Bottom;
            this.separator2.Size = new System.Drawing.Size(147, 5);
            this.separator2.TabIndex = 2;
            this.obdavoToggleButton2.Location = new System.Drawing.Point(2, 46);
            this.obdavoToggleButton2.MyGroupBox = this.obdavoGroupBox2;
            this.obdavoToggleButton2.Name = "obdavoToggleButton2";
            this.obdavoToggleButton2.Size = new System.Drawing.Size(147, 28);
            this.obdavoToggleButton2.Images.AddRange(new Elegant.Ui.ControlImage[] {
                        new Elegant.Ui.ControlImage("SmallImage", ((System.Drawing.Image)(resources.GetObject("obdavoToggleButton2.Images"))))});
            this.obdavoToggleButton2.TabIndex = 3;
            this.obdavoToggleButton2.Text = "ابطال انتخاب همه";
            this.obdavoToggleButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoToggleButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoToggleButton2.Word = "ابطال انتخاب همه";
            this.obdavoGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.obdavoGroupBox2.Controls.Add(this.xtrEnterDataGrid2);
            this.obdavoGroupBox2.Location = new System.Drawing.Point(163, 9);
            this.obdavoGroupBox2.Name = "obdavoGroupBox2";
            this.obdavoGroupBox2.RelatedControl = null;
            this.obdavoGroupBox2.ReplasmentLabel = "";
            this.obdavoGroupBox2.Size = new System.Drawing.Size(612, 456);
            this.obdavoGroupBox2.TabIndex = 76;
            this.obdavoGroupBox2.Visible = false;
            this.obdavoGroupBox2.Word = "";
            this.xtrEnterDataGrid2.AfectRowSaveEvent = false;
            this.xtrEnterDataGrid2.AllowAddRows = true;
            this.xtrEnterDataGrid2.AllowDeleteRows = true;
            this.xtrEnterDataGrid2.AllowUserToSortData = true;
            this.xtrEnterDataGrid2.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right)));
            this.xtrEnterDataGrid2.AutoLoadData = true;
            this.xtrEnterDataGrid2.AutoSaveData = true;
            this.xtrEnterDataGrid2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.xtrEnterDataGrid2.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.xtrEnterDataGrid2.ClearOnNew = true;
            this.xtrEnterDataGrid2.CurrencyField = "";
            this.xtrEnterDataGrid2.CustomShowSource = "";
            this.xtrEnterDataGrid2.DefaultCol.CellStyle = this.iGCellStyle3;
            this.xtrEnterDataGrid2.DefaultCol.ColHdrStyle = this.iGColHdrStyle2;
            this.xtrEnterDataGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid2.Header.Height = 19;
            this.xtrEnterDataGrid2.IsNeeded = true;
            this.xtrEnterDataGrid2.Location = new System.Drawing.Point(3, 16);
            this.xtrEnterDataGrid2.MainField = "";
            this.xtrEnterDataGrid2.MinRowsCount = 100;
            this.xtrEnterDataGrid2.Name = "xtrEnterDataGrid2";
            this.xtrEnterDataGrid2.NeedToSetChange = true;
            this.xtrEnterDataGrid2.ReadOnly = false;
            this.xtrEnterDataGrid2.RecordGuideField = "";
            this.xtrEnterDataGrid2.RowTextCol.CellStyle = this.iGCellStyle4;
            this.xtrEnterDataGrid2.SaveinTable = "";
            this.xtrEnterDataGrid2.SearchFormEnable = false;
            this.xtrEnterDataGrid2.ShowNumbers = true;
            this.xtrEnterDataGrid2.Size = new System.Drawing.Size(606, 437);
            this.xtrEnterDataGrid2.TabIndex = 70;
            this.xtrEnterDataGrid2.TreeCol = null;
            this.xtrEnterDataGrid2.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid2.UseProgramStyle = true;
            this.xtrEnterDataGrid2.WindowKey = "";
            this.xtrEnterDataGrid2.Word = "";
            this.separator3.Location = new System.Drawing.Point(2, 76);
            this.separator3.Name = "separator3";
            this.separator3.Orientation = Elegant.Ui.SeparatorOrientation.Bottom;
            this.separator3.Size = new System.Drawing.Size(147, 5);
            this.separator3.TabIndex = 4;
            this.obdavoListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.obdavoListBox1.CheckBoxes = true;
            this.obdavoListBox1.DefaultValue = new string[0];
            this.obdavoListBox1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.obdavoListBox1.LineAfter = -1;
            this.obdavoListBox1.LineBefore = -1;
            this.obdavoListBox1.Location = new System.Drawing.Point(6, 194);
            this.obdavoListBox1.Name = "obdavoListBox1";
            this.obdavoListBox1.OwnerDraw = true;
            this.obdavoListBox1.SaveInField = "";
            this.obdavoListBox1.Size = new System.Drawing.Size(151, 271);
            this.obdavoListBox1.TabIndex = 74;
            this.obdavoListBox1.UseCompatibleStateImageBehavior = false;
            this.obdavoListBox1.Value = "";
            this.obdavoListBox1.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.obdavoListBox1.View = System.Windows.Forms.View.Details;
            this.obdavoLabel1.Location = new System.Drawing.Point(6, 171);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(151, 20);
            this.obdavoLabel1.TabIndex = 75;
            this.obdavoLabel1.Text = "استان ها";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = "استان ها";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 511);
            this.Controls.Add(this.obdavoLabel1);
            this.Controls.Add(this.obdavoListBox1);
            this.Controls.Add(this.obdavoNavigationBar1);
            this.Controls.Add(this.obdavoGroupBox1);
            this.Controls.Add(this.obdavoGroupBox2);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Text = "واگذاری و کار ها";
            this.Load += new System.EventHandler(this.Workflow_Load);
            this.Controls.SetChildIndex(this.obdavoGroupBox2, 0);
            this.Controls.SetChildIndex(this.obdavoGroupBox1, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.obdavoNavigationBar1, 0);
            this.Controls.SetChildIndex(this.obdavoListBox1, 0);
            this.Controls.SetChildIndex(this.obdavoLabel1, 0);
            ((System.ComponentModel.ISupportInitialize) (this.Errp)).EndInit();
            this.obdavoNavigationBar1.ResumeLayout(false);
            this.obdavoNavigationBar1.PerformLayout();
            this.obdavoGroupBox1.ResumeLayout(false);
            this.obdavoGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.xtrEnterDataGrid1)).EndInit();
            this.obdavoGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.xtrEnterDataGrid2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Workflow()
        {
            InitializeComponent();
            // The image list is created after InitializeComponent, so every image index used by
            // the level list, the drop-down and the Level column refers to an image added by
            // AddLevel.
            ImageUser = new ImageList();
            
            this.obdavoListBox1.LargeImageList = this.obdavoListBox1.SmallImageList = ImageUser;
            xtrDataCombo2.ImageSize = new System.Drawing.Size(16, 16);
            FormWillBeLoad += new System.EventHandler(this.Work_work_Load);
            // Context menu item on the upper grid runs a command for the current record and
            // _PrType; it returns early when no row is current.
            xtrEnterDataGrid1.AddMenuItem("ارسال برای کارتابل", "MyWork", true).Click += (c, e) =>
            {
                if (xtrEnterDataGrid1.CurrentRecordGuide == null) return;
                Classes.DatabaseVoids.RunCommand(
                    _PrType, "", 
                    xtrEnterDataGrid1.CurrentRecordGuide.ToString());
            };
            // Created here because it needs the already constructed lower grid.
            tasksField = new MultiTasksField(xtrEnterDataGrid2);
        }

        /// <summary>
        /// Registers one priority level in five places at once: the title map, the shared image
        /// list, the grid drop-down, the checkable level list and xtrDataCombo2. The image index is
        /// Count - 1 after the add, so the third call gets index 2 and every view shows the same
        /// picture for that level. The list item key is level.ToString(), which ShowGridData and
        /// BuildStatement use to find the item again.
        /// </summary>
        private void AddLevel(int level, string title, System.Drawing.Image image)
        {
            if (_Levels == null) _Levels = new IntAndStringCollection();
            // Created on the first call only and given the shared image list, so its image indexes
            // match the level list items.
            if (iGDropDownList1 == null)
            {
                iGDropDownList1 = new iGDropDownList();
                iGDropDownList1.ImageList = ImageUser;
            }

            _Levels.Items.Add(new IntAndString(level, title));
            ImageUser.Images.Add(image);
            iGDropDownList1.Items.Add((object) level, title, ImageUser.Images.Count - 1);
            // Items start checked, so until the user unchecks one, BuildStatement joins on every
            // level.
            obdavoListBox1.Items.Add(level.ToString(), title, ImageUser.Images.Count - 1).Checked = true;
            xtrDataCombo2.AddItem((object) level, title, image);
        }

        /// <summary>
        /// Runs on FormWillBeLoad and depends on _PrType and wordFilter from ShowMe(string). It
        /// fills the option combos, the levels and the columns of both grids. The order matters
        /// because the Level column takes iGDropDownList1, which exists only after AddLevel has
        /// run.
        /// </summary>
        private void Work_work_Load(object sender, EventArgs e)
        {
            // Values 0, 1 and 2 are the cases xtrDataBox1_OnNewValue switches on to preset the
            // date range.
            xtrDataCombo1.AddItem((object) 0,
                ProgramLanguage.Term("پرداخت های تبدیل شود به تسویه با آن شخص"),
                (Image) ProgramIcons.ManagmentPaymentInterval);
            xtrDataCombo1.AddItem((object) 1, ProgramLanguage.Term("چک ها به تسویه با آن شخص تبدیل شوند"),(Image) ProgramIcons.ManagmentPaymentInterval);
            xtrDataCombo1.AddItem((object) 2, ProgramLanguage.Term("چک و پرداخت تبدیل شوند به تسویه های دیگر"),
                (Image) ProgramIcons.ManagmentPaymentInterval);
            // Values -1, 0 and 1; xtrButton2_Click adds a Level update only when the value is
            // above zero, so only the third item changes the level.
            xtrDataCombo3.AddItem((object) -1, "تمامی اشخاص");
            xtrDataCombo3.AddItem((object)  0 ,"تسویه ندارند");
            xtrDataCombo3.AddItem((object)  1, "تسویه دارند");
            SecurityItemCoolection secItems = new SecurityItemCoolection(_PrType, wordFilter);
            // With no security items for the type, four fixed levels 1 to 4 are added. Otherwise
            // the collection has at least one item, so either branch calls AddLevel at least once
            // before iGDropDownList1 is used below.
            if (secItems.Count == 0)
            {
                AddLevel(1, ProgramLanguage.Term("بسیار فوری"), Resources.I1);
                AddLevel(2, ProgramLanguage.Term("حداکثر اولویت"), Resources.I2);
                AddLevel(3, ProgramLanguage.Term("بالاترین اولویت"), Resources.I3);
                AddLevel(4, ProgramLanguage.Term("اولویت بالا"), Resources.I4);
            }
            else
                foreach (SecurityItem secItem in secItems)
                    AddLevel(secItem.Level, secItem.Name,
                        PermissionsStaticTools.IGlColor(Color.FromArgb(secItem.Color)));
            obdavoListBox1.Columns[0].Width = 150;
            // This flag column, keyed MyWork, marks the rows that the action handlers process.
            xtrEnterDataGrid1.AddBoolean("ارسال پیام", "MyWork");

            // Columns whose CellStyle.Enabled is set to False show data but cannot be edited.
            xtrEnterDataGrid1.AddNumber("SeqNo", "شماره سند", false, "", "", "").CellStyle.Enabled = iGBool.False;
            xtrEnterDataGrid1.AddNumber(StringLookup.StringPool.GetString2(284362), StringLookup.StringPool.GetString2(252842), false, "", "", "").CellStyle.Enabled = iGBool.False;
            xtrEnterDataGrid1.AddDateColumn("RegDate", "تاریخ سند", 100, false, DatabaseProperties.ShortDateFormat).CellStyle.Enabled = iGBool.False;
            xtrEnterDataGrid1.AddTextColumn("Descriptions", ("توضیحات"), 120, false);
            xtrEnterDataGrid1.AddSearchColumn("دسته اصلی", "CategoryExpTitle", false, ICardType.Category);
            xtrEnterDataGrid1.AddSearchColumn(("دسته کمکی"), "CategoryDepTitle", false, ICardType.Category);

            // The Level column displays each level through the image list and drop-down built by
            // AddLevel.
            var cmbCol = xtrEnterDataGrid1.AddSecurityField("Level", "Level");
            cmbCol.CellStyle.ImageList = ImageUser;
            cmbCol.CellStyle.DropDownControl = iGDropDownList1;
            cmbCol.CellStyle.Enabled = iGBool.False;

            xtrEnterDataGrid1.AddBoolean("نمایش تصاویر", ("HaveImage")).CellStyle.Enabled = iGBool.False;
            var levelItems1 = new List<TowStringsValue>();
            // Only EntryBills adds entries; for any other type the combo column of the lower grid
            // is created with an empty list.
            switch (_PrType)
            {
                case ICardType.EntryBills:
                    levelItems1.Add(new TowStringsValue(ICardType.EntryBills.ToString(), Term(ICardType.EntryBills.ToString())));
                    levelItems1.Add(new TowStringsValue(ICardType.EntryBankSituations.ToString(), Term(ICardType.EntryBankSituations.ToString())));
                    levelItems1.Add(new TowStringsValue(ICardType.EntryBankCheques.ToString(), Term(ICardType.EntryBankCheques.ToString())));
                    levelItems1.Add(new TowStringsValue(ICardType.EntryCustomEquipments.ToString(), Term(ICardType.EntryCustomEquipments.ToString())));
                    levelItems1.Add(new TowStringsValue(ICardType.Category.ToString(), Term(ICardType.Category.ToString())));
                    // The first string of each entry matches a key registered with
                    // tasksField.AddKeyField in Workflow_Load.
                    levelItems1.Add(new TowStringsValue("دسته اصلی", Term("CategoryExpTitle")));
                    levelItems1.Add(new TowStringsValue("دسته کمکی", Term("CategoryDepTitle")));
                    break;
            }
            // ColumnsBuilding reads this lower-grid column back by the same header text.
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddComo(xtrEnterDataGrid2, "ود(+)/ بست(-)/ واگذاری", "ModuleId", 150, levelItems1, false);
            xtrEnterDataGrid2.AddTextColumn("Source", "مرجع عطف", 200, true);
        }

        /// <summary>
        /// Loads the workflow definition for the given source id before the form is shown. When a
        /// row is found, _PrType comes from OfficeFormType, and wordFilter comes from BillType
        /// through IsNull with a fallback string, then from RecTable when the result is empty. When
        /// no row is found, both keep their defaults. The base ShowMe call comes last so the load
        /// handlers see these values.
        /// </summary>
        public void ShowMe(string _tpID)
        {
            // The id is placed bare into the SQL text, so it must be a numeric id for the
            // statement to parse.
            this._MainReader = Functions.GetTBReader(string.Concat("Select * From OfficeFormWorkflow Where SourceId = ", _tpID, " And WorkflowType = 1"), DataAccessingType.TaskOnNetwork);
            if (this._MainReader.Read())
            {
                this._PrType = (ICardType)this._MainReader.GetInt("OfficeFormType");
                this.wordFilter = Functions.CString(this._MainReader.IsNull("BillType", StringLookup.StringPool.GetString2(299832)));
                if (Functions.NoText(this.wordFilter))
                    this.wordFilter = this._MainReader.GetString("RecTable");
            }
            this.ShowMe();
        }
        private void xtrButton3_Click(object sender, EventArgs e)
        {
            ShowGridData();
        }
        /// <summary>
        /// Presets the date range from the xtrDataCombo1 option. Value 0 sets both dates to today,
        /// 1 sets both to tomorrow, and 2 runs from 1 January of the current year to today; any
        /// other value leaves the dates unchanged. BuildStatement uses xtrDataDate2 as the lower
        /// bound and xtrDataDate1 as the upper bound.
        /// </summary>
        private void xtrDataBox1_OnNewValue(object sender, EventArgs e)
        {
            if (this.SearchReplace) return;
            this.SearchReplace = true;
            DateTime dateTime;
            switch (this.xtrDataCombo1.IntValue)
            {
                case 0:
                    this.xtrDataDate2.Value = this.xtrDataDate1.Value = DateTime.Now.Date;
                    break;
                case 1:
                    dateTime = DateTime.Now.Date;
                    // Chained assignment: dateTime becomes tomorrow and is then copied to
                    // xtrDataDate2, so both bounds fall on the same day.
                    this.xtrDataDate1.Value = dateTime = dateTime.AddDays(1.0);
                    this.xtrDataDate2.Value = dateTime;
                    break;
                case 2:
                    this.xtrDataDate2.Value = new DateTime(DateTime.Now.Year, 1, 1);
                    this.xtrDataDate1.Value = DateTime.Now.Date;
                    break;
            }
            this.SearchReplace = false;
        }

        /// <summary>
        /// Refreshes the upper grid from the current filters, then updates each level's caption.
        /// Both queries extend the text returned by BuildStatement. The caption loop finds each
        /// list item by the Level value as a string, matching the keys AddLevel assigned, and
        /// prefixes the title from _Levels.
        /// </summary>
        private void ShowGridData()
        {
            string ff = BuildStatement();
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ShowGridData(this.xtrEnterDataGrid1, Functions.GetTable(ff + StringLookup.StringPool.GetString2(1124250) + this._SelectedStatements.Source + StringLookup.StringPool.GetString2(18758), DataAccessingType.TaskOnNetwork));
            TBReader tbReader = Functions.GetTBReader(StringLookup.StringPool.GetString2(1124278) + ff + StringLookup.StringPool.GetString2(1124356), DataAccessingType.TaskOnNetwork);
            while (tbReader.Read())
            {
                this.obdavoListBox1.Items[tbReader.GetString("Level")].Text = this._Levels[tbReader.GetInt("Level")] + StringLookup.StringPool.GetString2(15652) + tbReader.GetString(StringLookup.StringPool.GetString2(186572)) + StringLookup.StringPool.GetString2(15662);
            }
        }
        /// <summary>
        /// Builds the filter SQL appended to the selected builder's statement. For example, with
        /// Source Bills, type field Kind and wordFilter 3 the filter is " And Bills.Kind = 3 ";
        /// with no filter it is " And Bills.Kind In (Select Id From [ByType])". Date bounds are
        /// added only when a date value is above zero.
        /// </summary>
        private string BuildStatement()
        {
            // Fetched once for _PrType and kept; later calls reuse it.
            if (this._SelectedStatements == null)
                this._SelectedStatements = GeneralStatementsCollection.GetItem(this._PrType);
            string dataStatement = this._SelectedStatements.GetStatement();
            string condition;
            if (!Functions.NoText(this.wordFilter))
                condition = string.Concat(new string[7]
                {
            " And ",
            _SelectedStatements.Source,
            ".",
            _SelectedStatements.GetTypeField,
            " = ",
            this.wordFilter,
            " "
                });
            else
                condition = string.Concat(new string[5]
                {
            " And ",
            _SelectedStatements.Source,
            ".",
            _SelectedStatements.GetTypeField,
            " In (Select Id From [ByType])"
                });
            if (this.xtrDataDate2.DateValue > 0.0)
                condition = string.Concat(new string[8]
                {
            condition,
            " And ",
            _SelectedStatements.Source,
            ".",
            _SelectedStatements.GetDateField,
            " >= ",
            this.xtrDataDate2.DateValue.ToString(),
            " "
                });
            // The upper bound adds 1.0, so a chosen value of 45000 yields "<= 45001" and later
            // values within that unit still match.
            if (this.xtrDataDate1.DateValue > 0.0)
                condition = string.Concat(new string[8]
                {
            condition,
            " And ",
            _SelectedStatements.Source,
            ".",
            _SelectedStatements.GetDateField,
            " <= ",
            (this.xtrDataDate1.DateValue + 1.0).ToString(),
            " "
                });
            string @string = "";
            // Adds one select per checked level, joined by Union All. With items named 1 and 3
            // this gives "Src.Id As TempCode01, 1 Union All Src.Id As TempCode01, 3"; the names
            // are the level keys from AddLevel.
            foreach (ListViewItem listViewItem in this.obdavoListBox1.CheckedItems)
            {
                if (!Functions.NoText(@string))
                    @string += " Union All ";
                @string = string.Concat(@string, _SelectedStatements.Source, ".Id As TempCode01, ", listViewItem.Name);
            }
            // When no level is checked, no join is appended and the level list does not restrict
            // the rows.
            if (!Functions.NoText(@string))
                condition = string.Concat(condition, " Inner Join (", @string, " ");
            return dataStatement + condition;
        }

        /// <summary>
        /// Runs on Load and uses _MainReader from ShowMe(string) for the caption. It selects the
        /// first item of the three combos and registers one key field for each entry of the lower
        /// grid's combo column: the two category entries as Category searches, the rest as text. It
        /// then opens a new record in the lower grid.
        /// </summary>
        private void Workflow_Load(object sender, EventArgs e)
        {
            this.Text = StringLookup.StringPool.GetString2(1124496) + this._MainReader.GetString(StringLookup.StringPool.GetString2(7012));
            this.xtrDataCombo1.SelectedIndex = 0;
            this.xtrDataCombo2.SelectedIndex = 0;
            this.xtrDataCombo3.SelectedIndex = 0;
            this.tasksField.AddKeyField(ICardType.EntryBills.ToString(), "Source", "ود(+)/ بست(-)/ واگذاری", ValueType.Text, ICardType.None);
            this.tasksField.AddKeyField(ICardType.EntryBankSituations.ToString(), "Source", "ود(+)/ بست(-)/ واگذاری", ValueType.Text, ICardType.None);
            this.tasksField.AddKeyField(ICardType.EntryBankCheques.ToString(), "Source", "ود(+)/ بست(-)/ واگذاری", ValueType.Text, ICardType.None);
            this.tasksField.AddKeyField(ICardType.EntryCustomEquipments.ToString(), "Source", "ود(+)/ بست(-)/ واگذاری", ValueType.Text, ICardType.None);
            this.tasksField.AddKeyField(ICardType.Category.ToString(), "Source", "ود(+)/ بست(-)/ واگذاری", ValueType.Text, ICardType.None);
            this.tasksField.AddKeyField("دسته اصلی", "Source", "ود(+)/ بست(-)/ واگذاری", ValueType.Search, ICardType.Category, "");
            this.tasksField.AddKeyField("دسته کمکی", "Source", "ود(+)/ بست(-)/ واگذاری", ValueType.Search, ICardType.Category, "");
            this.xtrEnterDataGrid2.NewRecord();
        }

        /// <summary>
        /// After confirmation, processes every flagged row. Each row's key becomes the source id in
        /// SQL that combines the xtrDataCombo2 value, an optional Level update and the text from
        /// ColumnsBuilding. The statement shape depends on whether the builder's ForType is
        /// TransferWithEntry. After each execution RunOperationsAfterSave runs for that id with
        /// both flags false, and the grid is reloaded once at the end.
        /// </summary>
        private void xtrButton2_Click(object sender, EventArgs e)
        {
            if (!Functions.BooleanMessege("آیا در مورد واگذاری مطمئن هستید؟")) return;
            string selectedUsers = this.xtrDataCombo2.Value;
            string levelUpdater = "";
            // Only value 1 of xtrDataCombo3 qualifies, so -1 and 0 leave Level unchanged.
            if (this.xtrDataCombo3.IntValue > 0)
                levelUpdater = " ,Level = " + this.xtrDataCombo3.Value;
            for (int i = 0; i < this.xtrEnterDataGrid1.Rows.Count; ++i)
            {
                if (Functions.CBoolean(this.xtrEnterDataGrid1["ارسال پیام", i]))
                {
                    string sourceId = this.xtrEnterDataGrid1.Rows[i].Key;
                    ICardType forType = this._SelectedStatements.ForType;
                    string[] exec;
                    if (forType != ICardType.TransferWithEntry)
                    {
                        exec = new string[9]
                        {
                            "DELETE From OfficeFormSending Where SourceId = ",
                            sourceId,
                            " And RelatedUserID In (",
                            selectedUsers,
                            levelUpdater,
                            ColumnsBuilding(),
                            StringLookup.StringPool.GetString2(150032),
                            sourceId,
                            StringLookup.StringPool.GetString2(1378)
                        };
                        Functions.ExcuteThis(string.Concat(exec));
                        _SelectedStatements.RunOperationsAfterSave(sourceId, false, false);
                        // Skips the TransferWithEntry statement below, so each row runs exactly
                        // one of the two shapes.
                        continue;
                    }
                    exec = new string[9]
                    {
                        "Delete From OfficeFormSending Where WorkflowType = ",
                        selectedUsers,
                        levelUpdater,
                        ColumnsBuilding(),
                        " And ItemId = ",
                        sourceId,
                        "  Insert Into OfficeFormSending Values ( ",
                        sourceId,
                        " "
                    };
                    Functions.ExcuteThis(string.Concat(exec));
                    _SelectedStatements.RunOperationsAfterSave(sourceId, false, false);

                }
            }
            // Reloads once after all rows are processed, which also refreshes the level captions.
            this.ShowGridData();
        }

        /// <summary>
        /// Flags rows for processing. With any selected cell or row, only those rows are flagged,
        /// and a row picked both ways is simply set twice. With no selection, every row is flagged.
        /// </summary>
        private void xtrButton1_Click(object sender, EventArgs e)
        {
            if (this.xtrEnterDataGrid1.SelectedCells.Count > 0 || this.xtrEnterDataGrid1.SelectedRows.Count > 0)
            {
                foreach (iGCell iGcell in this.xtrEnterDataGrid1.SelectedCells)
                    this.xtrEnterDataGrid1["ارسال پیام", iGcell.RowIndex] = true;
                foreach (iGRow iGrow in this.xtrEnterDataGrid1.SelectedRows)
                    this.xtrEnterDataGrid1["ارسال پیام", iGrow.Index] = true;
            }
            else
            {
                for (int sec = 0; sec < this.xtrEnterDataGrid1.Rows.Count; ++sec)
                    this.xtrEnterDataGrid1["ارسال پیام", sec] = true;
            }
        }

        /// <summary>
        /// Clears the flag on every row regardless of the current selection.
        /// </summary>
        private void ClearSelection_Click(object sender, EventArgs e)
        {
            for (int sec = 0; sec < this.xtrEnterDataGrid1.Rows.Count; ++sec)
                this.xtrEnterDataGrid1["ارسال پیام", sec] = false;
        }
        /// <summary>
        /// Collects SQL fragments from the lower grid, one per row whose combo column is non-empty.
        /// Each fragment is built from pool strings around the combo value and the row's Source
        /// value or text. Rows with an empty combo value are skipped, so the result is an empty
        /// string when no row is filled.
        /// </summary>
        private string ColumnsBuilding()
        {
            string str = "";
            for (int rowIndex = 0; rowIndex < this.xtrEnterDataGrid2.Rows.Count; ++rowIndex)
            {
                if (!Functions.NoText(this.xtrEnterDataGrid2["ود(+)/ بست(-)/ واگذاری", rowIndex]))
                    str = string.Concat(new string[6]
                    {
                        str,
                        StringLookup.StringPool.GetString2(5004),
                        Functions.CString(this.xtrEnterDataGrid2["ود(+)/ بست(-)/ واگذاری", rowIndex]),
                        StringLookup.StringPool.GetString2(209188),
                        Functions.IsEmpty(this.xtrEnterDataGrid2.Cells[rowIndex, "Source"].Value, this.xtrEnterDataGrid2.Cells[rowIndex, "Source"].Text),
                        StringLookup.StringPool.GetString2(1378)
                    });
            }
            return str;
        }

        /// <summary>
        /// After confirmation, calls RunOperationsAfterSave with the second argument true for each
        /// flagged row key, unlike the false used by xtrButton2_Click. It then reloads the grid
        /// once at the end.
        /// </summary>
        private void xtrButton4_Click(object sender, EventArgs e)
        {
            if (!Functions.BooleanMessege("آیا در مورد این گزارش مطمئن هستید؟")) return;
            for (int rowIndex = 0; rowIndex < this.xtrEnterDataGrid1.Rows.Count; ++rowIndex)
            {
                if (Functions.CBoolean(this.xtrEnterDataGrid1["ارسال پیام", rowIndex]))
                {
                    string itemId = this.xtrEnterDataGrid1.Rows[rowIndex].Key;
                    this._SelectedStatements.RunOperationsAfterSave(itemId, true, false);
                }
            }
            this.ShowGridData();
        }
    }
}
