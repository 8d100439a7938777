using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class FrmDashBoard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDashBoard));
            this.nbrDashboard = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.separator1 = new Elegant.Ui.Separator();
            this.tbtnOrders = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.grpOrders = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.cbxOrdersDuration = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.btnRacking = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.vdtShamsiDateTo = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.vdtShamsiDateFrom = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.pnlMenu = new Dalratra.Controls.VSControls.FlowGridPanel();
            this.separator2 = new Elegant.Ui.Separator();
            this.tbtnSettings = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.grpSettings = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.cbxShowOrderKind = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cbxMainTransfare = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.separator3 = new Elegant.Ui.Separator();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.nbrDashboard.SuspendLayout();
            this.grpOrders.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(668, 524);
            // 
            // nbrDashboard
            // 
            this.nbrDashboard.BackColor = System.Drawing.Color.Transparent;
            this.nbrDashboard.Controls.Add(this.separator1);
            this.nbrDashboard.Controls.Add(this.tbtnOrders);
            this.nbrDashboard.Controls.Add(this.separator2);
            this.nbrDashboard.Controls.Add(this.tbtnSettings);
            this.nbrDashboard.Controls.Add(this.separator3);
            this.nbrDashboard.Id = "00000000-0000-0000-0000-000000000001";
            this.nbrDashboard.Location = new System.Drawing.Point(9, 9);
            this.nbrDashboard.Name = "nbrDashboard";
            this.nbrDashboard.Size = new System.Drawing.Size(132, 192);
            this.nbrDashboard.TabIndex = 63;
            this.nbrDashboard.Text = "nbrDashboard";
            this.nbrDashboard.TextVisible = false;
            this.nbrDashboard.UseAnimation = false;
            this.nbrDashboard.UseVisualStyle = false;
            // 
            // separator1
            // 
            this.separator1.Id = "00000000-0000-0000-0000-000000000002";
            this.separator1.Location = new System.Drawing.Point(2, 2);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new System.Drawing.Size(128, 5);
            this.separator1.TabIndex = 8;
            // 
            // tbtnOrders
            // 
            this.tbtnOrders.Id = "00000000-0000-0000-0000-000000000003";
            this.tbtnOrders.Location = new System.Drawing.Point(2, 9);
            this.tbtnOrders.MyGroupBox = this.grpOrders;
            this.tbtnOrders.Name = "tbtnOrders";
            this.tbtnOrders.Pressed = true;
            this.tbtnOrders.RadioGroupName = "DashboardGroup";
            this.tbtnOrders.Size = new System.Drawing.Size(128, 28);
            this.tbtnOrders.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("tbtnOrders.SmallImages.Images"))))});
            this.tbtnOrders.TabIndex = 1;
            this.tbtnOrders.Text = "Orders";
            this.tbtnOrders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbtnOrders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tbtnOrders.Word = "Orders";
            // 
            // grpOrders
            // 
            this.grpOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOrders.BackColor = System.Drawing.Color.Transparent;
            this.grpOrders.Controls.Add(this.cbxOrdersDuration);
            this.grpOrders.Controls.Add(this.btnRacking);
            this.grpOrders.Controls.Add(this.vdtShamsiDateTo);
            this.grpOrders.Controls.Add(this.vdtShamsiDateFrom);
            this.grpOrders.Controls.Add(this.pnlMenu);
            this.grpOrders.Location = new System.Drawing.Point(144, 5);
            this.grpOrders.Name = "grpOrders";
            this.grpOrders.RelatedControl = null;
            this.grpOrders.ReplasmentLabel = "";
            this.grpOrders.Size = new System.Drawing.Size(631, 515);
            this.grpOrders.TabIndex = 70;
            this.grpOrders.TabStop = false;
            this.grpOrders.Word = "";
            // 
            // cbxOrdersDuration
            // 
            this.cbxOrdersDuration.ClearOnNew = false;
            this.cbxOrdersDuration.DataValue = null;
            this.cbxOrdersDuration.DefaultValue = null;
            this.cbxOrdersDuration.DisplayMemberIsTerm = false;
            this.cbxOrdersDuration.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cbxOrdersDuration.EnterMoveNext = false;
            this.cbxOrdersDuration.FillOnLoad = false;
            this.cbxOrdersDuration.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cbxOrdersDuration.FormatInfo = null;
            this.cbxOrdersDuration.FormatString = "";
            this.cbxOrdersDuration.FormattingEnabled = false;
            this.cbxOrdersDuration.Id = "00000000-0000-0000-0000-000000000004";
            this.cbxOrdersDuration.IsNeeded = false;
            this.cbxOrdersDuration.ItemHeight = 36;
            this.cbxOrdersDuration.LabelPosition = "Right";
            this.cbxOrdersDuration.LabelText = "Period";
            this.cbxOrdersDuration.Location = new System.Drawing.Point(9, 13);
            this.cbxOrdersDuration.Name = "cbxOrdersDuration";
            this.cbxOrdersDuration.OrderField = "Value";
            this.cbxOrdersDuration.ReserveWord = "";
            this.cbxOrdersDuration.SaveInField = "";
            this.cbxOrdersDuration.SearchCondition = "";
            this.cbxOrdersDuration.Size = new System.Drawing.Size(483, 24);
            this.cbxOrdersDuration.Sorted = false;
            this.cbxOrdersDuration.SourceStatement = "";
            this.cbxOrdersDuration.TabIndex = 68;
            this.cbxOrdersDuration.TextEditorWidth = 398;
            this.cbxOrdersDuration.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cbxOrdersDuration.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cbxOrdersDuration.Word = "Period";
            // 
            // btnRacking
            // 
            this.btnRacking.Id = "00000000-0000-0000-0000-000000000005";
            this.btnRacking.Location = new System.Drawing.Point(519, 13);
            this.btnRacking.MyCommand = FormCommand.None;
            this.btnRacking.Name = "btnRacking";
            this.btnRacking.Size = new System.Drawing.Size(109, 51);
            this.btnRacking.TabIndex = 69;
            this.btnRacking.Text = "Racking";
            this.btnRacking.Word = "Racking";
            this.btnRacking.Click += new System.EventHandler(this.miFactors_Click);
            // 
            // vdtShamsiDateTo
            // 
            this.vdtShamsiDateTo.AllowNullValues = false;
            this.vdtShamsiDateTo.DateFormat = DateFormats.MinusShort;
            this.vdtShamsiDateTo.DateType = IDateType.Miladi;
            this.vdtShamsiDateTo.DateValue = 43177D;
            this.vdtShamsiDateTo.DefaultValue = new System.DateTime(((long)(0)));
            this.vdtShamsiDateTo.Id = "00000000-0000-0000-0000-000000000006";
            this.vdtShamsiDateTo.LabelPosition = "Left";
            this.vdtShamsiDateTo.LabelText = "To date";
            this.vdtShamsiDateTo.Location = new System.Drawing.Point(269, 43);
            this.vdtShamsiDateTo.MinimumSize = new System.Drawing.Size(50, 21);
            this.vdtShamsiDateTo.Name = "vdtShamsiDateTo";
            this.vdtShamsiDateTo.OnlyDate = false;
            this.vdtShamsiDateTo.SaveInField = "";
            this.vdtShamsiDateTo.Size = new System.Drawing.Size(194, 21);
            this.vdtShamsiDateTo.TabIndex = 67;
            this.vdtShamsiDateTo.Text = "Date";
            this.vdtShamsiDateTo.TextEditorWidth = 143;
            this.vdtShamsiDateTo.Value = new System.DateTime(2018, 3, 20, 0, 0, 0, 0);
            this.vdtShamsiDateTo.ValueEquation = "";
            this.vdtShamsiDateTo.Word = "To date";
            // 
            // vdtShamsiDateFrom
            // 
            this.vdtShamsiDateFrom.AllowNullValues = false;
            this.vdtShamsiDateFrom.DateFormat = DateFormats.MinusShort;
            this.vdtShamsiDateFrom.DateType = IDateType.Miladi;
            this.vdtShamsiDateFrom.DateValue = 43177D;
            this.vdtShamsiDateFrom.DefaultValue = new System.DateTime(((long)(0)));
            this.vdtShamsiDateFrom.Id = "00000000-0000-0000-0000-000000000007";
            this.vdtShamsiDateFrom.LabelPosition = "Left";
            this.vdtShamsiDateFrom.LabelText = "From date";
            this.vdtShamsiDateFrom.Location = new System.Drawing.Point(31, 43);
            this.vdtShamsiDateFrom.MinimumSize = new System.Drawing.Size(50, 21);
            this.vdtShamsiDateFrom.Name = "vdtShamsiDateFrom";
            this.vdtShamsiDateFrom.OnlyDate = false;
            this.vdtShamsiDateFrom.SaveInField = "";
            this.vdtShamsiDateFrom.Size = new System.Drawing.Size(194, 21);
            this.vdtShamsiDateFrom.TabIndex = 66;
            this.vdtShamsiDateFrom.Text = "Date";
            this.vdtShamsiDateFrom.TextEditorWidth = 143;
            this.vdtShamsiDateFrom.Value = new System.DateTime(2018, 3, 20, 0, 0, 0, 0);
            this.vdtShamsiDateFrom.ValueEquation = "";
            this.vdtShamsiDateFrom.Word = "From date";
            // 
            // pnlMenu
            // 
            this.pnlMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMenu.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenu.DefaultButtonSize = new System.Drawing.Size(290, 60);
            this.pnlMenu.Font = new System.Drawing.Font("Tahoma", 10F);
            this.pnlMenu.Location = new System.Drawing.Point(5, 66);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.RelatedControl = null;
            this.pnlMenu.ReplasmentLabel = "";
            this.pnlMenu.SaveValue = "";
            this.pnlMenu.Size = new System.Drawing.Size(624, 443);
            this.pnlMenu.TabIndex = 65;
            this.pnlMenu.TabStop = false;
            this.pnlMenu.Word = "";
            // 
            // separator2
            // 
            this.separator2.Id = "00000000-0000-0000-0000-000000000008";
            this.separator2.Location = new System.Drawing.Point(2, 39);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator2.Size = new System.Drawing.Size(128, 5);
            this.separator2.TabIndex = 2;
            // 
            // tbtnSettings
            // 
            this.tbtnSettings.Id = "00000000-0000-0000-0000-000000000009";
            this.tbtnSettings.Location = new System.Drawing.Point(2, 46);
            this.tbtnSettings.MyGroupBox = this.grpSettings;
            this.tbtnSettings.Name = "tbtnSettings";
            this.tbtnSettings.RadioGroupName = "DashboardGroup";
            this.tbtnSettings.Size = new System.Drawing.Size(128, 28);
            this.tbtnSettings.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("tbtnSettings.SmallImages.Images"))))});
            this.tbtnSettings.TabIndex = 3;
            this.tbtnSettings.Text = "Settings";
            this.tbtnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbtnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tbtnSettings.Word = "Settings";
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.BackColor = System.Drawing.Color.Transparent;
            this.grpSettings.Controls.Add(this.cbxShowOrderKind);
            this.grpSettings.Controls.Add(this.cbxMainTransfare);
            this.grpSettings.Location = new System.Drawing.Point(144, 5);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.RelatedControl = null;
            this.grpSettings.ReplasmentLabel = "";
            this.grpSettings.Size = new System.Drawing.Size(631, 515);
            this.grpSettings.TabIndex = 71;
            this.grpSettings.TabStop = false;
            this.grpSettings.Visible = false;
            this.grpSettings.Word = "";
            // 
            // cbxShowOrderKind
            // 
            this.cbxShowOrderKind.ClearOnNew = false;
            this.cbxShowOrderKind.DataValue = null;
            this.cbxShowOrderKind.DefaultValue = null;
            this.cbxShowOrderKind.DisplayMemberIsTerm = false;
            this.cbxShowOrderKind.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cbxShowOrderKind.EnterMoveNext = false;
            this.cbxShowOrderKind.FillOnLoad = false;
            this.cbxShowOrderKind.FormatInfo = null;
            this.cbxShowOrderKind.FormatString = "";
            this.cbxShowOrderKind.FormattingEnabled = false;
            this.cbxShowOrderKind.Id = "00000000-0000-0000-0000-000000000010";
            this.cbxShowOrderKind.IsNeeded = false;
            this.cbxShowOrderKind.LabelText = "Order kind";
            this.cbxShowOrderKind.Location = new System.Drawing.Point(9, 50);
            this.cbxShowOrderKind.Name = "cbxShowOrderKind";
            this.cbxShowOrderKind.OrderField = "Value";
            this.cbxShowOrderKind.ReserveWord = "";
            this.cbxShowOrderKind.SaveInField = "";
            this.cbxShowOrderKind.SearchCondition = "";
            this.cbxShowOrderKind.Size = new System.Drawing.Size(275, 21);
            this.cbxShowOrderKind.Sorted = false;
            this.cbxShowOrderKind.SourceStatement = "";
            this.cbxShowOrderKind.TabIndex = 1;
            this.cbxShowOrderKind.TextEditorWidth = 256;
            this.cbxShowOrderKind.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cbxShowOrderKind.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cbxShowOrderKind.Word = "Order kind";
            // 
            // cbxMainTransfare
            // 
            this.cbxMainTransfare.ClearOnNew = false;
            this.cbxMainTransfare.DataValue = null;
            this.cbxMainTransfare.DefaultValue = null;
            this.cbxMainTransfare.DisplayMemberIsTerm = false;
            this.cbxMainTransfare.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cbxMainTransfare.EnterMoveNext = false;
            this.cbxMainTransfare.FillOnLoad = false;
            this.cbxMainTransfare.FormatInfo = null;
            this.cbxMainTransfare.FormatString = "";
            this.cbxMainTransfare.FormattingEnabled = false;
            this.cbxMainTransfare.Id = "00000000-0000-0000-0000-000000000011";
            this.cbxMainTransfare.IsNeeded = false;
            this.cbxMainTransfare.LabelText = "Main transfer";
            this.cbxMainTransfare.Location = new System.Drawing.Point(9, 16);
            this.cbxMainTransfare.Name = "cbxMainTransfare";
            this.cbxMainTransfare.OrderField = "Value";
            this.cbxMainTransfare.ReserveWord = "";
            this.cbxMainTransfare.SaveInField = "";
            this.cbxMainTransfare.SearchCondition = "";
            this.cbxMainTransfare.Size = new System.Drawing.Size(275, 21);
            this.cbxMainTransfare.Sorted = false;
            this.cbxMainTransfare.SourceStatement = "";
            this.cbxMainTransfare.TabIndex = 0;
            this.cbxMainTransfare.TextEditorWidth = 256;
            this.cbxMainTransfare.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cbxMainTransfare.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cbxMainTransfare.Word = "Main transfer";
            // 
            // separator3
            // 
            this.separator3.Id = "00000000-0000-0000-0000-000000000012";
            this.separator3.Location = new System.Drawing.Point(2, 76);
            this.separator3.Name = "separator3";
            this.separator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator3.Size = new System.Drawing.Size(128, 5);
            this.separator3.TabIndex = 4;
            // 
            // FrmDashBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.nbrDashboard);
            this.Controls.Add(this.grpOrders);
            this.Controls.Add(this.grpSettings);
            this.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.Name = "FrmDashBoard";
            this.Text = "Dashboard";
            this.Word = "Dashboard";
            this.FormLoaded += new System.EventHandler(this.FrmDashBoard_FormLoaded);
            this.Controls.SetChildIndex(this.grpSettings, 0);
            this.Controls.SetChildIndex(this.grpOrders, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.nbrDashboard, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.nbrDashboard.ResumeLayout(false);
            this.nbrDashboard.PerformLayout();
            this.grpOrders.ResumeLayout(false);
            this.grpOrders.PerformLayout();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        private Dalratra.Controls.Ribbon.ObdavoNavigationBar nbrDashboard;
        private Elegant.Ui.Separator separator1;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton tbtnOrders;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpOrders;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cbxOrdersDuration;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnRacking;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate vdtShamsiDateTo;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate vdtShamsiDateFrom;
        private Dalratra.Controls.VSControls.FlowGridPanel pnlMenu;
        private Elegant.Ui.Separator separator2;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton tbtnSettings;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpSettings;
        private Elegant.Ui.Separator separator3;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cbxMainTransfare;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cbxShowOrderKind;
    }
}
