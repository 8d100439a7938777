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

        // Columns of computed fields left empty are added only when it is set; nothing sets it.
        private bool checkNullFields;

        // Counts the joined relations, so each gets its own alias (tt1, tt2, ...).
        private int relationCounter;

        private Dalratra.Controls.XtraControls.XtrGrid.xGrid resultGrid;
        private TenTec.Windows.iGridLib.iGCellStyle resultGridDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle resultGridDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle resultGridRowTextColCellStyle;
        private XtrCheckBox chkTaskOrders;
        private XtrCheckBox chkOrderCards;
        private XtrCheckBox chkContracts;
        private Elegant.Ui.Button btnPreview;
        private ObdavoDropDownButton ddbFilter1;
        private Elegant.Ui.PopupMenu popupFilter1;
        private Dalratra.Controls.Explorer.StyledCheckBoxes lstFilter1;
        private ObdavoDropDownButton ddbFilter2;
        private Elegant.Ui.PopupMenu popupFilter2;
        private Dalratra.Controls.Explorer.StyledCheckBoxes lstFilter2;
        private ObdavoDropDownButton ddbFilter3;
        private Elegant.Ui.PopupMenu popupFilter3;
        private Dalratra.Controls.Explorer.StyledCheckBoxes lstFilter3;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbSelection;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnSelectionList;
        public Dalratra.Controls.EnterDataDalratra.XtrDataText TxSrh;
        private XtrCheckBox chkIncludeDescription;

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            SlotHolderV.Apply(e, false, SlotHolderV.Cancel);
            FormClosingHelper.Invoke(this, e, FormClosingHelper.Handler);
        }

        private string FormatStoredNumber(string c)
        {
            int x = ParseNumber(c);
            if (x > 0) return InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1565220), FileScanner.Reference(ref x, FileScanner.ToStringCall), StringTable.StringTable.GetString2(8186), InstanceHolder26.Concat); else return "";
        }

        private int ParseNumber(string c)
        {
            return (int)Dalratra.Classes.Functions.GetNumber(UploadLimiter.MergeText(StringTable.StringTable.GetString2(1565234), c, UploadLimiter.Concat), DataAccessingType.Server);
        }
    }
}
