namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class ReportBuilder : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Dalratra.Controls.DalratraControls.XtrGrid.xTreeGrid ReportGrid;
        private TenTec.Windows.iGridLib.iGCellStyle cellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle columnHeaderStyle;
        private TenTec.Windows.iGridLib.iGCellStyle secondaryCellStyle;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText dataText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText secondaryDataText;
        private Dalratra.Controls.EnterData.EnterCheckBoxData firstCheckBoxData;
        private Dalratra.Controls.EnterData.EnterCheckBoxData CheckBoxData;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer splitContainer;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid DetailDataGrid;
        private TenTec.Windows.iGridLib.iGCellStyle rowCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle headerStyle;
        private TenTec.Windows.iGridLib.iGCellStyle footerCellStyle;
        private Dalratra.Controls.Ribbon.ObdavoLabel StatusLabel;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo ModeCombo;
        private Dalratra.Controls.EnterDataXtra.DataScriptingText ScriptEditor;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid ComboGrid;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer MainSplitter;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton actionButton;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid DetailGrid;
        private Dalratra.Controls.GenaralControls.SpDropDown ToolbarDropDown;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer innerSplitter;
        private Dalratra.Controls.Ribbon.ObdavoLabel captionLabel;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid summaryGrid;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar;
        private Elegant.Ui.Separator firstSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton firstToggleButton;
        private Elegant.Ui.Separator secondSeparator;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton secondToggleButton;
        private Elegant.Ui.Separator thirdSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox firstGroupBox;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox secondGroupBox;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sourceGrid;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton thirdToggleButton;
        private Elegant.Ui.Separator fourthSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox thirdGroupBox;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid SecondaryDataGrid;
        private Dalratra.Controls.Ribbon.ObdavoLabel hintLabel;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton fourthToggleButton;
        private Elegant.Ui.Separator fifthSeparator;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox fourthGroupBox;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid linksGrid;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton printButton;
        private Dalratra.Forms.DataEntry.Custumize.Tools.CommandsGridloader commandsLoader;
        private Dalratra.Controls.EnterDataXtra.RelatedClasses.iGDragDropManager dragDropManager;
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
