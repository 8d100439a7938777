using Dalratra.Classes;
namespace Dalratra.Forms.Tools
{
    using Dalratra.Controls.Ribbon;
    
    
    public partial class FormSearcher : Dalratra.Controls.Forms.XtrForm
    {
        
        public bool AutoGotoRecord;
        
        public Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid JoinGrid;

        private string lastSearch;

        private bool hasChanges;

        private int resultCount;

        private System.Collections.Generic.List<string> excludedColumns;

        private System.Windows.Forms.Timer delayTimer;

        private Dalratra.Forms.Reports.GridTotalsClass gridTotals;
        
        public string LoadStatement;

        private string searchText;

        private int currentIndex;

        private bool isFiltering;

        private bool isPositioningForm;

        private bool gotoOnSelect;

        private Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra ownerForm;

        private bool isBusy;

        private int lastRow;

        private string fullLoadStatement;
        
        public string QFindCol;

        private bool autoRefresh;

        private int activeRowIndex;

        private int columnCount;

        private System.Data.DataView recordView;

        private System.Collections.Generic.List<string> SearchableColumns;

        private System.Collections.Generic.List<TowStringsValue> extraFields;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Timer searchTimer;

        private int printMode;

        private Dalratra.Controls.XtraControls.XtrGrid.xGrid resultGrid;
        private TenTec.Windows.iGridLib.iGCellStyle cellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle headerStyle;
        private TenTec.Windows.iGridLib.iGCellStyle selectedCellStyle;
        private XtrCheckBox exactMatchBox;
        private XtrCheckBox caseSensitiveCheck;
        private XtrCheckBox liveSearchCheckBox;
        private Elegant.Ui.Button searchButton;
        private ObdavoDropDownButton columnsDropDown;
        private Elegant.Ui.PopupMenu columnsMenu;
        private Dalratra.Controls.Explorer.StyledCheckBoxes choiceList2;
        private ObdavoDropDownButton extraChoicesButton;
        private Elegant.Ui.PopupMenu operatorsMenu;
        private Dalratra.Controls.Explorer.StyledCheckBoxes choiceList;
        private ObdavoDropDownButton filterDropDown;
        private Elegant.Ui.PopupMenu sortMenu;
        private Dalratra.Controls.Explorer.StyledCheckBoxes fieldCheckList;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo dataCombo;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton applyButton;
        public Dalratra.Controls.EnterDataDalratra.XtrDataText searchBox;
        private XtrCheckBox extraCheckBox;

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            SlotHolderV.Apply(e, false, SlotHolderV.Slot08);
            FormClosingHelper.Invoke(this, e, FormClosingHelper.Handler);
        }

        private string FormatStoredNumber(string c)
        {
            int x = ParseNumber(c);
            if (x > 0) return InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1565220), FileScanner.Reference(ref x, FileScanner.Shared), StringTable.StringTable.GetString2(8186), InstanceHolder26.Slot01); else return "";
        }

        private int ParseNumber(string c)
        {
            return (int)Dalratra.Classes.Functions.GetNumber(UploadLimiter.MergeText(StringTable.StringTable.GetString2(1565234), c, UploadLimiter.Handler), DataAccessingType.Server);
        }
    }
}
