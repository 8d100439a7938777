namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmExportData : Dalratra.Controls.Forms.XtrForm
    {
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioFirstOption;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioSecondOption;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioThirdOption;
        private Dalratra.Controls.Explorer.StyledCheckBoxes choiceList;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton saveButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton cancelButton;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid billsGrid;
        private TenTec.Windows.iGridLib.iGCellStyle cellStyleMain;
        private TenTec.Windows.iGridLib.iGColHdrStyle columnHeaderStyle;
        private TenTec.Windows.iGridLib.iGCellStyle cellStyleAlternate;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox groupBoxOptions;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox optionsGroupBox;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton includeHeaderRadioButton;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioSelection;
        private Dalratra.Controls.Ribbon.ObdavoLabel labelRangeStart;
        private Dalratra.Controls.Ribbon.ObdavoLabel labelRangeEnd;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid bondsGrid;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer splitContainer;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox optionsGroupBox2;
        private Dalratra.Controls.Ribbon.ObdavoLabel labelFormat;
        private Dalratra.Controls.Ribbon.ObdavoLabel labelFileName;
        private Dalratra.Controls.EnterDataXtra.XtrDateControl EndDate;
        private Dalratra.Controls.EnterDataXtra.XtrDateControl StartDate;
        private Dalratra.Controls.Ribbon.XtrCheckBox selectAllCheckBox;
        private Dalratra.Controls.Ribbon.XtrCheckBox selectNoneCheckBox;
        private Dalratra.Controls.XtraControls.XtrToolStrip.LogoControl logo;
        private System.Data.DataTable billsTable;
        private System.Data.DataTable bondsTable;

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
    }
}
