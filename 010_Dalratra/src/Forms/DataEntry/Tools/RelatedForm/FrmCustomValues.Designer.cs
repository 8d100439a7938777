using System;
using System.Drawing;
using Dalratra.Controls.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrGrid;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    partial class FrmCustomValues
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
            this.iGrd = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.iGCS_Default = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.MyGridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.TV1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TPu = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGrd)).BeginInit();
            this.SuspendLayout();
            // 
            // iGrd
            // 
            this.iGrd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iGrd.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.iGrd.DefaultCol.CellStyle = this.iGCS_Default;
            this.iGrd.DefaultCol.ColHdrStyle = this.iGridColHdrStyle;
            this.iGrd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.iGrd.GroupBox.Visible = true;
            this.iGrd.Header.Height = 20;
            this.iGrd.Location = new System.Drawing.Point(5, 38);
            this.iGrd.Name = "iGrd";
            this.iGrd.RowTextCol.CellStyle = this.MyGridCellStyle;
            this.iGrd.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.iGrd.Size = new System.Drawing.Size(241, 312);
            this.iGrd.TabIndex = 1;
            this.iGrd.TreeCol = null;
            this.iGrd.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.iGrd.UseProgramStyle = true;
            this.iGrd.WindowKey = "";
            this.iGrd.Word = "";
            // 
            // TV1
            // 
            this.TV1.ClearOnNew = true;
            this.TV1.Hint = DalratraSql.Field_Word;
            this.TV1.IsNeeded = false;
            this.TV1.IsUnique = false;
            this.TV1.KeyTip = DalratraSql.T31252;
            this.TV1.LabelText = DalratraSql.Field_Word;
            this.TV1.Location = new System.Drawing.Point(6, 8);
            this.TV1.MaxLength = 256;
            this.TV1.Name = "TV1";
            this.TV1.RelatedLabel = null;
            this.TV1.ReserveWord = "";
            this.TV1.SaveInField = "";
            this.TV1.Size = new System.Drawing.Size(235, 21);
            this.TV1.TabIndex = 2;
            this.TV1.TextEditorWidth = 190;
            this.TV1.ValueEquation = "";
            this.TV1.Word = DalratraSql.Field_Word;
            this.TV1.TextChangedDalratra += new System.EventHandler(this.TB_SelectMade);
            // 
            // TPu
            // 
            this.TPu.ClearOnNew = false;
            this.TPu.DataValue = "";
            this.TPu.DefaultValue = null;
            this.TPu.DisplayMemberIsTerm = false;
            this.TPu.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.TPu.EmptyIfInvalidValue = false;
            this.TPu.EntryPossibilities = null;
            this.TPu.FilterText = "";
            this.TPu.FormattingEnabled = false;
            this.TPu.Hint = DalratraSql.Field_Value;
            this.TPu.IsNeeded = false;
            this.TPu.KeyTip = DalratraSql.T31252;
            this.TPu.LabelText = DalratraSql.Field_Value;
            this.TPu.Location = new System.Drawing.Point(274, 8);
            this.TPu.Name = "TPu";
            this.TPu.OrderField = "no";
            this.TPu.ReserveWord = "";
            this.TPu.SaveInField = "";
            this.TPu.SearchCondition = "";
            this.TPu.Size = new System.Drawing.Size(235, 21);
            this.TPu.Sorted = false;
            this.TPu.SourceStatement = "";
            this.TPu.TabIndex = 3;
            this.TPu.TextEditorWidth = 168;
            this.TPu.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.TPu.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            this.TPu.Word = DalratraSql.Field_Value;
            this.TPu.ValueChangedDalratra += new System.EventHandler(this.TB_ValueChanged);
            // 
            // FrmCustomValues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 356);
            this.Controls.Add(this.TPu);
            this.Controls.Add(this.TV1);
            this.Controls.Add(this.iGrd);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.Name = "FrmCustomValues";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = DalratraSql.TermType.CustomisedValues;
            this.Word = DalratraSql.TermType.CustomisedValues;
            this.FormWillBeLoad += new System.EventHandler(this.TBSelect);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGrd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private xGrid iGrd;
        private iGCellStyle iGCS_Default;
        private iGColHdrStyle iGridColHdrStyle;
        private iGCellStyle MyGridCellStyle;
        private XtrDataText TV1;
        private XtrDataCombo TPu;

    }
}
