/*
 * A report form built on FinalReport that sets up the field and option lists for a statement grid
 * and lets the user open the document behind a detail row. The constructor attaches a grid menu
 * entry and a double-click on ReportGrid.Details to OpenSelectedSource, and subscribes Report_Load
 * to BeforePrepare. OpenSelectedSource reads the selected row's MvInfo and passes its guides to
 * RunSourceCommand, which writes one temp_store row whose code depends on the source type.
 * InitializeFields fills the field and choice lists through AddReportFields and then ties branch
 * changes to UpdateNeededFlags, which decides which account searches must be filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using TenTec.Windows.iGridLib;
using FastReport;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementXtra : FinalReport
    {
        private bool UseRowIndex = false;
        private string dateColumn = "";
        private string filterText = "";
        private string agentAccount = "";
        /// <summary>
        /// Starts at zero for every new form instance.
        /// </summary>
        private double RunningDifference = 0d;
        private bool useExtraOption = false;
        private bool includeCarryOver = false;
        private bool isDetailed = false;
        /// <summary>
        /// Stays null until something assigns a list.
        /// </summary>
        private List<double> Totals;
        private bool UseAlternateLayout = false;
        private DataTable accountTable = null;
        private DataView accountView = null;
        private DataTable entryTable = null;
        private DataView entryView = null;
        private TBReader reader;
        /// <summary>
        /// Null until a timer is created, so any use must check for null first.
        /// </summary>
        private System.Windows.Forms.Timer loadTimer = null;
        private bool hideZeroRows = false;
        private string labelText = "";
        private bool showRunningTotal = false;
        private IContainer components = null;
        private ObdavoLabel accountLabel;
        private XtrSearchData accountSearch;
        private XtrSearchData accountSearch2;
        private ObdavoLabel agentLabel;
        private XtrSearchData startDateSearch;
        private XtrSearchData endDateSearch;
        private XtrSearchData categorySearch;
        private ObdavoLabel branchLabel;
        private XtrSearchData branchSearch;
        private EnterTextData currencyText;

        #region Methods
        /// <summary>
        /// InitializeControls runs before anything else because the later lines use ReportGrid and
        /// the date and category searches.
        /// </summary>
        public AgentStatementXtra() : base()
        {
            InitializeControls();
            AddMenuItems();
            // The two menu labels are passed through unchanged. A click reaches OpenSelectedSource
            // with the menu's own EventArgs, which that method never reads.
            SlotHolderAM.AttachHandler(ReportGrid.AddMenu("ستاندەرد لەسەری ئەژماردار", "مقاس المحاسب"), new EventHandler(OpenSelectedSource), SlotHolderAM.Click);
            // A double-click does not use its own cell coordinates. It goes through
            // OnDetailsDoubleClick, which acts on whatever cells are currently selected.
            VideoEncoder.Attach(ReportGrid.Details, new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(OnDetailsDoubleClick), VideoEncoder.CellDoubleClick);
            BeforePrepare += new EventHandler(Report_Load);
            // Group rules are applied only when the user's group has SeparateFinancialReports set.
            // The start date, category and end date searches are handed over in that order.
            if (UserProperties.Group.SeparateFinancialReports)
                ReportsTools.PrepareReportWithGroupRules(this, startDateSearch, categorySearch, endDateSearch);
        }
        /// <summary>
        /// Passes null as the EventArgs, which works because OpenSelectedSource never reads its
        /// second argument.
        /// </summary>
        void OnDetailsDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            OpenSelectedSource(sender, null);
        }
        /// <summary>
        /// Three nested guards must all pass before anything runs. The selected-cells value must
        /// compare above ProductCategories.Count, the grid columns must compare above it too, and
        /// the row item found through the first selection entry must be non-null. Failing any of
        /// them ends the call silently.
        /// </summary>
        void OpenSelectedSource(object sender, EventArgs e)
        {
            if (ProductCategories.Compare(BillingPlan.GetValue(ReportGrid.Details, BillingPlan.SelectedCells), ProductCategories.Count) > 0)
            {
                if (ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), ProductCategories.Count) > 0)
                {
                    // The row index comes from the selection's first entry (index 0) through
                    // StateHolder78.GetCell. That row's cell 0 is then read through
                    // SlotHolderA.ReadCurrent.
                    if (SlotHolderA.ReadCurrent(SupplierOptions.GetItem(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), ProductCategories.Compare(StateHolder78.GetCell(BillingPlan.GetValue(ReportGrid.Details, BillingPlan.SelectedCells), 0, StateHolder78.Item), ProductCategories.Index), 0, SupplierOptions.ItemProperty), SlotHolderA.Value) != null)
                    {
                        // Repeats the same lookup as the guard above, this time to cast the
                        // result. If the stored value is not an MvInfo, the cast throws
                        // InvalidCastException.
                        var item = (MvInfo)SlotHolderA.ReadCurrent(SupplierOptions.GetItem(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), ProductCategories.Compare(StateHolder78.GetCell(BillingPlan.GetValue(ReportGrid.Details, BillingPlan.SelectedCells), 0,
                         StateHolder78.Item), ProductCategories.Index), 0, SupplierOptions.ItemProperty), SlotHolderA.Value);
                        // Dispatches only when the source guide compares above
                        // ProductCategories.Length. Otherwise the row has nothing to open and
                        // the call does nothing.
                        if (ProductCategories.Compare(item.SourceGuide, ProductCategories.Length) > 0)
                        {
                            // The item's Type chooses the branch in RunSourceCommand, so an item
                            // whose Type is not Bill, Bond or Entry reaches this line but writes
                            // nothing.
                            RunSourceCommand(item.SourceTypeGuide, item.SourceGuide, item.Type);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes one row into temp_store, and ex1 holds a code picked by category. Bill writes 0
        /// and Bond writes 10, both with ProGUID in ex2 and SpGUID in Name. Entry writes 11 with
        /// SpGUID in ex2 and an empty Name, so the type guide is dropped. For example, a Bond with
        /// ProGUID "A" and SpGUID "B" stores ex1=10, ex2="A", Name="B". Any other category matches
        /// no case and writes nothing.
        /// </summary>
        void RunSourceCommand(string ProGUID, string SpGUID, SourceType category)
        {
            switch (category)
            {
                case SourceType.Bill:
                    // The values go in as the parameters @p1 and @p2, not pasted into the SQL
                    // text. The 0 argument is the same in all three branches.
                    DatabaseVoids.RunCommand("insert into temp_store (ex1,ex2,Name) values (0,@p1,@p2)", 0, ProGUID, SpGUID);
                    break;
                case SourceType.Bond:
                    DatabaseVoids.RunCommand("insert into temp_store (ex1,ex2,Name) values (10,@p1,@p2)", 0, ProGUID, SpGUID);
                    break;
                case SourceType.Entry:
                    // Entry passes SpGUID as the first parameter, so it lands in ex2 and not in
                    // Name as it does for Bill and Bond.
                    DatabaseVoids.RunCommand("insert into temp_store (ex1,ex2,Name) values (11,@p1,@p2)", 0, SpGUID, "");
                    break;
            }
        }
        /// <summary>
        /// Runs ControlInitializer on the detail columns first, then registers every field. Each
        /// AddField call takes two string-table texts, a flag and, for many of them, a display
        /// format.
        /// </summary>
        void AddReportFields()
        {
            // This has to come before the AddField calls, since it works on the same column
            // collection the fields are added to.
            ControlInitializer.Apply(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), ControlInitializer.ApplyMethod);
            AddField(StringTable.StringTable.GetString2(31618), StringTable.StringTable.GetString2(31606), true, DatabaseProperties.DateFormat);
            AddField(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(12478), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(12514), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(284340), StringTable.StringTable.GetString2(284340), true);
            AddField(StringTable.StringTable.GetString2(33276), StringTable.StringTable.GetString2(33276), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(173422), StringTable.StringTable.GetString2(173422), true);
            AddField(StringTable.StringTable.GetString2(235582), StringTable.StringTable.GetString2(235610), true);
            AddField(StringTable.StringTable.GetString2(284362), StringTable.StringTable.GetString2(252842), false);
            AddField(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378), true, DatabaseProperties.QuantityFormat);
            AddField(StringTable.StringTable.GetString2(47912), StringTable.StringTable.GetString2(47912), false, DatabaseProperties.QuantityFormat);
            AddField(StringTable.StringTable.GetString2(284388), StringTable.StringTable.GetString2(284416), false, DatabaseProperties.QuantityFormat);
            AddField(StringTable.StringTable.GetString2(284446), StringTable.StringTable.GetString2(284478), false);
            AddField(StringTable.StringTable.GetString2(49440), StringTable.StringTable.GetString2(49482), false);
            AddField(StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(26258), true);
            AddField(StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(145964), false);
            AddField(StringTable.StringTable.GetString2(27558), StringTable.StringTable.GetString2(61658), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(284512), StringTable.StringTable.GetString2(284540), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(284572), StringTable.StringTable.GetString2(90340), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false);
            AddField(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false);
            AddField(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false);
            AddField(StringTable.StringTable.GetString2(79848), StringTable.StringTable.GetString2(79876), false);
            // These four fields take their format from a string-table entry, not from
            // DatabaseProperties. All four use the same entry, 30906.
            AddField(StringTable.StringTable.GetString2(284596), StringTable.StringTable.GetString2(284622), false, StringTable.StringTable.GetString2(30906));
            AddField(StringTable.StringTable.GetString2(284652), StringTable.StringTable.GetString2(284688), false, StringTable.StringTable.GetString2(30906));
            AddField(StringTable.StringTable.GetString2(284728), StringTable.StringTable.GetString2(284764), false, StringTable.StringTable.GetString2(30906));
            AddField(StringTable.StringTable.GetString2(284804), StringTable.StringTable.GetString2(284834), false, StringTable.StringTable.GetString2(30906));
            AddField(StringTable.StringTable.GetString2(29954), StringTable.StringTable.GetString2(61816), false);
            AddField(StringTable.StringTable.GetString2(284868), StringTable.StringTable.GetString2(79648), false);
            AddField(StringTable.StringTable.GetString2(284896), StringTable.StringTable.GetString2(79708), false);
            AddField(StringTable.StringTable.GetString2(27520), StringTable.StringTable.GetString2(79756), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12672), StringTable.StringTable.GetString2(30860), true);
            AddField(StringTable.StringTable.GetString2(284940), StringTable.StringTable.GetString2(284978), false);
            AddField(StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31012), false, DatabaseProperties.RateFormat);
            AddField(StringTable.StringTable.GetString2(285020), StringTable.StringTable.GetString2(60344), false);
            AddField(StringTable.StringTable.GetString2(285052), StringTable.StringTable.GetString2(60188), false);
            AddField(StringTable.StringTable.GetString2(285084), StringTable.StringTable.GetString2(60032), false);
            AddField(StringTable.StringTable.GetString2(285116), StringTable.StringTable.GetString2(59876), false);
            AddField(StringTable.StringTable.GetString2(285148), StringTable.StringTable.GetString2(59720), false);
            AddField(StringTable.StringTable.GetString2(11838), StringTable.StringTable.GetString2(79440), false, DatabaseProperties.QuantityFormat);
            AddField(StringTable.StringTable.GetString2(61976), StringTable.StringTable.GetString2(61976), false);
            AddField(StringTable.StringTable.GetString2(62002), StringTable.StringTable.GetString2(62002), false);
            AddField(StringTable.StringTable.GetString2(62028), StringTable.StringTable.GetString2(62028), false);
            AddField(StringTable.StringTable.GetString2(62054), StringTable.StringTable.GetString2(62054), false);
            AddField(StringTable.StringTable.GetString2(62080), StringTable.StringTable.GetString2(62080), false);
            AddField(StringTable.StringTable.GetString2(32190), StringTable.StringTable.GetString2(32144), false);
            AddField(StringTable.StringTable.GetString2(32044), StringTable.StringTable.GetString2(31998), false);
            AddField(StringTable.StringTable.GetString2(163362), StringTable.StringTable.GetString2(163316), false);
            AddField(StringTable.StringTable.GetString2(163216), StringTable.StringTable.GetString2(163170), false);
            // The choice list is made visible before any choice is added to it.
            ChkFields.Visible = true;
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285180), StringTable.StringTable.GetString2(285222), true);
            // The table is opened read-only. If it has no rows, only the fixed choices before and
            // after the loop are added.
            DataTable table = Functions.GetTable(StringTable.StringTable.GetString2(24292), DataAccessingType.ReadOnly);
            foreach (DataRow row in table.Rows)
            {
                // For each row, the same column value is read and upper-cased twice. One copy is
                // formatted into the choice's label, and the other is placed between a fixed
                // prefix and suffix to form its key. Every choice made from a row starts checked.
                CheckBoxes.AddChoice(PublisherHolder.FormatText(TextConverter.ToUpperText(RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(24382), RhoTwoStateHolder.Item), TextConverter.ToStringCall), StringTable.StringTable.GetString2(8186), "", PublisherHolder.FormatMethod), InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(285268), TextConverter.ToUpperText(RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(24382), RhoTwoStateHolder.Item), TextConverter.ToStringCall), StringTable.StringTable.GetString2(285282), InstanceHolder26.Concat), true);
            }
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285298), StringTable.StringTable.GetString2(285336), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285412), StringTable.StringTable.GetString2(285446), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(285516), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(285554), false);
            // This is the only choice whose default comes from stored settings and not a constant.
            // It is read from GeneralProperties under the same string used as the choice's label.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(129522)));
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285642), StringTable.StringTable.GetString2(285696), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285756), StringTable.StringTable.GetString2(285810), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285846), StringTable.StringTable.GetString2(285914), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285992), StringTable.StringTable.GetString2(286022), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(286056), StringTable.StringTable.GetString2(286092), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(24972), StringTable.StringTable.GetString2(63316), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(286132), StringTable.StringTable.GetString2(286170), false);
            // Uses key 286226, the same key ExtraFieldChoices returns, so the extra field and its
            // offered choice share that string.
            AddExtraField(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(286242));
        }
        /// <summary>
        /// Builds a new list on every read, holding a single pair keyed by 286226. Changes a caller
        /// makes to the returned list never carry over to the next read.
        /// </summary>
        List<TowStringsValue> ExtraFieldChoices
        {
            get
            {
                List<TowStringsValue> observableCollection = new List<TowStringsValue>();
                observableCollection.Add(new TowStringsValue(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(286274)));
                return observableCollection;
            }
        }
        /// <summary>
        /// Adds the fields first and subscribes to branch changes afterwards, so the subscription
        /// is in place only once the field lists are filled. Each call adds one more ValueChanged
        /// handler.
        /// </summary>
        void InitializeFields(object sender, EventArgs e)
        {
            AddReportFields();
            branchSearch.ValueChanged += new EventHandler(UpdateNeededFlags);
        }
        /// <summary>
        /// While the branch value compares below 5, accountSearch2 is required exactly when
        /// accountSearch also compares below 5. Otherwise both searches are made optional. For
        /// example, a branch result of 0 with an account result of 7 makes accountSearch2 optional
        /// and leaves accountSearch unchanged, while a branch result of 5 or more clears both.
        /// accountSearch.IsNeeded is only ever set to false here.
        /// </summary>
        void UpdateNeededFlags(object sender, EventArgs e)
        {
            if (ProductCategories.Compare(branchSearch.Value, ProductCategories.Length) < 5)
                accountSearch2.IsNeeded = ProductCategories.Compare(accountSearch.Value, ProductCategories.Length) < 5;
            else accountSearch2.IsNeeded = accountSearch.IsNeeded = false;
        }
        #endregion
    }
}
