using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class FrmDailyEntries : Dalratra.Forms.InheritsDalratra.DataForm
    {
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.Ribbon.XtrCheckBox AutoSaveCheckBox;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton SaveButton;
        private Dalratra.Controls.Ribbon.ObdavoLabel firstLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber DebitNumber;
        private Dalratra.Controls.Ribbon.ObdavoLabel secondLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber CreditNumber;
        private Dalratra.Controls.Ribbon.ObdavoLabel thirdLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber AmountNumber;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CurrencySearch;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber RateNumber;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AccountSearch;
        internal Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid EntriesGrid;
        private Dalratra.Controls.Ribbon.ObdavoLabel fifthLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber BalanceTotal;
        private Dalratra.Controls.Ribbon.XtrCheckBox ShowBalanceCheckBox;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton RefreshButton;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButton1;
        private Dalratra.Controls.Ribbon.ObdavoLabel StatusLabel;
        public Dalratra.Controls.VSControls.DateSelector eDate;
        private Dalratra.Classes.SpOptionTypeCollection OptionTypes;
        private Dalratra.Classes.TBReader DataReader;
        private XtrColInformations columnInformations;
        private Dalratra.Controls.GridCustomValueBuilder valueBuilder;
        private bool isUpdating;
        private EntryGridLocker gridLocker;
        // The entry's description, saved with each row (SaveDailyEntryRow, EntryValues).
        private Dalratra.Controls.EnterDataDalratra.XtrDataText EntryDescription;
        // Set when a cell of the grid changes (OnCellValueChanged); a row is saved only after a change.
        private bool Changed;
        // The check-box column the loaded rows are marked in (EgrData_AfterLoadData); PrepareGrid makes it as a plain grid column
        // (no column information), so the grid neither loads nor saves it.
        private TenTec.Windows.iGridLib.iGCol tbcCheck;
        // The ID column PrepareGrid makes first: SaveDailyEntryRow writes the stored entry's ID into it.
        private TenTec.Windows.iGridLib.iGCol tbcID { get { return EntriesGrid.Cols[StringTable.StringTable.GetString2(284362)]; } }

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
