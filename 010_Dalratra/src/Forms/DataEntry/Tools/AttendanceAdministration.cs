/*
 * Provides a data-entry form for attendance kinds, whose records the base form stores in the
 * AttendanceKinds table, with a side panel that holds a checkable workspace tree, a column-choice
 * list and an item-option list. When a record loads, the tree is filled for the current record and
 * the column button is shown. A new record clears the tree's top-level checks and hides the
 * button. After an insert, the tree is saved if it changed. After an update, column settings
 * confirmed in the dialog for the same record are saved first, and then the tree. Closing the form
 * reloads the general attendance data.
 */
using System;
using System.Windows.Forms;
using BSE.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.HR;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Tools
{
    public class AttendanceAdministration : FormDataEntryDalratra
    {
        /// <summary>
        /// Holds the column settings that Method_Two saves when the record they were confirmed for
        /// is updated. It keeps its last value until the column dialog returns a confirmed result.
        /// </summary>
        private BoolAnd5StringsInt State = new BoolAnd5StringsInt();
        /// <summary>
        /// Record guide that was current when State was last confirmed; Method_Two compares it with
        /// CurrentGuide so settings chosen for one record are never saved onto another.
        /// </summary>
        private object StateGuide = null;
        /// <summary>
        /// Designer container that Dispose releases; it stays null unless InitializeComponent runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XtrDataText tbTitle;
        private XtrDataText tbShortTitle;
        private XtrTabPanel tabPanel;
        private XtrAnderControlList anderControlList;
        private XtrAnderControl treePanel;
        private XtrAnderControl attendanceOptionsPanel;
        private XtrAnderControl itemOptionsPanel;
        private CompleteTree CompleteTabMenu;
        internal StyledCheckBoxes AttendanceOptions;
        private XtrSearchData searchCategory5;
        private XtrSearchData searchCategory4;
        private XtrSearchData searchCategory3;
        private XtrSearchData searchCategory2;
        private XtrSearchData searchCategory1;
        private XtrButton btnSetShowColumns;
        private XtrSearchData searchAttendanceKind;
        internal StyledCheckBoxes ItemOptions;
        private XtrSearchData searchCategory6;
        private XtrSearchData searchCategory7;
        /// <summary>
        /// Shown or hidden by ItemOptions_ItemChecked.
        /// </summary>
        private XtrSearchData tbAttendanceDayNum;

        public AttendanceAdministration()
        {
            // These settings must come after InitializeComponent, because they replace the tree's
            // designer values (WorkSpaces, AttendanceKindTree and empty save fields) with the ones
            // used at run time.
            InitializeComponent();
            #region II Initializatio of components, fields and properties

            CompleteTabMenu.TableName = "CardSemantics";
            CompleteTabMenu.MainField = "Id";
            CompleteTabMenu.TextField1 = "Word";
            CompleteTabMenu.SaveInTable = "AttendanceKindDataBasedAtWorkSpace";
            CompleteTabMenu.SaveMainField = "Id";
            CompleteTabMenu.SaveCardField = "AttendanceKindId";

            AttendanceOptions.AddChoice("Id", "آی دی", true);
            AttendanceOptions.AddChoice("KindGroupId", "گروه", true);
            AttendanceOptions.AddChoice("KindGroupWord", "نام گروه", true);
            AttendanceOptions.AddChoice("OldCode", "کد اصلی", false);
            AttendanceOptions.AddChoice("NewCode", "کد فرعی", false);
            AttendanceOptions.AddChoice("Word", "عنوان", true);
            AttendanceOptions.AddChoice("ShortWord", "نام کوتاه", true);
            AttendanceOptions.AddChoice("CalculatingNum", "عدد محاسبه", false);
            AttendanceOptions.AddChoice("CalWordDisplay", "عبارت عدد محاسبه", false);
            AttendanceOptions.AddChoice("SumTypeNum", "نوع جمع کارکرد", false);
            AttendanceOptions.AddChoice("SumTypeWordDisplay", "عبارت نوع جمع کارکرد", false);
            AttendanceOptions.AddChoice("SumMustBeNext", "جمع/تفریق بعد از محاسبه شود ", false);
            AttendanceOptions.AddChoice("RoundingNum", "نوع گرد کردن", false);
            AttendanceOptions.AddChoice("RoundingWordDisplay", "عبارت نوع گرد کردن", false); 
            AttendanceOptions.AddChoice("ComputableMustBeNext", "محاسبه بعد از محاسبه شود", false);
            AttendanceOptions.AddChoice("AccountKindNum", "AccountKindNum", true);
            AttendanceOptions.AddChoice("AccountKindWordDisplay", "عبارت نوع کارکرد", false);
            AttendanceOptions.AddChoice("Value1", "مبلغ 1", true); 
            AttendanceOptions.AddChoice("Value2", "مبلغ 2", true); 
            AttendanceOptions.AddChoice("Value3", "مبلغ 3", true); 
            AttendanceOptions.AddChoice("Value4", "مبلغ 4", true); 
            AttendanceOptions.AddChoice("Value5", "مبلغ 5", true); 


            // The six display and colour columns are offered only when the HR tools flag is on;
            // otherwise the list stops after Value5.
            if (HRStaticsTools.FullAttendanceOptions)
            {
                AttendanceOptions.AddChoice("UpDownMsg", "عنوان بالای روزانه", true);
                AttendanceOptions.AddChoice("DownMsg", "عنوان پایین روزانه", true);
                AttendanceOptions.AddChoice("UpDwnColor", "رنگ عنوان بالا و پایین", true);
                AttendanceOptions.AddChoice("BackColor", "رنگ پس زمینه", true);
                AttendanceOptions.AddChoice("DownMsgColor", "رنگ عنوان پایین", true);
                AttendanceOptions.AddChoice("ExtraField", "CalculatingNum", true);
            }

            ItemOptions.AddChoice("Fields", "ستون ها", true);
            ItemOptions.AddChoice("Option2", "Option 2", true);
            ItemOptions.AddChoice("Option3", "Option 3", false);
            ItemOptions.AddChoice("Option4", "Option 4", false);
            ItemOptions.AddChoice("Option5", "Option 5", false);
            ItemOptions.AddChoice("Option6", "Option 6", false);
            // Subscribed here rather than in the designer code; it fires on every close, including
            // a cancelled edit.
            this.FormClosing += new FormClosingEventHandler(this.FrmKindOfAttendance_FormClosing);
            #endregion

        }

        private void FrmKindOfAttendance_FormClosing(object sender, FormClosingEventArgs e)
        {
            DatabaseOperations.LoadGeneralAttendance();
        }

        private void FrmKindOfAttendance_DataChanged(object sender, EventArgs e)
        {
            // Bound to DataInsertedSuccessfully, so the tree is written only once the new record
            // exists and CurrentGuide is its key; column settings are not saved on this path.
            if (CompleteTabMenu.ValueChanged)
                CompleteTabMenu.SaveData(this.CurrentGuide);
            Method_One();
        }
        private void FrmKindOfAttendance_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            // Column settings are saved before the tree; both use the CurrentGuide of the record
            // just updated.
            Method_Two();
            if (CompleteTabMenu.ValueChanged)
                CompleteTabMenu.SaveData(this.CurrentGuide);
            Method_One();
        }

        private void Method_One()
        {
        }
        private void FrmKindOfAttendance_DataNew(object sender, EventArgs e)
        {
            // Only the top-level nodes in Nodes are cleared here; child nodes keep their check
            // state.
            foreach (TreeNode node in CompleteTabMenu.Nodes)
            {
                node.Checked = false;
            }
            // Hidden because a new record has no guide yet for the column dialog to use.
            btnSetShowColumns.Visible = false;
        }

        private void FrmKindOfAttendance_DataRecordLoaded(object sender, EventArgs e)
        {
            btnSetShowColumns.Visible = true;
            // Loads the tree's checks for the record that has just become current.
            CompleteTabMenu.LoadData(this.CurrentGuide);
        }
        private void btnSetShowColumns_Click(object sender, EventArgs e)
        {
            BoolAnd5StringsInt myArray = new Dalratra.Forms.Tools.RelatedForms.FrmEditCols().ShowMe(ICardType.AttendanceTypes, CurrentGuide);
            // A dialog that was not confirmed leaves any earlier State and StateGuide in place.
            if (myArray.BoolValue == true)
            {
                State = myArray;
                StateGuide = CurrentGuide;
            }
        }
        private void Method_Two()
        {
            // object.Equals also copes with a null StateGuide. For example, confirming columns on
            // record A, then loading record B and updating it saves nothing. State is not cleared
            // after saving, so each later update of A saves the same settings again.
            if (State.BoolValue == true && object.Equals(StateGuide, CurrentGuide))
                DataEntryMethods.SaveColumndValues(State, CurrentGuide);
        }
        private void ItemOptions_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Only an item whose tag starts with "DayNum" matters: checking it shows the
            // day-number field, and unchecking it hides that field.
            string SaveText = e.Item.Tag.ToString();
            if (SaveText != null && SaveText.StartsWith("DayNum"))
            {
                tbAttendanceDayNum.Visible = e.Item.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree's table and field values set here are overwritten in the constructor.
        /// DataInsertedSuccessfully is bound to the DataChanged handler, and SetChildIndex(…, 0)
        /// brings each control in turn to the front, so the last one listed ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttendanceAdministration));
            this.tbTitle = new XtrDataText();
            this.tbShortTitle = new XtrDataText();
            this.tabPanel = new XtrTabPanel();
            this.anderControlList = new XtrAnderControlList();
            this.itemOptionsPanel = new XtrAnderControl();
            this.ItemOptions = new StyledCheckBoxes();
            this.attendanceOptionsPanel = new XtrAnderControl();
            this.AttendanceOptions = new StyledCheckBoxes();
            this.treePanel = new XtrAnderControl();
            this.CompleteTabMenu = new CompleteTree();
            this.searchCategory5 = new XtrSearchData();
            this.searchCategory4 = new XtrSearchData();
            this.searchCategory3 = new XtrSearchData();
            this.searchCategory2 = new XtrSearchData();
            this.searchCategory1 = new XtrSearchData();
            this.btnSetShowColumns = new XtrButton();
            this.searchAttendanceKind = new XtrSearchData();
            this.searchCategory6 = new XtrSearchData();
            this.searchCategory7 = new XtrSearchData();
            this.tbAttendanceDayNum = new XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.tabPanel.SuspendLayout();
            this.anderControlList.SuspendLayout();
            this.itemOptionsPanel.SuspendLayout();
            this.attendanceOptionsPanel.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(688, 431);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(594, 431);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(500, 431);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(406, 431);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(312, 431);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(690, 401);
            // 
            // tbTitle
            // 
            this.tbTitle.CharsList = "";
            this.tbTitle.ClearOnNew = true;
            this.tbTitle.Guide = "00000000-0000-0000-0000-000000000001";
            this.tbTitle.IsNeeded = true;
            this.tbTitle.IsUnique = true;
            this.tbTitle.LabelAlign = "TopRight";
            this.tbTitle.LabelText = "Title";
            this.tbTitle.Location = new System.Drawing.Point(300, 40);
            this.tbTitle.MaxLength = 256;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.RelatedLabel = null;
            this.tbTitle.ReserveWord = "";
            this.tbTitle.SaveInField = "Title";
            this.tbTitle.Size = new System.Drawing.Size(310, 21);
            this.tbTitle.TabIndex = 4;
            this.tbTitle.TextWidth = 205;
            this.tbTitle.ValueEquation = "";
            this.tbTitle.Word = "Title";
            // 
            // tbShortTitle
            // 
            this.tbShortTitle.CharsList = "";
            this.tbShortTitle.ClearOnNew = true;
            this.tbShortTitle.Guide = "00000000-0000-0000-0000-000000000002";
            this.tbShortTitle.IsNeeded = false;
            this.tbShortTitle.IsUnique = false;
            this.tbShortTitle.LabelAlign = "TopRight";
            this.tbShortTitle.LabelText = "Short title";
            this.tbShortTitle.Location = new System.Drawing.Point(300, 71);
            this.tbShortTitle.MaxLength = 256;
            this.tbShortTitle.Name = "tbShortTitle";
            this.tbShortTitle.RelatedLabel = null;
            this.tbShortTitle.ReserveWord = "";
            this.tbShortTitle.SaveInField = "ShortTitle";
            this.tbShortTitle.Size = new System.Drawing.Size(310, 21);
            this.tbShortTitle.TabIndex = 4;
            this.tbShortTitle.TextWidth = 205;
            this.tbShortTitle.ValueEquation = "";
            this.tbShortTitle.Word = "Short title";
            // 
            // tabPanel
            // 
            this.tabPanel.AllowMinimize = false;
            this.tabPanel.AssociatedSplitter = null;
            this.tabPanel.AutoSetDock = false;
            this.tabPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabPanel.CaptionFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPanel.CaptionHeight = 27;
            this.tabPanel.ChangeOnIconClick = false;
            this.tabPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.tabPanel.Controls.Add(this.anderControlList);
            this.tabPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.tabPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.tabPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.tabPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.tabPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.tabPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.tabPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.tabPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.tabPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.tabPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.tabPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.tabPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.tabPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPanel.Image = ((System.Drawing.Image)(resources.GetObject("tabPanel.Image")));
            this.tabPanel.IsExpand = true;
            this.tabPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tabPanel.Location = new System.Drawing.Point(0, 0);
            this.tabPanel.MinimumSize = new System.Drawing.Size(27, 27);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.tabPanel.ShowExpandIcon = true;
            this.tabPanel.ShowXPanderPanelProfessionalStyle = true;
            this.tabPanel.Size = new System.Drawing.Size(286, 461);
            this.tabPanel.TabIndex = 58;
            this.tabPanel.Text = "Options";
            this.tabPanel.ToolTipTextCloseIcon = null;
            this.tabPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.tabPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.tabPanel.Word = "Options";
            // 
            // anderControlList
            // 
            this.anderControlList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.anderControlList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.anderControlList.Controls.Add(this.itemOptionsPanel);
            this.anderControlList.Controls.Add(this.attendanceOptionsPanel);
            this.anderControlList.Controls.Add(this.treePanel);
            this.anderControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.anderControlList.GradientBackground = System.Drawing.Color.Empty;
            this.anderControlList.Location = new System.Drawing.Point(0, 28);
            this.anderControlList.Name = "anderControlList";
            this.anderControlList.PanelColors = null;
            this.anderControlList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.anderControlList.ShowExpandIcon = true;
            this.anderControlList.Size = new System.Drawing.Size(286, 432);
            this.anderControlList.TabIndex = 0;
            this.anderControlList.Text = "Panels";
            // 
            // itemOptionsPanel
            // 
            this.itemOptionsPanel.AllowMinimize = true;
            this.itemOptionsPanel.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemOptionsPanel.CaptionHeight = 26;
            this.itemOptionsPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.itemOptionsPanel.Controls.Add(this.ItemOptions);
            this.itemOptionsPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.itemOptionsPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.itemOptionsPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.itemOptionsPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.itemOptionsPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.itemOptionsPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.itemOptionsPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.itemOptionsPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.itemOptionsPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.itemOptionsPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.itemOptionsPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.itemOptionsPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.itemOptionsPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.itemOptionsPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.itemOptionsPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.itemOptionsPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.itemOptionsPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.itemOptionsPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.itemOptionsPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.itemOptionsPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.itemOptionsPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.itemOptionsPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemOptionsPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.itemOptionsPanel.Image = ((System.Drawing.Image)(resources.GetObject("itemOptionsPanel.Image")));
            this.itemOptionsPanel.IsExpand = false;
            this.itemOptionsPanel.Name = "itemOptionsPanel";
            this.itemOptionsPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.itemOptionsPanel.Size = new System.Drawing.Size(286, 26);
            this.itemOptionsPanel.TabIndex = 3;
            this.itemOptionsPanel.Text = "Item options";
            this.itemOptionsPanel.ToolTipTextCloseIcon = null;
            this.itemOptionsPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.itemOptionsPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.itemOptionsPanel.Word = "Item options";
            // 
            // ItemOptions
            // 
            this.ItemOptions.CheckBoxes = true;
            this.ItemOptions.DefaultValue = new string[0];
            this.ItemOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ItemOptions.LineAfter = -1;
            this.ItemOptions.LineBefore = -1;
            this.ItemOptions.Location = new System.Drawing.Point(1, 26);
            this.ItemOptions.Name = "ItemOptions";
            this.ItemOptions.RightToLeftLayout = true;
            this.ItemOptions.SaveInField = "Columns";
            this.ItemOptions.Size = new System.Drawing.Size(284, 354);
            this.ItemOptions.TabIndex = 37;
            this.ItemOptions.UseCompatibleStateImageBehavior = false;
            this.ItemOptions.Value = "";
            this.ItemOptions.ValueType = IValueType.ItemsValues;
            this.ItemOptions.View = System.Windows.Forms.View.Details;
            this.ItemOptions.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ItemOptions_ItemChecked);
            // 
            // attendanceOptionsPanel
            // 
            this.attendanceOptionsPanel.AllowMinimize = true;
            this.attendanceOptionsPanel.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attendanceOptionsPanel.CaptionHeight = 26;
            this.attendanceOptionsPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.attendanceOptionsPanel.Controls.Add(this.AttendanceOptions);
            this.attendanceOptionsPanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.attendanceOptionsPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.attendanceOptionsPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.attendanceOptionsPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.attendanceOptionsPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.attendanceOptionsPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.attendanceOptionsPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.attendanceOptionsPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.attendanceOptionsPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.attendanceOptionsPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.attendanceOptionsPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.attendanceOptionsPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.attendanceOptionsPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.attendanceOptionsPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.attendanceOptionsPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.attendanceOptionsPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.attendanceOptionsPanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.attendanceOptionsPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.attendanceOptionsPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.attendanceOptionsPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.attendanceOptionsPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.attendanceOptionsPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attendanceOptionsPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.attendanceOptionsPanel.Image = ((System.Drawing.Image)(resources.GetObject("attendanceOptionsPanel.Image")));
            this.attendanceOptionsPanel.IsExpand = false;
            this.attendanceOptionsPanel.Name = "attendanceOptionsPanel";
            this.attendanceOptionsPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.attendanceOptionsPanel.Size = new System.Drawing.Size(286, 26);
            this.attendanceOptionsPanel.TabIndex = 1;
            this.attendanceOptionsPanel.Text = "Columns";
            this.attendanceOptionsPanel.ToolTipTextCloseIcon = null;
            this.attendanceOptionsPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.attendanceOptionsPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.attendanceOptionsPanel.Word = "Columns";
            // 
            // AttendanceOptions
            // 
            this.AttendanceOptions.CheckBoxes = true;
            this.AttendanceOptions.DefaultValue = new string[0];
            this.AttendanceOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AttendanceOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.AttendanceOptions.LineAfter = -1;
            this.AttendanceOptions.LineBefore = -1;
            this.AttendanceOptions.Location = new System.Drawing.Point(1, 26);
            this.AttendanceOptions.Name = "AttendanceOptions";
            this.AttendanceOptions.RightToLeftLayout = true;
            this.AttendanceOptions.SaveInField = "Columns";
            this.AttendanceOptions.Size = new System.Drawing.Size(284, 290);
            this.AttendanceOptions.TabIndex = 36;
            this.AttendanceOptions.UseCompatibleStateImageBehavior = false;
            this.AttendanceOptions.Value = "";
            this.AttendanceOptions.ValueType = IValueType.String;
            this.AttendanceOptions.View = System.Windows.Forms.View.Details;
            // 
            // treePanel
            // 
            this.treePanel.AllowMinimize = true;
            this.treePanel.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treePanel.CaptionHeight = 26;
            this.treePanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.treePanel.Controls.Add(this.CompleteTabMenu);
            this.treePanel.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.treePanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.treePanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.treePanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.treePanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.treePanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.treePanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.treePanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.treePanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.treePanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.treePanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.treePanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.treePanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.treePanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.treePanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.treePanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.treePanel.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.treePanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.treePanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.treePanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.treePanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.treePanel.Expand = true;
            this.treePanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treePanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.treePanel.Image = ((System.Drawing.Image)(resources.GetObject("treePanel.Image")));
            this.treePanel.IsExpand = true;
            this.treePanel.Name = "treePanel";
            this.treePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.treePanel.Size = new System.Drawing.Size(286, 380);
            this.treePanel.TabIndex = 0;
            this.treePanel.Text = "Workspaces";
            this.treePanel.ToolTipTextCloseIcon = null;
            this.treePanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.treePanel.ToolTipTextExpandIconPanelExpanded = null;
            this.treePanel.Word = "Workspaces";
            // 
            // CompleteTabMenu
            // 
            this.CompleteTabMenu.AutoCheck = true;
            this.CompleteTabMenu.AutoFillData = true;
            this.CompleteTabMenu.CardGuide = "00000000-0000-0000-0000-000000000000";
            this.CompleteTabMenu.CheckBoxes = true;
            this.CompleteTabMenu.DefaultChecked = true;
            this.CompleteTabMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompleteTabMenu.FullAutoLoad = false;
            this.CompleteTabMenu.GrupBy = "";
            this.CompleteTabMenu.ImageIndex = 0;
            this.CompleteTabMenu.Location = new System.Drawing.Point(1, 26);
            this.CompleteTabMenu.MainField = "Id";
            this.CompleteTabMenu.Name = "CompleteTabMenu";
            this.CompleteTabMenu.OrderColumn = "";
            this.CompleteTabMenu.SaveCardField = "";
            this.CompleteTabMenu.SaveInTable = "AttendanceKindTree";
            this.CompleteTabMenu.SaveMainField = "";
            this.CompleteTabMenu.SaveMainGroupField = "";
            this.CompleteTabMenu.SelectedImageIndex = 0;
            this.CompleteTabMenu.Size = new System.Drawing.Size(284, 354);
            this.CompleteTabMenu.SlaveCardGuide = "";
            this.CompleteTabMenu.SlaveMainField = "";
            this.CompleteTabMenu.SlaveSaveCardField = "";
            this.CompleteTabMenu.SlaveSaveInTable = "";
            this.CompleteTabMenu.SlaveSaveMainField = "";
            this.CompleteTabMenu.Slavetable = "";
            this.CompleteTabMenu.SlaveTextField1 = "";
            this.CompleteTabMenu.SlaveTextField2 = "";
            this.CompleteTabMenu.TabIndex = 0;
            this.CompleteTabMenu.TableName = "WorkSpaces";
            this.CompleteTabMenu.TextField1 = "";
            this.CompleteTabMenu.TextField2 = "";
            // 
            // searchCategory5
            // 
            this.searchCategory5.ClearOnNew = true;
            this.searchCategory5.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCategory5.DefaultValue = "";
            this.searchCategory5.Guide = "00000000-0000-0000-0000-000000000003";
            this.searchCategory5.IsNeeded = false;
            this.searchCategory5.IsUnique = false;
            this.searchCategory5.LabelAlign = "MiddleRight";
            this.searchCategory5.LabelText = "نوع گرد کردن";
            this.searchCategory5.Location = new System.Drawing.Point(300, 224);
            this.searchCategory5.MaxLength = 256;
            this.searchCategory5.Name = "searchCategory5";
            this.searchCategory5.RelatedLabel = null;
            this.searchCategory5.SaveInField = "RoundingNum";
            this.searchCategory5.SearchAutoType = ICardType.CategoriesTypes;
            this.searchCategory5.SearchCondition = "";
            this.searchCategory5.Size = new System.Drawing.Size(326, 21);
            this.searchCategory5.TabIndex = 69;
            this.searchCategory5.Text = "...";
            this.searchCategory5.TextWidth = 204;
            this.searchCategory5.Value = "";
            this.searchCategory5.ValueEquation = "";
            this.searchCategory5.Word = "نوع گرد کردن";
            // 
            // searchCategory4
            // 
            this.searchCategory4.ClearOnNew = true;
            this.searchCategory4.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCategory4.DefaultValue = "";
            this.searchCategory4.Guide = "00000000-0000-0000-0000-000000000004";
            this.searchCategory4.IsNeeded = false;
            this.searchCategory4.IsUnique = false;
            this.searchCategory4.LabelAlign = "MiddleRight";
            this.searchCategory4.LabelText = "جمع/تفریق بعد از محاسبه شود ";
            this.searchCategory4.Location = new System.Drawing.Point(300, 194);
            this.searchCategory4.MaxLength = 256;
            this.searchCategory4.Name = "searchCategory4";
            this.searchCategory4.RelatedLabel = null;
            this.searchCategory4.SaveInField = "SumMustBeNext";
            this.searchCategory4.SearchAutoType = ICardType.CategoriesTypes;
            this.searchCategory4.SearchCondition = "";
            this.searchCategory4.Size = new System.Drawing.Size(326, 21);
            this.searchCategory4.TabIndex = 68;
            this.searchCategory4.Text = "...";
            this.searchCategory4.TextWidth = 204;
            this.searchCategory4.Value = "";
            this.searchCategory4.ValueEquation = "";
            this.searchCategory4.Word = "جمع/تفریق بعد از محاسبه شود ";
            // 
            // searchCategory3
            // 
            this.searchCategory3.ClearOnNew = true;
            this.searchCategory3.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCategory3.DefaultValue = "";
            this.searchCategory3.Guide = "00000000-0000-0000-0000-000000000005";
            this.searchCategory3.IsNeeded = false;
            this.searchCategory3.IsUnique = false;
            this.searchCategory3.LabelAlign = "MiddleRight";
            this.searchCategory3.LabelText = "عبارت نوع جمع کارکرد";
            this.searchCategory3.Location = new System.Drawing.Point(300, 164);
            this.searchCategory3.MaxLength = 256;
            this.searchCategory3.Name = "searchCategory3";
            this.searchCategory3.RelatedLabel = null;
            this.searchCategory3.SaveInField = "SumTypeWordDisplay";
            this.searchCategory3.SearchAutoType = ICardType.CategoriesTypes;
            this.searchCategory3.SearchCondition = "";
            this.searchCategory3.Size = new System.Drawing.Size(326, 21);
            this.searchCategory3.TabIndex = 67;
            this.searchCategory3.Text = "...";
            this.searchCategory3.TextWidth = 204;
            this.searchCategory3.Value = "";
            this.searchCategory3.ValueEquation = "";
            this.searchCategory3.Word = "عبارت نوع جمع کارکرد";
            // 
            // searchCategory2
            // 
            this.searchCategory2.ClearOnNew = true;
            this.searchCategory2.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCategory2.DefaultValue = "";
            this.searchCategory2.Guide = "00000000-0000-0000-0000-000000000006";
            this.searchCategory2.IsNeeded = false;
            this.searchCategory2.IsUnique = false;
            this.searchCategory2.LabelAlign = "MiddleRight";
            this.searchCategory2.LabelText = "نوع جمع کارکرد";
            this.searchCategory2.Location = new System.Drawing.Point(300, 134);
            this.searchCategory2.MaxLength = 256;
            this.searchCategory2.Name = "searchCategory2";
            this.searchCategory2.RelatedLabel = null;
            this.searchCategory2.SaveInField = "SumTypeNum";
            this.searchCategory2.SearchAutoType = ICardType.CategoriesTypes;
            this.searchCategory2.SearchCondition = "";
            this.searchCategory2.Size = new System.Drawing.Size(326, 21);
            this.searchCategory2.TabIndex = 66;
            this.searchCategory2.Text = "...";
            this.searchCategory2.TextWidth = 204;
            this.searchCategory2.Value = "";
            this.searchCategory2.ValueEquation = "";
            this.searchCategory2.Word = "نوع جمع کارکرد";
            // 
            // searchCategory1
            // 
            this.searchCategory1.ClearOnNew = true;
            this.searchCategory1.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCategory1.DefaultValue = "";
            this.searchCategory1.Guide = "00000000-0000-0000-0000-000000000007";
            this.searchCategory1.IsNeeded = false;
            this.searchCategory1.IsUnique = false;
            this.searchCategory1.LabelAlign = "MiddleRight";
            this.searchCategory1.LabelText = "عبارت عدد محاسبه";
            this.searchCategory1.Location = new System.Drawing.Point(300, 105);
            this.searchCategory1.MaxLength = 256;
            this.searchCategory1.Name = "searchCategory1";
            this.searchCategory1.RelatedLabel = null;
            this.searchCategory1.SaveInField = "CalWordDisplay";
            this.searchCategory1.SearchAutoType = ICardType.CategoriesTypes;
            this.searchCategory1.SearchCondition = "";
            this.searchCategory1.Size = new System.Drawing.Size(326, 21);
            this.searchCategory1.TabIndex = 65;
            this.searchCategory1.Text = "...";
            this.searchCategory1.TextWidth = 204;
            this.searchCategory1.Value = "";
            this.searchCategory1.ValueEquation = "";
            this.searchCategory1.Word = "عبارت عدد محاسبه";
            // 
            // btnSetShowColumns
            // 
            this.btnSetShowColumns.Guide = "00000000-0000-0000-0000-000000000008";
            this.btnSetShowColumns.Location = new System.Drawing.Point(300, 360);
            this.btnSetShowColumns.MyCommand = FormCommand.None;
            this.btnSetShowColumns.Name = "btnSetShowColumns";
            this.btnSetShowColumns.Size = new System.Drawing.Size(326, 23);
            this.btnSetShowColumns.TabIndex = 70;
            this.btnSetShowColumns.Text = "Set columns";
            this.btnSetShowColumns.Word = "Set columns";
            this.btnSetShowColumns.Click += new System.EventHandler(this.btnSetShowColumns_Click);
            // 
            // searchAttendanceKind
            // 
            this.searchAttendanceKind.ClearOnNew = true;
            this.searchAttendanceKind.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchAttendanceKind.DefaultValue = "";
            this.searchAttendanceKind.Guide = "00000000-0000-0000-0000-000000000009";
            this.searchAttendanceKind.IsNeeded = false;
            this.searchAttendanceKind.IsUnique = false;
            this.searchAttendanceKind.LabelAlign = "MiddleRight";
            this.searchAttendanceKind.LabelText = "Related attendance kind";
            this.searchAttendanceKind.Location = new System.Drawing.Point(300, 394);
            this.searchAttendanceKind.MaxLength = 256;
            this.searchAttendanceKind.Name = "searchAttendanceKind";
            this.searchAttendanceKind.RelatedLabel = null;
            this.searchAttendanceKind.SaveInField = "RelatedAttendanceKindId";
            this.searchAttendanceKind.SearchAutoType = ICardType.AttendanceTypes;
            this.searchAttendanceKind.SearchCondition = "";
            this.searchAttendanceKind.Size = new System.Drawing.Size(326, 21);
            this.searchAttendanceKind.TabIndex = 71;
            this.searchAttendanceKind.Text = "...";
            this.searchAttendanceKind.TextWidth = 204;
            this.searchAttendanceKind.Value = "";
            this.searchAttendanceKind.ValueEquation = "";
            this.searchAttendanceKind.Word = "Related attendance kind";
            // 
            // searchCategory6
            // 
            this.searchCategory6.ClearOnNew = true;
            this.searchCategory6.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCategory6.DefaultValue = "";
            this.searchCategory6.Guide = "00000000-0000-0000-0000-000000000010";
            this.searchCategory6.IsNeeded = false;
            this.searchCategory6.IsUnique = false;
            this.searchCategory6.LabelAlign = "MiddleRight";
            this.searchCategory6.LabelText = "عبارت نوع گرد کردن";
            this.searchCategory6.Location = new System.Drawing.Point(300, 255);
            this.searchCategory6.MaxLength = 256;
            this.searchCategory6.Name = "searchCategory6";
            this.searchCategory6.RelatedLabel = null;
            this.searchCategory6.SaveInField = "RoundingWordDisplay";
            this.searchCategory6.SearchAutoType = ICardType.CategoriesTypes;
            this.searchCategory6.SearchCondition = "";
            this.searchCategory6.Size = new System.Drawing.Size(326, 21);
            this.searchCategory6.TabIndex = 72;
            this.searchCategory6.Text = "...";
            this.searchCategory6.TextWidth = 204;
            this.searchCategory6.Value = "";
            this.searchCategory6.ValueEquation = "";
            this.searchCategory6.Word = "عبارت نوع گرد کردن";
            // 
            // searchCategory7
            // 
            this.searchCategory7.ClearOnNew = true;
            this.searchCategory7.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCategory7.DefaultValue = "";
            this.searchCategory7.Guide = "00000000-0000-0000-0000-000000000011";
            this.searchCategory7.IsNeeded = false;
            this.searchCategory7.IsUnique = false;
            this.searchCategory7.LabelAlign = "MiddleRight";
            this.searchCategory7.LabelText = "محاسبه بعد از محاسبه شود";
            this.searchCategory7.Location = new System.Drawing.Point(300, 286);
            this.searchCategory7.MaxLength = 256;
            this.searchCategory7.Name = "searchCategory7";
            this.searchCategory7.RelatedLabel = null;
            this.searchCategory7.SaveInField = "ComputableMustBeNext";
            this.searchCategory7.SearchAutoType = ICardType.CategoriesTypes;
            this.searchCategory7.SearchCondition = "";
            this.searchCategory7.Size = new System.Drawing.Size(326, 21);
            this.searchCategory7.TabIndex = 73;
            this.searchCategory7.Text = "...";
            this.searchCategory7.TextWidth = 204;
            this.searchCategory7.Value = "";
            this.searchCategory7.ValueEquation = "";
            this.searchCategory7.Word = "محاسبه بعد از محاسبه شود";
            // 
            // tbAttendanceDayNum
            // 
            this.tbAttendanceDayNum.ClearOnNew = true;
            this.tbAttendanceDayNum.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.tbAttendanceDayNum.DefaultValue = "";
            this.tbAttendanceDayNum.Guide = "00000000-0000-0000-0000-000000000012";
            this.tbAttendanceDayNum.IsNeeded = false;
            this.tbAttendanceDayNum.IsUnique = false;
            this.tbAttendanceDayNum.LabelAlign = "MiddleRight";
            this.tbAttendanceDayNum.LabelText = "Attendance day number";
            this.tbAttendanceDayNum.Location = new System.Drawing.Point(300, 328);
            this.tbAttendanceDayNum.MaxLength = 256;
            this.tbAttendanceDayNum.Name = "tbAttendanceDayNum";
            this.tbAttendanceDayNum.RelatedLabel = null;
            this.tbAttendanceDayNum.SaveInField = "AttendanceDayNumId";
            this.tbAttendanceDayNum.SearchAutoType = ICardType.HRPermanenceCards;
            this.tbAttendanceDayNum.SearchCondition = "";
            this.tbAttendanceDayNum.Size = new System.Drawing.Size(326, 21);
            this.tbAttendanceDayNum.TabIndex = 73;
            this.tbAttendanceDayNum.Text = "...";
            this.tbAttendanceDayNum.TextWidth = 204;
            this.tbAttendanceDayNum.Value = "";
            this.tbAttendanceDayNum.ValueEquation = "";
            this.tbAttendanceDayNum.Word = "Attendance day number";
            // 
            // AttendanceAdministration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.tbAttendanceDayNum);
            this.Controls.Add(this.searchCategory7);
            this.Controls.Add(this.searchCategory6);
            this.Controls.Add(this.searchAttendanceKind);
            this.Controls.Add(this.btnSetShowColumns);
            this.Controls.Add(this.searchCategory5);
            this.Controls.Add(this.searchCategory4);
            this.Controls.Add(this.searchCategory3);
            this.Controls.Add(this.searchCategory2);
            this.Controls.Add(this.searchCategory1);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.tbShortTitle);
            this.Name = "AttendanceAdministration";
            this.SaveInTable = "AttendanceKinds";
            this.Text = "Attendance kinds";
            this.Word = "Attendance kinds";
            this.DataUpdateSuccessfully += new System.EventHandler(this.FrmKindOfAttendance_DataUpdateSuccessfully);
            this.DataRecordLoaded += new System.EventHandler(this.FrmKindOfAttendance_DataRecordLoaded);
            this.DataRecordNew += new System.EventHandler(this.FrmKindOfAttendance_DataNew);
            this.DataInsertedSuccessfully += new System.EventHandler(this.FrmKindOfAttendance_DataChanged);
            this.Controls.SetChildIndex(this.tbShortTitle, 0);
            this.Controls.SetChildIndex(this.tbTitle, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.tabPanel, 0);
            this.Controls.SetChildIndex(this.searchCategory1, 0);
            this.Controls.SetChildIndex(this.searchCategory2, 0);
            this.Controls.SetChildIndex(this.searchCategory3, 0);
            this.Controls.SetChildIndex(this.searchCategory4, 0);
            this.Controls.SetChildIndex(this.searchCategory5, 0);
            this.Controls.SetChildIndex(this.btnSetShowColumns, 0);
            this.Controls.SetChildIndex(this.searchAttendanceKind, 0);
            this.Controls.SetChildIndex(this.searchCategory6, 0);
            this.Controls.SetChildIndex(this.searchCategory7, 0);
            this.Controls.SetChildIndex(this.tbAttendanceDayNum, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.tabPanel.ResumeLayout(false);
            this.anderControlList.ResumeLayout(false);
            this.itemOptionsPanel.ResumeLayout(false);
            this.attendanceOptionsPanel.ResumeLayout(false);
            this.treePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
