/*
 * Two tree-view guide forms, one for stores and one for cost centers, each configure a shared
 * data-tree base. Each constructor applies its designer settings and sets extraFilter; the
 * FormWillBeLoad handler then sets up mainGrid with its table, main field, card type and columns,
 * in that order. When the current user's lock flag is set, the grid gets a restricted show source.
 * Each form answers the base's NewCodeNeeded event by building a code from the selected key and
 * the integer in the event arguments. The cost center guide also adds a tree menu item that opens
 * a general ledger report filtered to the chosen cost center.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using static Dalratra.Classes.FormOperations;

namespace Dalratra.Forms.ViewData
{
    /// <summary>
    /// الصفحة الرئيسة للتعامل مع البيانات
    /// </summary>
    public partial class XtrStoresGuide : Dalratra.Forms.InheritsXtra.XtrDataTreeView
    {
        /// <summary>
        /// The stores designer does not wire FormWillBeLoad, so this constructor attaches the load
        /// handler itself after InitializeComponent.
        /// </summary>
        public XtrStoresGuide()
        {
            InitializeComponent();
            extraFilter = StringTable.StringTable.GetString2(49420);
            FormWillBeLoad += new EventHandler(XtrStoresGuide_FormWillBeLoad);
        }

        private void XtrStoresGuide_FormWillBeLoad(object sender, EventArgs e)
        {
            mainGrid.SaveinTable = StringTable.StringTable.GetString2(183194);
            // Only users with LockStores get a show source built for StoresAllWithMain; for other
            // users the grid's show source is left unchanged.
            if (DatabaseProperties.CurrentUser.LockStores)
                mainGrid.CustomShowSource = DatabaseValues.DefaultSearchSource(ICardType.StoresAllWithMain);

            mainGrid.MainField = StringTable.StringTable.GetString2(183210);
            CardType = ICardType.Stores;
            // The first two text columns pass true for both trailing flags; the third passes false
            // and omits the fifth argument.
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(49420), 
                Translator.Term(StringTable.StringTable.GetString2(85392)), 100, true, true);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(183240),
                Translator.Term(StringTable.StringTable.GetString2(183270)), 100, true, true);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(13206),
                Translator.Term(StringTable.StringTable.GetString2(13206)), 100, false);

            // This search column uses the same string key as MainField and looks up Stores cards.
            mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(183210),
                Translator.Term(StringTable.StringTable.GetString2(183302)), false, ICardType.Stores);

            // Runs after all columns are added, so it can act on the full column set.
            StaticForms.RemoveIgnoredFields(this, StringTable.StringTable.GetString2(539496));
            NewCodeNeeded += new IntAndStringEventHandler(XtrStoresGuide_NewCodeNeeded);   
        }

        /// <summary>
        /// Fills ForText with a code from NewStoreCode, built from the selected key and
        /// ForInt.ForInt.
        /// </summary>
        private void XtrStoresGuide_NewCodeNeeded(IntAndStringEventArgs ForInt)
        {
            ForInt.ForText = DatabaseValues.NewStoreCode(GetCurrentKey(), ForInt.ForInt);
        }

    }

    /// <summary>
    /// الصفحة الرئيسة للتعامل مع البيانات
    /// </summary>
    public partial class XtrCostCenterGuide : Dalratra.Forms.InheritsXtra.XtrDataTreeView
    {
        /// <summary>
        /// The designer already attaches XtrCostCenterGuide_FormWillBeLoad, so the constructor does
        /// not subscribe it.
        /// </summary>
        public XtrCostCenterGuide()
        {
            InitializeComponent();
            extraFilter = StringTable.StringTable.GetString2(49420);
        }

        private void XtrCostCenterGuide_FormWillBeLoad(object sender, EventArgs e)
        {
            mainGrid.SaveinTable = StringTable.StringTable.GetString2(182182);
            if (DatabaseProperties.CurrentUser.LockCostCenters)
                mainGrid.CustomShowSource =
                    StringTable.StringTable.GetString2(1002290);
            // When LockCostCenters is set, this assignment runs after the one above, so its source
            // is the value left in CustomShowSource.
            if (DatabaseProperties.CurrentUser.LockCostCenters)
                mainGrid.CustomShowSource = DatabaseValues.DefaultSearchSource(ICardType.CostCentersAllWithMain);
 
            mainGrid.MainField = StringTable.StringTable.GetString2(182198);
            // The card type here is CostCentersAllWithMain, whereas the stores guide uses plain
            // Stores.
            CardType = ICardType.CostCentersAllWithMain;
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(49420),
                Translator.Term(StringTable.StringTable.GetString2(85392)), 100, true, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(30210),
                Translator.Term(StringTable.StringTable.GetString2(112104)), 100, true, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(19232),
                Translator.Term(StringTable.StringTable.GetString2(19254)), 100, false, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(13206), 
                Translator.Term(StringTable.StringTable.GetString2(13206)), 100, false);

            // This search column looks up NormalAccounts, and its caption is passed without
            // Translator.Term, unlike the other captions.
            mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(250918), StringTable.StringTable.GetString2(55058), false, ICardType.NormalAccounts);
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(182230),
                Translator.Term(StringTable.StringTable.GetString2(182266)), 100, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(182308),
                Translator.Term(StringTable.StringTable.GetString2(182344)), 100, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(182386),
                Translator.Term(StringTable.StringTable.GetString2(182422)), 100, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(182464),
                Translator.Term(StringTable.StringTable.GetString2(182500)), 100, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(182542),
                Translator.Term(StringTable.StringTable.GetString2(182578)), 100, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(182620),
                Translator.Term(StringTable.StringTable.GetString2(182656)), 100, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(182698),
                Translator.Term(StringTable.StringTable.GetString2(182734)), 100, false);

            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(182776),
                Translator.Term(StringTable.StringTable.GetString2(182812)), 100, false);

            // The main-field column searches CostCenters cards.
            mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(182198),
                Translator.Term(StringTable.StringTable.GetString2(182854)), false, ICardType.CostCenters);

            NewCodeNeeded += new IntAndStringEventHandler(XtrCostCenterGuide_NewCodeNeeded);
            StaticForms.RemoveIgnoredFields(this, StringTable.StringTable.GetString2(539550));

            // The new tree menu item's Click goes to XtrGeneralLadgerGuide_BefreOk, which checks
            // the selected key before opening the report.
            treeGrid.AddMenuItem(StringTable.StringTable.GetString2(343690), Translator.Term(StringTable.StringTable.GetString2(343724))).Click +=
                new EventHandler(XtrGeneralLadgerGuide_BefreOk);
        }

        void XtrGeneralLadgerGuide_BefreOk(object sender, EventArgs e)
        {
            // The report opens only when the selected key compares greater than
            // ProductCategories.Length; for any other key the menu click does nothing.
            if (ProductCategories.Compare(GetCurrentKey(), ProductCategories.Length) > 0)
                HTMLGeneralLadgerRun(GetCurrentKey());
        }

        /// <summary>
        /// RunCommand is called with an empty argument; only if it returns a GeneralLadgerXtr is
        /// SrhMainCost set to costCode and the report run with 1. The filter is set before that
        /// run, and any other return value is ignored.
        /// </summary>
        void HTMLGeneralLadgerRun(string costCode)
        {
            object i = DatabaseVoids.RunCommand(ICardType.GeneralLedger, "");
            if (i is Reports.GeneralLadgerXtr)
            {
                ((Reports.GeneralLadgerXtr)i).SrhMainCost.Value = costCode;
                ((Reports.GeneralLadgerXtr)i).RunCommand(1);
            }
        }

        private void XtrCostCenterGuide_NewCodeNeeded(
            IntAndStringEventArgs ForInt)
        {
            // Same pattern as the stores guide, but the code comes from NewCostCenter.
            ForInt.ForText = DatabaseValues.NewCostCenter(GetCurrentKey(), ForInt.ForInt);
        }

    }

}
