namespace Dalratra.Forms.Tools
{
    partial class FormSearcher
    {
        /// <summary>
        /// Required designer variable.
        /// 
        /// المتغير المصمم المطلوب.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// 
        /// تنظيف أي موارد قيد الاستخدام.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.
        /// 
        /// صحيح إذا كان ينبغي التخلص من الموارد المدارة ، وإلا خطأ</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        /// الطريقة المطلوبة لدعم المصمم - لا تعدل
        /// محتويات هذه الطريقة باستخدام محرر التعليمات البرمجية.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dalratra.Styles.StyleProperties styleProperties1 = new Dalratra.Styles.StyleProperties();
            Dalratra.Styles.StyleProperties styleProperties2 = new Dalratra.Styles.StyleProperties();
            Dalratra.Styles.StyleProperties styleProperties3 = new Dalratra.Styles.StyleProperties();
            Dalratra.Styles.StyleProperties styleProperties4 = new Dalratra.Styles.StyleProperties();
            this.applyButton = new Dalratra.Controls.XtraControls.XtrRibbon.XtrButton();
            this.dataCombo = new Dalratra.Controls.EnterDataXtra.XtrDataCombo();
            this.fieldCheckList = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.filterDropDown = new Dalratra.Controls.Ribbon.ObdavoDropDownButton();
            this.exactMatchBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.resultGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.SuspendLayout();
            // 
            // vPandaButton25
            // 
            this.applyButton.ButtonStyle = Dalratra.Styles.XtraStylesButtonStyle.Facebook;
            this.applyButton.Location = new System.Drawing.Point(389, 213);
            this.applyButton.IconSize = new System.Drawing.Size(18, 18);
            this.applyButton.Name = "vPandaButton25";
            this.applyButton.Size = new System.Drawing.Size(56, 21);
            this.applyButton.TabIndex = 0;
            this.applyButton.Text = "Filter";
            this.applyButton.UseVisualStyleBackColor = false;
            // 
            // vPandaCombo6
            // 
            this.dataCombo.AreDuplicationDenied = false;
            this.dataCombo.AutoSearch = true;
            this.dataCombo.AutoValueMode = false;
            this.dataCombo.Database = null;
            this.dataCombo.Field = "";
            this.dataCombo.Location = new System.Drawing.Point(2, 213);
            this.dataCombo.Name = "vPandaCombo6";
            this.dataCombo.Size = new System.Drawing.Size(278, 21);
            this.dataCombo.TabIndex = 1;
            this.dataCombo.ValueMemberType = Dalratra.Controls.EnterDataXtra.XtrValueMemberType.String;
            // 
            // mulChBs1
            // 
            styleProperties1.ColorGroup = Dalratra.Styles.CGWhatColors.TextOf;
            styleProperties1.ColorStyle = Dalratra.Styles.FormColorStyles.Blue;
            this.fieldCheckList.ColorsDependsOnStyleForm = styleProperties1;
            styleProperties2.ColorGroup = Dalratra.Styles.CGWhatColors.Controls;
            styleProperties2.ColorStyle = Dalratra.Styles.FormColorStyles.Blue;
            this.fieldCheckList.ContainerColorStyle = styleProperties2;
            this.fieldCheckList.DatabaseField = null;
            styleProperties3.ColorGroup = Dalratra.Styles.CGWhatColors.MainFormTaps;
            styleProperties3.ColorStyle = Dalratra.Styles.FormColorStyles.Blue;
            this.fieldCheckList.HeaderColorStyle = styleProperties3;
            this.fieldCheckList.Location = new System.Drawing.Point(2, 0);
            this.fieldCheckList.Name = "mulChBs1";
            this.fieldCheckList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.fieldCheckList.Size = new System.Drawing.Size(443, 104);
            this.fieldCheckList.TabIndex = 3;
            styleProperties4.ColorGroup = Dalratra.Styles.CGWhatColors.WhiteOf;
            styleProperties4.ColorStyle = Dalratra.Styles.FormColorStyles.Blue;
            this.fieldCheckList.TextColorStyle = styleProperties4;
            // 
            // highlightLabel1
            // 
            this.filterDropDown.ColorsDependsOnStyleForm = null;
            this.filterDropDown.Form = false;
            this.filterDropDown.Image = global::Dalratra.Controls.Properties.Resources.search1;
            this.filterDropDown.Location = new System.Drawing.Point(364, 107);
            this.filterDropDown.Name = "highlightLabel1";
            this.filterDropDown.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.filterDropDown.Size = new System.Drawing.Size(81, 21);
            this.filterDropDown.Style = Dalratra.Styles.XtraStylesButtonStyle.Facebook;
            this.filterDropDown.TabIndex = 4;
            this.filterDropDown.Text = "Filter Query";
            this.filterDropDown.UseVisualStyleBackColor = false;
            // 
            // checkButton1
            // 
            this.exactMatchBox.AutoSize = true;
            this.exactMatchBox.Location = new System.Drawing.Point(451, 102);
            this.exactMatchBox.Name = "checkButton1";
            this.exactMatchBox.Size = new System.Drawing.Size(123, 30);
            this.exactMatchBox.TabIndex = 5;
            this.exactMatchBox.Text = "checkButton1";
            this.exactMatchBox.UseVisualStyleBackColor = false;
            this.exactMatchBox.Visible = false;
            // 
            // vPandaGrid1
            // 
            this.resultGrid.AlternateBackColor = System.Drawing.Color.Transparent;
            this.resultGrid.ColorStyle = Dalratra.Styles.FormColorStyles.Indigo;
            this.resultGrid.ColumnHeadersUseStylesColor = true;
            this.resultGrid.FocusedEditingBackColor = System.Drawing.Color.White;
            this.resultGrid.GroupHeadersUseStylesColor = true;
            this.resultGrid.IndexesUseStylesColor = true;
            this.resultGrid.Location = new System.Drawing.Point(2, 1);
            this.resultGrid.Name = "vPandaGrid1";
            this.resultGrid.NoRowsText = "There is No Data";
            this.resultGrid.RowsUseStylesColor = true;
            this.resultGrid.SearchText = "";
            this.resultGrid.SelectedBackColor = Dalratra.Classes.ProgramProperties.StyleColor;
            this.resultGrid.ShowCountText = " The Count is";
            this.resultGrid.Size = new System.Drawing.Size(443, 206);
            this.resultGrid.Style = Dalratra.Styles.XtraStylesDataGridStyle.None;
            this.resultGrid.TabIndex = 2;
            this.resultGrid.TextColor = Dalratra.Styles.PTextColors.Black;
            this.resultGrid.TextSelectedColor = Dalratra.Styles.PTextSelectedColors.White;
            // 
            // SearcherForm
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanMaxMize = false;
            this.ClientSize = new System.Drawing.Size(446, 234);
            this.Controls.Add(this.resultGrid);
            this.Controls.Add(this.fieldCheckList);
            this.Controls.Add(this.dataCombo);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.exactMatchBox);
            this.Controls.Add(this.filterDropDown);
            this.FormName = "SearcherForm";
            this.Name = "SearcherForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "Search...";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dalratra.Controls.XtraControls.XtrGrid.xGrid resultGrid;
        private Dalratra.Controls.Ribbon.XtrCheckBox exactMatchBox;
        private Dalratra.Controls.Ribbon.ObdavoDropDownButton filterDropDown;
        private Dalratra.Controls.Explorer.StyledCheckBoxes fieldCheckList;
        private Dalratra.Controls.EnterDataXtra.XtrDataCombo dataCombo;
        private Dalratra.Controls.XtraControls.XtrRibbon.XtrButton applyButton;
    }
}
