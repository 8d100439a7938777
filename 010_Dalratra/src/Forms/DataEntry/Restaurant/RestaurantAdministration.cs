/*
 * Declares the form's controls and builds its layout: a left-docked panel holds a list of two
 * collapsible sections, one with the input fields and the menu button and one with the checkbox
 * list. Each input field names the record field it saves to, and the click and load events are
 * wired to the handlers in the other part of the class. The combos and checkbox list are filled
 * later, at the FormWillBeLoad event.
 */
using System;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.DalratraControls;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantAdministration
    {
        #region Controls
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton continueButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton choseButton;

        /// <summary>
        /// Holds the HOTEL_NO value; continueButton_Click refuses to go on while it is empty.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchData1;

        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchData_C_43;

        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchData_C_42;

        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchData_C_22;

        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchData_C_2;

        /// <summary>
        /// Filled at FormWillBeLoad with a "0" item plus five more, then reset to value 0 at
        /// FormLoaded.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo lookupDataCombo_C_59;

        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo lookupDataCombo_C_5;

        private Dalratra.Controls.EnterDataXtra.XtrDataNumeric numericData_C_16;

        private Dalratra.Controls.Ribbon.ObdavoLabel myLabel37;

        private Dalratra.Controls.Ribbon.ObdavoLabel textData_C_8;

        private Dalratra.Controls.Ribbon.ObdavoLabel textData_C_1;

        private Dalratra.Controls.Ribbon.ObdavoLabel textData_C_23;

        private Dalratra.Controls.Ribbon.ObdavoGroupBox xtrGroupBox_C_6;

        private Dalratra.Controls.Ribbon.ObdavoGroupBox xtrGroupBox_C_5;

        internal Dalratra.Controls.Explorer.StyledCheckBoxes styledCheckBoxes1;

        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel xtrTabPanel1;

        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList xtrAnderControlList1;

        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl xtrAnderControl1;

        /// <summary>
        /// Created collapsed here; FormWillBeLoad expands it.
        /// </summary>
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl xtrAnderControl2;

        #endregion Controls
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only base.Dispose runs unless
            // something else fills it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each SetChildIndex(…, 0) moves its control to the front, so xtrTabPanel1, set last, ends
        /// up in front of the other form controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchData1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.continueButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrTabPanel1 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            this.xtrAnderControlList1 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            this.xtrAnderControl1 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.myLabel37 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.numericData_C_16 = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            this.xtrGroupBox_C_6 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.lookupDataCombo_C_59 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.searchData_C_43 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.xtrGroupBox_C_5 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.lookupDataCombo_C_5 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.searchData_C_42 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.textData_C_23 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchData_C_22 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.textData_C_8 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchData_C_2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.textData_C_1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.choseButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrAnderControl2 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.styledCheckBoxes1 = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.xtrTabPanel1.SuspendLayout();
            this.xtrAnderControlList1.SuspendLayout();
            this.xtrAnderControl1.SuspendLayout();
            this.numericData_C_16.BeginInit();
            this.xtrGroupBox_C_6.SuspendLayout();
            this.xtrGroupBox_C_5.SuspendLayout();
            this.xtrAnderControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtAccept
            // 
            this.BtAccept.Location = new System.Drawing.Point(523, 472);
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(407, 472);
            // 
            // searchData1
            // 
            this.searchData1.ClearOnNew = true;
            this.searchData1.DefaultValue = "";
            this.searchData1.FieldToRequired = "";
            this.searchData1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.searchData1.IsNeeded = false;
            this.searchData1.IsUnique = false;
            this.searchData1.Location = new System.Drawing.Point(10, 53);
            this.searchData1.MaxLength = 256;
            this.searchData1.MethodToChoice = null;
            this.searchData1.Name = "searchData1";
            this.searchData1.RelatedLabel = null;
            this.searchData1.SaveInField = "HOTEL_NO";
            this.searchData1.SearchAutoType = ICardType.CostCenters;
            this.searchData1.SearchCondition = "";
            this.searchData1.Size = new System.Drawing.Size(231, 21);
            this.searchData1.TabIndex = 9;
            this.searchData1.TypeOfData = Dalratra.Forms.DataEntry.DalratraDataTypes.Integer;
            this.searchData1.ValuesFormat = "";
            this.searchData1.Value = "";
            this.searchData1.ValueEquation = "";
            this.searchData1.Word = "";
            // 
            // continueButton
            // 
            this.continueButton.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.continueButton.Location = new System.Drawing.Point(299, 13);
            this.continueButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(327, 21);
            this.continueButton.TabIndex = 10;
            this.continueButton.Text = "ContinueBtn";
            this.continueButton.Word = "ContinueBtn";
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            // 
            // xtrTabPanel1
            // 
            this.xtrTabPanel1.AllowMinimize = false;
            this.xtrTabPanel1.AssociatedSplitter = null;
            this.xtrTabPanel1.AutoSetDock = false;
            this.xtrTabPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.xtrTabPanel1.CaptionFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.xtrTabPanel1.CaptionHeight = 27;
            this.xtrTabPanel1.ChangeOnIconClick = false;
            this.xtrTabPanel1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrTabPanel1.Controls.Add(this.xtrAnderControlList1);
            this.xtrTabPanel1.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.xtrTabPanel1.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.xtrTabPanel1.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.xtrTabPanel1.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrTabPanel1.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(226, 235, 243);
            this.xtrTabPanel1.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.xtrTabPanel1.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrTabPanel1.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrTabPanel1.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.xtrTabPanel1.CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
            this.xtrTabPanel1.CustomColors.ContentGradientBegin = System.Drawing.Color.FromArgb(226, 235, 243);
            this.xtrTabPanel1.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrTabPanel1.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xtrTabPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.xtrTabPanel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.xtrTabPanel1.ForeColor = System.Drawing.Color.Black;
            this.xtrTabPanel1.Image = null;
            this.xtrTabPanel1.IsExpand = true;
            this.xtrTabPanel1.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.xtrTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.xtrTabPanel1.MinimumSize = new System.Drawing.Size(27, 27);
            this.xtrTabPanel1.Name = "xtrTabPanel1";
            this.xtrTabPanel1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrTabPanel1.ShowExpandIcon = true;
            this.xtrTabPanel1.ShowXPanderPanelProfessionalStyle = true;
            this.xtrTabPanel1.Size = new System.Drawing.Size(286, 511);
            this.xtrTabPanel1.TabIndex = 36;
            this.xtrTabPanel1.Text = "ÇáÈíÇäÇÊ";
            this.xtrTabPanel1.ToolTipTextCloseIcon = null;
            this.xtrTabPanel1.ToolTipTextExpandIconPanelCollapsed = null;
            this.xtrTabPanel1.ToolTipTextExpandIconPanelExpanded = null;
            this.xtrTabPanel1.Word = "ÇáÈíÇäÇÊ";
            // 
            // xtrAnderControlList1
            // 
            this.xtrAnderControlList1.BackColor = System.Drawing.SystemColors.Control;
            this.xtrAnderControlList1.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.xtrAnderControlList1.ClientSize = new System.Drawing.Size(286, 482);
            this.xtrAnderControlList1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrAnderControlList1.Controls.Add(this.xtrAnderControl1);
            this.xtrAnderControlList1.Controls.Add(this.xtrAnderControl2);
            this.xtrAnderControlList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtrAnderControlList1.ExpandedCount = 1;
            this.xtrAnderControlList1.GradientBackground = System.Drawing.Color.Empty;
            this.xtrAnderControlList1.Location = new System.Drawing.Point(0, 28);
            this.xtrAnderControlList1.Name = "xtrAnderControlList1";
            this.xtrAnderControlList1.Padding = new System.Windows.Forms.Padding(0);
            this.xtrAnderControlList1.PanelColors = null;
            this.xtrAnderControlList1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrAnderControlList1.ShowExpandIcon = true;
            this.xtrAnderControlList1.Size = new System.Drawing.Size(286, 482);
            this.xtrAnderControlList1.TabIndex = 0;
            // 
            // xtrAnderControl1
            // 
            this.xtrAnderControl1.AllowMinimize = true;
            ((System.Windows.Forms.Control)this.xtrAnderControl1).BackColor = System.Drawing.SystemColors.Control;
            this.xtrAnderControl1.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xtrAnderControl1.CaptionHeight = 26;
            this.xtrAnderControl1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrAnderControl1.Controls.Add(this.myLabel37);
            this.xtrAnderControl1.Controls.Add(this.numericData_C_16);
            this.xtrAnderControl1.Controls.Add(this.xtrGroupBox_C_6);
            this.xtrAnderControl1.Controls.Add(this.xtrGroupBox_C_5);
            this.xtrAnderControl1.Controls.Add(this.textData_C_23);
            this.xtrAnderControl1.Controls.Add(this.searchData_C_22);
            this.xtrAnderControl1.Controls.Add(this.textData_C_8);
            this.xtrAnderControl1.Controls.Add(this.searchData_C_2);
            this.xtrAnderControl1.Controls.Add(this.textData_C_1);
            this.xtrAnderControl1.Controls.Add(this.searchData1);
            this.xtrAnderControl1.Controls.Add(this.choseButton);
            this.xtrAnderControl1.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.xtrAnderControl1.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.xtrAnderControl1.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.xtrAnderControl1.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrAnderControl1.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(226, 235, 243);
            this.xtrAnderControl1.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl1.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.xtrAnderControl1.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.xtrAnderControl1.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.xtrAnderControl1.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrAnderControl1.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xtrAnderControl1.Expand = true;
            this.xtrAnderControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.xtrAnderControl1.ForeColor = System.Drawing.Color.Black;
            this.xtrAnderControl1.Image = null;
            this.xtrAnderControl1.IsExpand = true;
            ((System.Windows.Forms.Control)this.xtrAnderControl1).Location = new System.Drawing.Point(0, 0);
            this.xtrAnderControl1.Name = "xtrAnderControl1";
            this.xtrAnderControl1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrAnderControl1.Size = new System.Drawing.Size(286, 456);
            this.xtrAnderControl1.TabIndex = 0;
            this.xtrAnderControl1.Text = "ÊÌåíÒÇÊ";
            this.xtrAnderControl1.ToolTipTextCloseIcon = null;
            this.xtrAnderControl1.ToolTipTextExpandIconPanelCollapsed = null;
            this.xtrAnderControl1.ToolTipTextExpandIconPanelExpanded = null;
            this.xtrAnderControl1.Word = "ÊÌåíÒÇÊ";
            // 
            // myLabel37
            // 
            this.myLabel37.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.myLabel37.Location = new System.Drawing.Point(219, 356);
            this.myLabel37.Name = "myLabel37";
            this.myLabel37.Size = new System.Drawing.Size(55, 21);
            this.myLabel37.TabIndex = 18;
            this.myLabel37.Text = "ÓÚÑ Ïİš áÈŠ:";
            this.myLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myLabel37.Word = "ÓÚÑ Ïİš áÈŠ:";
            // 
            // numericData_C_16
            // 
            this.numericData_C_16.ClearOnNew = false;
            this.numericData_C_16.Culture = null;
            this.numericData_C_16.DefaultValue = 1;
            this.numericData_C_16.ErrorMessage = null;
            this.numericData_C_16.FontB = new System.Drawing.Font("Arial", 8.25F);
            this.numericData_C_16.FontFormat = "0.0##";
            this.numericData_C_16.FontStyleB = System.Drawing.FontStyle.Regular;
            this.numericData_C_16.FreezData = null;
            this.numericData_C_16.IsUnique = false;
            this.numericData_C_16.Location = new System.Drawing.Point(11, 356);
            this.numericData_C_16.MaxLength = 0;
            this.numericData_C_16.Name = "numericData_C_16";
            this.numericData_C_16.SaveInField = "MINMUM_REQUEST_PAY";
            this.numericData_C_16.Size = new System.Drawing.Size(202, 21);
            this.numericData_C_16.TabIndex = 17;
            this.numericData_C_16.Word = "ÇáÍÏ ÇáÃÏäì ááÏİÚ (ãáíæŠ):";
            // 
            // xtrGroupBox_C_6
            // 
            this.xtrGroupBox_C_6.BackColor = System.Drawing.SystemColors.Control;
            this.xtrGroupBox_C_6.Controls.Add(this.lookupDataCombo_C_59);
            this.xtrGroupBox_C_6.Controls.Add(this.searchData_C_43);
            this.xtrGroupBox_C_6.Location = new System.Drawing.Point(4, 273);
            this.xtrGroupBox_C_6.Name = "xtrGroupBox_C_6";
            this.xtrGroupBox_C_6.RelatedControl = null;
            this.xtrGroupBox_C_6.ReplasmentLabel = "";
            this.xtrGroupBox_C_6.Size = new System.Drawing.Size(276, 71);
            this.xtrGroupBox_C_6.TabIndex = 16;
            this.xtrGroupBox_C_6.TabStop = false;
            this.xtrGroupBox_C_6.Text = "æáí ÇáãÓÄæá";
            this.xtrGroupBox_C_6.Word = "æáí ÇáãÓÄæá";
            // 
            // lookupDataCombo_C_59
            // 
            this.lookupDataCombo_C_59.ClearOnNew = false;
            this.lookupDataCombo_C_59.DataValue = null;
            this.lookupDataCombo_C_59.DefaultValue = null;
            this.lookupDataCombo_C_59.DisplayMemberIsTerm = false;
            this.lookupDataCombo_C_59.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.lookupDataCombo_C_59.DropDownHeight = 100;
            this.lookupDataCombo_C_59.DropDownWidth = 192;
            this.lookupDataCombo_C_59.FontB = new System.Drawing.Font("Tahoma", 6.75F);
            this.lookupDataCombo_C_59.FormattingEnabled = true;
            this.lookupDataCombo_C_59.IsNeeded = false;
            this.lookupDataCombo_C_59.ItemHeight = 13;
            this.lookupDataCombo_C_59.ItemList = null;
            this.lookupDataCombo_C_59.ItemRows = 0;
            this.lookupDataCombo_C_59.Location = new System.Drawing.Point(16, 15);
            this.lookupDataCombo_C_59.LookupDialog = null;
            this.lookupDataCombo_C_59.LookupSource = "";
            this.lookupDataCombo_C_59.LookupType = Dalratra.Controls.EnterDataDalratra.DalratraLookup.None;
            this.lookupDataCombo_C_59.MethodToChoice = null;
            this.lookupDataCombo_C_59.MultiSelect = false;
            this.lookupDataCombo_C_59.Name = "lookupDataCombo_C_59";
            this.lookupDataCombo_C_59.NullItem = true;
            this.lookupDataCombo_C_59.NullItemText = "";
            this.lookupDataCombo_C_59.ReadOnly = false;
            this.lookupDataCombo_C_59.ReserveWord = "";
            this.lookupDataCombo_C_59.SaveInField = "RESPONSIBLE_BACK_ZONE";
            this.lookupDataCombo_C_59.SearchCondition = "";
            this.lookupDataCombo_C_59.Size = new System.Drawing.Size(221, 21);
            this.lookupDataCombo_C_59.SourceEquation = "";
            this.lookupDataCombo_C_59.SourceStatement = "";
            this.lookupDataCombo_C_59.TabIndex = 15;
            this.lookupDataCombo_C_59.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.lookupDataCombo_C_59.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.lookupDataCombo_C_59.Word = "ÇáÍÇáÉ ÇáãÏäíÉ";
            // 
            // searchData_C_43
            // 
            this.searchData_C_43.ClearOnNew = true;
            this.searchData_C_43.DefaultValue = "";
            this.searchData_C_43.FieldToRequired = "";
            this.searchData_C_43.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.searchData_C_43.IsNeeded = false;
            this.searchData_C_43.IsUnique = false;
            this.searchData_C_43.Location = new System.Drawing.Point(16, 41);
            this.searchData_C_43.MaxLength = 256;
            this.searchData_C_43.MethodToChoice = null;
            this.searchData_C_43.Name = "searchData_C_43";
            this.searchData_C_43.RelatedLabel = null;
            this.searchData_C_43.SaveInField = "ROOT_BACK_ZONE_NO";
            this.searchData_C_43.SearchAutoType = ICardType.CategoriesTypes;
            this.searchData_C_43.SearchCondition = "";
            this.searchData_C_43.Size = new System.Drawing.Size(221, 21);
            this.searchData_C_43.TabIndex = 14;
            this.searchData_C_43.TypeOfData = Dalratra.Forms.DataEntry.DalratraDataTypes.Integer;
            this.searchData_C_43.ValuesFormat = "";
            this.searchData_C_43.Value = "";
            this.searchData_C_43.ValueEquation = "";
            this.searchData_C_43.Word = "ÇáÍÇáÉ ÇáãÏäíÉ";
            // 
            // xtrGroupBox_C_5
            // 
            this.xtrGroupBox_C_5.BackColor = System.Drawing.SystemColors.Control;
            this.xtrGroupBox_C_5.Controls.Add(this.lookupDataCombo_C_5);
            this.xtrGroupBox_C_5.Controls.Add(this.searchData_C_42);
            this.xtrGroupBox_C_5.Location = new System.Drawing.Point(4, 186);
            this.xtrGroupBox_C_5.Name = "xtrGroupBox_C_5";
            this.xtrGroupBox_C_5.RelatedControl = null;
            this.xtrGroupBox_C_5.ReplasmentLabel = "";
            this.xtrGroupBox_C_5.Size = new System.Drawing.Size(276, 71);
            this.xtrGroupBox_C_5.TabIndex = 16;
            this.xtrGroupBox_C_5.TabStop = false;
            this.xtrGroupBox_C_5.Text = "ãäØŞÉ ÇáãÓÄæáíÉ";
            this.xtrGroupBox_C_5.Word = "ãäØŞÉ ÇáãÓÄæáíÉ";
            // 
            // lookupDataCombo_C_5
            // 
            this.lookupDataCombo_C_5.ClearOnNew = false;
            this.lookupDataCombo_C_5.DataValue = null;
            this.lookupDataCombo_C_5.DefaultValue = null;
            this.lookupDataCombo_C_5.DisplayMemberIsTerm = false;
            this.lookupDataCombo_C_5.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.lookupDataCombo_C_5.DropDownHeight = 100;
            this.lookupDataCombo_C_5.DropDownWidth = 192;
            this.lookupDataCombo_C_5.FontB = new System.Drawing.Font("Tahoma", 6.75F);
            this.lookupDataCombo_C_5.FormattingEnabled = true;
            this.lookupDataCombo_C_5.IsNeeded = false;
            this.lookupDataCombo_C_5.ItemHeight = 13;
            this.lookupDataCombo_C_5.ItemList = null;
            this.lookupDataCombo_C_5.ItemRows = 0;
            this.lookupDataCombo_C_5.Location = new System.Drawing.Point(16, 15);
            this.lookupDataCombo_C_5.LookupDialog = null;
            this.lookupDataCombo_C_5.LookupSource = "";
            this.lookupDataCombo_C_5.LookupType = Dalratra.Controls.EnterDataDalratra.DalratraLookup.None;
            this.lookupDataCombo_C_5.MethodToChoice = null;
            this.lookupDataCombo_C_5.MultiSelect = false;
            this.lookupDataCombo_C_5.Name = "lookupDataCombo_C_5";
            this.lookupDataCombo_C_5.NullItem = true;
            this.lookupDataCombo_C_5.NullItemText = "";
            this.lookupDataCombo_C_5.ReadOnly = false;
            this.lookupDataCombo_C_5.ReserveWord = "";
            this.lookupDataCombo_C_5.SaveInField = "RESPONSIBLE_ZONE";
            this.lookupDataCombo_C_5.SearchCondition = "";
            this.lookupDataCombo_C_5.Size = new System.Drawing.Size(221, 21);
            this.lookupDataCombo_C_5.SourceEquation = "";
            this.lookupDataCombo_C_5.SourceStatement = "";
            this.lookupDataCombo_C_5.TabIndex = 15;
            this.lookupDataCombo_C_5.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.lookupDataCombo_C_5.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.lookupDataCombo_C_5.Word = "ÇáÍÇáÉ ÇáãÏäíÉ";
            // 
            // searchData_C_42
            // 
            this.searchData_C_42.ClearOnNew = true;
            this.searchData_C_42.DefaultValue = "";
            this.searchData_C_42.FieldToRequired = "";
            this.searchData_C_42.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.searchData_C_42.IsNeeded = false;
            this.searchData_C_42.IsUnique = false;
            this.searchData_C_42.Location = new System.Drawing.Point(16, 41);
            this.searchData_C_42.MaxLength = 256;
            this.searchData_C_42.MethodToChoice = null;
            this.searchData_C_42.Name = "searchData_C_42";
            this.searchData_C_42.RelatedLabel = null;
            this.searchData_C_42.SaveInField = "ROOT_ZONE_NO";
            this.searchData_C_42.SearchAutoType = ICardType.CategoriesTypes;
            this.searchData_C_42.SearchCondition = "";
            this.searchData_C_42.Size = new System.Drawing.Size(221, 21);
            this.searchData_C_42.TabIndex = 14;
            this.searchData_C_42.TypeOfData = Dalratra.Forms.DataEntry.DalratraDataTypes.Integer;
            this.searchData_C_42.ValuesFormat = "";
            this.searchData_C_42.Value = "";
            this.searchData_C_42.ValueEquation = "";
            this.searchData_C_42.Word = "ÇáÍÇáÉ ÇáãÏäíÉ";
            // 
            // textData_C_23
            // 
            this.textData_C_23.AutoEllipsis = false;
            this.textData_C_23.AutoSizeFollowedFont = true;
            this.textData_C_23.Location = new System.Drawing.Point(6, 137);
            this.textData_C_23.Name = "textData_C_23";
            this.textData_C_23.Size = new System.Drawing.Size(256, 22);
            this.textData_C_23.TabIndex = 13;
            this.textData_C_23.Text = "ÓÖãø ÇáÈäÏ ÇáãæÌæÏ İí ÇáÎÇÑÌåØÇä İáÇÊíÉ ÊãÇãÇ Úä ÇáãÓÄæáíÉ";
            this.textData_C_23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textData_C_23.Word = "ÓÖãø ÇáÈäÏ ÇáãæÌæÏ İí ÇáÎÇÑÌåØÇä İáÇÊíÉ ÊãÇãÇ Úä ÇáãÓÄæáíÉ";
            // 
            // searchData_C_22
            // 
            this.searchData_C_22.ClearOnNew = true;
            this.searchData_C_22.DefaultValue = "";
            this.searchData_C_22.FieldToRequired = "";
            this.searchData_C_22.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.searchData_C_22.IsNeeded = false;
            this.searchData_C_22.IsUnique = false;
            this.searchData_C_22.Location = new System.Drawing.Point(10, 159);
            this.searchData_C_22.MaxLength = 256;
            this.searchData_C_22.MethodToChoice = null;
            this.searchData_C_22.Name = "searchData_C_22";
            this.searchData_C_22.RelatedLabel = null;
            this.searchData_C_22.SaveInField = "CURRENCY_NO";
            this.searchData_C_22.SearchAutoType = ICardType.Currency;
            this.searchData_C_22.SearchCondition = "";
            this.searchData_C_22.Size = new System.Drawing.Size(231, 21);
            this.searchData_C_22.TabIndex = 14;
            this.searchData_C_22.TypeOfData = Dalratra.Forms.DataEntry.DalratraDataTypes.Integer;
            this.searchData_C_22.ValuesFormat = "";
            this.searchData_C_22.Value = "";
            this.searchData_C_22.ValueEquation = "";
            this.searchData_C_22.Word = "";
            // 
            // textData_C_8
            // 
            this.textData_C_8.AutoEllipsis = false;
            this.textData_C_8.AutoSizeFollowedFont = true;
            this.textData_C_8.Location = new System.Drawing.Point(6, 83);
            this.textData_C_8.Name = "textData_C_8";
            this.textData_C_8.Size = new System.Drawing.Size(256, 22);
            this.textData_C_8.TabIndex = 11;
            this.textData_C_8.Text = "ÊÍÏíÏ ÇáÚãáÉ ÇáãÓÊÎÏãÉ İí ÇáÍÓÇÈÇÊ";
            this.textData_C_8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textData_C_8.Word = "ÊÍÏíÏ ÇáÚãáÉ ÇáãÓÊÎÏãÉ İí ÇáÍÓÇÈÇÊ";
            // 
            // searchData_C_2
            // 
            this.searchData_C_2.ClearOnNew = true;
            this.searchData_C_2.DefaultValue = "";
            this.searchData_C_2.FieldToRequired = "";
            this.searchData_C_2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.searchData_C_2.IsNeeded = false;
            this.searchData_C_2.IsUnique = false;
            this.searchData_C_2.Location = new System.Drawing.Point(10, 105);
            this.searchData_C_2.MaxLength = 256;
            this.searchData_C_2.MethodToChoice = null;
            this.searchData_C_2.Name = "searchData_C_2";
            this.searchData_C_2.RelatedLabel = null;
            this.searchData_C_2.SaveInField = "PROJECT_NO";
            this.searchData_C_2.SearchAutoType = ICardType.Projects;
            this.searchData_C_2.SearchCondition = "";
            this.searchData_C_2.Size = new System.Drawing.Size(231, 21);
            this.searchData_C_2.TabIndex = 12;
            this.searchData_C_2.TypeOfData = Dalratra.Forms.DataEntry.DalratraDataTypes.Integer;
            this.searchData_C_2.ValuesFormat = "";
            this.searchData_C_2.Value = "";
            this.searchData_C_2.ValueEquation = "";
            this.searchData_C_2.Word = "";
            // 
            // textData_C_1
            // 
            this.textData_C_1.AutoEllipsis = false;
            this.textData_C_1.AutoSizeFollowedFont = true;
            this.textData_C_1.Location = new System.Drawing.Point(6, 31);
            this.textData_C_1.Name = "textData_C_1";
            this.textData_C_1.Size = new System.Drawing.Size(256, 22);
            this.textData_C_1.TabIndex = 0;
            this.textData_C_1.Text = "ÇáÈäÏ ÇáãÇáí ãä ÌÏæá ÇáÍÓÇÈÇÊ";
            this.textData_C_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textData_C_1.Word = "ÇáÈäÏ ÇáãÇáí ãä ÌÏæá ÇáÍÓÇÈÇÊ";
            // 
            // choseButton
            // 
            this.choseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.choseButton.Location = new System.Drawing.Point(10, 423);
            this.choseButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.choseButton.Name = "choseButton";
            this.choseButton.Size = new System.Drawing.Size(265, 21);
            this.choseButton.TabIndex = 10;
            this.choseButton.Text = "ÊÍÏíÏ ËÇÈÊ ÇáÚãáÇÊ İí ÇáÍÓÇÈÇÊ";
            this.choseButton.Word = "ÊÍÏíÏ ËÇÈÊ ÇáÚãáÇÊ İí ÇáÍÓÇÈÇÊ";
            this.choseButton.Click += new System.EventHandler(this.choseButton_Click);
            // 
            // xtrAnderControl2
            // 
            this.xtrAnderControl2.AllowMinimize = true;
            ((System.Windows.Forms.Control)this.xtrAnderControl2).BackColor = System.Drawing.SystemColors.Control;
            this.xtrAnderControl2.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xtrAnderControl2.CaptionHeight = 26;
            this.xtrAnderControl2.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrAnderControl2.Controls.Add(this.styledCheckBoxes1);
            this.xtrAnderControl2.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.xtrAnderControl2.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.xtrAnderControl2.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.xtrAnderControl2.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.xtrAnderControl2.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.xtrAnderControl2.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.xtrAnderControl2.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.xtrAnderControl2.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrAnderControl2.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(226, 235, 243);
            this.xtrAnderControl2.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.xtrAnderControl2.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl2.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl2.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.xtrAnderControl2.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl2.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl2.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.xtrAnderControl2.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.xtrAnderControl2.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.xtrAnderControl2.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.xtrAnderControl2.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.xtrAnderControl2.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xtrAnderControl2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.xtrAnderControl2.ForeColor = System.Drawing.Color.Black;
            this.xtrAnderControl2.Image = null;
            this.xtrAnderControl2.IsExpand = false;
            ((System.Windows.Forms.Control)this.xtrAnderControl2).Location = new System.Drawing.Point(0, 0);
            this.xtrAnderControl2.Name = "xtrAnderControl2";
            this.xtrAnderControl2.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrAnderControl2.Size = new System.Drawing.Size(286, 26);
            this.xtrAnderControl2.TabIndex = 2;
            this.xtrAnderControl2.Text = "ÇáİæÇÊíÑ";
            this.xtrAnderControl2.ToolTipTextCloseIcon = null;
            this.xtrAnderControl2.ToolTipTextExpandIconPanelCollapsed = null;
            this.xtrAnderControl2.ToolTipTextExpandIconPanelExpanded = null;
            this.xtrAnderControl2.Word = "ÇáİæÇÊíÑ";
            // 
            // styledCheckBoxes1
            // 
            this.styledCheckBoxes1.AllowSelectedAllName = true;
            this.styledCheckBoxes1.DefaultValue = new string[0];
            this.styledCheckBoxes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styledCheckBoxes1.FullRowSelect = true;
            this.styledCheckBoxes1.GridLines = true;
            this.styledCheckBoxes1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.styledCheckBoxes1.ItemHeight = 50;
            this.styledCheckBoxes1.Location = new System.Drawing.Point(1, 26);
            this.styledCheckBoxes1.Name = "styledCheckBoxes1";
            this.styledCheckBoxes1.NoneSelected = true;
            this.styledCheckBoxes1.SaveInField = "";
            this.styledCheckBoxes1.Size = new System.Drawing.Size(284, 225);
            this.styledCheckBoxes1.TabIndex = 36;
            this.styledCheckBoxes1.UseCompatibleStateImageBehavior = false;
            this.styledCheckBoxes1.Value = "";
            this.styledCheckBoxes1.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.styledCheckBoxes1.View = System.Windows.Forms.View.Details;
            // 
            // RestaurantAdministration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 511);
            this.Controls.Add(this.xtrTabPanel1);
            this.Controls.Add(this.continueButton);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "&.RestaurantAdministration";
            this.Text = "ÊÚÑíİ ÇáãÓÊÎÏãíä";
            this.Word = "ÊÚÑíİ ÇáãÓÊÎÏãíä";
            this.FormWillBeLoad += new System.EventHandler(this.RestaurantAdministration_FormWillBeLoad);
            this.Load += new System.EventHandler(this.RestaurantAdministration_Load);
            this.FormLoaded += new System.EventHandler(this.RestaurantAdministration_FormLoaded);
            this.Controls.SetChildIndex(this.continueButton, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.BtAccept, 0);
            this.Controls.SetChildIndex(this.xtrTabPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.xtrTabPanel1.ResumeLayout(false);
            this.xtrAnderControlList1.ResumeLayout(false);
            this.xtrAnderControl1.ResumeLayout(false);
            this.xtrAnderControl1.PerformLayout();
            this.numericData_C_16.EndInit();
            this.xtrGroupBox_C_6.ResumeLayout(false);
            this.xtrGroupBox_C_6.PerformLayout();
            this.xtrGroupBox_C_5.ResumeLayout(false);
            this.xtrGroupBox_C_5.PerformLayout();
            this.xtrAnderControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
