#pragma warning disable 0109
namespace Dalratra.Forms.DataEntry.Restaurant {
    public partial class RestaurantPOS : Dalratra.Forms.InheritsDalratra.DataForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup TableButtonsGroup;
        private Dalratra.Controls.EnterDataXtra.NumberButtons NumberPad;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup ItemButtonsGroup;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup PaymentButtonsGroup;
        private Dalratra.Controls.SpControls.DataListDetailsView itemsGrid;
        private Dalratra.Controls.SpControls.SpSearchData ItemSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel TotalLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CustomerSearch;
        private Elegant.Ui.Label StatusLabel;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton PrintButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton CancelButton;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber totalAmountBox;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox OptionsGroupBox;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton SaveButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton DeleteButton;
        private Dalratra.Controls.EnterDataDalratra.XtrDataTime readingTimeBox;
        private Dalratra.Controls.Ribbon.ObdavoLabel InfoLabel;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer MainSplitContainer;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer SideSplitContainer;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData ProductSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel ProductLabel;
        private Dalratra.Controls.SpControls.DataListDetailsView OrderDetailsView;
        private Dalratra.Controls.Ribbon.ObdavoLabel DateLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate readingDateBox;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber amountBox;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox PaymentGroupBox;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup ActionButtonsGroup;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber TipInput;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox CustomerGroupBox;
        private Dalratra.Controls.SpControls.DataListDetailsView PaymentsView;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ConfirmButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton RefreshButton;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber AmountInput;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton mergeButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton SplitButton;
        public Dalratra.Controls.SpControls.SpSplitSearshButton TableSearch;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton TakeawayToggle;
        private Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.SplitTablePanel splitTables;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton HoldButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ResumeButton;
        private Dalratra.Classes.TBReader MenuReader;
        private Dalratra.Classes.TBReader reader;
        private Dalratra.Classes.TBReader PriceReader;
        private string HeaderText;
        private string FooterText;
        private bool IsEditing;
        private System.Drawing.Font HeaderFont;
        private System.Drawing.Font ItemFont;
        private System.Drawing.Font TotalFont;
        private System.Drawing.Color DefaultColor;
        private System.Drawing.Color HighlightColor;
        private System.Drawing.Color TotalColor;
        public PriceType MnPrice;
        private System.Collections.Generic.List<ThreeStringsValues> ExtraFieldValues;
        private System.Collections.Generic.List<TowStringsValue> OptionValues;
        private string PendingSearchText;
        private bool IsRefreshing;
        public bool TaxInludeInValue;
        private System.Windows.Forms.FormWindowState SavedWindowState;
        private System.Windows.Forms.Timer RefreshTimer;
        private int RowCounter;
        private Dalratra.Classes.TowStringsValueCollection OptionCollection;
        private int CurrentIndex;
        private bool IsSplitMode;
        private Dalratra.Classes.TBReader SalesReader;
        private Dalratra.Classes.StringAndObjectCollection TagCollection;
        private bool IsLoading;
        private bool IsDirty;
        private Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.FrmRestaurantTablesView TablesView;
        private int splitCount;
        private string customerCode;
        private string accountCode;
        private string bondCode;
        private string currency;
        private double exchangeRate;
        private double pendingAmount;
        private bool isFocused;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 0109
