using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public partial class PropertiesForm
    {
        private System.ComponentModel.IContainer components = null;
        private iGCellStyle iGCellStyle1;
        private iGColHdrStyle iGColHdrStyle1;

        public PropetiesGrid propertiesGrid;
        private iGCellStyle iGCellStyle4;
        private ObdavoLabel lblCurrentOption;
        private XtrComboBox cbPropertiesGroup;
        public ObdavoSplitContainer obdavoSplitContainer1;

        private void InitializeComponent()
        {
            this.propertiesGrid = new PropetiesGrid();
            this.iGCellStyle1 = new iGCellStyle(true);
            this.iGColHdrStyle1 = new iGColHdrStyle(true);
            this.iGCellStyle4 = new iGCellStyle(true);
            this.obdavoSplitContainer1 = new ObdavoSplitContainer();
            this.lblCurrentOption = new ObdavoLabel();
            this.cbPropertiesGroup = new XtrComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesGrid)).BeginInit();
            this.obdavoSplitContainer1.Panel1.SuspendLayout();
            this.obdavoSplitContainer1.Panel2.SuspendLayout();
            this.obdavoSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertiesGrid
            // 
            this.propertiesGrid.AllowUserToSortData = true;
            this.propertiesGrid.BorderStyle = iGBorderStyle.Flat;
            this.propertiesGrid.DefaultCol.CellStyle = this.iGCellStyle1;
            this.propertiesGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.propertiesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.propertiesGrid.Header.Height = 19;
            this.propertiesGrid.LevelIndent = 10;
            this.propertiesGrid.Location = new System.Drawing.Point(0, 0);
            this.propertiesGrid.Name = "tv";
            this.propertiesGrid.RowTextCol.CellStyle = this.iGCellStyle4;
            this.propertiesGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.propertiesGrid.Size = new System.Drawing.Size(348, 424);
            this.propertiesGrid.TabIndex = 1;
            this.propertiesGrid.TreeCol = null;
            this.propertiesGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.propertiesGrid.UseProgramStyle = true;
            this.propertiesGrid.WindowKey = "";
            this.propertiesGrid.Word = "";
            this.propertiesGrid.SelectedControlChange += new System.EventHandler(this.propertiesGrid_SelectedControlChange);
            // 
            // obdavoSplitContainer1
            // 
            this.obdavoSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.obdavoSplitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.obdavoSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.obdavoSplitContainer1.Location = new System.Drawing.Point(5, 37);
            this.obdavoSplitContainer1.Name = "obdavoSplitContainer1";
            this.obdavoSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // obdavoSplitContainer1.Panel1
            // 
            this.obdavoSplitContainer1.Panel1.Controls.Add(this.propertiesGrid);
            this.obdavoSplitContainer1.Panel1Word = "";
            // 
            // obdavoSplitContainer1.Panel2
            // 
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.lblCurrentOption);
            this.obdavoSplitContainer1.Panel2Word = "";
            this.obdavoSplitContainer1.Size = new System.Drawing.Size(348, 475);
            this.obdavoSplitContainer1.SplitterDistance = 424;
            this.obdavoSplitContainer1.TabIndex = 2;
            // 
            // lblCurrentOption
            // 
            this.lblCurrentOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentOption.KeyPress_Word = "";
            this.lblCurrentOption.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentOption.Name = "lblCurrentOption";
            this.lblCurrentOption.Size = new System.Drawing.Size(348, 47);
            this.lblCurrentOption.TabIndex = 0;
            this.lblCurrentOption.Word = "";
            // 
            // cbPropertiesGroup
            // 
            this.cbPropertiesGroup.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cbPropertiesGroup.DropDownOnFocus = false;
            this.cbPropertiesGroup.EditAble = false;
            this.cbPropertiesGroup.EditCaption = null;
            this.cbPropertiesGroup.EditText = "";
            this.cbPropertiesGroup.FormattingEnabled = false;
            this.cbPropertiesGroup.KeyPress_Word = "所有控件";
            this.cbPropertiesGroup.LinkedField = "";
            this.cbPropertiesGroup.ListWord = "";
            this.cbPropertiesGroup.Location = new System.Drawing.Point(39, 8);
            this.cbPropertiesGroup.Name = "cbPropertiesGroup";
            this.cbPropertiesGroup.Size = new System.Drawing.Size(290, 21);
            this.cbPropertiesGroup.Sorted = false;
            this.cbPropertiesGroup.TabIndex = 3;
            this.cbPropertiesGroup.TextWidth = 271;
            this.cbPropertiesGroup.Word = "";
            this.cbPropertiesGroup.SelectedIndexChanged += new System.EventHandler(this.cbPropertiesGroup_SelectedIndexChanged);
            // 
            // qs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 516);
            this.Controls.Add(this.cbPropertiesGroup);
            this.Controls.Add(this.obdavoSplitContainer1);
            this.Font = new System.Drawing.Font("宋体", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "qs";
            this.Text = "属性";
            this.Word = "属性";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Propeti_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesGrid)).EndInit();
            this.obdavoSplitContainer1.Panel1.ResumeLayout(false);
            this.obdavoSplitContainer1.Panel2.ResumeLayout(false);
            this.obdavoSplitContainer1.Panel2.PerformLayout();
            this.obdavoSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
