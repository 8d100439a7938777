namespace Dalratra.Forms.Tools
{
    public partial class FrmEnumerateAgain : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Dalratra.Controls.Explorer.StyledCheckBoxes CostCenterCheckBoxes;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton iconButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton cancelButton;
        private Dalratra.Controls.Explorer.StyledCheckBoxes ProductCheckBoxes;
        private Dalratra.Controls.Explorer.StyledCheckBoxes modeChoices;
        private Dalratra.Controls.Ribbon.ObdavoLabel productsLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel costCenterLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel modeLabel;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo sourceCombo;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo ModeCombo;
        private Elegant.Ui.ProgressBar transferProgress;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox amountGroup;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox dateGroup;
        private Dalratra.Controls.Ribbon.ObdavoLabel amountLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DateInput;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo amountCombo;
        private Dalratra.Controls.Ribbon.ObdavoLabel dateLabel;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox rangeGroup;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate rangeStartDate;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate rangeEndDate;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData PrimarySearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel agentLabel;
        private Dalratra.Controls.Explorer.StyledCheckBoxes mainCheckBoxes;
        private Dalratra.Controls.Ribbon.ObdavoLabel groupLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData GroupSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel itemLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AgentSearch;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber QuantityInput;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate endDate;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate startDate;
        private Dalratra.Controls.Explorer.StyledCheckBoxes WarehouseCheckBoxes;
        private Dalratra.Controls.Ribbon.ObdavoLabel captionLabel;
        private Dalratra.Controls.Ribbon.XtrCheckBox skipCheckBox;
        private Dalratra.Controls.Ribbon.XtrCheckBox ExportCheckBox;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton calcButton;
        private System.Collections.Generic.List<ThreeStringsValues> billRows;
        private int CurrentMode;
        private Dalratra.Classes.TBReader reader;
        private System.Windows.Forms.Timer pollTimer;
        private int ReportKind;
        private bool isBusy;
        private int LastReportKind;
        private PriceType PriceMethod;
        private int selectedPriceIndex;
        private System.Collections.Generic.List<IntAndString> intStringRows;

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
