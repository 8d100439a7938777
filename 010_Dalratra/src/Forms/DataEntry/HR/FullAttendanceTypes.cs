/*
 * A record-editing form built on FormDataEntryDalratra: two text fields sit on the form, and a
 * left-docked panel holds four collapsible sections (search fields, a checkbox list and a checked
 * tree). The base form loads and saves the record itself and raises events that this class
 * handles. The tree is kept apart from that record: it is reloaded for CurrentGuide whenever a
 * record loads, and saved for CurrentGuide after a successful insert or update, but only when its
 * ValueChanged is set. The checkbox list is filled on FormLoaded, and closing the form calls
 * DatabaseOperations.LoadFullAttendance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using FastReport;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataDalratra;


namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    ///  واجهة إدارة بيانات أنواع الحضور والغياب الكاملة
    /// </summary>
    public class FullAttendanceTypes : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private XtrTabPanel panel5;
        private XtrAnderControlList panel1;
        private XtrAnderControl basicInfoPanel;
        private Dalratra.Controls.Ribbon.ObdavoLabel basicLabel5;
        private XtrSearchData basicSearch5;
        private XtrDataText mainText;
        private XtrDataText secondText;
        private Dalratra.Controls.Ribbon.ObdavoLabel basicLabel3;
        private XtrSearchData basicSearch3;
        private XtrAnderControl uiSetupPanel;
        private Dalratra.Controls.Ribbon.ObdavoLabel basicLabel2;
        private XtrSearchData basicSearch2;
        private Dalratra.Controls.Ribbon.ObdavoLabel basicLabel4;
        private XtrSearchData basicSearch4;
        private Dalratra.Controls.Ribbon.ObdavoLabel setupLabel3;
        private Dalratra.Controls.Ribbon.ObdavoLabel setupLabel4;
        private XtrSearchData setupSearch3;
        private Dalratra.Controls.Ribbon.ObdavoLabel setupLabel6;
        private XtrSearchData setupSearch5;
        private XtrSearchData setupSearch6;
        private Dalratra.Controls.Ribbon.ObdavoLabel setupLabel7;
        private XtrSearchData setupSearch7;
        private Dalratra.Controls.Ribbon.ObdavoLabel setupLabel2;
        private XtrSearchData setupSearch2;
        private Dalratra.Controls.Ribbon.ObdavoLabel setupLabel5;
        private XtrSearchData setupSearch4;
        private Dalratra.Controls.Ribbon.ObdavoLabel basicLabel1;
        private XtrSearchData basicSearch1;
        private Dalratra.Controls.Ribbon.ObdavoLabel setupLabel1;
        private XtrSearchData setupSearch1;
        private XtrAnderControl reportTypePanel;
        /// <summary>
        /// Internal, so it is reachable from the same assembly; its entries come from CreateINGDb,
        /// and its value is bound to a field through SaveInField.
        /// </summary>
        internal Dalratra.Controls.Explorer.StyledCheckBoxes choiceList;
        private XtrAnderControl moreInfoPanel;
        /// <summary>
        /// Not saved with the base record: the DataRecordLoaded, DataInsertedSuccessfully and
        /// DataUpdateSuccessfully handlers load and save it by CurrentGuide.
        /// </summary>
        private CompleteTree treeView1;

        public FullAttendanceTypes()
        {
            // Both calls come before InitializeComponent, which looks up nearly every name,
            // caption and field through GetString2.
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Initialize();
            components = null;
            InitializeComponent();

            // These run after InitializeComponent, so they win over its tree settings: TableName
            // and MainField repeat the designer values, while TextField1, SaveMainField and
            // SaveCardField replace the empty strings set there.
            treeView1.TableName = StringTable.StringTable.GetString2(112412);
            treeView1.MainField = StringTable.StringTable.GetString2(13880);
            treeView1.TextField1 = StringTable.StringTable.GetString2(45230);
            treeView1.SaveInTable = StringTable.StringTable.GetString2(1225272);
            treeView1.SaveMainField = StringTable.StringTable.GetString2(13880);
            treeView1.SaveCardField = StringTable.StringTable.GetString2(18150);
        }

        /// <summary>
        /// Handler for the base FormLoaded event.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            CreateINGDb();
            // The designer leaves basicInfoPanel collapsed (IsExpand false), so this opens the
            // first section once loading is done.
            basicInfoPanel.IsExpand = true;
        }

        /// <summary>
        /// Adds 30 entries to choiceList in this fixed order, one per call, each time FormLoaded
        /// fires. Ten of the calls pass true and twenty pass false.
        /// </summary>
        private void CreateINGDb()
        {
            choiceList.AddChoice(StringTable.StringTable.GetString2(29764), StringTable.StringTable.GetString2(33522), true);
            choiceList.AddChoice(StringTable.StringTable.GetString2(138622), StringTable.StringTable.GetString2(830424), true);
            choiceList.AddChoice(StringTable.StringTable.GetString2(138668), StringTable.StringTable.GetString2(830328), true);
            choiceList.AddChoice(StringTable.StringTable.GetString2(858554), StringTable.StringTable.GetString2(141226), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(858570), StringTable.StringTable.GetString2(141288), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380060), StringTable.StringTable.GetString2(138496), true);
            // Uses a different AddChoice overload: the flag comes second, and the third argument
            // is built by joining two Term results around a separator string.
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380078), true, Term(StringTable.StringTable.GetString2(833570)) + StringTable.StringTable.GetString2(17498) + Term(StringTable.StringTable.GetString2(1380110)));
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380128), StringTable.StringTable.GetString2(1380160), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(857846), StringTable.StringTable.GetString2(138534), true);
            choiceList.AddChoice(StringTable.StringTable.GetString2(138898), StringTable.StringTable.GetString2(138928), true);
            choiceList.AddChoice(StringTable.StringTable.GetString2(139010), StringTable.StringTable.GetString2(139038), true);
            choiceList.AddChoice(StringTable.StringTable.GetString2(138960), StringTable.StringTable.GetString2(138984), true);
            choiceList.AddChoice(StringTable.StringTable.GetString2(139068), StringTable.StringTable.GetString2(139090), true);
            // Here both arguments use the same string id, as they also do for two entries below.
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380182), StringTable.StringTable.GetString2(1380182), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380212), StringTable.StringTable.GetString2(1380212), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380246), StringTable.StringTable.GetString2(1380264), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380284), StringTable.StringTable.GetString2(1380300), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380318), StringTable.StringTable.GetString2(1380336), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380356), StringTable.StringTable.GetString2(1380372), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380390), StringTable.StringTable.GetString2(1380408), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380428), StringTable.StringTable.GetString2(1380444), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380462), StringTable.StringTable.GetString2(1380480), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380500), StringTable.StringTable.GetString2(1380516), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380534), StringTable.StringTable.GetString2(1380552), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380572), StringTable.StringTable.GetString2(1380588), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380606), StringTable.StringTable.GetString2(834186), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380630), StringTable.StringTable.GetString2(834212), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(1380656), StringTable.StringTable.GetString2(142794), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(138816), StringTable.StringTable.GetString2(138816), false);
            choiceList.AddChoice(StringTable.StringTable.GetString2(138848), StringTable.StringTable.GetString2(138872), false);
        }

        /// <summary>
        /// Runs for every close, whether or not a record was inserted or updated.
        /// </summary>
        private void FullAttendanceTypes_FormClosed(object c, System.Windows.Forms.FormClosedEventArgs e)
        {
            Dalratra.Classes.DatabaseOperations.LoadFullAttendance();
        }

        private void Form_DataUpdated(object c, System.EventArgs e)
        {
            // Skips the tree save when nothing in it changed since LoadData. If it did change, the
            // tree is written under the current record's CurrentGuide after the base update has
            // succeeded.
            if (treeView1.ValueChanged) treeView1.SaveData(CurrentGuide);
        }

        private void Form_DataInserted(object c, System.EventArgs e)
        {
            // Same rule as after an update, applied once the base insert has succeeded.
            if (treeView1.ValueChanged) treeView1.SaveData(CurrentGuide);
        }

        private void Form_DataRecordLoaded(object c, System.EventArgs e)
        {
            // Reloads the tree for each record that is loaded, so its checks follow the record
            // shown.
            treeView1.LoadData(CurrentGuide);
        }
        
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. panel5 (286 wide, docked left) holds panel1, which stacks four
        /// sections: five HRVacation_Types searches, seven HRAddition_Deduction searches,
        /// choiceList, and treeView1 (the only section set expanded). mainText is required and
        /// unique, and secondText is unique but optional. The method ends by wiring the five event
        /// handlers and setting each control's z-order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullAttendanceTypes));
            panel5 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            panel1 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            basicInfoPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            basicLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            basicLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            basicLabel3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            basicSearch1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            basicSearch2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            basicLabel4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            basicSearch3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            basicSearch4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            basicLabel5 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            basicSearch5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            uiSetupPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            setupLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            setupLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            setupLabel3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            setupSearch1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            setupLabel4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            setupSearch2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            setupSearch3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            setupLabel5 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            setupLabel6 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            setupSearch4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            setupSearch5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            setupSearch6 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            setupLabel7 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            setupSearch7 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            reportTypePanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            choiceList = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            moreInfoPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            treeView1 = new Dalratra.Controls.ViewData.CompleteTree();
            mainText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            secondText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            panel5.SuspendLayout();
            panel1.SuspendLayout();
            basicInfoPanel.SuspendLayout();
            uiSetupPanel.SuspendLayout();
            reportTypePanel.SuspendLayout();
            moreInfoPanel.SuspendLayout();
            SuspendLayout();
            BtnClose.Location = new System.Drawing.Point(668, 481);
            BtnDelete.Location = new System.Drawing.Point(574, 481);
            BtnUpdate.Location = new System.Drawing.Point(480, 481);
            BtnNew.Location = new System.Drawing.Point(386, 481);
            BtnInsert.Location = new System.Drawing.Point(292, 481);
            BtnPrint.Location = new System.Drawing.Point(670, 451);
            //
            // panel5
            //
            panel5.AllowMinimize = false;
            panel5.AssociatedSplitter = null;
            panel5.AutoSetDock = false;
            panel5.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            panel5.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panel5.CaptionHeight = 27;
            panel5.ChangeOnIconClick = false;
            panel5.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            panel5.Controls.Add(panel1);
            panel5.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            panel5.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            panel5.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            panel5.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            panel5.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientEndColor);
            panel5.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            panel5.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            panel5.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            panel5.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            panel5.CustomColors.CollapsedCaptionText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            panel5.CustomColors.ContentGradientBegin = ColorResolver.LookupSetting(ColorResolver.GradientEndColor);
            panel5.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            panel5.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            panel5.Dock = System.Windows.Forms.DockStyle.Left;
            panel5.ForeColor = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            panel5.Image = null;
            panel5.IsExpand = true;
            panel5.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.MinimumSize = new System.Drawing.Size(27, 27);
            panel5.Name = StringTable.StringTable.GetString2(53020);
            panel5.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            panel5.ShowExpandIcon = true;
            panel5.ShowXPanderPanelProfessionalStyle = true;
            panel5.Size = new System.Drawing.Size(286, 511);
            panel5.TabIndex = 36;
            panel5.Text = StringTable.StringTable.GetString2(1102);
            panel5.ToolTipTextCloseIcon = null;
            panel5.ToolTipTextExpandIconPanelCollapsed = null;
            panel5.ToolTipTextExpandIconPanelExpanded = null;
            panel5.Word = StringTable.StringTable.GetString2(1102);
            //
            // panel1
            //
            panel1.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            panel1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            panel1.Controls.Add(basicInfoPanel);
            panel1.Controls.Add(uiSetupPanel);
            panel1.Controls.Add(reportTypePanel);
            panel1.Controls.Add(moreInfoPanel);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.GradientBackground = System.Drawing.Color.Empty;
            panel1.Location = new System.Drawing.Point(0, 28);
            panel1.Name = StringTable.StringTable.GetString2(53038);
            panel1.PanelColors = null;
            panel1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            panel1.ShowExpandIcon = true;
            panel1.Size = new System.Drawing.Size(286, 482);
            panel1.TabIndex = 0;
            panel1.Text = StringTable.StringTable.GetString2(53052);
            //
            // basicInfoPanel
            //
            basicInfoPanel.AllowMinimize = true;
            basicInfoPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            basicInfoPanel.CaptionHeight = 26;
            basicInfoPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            basicInfoPanel.Controls.Add(basicLabel1);
            basicInfoPanel.Controls.Add(basicLabel2);
            basicInfoPanel.Controls.Add(basicLabel3);
            basicInfoPanel.Controls.Add(basicSearch1);
            basicInfoPanel.Controls.Add(basicSearch2);
            basicInfoPanel.Controls.Add(basicLabel4);
            basicInfoPanel.Controls.Add(basicSearch3);
            basicInfoPanel.Controls.Add(basicSearch4);
            basicInfoPanel.Controls.Add(basicLabel5);
            basicInfoPanel.Controls.Add(basicSearch5);
            basicInfoPanel.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.PanelBackColor);
            basicInfoPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            basicInfoPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            basicInfoPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            basicInfoPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            basicInfoPanel.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            basicInfoPanel.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            basicInfoPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            basicInfoPanel.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientEndColor);
            basicInfoPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            basicInfoPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            basicInfoPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            basicInfoPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            basicInfoPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            basicInfoPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            basicInfoPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            basicInfoPanel.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            basicInfoPanel.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            basicInfoPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            basicInfoPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            basicInfoPanel.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            basicInfoPanel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            basicInfoPanel.ForeColor = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            basicInfoPanel.Image = Dalratra.Properties.Resources.Pic003;
            basicInfoPanel.IsExpand = false;
            basicInfoPanel.Name = StringTable.StringTable.GetString2(53130);
            basicInfoPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            basicInfoPanel.Size = new System.Drawing.Size(286, 26);
            basicInfoPanel.TabIndex = 0;
            basicInfoPanel.Text = StringTable.StringTable.GetString2(142738);
            basicInfoPanel.ToolTipTextCloseIcon = null;
            basicInfoPanel.ToolTipTextExpandIconPanelCollapsed = null;
            basicInfoPanel.ToolTipTextExpandIconPanelExpanded = null;
            basicInfoPanel.Word = StringTable.StringTable.GetString2(142738);
            //
            // basicLabel1
            //
            SlotHolderV.Apply(basicLabel1, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(basicLabel1, StringTable.StringTable.GetString2(1380698), CommandHolder.Id);
            basicLabel1.Location = new System.Drawing.Point(9, 219);
            basicLabel1.Name = StringTable.StringTable.GetString2(60694);
            basicLabel1.Size = new System.Drawing.Size(256, 16);
            basicLabel1.TabIndex = 19;
            basicLabel1.Text = StringTable.StringTable.GetString2(139142);
            basicLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            basicLabel1.Word = StringTable.StringTable.GetString2(139142);
            //
            // basicLabel2
            //
            SlotHolderV.Apply(basicLabel2, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(basicLabel2, StringTable.StringTable.GetString2(1380774), CommandHolder.Id);
            basicLabel2.Location = new System.Drawing.Point(9, 172);
            basicLabel2.Name = StringTable.StringTable.GetString2(56976);
            basicLabel2.Size = new System.Drawing.Size(256, 16);
            basicLabel2.TabIndex = 19;
            basicLabel2.Text = StringTable.StringTable.GetString2(138984);
            basicLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            basicLabel2.Word = StringTable.StringTable.GetString2(138984);
            //
            // basicLabel3
            //
            SlotHolderV.Apply(basicLabel3, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(basicLabel3, StringTable.StringTable.GetString2(1380850), CommandHolder.Id);
            basicLabel3.Location = new System.Drawing.Point(9, 77);
            basicLabel3.Name = StringTable.StringTable.GetString2(44392);
            basicLabel3.Size = new System.Drawing.Size(256, 16);
            basicLabel3.TabIndex = 19;
            basicLabel3.Text = StringTable.StringTable.GetString2(1380926);
            basicLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            basicLabel3.Word = StringTable.StringTable.GetString2(1380926);
            //
            // basicSearch1
            //
            basicSearch1.ClearOnNew = true;
            basicSearch1.CostomFilter = CustomSecurityFilter.NeedToSet;
            basicSearch1.DefaultValue = "";
            CommandHolder.Apply(basicSearch1, StringTable.StringTable.GetString2(1380970), CommandHolder.Id);
            basicSearch1.IsNeeded = false;
            basicSearch1.IsUnique = false;
            CommandHolder.Apply(basicSearch1, "", CommandHolder.KeyTip);
            basicSearch1.Location = new System.Drawing.Point(17, 236);
            basicSearch1.MaxLength = 256;
            basicSearch1.Name = StringTable.StringTable.GetString2(59766);
            basicSearch1.RelatedLabel = null;
            basicSearch1.SaveInField = StringTable.StringTable.GetString2(1381046);
            basicSearch1.SearchAutoType = ICardType.HRVacation_Types;
            basicSearch1.SearchCondition = StringTable.StringTable.GetString2(739102);
            basicSearch1.Size = new System.Drawing.Size(231, 21);
            basicSearch1.TabIndex = 20;
            basicSearch1.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(basicSearch1, 225, GammaFourStateHolder.TextEditorWidth);
            basicSearch1.Value = "";
            basicSearch1.ValueEquation = "";
            basicSearch1.Word = "";
            //
            // basicSearch2
            //
            basicSearch2.ClearOnNew = true;
            basicSearch2.CostomFilter = CustomSecurityFilter.NeedToSet;
            basicSearch2.DefaultValue = "";
            CommandHolder.Apply(basicSearch2, StringTable.StringTable.GetString2(1381102), CommandHolder.Id);
            basicSearch2.IsNeeded = false;
            basicSearch2.IsUnique = false;
            CommandHolder.Apply(basicSearch2, "", CommandHolder.KeyTip);
            basicSearch2.Location = new System.Drawing.Point(17, 189);
            basicSearch2.MaxLength = 256;
            basicSearch2.Name = StringTable.StringTable.GetString2(57074);
            basicSearch2.RelatedLabel = null;
            basicSearch2.SaveInField = StringTable.StringTable.GetString2(1381178);
            basicSearch2.SearchAutoType = ICardType.HRVacation_Types;
            basicSearch2.SearchCondition = StringTable.StringTable.GetString2(739102);
            basicSearch2.Size = new System.Drawing.Size(231, 21);
            basicSearch2.TabIndex = 20;
            basicSearch2.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(basicSearch2, 225, GammaFourStateHolder.TextEditorWidth);
            basicSearch2.Value = "";
            basicSearch2.ValueEquation = "";
            basicSearch2.Word = "";
            //
            // basicLabel4
            //
            SlotHolderV.Apply(basicLabel4, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(basicLabel4, StringTable.StringTable.GetString2(1381230), CommandHolder.Id);
            basicLabel4.Location = new System.Drawing.Point(9, 125);
            basicLabel4.Name = StringTable.StringTable.GetString2(54484);
            basicLabel4.Size = new System.Drawing.Size(256, 16);
            basicLabel4.TabIndex = 0;
            basicLabel4.Text = StringTable.StringTable.GetString2(139038);
            basicLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            basicLabel4.Word = StringTable.StringTable.GetString2(139038);
            //
            // basicSearch3
            //
            basicSearch3.ClearOnNew = true;
            basicSearch3.CostomFilter = CustomSecurityFilter.NeedToSet;
            basicSearch3.DefaultValue = "";
            CommandHolder.Apply(basicSearch3, StringTable.StringTable.GetString2(1381306), CommandHolder.Id);
            basicSearch3.IsNeeded = false;
            basicSearch3.IsUnique = false;
            CommandHolder.Apply(basicSearch3, "", CommandHolder.KeyTip);
            basicSearch3.Location = new System.Drawing.Point(17, 94);
            basicSearch3.MaxLength = 256;
            basicSearch3.Name = StringTable.StringTable.GetString2(55598);
            basicSearch3.RelatedLabel = null;
            basicSearch3.SaveInField = StringTable.StringTable.GetString2(1381382);
            basicSearch3.SearchAutoType = ICardType.HRVacation_Types;
            basicSearch3.SearchCondition = StringTable.StringTable.GetString2(1381440);
            basicSearch3.Size = new System.Drawing.Size(231, 21);
            basicSearch3.TabIndex = 20;
            basicSearch3.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(basicSearch3, 225, GammaFourStateHolder.TextEditorWidth);
            basicSearch3.Value = "";
            basicSearch3.ValueEquation = "";
            basicSearch3.Word = "";
            //
            // basicSearch4
            //
            basicSearch4.ClearOnNew = true;
            basicSearch4.CostomFilter = CustomSecurityFilter.NeedToSet;
            basicSearch4.DefaultValue = "";
            CommandHolder.Apply(basicSearch4, StringTable.StringTable.GetString2(1381468), CommandHolder.Id);
            basicSearch4.IsNeeded = false;
            basicSearch4.IsUnique = false;
            CommandHolder.Apply(basicSearch4, "", CommandHolder.KeyTip);
            basicSearch4.Location = new System.Drawing.Point(17, 142);
            basicSearch4.MaxLength = 256;
            basicSearch4.Name = StringTable.StringTable.GetString2(54612);
            basicSearch4.RelatedLabel = null;
            basicSearch4.SaveInField = StringTable.StringTable.GetString2(1381544);
            basicSearch4.SearchAutoType = ICardType.HRVacation_Types;
            basicSearch4.SearchCondition = StringTable.StringTable.GetString2(739102);
            basicSearch4.Size = new System.Drawing.Size(231, 21);
            basicSearch4.TabIndex = 10;
            basicSearch4.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(basicSearch4, 225, GammaFourStateHolder.TextEditorWidth);
            basicSearch4.Value = "";
            basicSearch4.ValueEquation = "";
            basicSearch4.Word = "";
            //
            // basicLabel5
            //
            SlotHolderV.Apply(basicLabel5, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(basicLabel5, StringTable.StringTable.GetString2(1381600), CommandHolder.Id);
            basicLabel5.Location = new System.Drawing.Point(9, 30);
            basicLabel5.Name = StringTable.StringTable.GetString2(3590);
            basicLabel5.Size = new System.Drawing.Size(256, 16);
            basicLabel5.TabIndex = 0;
            basicLabel5.Text = StringTable.StringTable.GetString2(1381676);
            basicLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            basicLabel5.Word = StringTable.StringTable.GetString2(1381676);
            //
            // basicSearch5
            //
            basicSearch5.ClearOnNew = true;
            basicSearch5.CostomFilter = CustomSecurityFilter.NeedToSet;
            basicSearch5.DefaultValue = "";
            CommandHolder.Apply(basicSearch5, StringTable.StringTable.GetString2(1381710), CommandHolder.Id);
            basicSearch5.IsNeeded = false;
            basicSearch5.IsUnique = false;
            CommandHolder.Apply(basicSearch5, "", CommandHolder.KeyTip);
            basicSearch5.Location = new System.Drawing.Point(17, 47);
            basicSearch5.MaxLength = 256;
            basicSearch5.Name = StringTable.StringTable.GetString2(55454);
            basicSearch5.RelatedLabel = null;
            basicSearch5.SaveInField = StringTable.StringTable.GetString2(1381786);
            basicSearch5.SearchAutoType = ICardType.HRVacation_Types;
            basicSearch5.SearchCondition = StringTable.StringTable.GetString2(1381440);
            basicSearch5.Size = new System.Drawing.Size(231, 21);
            basicSearch5.TabIndex = 10;
            basicSearch5.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(basicSearch5, 225, GammaFourStateHolder.TextEditorWidth);
            basicSearch5.Value = "";
            basicSearch5.ValueEquation = "";
            basicSearch5.Word = "";
            //
            // uiSetupPanel
            //
            uiSetupPanel.AllowMinimize = true;
            uiSetupPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            uiSetupPanel.CaptionHeight = 26;
            uiSetupPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            uiSetupPanel.Controls.Add(setupLabel1);
            uiSetupPanel.Controls.Add(setupLabel2);
            uiSetupPanel.Controls.Add(setupLabel3);
            uiSetupPanel.Controls.Add(setupSearch1);
            uiSetupPanel.Controls.Add(setupLabel4);
            uiSetupPanel.Controls.Add(setupSearch2);
            uiSetupPanel.Controls.Add(setupSearch3);
            uiSetupPanel.Controls.Add(setupLabel5);
            uiSetupPanel.Controls.Add(setupLabel6);
            uiSetupPanel.Controls.Add(setupSearch4);
            uiSetupPanel.Controls.Add(setupSearch5);
            uiSetupPanel.Controls.Add(setupSearch6);
            uiSetupPanel.Controls.Add(setupLabel7);
            uiSetupPanel.Controls.Add(setupSearch7);
            uiSetupPanel.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.PanelBackColor);
            uiSetupPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            uiSetupPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            uiSetupPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            uiSetupPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            uiSetupPanel.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            uiSetupPanel.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            uiSetupPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            uiSetupPanel.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientEndColor);
            uiSetupPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            uiSetupPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            uiSetupPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            uiSetupPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            uiSetupPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            uiSetupPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            uiSetupPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            uiSetupPanel.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            uiSetupPanel.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            uiSetupPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            uiSetupPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            uiSetupPanel.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            uiSetupPanel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            uiSetupPanel.ForeColor = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            uiSetupPanel.Image = Dalratra.Properties.Resources.Pic003;
            uiSetupPanel.IsExpand = false;
            uiSetupPanel.Name = StringTable.StringTable.GetString2(58444);
            uiSetupPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            uiSetupPanel.Size = new System.Drawing.Size(286, 26);
            uiSetupPanel.TabIndex = 1;
            uiSetupPanel.Text = StringTable.StringTable.GetString2(327328);
            uiSetupPanel.ToolTipTextCloseIcon = null;
            uiSetupPanel.ToolTipTextExpandIconPanelCollapsed = null;
            uiSetupPanel.ToolTipTextExpandIconPanelExpanded = null;
            uiSetupPanel.Word = StringTable.StringTable.GetString2(327328);
            //
            // setupLabel1
            //
            SlotHolderV.Apply(setupLabel1, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(setupLabel1, StringTable.StringTable.GetString2(1381834), CommandHolder.Id);
            setupLabel1.Location = new System.Drawing.Point(9, 310);
            setupLabel1.Name = StringTable.StringTable.GetString2(53258);
            setupLabel1.Size = new System.Drawing.Size(256, 16);
            setupLabel1.TabIndex = 26;
            setupLabel1.Text = StringTable.StringTable.GetString2(139142);
            setupLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            setupLabel1.Word = StringTable.StringTable.GetString2(139142);
            //
            // setupLabel2
            //
            SlotHolderV.Apply(setupLabel2, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(setupLabel2, StringTable.StringTable.GetString2(1381910), CommandHolder.Id);
            setupLabel2.Location = new System.Drawing.Point(9, 260);
            setupLabel2.Name = StringTable.StringTable.GetString2(57700);
            setupLabel2.Size = new System.Drawing.Size(256, 16);
            setupLabel2.TabIndex = 26;
            setupLabel2.Text = StringTable.StringTable.GetString2(139090);
            setupLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            setupLabel2.Word = StringTable.StringTable.GetString2(139090);
            //
            // setupLabel3
            //
            SlotHolderV.Apply(setupLabel3, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(setupLabel3, StringTable.StringTable.GetString2(1381986), CommandHolder.Id);
            setupLabel3.Location = new System.Drawing.Point(9, 170);
            setupLabel3.Name = StringTable.StringTable.GetString2(54748);
            setupLabel3.Size = new System.Drawing.Size(256, 16);
            setupLabel3.TabIndex = 26;
            setupLabel3.Text = StringTable.StringTable.GetString2(138984);
            setupLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            setupLabel3.Word = StringTable.StringTable.GetString2(138984);
            //
            // setupSearch1
            //
            setupSearch1.ClearOnNew = true;
            setupSearch1.CostomFilter = CustomSecurityFilter.NeedToSet;
            setupSearch1.DefaultValue = "";
            CommandHolder.Apply(setupSearch1, StringTable.StringTable.GetString2(1382062), CommandHolder.Id);
            setupSearch1.IsNeeded = false;
            setupSearch1.IsUnique = false;
            CommandHolder.Apply(setupSearch1, "", CommandHolder.KeyTip);
            setupSearch1.Location = new System.Drawing.Point(17, 330);
            setupSearch1.MaxLength = 256;
            setupSearch1.Name = StringTable.StringTable.GetString2(59922);
            setupSearch1.RelatedLabel = null;
            setupSearch1.SaveInField = StringTable.StringTable.GetString2(1382138);
            setupSearch1.SearchAutoType = ICardType.HRAddition_Deduction;
            setupSearch1.SearchCondition = StringTable.StringTable.GetString2(739102);
            setupSearch1.Size = new System.Drawing.Size(231, 21);
            setupSearch1.TabIndex = 28;
            setupSearch1.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(setupSearch1, 225, GammaFourStateHolder.TextEditorWidth);
            setupSearch1.Value = "";
            setupSearch1.ValueEquation = "";
            setupSearch1.Word = "";
            //
            // setupLabel4
            //
            SlotHolderV.Apply(setupLabel4, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(setupLabel4, StringTable.StringTable.GetString2(1382186), CommandHolder.Id);
            setupLabel4.Location = new System.Drawing.Point(9, 80);
            setupLabel4.Name = StringTable.StringTable.GetString2(55036);
            setupLabel4.Size = new System.Drawing.Size(256, 16);
            setupLabel4.TabIndex = 25;
            setupLabel4.Text = StringTable.StringTable.GetString2(1380926);
            setupLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            setupLabel4.Word = StringTable.StringTable.GetString2(1380926);
            //
            // setupSearch2
            //
            setupSearch2.ClearOnNew = true;
            setupSearch2.CostomFilter = CustomSecurityFilter.NeedToSet;
            setupSearch2.DefaultValue = "";
            CommandHolder.Apply(setupSearch2, StringTable.StringTable.GetString2(1382262), CommandHolder.Id);
            setupSearch2.IsNeeded = false;
            setupSearch2.IsUnique = false;
            CommandHolder.Apply(setupSearch2, "", CommandHolder.KeyTip);
            setupSearch2.Location = new System.Drawing.Point(17, 280);
            setupSearch2.MaxLength = 256;
            setupSearch2.Name = StringTable.StringTable.GetString2(57944);
            setupSearch2.RelatedLabel = null;
            setupSearch2.SaveInField = StringTable.StringTable.GetString2(1382338);
            setupSearch2.SearchAutoType = ICardType.HRAddition_Deduction;
            setupSearch2.SearchCondition = StringTable.StringTable.GetString2(739102);
            setupSearch2.Size = new System.Drawing.Size(231, 21);
            setupSearch2.TabIndex = 28;
            setupSearch2.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(setupSearch2, 225, GammaFourStateHolder.TextEditorWidth);
            setupSearch2.Value = "";
            setupSearch2.ValueEquation = "";
            setupSearch2.Word = "";
            //
            // setupSearch3
            //
            setupSearch3.ClearOnNew = true;
            setupSearch3.CostomFilter = CustomSecurityFilter.NeedToSet;
            setupSearch3.DefaultValue = "";
            CommandHolder.Apply(setupSearch3, StringTable.StringTable.GetString2(1382380), CommandHolder.Id);
            setupSearch3.IsNeeded = false;
            setupSearch3.IsUnique = false;
            CommandHolder.Apply(setupSearch3, "", CommandHolder.KeyTip);
            setupSearch3.Location = new System.Drawing.Point(17, 190);
            setupSearch3.MaxLength = 256;
            setupSearch3.Name = StringTable.StringTable.GetString2(54888);
            setupSearch3.RelatedLabel = null;
            setupSearch3.SaveInField = StringTable.StringTable.GetString2(1382456);
            setupSearch3.SearchAutoType = ICardType.HRAddition_Deduction;
            setupSearch3.SearchCondition = StringTable.StringTable.GetString2(739102);
            setupSearch3.Size = new System.Drawing.Size(231, 21);
            setupSearch3.TabIndex = 28;
            setupSearch3.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(setupSearch3, 225, GammaFourStateHolder.TextEditorWidth);
            setupSearch3.Value = "";
            setupSearch3.ValueEquation = "";
            setupSearch3.Word = "";
            //
            // setupLabel5
            //
            SlotHolderV.Apply(setupLabel5, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(setupLabel5, StringTable.StringTable.GetString2(1382500), CommandHolder.Id);
            setupLabel5.Location = new System.Drawing.Point(9, 215);
            setupLabel5.Name = StringTable.StringTable.GetString2(55820);
            setupLabel5.Size = new System.Drawing.Size(256, 16);
            setupLabel5.TabIndex = 22;
            setupLabel5.Text = StringTable.StringTable.GetString2(138928);
            setupLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            setupLabel5.Word = StringTable.StringTable.GetString2(138928);
            //
            // setupLabel6
            //
            SlotHolderV.Apply(setupLabel6, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(setupLabel6, StringTable.StringTable.GetString2(1382576), CommandHolder.Id);
            setupLabel6.Location = new System.Drawing.Point(9, 125);
            setupLabel6.Name = StringTable.StringTable.GetString2(57212);
            setupLabel6.Size = new System.Drawing.Size(256, 16);
            setupLabel6.TabIndex = 22;
            setupLabel6.Text = StringTable.StringTable.GetString2(139038);
            setupLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            setupLabel6.Word = StringTable.StringTable.GetString2(139038);
            //
            // setupSearch4
            //
            setupSearch4.ClearOnNew = true;
            setupSearch4.CostomFilter = CustomSecurityFilter.NeedToSet;
            setupSearch4.DefaultValue = "";
            CommandHolder.Apply(setupSearch4, StringTable.StringTable.GetString2(1382652), CommandHolder.Id);
            setupSearch4.IsNeeded = false;
            setupSearch4.IsUnique = false;
            CommandHolder.Apply(setupSearch4, "", CommandHolder.KeyTip);
            setupSearch4.Location = new System.Drawing.Point(17, 235);
            setupSearch4.MaxLength = 256;
            setupSearch4.Name = StringTable.StringTable.GetString2(57800);
            setupSearch4.RelatedLabel = null;
            setupSearch4.SaveInField = StringTable.StringTable.GetString2(1382728);
            setupSearch4.SearchAutoType = ICardType.HRAddition_Deduction;
            setupSearch4.SearchCondition = StringTable.StringTable.GetString2(739102);
            setupSearch4.Size = new System.Drawing.Size(231, 21);
            setupSearch4.TabIndex = 23;
            setupSearch4.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(setupSearch4, 225, GammaFourStateHolder.TextEditorWidth);
            setupSearch4.Value = "";
            setupSearch4.ValueEquation = "";
            setupSearch4.Word = "";
            //
            // setupSearch5
            //
            setupSearch5.ClearOnNew = true;
            setupSearch5.CostomFilter = CustomSecurityFilter.NeedToSet;
            setupSearch5.DefaultValue = "";
            CommandHolder.Apply(setupSearch5, StringTable.StringTable.GetString2(1382778), CommandHolder.Id);
            setupSearch5.IsNeeded = false;
            setupSearch5.IsUnique = false;
            CommandHolder.Apply(setupSearch5, "", CommandHolder.KeyTip);
            setupSearch5.Location = new System.Drawing.Point(17, 100);
            setupSearch5.MaxLength = 256;
            setupSearch5.Name = StringTable.StringTable.GetString2(55168);
            setupSearch5.RelatedLabel = null;
            setupSearch5.SaveInField = StringTable.StringTable.GetString2(1382854);
            setupSearch5.SearchAutoType = ICardType.HRAddition_Deduction;
            setupSearch5.SearchCondition = StringTable.StringTable.GetString2(1381440);
            setupSearch5.Size = new System.Drawing.Size(231, 21);
            setupSearch5.TabIndex = 27;
            setupSearch5.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(setupSearch5, 225, GammaFourStateHolder.TextEditorWidth);
            setupSearch5.Value = "";
            setupSearch5.ValueEquation = "";
            setupSearch5.Word = "";
            //
            // setupSearch6
            //
            setupSearch6.ClearOnNew = true;
            setupSearch6.CostomFilter = CustomSecurityFilter.NeedToSet;
            setupSearch6.DefaultValue = "";
            CommandHolder.Apply(setupSearch6, StringTable.StringTable.GetString2(1382906), CommandHolder.Id);
            setupSearch6.IsNeeded = false;
            setupSearch6.IsUnique = false;
            CommandHolder.Apply(setupSearch6, "", CommandHolder.KeyTip);
            setupSearch6.Location = new System.Drawing.Point(17, 145);
            setupSearch6.MaxLength = 256;
            setupSearch6.Name = StringTable.StringTable.GetString2(57310);
            setupSearch6.RelatedLabel = null;
            setupSearch6.SaveInField = StringTable.StringTable.GetString2(1382982);
            setupSearch6.SearchAutoType = ICardType.HRAddition_Deduction;
            setupSearch6.SearchCondition = StringTable.StringTable.GetString2(739102);
            setupSearch6.Size = new System.Drawing.Size(231, 21);
            setupSearch6.TabIndex = 23;
            setupSearch6.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(setupSearch6, 225, GammaFourStateHolder.TextEditorWidth);
            setupSearch6.Value = "";
            setupSearch6.ValueEquation = "";
            setupSearch6.Word = "";
            //
            // setupLabel7
            //
            SlotHolderV.Apply(setupLabel7, false, SlotHolderV.AutoSize);
            CommandHolder.Apply(setupLabel7, StringTable.StringTable.GetString2(1383030), CommandHolder.Id);
            setupLabel7.Location = new System.Drawing.Point(9, 35);
            setupLabel7.Name = StringTable.StringTable.GetString2(57458);
            setupLabel7.Size = new System.Drawing.Size(256, 16);
            setupLabel7.TabIndex = 21;
            setupLabel7.Text = StringTable.StringTable.GetString2(1381676);
            setupLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            setupLabel7.Word = StringTable.StringTable.GetString2(1381676);
            //
            // setupSearch7
            //
            setupSearch7.ClearOnNew = true;
            setupSearch7.CostomFilter = CustomSecurityFilter.NeedToSet;
            setupSearch7.DefaultValue = "";
            CommandHolder.Apply(setupSearch7, StringTable.StringTable.GetString2(1383106), CommandHolder.Id);
            setupSearch7.IsNeeded = false;
            setupSearch7.IsUnique = false;
            CommandHolder.Apply(setupSearch7, "", CommandHolder.KeyTip);
            setupSearch7.Location = new System.Drawing.Point(17, 55);
            setupSearch7.MaxLength = 256;
            setupSearch7.Name = StringTable.StringTable.GetString2(57556);
            setupSearch7.RelatedLabel = null;
            setupSearch7.SaveInField = StringTable.StringTable.GetString2(1383182);
            setupSearch7.SearchAutoType = ICardType.HRAddition_Deduction;
            setupSearch7.SearchCondition = StringTable.StringTable.GetString2(1381440);
            setupSearch7.Size = new System.Drawing.Size(231, 21);
            setupSearch7.TabIndex = 24;
            setupSearch7.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(setupSearch7, 225, GammaFourStateHolder.TextEditorWidth);
            setupSearch7.Value = "";
            setupSearch7.ValueEquation = "";
            setupSearch7.Word = "";
            //
            // reportTypePanel
            //
            reportTypePanel.AllowMinimize = true;
            reportTypePanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            reportTypePanel.CaptionHeight = 26;
            reportTypePanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            reportTypePanel.Controls.Add(choiceList);
            reportTypePanel.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.PanelBackColor);
            reportTypePanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            reportTypePanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            reportTypePanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            reportTypePanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            reportTypePanel.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            reportTypePanel.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            reportTypePanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            reportTypePanel.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientEndColor);
            reportTypePanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            reportTypePanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            reportTypePanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            reportTypePanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            reportTypePanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            reportTypePanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            reportTypePanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            reportTypePanel.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            reportTypePanel.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            reportTypePanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            reportTypePanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            reportTypePanel.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            reportTypePanel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            reportTypePanel.ForeColor = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            reportTypePanel.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(58008));
            reportTypePanel.IsExpand = false;
            reportTypePanel.Name = StringTable.StringTable.GetString2(58042);
            reportTypePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            reportTypePanel.Size = new System.Drawing.Size(286, 26);
            reportTypePanel.TabIndex = 2;
            reportTypePanel.Text = StringTable.StringTable.GetString2(58064);
            reportTypePanel.ToolTipTextCloseIcon = null;
            reportTypePanel.ToolTipTextExpandIconPanelCollapsed = null;
            reportTypePanel.ToolTipTextExpandIconPanelExpanded = null;
            reportTypePanel.Word = StringTable.StringTable.GetString2(58064);
            //
            // choiceList
            //
            SlotHolderV.Apply(choiceList, true, SlotHolderV.CheckBoxes);
            choiceList.DefaultValue = new string[0];
            choiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            choiceList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            choiceList.LineAfter = -1;
            choiceList.LineBefore = -1;
            choiceList.Location = new System.Drawing.Point(1, 26);
            choiceList.Name = StringTable.StringTable.GetString2(58080);
            SlotHolderV.Apply(choiceList, true, SlotHolderV.RightToLeftLayout);
            choiceList.SaveInField = StringTable.StringTable.GetString2(58064);
            choiceList.Size = new System.Drawing.Size(284, 404);
            choiceList.TabIndex = 35;
            choiceList.UseCompatibleStateImageBehavior = false;
            choiceList.Value = "";
            choiceList.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            choiceList.View = System.Windows.Forms.View.Details;
            //
            // moreInfoPanel
            //
            moreInfoPanel.AllowMinimize = true;
            moreInfoPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            moreInfoPanel.CaptionHeight = 26;
            moreInfoPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            moreInfoPanel.Controls.Add(treeView1);
            moreInfoPanel.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.PanelBackColor);
            moreInfoPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            moreInfoPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            moreInfoPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            moreInfoPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            moreInfoPanel.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            moreInfoPanel.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            moreInfoPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            moreInfoPanel.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientEndColor);
            moreInfoPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            moreInfoPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            moreInfoPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            moreInfoPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            moreInfoPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            moreInfoPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            moreInfoPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            moreInfoPanel.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            moreInfoPanel.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            moreInfoPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            moreInfoPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            moreInfoPanel.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            moreInfoPanel.Expand = true;
            moreInfoPanel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            moreInfoPanel.ForeColor = ColorResolver.LookupSetting(ColorResolver.ActiveCaptionText);
            moreInfoPanel.Image = (System.Drawing.Image)resources.GetObject(StringTable.StringTable.GetString2(1383234));
            moreInfoPanel.IsExpand = true;
            moreInfoPanel.Name = StringTable.StringTable.GetString2(58500);
            moreInfoPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            moreInfoPanel.Size = new System.Drawing.Size(286, 404);
            moreInfoPanel.TabIndex = 3;
            moreInfoPanel.Text = StringTable.StringTable.GetString2(194634);
            moreInfoPanel.ToolTipTextCloseIcon = null;
            moreInfoPanel.ToolTipTextExpandIconPanelCollapsed = null;
            moreInfoPanel.ToolTipTextExpandIconPanelExpanded = null;
            moreInfoPanel.Word = StringTable.StringTable.GetString2(194634);
            //
            // treeView1
            //
            treeView1.AutoCheck = true;
            treeView1.AutoFillData = true;
            treeView1.CardGuide = StringTable.StringTable.GetString2(6330);
            treeView1.CheckBoxes = true;
            treeView1.DefaultChecked = true;
            treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeView1.FullAutoLoad = false;
            treeView1.GrupBy = "";
            treeView1.ImageIndex = 0;
            treeView1.Location = new System.Drawing.Point(1, 26);
            treeView1.MainField = StringTable.StringTable.GetString2(13880);
            treeView1.Name = StringTable.StringTable.GetString2(1225262);
            treeView1.OrderColumn = "";
            treeView1.SaveCardField = "";
            treeView1.SaveInTable = StringTable.StringTable.GetString2(1225272);
            treeView1.SaveMainField = "";
            treeView1.SaveMainGroupField = "";
            treeView1.SelectedImageIndex = 0;
            treeView1.Size = new System.Drawing.Size(284, 378);
            treeView1.SlaveCardGuide = "";
            treeView1.SlaveMainField = "";
            treeView1.SlaveSaveCardField = "";
            treeView1.SlaveSaveInTable = "";
            treeView1.SlaveSaveMainField = "";
            treeView1.Slavetable = "";
            treeView1.SlaveTextField1 = "";
            treeView1.SlaveTextField2 = "";
            treeView1.TabIndex = 0;
            treeView1.TableName = StringTable.StringTable.GetString2(112412);
            treeView1.TextField1 = "";
            treeView1.TextField2 = "";
            //
            // mainText
            //
            mainText.CharsList = "";
            mainText.ClearOnNew = true;
            CommandHolder.Apply(mainText, StringTable.StringTable.GetString2(1383282), CommandHolder.Id);
            mainText.IsNeeded = true;
            mainText.IsUnique = true;
            CommandHolder.Apply(mainText, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(mainText, StringTable.StringTable.GetString2(19210), CommandHolder.LabelText);
            mainText.Location = new System.Drawing.Point(301, 41);
            mainText.MaxLength = 256;
            mainText.Name = StringTable.StringTable.GetString2(46938);
            mainText.RelatedLabel = null;
            mainText.ReserveWord = "";
            mainText.SaveInField = StringTable.StringTable.GetString2(7012);
            mainText.Size = new System.Drawing.Size(361, 21);
            mainText.TabIndex = 37;
            GammaFourStateHolder.Apply(mainText, 292, GammaFourStateHolder.TextEditorWidth);
            mainText.ValueEquation = "";
            mainText.Word = StringTable.StringTable.GetString2(19210);
            //
            // secondText
            //
            secondText.CharsList = "";
            secondText.ClearOnNew = true;
            CommandHolder.Apply(secondText, StringTable.StringTable.GetString2(1383358), CommandHolder.Id);
            secondText.IsNeeded = false;
            secondText.IsUnique = true;
            CommandHolder.Apply(secondText, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(secondText, StringTable.StringTable.GetString2(19254), CommandHolder.LabelText);
            secondText.Location = new System.Drawing.Point(301, 75);
            secondText.MaxLength = 256;
            secondText.Name = StringTable.StringTable.GetString2(58958);
            secondText.RelatedLabel = null;
            secondText.ReserveWord = "";
            secondText.SaveInField = StringTable.StringTable.GetString2(19232);
            secondText.Size = new System.Drawing.Size(361, 21);
            secondText.TabIndex = 37;
            GammaFourStateHolder.Apply(secondText, 292, GammaFourStateHolder.TextEditorWidth);
            secondText.ValueEquation = "";
            secondText.Word = StringTable.StringTable.GetString2(19254);
            //
            // FullAttendanceTypes
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(764, 511);
            Controls.Add(secondText);
            Controls.Add(mainText);
            Controls.Add(panel5);
            Name = StringTable.StringTable.GetString2(605702);
            SaveInTable = StringTable.StringTable.GetString2(1383434);
            Text = StringTable.StringTable.GetString2(605772);
            Word = StringTable.StringTable.GetString2(605772);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FullAttendanceTypes_FormClosed);
            DataUpdateSuccessfully += new System.EventHandler(Form_DataUpdated);
            DataInsertedSuccessfully += new System.EventHandler(Form_DataInserted);
            DataRecordLoaded += new System.EventHandler(Form_DataRecordLoaded);
            FormLoaded += new System.EventHandler(Form_Load);
            Controls.SetChildIndex(panel5, 0);
            Controls.SetChildIndex(mainText, 0);
            Controls.SetChildIndex(secondText, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            panel5.ResumeLayout(false);
            panel1.ResumeLayout(false);
            basicInfoPanel.ResumeLayout(false);
            basicInfoPanel.PerformLayout();
            uiSetupPanel.ResumeLayout(false);
            uiSetupPanel.PerformLayout();
            reportTypePanel.ResumeLayout(false);
            moreInfoPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
