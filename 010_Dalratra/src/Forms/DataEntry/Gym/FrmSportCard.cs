/*
 * Drives the sport-card data-entry form on top of FormDataEntryDalratra. Before load it adds the
 * attendance grid's columns, a cancel menu item and the two search-type items. On form load, and
 * whenever the combo index changes, GrdAttendancesSet rebuilds the service grid's columns and load
 * mode. Each loaded record then runs FldActivity_GrdFill, which fills remaining balances from the
 * subscriptions view, but only for index 0. New records get a generated ID, and saving fills empty
 * account fields with gym defaults.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
namespace Dalratra.Forms.DataEntry.Gym
{
    public partial class FrmSportCard : FormDataEntryDalratra
    {
        public FrmSportCard()
        {
            // InitializeComponent has to run before anything else here, because the controls and
            // designer event hooks only exist after it.
            InitializeComponent();
            this.CardSecurityType = global::CardSecurityType.Card;
            SecurityCardName = "Sport";
        }

        /// <summary>
        /// SelectedIndex is set to 0 before the SelectedIndexChanged handler is attached, so this
        /// call does not rebuild the service grid. FormLoaded does that rebuild instead. The combo
        /// is also disabled, so user input cannot change the index.
        /// </summary>
        private void FrmSportCard_FormWillBeLoad(object sender, EventArgs e)
        {
            GrdAttendances.AddTextColumn("ID", "IDNo", 125, true);
            GrdAttendances.AddTextColumn("Date", "Date", 125, true);
            GrdAttendances.AddTextColumn("RemainingBalance", "RemainingBalance", 125, true);
            GrdAttendances.AddTextColumn("SubscriptionNo", "SubscriptionNo", 125, true);
            GrdAttendances.AddTextColumn("Description", "Description", 125, true);
            GrdAttendances.AddMenuItem("BtnCancelSubscription", "Cancel Subscription", true).Click += new EventHandler(BtnCancelSubscription_Click);
            SearchTypeCombo.AddItem(1, ((sbyte)1).GetTerm());
            SearchTypeCombo.AddItem(2, ((sbyte)2).GetTerm());
            SearchTypeCombo.SelectedIndex = 0;
            SearchTypeCombo.Enabled = false;
            SearchTypeCombo.SelectedIndexChanged += new EventHandler(FldActivity_SelectedIndexChanged);
            // The designer already wires DataRecordLoaded to an empty handler. This adds a second
            // handler, so every record load refills the balances.
            DataRecordLoaded += new EventHandler(FrmSportCard_Load);
        }

        private void FrmSportCard_Load(object sender, EventArgs e)
        {
            FldActivity_GrdFill();
        }

        private void FldActivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            GrdAttendancesSet();
        }

        void BtnCancelSubscription_Click(object sender, EventArgs e)
        {
            // With no current cell, or a cell value of five characters or fewer, no update command
            // runs.
            if (GrdAttendances.CurCell == null) return;
            string guide = Functions.CString(GrdAttendances.CurCell.Value);
            if (guide.Length > 5)
                DatabaseVoids.RunCommand("UPDATE MyView_SubscriptionsAboutCards SET SubscriptionNo=0 where Guide=", 0, guide, "");
        }

        private void FrmSportCard_DataRecordNew(object sender, EventArgs e)
        {
            // The new record's ID comes from DatabaseValues.NewCostCenter("", 1).
            Fld_ID.Text = DatabaseValues.NewCostCenter("", 1);
        }

        private void GrdService_CellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
        }

        private void FrmSportCard_DataRecordLoaded(object sender, EventArgs e)
        {
        }

        private void GrdService_RowDeleted(object sender, EventArgs e)
        {
        }

        private void FrmSportCard_FormLoaded(object sender, EventArgs e)
        {
            GrdAttendancesSet();
            // This clears the pending-change state after the grid rebuild, so the freshly loaded
            // form does not start out marked as changed.
            SetPendingChange(false);
        }

        /// <summary>
        /// Keeps only the first column, so the two layouts can replace each other's columns. With 4
        /// columns, RemoveRange(1, 3) drops indexes 1 to 3. With one column or none, nothing is
        /// removed.
        /// </summary>
        private void ClearExtraServiceColumns()
        {
            if (GrdService.Cols.Count > 1)
                GrdService.Cols.RemoveRange(1, GrdService.Cols.Count - 1);
        }

        private void GrdAttendancesSet()
        {
            switch (SearchTypeCombo.SelectedIndex)
            {
                // Index 1, the item added with value 2, gives an editable grid that loads and
                // saves automatically. Its category search is limited to Parent = the configured
                // category, or is unfiltered when no category is set.
                case 1:
                    GrdService.Rows.Clear();
                    GrdService.ClearOnNew = true;
                    GrdService.AutoLoadData = true;
                    GrdService.AllowAddRows = true;
                    ClearExtraServiceColumns();
                    string Category = GymProperties.AttendancesSubscriptionCategory;
                    GrdService.AddSearchColumn("CategoryGuide", "Category",
                                                   true, ICardType.Category, 100, "", null, "", "",
                                                    (Functions.NoText(Category) ? "" : "Parent = '" + Category + "'"));
                    GrdService.AddNumber("Days", "Days", true, 100, "", "", null, "0", 0d, "");
                    GrdService.AddNumber("RemainingBalance", "RemainingBalance", false, 100, "", "", null, DatabaseProperties.ValuesFormat, 0d, "");
                    GrdService.ShowStatement = XtrGridTools.GetShowStatement(GrdService);
                    GrdService.RefreshGrid();
                    break;
                // Index 0 gives a list that is neither auto-loaded nor extendable. It is filled
                // directly from the subscriptions view.
                case 0:
                    GrdService.Rows.Clear();
                    GrdService.AutoLoadData = false;
                    GrdService.AllowAddRows = false;
                    GrdService.ClearOnNew = false;
                    ClearExtraServiceColumns();
                    GrdService.AddSearchColumn("ID", Translator.Term("IDProgram"), true,
                                                   ICardType.Periods, 125, "").CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
                    GrdService.AddNumber("RemainingBalance", "RemainingBalance", true, 100, "", "", null, DatabaseProperties.ValuesFormat, 0d, "");
                    GrdService.ShowStatement = XtrGridTools.GetShowStatement(GrdService);
                    TBReader rData = Functions.GetTBReader("SELECT ID, Days, RemainingBalance" +
                        " FROM [MyView_SubscriptionsAboutCards]", DataAccessingType.NoLock);
                    // The rows are preallocated to the reader's count, so each read writes its ID
                    // into an existing row at CurrentRowIndex. Only ID is copied here; the
                    // balances come later from FldActivity_GrdFill.
                    GrdService.Rows.Count = rData.Count;
                    while (rData.Read())
                        GrdService["ID", rData.CurrentRowIndex] = rData["ID"];
                    GrdService.RefreshGrid();

                    break;
            }
        }

        /// <summary>
        /// Builds a collection of view rows whose SubscriptionNo equals the current record's guide,
        /// keyed by ID. Each grid row's RemainingBalance then receives that collection's ObValue
        /// for the row's ID.
        /// </summary>
        private void FldActivity_GrdFill()
        {
            int searchType = SearchTypeCombo.SelectedIndex;
            if (searchType != 0) return;
            TowStringsAndObjectCollection balances = new TowStringsAndObjectCollection(
                Functions.GetTBReader("SELECT ID, Price, RemainingBalance FROM [MyView_SubscriptionsAboutCards] WHERE [SubscriptionNo] = '" +
                    CurrentGuide + "'", DataAccessingType.Normal),
                "ID", "Price", "RemainingBalance");
            for (int row = 0; row < GrdService.Rows.Count; row++)
                GrdService["RemainingBalance", row] = balances[GrdService.GetString(row, "ID")].ObValue;
        }

        private void FrmSportCard_BeforeDataSave(object sender, CancelEventArgs e)
        {
        }

        private void FrmSportCard_SaveButtonClicked(object sender, EventArgs e)
        {
            // Both fields are marked required in the designer, so empty ones take the
            // GymProperties accounts when Save is clicked.
            if (Fld_Contact.IsEmpty) Fld_Contact.Value = GymProperties.GymFeeAccount;
            if (Fld_Revenue_Account.IsEmpty) Fld_Revenue_Account.Value = GymProperties.GymRevenueAccount;

        }
    }
}
