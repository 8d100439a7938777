namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class ReportBuilder : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Dalratra.Controls.DalratraControls.XtrGrid.xTreeGrid ReportGrid;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText2;
        private Dalratra.Controls.EnterData.EnterCheckBoxData sortingData;
        private Dalratra.Controls.EnterData.EnterCheckBoxData CheckBoxData;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer splitter3;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid DetailDataGrid;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle3;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle2;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle4;
        private Dalratra.Controls.Ribbon.ObdavoLabel StatusLabel;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo ModeCombo;
        private Dalratra.Controls.EnterDataXtra.DataScriptingText ScriptEditor;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid ComboGrid;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer MainSplitter;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrDataButton1;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid DetailGrid;
        private Dalratra.Controls.GenaralControls.SpDropDown ToolbarDropDown;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer splitter1;
        private Dalratra.Controls.Ribbon.ObdavoLabel effectiveTaskTitle;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid summaryGrid;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar funtionalNavBar;
        private Elegant.Ui.Separator separator2;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton xtrToggleButton1;
        private Elegant.Ui.Separator separator1;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton xtrToggleButton2;
        private Elegant.Ui.Separator separator3;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox xtrGroupBox1;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox xtrGroupBox3;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sourceGrid;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton xtrToggleButton3;
        private Elegant.Ui.Separator separator4;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox xtrGroupBox4;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid SecondaryDataGrid;
        private Dalratra.Controls.Ribbon.ObdavoLabel LblNoItemsToDisplay;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton xtrToggleButton4;
        private Elegant.Ui.Separator separator5;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox xtrGroupBox5;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid linksGrid;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButton1;
        private Dalratra.Forms.DataEntry.Custumize.Tools.CommandsGridloader commandsLoader;
        private TenTec.Windows.iGridLib.iGDragDropManager dragDropManager;
        private int lastRecordNumber;
        private System.Windows.Forms.Timer refreshTimer;
        private bool isLoading;
        private System.Collections.Generic.List<string> reportNames;
        private Dalratra.Classes.TBReader DataReader;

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
