using Dalratra.Controls.EnterDataXtra;
namespace Dalratra.Controls.EnterDataDalratra.RelatedDataControls
{
    partial class FrmSetFindInFields
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetFindInFields));
            this.fixedFieldsCheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.navigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.separator1 = new Elegant.Ui.Separator();
            this.fixedFieldsButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.fixedFieldsGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.separator2 = new Elegant.Ui.Separator();
            this.calculatedFieldsButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.calculatedFieldsGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.calculatedFieldsGrid = new XtrEnterDataGrid();
            this.gridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.separator3 = new Elegant.Ui.Separator();
            this.extraOptionsButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.extraOptionsGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.extraOptionsCheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.separator4 = new Elegant.Ui.Separator();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.navigationBar.SuspendLayout();
            this.fixedFieldsGroupBox.SuspendLayout();
            this.calculatedFieldsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calculatedFieldsGrid)).BeginInit();
            this.extraOptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // fixedFieldsCheckBoxes
            // 
            this.fixedFieldsCheckBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fixedFieldsCheckBoxes.CheckBoxes = true;
            this.fixedFieldsCheckBoxes.DefaultValue = new string[0];
            this.fixedFieldsCheckBoxes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.fixedFieldsCheckBoxes.LineAfter = -1;
            this.fixedFieldsCheckBoxes.LineBefore = -1;
            this.fixedFieldsCheckBoxes.Location = new System.Drawing.Point(3, 17);
            this.fixedFieldsCheckBoxes.Margin = new System.Windows.Forms.Padding(0);
            this.fixedFieldsCheckBoxes.Name = "fixedFieldsCheckBoxes";
            this.fixedFieldsCheckBoxes.RightToLeftLayout = true;
            this.fixedFieldsCheckBoxes.SaveInField = "";
            this.fixedFieldsCheckBoxes.Size = new System.Drawing.Size(493, 209);
            this.fixedFieldsCheckBoxes.TabIndex = 3;
            this.fixedFieldsCheckBoxes.Text = "styledCheckBoxes1";
            this.fixedFieldsCheckBoxes.UseCompatibleStateImageBehavior = false;
            this.fixedFieldsCheckBoxes.Value = "";
            this.fixedFieldsCheckBoxes.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.fixedFieldsCheckBoxes.View = System.Windows.Forms.View.List;
            // 
            // navigationBar
            // 
            this.navigationBar.BackColor = System.Drawing.Color.Transparent;
            this.navigationBar.Controls.Add(this.separator1);
            this.navigationBar.Controls.Add(this.fixedFieldsButton);
            this.navigationBar.Controls.Add(this.separator2);
            this.navigationBar.Controls.Add(this.calculatedFieldsButton);
            this.navigationBar.Controls.Add(this.separator3);
            this.navigationBar.Controls.Add(this.extraOptionsButton);
            this.navigationBar.Controls.Add(this.separator4);
            this.navigationBar.Id = "00000000-0000-0000-0000-000000000001";
            this.navigationBar.Location = new System.Drawing.Point(3, 3);
            this.navigationBar.Name = "obdavoNavigationBar1";
            this.navigationBar.Size = new System.Drawing.Size(124, 264);
            this.navigationBar.TabIndex = 13;
            this.navigationBar.Text = "obdavoNavigationBar1";
            // 
            // separator1
            // 
            this.separator1.Id = "00000000-0000-0000-0000-000000000002";
            this.separator1.Location = new System.Drawing.Point(2, 2);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new System.Drawing.Size(120, 5);
            this.separator1.TabIndex = 8;
            // 
            // fixedFieldsButton
            // 
            this.fixedFieldsButton.Id = "00000000-0000-0000-0000-000000000003";
            this.fixedFieldsButton.Location = new System.Drawing.Point(2, 9);
            this.fixedFieldsButton.MyGroupBox = this.fixedFieldsGroupBox;
            this.fixedFieldsButton.Name = "fixedFieldsButton";
            this.fixedFieldsButton.Pressed = true;
            this.fixedFieldsButton.SelectMeText = "";
            this.fixedFieldsButton.Size = new System.Drawing.Size(120, 28);
            this.fixedFieldsButton.SmallImages.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(resources.GetObject("glx9SOElZ6s.SmallImages"))))});
            this.fixedFieldsButton.TabIndex = 1;
            this.fixedFieldsButton.Text = "pcerfsMaroutSutSanadB";
            this.fixedFieldsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fixedFieldsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedFieldsButton.Word = "pcerfsMaroutSutSanadB";
            // 
            // fixedFieldsGroupBox
            // 
            this.fixedFieldsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fixedFieldsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.fixedFieldsGroupBox.Controls.Add(this.fixedFieldsCheckBoxes);
            this.fixedFieldsGroupBox.Location = new System.Drawing.Point(131, 3);
            this.fixedFieldsGroupBox.Name = "fixedFieldsGroupBox";
            this.fixedFieldsGroupBox.RelatedControl = null;
            this.fixedFieldsGroupBox.ReplasmentLabel = "pcerfsMaroutSutSanadB";
            this.fixedFieldsGroupBox.Size = new System.Drawing.Size(500, 229);
            this.fixedFieldsGroupBox.TabIndex = 17;
            this.fixedFieldsGroupBox.TabStop = false;
            this.fixedFieldsGroupBox.Text = "pcerfsMaroutSutSanadB";
            this.fixedFieldsGroupBox.Word = "pcerfsMaroutSutSanadB";
            // 
            // separator2
            // 
            this.separator2.Id = "00000000-0000-0000-0000-000000000004";
            this.separator2.Location = new System.Drawing.Point(2, 39);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator2.Size = new System.Drawing.Size(120, 5);
            this.separator2.TabIndex = 2;
            // 
            // calculatedFieldsButton
            // 
            this.calculatedFieldsButton.Id = "00000000-0000-0000-0000-000000000005";
            this.calculatedFieldsButton.Location = new System.Drawing.Point(2, 46);
            this.calculatedFieldsButton.MyGroupBox = this.calculatedFieldsGroupBox;
            this.calculatedFieldsButton.Name = "calculatedFieldsButton";
            this.calculatedFieldsButton.SelectMeText = "";
            this.calculatedFieldsButton.Size = new System.Drawing.Size(120, 28);
            this.calculatedFieldsButton.SmallImages.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(resources.GetObject("bRT9SFZHowj.SmallImages"))))});
            this.calculatedFieldsButton.TabIndex = 3;
            this.calculatedFieldsButton.Text = "svrohieDlqCuMudnzD";
            this.calculatedFieldsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.calculatedFieldsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.calculatedFieldsButton.Word = "svrohieDlqCuMudnzD";
            // 
            // calculatedFieldsGroupBox
            // 
            this.calculatedFieldsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calculatedFieldsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.calculatedFieldsGroupBox.Controls.Add(this.calculatedFieldsGrid);
            this.calculatedFieldsGroupBox.Location = new System.Drawing.Point(131, 3);
            this.calculatedFieldsGroupBox.Name = "calculatedFieldsGroupBox";
            this.calculatedFieldsGroupBox.RelatedControl = null;
            this.calculatedFieldsGroupBox.ReplasmentLabel = "pcerfsMaroutSutSanadB";
            this.calculatedFieldsGroupBox.Size = new System.Drawing.Size(500, 229);
            this.calculatedFieldsGroupBox.TabIndex = 18;
            this.calculatedFieldsGroupBox.TabStop = false;
            this.calculatedFieldsGroupBox.Text = "svrohieDlqCuMudnzD";
            this.calculatedFieldsGroupBox.Visible = false;
            this.calculatedFieldsGroupBox.Word = "svrohieDlqCuMudnzD";
            // 
            // calculatedFieldsGrid
            // 
            this.calculatedFieldsGrid.AfectRowSaveEvent = false;
            this.calculatedFieldsGrid.AllowAddRows = true;
            this.calculatedFieldsGrid.AllowDeleteRows = true;
            this.calculatedFieldsGrid.AllowUserToSortData = true;
            this.calculatedFieldsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calculatedFieldsGrid.AutoLoadData = true;
            this.calculatedFieldsGrid.AutoSaveData = true;
            this.calculatedFieldsGrid.BackColor = System.Drawing.SystemColors.Window;
            this.calculatedFieldsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.calculatedFieldsGrid.ClearOnNew = true;
            this.calculatedFieldsGrid.CurrencyField = "";
            this.calculatedFieldsGrid.CustomShowSource = "";
            // 
            // 
            // 
            this.calculatedFieldsGrid.DefaultCol.CellStyle = this.gridDefaultCellStyle;
            this.calculatedFieldsGrid.DefaultCol.ColHdrStyle = this.gridDefaultColHdrStyle;
            this.calculatedFieldsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calculatedFieldsGrid.DefaultRow.Height = 20;
            this.calculatedFieldsGrid.IsNeeded = true;
            this.calculatedFieldsGrid.Location = new System.Drawing.Point(6, 17);
            this.calculatedFieldsGrid.MainField = "";
            this.calculatedFieldsGrid.MinRowsCount = 0;
            this.calculatedFieldsGrid.Name = "calculatedFieldsGrid";
            this.calculatedFieldsGrid.NeedToSetChange = true;
            this.calculatedFieldsGrid.RecordGuideField = "";
            this.calculatedFieldsGrid.RowTextCol.CellStyle = this.gridRowTextColCellStyle;
            this.calculatedFieldsGrid.SaveinTable = "";
            this.calculatedFieldsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.calculatedFieldsGrid.ShowFilter = false;
            this.calculatedFieldsGrid.ShowNumbers = true;
            this.calculatedFieldsGrid.Size = new System.Drawing.Size(488, 206);
            this.calculatedFieldsGrid.TabIndex = 0;
            this.calculatedFieldsGrid.TableName = null;
            this.calculatedFieldsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.calculatedFieldsGrid.UseProgramStyle = true;
            this.calculatedFieldsGrid.WindowKey = "";
            this.calculatedFieldsGrid.Word = "";
            // 
            // separator3
            // 
            this.separator3.Id = "00000000-0000-0000-0000-000000000006";
            this.separator3.Location = new System.Drawing.Point(2, 76);
            this.separator3.Name = "separator3";
            this.separator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator3.Size = new System.Drawing.Size(120, 5);
            this.separator3.TabIndex = 4;
            // 
            // extraOptionsButton
            // 
            this.extraOptionsButton.Id = "00000000-0000-0000-0000-000000000007";
            this.extraOptionsButton.Location = new System.Drawing.Point(2, 83);
            this.extraOptionsButton.MyGroupBox = this.extraOptionsGroupBox;
            this.extraOptionsButton.Name = "extraOptionsButton";
            this.extraOptionsButton.SelectMeText = "";
            this.extraOptionsButton.Size = new System.Drawing.Size(120, 28);
            this.extraOptionsButton.SmallImages.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(resources.GetObject("gys9SM35Nux.SmallImages"))))});
            this.extraOptionsButton.TabIndex = 9;
            this.extraOptionsButton.Text = "culrisbDchSucDnaB";
            this.extraOptionsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.extraOptionsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.extraOptionsButton.Word = "culrisbDchSucDnaB";
            // 
            // extraOptionsGroupBox
            // 
            this.extraOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extraOptionsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.extraOptionsGroupBox.Controls.Add(this.extraOptionsCheckBoxes);
            this.extraOptionsGroupBox.Location = new System.Drawing.Point(131, 3);
            this.extraOptionsGroupBox.Name = "extraOptionsGroupBox";
            this.extraOptionsGroupBox.RelatedControl = null;
            this.extraOptionsGroupBox.ReplasmentLabel = "pcerfsMaroutSutSanadB";
            this.extraOptionsGroupBox.Size = new System.Drawing.Size(500, 229);
            this.extraOptionsGroupBox.TabIndex = 19;
            this.extraOptionsGroupBox.TabStop = false;
            this.extraOptionsGroupBox.Text = "culrisbDchSucDnaB";
            this.extraOptionsGroupBox.Visible = false;
            this.extraOptionsGroupBox.Word = "culrisbDchSucDnaB";
            // 
            // extraOptionsCheckBoxes
            // 
            this.extraOptionsCheckBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extraOptionsCheckBoxes.CheckBoxes = true;
            this.extraOptionsCheckBoxes.DefaultValue = new string[0];
            this.extraOptionsCheckBoxes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.extraOptionsCheckBoxes.LineAfter = -1;
            this.extraOptionsCheckBoxes.LineBefore = -1;
            this.extraOptionsCheckBoxes.Location = new System.Drawing.Point(4, 15);
            this.extraOptionsCheckBoxes.Margin = new System.Windows.Forms.Padding(0);
            this.extraOptionsCheckBoxes.Name = "extraOptionsCheckBoxes";
            this.extraOptionsCheckBoxes.RightToLeftLayout = true;
            this.extraOptionsCheckBoxes.SaveInField = "";
            this.extraOptionsCheckBoxes.Size = new System.Drawing.Size(493, 209);
            this.extraOptionsCheckBoxes.TabIndex = 4;
            this.extraOptionsCheckBoxes.Text = "styledCheckBoxes1";
            this.extraOptionsCheckBoxes.UseCompatibleStateImageBehavior = false;
            this.extraOptionsCheckBoxes.Value = "";
            this.extraOptionsCheckBoxes.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.extraOptionsCheckBoxes.View = System.Windows.Forms.View.List;
            // 
            // separator4
            // 
            this.separator4.Id = "00000000-0000-0000-0000-000000000008";
            this.separator4.Location = new System.Drawing.Point(2, 113);
            this.separator4.Name = "separator4";
            this.separator4.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator4.Size = new System.Drawing.Size(120, 5);
            this.separator4.TabIndex = 10;
            // 
            // FrmSetFindInFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 279);
            this.Controls.Add(this.navigationBar);
            this.Controls.Add(this.extraOptionsGroupBox);
            this.Controls.Add(this.calculatedFieldsGroupBox);
            this.Controls.Add(this.fixedFieldsGroupBox);
            this.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.Tag = "pcerfsMaroutSutSanadB";
            this.Text = "pcerfsMaroutSutSanadB";
            this.Word = "pcerfsMaroutSutSanadB";
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.FrmSetFindInFields_Accepted);
            this.FormLoaded += new System.EventHandler(this.FrmSetFindInFields_FormLoaded);
            this.Controls.SetChildIndex(this.fixedFieldsGroupBox, 0);
            this.Controls.SetChildIndex(this.calculatedFieldsGroupBox, 0);
            this.Controls.SetChildIndex(this.extraOptionsGroupBox, 0);
            this.Controls.SetChildIndex(this.navigationBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.navigationBar.ResumeLayout(false);
            this.navigationBar.PerformLayout();
            this.fixedFieldsGroupBox.ResumeLayout(false);
            this.calculatedFieldsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calculatedFieldsGrid)).EndInit();
            this.extraOptionsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Dalratra.Controls.Explorer.StyledCheckBoxes fixedFieldsCheckBoxes;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar;
        private Elegant.Ui.Separator separator1;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton fixedFieldsButton;
        private Elegant.Ui.Separator separator2;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton calculatedFieldsButton;
        private Elegant.Ui.Separator separator3;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox fixedFieldsGroupBox;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox calculatedFieldsGroupBox;
        private XtrEnterDataGrid calculatedFieldsGrid;
        private TenTec.Windows.iGridLib.iGCellStyle gridDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle gridDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle gridRowTextColCellStyle;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton extraOptionsButton;
        private Elegant.Ui.Separator separator4;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox extraOptionsGroupBox;
        private Dalratra.Controls.Explorer.StyledCheckBoxes extraOptionsCheckBoxes;
    }
}
