/*
 * Pairs a tree of records in the left split panel (MyTreeView) with an editable grid (EGMain) in
 * the right panel, and sets both up for one kind of record chosen by TreeType. When the form
 * loads, one switch picks the tree class, the grid's table, main field, columns and new-row
 * handlers, and the command name used for access checks and editor commands. Selecting a tree node
 * reloads the grid for that node's key. Clicking a grid row moves the tree the other way, loading
 * missing ancestor nodes on demand. New grid rows get their parent key and a generated code from
 * DatabaseValues. Two checkboxes added to the tool strip switch live searching and automatic
 * saving on or off. TreeType must be set before Load fires, because the switch runs only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.Timers;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.ViewData;
using Dalratra.Forms;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Forms;
using Launcher;

namespace Dalratra.Forms.Inherits
{
    public partial class DataTreeView : XtrForm
    {
        /// <summary>
        /// Filled in Load from DatabaseValues.CardAccessLevel(ProcedureName). Inserting gates
        /// adding rows, and Updating and Deleting are compared with each row's Tag in
        /// SetColumnData.
        /// </summary>
        private AccessLevel MyAccess;
        /// <summary>
        /// Set true only at the end of a successful load. Until then SearchTreeData does nothing,
        /// so text typed before loading is ignored.
        /// </summary>
        private bool FormLoaded = false;
        /// <summary>
        /// Stays null until Load runs with ProgramProperties.ProgramLoaded true. Most handlers
        /// below dereference it without checking for null.
        /// </summary>
        public TreeGrid MyTreeView;
        /// <summary>
        /// In DataEGMain_CellMouseUp this picks what is looked up in the tree: the grid row's own
        /// key when true, or the value in its MainField column when false.
        /// </summary>
        public bool HotKeyIsCardGuide = true;
        /// <summary>
        /// Command name set per tree type. It is used for the access lookup, for the New Tree menu
        /// item and for opening the selected node.
        /// </summary>
        private string ProcedureName = "";
        /// <summary>
        /// Backing delegate for MyTreeViewReady. The constructor always subscribes an empty
        /// handler, so invoking it at the end of Load never finds it null.
        /// </summary>
        private EventHandler EventBeforView;
        private TvType treeType = TvType.Accounts;
        /// <summary>
        /// Held true while a grid click is driving the tree selection, so that
        /// MyTreeView_SelectedNodeChanged does not reload the grid in the middle of that click.
        /// </summary>
        private bool AutoSaveChanged = false;
        /// <summary>
        /// Field list handed to Functions.SearchStatement by SearchTreeData. SearchFieldText swaps
        /// its table prefix between CardProducts and mainTable.
        /// </summary>
        private string searchFields = "";
        /// <summary>
        /// Live-search checkbox. While checked, typing in either search box searches at once and
        /// the search buttons stay hidden.
        /// </summary>
        CheckBox MyNewEventForData = new CheckBox();
        /// <summary>
        /// Automatic-save checkbox. Its checked state is copied into AutoSave, and pasting into the
        /// grid clears it.
        /// </summary>
        CheckBox MyNewEvent = new CheckBox();
        public TvType TreeType
        {
            get { return treeType; }
            set { treeType = value; }
        }
        /// <summary>
        /// Passed to DatabaseVoids.ShowInfo together with the current grid row's key.
        /// </summary>
        SearchControlType MySearchType = SearchControlType.None;
        /// <summary>
        /// The empty handler subscribed here keeps EventBeforView non-null for the unconditional
        /// call at the end of DataTreeView_Load.
        /// </summary>
        public DataTreeView()
        {
            InitializeComponent();
            this.EventBeforView += new EventHandler(this.DataTreeView_MyTreeViewReadyFor);
            this.ContextMenuStrip = new ContextMenuStrip();
        }
        void DataTreeView_MyTreeViewReadyFor(object sender, EventArgs e)
        { 
        }
        void RefreshButton_Click(object sender, EventArgs e)
        {
            RefreshTree();
        }
        
        /// <summary>
        /// Reloads the tree, empties the grid and clears ErrorRows. Clearing ErrorRows makes
        /// NewRowNumber start again at 1.
        /// </summary>
        private void RefreshTree()
        {
            MyTreeView.LoadData();
            EGMain.SetRowsCount(0);
            EGMain.ErrorRows.Clear();
        }

        /// <summary>
        /// Custom accessors store subscribers in EventBeforView. The event is raised once, at the
        /// end of DataTreeView_Load, even when the program was not loaded and no tree exists.
        /// </summary>
        public event EventHandler MyTreeViewReady
        {
            add
            {
                this.EventBeforView = (EventHandler)Delegate.Combine(this.EventBeforView, value);
            }
            remove
            {
                this.EventBeforView = (EventHandler)Delegate.Remove(this.EventBeforView, value);
            }
        }

        /// <summary>
        /// Builds the whole form for the current TreeType. Afterwards it hosts the tree, wires
        /// shared handlers, inserts the checkboxes, applies styles and access, and finally raises
        /// MyTreeViewReady.
        /// </summary>
        void DataTreeView_Load(object sender, System.EventArgs e)
        {
            // Set before any columns are added, so the column setup below runs with it already on.
            EGMain.InitializePremations = true;
            // When the program is not loaded, no tree is created and only the ready event fires.
            if (ProgramProperties.ProgramLoaded)
            {
                switch (treeType)
                {
                    case TvType.Accounts:
                        MyTreeView = new AccountsTree();
                        // The tree gets OppositeAccount in OFlds, the same field the grid receives
                        // as a search column below.
                        MyTreeView.OFlds.Add("OppositeAccount");
                        EGMain.SaveInTable = "AccountsTransactionsAsgards";
                        EGMain.MainField = "AccountAccGroup";
                        EGMain.AddText("AccountCode", Translator.Term("Ref"), 100, true, true);
                        EGMain.AddText("AccountAccountName", Translator.Term("Name"), 100, true, true);
                        EGMain.AddText("AccountAccountName2", Translator.Term("Name2"), 100, false, true, true);
                        EGMain.AddText("uniqueNumber", Translator.Term("uniqueNumber"), 100, false);
                        EGMain.AddSearchColumn("AccountAccGroup", Translator.Term("Group"), "AccGroup", "AccGroupCode", "AccGroupCode", true, "ID", null, 150, SearchControlType.Accounts);
                        EGMain.AddSearchColumn("MainCurr", Translator.Term("Currency"), "CardCurrencies", "CurrencyCode", "CurrencyCode", false, "ID", null, 100, SearchControlType.Currencies);
                        EGMain.AddSearchColumn("CCostCenterCode", Translator.Term("CostCenter"), "CardCostCenter", "CostCenterCode", "CostCenterCode", false, "ID", null, 150, SearchControlType.CostCenters);
                        EGMain.AddSearchColumn("ProjectCode", Translator.Term("Project"), "CardProjects", "ProjectCode", "ProjectCode", false, "ID", null, 150, SearchControlType.Projects);
                        EGMain.AddSearchColumn("ProjectTypeCode", Translator.Term("Project_Type"), "CardProjectsTypes", "ProjectTypeCode", "ProjectTypeCode", false, "ID", null, 150, SearchControlType.Projects);
                        EGMain.AddSearchColumn("OppositeAccount", Translator.Term("OppositeAccount"), "AccGroup", "AccGroupCode", "AccGroupCode", true, "ID", null, 150, SearchControlType.ClosingAccounts);
                        // On accounts, new rows get their group, opposite account and code.
                        // AccountsTree_CurCellChanged also recomputes on every tree move whether
                        // rows may be added.
                        this.EGMain.NewRowAdded += new RowEventHandler(TransactionsCard_NewRowAdded);
                        this.MyTreeView.CurCellChanged += new EventHandler(this.AccountsTree_CurCellChanged);
                        EGMain.EntersColumns = new string[] { "AccountCode", "AccountAccountName" };
                        this.ProcedureName = "EditAccounts";
                        this.MySearchType = SearchControlType.Accounts;
                        break;
                    // Items is the only type that shows the data search label and box and wires
                    // live data searching.
                    case TvType.ItemsGroups:
                        MyTreeView = new GroupsTree();
                        MyTreeView.OFlds.Add("menuParent");
                        EGMain.SaveInTable = "CardProducts";
                        EGMain.MainField = "menu";
                        EGMain.AddText("AccountCode", Translator.Term("Ref"), 100, true, true);
                        EGMain.AddText("AsaasName", Translator.Term("Name"), 100, true, !DatabaseProperties.AllowItemsNameRepetition);
                        EGMain.AddText("AsaasName2", Translator.Term("Name2"), 100, false, !DatabaseProperties.AllowItemsNameRepetition);
                        EGMain.AddText("AccountAccountName2", Translator.Term("Name2"), 100, false, !DatabaseProperties.AllowItemsNameRepetition, true);
                        EGMain.AddText("uniqueNumber", Translator.Term("uniqueNumber"), 100, false);
                        EGMain.AddText("ProductByCards", Translator.Term("ProductByCards"), 100, false, true,true);
                        EGMain.AddText("NumberInPackage", Translator.Term("ItemsInPackage"), 100, false);
                        EGMain.AddText("ItemNote", Translator.Term("ItemNote"), 100, false, true, true);
                        EGMain.AddNumber("SellPrice", Translator.Term("SellPrice"), false, 100, DatabaseProperties.ValuesFormat,"","","DefaultSellUnit");

                        EGMain.AddText("DiscountIsRate", Translator.Term("DiscountIsRate"), 100, false);
                        EGMain.AddText("ItemNoteDiscount", Translator.Term("ItemNoteDiscount"), 100, false,true,true);
                        EGMain.AddNumber("BonusQTY", Translator.Term("BonusQTY"), false, 100, DatabaseProperties.ValuesFormat, "", "", "");

                        EGMain.AddText("ProductBoneyed", Translator.Term("ProductBoneyed"), 100, false);
                        EGMain.AddSearchColumn("menu", Translator.Term("Group"), "CardMainGroup", "GroupCode", "GroupCode", true, "ID", null, 150, SearchControlType.Groups);
                       
                        this.EGMain.NewRowAdded += new RowEventHandler(this.ItemsGroups_NewRowAdded);
                        EGMain.AddNumber("TaxRate1", Translator.Term("TaxRate1"), false, 100, DatabaseProperties.ValuesFormat, "", "", "");
                        EGMain.AddNumber("TaxRate2", Translator.Term("TaxRate2"), false, 100, DatabaseProperties.ValuesFormat, "", "", "");
                        // The last argument links these number columns in pairs both ways:
                        // TaxRate3 with NumberInPart, PackageWidth with NumberOfPartsInBox,
                        // PackageLenght with NumberPart, and PackageHieght with NumberInBox.
                        EGMain.AddNumber("TaxRate3", Translator.Term("TaxRate3"), false, 100, DatabaseProperties.ValuesFormat, "", "TaxRate3Unit", "NumberInPart");
                        EGMain.AddNumber("PackageWidth", Translator.Term("PackageWidth"), false, 100, DatabaseProperties.ValuesFormat, "", "PackageWidthUnit", "NumberOfPartsInBox");
                        EGMain.AddNumber("PackageLenght", Translator.Term("PackageLenght"), false, 100, DatabaseProperties.ValuesFormat, "", "PackageLenghtUnit", "NumberPart");
                        EGMain.AddNumber("PackageHieght", Translator.Term("PackageHieght"), false, 100, DatabaseProperties.ValuesFormat, "", "PackageHieghtUnit", "NumberInBox");
                        EGMain.AddNumber("MinimumPrice", Translator.Term("MinimumPrice"), false, 100, DatabaseProperties.ValuesFormat, "", "", "");
                        EGMain.AddNumber("MaximumPrice", Translator.Term("MaximumPrice"), false, 100, DatabaseProperties.ValuesFormat, "", "", "");
                        EGMain.AddNumber("NumberInPart", Translator.Term("NumberInPart"), false, 100, DatabaseProperties.ValuesFormat, "", "NumberInPartUnit", "TaxRate3");
                        EGMain.AddNumber("NumberOfPartsInBox", Translator.Term("NumberOfPartsInBox"), false, 100, DatabaseProperties.ValuesFormat, "", "NumberOfPartsInBoxUnit", "PackageWidth");
                        EGMain.AddNumber("NumberPart", Translator.Term("NumberPart"), false, 100, DatabaseProperties.ValuesFormat, "", "NumberPartUnit", "PackageLenght");
                        EGMain.AddNumber("NumberInBox", Translator.Term("NumberInBox"), false, 100, DatabaseProperties.ValuesFormat, "", "NumberInBoxUnit", "PackageHieght");
                        EGMain.AddText("PartNoOrginal", Translator.Term("PartNoOrginal"), 100, false);
                        EGMain.AddText("ItemsAlternative", Translator.Term("ItemsAlternative"), 100, false);
                        EGMain.AddText("WorkedWith", Translator.Term("WorkedWith"), 100, false);
                        EGMain.AddText("NotWorkedWith", Translator.Term("NotWorkedWith"), 100, false);
                        EGMain.AddText("VariableOptional", Translator.Term("VariableOptional"), 100, false);
                        EGMain.AddNumber("NumberOfDays", Translator.Term("NumberOfDays"), false, 100, DatabaseProperties.ValuesFormat, "", "", "");
                       
                        EGMain.AddTextViewOnly("SumHand", "Quantity");
                      
                        // SumOfTotal stays hidden. SearchFieldText tests exactly this Visible
                        // flag, so with it hidden, item searches read from CardProducts rather
                        // than mainTable.
                        EGMain.AddBalanceCol("SumOfTotal", "TaxRate2", "SumHand", DatabaseProperties.QuantityFormat).Visible = false;
                        this.SearchLabel.Visible = true;
                        this.SearchTextBox.Visible = true;
                        this.SearchTextBox.TextChanged += new EventHandler(this.SearchTextBox_TextChanged);
                       
                        ProcedureName = "EditProductionLines";
                        // Adds an items-only tree menu item that runs the EditProducts command.
                        MyTreeView.AddMenuItem("إنشاء التشكيلات التلقائية", "Create automatic variables").Click += ProductionLines_NewTreeClick;
                        MySearchType = SearchControlType.Items;
                        break;
                    case TvType.CostCenters:
                        MyTreeView = new CostCentersTree();
                        MyTreeView.OFlds.Add("RootCCC");
                        EGMain.SaveInTable = "CardCostCenter";
                        EGMain.MainField = "RootCCC";
                        EGMain.AddText("AccountCode", Translator.Term("Ref"), 100, true, true);
                        EGMain.AddText("CostCenterName", Translator.Term("Name"), 100, true, true);
                        EGMain.AddText("uniqueNumber", Translator.Term("uniqueNumber"), 100, false);
                        EGMain.AddText("CYName", Translator.Term("CountryName"), 100, false);
                        EGMain.AddText("CTName", Translator.Term("CityName"), 100, false);
                        EGMain.AddText("NGName", Translator.Term("NeighborhoodName"), 100, false);
                        EGMain.AddText("ST", Translator.Term("StreetName"), 100, false);
                        EGMain.AddText("Building", Translator.Term("BuildingName"), 100, false);
                        EGMain.AddText("Floor", Translator.Term("Floor_Name"), 100, false);
                        EGMain.AddText("Appartment", Translator.Term("FlatAppartment_Name"), 100, false);
                        EGMain.AddText("IdelNumber1", Translator.Term("IdentityCards"), 100, false);
                      
                        EGMain.AddSearchColumn("RootCCC", Translator.Term("Group"), "CardCostCenter", "CostCenterCode", "CostCenterCode", false, "ID", null, 150, SearchControlType.CostCenters);
                        this.EGMain.NewRowAdded += new RowEventHandler(this.DataTreeView_NewRowAdded);
                        ProcedureName = "EditCostCenters";
                        MySearchType = SearchControlType.CostCenters;
                        break;
                    // Projects adds nothing to OFlds and wires no NewRowAdded handler. New project
                    // rows get only the AccountCode that EGMain_SetNewRowCode writes.
                    case TvType.Projects:
                        MyTreeView = new ProjectsTree();
                        EGMain.SaveInTable = "CardProjects";
                        EGMain.MainField = "ProjectTypeCode";
                        EGMain.AddText("AccountCode", Translator.Term("Ref"), 100, true, true);
                        EGMain.AddText("ProjectName", Translator.Term("Name"), 100, true, true);
                        EGMain.AddText("uniqueNumber", Translator.Term("uniqueNumber"), 100, false);
                        EGMain.AddSearchColumn("ProjectTypeCode", Translator.Term("TypeName"), "CardProjects", "ProjectCode", "ProjectCode", false, "ID", null, 150, SearchControlType.Projects);
                        ProcedureName = "EditProjects";
                        MySearchType =SearchControlType.Projects;
                        break;
                    case TvType.Branchs:
                        MyTreeView = new BranchsTree();
                        EGMain.SaveInTable = "CardBranches";
                        EGMain.MainField = "BranchTypeCode";
                        EGMain.AddText("AccountCode", Translator.Term("Ref"), 100, true, true);
                        EGMain.AddText("BranchAccountName", Translator.Term("Name"), 100, true, true);
                        EGMain.AddText("uniqueNumber", Translator.Term("uniqueNumber"), 100, false);
                        EGMain.AddSearchColumn("BranchTypeCode", Translator.Term("TypeName"), "CardProjectsTypes", "ProjectTypeCode", "ProjectTypeCode", false, "ID", null, 150, SearchControlType.Branches);
                        ProcedureName = "EditBranches";
                        MySearchType = SearchControlType.Branches;
                        break;
                    case TvType.Stories:
                        MyTreeView = new WarehousesTree();
                        MyTreeView.OFlds.Add("AccountCode");
                        EGMain.SaveInTable = "CardStores";
                        EGMain.MainField = "SectionCode";
                        EGMain.AddText("AccountCode", Translator.Term("Ref"), 100, true, true);
                        EGMain.AddText("StoreName", Translator.Term("Name"), 100, true, true);
                        EGMain.AddText("uniqueNumber", Translator.Term("uniqueNumber"), 100, false);
                        EGMain.AddSearchColumn("SectionCode", Translator.Term("TypeName"), "CardSectionsTypes", "SectionCode", "SectionCode", false, "ID", null, 150, SearchControlType.Stors);
                        ProcedureName = "EditStores";
                        MySearchType = SearchControlType.Stors;
                        break;
                    // Agents rows are saved through AgentsGroups_RowWillBeSave, which can create
                    // the linked account row first. EGMain_SetNewRowCode has no case for this
                    // type, so no code is generated.
                    case TvType.AgentsGroups:
                        MyTreeView = new AgentsGroupsTree();
                        EGMain.SaveInTable = "CardSales";
                        EGMain.MainField = "SalesMenChildCode";
                        EGMain.AddText("AgentAccountName", Translator.Term("AgentRate"), 150, true,true);
                        EGMain.AddText("AccountAccountName2", Translator.Term("Name2"), 150, false, true);
                        EGMain.AddText("ProductByCards", Translator.Term("ProductByCards"),150,false, true);
                        EGMain.AddText("PLeftDays", Translator.Term("PLeftDays"), 150, false, false);

                        EGMain.AddText("PLength", Translator.Term("PLeftDays") + "2", 150, false, false);

                        EGMain.AddText("AllAreaStatment", Translator.Term("AllAreaStatment"), 150, false, false);

                        EGMain.AddText("AccessLevel", Translator.Term("AccessLevel"), 150, false, false);

                        EGMain.AddText("TaxCode", Translator.Term("TaxCode"), 150, false, false);
                        EGMain.AddText("uniqueNumber", Translator.Term("uniqueNumber"), 150, false, false);
                        EGMain.AddSearchColumn("SalesMenChildCode", Translator.Term("Group"), "CardSalesGroups", "SalesMenChildCode", "SalesMenChildCode", true, "ID",null, 150, SearchControlType.AgentsGroups);
                        EGMain.AddSearchColumn("AgentAccount", Translator.Term("Account"), "AccGroup", "AccGroupCode", "AccGroupCode", false, "ID", null, 150, SearchControlType.Accounts);
                        this.EGMain.RowWillBeSave += new CancelRowEventHandler(AgentsGroups_RowWillBeSave);
                        EGMain.MainField = "SalesMenChildCode";
                        this.ProcedureName = "EditAgents";
                        this.EGMain.NewRowAdded += new RowEventHandler(AgentsGroups_NewRowAdded);
                        MySearchType = SearchControlType.AgentsGroups;
                        // Clears the error display for the current row once its data passes
                        // RowIsOKWithData.
                        EGMain.CurCellChanged += DataTreeView_MyShreshValues;
                        break;
                }
                // Looked up after the switch, because ProcedureName is only known once a tree type
                // has been handled.
                MyAccess = DatabaseValues.CardAccessLevel(ProcedureName);

                // These two tree menu items are added for every type. One runs ProcedureName
                // without a key, and the other opens the selected node.
                MyTreeView.AddMenuItem("شجرة جديده", Translator.Term("New Tree")).Click += AddTree;
                MyTreeView.AddMenuItem("فتح المستند", "Edit").Click += EditNode_Click;

                this.EGMain.CellDoubleClick += new iGCellDoubleClickEventHandler(this.EGMain_CellDoubleClick);
                this.EGMain.CurCellChanged += new EventHandler(this.EGMain_SetNewRowCode);
                this.EGMain.CellMouseUp += new iGCellMouseUpEventHandler(DataEGMain_CellMouseUp);
                // The tree must be placed in the panel and configured before styles load.
                // ApplyChange then inserts the checkboxes, and setting them checked fires their
                // handlers at once.
                GetMemoryValues();
                ApplyChange();
                FormLoaded = true;
                EGMain.LoadStyle();
                MyTreeView.LoadStyle();
                EGMain.SecurityLevel = MyTreeView.UserLevel;
                // A first value only: on accounts it is recomputed on every tree move.
                this.EGMain.AllowAddRows = MyAccess.Inserting > 0;
                if (TreeType == TvType.AgentsGroups)
                {
                    // For agents this gives, for example, "CardSales.P", since SaveInTable is
                    // CardSales.
                    this.EGMain.OrderByColumn = this.EGMain.SaveInTable + ".P";
                }
            }
            EventBeforView(null, null);
        }

        /// <summary>
        /// Clears the shown error message for the current row whenever its data is now valid.
        /// Nothing happens when there is no current row.
        /// </summary>
        void DataTreeView_MyShreshValues(object sender, EventArgs e)
        {
            if (EGMain.CurRow != null)
                if (EGMain.RowIsOKWithData(EGMain.CurRow.Index))
                {
                    EGMain.ShowError("", EGMain.CurRow.Index);
                }
        }

        /// <summary>
        /// Fills the group column of a new agent row with the selected tree key, but only if a tree
        /// node is current.
        /// </summary>
        void AgentsGroups_NewRowAdded(object sender, RowEventArgs e)
        {
            if (MyTreeView.CurRow != null)
                EGMain["SalesMenChildCode", e.RowIndex] = MyTreeView.SelectedKey;
        }

        /// <summary>
        /// Runs before an agent row is saved. If AgentAccount is empty, it creates an account under
        /// the selected group's account. If there is no selected key, or the group has no account,
        /// the save is cancelled. If the agent name is empty, the row saves with no account and is
        /// not cancelled.
        /// </summary>
        void AgentsGroups_RowWillBeSave(object sender, CancelRowEventArgs e)
        {
            if (Functions.NoText(EGMain["AgentAccount", e.RowIndex]))
            {
                string g = MyTreeView.SelectedKey;
                if (g.Length > 0)
                {
                    string mainAcc = DatabaseValues.AgentsGroupAccount(g);
                    if (mainAcc.Length > 0)
                    {
                        string sQLIDField = Functions.CString(EGMain["AgentAccountName", e.RowIndex]);
                        if (sQLIDField.Length > 0)
                        {
                            string sQLiD = Guid.NewGuid().ToString();
                            // Inserts a row into AccGroup with these values in order: a new GUID,
                            // the parent's closing account, a new code numbered 1 under the
                            // parent, the agent name with single quotes doubled, and the parent
                            // account. The GUID is then written back to AgentAccount.
                            Functions.InsertValues(4, "AccGroup", string.Concat(new string[] { "'", sQLiD, "','", DatabaseValues.AccountClosingAccount(mainAcc), "','", DatabaseValues.NewAccountCode(mainAcc, 1), "','", sQLIDField.Replace("'", "''"), "','", mainAcc, "'" }), false);
                            EGMain["AgentAccount", e.RowIndex] = sQLiD;
                        }
                    }
                    else
                        e.Cancel = true;
                }
                else
                    e.Cancel = true;
            }
        }
             
        /// <summary>
        /// Syncs the tree to the grid row that was clicked. AutoSaveChanged is held true meanwhile,
        /// so moving the tree does not reload the grid under the cursor.
        /// </summary>
        void DataEGMain_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            if (EGMain.CurRow != null)
            {
                AutoSaveChanged = true;
                string key = "";
                if (this.HotKeyIsCardGuide)
                    key = Functions.CString(EGMain.Rows[EGMain.CurRow.Index].Key);
                else
                    key = Functions.CString(EGMain[EGMain.MainField, EGMain.CurRow.Index]);
                if (key.Length > 0)
                {
                    // If the key is not in the tree yet, its ancestors are loaded and the lookup
                    // is tried once more. If it is still missing, the tree selection stays as it
                    // was.
                    if (MyTreeView.Rows.KeyExists(key))
                        MyTreeView.CurRow = MyTreeView.Rows[key];
                    else
                    {
                        LoadSpecialNode(key);
                        if (MyTreeView.Rows.KeyExists(key))
                            MyTreeView.CurRow = MyTreeView.Rows[key];

                    }

                }
                AutoSaveChanged = false;
            }
        }
               
        void ProductionLines_NewTreeClick(object sender, EventArgs e)
        {
            DatabaseVoids.RunCommand("EditProducts");
        }

        private void AddTree(object sender, EventArgs e)
        {
            DatabaseVoids.RunCommand(ProcedureName);
        }

        /// <summary>
        /// Makes the node for a key reachable by loading its ancestors from the top down. For
        /// example, with C under B under A, and only A loaded: the call for C finds parent B
        /// missing and recurses for B. That call finds A present, loads A's children and expands A.
        /// Back in the first call, B now exists, so B's children load and B expands, and C can then
        /// be selected. Recursion stops when the parent query returns empty text.
        /// </summary>
        private void LoadSpecialNode(string mainAcc)
        {
            string parents = Functions.GetString("Select " + MyTreeView.MainField + " From " + MyTreeView.DataSource + " Where " + MyTreeView.IDField + " = '" + mainAcc.Replace("'", "''") + "'", DataAccessingType.SearchingDatabase);
            if (parents.Length > 0)
            {
                if (!MyTreeView.Rows.KeyExists(parents))
                    LoadSpecialNode(parents);
                if (MyTreeView.Rows.KeyExists(parents))
                {
                    MyTreeView.CheckAndLoad(MyTreeView.Rows[parents].Index);
                    MyTreeView.Rows[parents].Expanded = true;
                }
            }
        }

        /// <summary>
        /// While the current grid row is a new row, its AccountCode is assigned again from the
        /// selected tree node on each current-cell change. For example, with ErrorRows empty,
        /// Accounts calls NewAccountCode(parentKey, 1). AgentsGroups has no case, so nothing is
        /// written for agents.
        /// </summary>
        private void EGMain_SetNewRowCode(object sender, EventArgs e)
        {
            if (EGMain.CurRow == null || MyTreeView.CurRow == null) return;
            int rowIndex = EGMain.CurRow.Index;
            if (EGMain.IsNewRow(EGMain.CurRow.Index))
            {
                string parentKey = MyTreeView.Rows[MyTreeView.CurRow.Index].Key;
                switch (treeType)
                {
                    case TvType.Accounts:
                        EGMain["AccountCode", rowIndex] = DatabaseValues.NewAccountCode(parentKey, NewRowNumber);
                        break;
                    case TvType.ItemsGroups:
                        EGMain["AccountCode", rowIndex] = DatabaseValues.NewProductCode(parentKey, NewRowNumber);
                        break;
                    case TvType.Projects:
                        EGMain["AccountCode", rowIndex] = DatabaseValues.NewProjectCode(parentKey, NewRowNumber);
                        break;
                    case TvType.Branchs:
                        EGMain["AccountCode", rowIndex] = DatabaseValues.NewBranchCode(parentKey, NewRowNumber);
                        break;
                    case TvType.CostCenters:
                        EGMain["AccountCode", rowIndex] = DatabaseValues.NewCostCenter(parentKey, NewRowNumber);
                        break;
                    case TvType.Stories:
                        EGMain["AccountCode", rowIndex] = DatabaseValues.NewStoreCode(parentKey, NewRowNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the selected tree node's key with the EditProductionLines command, and does
        /// nothing when no node is selected.
        /// </summary>
        private void OpenSelectedGroup(object sender, EventArgs e)
        {
            if (MyTreeView.CurRow != null)
                DatabaseVoids.RunCommand("EditProductionLines", 0, MyTreeView.CurRow.Key, "");
        }

        private void EditNode_Click(object sender, EventArgs e)
        {
            if (MyTreeView.CurRow != null)
                DatabaseVoids.RunCommand(ProcedureName, 0, MyTreeView.CurRow.Key, "");
        }

        /// <summary>
        /// Items use the security level for SearchControlType.Items, and every other type uses
        /// MyAccess.Browsing.
        /// </summary>
        private int BrowsingLevel
        {
            get
            {
                if (treeType == TvType.ItemsGroups)
                    return DatabaseValues.SecurityLevel(SearchControlType.Items);
                return MyAccess.Browsing;
            }
        }

        /// <summary>
        /// Works only while live search is checked. Text that is empty after trimming empties the
        /// grid instead of searching.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!MyNewEventForData.Checked) return;
            if (SearchTextBox.Text.Trim().Length > 0)
            {
                SearchData();
            }
            else
                EGMain.SetRowsCount(0);
        }

        /// <summary>
        /// Searches the grid's source on Code and Name. With LoadFromSource "CardProducts", for
        /// example, the fields are "CardProducts.Code,CardProducts.Name". SearchFieldText runs
        /// first so that LoadFromSource is current. Admins get no ORDER BY; everyone else gets the
        /// newest IDs first.
        /// </summary>
        private void SearchData()
        {
            SearchFieldText();
            DataTable t;
            string fields = EGMain.LoadFromSource + ".Code," + EGMain.LoadFromSource + ".Name";
            if (DatabaseValues.IsAdminGroup)
                t = Functions.GetTable(EGMain.MyShowStatement() + " " + Functions.SearchStatement(SearchTextBox.Text, fields, ""), DataAccessingType.SearchingDatabase);
            else
                t = Functions.GetTable(EGMain.MyShowStatement() + " " + Functions.SearchStatement(SearchTextBox.Text, fields, " ORDER BY mainTable.ID desc"), DataAccessingType.SearchingDatabase);
            EGMain.Load(t);
        }

        /// <summary>
        /// Double-clicking the first column opens the editor command for this tree type with that
        /// grid row's key. Other columns do nothing.
        /// </summary>
        private void EGMain_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            if (e.ColIndex == 0)
            {
                switch (treeType)
                {
                    case TvType.Accounts:
                        DatabaseVoids.RunCommand("EditAccounts", 0, EGMain.Rows[e.RowIndex].Key, "");
                        break;
                    case TvType.ItemsGroups:
                        DatabaseVoids.RunCommand("EditProducts", 0, EGMain.Rows[e.RowIndex].Key, "");
                        break;
                    case TvType.Projects:
                        DatabaseVoids.RunCommand("EditProjects", 0, EGMain.Rows[e.RowIndex].Key, "");
                        break;
                    case TvType.Branchs:
                        DatabaseVoids.RunCommand("EditBranches", 0, EGMain.Rows[e.RowIndex].Key, "");
                        break;
                    case TvType.CostCenters:
                        DatabaseVoids.RunCommand("EditCostCenters", 0, EGMain.Rows[e.RowIndex].Key, "");
                        break;
                    case TvType.Stories:
                        DatabaseVoids.RunCommand("EditStores", 0, EGMain.Rows[e.RowIndex].Key, "");
                        break;
                    case TvType.AgentsGroups:
                        DatabaseVoids.RunCommand("EditAgents", 0, EGMain.Rows[e.RowIndex].Key, "");
                        break;
                }
            }
        }

        private bool _AutoSave = false;
        /// <summary>
        /// Setting this also sets the grid's AutoSave, and shows the Save button only when
        /// automatic saving is off.
        /// </summary>
        public bool AutoSave
        {
            get
            {
                return _AutoSave;
            }
            set
            {
                _AutoSave = value;
                EGMain.AutoSave = value;
                SaveButton.Visible = !value;
            }
        }

        /// <summary>
        /// Places the form inside the main form when no saved style was loaded. For example, a main
        /// form at Left 100 and Width 1000 gives Left 110 and Width 980. It then inserts the two
        /// checkboxes into the tool strip. Handlers are attached before Checked is set true, so
        /// each one fires once right away.
        /// </summary>
        private void ApplyChange()
        {
            if (!StyleLoaded)
            {
                this.Left = ProgramEntry.MainForm.Left + 10;
                this.Width = ProgramEntry.MainForm.Width - 20;
                this.Top = ProgramEntry.MainForm.Top + 160;
                this.Height = ProgramEntry.MainForm.Height - 170;
            }
            MyNewEventForData.CheckStateChanged += new EventHandler(MyNewEvent_MyNewCheckStateChanged);
            ToolStripControlHost MyNewEventHost = new ToolStripControlHost(MyNewEventForData);
            MyNewEventForData.Text = Translator.Term("Refresh automatically");
            MyNewEventForData.Checked = true;
            // Inserting at index 2 puts live search after the tree search box. Inserting at 5
            // below then lands after Separator1 and before SaveButton, because that first insert
            // has shifted every later item by one.
            this.MainToolStrip.Items.Insert(2, MyNewEventHost);
            MyNewEvent.CheckStateChanged += new EventHandler(MyNewEvent_MyNewCheckStateChangedFor);
            ToolStripControlHost MyNewEventHostFor = new ToolStripControlHost(MyNewEvent);
            MyNewEvent.Text =Translator.Term("Automatic save");
            MyNewEvent.Checked = true;
            this.MainToolStrip.Items.Insert(5, MyNewEventHostFor);
        }

        /// <summary>
        /// The search buttons show only when live search is off. The data search button is used
        /// only for items.
        /// </summary>
        private void MyNewEvent_MyNewCheckStateChanged(object sender, EventArgs e)
        {
            TreeSearchButton.Visible = !MyNewEventForData.Checked;
            if (treeType == TvType.ItemsGroups)
                SearchButton.Visible = !MyNewEventForData.Checked;
        }

        /// <summary>
        /// Copies the automatic-save checkbox into AutoSave, which also toggles the Save button.
        /// </summary>
        private void MyNewEvent_MyNewCheckStateChangedFor(object sender, EventArgs e)
        {
            this.AutoSave = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Fills the menu column and a product code for a new item row. Clearing ErrorRows first
        /// makes NewRowNumber 1.
        /// </summary>
        private void ItemsGroups_NewRowAdded(object sender, RowEventArgs e)
        {
            if (MyTreeView.CurRow != null)
            {
                EGMain.ErrorRows.Clear();
                EGMain[EGMain.MainField, e.RowIndex] = MyTreeView.SelectedKey;
                EGMain["AccountCode", e.RowIndex] = DatabaseValues.NewProductCode(MyTreeView.Rows[MyTreeView.CurRow.Index].Key, NewRowNumber);
            }
        }

        /// <summary>
        /// Subscribed only for the accounts tree.
        /// </summary>
        private void AccountsTree_CurCellChanged(object sender, EventArgs e)
        {
            if (MyTreeView.CurRow != null)
            {
                // Rows can be added under an account only while it has no rows in
                // AccountsTransactions and MyAccess.Inserting allows it. This is recomputed on
                // every tree move.
                EGMain.AllowAddRows = MyAccess.Inserting > 0 && !(Functions.GetNumber("Select Count(*) From AccountsTransactions Where Account = '" + MyTreeView.SelectedKey.Replace("'", "''") + "'", DataAccessingType.SearchingDatabase) > 0d);
            }
        }

        /// <summary>
        /// Sets the new account's group to the selected node, its opposite account to that node's
        /// closing account, and its code. ErrorRows is cleared first, so the code is numbered 1.
        /// </summary>
        private void TransactionsCard_NewRowAdded(object sender, RowEventArgs e)
        {
            if (MyTreeView.CurRow != null)
            {
                EGMain.ErrorRows.Clear();
                EGMain["AccountAccGroup", e.RowIndex] = MyTreeView.SelectedKey;
                EGMain["OppositeAccount", e.RowIndex] = DatabaseValues.AccountClosingAccount(MyTreeView.SelectedKey);
                EGMain["AccountCode", e.RowIndex] = DatabaseValues.NewAccountCode(MyTreeView.Rows[MyTreeView.CurRow.Index].Key, NewRowNumber);
            }
        }
        
        /// <summary>
        /// Cost-center rows only get their RootCCC parent here. Their code comes from
        /// EGMain_SetNewRowCode.
        /// </summary>
        private void DataTreeView_NewRowAdded(object sender, RowEventArgs e)
        {
            if (MyTreeView.CurRow != null)
            { 
                EGMain.ErrorRows.Clear();
                EGMain["RootCCC", e.RowIndex] = MyTreeView.SelectedKey;
            }
        }
        
        /// <summary>
        /// Sequence number used for generated codes: one more than the error row count. For
        /// example, 2 error rows give 3.
        /// </summary>
        private int NewRowNumber
        {
            get { return EGMain.ErrorRows.Count + 1; }
        }
       
        /// <summary>
        /// Hosts the tree in the left panel, fills it, configures it, and subscribes the handler
        /// that loads the grid when the tree selection moves.
        /// </summary>
        private void GetMemoryValues()
        {
            this.MainSplitContainer.Panel1.Controls.Add(MyTreeView);
            this.MyTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            MyTreeView.ConfigureGrid();
            MyTreeView.CurCellChanged += new EventHandler(MyTreeView_SelectedNodeChanged);
        }

        /// <summary>
        /// Reloads the grid for the newly selected node. It is skipped while a grid click is moving
        /// the tree, and when nothing is selected.
        /// </summary>
        void MyTreeView_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (!AutoSaveChanged && MyTreeView.CurRow != null)
            {
                SearchFieldText();
                EGMain.Load(MyTreeView.CurRow.Key);
            }
        }

        /// <summary>
        /// Table-qualified field list used by tree searches. Its table prefix is adjusted by
        /// SearchFieldText.
        /// </summary>
        public string SearchFields
        {
            get { return searchFields; }
            set { searchFields = value; }
        }

        /// <summary>
        /// Applies only to items. When SumOfTotal is visible, the grid reads from mainTable ordered
        /// by AccountCode, and "CardProducts.Code" becomes "mainTable.Code". Otherwise the prefixes
        /// are turned back to CardProducts. OrderByColumn is not reset in that second branch.
        /// </summary>
        private void SearchFieldText()
        {
            if (this.treeType != TvType.ItemsGroups) return;
            if (this.EGMain.Cols["SumOfTotal"].Visible)
            {
                this.EGMain.LoadFromSource = "mainTable";
                this.searchFields = this.searchFields.Replace("CardProducts", "mainTable");
                this.EGMain.OrderByColumn = "AccountCode";
            }
            else
            {
                this.EGMain.LoadFromSource = "CardProducts";
                this.searchFields = this.searchFields.Replace("mainTable", "CardProducts");
            }
        }
        /// <summary>
        /// Runs a search over searchFields with the tree search text and loads the result into the
        /// grid. Admins get no ORDER BY, and others get newest IDs first. It does nothing before
        /// the form has finished loading.
        /// </summary>
        private void SearchTreeData()
        {
            if (FormLoaded)
            {
                this.SearchFieldText();
                DataTable t;
                if (DatabaseValues.IsAdminGroup)
                    t = Functions.GetTable(EGMain.MyShowStatement() + " " + Functions.SearchStatement(TreeSearchTextBox.Text, this.searchFields, ""), DataAccessingType.SearchingDatabase);
                else
                    t = Functions.GetTable(EGMain.MyShowStatement() + " " + Functions.SearchStatement(TreeSearchTextBox.Text, this.searchFields, " ORDER BY mainTable.ID desc"), DataAccessingType.SearchingDatabase);
                EGMain.Load(t);
            }
        }

        /// <summary>
        /// Searches on every keystroke, but only while live search is checked.
        /// </summary>
        private void TreeSearchTextBox_TextChanged(object sender, EventArgs e)
        {
            if (MyNewEventForData.Checked)
                this.SearchTreeData();
        }

        /// <summary>
        /// Saves all grid rows, reloads the tree so new or renamed nodes appear, then empties the
        /// grid and resets ErrorRows.
        /// </summary>
        private void SaveAll_Click(object sender, EventArgs e)
        {
            EGMain.SaveAllData();
            this.MyTreeView.LoadData();
            EGMain.SetRowsCount(0);
            EGMain.ErrorRows.Clear();
        }

        /// <summary>
        /// If the grid holds unsaved changes, the user is asked a yes/no question, and data is
        /// saved only on a true answer. Closing goes ahead either way, since e.Cancel is never set.
        /// </summary>
        private void DataTreeView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ( EGMain.AutoDataChanged)
            {
                if (Functions.BooleanMessege("يوجد بيانات لم يتم حفظها هل تريد الخروج؟"))
                    EGMain.SaveAllData();
            }
        }

        private void TreeSearchButton_Click(object sender, EventArgs e)
        {
            SearchTreeData();
        }
        private void SearchButton_Click(object sender, EventArgs e)
        {
            SearchData();
        }
        private void DataTreeView_label1Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Pressing Enter searches the data even when live search is off.
        /// </summary>
        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SearchData();
        }
        /// <summary>
        /// Pressing Enter runs the tree search even when live search is off.
        /// </summary>
        private void TreeSearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SearchTreeData();
        }

        /// <summary>
        /// Applies per-row rights for users outside the admin group. A row is editable only if its
        /// numeric Tag is no higher than MyAccess.Updating: with Updating 3, Tag 2 is editable and
        /// Tag 4 is read-only. New rows are left untouched. Deleting is switched for the whole
        /// grid, based on the current row.
        /// </summary>
        private void SetColumnData(TenTec.Windows.iGridLib.iGRow r)
        {
            if (DatabaseValues.IsAdminGroup) return;
            if (EGMain.IsNewRow(r.Index)) return;
            if (Functions.CNumber(r.Tag) <= MyAccess.Updating)
            {
                r.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
            }
            else
            {
                r.ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            }
            EGMain.AllowDeleteRow = Functions.CNumber(r.Tag) <= MyAccess.Deleting;
        }

        /// <summary>
        /// Wired in the designer. On each grid move it applies the row rights and shows info for
        /// the row's key using MySearchType.
        /// </summary>
        private void Grid1_CurCellChanged(object sender, EventArgs e)
        {
            if (EGMain.CurRow != null)
            {
                SetColumnData(EGMain.Rows[EGMain.CurRow.Index]);
                DatabaseVoids.ShowInfo(EGMain.Rows[EGMain.CurRow.Index].Key, MySearchType);
            }
        }

        /// <summary>
        /// Before a paste, the automatic-save checkbox is cleared. Its handler then turns AutoSave
        /// off and shows the Save button, so pasted rows wait for an explicit save.
        /// </summary>
        private void EGMain_BeforePasteData(object sender, CancelEventArgs e)
        {
            MyNewEvent.Checked = false;
        }
    }
}
