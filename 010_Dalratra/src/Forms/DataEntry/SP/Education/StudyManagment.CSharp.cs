/*
 * Builds a data-entry form on top of ManagmentForm, made of lookup fields and check boxes that
 * each name a field through FieldName and SaveInField. Some lookups are marked IsNeeded and others
 * are not. InitializeComponent creates the controls, nests three row panels inside a tab panel
 * docked on the left, and wires the FormWillBeLoad, Load and FormClosed events. On load the first
 * row panel is expanded, and on close DatabaseProperties is cleared.
 */
using System;
using System.Drawing;
using Dalratra.Controls.Ribbon;
using MEYER.SupremaBiomini;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.SP.Education
{
    /// <summary>
    /// BtAccept, BtClose, Errp, Word and FormWillBeLoad are not declared here, so they come from
    /// the base form.
    /// </summary>
    public class StudyManagment : Dalratra.Forms.InheritsXtra.ManagmentForm
    {
		private System.ComponentModel.IContainer components;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtParant;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtFather;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtSon;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtSecondParty;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtThirdParty;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtSecondFather;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtFatherThirdParty;
		private Dalratra.Controls.EnterData.EnterCheckBoxData edtProject;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtValue;
		private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel PanelColTabO;
		private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList PanelCol2;
		private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl PanelCol;
		private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl xtrPanel2;
		private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl Panler;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData EdtCategory1;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData EdtCategory2;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData EdtCategory3;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData EdtCategory4;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData EdtCategory5;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle iGCounterStyle;
		private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
		private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel2;
		private Dalratra.Controls.EnterData.EnterCheckBoxData edtIsRuoundTrip;
		private Dalratra.Controls.EnterData.EnterCheckBoxData edtIsBilateral;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData edtAccount;
		#region #Region DesignerGenerated

        protected override void Dispose(bool disposing)
        {
            // Only a non-null components is disposed, and only when disposing is true; the base
            // Dispose runs in every case.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of each panel and of the form stays suspended until every property is set, so
        /// layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
			this.edtParant = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.edtFather = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.edtSon = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.edtSecondParty = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.edtThirdParty = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.edtSecondFather = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.edtFatherThirdParty = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.edtProject = new Dalratra.Controls.EnterData.EnterCheckBoxData();
			this.edtValue = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.PanelColTabO = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
			this.PanelCol2 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
			this.PanelCol = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
			this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.xtrPanel2 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
			this.obdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.Panler = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
			this.EdtCategory1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.EdtCategory2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.EdtCategory3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.EdtCategory4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.EdtCategory5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGCounterStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.edtIsRuoundTrip = new Dalratra.Controls.EnterData.EnterCheckBoxData();
			this.edtIsBilateral = new Dalratra.Controls.EnterData.EnterCheckBoxData();
			this.edtAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.PanelColTabO.SuspendLayout();
			this.PanelCol2.SuspendLayout();
			this.PanelCol.SuspendLayout();
			this.xtrPanel2.SuspendLayout();
			this.Panler.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtAccept
			// 
			this.BtAccept.Location = new System.Drawing.Point(602, 345);
			this.BtAccept.TabIndex = 7;
			// 
			// BtClose
			// 
			this.BtClose.Location = new System.Drawing.Point(486, 345);
			this.BtClose.TabIndex = 6;
			// 
			// edtParant
			// 
			this.edtParant.ClearOnNew = true;
			this.edtParant.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtParant.DefaultValue = "";
			this.edtParant.FieldName = "ParentGPID";
			this.edtParant.IsNeeded = true;
			this.edtParant.IsUnique = false;
			this.edtParant.KeyWord = "";
			this.edtParant.Location = new System.Drawing.Point(15, 50);
			this.edtParant.MaxLength = 256;
			this.edtParant.Name = "edtParant";
			this.edtParant.RelatedLabel = null;
			this.edtParant.SaveInField = "ParentGPID";
			this.edtParant.SearchAutoType = ICardType.AgentsGroups;
			this.edtParant.SearchCondition = "";
			this.edtParant.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtParant.Size = new System.Drawing.Size(220, 22);
			this.edtParant.TabIndex = 0;
			this.edtParant.Text = "";
			this.edtParant.Type = 214;
			this.edtParant.Value = "";
			this.edtParant.ValueEquation = "";
			this.edtParant.Word = "";
			// 
			// edtFather
			// 
			this.edtFather.ClearOnNew = true;
			this.edtFather.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtFather.DefaultValue = "";
			this.edtFather.FieldName = "GPFather";
			this.edtFather.IsNeeded = true;
			this.edtFather.IsUnique = false;
			this.edtFather.KeyWord = "";
			this.edtFather.LabelText = "GPFather";
			this.edtFather.Location = new System.Drawing.Point(296, 9);
			this.edtFather.MaxLength = 256;
			this.edtFather.Name = "edtFather";
			this.edtFather.RelatedLabel = null;
			this.edtFather.SaveInField = "GPFather";
			this.edtFather.SearchAutoType = ICardType.NormalBonds;
			this.edtFather.SearchCondition = "";
			this.edtFather.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtFather.Size = new System.Drawing.Size(366, 21);
			this.edtFather.TabIndex = 2;
			this.edtFather.Text = "";
			this.edtFather.Type = 249;
			this.edtFather.Value = "";
			this.edtFather.ValueEquation = "";
			this.edtFather.Word = "GPFather";
			// 
			// edtSon
			// 
			this.edtSon.ClearOnNew = true;
			this.edtSon.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtSon.DefaultValue = "";
			this.edtSon.FieldName = "GPSon";
			this.edtSon.IsNeeded = true;
			this.edtSon.IsUnique = false;
			this.edtSon.KeyWord = "";
			this.edtSon.Location = new System.Drawing.Point(15, 50);
			this.edtSon.MaxLength = 256;
			this.edtSon.Name = "edtSon";
			this.edtSon.RelatedLabel = null;
			this.edtSon.SaveInField = "GPSon";
			this.edtSon.SearchAutoType = ICardType.AgentsGroups;
			this.edtSon.SearchCondition = "";
			this.edtSon.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtSon.Size = new System.Drawing.Size(220, 21);
			this.edtSon.TabIndex = 1;
			this.edtSon.Text = "";
			this.edtSon.Type = 214;
			this.edtSon.Value = "";
			this.edtSon.ValueEquation = "";
			this.edtSon.Word = "";
			// 
			// edtSecondParty
			// 
			this.edtSecondParty.ClearOnNew = true;
			this.edtSecondParty.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtSecondParty.DefaultValue = "";
			this.edtSecondParty.FieldName = "GPSCostCenter";
			this.edtSecondParty.IsNeeded = true;
			this.edtSecondParty.IsUnique = false;
			this.edtSecondParty.KeyWord = "";
			this.edtSecondParty.LabelText = "GPSCostCenter";
			this.edtSecondParty.Location = new System.Drawing.Point(296, 39);
			this.edtSecondParty.MaxLength = 256;
			this.edtSecondParty.Name = "edtSecondParty";
			this.edtSecondParty.RelatedLabel = null;
			this.edtSecondParty.SaveInField = "GPSCostCenter";
			this.edtSecondParty.SearchAutoType = ICardType.NormalBonds;
			this.edtSecondParty.SearchCondition = "";
			this.edtSecondParty.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtSecondParty.Size = new System.Drawing.Size(366, 21);
			this.edtSecondParty.TabIndex = 3;
			this.edtSecondParty.Text = "";
			this.edtSecondParty.Type = 249;
			this.edtSecondParty.Value = "";
			this.edtSecondParty.ValueEquation = "";
			this.edtSecondParty.Word = "GPSCostCenter";
			// 
			// edtThirdParty
			// 
			this.edtThirdParty.ClearOnNew = true;
			this.edtThirdParty.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtThirdParty.DefaultValue = "";
			this.edtThirdParty.FieldName = "TPCostCenter";
			this.edtThirdParty.IsNeeded = false;
			this.edtThirdParty.IsUnique = false;
			this.edtThirdParty.KeyWord = "";
			this.edtThirdParty.LabelText = "TPCostCenter";
			this.edtThirdParty.Location = new System.Drawing.Point(296, 99);
			this.edtThirdParty.MaxLength = 256;
			this.edtThirdParty.Name = "edtThirdParty";
			this.edtThirdParty.RelatedLabel = null;
			this.edtThirdParty.SaveInField = "TPCostCenter";
			this.edtThirdParty.SearchAutoType = ICardType.CostCenters;
			this.edtThirdParty.SearchCondition = "";
			this.edtThirdParty.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtThirdParty.Size = new System.Drawing.Size(366, 21);
			this.edtThirdParty.TabIndex = 5;
			this.edtThirdParty.Text = "";
			this.edtThirdParty.Type = 249;
			this.edtThirdParty.Value = "";
			this.edtThirdParty.ValueEquation = "";
			this.edtThirdParty.Word = "TPCostCenter";
			// 
			// edtSecondFather
			// 
			this.edtSecondFather.ClearOnNew = true;
			this.edtSecondFather.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtSecondFather.DefaultValue = "";
			this.edtSecondFather.FieldName = "GPFCostCenter";
			this.edtSecondFather.IsNeeded = true;
			this.edtSecondFather.IsUnique = false;
			this.edtSecondFather.KeyWord = "";
			this.edtSecondFather.LabelText = "GPFCostCenter";
			this.edtSecondFather.Location = new System.Drawing.Point(296, 69);
			this.edtSecondFather.MaxLength = 256;
			this.edtSecondFather.Name = "edtSecondFather";
			this.edtSecondFather.RelatedLabel = null;
			this.edtSecondFather.SaveInField = "GPFCostCenter";
			this.edtSecondFather.SearchAutoType = ICardType.NormalBonds;
			this.edtSecondFather.SearchCondition = "";
			this.edtSecondFather.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtSecondFather.Size = new System.Drawing.Size(366, 21);
			this.edtSecondFather.TabIndex = 4;
			this.edtSecondFather.Text = "";
			this.edtSecondFather.Type = 249;
			this.edtSecondFather.Value = "";
			this.edtSecondFather.ValueEquation = "";
			this.edtSecondFather.Word = "GPFCostCenter";
			// 
			// edtFatherThirdParty
			// 
			this.edtFatherThirdParty.ClearOnNew = true;
			this.edtFatherThirdParty.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtFatherThirdParty.DefaultValue = "";
			this.edtFatherThirdParty.FieldName = "GPFTPCostCenter";
			this.edtFatherThirdParty.IsNeeded = true;
			this.edtFatherThirdParty.IsUnique = false;
			this.edtFatherThirdParty.KeyWord = "";
			this.edtFatherThirdParty.LabelText = "GPFTPCostCenter";
			this.edtFatherThirdParty.Location = new System.Drawing.Point(296, 129);
			this.edtFatherThirdParty.MaxLength = 256;
			this.edtFatherThirdParty.Name = "edtFatherThirdParty";
			this.edtFatherThirdParty.RelatedLabel = null;
			this.edtFatherThirdParty.SaveInField = "GPFTPCostCenter";
			this.edtFatherThirdParty.SearchAutoType = ICardType.NormalBonds;
			this.edtFatherThirdParty.SearchCondition = "";
			this.edtFatherThirdParty.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtFatherThirdParty.Size = new System.Drawing.Size(366, 21);
			this.edtFatherThirdParty.TabIndex = 4;
			this.edtFatherThirdParty.Text = "";
			this.edtFatherThirdParty.Type = 249;
			this.edtFatherThirdParty.Value = "";
			this.edtFatherThirdParty.ValueEquation = "";
			this.edtFatherThirdParty.Word = "GPFTPCostCenter";
			// 
			// edtProject
			// 
			this.edtProject.CommandKey = "";
			this.edtProject.DefaultValue = false;
			this.edtProject.FieldName = "UseProjectSheet";
			this.edtProject.Location = new System.Drawing.Point(300, 225);
			this.edtProject.Name = "edtProject";
			this.edtProject.SaveInField = "UseProjectSheet";
			this.edtProject.Size = new System.Drawing.Size(362, 21);
			this.edtProject.TabIndex = 43;
			this.edtProject.Text = "Enable Project Sheet";
			this.edtProject.Value = 0;
			this.edtProject.Word = "UseProjectSheet";
			// 
			// edtValue
			// 
			this.edtValue.ClearOnNew = true;
			this.edtValue.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtValue.DefaultValue = "";
			this.edtValue.FieldName = "GPFValue";
			this.edtValue.IsNeeded = false;
			this.edtValue.IsUnique = false;
			this.edtValue.KeyWord = "";
			this.edtValue.LabelText = "GPFValue";
			this.edtValue.Location = new System.Drawing.Point(296, 159);
			this.edtValue.MaxLength = 256;
			this.edtValue.Name = "edtValue";
			this.edtValue.RelatedLabel = null;
			this.edtValue.SaveInField = "GPFValue";
			this.edtValue.SearchAutoType = ICardType.NormalAccounts;
			this.edtValue.SearchCondition = "";
			this.edtValue.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtValue.Size = new System.Drawing.Size(366, 21);
			this.edtValue.TabIndex = 4;
			this.edtValue.Text = "";
			this.edtValue.Type = 249;
			this.edtValue.Value = "";
			this.edtValue.ValueEquation = "";
			this.edtValue.Word = "GPFValue";
			// 
			// PanelColTabO
			// 
			this.PanelColTabO.AllowMinimize = false;
			this.PanelColTabO.AssociatedSplitter = null;
			this.PanelColTabO.AutoSetDock = false;
			this.PanelColTabO.BackColor = System.Drawing.SystemColors.Control;
			this.PanelColTabO.CaptionFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelColTabO.CaptionHeight = 27;
			this.PanelColTabO.ChangeOnIconClick = false;
			this.PanelColTabO.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.PanelColTabO.Controls.Add(this.PanelCol2);
			this.PanelColTabO.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(184)), ((System.Byte)(184)));
			this.PanelColTabO.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			this.PanelColTabO.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			this.PanelColTabO.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.PanelColTabO.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(210)), ((System.Byte)(246)));
			this.PanelColTabO.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.PanelColTabO.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.PanelColTabO.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.PanelColTabO.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			this.PanelColTabO.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
			this.PanelColTabO.CustomColors.ContentGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(210)), ((System.Byte)(246)));
			this.PanelColTabO.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.PanelColTabO.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(208)), ((System.Byte)(123)));
			this.PanelColTabO.Dock = System.Windows.Forms.DockStyle.Left;
			this.PanelColTabO.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PanelColTabO.Image = null;
			this.PanelColTabO.IsExpand = true;
			this.PanelColTabO.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.PanelColTabO.Location = new System.Drawing.Point(0, 0);
			this.PanelColTabO.MinimumSize = new System.Drawing.Size(27, 27);
			this.PanelColTabO.Name = "PanelColTabO";
			this.PanelColTabO.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.PanelColTabO.ShowExpandIcon = true;
			this.PanelColTabO.ShowXPanderPanelProfessionalStyle = true;
			this.PanelColTabO.Size = new System.Drawing.Size(286, 384);
			this.PanelColTabO.TabIndex = 45;
			this.PanelColTabO.Text = "This Row`s Information";
			this.PanelColTabO.ToolTipTextCloseIcon = null;
			this.PanelColTabO.ToolTipTextExpandIconPanelCollapsed = null;
			this.PanelColTabO.ToolTipTextExpandIconPanelExpanded = null;
			this.PanelColTabO.Word = "This Row`s Information";
			// 
			// PanelCol2
			// 
			this.PanelCol2.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
			this.PanelCol2.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.PanelCol2.Controls.Add(this.PanelCol);
			this.PanelCol2.Controls.Add(this.xtrPanel2);
			this.PanelCol2.Controls.Add(this.Panler);
			this.PanelCol2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelCol2.GradientBackground = System.Drawing.Color.Empty;
			this.PanelCol2.Location = new System.Drawing.Point(0, 28);
			this.PanelCol2.Name = "PanelCol2";
			this.PanelCol2.PanelColors = null;
			this.PanelCol2.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.PanelCol2.ShowExpandIcon = true;
			this.PanelCol2.Size = new System.Drawing.Size(286, 355);
			this.PanelCol2.TabIndex = 0;
			this.PanelCol2.Text = "Cols 2";
			// 
			// PanelCol
			// 
			this.PanelCol.AllowMinimize = true;
			this.PanelCol.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelCol.CaptionHeight = 26;
			this.PanelCol.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.PanelCol.Controls.Add(this.obdavoLabel1);
			this.PanelCol.Controls.Add(this.edtParant);
			this.PanelCol.CustomColors.BackColor = System.Drawing.SystemColors.Control;
			this.PanelCol.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(184)), ((System.Byte)(184)));
			this.PanelCol.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.PanelCol.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.PanelCol.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.PanelCol.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			this.PanelCol.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			this.PanelCol.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.PanelCol.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(210)), ((System.Byte)(246)));
			this.PanelCol.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.PanelCol.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.PanelCol.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.PanelCol.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.PanelCol.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.PanelCol.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.PanelCol.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.PanelCol.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			this.PanelCol.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			this.PanelCol.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.PanelCol.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.PanelCol.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(208)), ((System.Byte)(123)));
			this.PanelCol.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelCol.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PanelCol.Image = null;
			this.PanelCol.IsExpand = false;
			this.PanelCol.Name = "PanelCol";
			this.PanelCol.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.PanelCol.Size = new System.Drawing.Size(286, 26);
			this.PanelCol.TabIndex = 1;
			this.PanelCol.Text = "Row 1 Information";
			this.PanelCol.ToolTipTextCloseIcon = null;
			this.PanelCol.ToolTipTextExpandIconPanelCollapsed = null;
			this.PanelCol.ToolTipTextExpandIconPanelExpanded = null;
			this.PanelCol.Word = "Row 1 Information";
			// 
			// obdavoLabel1
			// 
			this.obdavoLabel1.FieldName = null;
			this.obdavoLabel1.Location = new System.Drawing.Point(8, 33);
			this.obdavoLabel1.Name = "obdavoLabel1";
			this.obdavoLabel1.Size = new System.Drawing.Size(48, 14);
			this.obdavoLabel1.TabIndex = 3;
			this.obdavoLabel1.Text = "Code";
			this.obdavoLabel1.Word = "Code";
			// 
			// xtrPanel2
			// 
			this.xtrPanel2.AllowMinimize = true;
			this.xtrPanel2.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.xtrPanel2.CaptionHeight = 26;
			this.xtrPanel2.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.xtrPanel2.Controls.Add(this.obdavoLabel2);
			this.xtrPanel2.Controls.Add(this.edtSon);
			this.xtrPanel2.CustomColors.BackColor = System.Drawing.SystemColors.Control;
			this.xtrPanel2.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(184)), ((System.Byte)(184)));
			this.xtrPanel2.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.xtrPanel2.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.xtrPanel2.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.xtrPanel2.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			this.xtrPanel2.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			this.xtrPanel2.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.xtrPanel2.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(210)), ((System.Byte)(246)));
			this.xtrPanel2.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.xtrPanel2.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.xtrPanel2.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.xtrPanel2.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.xtrPanel2.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.xtrPanel2.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.xtrPanel2.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.xtrPanel2.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			this.xtrPanel2.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			this.xtrPanel2.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.xtrPanel2.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.xtrPanel2.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(208)), ((System.Byte)(123)));
			this.xtrPanel2.Expand = true;
			this.xtrPanel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.xtrPanel2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.xtrPanel2.Image = null;
			this.xtrPanel2.IsExpand = true;
			this.xtrPanel2.Name = "xtrPanel2";
			this.xtrPanel2.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.xtrPanel2.Size = new System.Drawing.Size(286, 303);
			this.xtrPanel2.TabIndex = 3;
			this.xtrPanel2.Text = "Row 2 Information";
			this.xtrPanel2.ToolTipTextCloseIcon = null;
			this.xtrPanel2.ToolTipTextExpandIconPanelCollapsed = null;
			this.xtrPanel2.ToolTipTextExpandIconPanelExpanded = null;
			this.xtrPanel2.Word = "Row 2 Information";
			// 
			// obdavoLabel2
			// 
			this.obdavoLabel2.FieldName = null;
			this.obdavoLabel2.Location = new System.Drawing.Point(9, 33);
			this.obdavoLabel2.Name = "obdavoLabel2";
			this.obdavoLabel2.Size = new System.Drawing.Size(48, 13);
			this.obdavoLabel2.TabIndex = 2;
			this.obdavoLabel2.Text = "Code";
			this.obdavoLabel2.Word = "Code";
			// 
			// Panler
			// 
			this.Panler.AllowMinimize = true;
			this.Panler.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Panler.CaptionHeight = 26;
			this.Panler.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.Panler.Controls.Add(this.EdtCategory1);
			this.Panler.Controls.Add(this.EdtCategory2);
			this.Panler.Controls.Add(this.EdtCategory3);
			this.Panler.Controls.Add(this.EdtCategory4);
			this.Panler.Controls.Add(this.EdtCategory5);
			this.Panler.CustomColors.BackColor = System.Drawing.SystemColors.Control;
			this.Panler.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(184)), ((System.Byte)(184)));
			this.Panler.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.Panler.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.Panler.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.Panler.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			this.Panler.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			this.Panler.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.Panler.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(210)), ((System.Byte)(246)));
			this.Panler.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.Panler.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.Panler.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.Panler.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.Panler.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.Panler.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.Panler.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.Panler.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			this.Panler.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			this.Panler.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.Panler.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.Panler.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(208)), ((System.Byte)(123)));
			this.Panler.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Panler.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Panler.Image = null;
			this.Panler.IsExpand = false;
			this.Panler.Name = "Panler";
			this.Panler.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.Panler.Size = new System.Drawing.Size(286, 26);
			this.Panler.TabIndex = 4;
			this.Panler.Text = "Row Categories";
			this.Panler.ToolTipTextCloseIcon = null;
			this.Panler.ToolTipTextExpandIconPanelCollapsed = null;
			this.Panler.ToolTipTextExpandIconPanelExpanded = null;
			this.Panler.Word = "Row Categories";
			// 
			// EdtCategory1
			// 
			this.EdtCategory1.ClearOnNew = true;
			this.EdtCategory1.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.EdtCategory1.DefaultValue = "";
			this.EdtCategory1.FieldName = "Category1";
			this.EdtCategory1.IsNeeded = false;
			this.EdtCategory1.IsUnique = false;
			this.EdtCategory1.KeyWord = "";
			this.EdtCategory1.LabelText = "Category1";
			this.EdtCategory1.Location = new System.Drawing.Point(12, 170);
			this.EdtCategory1.MaxLength = 256;
			this.EdtCategory1.Name = "EdtCategory1";
			this.EdtCategory1.RelatedLabel = null;
			this.EdtCategory1.SaveInField = "Category1";
			this.EdtCategory1.SearchAutoType = ICardType.CategoriesTypes;
			this.EdtCategory1.SearchCondition = "";
			this.EdtCategory1.SearchType = Dalratra.Controls.SearchType.Normal;
			this.EdtCategory1.Size = new System.Drawing.Size(240, 21);
			this.EdtCategory1.TabIndex = 9;
			this.EdtCategory1.Text = "";
			this.EdtCategory1.Type = 219;
			this.EdtCategory1.Value = "";
			this.EdtCategory1.ValueEquation = "";
			this.EdtCategory1.Word = "Category1";
			// 
			// EdtCategory2
			// 
			this.EdtCategory2.ClearOnNew = true;
			this.EdtCategory2.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.EdtCategory2.DefaultValue = "";
			this.EdtCategory2.FieldName = "Category2";
			this.EdtCategory2.IsNeeded = false;
			this.EdtCategory2.IsUnique = false;
			this.EdtCategory2.KeyWord = "";
			this.EdtCategory2.LabelText = "Category2";
			this.EdtCategory2.Location = new System.Drawing.Point(12, 136);
			this.EdtCategory2.MaxLength = 256;
			this.EdtCategory2.Name = "EdtCategory2";
			this.EdtCategory2.RelatedLabel = null;
			this.EdtCategory2.SaveInField = "Category2";
			this.EdtCategory2.SearchAutoType = ICardType.CategoriesTypes;
			this.EdtCategory2.SearchCondition = "";
			this.EdtCategory2.SearchType = Dalratra.Controls.SearchType.Normal;
			this.EdtCategory2.Size = new System.Drawing.Size(240, 21);
			this.EdtCategory2.TabIndex = 8;
			this.EdtCategory2.Text = "";
			this.EdtCategory2.Type = 219;
			this.EdtCategory2.Value = "";
			this.EdtCategory2.ValueEquation = "";
			this.EdtCategory2.Word = "Category2";
			// 
			// EdtCategory3
			// 
			this.EdtCategory3.ClearOnNew = true;
			this.EdtCategory3.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.EdtCategory3.DefaultValue = "";
			this.EdtCategory3.FieldName = "Category3";
			this.EdtCategory3.IsNeeded = false;
			this.EdtCategory3.IsUnique = false;
			this.EdtCategory3.KeyWord = "";
			this.EdtCategory3.LabelText = "Category3";
			this.EdtCategory3.Location = new System.Drawing.Point(12, 102);
			this.EdtCategory3.MaxLength = 256;
			this.EdtCategory3.Name = "EdtCategory3";
			this.EdtCategory3.RelatedLabel = null;
			this.EdtCategory3.SaveInField = "Category3";
			this.EdtCategory3.SearchAutoType = ICardType.CategoriesTypes;
			this.EdtCategory3.SearchCondition = "";
			this.EdtCategory3.SearchType = Dalratra.Controls.SearchType.Normal;
			this.EdtCategory3.Size = new System.Drawing.Size(240, 21);
			this.EdtCategory3.TabIndex = 7;
			this.EdtCategory3.Text = "";
			this.EdtCategory3.Type = 219;
			this.EdtCategory3.Value = "";
			this.EdtCategory3.ValueEquation = "";
			this.EdtCategory3.Word = "Category3";
			// 
			// EdtCategory4
			// 
			this.EdtCategory4.ClearOnNew = true;
			this.EdtCategory4.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.EdtCategory4.DefaultValue = "";
			this.EdtCategory4.FieldName = "Category4";
			this.EdtCategory4.IsNeeded = false;
			this.EdtCategory4.IsUnique = false;
			this.EdtCategory4.KeyWord = "";
			this.EdtCategory4.LabelText = "Category4";
			this.EdtCategory4.Location = new System.Drawing.Point(12, 68);
			this.EdtCategory4.MaxLength = 256;
			this.EdtCategory4.Name = "EdtCategory4";
			this.EdtCategory4.RelatedLabel = null;
			this.EdtCategory4.SaveInField = "Category4";
			this.EdtCategory4.SearchAutoType = ICardType.CategoriesTypes;
			this.EdtCategory4.SearchCondition = "";
			this.EdtCategory4.SearchType = Dalratra.Controls.SearchType.Normal;
			this.EdtCategory4.Size = new System.Drawing.Size(240, 21);
			this.EdtCategory4.TabIndex = 6;
			this.EdtCategory4.Text = "";
			this.EdtCategory4.Type = 219;
			this.EdtCategory4.Value = "";
			this.EdtCategory4.ValueEquation = "";
			this.EdtCategory4.Word = "Category4";
			// 
			// EdtCategory5
			// 
			this.EdtCategory5.ClearOnNew = true;
			this.EdtCategory5.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.EdtCategory5.DefaultValue = "";
			this.EdtCategory5.FieldName = "Category5";
			this.EdtCategory5.IsNeeded = false;
			this.EdtCategory5.IsUnique = false;
			this.EdtCategory5.KeyWord = "";
			this.EdtCategory5.LabelText = "Category5";
			this.EdtCategory5.Location = new System.Drawing.Point(12, 36);
			this.EdtCategory5.MaxLength = 256;
			this.EdtCategory5.Name = "EdtCategory5";
			this.EdtCategory5.RelatedLabel = null;
			this.EdtCategory5.SaveInField = "Category5";
			this.EdtCategory5.SearchAutoType = ICardType.CategoriesTypes;
			this.EdtCategory5.SearchCondition = "";
			this.EdtCategory5.SearchType = Dalratra.Controls.SearchType.Normal;
			this.EdtCategory5.Size = new System.Drawing.Size(240, 21);
			this.EdtCategory5.TabIndex = 5;
			this.EdtCategory5.Text = "";
			this.EdtCategory5.Type = 219;
			this.EdtCategory5.Value = "";
			this.EdtCategory5.ValueEquation = "";
			this.EdtCategory5.Word = "Category5";
			// 
			// edtIsRuoundTrip
			// 
			this.edtIsRuoundTrip.CommandKey = "";
			this.edtIsRuoundTrip.DefaultValue = false;
			this.edtIsRuoundTrip.FieldName = "IsRoundTrip";
			this.edtIsRuoundTrip.Location = new System.Drawing.Point(300, 252);
			this.edtIsRuoundTrip.Name = "edtIsRuoundTrip";
			this.edtIsRuoundTrip.SaveInField = "IsRoundTrip";
			this.edtIsRuoundTrip.Size = new System.Drawing.Size(362, 21);
			this.edtIsRuoundTrip.TabIndex = 46;
			this.edtIsRuoundTrip.Text = "Is Round Trip (For daily Sheet)";
			this.edtIsRuoundTrip.Value = 0;
			this.edtIsRuoundTrip.Word = "IsRoundTrip";
			// 
			// edtIsBilateral
			// 
			this.edtIsBilateral.CommandKey = "";
			this.edtIsBilateral.DefaultValue = false;
			this.edtIsBilateral.FieldName = "IsBilateral";
			this.edtIsBilateral.Location = new System.Drawing.Point(300, 279);
			this.edtIsBilateral.Name = "edtIsBilateral";
			this.edtIsBilateral.SaveInField = "IsBilateral";
			this.edtIsBilateral.Size = new System.Drawing.Size(362, 21);
			this.edtIsBilateral.TabIndex = 47;
			this.edtIsBilateral.Text = "Is Bilateral (For Check Beneficiary)";
			this.edtIsBilateral.Value = 0;
			this.edtIsBilateral.Word = "IsBilateral";
			// 
			// edtAccount
			// 
			this.edtAccount.ClearOnNew = true;
			this.edtAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.edtAccount.DefaultValue = "";
			this.edtAccount.FieldName = "GPFTPAValue";
			this.edtAccount.IsNeeded = false;
			this.edtAccount.IsUnique = false;
			this.edtAccount.KeyWord = "";
			this.edtAccount.LabelText = "GPFTPAValue";
			this.edtAccount.Location = new System.Drawing.Point(296, 189);
			this.edtAccount.MaxLength = 256;
			this.edtAccount.Name = "edtAccount";
			this.edtAccount.RelatedLabel = null;
			this.edtAccount.SaveInField = "GPFTPAValue";
			this.edtAccount.SearchAutoType = ICardType.NormalBonds;
			this.edtAccount.SearchCondition = "";
			this.edtAccount.SearchType = Dalratra.Controls.SearchType.Normal;
			this.edtAccount.Size = new System.Drawing.Size(366, 21);
			this.edtAccount.TabIndex = 48;
			this.edtAccount.Text = "";
			this.edtAccount.Type = 249;
			this.edtAccount.Value = "";
			this.edtAccount.ValueEquation = "";
			this.edtAccount.Word = "GPFTPAValue";
			// 
			// LState
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(718, 384);
			this.Controls.Add(this.edtAccount);
			this.Controls.Add(this.edtIsBilateral);
			this.Controls.Add(this.edtIsRuoundTrip);
			this.Controls.Add(this.PanelColTabO);
			this.Controls.Add(this.edtProject);
			this.Controls.Add(this.edtFatherThirdParty);
			this.Controls.Add(this.edtValue);
			this.Controls.Add(this.edtSecondFather);
			this.Controls.Add(this.edtThirdParty);
			this.Controls.Add(this.edtSecondParty);
			this.Controls.Add(this.edtFather);
			this.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this.Name = "LState";
			this.Text = "Z0031010";
			this.Word = "Z0031010";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosedEvent);
			this.FormWillBeLoad += new System.EventHandler(this.Form_WillBeLoad);
			this.Load += new System.EventHandler(this.StudyManagmentLoad);
			this.Controls.SetChildIndex(this.BtClose, 0);
			this.Controls.SetChildIndex(this.edtFather, 0);
			this.Controls.SetChildIndex(this.edtSecondParty, 0);
			this.Controls.SetChildIndex(this.edtThirdParty, 0);
			this.Controls.SetChildIndex(this.edtSecondFather, 0);
			this.Controls.SetChildIndex(this.edtValue, 0);
			this.Controls.SetChildIndex(this.edtFatherThirdParty, 0);
			this.Controls.SetChildIndex(this.edtProject, 0);
			this.Controls.SetChildIndex(this.BtAccept, 0);
			this.Controls.SetChildIndex(this.PanelColTabO, 0);
			this.Controls.SetChildIndex(this.edtIsRuoundTrip, 0);
			this.Controls.SetChildIndex(this.edtIsBilateral, 0);
			this.Controls.SetChildIndex(this.edtAccount, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.PanelColTabO.ResumeLayout(false);
			this.PanelCol2.ResumeLayout(false);
			this.PanelCol.ResumeLayout(false);
			this.PanelCol.PerformLayout();
			this.xtrPanel2.ResumeLayout(false);
			this.xtrPanel2.PerformLayout();
			this.Panler.ResumeLayout(false);
			this.Panler.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region #Region Constructor

        public StudyManagment()
        {
			// InitializeComponent never assigns components, so it stays null and Dispose skips it.
			components = null;
            InitializeComponent();
        }

		#endregion

		#region #Region Events

        private void Form_WillBeLoad(object c, System.EventArgs e)
        {
        }

        private void StudyManagmentLoad(object c, System.EventArgs e)
        {
			// The designer leaves PanelCol collapsed (IsExpand false), so the first row panel
			// opens only once the form loads.
			PanelCol.IsExpand = true;
        }

        private void FormClosedEvent(object c, System.Windows.Forms.FormClosedEventArgs e)
        {
            DatabaseProperties.ClearProperties();
        }

		#endregion
	}
}
