/*
 * Shows a small always-on-top panel that lists details of one card, as label and value rows in a
 * grid, with an optional picture below the grid. On load it reads which detail keys the current
 * user has chosen for each card kind. It also reads the extra statements stored per card type
 * number. Callers pass a card id and kind to ShowInfo, which only records them and restarts a
 * one-second timer. The tick clears the grid and calls the Refresh method for that kind, which
 * queries the card once, walks its key list in order and adds one row per recognised key.
 */
#pragma warning disable 0162
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using Dalratra.Controls.VSControls;
using Dalratra.Classes;
using ProgramLanguage = Dalratra.Classes.ProgramLanguage;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Strings = Dalratra.Forms.Tools.StringResources.StringTable;

namespace Dalratra.Forms.Tools
{
    public class InformationsForm : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Caches the last-payment lookup for the card being refreshed, so a key list that asks for
        /// both the payment date and the payment amount queries once. RefreshAccountsInfo and
        /// RefreshAgentsInfo reset it to null before their loops, so a cached value never carries
        /// over to another card.
        /// </summary>
        System.Nullable<StringDateAndDouble> mostRecentPayment;
        /// <summary>
        /// Ordered detail keys for item cards, filled by PrepareThis through selectVC.
        /// RefreshItemsInfo adds rows in this order and skips any key that matches none of its
        /// resource ids. The lists below play the same role for their own card kinds.
        /// </summary>
        public List<string> ItemsInfo = new List<string>();
        public List<string> AccountsInfo = new List<string>();
        public List<string> AgentsInfo = new List<string>();
        public List<string> CostCentersInfo = new List<string>();
        public List<string> GroupsInfo = new List<string>();
        public List<string> StoresInfo = new List<string>();
        public List<string> BranchesInfo = new List<string>();
        public List<string> ProjectsInfo = new List<string>();
        public List<string> VariableUnitsInfo = new List<string>();
        public List<string> ClosingAccountsInfo = new List<string>();
        /// <summary>
        /// Selects which dispatcher the timer tick calls: 1 after the SearchControlType overload of
        /// ShowInfo, 0 after the ICardType overload. Only the last ShowInfo call before the tick
        /// counts.
        /// </summary>
        int ReShowSwithch = 0;
        SearchControlType lastSearchType = SearchControlType.None;
        string LastCardID = "";
        /// <summary>
        /// Created on first use by InitializeConnectedTimer and reused afterwards. It acts as a
        /// one-shot delay because the tick handler stops it before doing anything else.
        /// </summary>
        System.Windows.Forms.Timer ConnectedTimer = null;
        /// <summary>
        /// Set only by the ICardType overload of ShowInfo. The ViewBalance checks in the refresh
        /// methods read it even when the display came through the SearchControlType path; in that
        /// case it holds the previous ICardType value, or None if there was none.
        /// </summary>
        ICardType LastCardType = ICardType.None;
        /// <summary>
        /// Card to show when the form is first shown. The constructor replaces this default, and an
        /// empty Value means nothing is loaded automatically.
        /// </summary>
        iCardInfo autoLoadCr = new iCardInfo("", ICardType.None);
        /// <summary>
        /// Label/statement pairs keyed by card type number. PrepareThis loads them once and
        /// RefreshOtherInfo reads them. The field stays null until the Load event has run.
        /// </summary>
        List<TowStringsAndInt> statmentsDT;
        System.ComponentModel.IContainer components = null;
        Dalratra.Controls.VSControls.ObdavoSplitContainer MainSplit;
        /// <summary>
        /// Grid that holds one row per shown detail. Its two columns are added in PrepareThis, not
        /// in InitializeComponent.
        /// </summary>
        Dalratra.Controls.ForProgram.EGrid MainInfoBox;
        iGCellStyle MainInfoBoxDefaultCellStyle;
        iGColHdrStyle MainInfoBoxDefaultColHdrStyle;
        iGCellStyle MainInfoBoxRowTextColCellStyle;
        /// <summary>
        /// Picture in the lower split panel. ShowImageSW sets it and expands or collapses that
        /// panel.
        /// </summary>
        System.Windows.Forms.PictureBox ImageCardMaster;

        #region --------------------------- Constructor,Dispose and Private Voids -----------------------------------
        /// <summary>
        /// Strings.InitializeStrings must run before InitializeComponent, because the designer code
        /// sets names and texts through Strings.GetString2. The card passed in is kept for the
        /// Shown event rather than displayed here, because the grid columns and key lists are only
        /// built during Load.
        /// </summary>
        public InformationsForm(iCardInfo _autoLoadCr)
        {
            Strings.InitializeStrings();
            this.autoLoadCr = _autoLoadCr;
            InitializeComponent();
            MnCostomize.Click += new EventHandler(MnCostomize_Click);
        }
        /// <summary>
        /// Opens the customisation form. The closed handler is attached before ShowMe, so the
        /// follow-up command runs whenever that form closes.
        /// </summary>
        void MnCostomize_Click(object sender, EventArgs e)
        {
            Forms.Tools.RelatedForms.FrmInformationsCustomize theForm = new Forms.Tools.RelatedForms.FrmInformationsCustomize();
            theForm.FormClosed += new FormClosedEventHandler(theForm_FormClosed);
            theForm.ShowMe();
        }
        /// <summary>
        /// Runs the database command held in resource string 21694 after the customisation form
        /// closes. The key lists already in memory are not reloaded here.
        /// </summary>
        void theForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dalratra.Classes.DatabaseVoids.RunCommand(Strings.GetString2(21694));
        }
        #region --------------------------------------------- Void to load Informations Fileds ------------------------------------------------
        /// <summary>
        /// Builds the grid columns, fills every key list from the current user's settings and loads
        /// the per-type statements. It appends to the columns and lists without clearing them, so
        /// the Load handler calls it once per form; a second call would append the same keys again.
        /// </summary>
        public void PrepareThis()
        {
            // Hides the row header that the designer turned on, leaving only the label and value
            // columns.
            MainInfoBox.RowHeader.Visible = false;
            // Column keys 194436 and 194452 are the keys InsertElementSW writes into, so renaming
            // either here requires the same change there. The widths are 140 and 120.
            MainInfoBox.Cols.Add(Strings.GetString2(194436), Term(Strings.GetString2(12624)), 140);
            MainInfoBox.Cols.Add(Strings.GetString2(194452), Term(Strings.GetString2(11838)), 120);
            // One query returns all of the current user's setting rows, with the user spliced
            // between copies of resource string 1378. The same view is reused for each kind below,
            // with a different RowFilter each time.
            DataTable userdt = Functions.GetTable(
            string.Concat(Strings.GetString2(194474), Statics.CurrentUser, Strings.GetString2(1378)),
            DataAccessingType.Direct);
            DataView userView = new DataView(userdt);

            // Data for ItemInfo
            selectVC(Strings.GetString2(30750), ItemsInfo, userView);

            // Data For ItemGroupsInfo
            selectVC(Strings.GetString2(194634), GroupsInfo, userView);

            //Data For AgentsInfo
            selectVC(Strings.GetString2(3274), AgentsInfo, userView);


            // Data For AccountInfo
            selectVC(Strings.GetString2(68612), AccountsInfo, userView);

            // Data For CostCenterInfo
            selectVC(Strings.GetString2(194650), CostCentersInfo, userView);

            // Data For ProjectInfo
            selectVC(Strings.GetString2(183040), ProjectsInfo, userView);

            // Data For BranchInfo
            selectVC(Strings.GetString2(194678), BranchesInfo, userView);

            // Data For StoreinfO
            selectVC(Strings.GetString2(194698), StoresInfo, userView);

            // Data For BalanceAndMaster
            selectVC(Strings.GetString2(194714), ClosingAccountsInfo, userView);

            // Data For VariableUnitsInfo
            selectVC(Strings.GetString2(194748), VariableUnitsInfo, userView);



            // Runs after the key lists are filled and loads the statements that RefreshOtherInfo
            // later matches by card type.
            this.dataTableLanguageCheckerAndTranslator();
            
        }

        /// <summary>
        /// Fills one key list from the user's settings row for statType. With no matching row it
        /// adds the four default keys (resource ids 49420, 112104, 13206 and 150364). Otherwise it
        /// splits the stored column on commas and keeps the non-empty pieces, so "A,,B," yields A
        /// and B. Only the first matching row is read.
        /// </summary>
        private void selectVC(string statType, List<string> addTo, DataView userView)
        {
            // Setting RowFilter on the shared view replaces the previous kind's filter. The kind
            // is placed between two resource strings to form the filter expression.
            userView.RowFilter = string.Concat(Strings.GetString2(1408), statType, Strings.GetString2(1378));
            // ToTable copies the filtered rows; a count of zero means the user has no saved choice
            // for this kind.
            if (userView.ToTable().Rows.Count == 0)
            {
                addTo.Add(Strings.GetString2(49420));
                addTo.Add(Strings.GetString2(112104));
                addTo.Add(Strings.GetString2(13206));
                addTo.Add(Strings.GetString2(150364));
            }
            else
            {
                // Only the first matching row is used. Empty pieces from doubled or trailing
                // commas are dropped by the length check below.
                string[] str = Functions.CString(userView.ToTable().Rows[0][Strings.GetString2(1496)]).Split(new char[] { ',' });
                foreach (string val in str)
                {
                    if (val.Length > 0)
                        addTo.Add(val);
                }
            }
        }
        /// <summary>
        /// Reads every stored statement row into statmentsDT as a label, the statement text and a
        /// card type number. Each call replaces the list with a fresh one.
        /// </summary>
        void dataTableLanguageCheckerAndTranslator()
        {
            statmentsDT = new List<TowStringsAndInt>();
            TBReader reader = Functions.GetTBReader(Strings.GetString2(194778), Dalratra.Classes.DataAccessingType.SQLBased);
            while (reader.Read())
            {
                statmentsDT.Add(new TowStringsAndInt(reader.GetString(Strings.GetString2(7278)), reader.GetString(Strings.GetString2(20086)), reader.GetInt(Strings.GetString2(20138))));
            }
        }
        #endregion ------------------------------------------- Void to load Informations Fileds ------------------------------------------------
        /// <summary>
        /// Toggles the picture panel between shown and collapsed. Any later display collapses it
        /// again before drawing new rows.
        /// </summary>
        void OnShered(object sender, EventArgs e)
        {
            MainSplit.Panel2Collapsed = !MainSplit.Panel2Collapsed;
        }
        /// <summary>
        /// Load fires before Shown, so the lists and columns are ready before ShowMeAutoLoadCr asks
        /// for a card. LoadStyle is applied after the columns have been added.
        /// </summary>
        void InfoForm_Load(object sender, EventArgs e)
        {
            PrepareThis();
            MainInfoBox.LoadStyle();
        }
        /// <summary>
        /// On first show, requests the card given to the constructor through the same delayed
        /// ShowInfo path as any other caller, so it appears about a second later.
        /// </summary>
        void ShowMeAutoLoadCr(object sender, EventArgs e)
        {
            if(!Functions.NoText(autoLoadCr.Value))
                this.ShowInfo(autoLoadCr.Value, autoLoadCr.CardType);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion --------------------------- Constructor,Dispose and Private Voids -----------------------------------

        /// <summary>
        /// Starts or restarts the one-second delay. Stop followed by Start resets the countdown, so
        /// repeated ShowInfo calls within a second collapse into one display of the last card
        /// requested. For example, calls at 0 s and 0.6 s produce a single tick at about 1.6 s that
        /// shows the second card.
        /// </summary>
        private void InitializeConnectedTimer()
        {
            if (ConnectedTimer == null)
            {
                ConnectedTimer = new System.Windows.Forms.Timer();
                ConnectedTimer.Interval = 1000;
                ConnectedTimer.Tick += new EventHandler(ConnectedTimer_Tick);
            }
            ConnectedTimer.Stop(); ConnectedTimer.Start();
        }
        /// <summary>
        /// Stops the timer first so each request produces a single tick, then dispatches using
        /// whatever ShowInfo recorded last.
        /// </summary>
        void ConnectedTimer_Tick(object sender, EventArgs e)
        {
            ConnectedTimer.Stop();

            if (ReShowSwithch == 1)
            {
                this.OnReShowedPr(this.LastCardID, this.lastSearchType);
            }
            else
            {
                this.ReShowedPr(this.LastCardID, this.LastCardType);
            }
        }
        /// <summary>
        /// Records the card and kind for the SearchControlType path and schedules the display;
        /// nothing is read from the database until the tick.
        /// </summary>
        public void ShowInfo(string CardID, SearchControlType CrdTp)
        {
            this.lastSearchType = CrdTp;
            this.LastCardID = CardID;
            this.ReShowSwithch = 1;
            InitializeConnectedTimer();
        }
        /// <summary>
        /// Displays a card for the SearchControlType path. A null id returns before anything is
        /// changed. Longer ids clear the grid and picture and fill them through the refresh method
        /// for the kind. Unlike ReShowedPr, this path runs no BrowsePosted check and adds no stored
        /// statements.
        /// </summary>
        private void OnReShowedPr(string c, SearchControlType e)
        {
            // Called before the id checks, so it runs even when nothing is displayed afterwards.
            Dalratra.Classes.Statics.SetInfoWillShow();
            if (c is null) return;
            // The picture panel is collapsed before the length check, so an id that is then
            // ignored still hides the previous picture.
            MainSplit.Panel2Collapsed = true;
            // Ids shorter than 20 characters stop here, before the rows are cleared, so the
            // previous card's rows stay visible.
            if (c.Length < 20) return;
            MainInfoBox.Rows.Clear();
            ImageCardMaster.Image = null;
            if (c.Length > 0)
            {
                switch (e)
                {
                    case SearchControlType.VariableUnits:
                        this.RefreshVariableUnitsInfo(c);
                        break;
                    case SearchControlType.Accounts:
                        this.RefreshAccountsInfo(c);
                        break;
                    case SearchControlType.Items:
                        this.RefreshItemsInfo(c);
                        break;
                    case SearchControlType.Agents:
                        this.RefreshAgentsInfo(c);
                        break;
                    case SearchControlType.Branches:
                        this.RefreshBranchesInfo(c);
                        break;
                    case SearchControlType.CostCenters:
                        this.RefreshCostCentersInfo(c);
                        break;
                    case SearchControlType.Groups:
                        this.RefreshGroupsInfo(c);
                        break;
                    case SearchControlType.Projects:
                        this.RefreshProjectsInfo(c);
                        break;
                    case SearchControlType.Stors:
                        this.RefreshStoresInfo(c);
                        break;
                    // ClosingAccounts has no refresh method, so the grid stays empty after the
                    // clear above.
                    case SearchControlType.ClosingAccounts:
                        break;
                }

            }
        }

        /// <summary>
        /// Records the card and kind for the ICardType path and schedules the display. LastCardType
        /// is updated only here.
        /// </summary>
        public void ShowInfo(string CardID, ICardType CrdTp)
        {
            this.LastCardType = CrdTp;
            this.LastCardID = CardID;
            this.ReShowSwithch = 0;
            InitializeConnectedTimer();
        }

        /// <summary>
        /// Displays a card for the ICardType path. It uses the same null and length rules as
        /// OnReShowedPr. The BrowsePosted check comes after the grid and picture are cleared, so a
        /// denied card leaves an empty panel rather than the previous card's details. After the
        /// kind-specific rows, RefreshOtherInfo appends the stored statements for the type.
        /// </summary>
        private void ReShowedPr(string c, ICardType e)
        {
            Dalratra.Classes.Statics.SetInfoWillShow(); 
            if (c is null) return;
            MainSplit.Panel2Collapsed = true;
            if (c.Length < 20) return;
            MainInfoBox.Rows.Clear();
            ImageCardMaster.Image = null;
            // Checks permission for the requested id and card type. On denial nothing else runs,
            // including RefreshOtherInfo.
            if (!Dalratra.Classes.DatabaseValues.AllowAction(PermissionsCommand.BrowsePosted, c,e)) return;
            if (c.Length > 0)
            {
                switch (e)
                {
                    // Both account kinds share one refresh. RefreshOtherInfo later maps them to
                    // AllAccounts for the statement lookup.
                    case ICardType.NormalAccounts:
                    case ICardType.MainAccounts:
                        this.RefreshAccountsInfo(c);
                        break;
                    case ICardType.VariableUnits:
                        this.RefreshVariableUnitsInfo(c);
                        break;
                    case ICardType.Items:
                        this.RefreshItemsInfo(c);
                        break;
                    case ICardType.AgentsCards:
                        this.RefreshAgentsInfo(c);
                        break;
                    case ICardType.Branches:
                        this.RefreshBranchesInfo(c);
                        break;
                    case ICardType.CostCenters:                        
                        this.RefreshCostCentersInfo(c);
                        break;
                    case ICardType.ItemsGroups:
                        this.RefreshGroupsInfo(c);
                        break;
                    case ICardType.Projects:
                        this.RefreshProjectsInfo(c);
                        break;
                    case ICardType.Stores:
                        this.RefreshStoresInfo(c);
                        break;
                    // AgentsGroups adds no rows of its own, only the stored statements appended
                    // below.
                    case ICardType.AgentsGroups:
                        break;
                }
                // Runs for every type that reaches this point, including kinds with no case above,
                // so stored statements can add rows for any type number.
                RefreshOtherInfo(c, e);
            }
        }

        /// <summary>
        /// Appends one row per stored statement whose type number matches the card type.
        /// NormalAccounts and MainAccounts are looked up as AllAccounts, and AllAgents as
        /// AgentsCards, so statements saved under those type numbers apply to them. In each
        /// statement the placeholder in resource 6388 is replaced by the id wrapped in resource
        /// 1378. The text gets the prefix in resource 6482 unless, trimmed and upper-cased, it
        /// already starts with resource 6464. The single value that Functions.GetString returns
        /// becomes the row's value.
        /// </summary>
        private void RefreshOtherInfo(string c, ICardType e)
        {
            switch (e)
            {
                case ICardType.NormalAccounts:
                case ICardType.MainAccounts:
                    e = ICardType.AllAccounts;
                    break;
                case ICardType.AllAgents:
                    e = ICardType.AgentsCards;
                    break;
            }
            int ide = (int)e;
            List<TowStringsAndInt> dt = Get_statmentsDT(ide);
            foreach (TowStringsAndInt ti in dt)
            {
                // Statements with empty text are skipped instead of producing a row with no value.
                if (Functions.NoText(ti.Value2)) continue;
                string text = StatementsTools.Replace(ti.Value2, Strings.GetString2(6388), string.Concat(Strings.GetString2(1378), c, Strings.GetString2(1378)));
                if (!text.ToUpper().Trim().StartsWith(Strings.GetString2(6464)))
                    text = string.Concat(Strings.GetString2(6482), text);
                // The label is stored text from the table and is added untranslated (false),
                // unlike the built-in rows.
                AddElementSW(ti.Value1, Functions.GetString(text, Classes.DataAccessingType.Default), false);

            }
        }

        /// <summary>
        /// Returns new copies of the entries whose Number equals e, in table order; an unknown
        /// number yields an empty list. statmentsDT must already be loaded by PrepareThis, because
        /// a foreach over null throws.
        /// </summary>
        private List<TowStringsAndInt> Get_statmentsDT(int e)
        {
            List<TowStringsAndInt> lst = new List<TowStringsAndInt>();
            foreach (TowStringsAndInt s in statmentsDT)
            {
                if (s.Number == e)
                    lst.Add(new TowStringsAndInt(s.Value1, s.Value2, s.Number));
            }
            return lst;
        }

        /// <summary>
        /// Returns the position of the first resource id whose string equals the key, or -1 when
        /// none does, so unknown keys fall through every switch. The position, not the id, selects
        /// the case: in RefreshAccountsInfo the key equal to resource 49420 is third in the list
        /// and so runs case 2. Inserting or removing an id shifts every later case number.
        /// </summary>
        private static int IndexOfInfoCase(string infoCase, params int[] caseIds)
        {
            for (int k = 0; k < caseIds.Length; k++)
            {
                if (infoCase == Strings.GetString2(caseIds[k])) return k;
            }
            return -1;
        }

        /// <summary>
        /// Reads the account row once, then adds rows in AccountsInfo order; with no matching
        /// account nothing is added. Cases 0 and 1 share the cached last payment. Case 6 checks the
        /// ViewBalance permission, and a denial returns from the method, so keys after it in the
        /// list are not shown.
        /// </summary>
        private void RefreshAccountsInfo(string c)
        {
            DataTable accDT = Functions.GetTable(
                string.Concat(Strings.GetString2(189634), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct);
            if (accDT.Rows.Count > 0)
            {
                mostRecentPayment = null;
                for (int I = 0; I < AccountsInfo.Count; I++)
                {
                    string InfoCase = AccountsInfo[I];
                    if (InfoCase is null) continue;
                    switch (IndexOfInfoCase(InfoCase, 189714, 189748, 49420, 112104, 13206, 150364, 33276, 180074, 189784, 189814))
                    {
                        case 0:
                            // Only the first of cases 0 and 1 to appear performs the lookup; the
                            // other reuses its result. For example, keys 189714 and then 189748
                            // call GetAccountLastPayment once and show the date, then the amount.
                            if (!mostRecentPayment.HasValue) mostRecentPayment = Dalratra.Classes.DatabaseValues.GetAccountLastPayment(c);
                            // An OLE Automation date of 5 or less is treated as no recorded
                            // payment and shows an empty value. This also covers a default
                            // DateTime, whose ToOADate is 0.
                            if (mostRecentPayment.Value.Date.ToOADate() > 5)
                                AddElementSW(Strings.GetString2(189846), mostRecentPayment.Value.Date.ToString(DatabaseProperties.ShortDateFormat));
                            else
                                AddElementSW(Strings.GetString2(189846), "");
                            break;
                        case 1:
                            if (!mostRecentPayment.HasValue) mostRecentPayment = Dalratra.Classes.DatabaseValues.GetAccountLastPayment(c);
                            if (mostRecentPayment.Value.Date.ToOADate() > 5)
                                AddElementSW(Strings.GetString2(189884), mostRecentPayment.Value.Double.ToString(DatabaseProperties.ValuesFormat));
                            else
                                AddElementSW(Strings.GetString2(189884), "");
                            break;
                        case 2:
                            AddElementSW(Strings.GetString2(85392),
                                Functions.CString(accDT.Rows[0][Strings.GetString2(49420)]));
                            break;
                        case 3:
                            // The label uses resource 112104, but the value comes from column
                            // 12598.
                            AddElementSW(Strings.GetString2(112104),
                                 Functions.CString(accDT.Rows[0][Strings.GetString2(12598)]));
                            break;
                        case 4:
                            AddElementSW(Strings.GetString2(13206),
                                  Functions.CString(accDT.Rows[0][Strings.GetString2(13206)]));
                            break;
                        case 5:
                            // ShowImageSW collapses the picture panel when the column holds no
                            // image.
                            ShowImageSW(Functions.CImage(accDT.Rows[0][Strings.GetString2(7304)]));
                            break;
                        case 6:
                            // Permission is checked against LastCardType, which the
                            // SearchControlType path does not update. A denial returns from the
                            // whole method rather than skipping only this key.
                            if (!Dalratra.Classes.DatabaseValues.AllowAction(PermissionsCommand.ViewBalance, c, LastCardType)) return;
                            // A second check decides whether this card's balance may be shown.
                            // When it fails, no row is added, but later keys still run.
                            if (Dalratra.Classes.DatabaseValues.AllowShowCardBalance(ICardType.NormalAccounts, c))
                                AddElementSW(Strings.GetString2(33276),
                                    Dalratra.Classes.DatabaseValues.AccountBalance(c, DatabaseProperties.DefaultCurrency, 1, 0, 0).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 7:
                            // This lookup closes the id with resource 2094 rather than 1378.
                            AddElementSW(Strings.GetString2(111824),
                                 Functions.GetString(string.Concat(Strings.GetString2(189924), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 8:
                            AddElementSW(Strings.GetString2(190146),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(190180), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 9:
                            AddElementSW(Strings.GetString2(190274),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(190310), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                    }
                }
            }



        }

        /// <summary>
        /// Reads the variable unit with a reader and, if it has a row, adds rows in
        /// VariableUnitsInfo order. Several cases list per-row quantities from a second reader and
        /// then add a total row. defCollect is reset at the start of each such case, so totals
        /// never mix between keys. The image key (case 4) is matched but adds no row for this kind.
        /// </summary>
        private void RefreshVariableUnitsInfo(string c)
        {
            double defCollect = 0;
            Classes.TBReader d = Functions.GetTBReader(string.Concat(Strings.GetString2(190406), c, Strings.GetString2(1378)), Dalratra.Classes.DataAccessingType.Direct);
            // Only the first row is read; if there is none, nothing is shown.
            if (d.Read())
            {
                for (int I = 0; I < VariableUnitsInfo.Count; I++)
                {
                    string InfoCase = VariableUnitsInfo[I];
                    if (InfoCase is null) continue;
                    switch (IndexOfInfoCase(InfoCase, 19232, 49420, 112104, 13206, 150364, 22378, 190486, 33276, 190534, 190580, 190614, 190646, 190708, 190768))
                    {
                        case 0:
                            AddElementSW(Strings.GetString2(19254), d.GetString(Strings.GetString2(19232)));
                            break;
                        case 1:
                            AddElementSW(Strings.GetString2(85392), d.GetString(Strings.GetString2(19160)));
                            break;
                        case 2:
                            AddElementSW(Strings.GetString2(112104), d.GetString(Strings.GetString2(190836)));
                            break;
                        case 3:
                            AddElementSW(Strings.GetString2(13206), d.GetString(Strings.GetString2(13206)));
                            break;
                        case 4:
                            break;
                        case 5:
                            // The balance for one key is shown only when
                            // Statics.TempKeyForInformations has text; otherwise this key adds no
                            // row.
                            if (!Functions.NoText(Dalratra.Classes.Statics.TempKeyForInformations))
                            {
                                string Word = ProgramLanguage.Term(Strings.GetString2(22378));
                                // Cases 5 and 6 differ only in the final flag passed to
                                // VariableUnitBalance, and both show under the same label.
                                double qy = Dalratra.Classes.DatabaseValues.VariableUnitBalance(c, Dalratra.Classes.Statics.TempKeyForInformations, "", 0, false);
                                // The label was already translated by ProgramLanguage.Term, so
                                // InsertElementSW writes it unchanged.
                                InsertElementSW(Word, qy.ToString(DatabaseProperties.QuantityFormat));
                            }
                            break;
                        case 6:
                            if (!Functions.NoText(Dalratra.Classes.Statics.TempKeyForInformations))
                            {
                                string Word = ProgramLanguage.Term(Strings.GetString2(22378));
                                double qy = Dalratra.Classes.DatabaseValues.VariableUnitBalance(c, Dalratra.Classes.Statics.TempKeyForInformations, "", 0, true);
                                InsertElementSW(Word, qy.ToString(DatabaseProperties.QuantityFormat));
                            }
                            break;
                        case 7:
                            {
                                defCollect = 0;
                                // Column 0 of each balance row holds the quantity. It is added to
                                // the total and also shown on its own row, labelled by two columns
                                // joined with resource 11890. For example, rows of 5 and 3 add two
                                // rows and then a total row of 8.
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.VariableBalances(c, false);
                                try
                                {
                                    while (r.Read())
                                    {
                                        defCollect += Functions.CNumber(r[0]);
                                        string Word1 = string.Concat(Functions.CString(r[Strings.GetString2(190856)]), Strings.GetString2(11890), Functions.CString(r[Strings.GetString2(190878)]));
                                        InsertElementSW(Word1, Functions.CNumber(r[0]).ToString(DatabaseProperties.QuantityFormat));
                                    }
                                }
                                finally
                                {
                                    // The reader is disposed even if reading or converting a row
                                    // throws.
                                    if (r != null) r.Dispose();
                                }
                                AddElementSW(Strings.GetString2(33276), defCollect.ToString(DatabaseProperties.QuantityFormat));
                                break;
                            }
                        case 8:
                            {
                                defCollect = 0;
                                // Same as case 7, with the flag passed to VariableBalances set to
                                // true.
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.VariableBalances(c, true);
                                try
                                {
                                    while (r.Read())
                                    {
                                        defCollect += Functions.CNumber(r[0]);
                                        string Word1 = string.Concat(Functions.CString(r[Strings.GetString2(190856)]), Strings.GetString2(11890), Functions.CString(r[Strings.GetString2(190878)]));
                                        InsertElementSW(Word1, Functions.CNumber(r[0]).ToString(DatabaseProperties.QuantityFormat));
                                    }
                                }
                                finally
                                {
                                    if (r != null) r.Dispose();
                                }
                                AddElementSW(Strings.GetString2(33276), defCollect.ToString(DatabaseProperties.QuantityFormat));
                                break;
                            }
                        case 9:
                            {
                                defCollect = 0;
                                // Cases 9 to 13 call VariableUnitQuantitiesByRules with different
                                // flag pairs. Cases 9, 11 and 13 pass the general item rules for
                                // this card, while 10 and 12 pass null. These cases check for a
                                // null reader before reading.
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.VariableUnitQuantitiesByRules(c, false, false, BillStaticTools.GetGeneralItemsRules(c, true));
                                try
                                {
                                    if (r != null)
                                        while (r.Read())
                                        {
                                            // Case 9 labels each row with its name plus a
                                            // translated suffix between resources 15652 and 15662,
                                            // and adds no total row.
                                            string name = string.Concat(r.GetString(Strings.GetString2(13148)), Strings.GetString2(15652), Translator.Term(Strings.GetString2(22378)), Strings.GetString2(15662));
                                            InsertElementSW(name, Functions.CNumber(r[Strings.GetString2(33276)]).ToString(DatabaseProperties.QuantityFormat));
                                        }
                                }
                                finally
                                {
                                    if (r != null) r.Dispose();
                                }

                                break;
                            }
                        case 10:
                            {
                                defCollect = 0;
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.VariableUnitQuantitiesByRules(c, false, true, null);
                                try
                                {
                                    if (r != null)
                                    {
                                        while (r.Read())
                                        {
                                            // The total reads the column with GetDouble, while
                                            // each row's shown value goes through
                                            // Functions.CNumber.
                                            defCollect += r.GetDouble(Strings.GetString2(33276));
                                            string name = r.GetString(Strings.GetString2(13148));
                                            InsertElementSW(name, Functions.CNumber(r[Strings.GetString2(33276)]).ToString(DatabaseProperties.QuantityFormat));
                                        }
                                    }
                                }
                                finally
                                {
                                    if (r != null) r.Dispose();
                                }
                                AddElementSW(Strings.GetString2(33276), defCollect.ToString(DatabaseProperties.QuantityFormat));
                                break;
                            }
                        case 11:
                            {
                                defCollect = 0;
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.VariableUnitQuantitiesByRules(c, true, false, BillStaticTools.GetGeneralItemsRules(c, true));
                                try
                                {
                                    if (r != null)
                                    {
                                        while (r.Read())
                                        {
                                            defCollect += r.GetDouble(Strings.GetString2(33276));
                                            // Case 11 uses the same suffixed labels as case 9 and
                                            // shows only per-row values; its running sum does not
                                            // become a row.
                                            string name = string.Concat(r.GetString(Strings.GetString2(13148)), Strings.GetString2(15652), Translator.Term(Strings.GetString2(22378)), Strings.GetString2(15662));
                                            InsertElementSW(name, Functions.CNumber(r[Strings.GetString2(33276)]).ToString(DatabaseProperties.QuantityFormat));
                                        }
                                    }
                                }
                                finally
                                {
                                    if (r != null) r.Dispose();
                                }
                                break;
                            }
                        case 12:
                            {
                                defCollect = 0;
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.VariableUnitQuantitiesByRules(c, true, true, null);
                                try
                                {
                                    if (r != null)
                                    {
                                        while (r.Read())
                                        {
                                            defCollect += r.GetDouble(Strings.GetString2(33276));
                                            string name = r.GetString(Strings.GetString2(13148));
                                            InsertElementSW(name, Functions.CNumber(r[Strings.GetString2(33276)]).ToString(DatabaseProperties.QuantityFormat));
                                        }
                                    }
                                }
                                finally
                                {
                                    if (r != null) r.Dispose();
                                }
                                AddElementSW(Strings.GetString2(33276), defCollect.ToString(DatabaseProperties.QuantityFormat));
                                break;
                            }
                        case 13:
                            {
                                defCollect = 0;
                                // Case 13 passes true for both flags together with the rules, and
                                // adds a total row like cases 10 and 12.
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.VariableUnitQuantitiesByRules(c, true, true, BillStaticTools.GetGeneralItemsRules(c, true));
                                try
                                {
                                    if (r != null)
                                    {
                                        while (r.Read())
                                        {
                                            defCollect += r.GetDouble(Strings.GetString2(33276));
                                            string name = r.GetString(Strings.GetString2(13148));
                                            InsertElementSW(name, Functions.CNumber(r[Strings.GetString2(33276)]).ToString(DatabaseProperties.QuantityFormat));
                                        }
                                    }
                                }
                                finally
                                {
                                    if (r != null) r.Dispose();
                                }
                                AddElementSW(Strings.GetString2(33276), defCollect.ToString(DatabaseProperties.QuantityFormat));
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the item row once and adds rows in ItemsInfo order, matching 49 keys. Most price
        /// keys are gated by SecurityLevelForPrice for their price type and add nothing when the
        /// level is 0 or below. Case 8 returns from the method when ViewBalance is denied, so the
        /// list ends at that key. The agent used for agent-dependent prices comes from the last
        /// active form and is kept in agent for the rest of this refresh.
        /// </summary>
        private void RefreshItemsInfo(string c)
        {
            iGRow row;
            string agent = "";
            DataTable dtbl = Functions.GetTable(
                string.Concat(Strings.GetString2(190900), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct);
            if (dtbl.Rows.Count > 0)
            {
                for (int I = 0; I < ItemsInfo.Count; I++)
                {
                    string InfoCase = ItemsInfo[I];
                    if (InfoCase is null) continue;
                    switch (IndexOfInfoCase(InfoCase, 190980, 180686, 180900, 49420, 112104, 13206, 150364, 22378, 33276, 191032, 191052, 90058, 191072, 191110, 191150, 191190, 191220, 29954, 173422, 173330, 173062, 172902, 172742, 172582, 146286, 180644, 180858, 61854, 181390, 181256, 181508, 181548, 181062, 181230, 181482, 181360, 191252, 191278, 181160, 191304, 191330, 191356, 191386, 191412, 191438, 191466, 191494, 191520, 191548))
                    {
                        case 0:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.CustomerPriceWithoutTax) > 0)
                            {
                                // The agent is read only when the last active form is an XtrForm
                                // containing a control bound to the field in resource 29764.
                                // Otherwise the price is asked for with whatever agent is held,
                                // initially empty.
                                if (Launcher.ProgramEntry.MainForm.LastActiveForm is Dalratra.Controls.Forms.XtrForm)
                                {
                                    System.Windows.Forms.Control mb = Functions.FindControlBySaveInField(Strings.GetString2(29764), Launcher.ProgramEntry.MainForm.LastActiveForm);
                                    if (mb != null) agent = Functions.CrValue(mb, "", true);
                                }
                                // The label is the translated price word, then the term of
                                // resource 63342 between resources 15652 and 15662; AddElementSW
                                // passes the whole label through Translator.Term once more.
                                string priceWord = string.Concat(Translator.Term(Strings.GetString2(191576)), Strings.GetString2(15652), Term(Strings.GetString2(63342)), Strings.GetString2(15662));
                                AddElementSW(priceWord,
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, agent, 1, PriceType.CustomerPriceWithoutTax, "", 0).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                        case 1:
                            AddElementSW(Strings.GetString2(180704),
                                 Functions.CString(dtbl.Rows[0][Strings.GetString2(180686)]));
                            break;
                        case 2:
                            AddElementSW(Strings.GetString2(180918),
                                  Functions.CString(dtbl.Rows[0][Strings.GetString2(180900)]));
                            break;
                        case 3:
                            AddElementSW(Strings.GetString2(85392),
                                  Functions.CString(dtbl.Rows[0][Strings.GetString2(49420)]));
                            break;
                        case 4:
                            // The label uses resource 112104, while the value comes from column
                            // 46156.
                            AddElementSW(Strings.GetString2(112104),
                                  Functions.CString(dtbl.Rows[0][Strings.GetString2(46156)]));
                            break;
                        case 5:
                            AddElementSW(Strings.GetString2(173546),
                                 Functions.CString(dtbl.Rows[0][Strings.GetString2(173546)]));
                            break;
                        case 6:
                            ShowImageSW(Functions.CImage(dtbl.Rows[0][Strings.GetString2(7304)]));
                            break;
                        case 7:
                            if (!Functions.NoText(Dalratra.Classes.Statics.TempKeyForInformations))
                            {
                                string Word = ProgramLanguage.Term(Strings.GetString2(22378));
                                // Quantity held under the key in TempKeyForInformations, shown
                                // only when that key has text.
                                double qy = Dalratra.Classes.DatabaseValues.ItemBalance(c, Dalratra.Classes.Statics.TempKeyForInformations);
                                InsertElementSW(Word, qy.ToString(DatabaseProperties.QuantityFormat));
                            }
                            break;
                        case 8:
                            // A ViewBalance denial returns from the method, so no later item keys
                            // are shown. The braces below form a plain block, not the body of this
                            // if.
                            if (!Dalratra.Classes.DatabaseValues.AllowAction(PermissionsCommand.ViewBalance, c, this.LastCardType)) return;
                            {
                                double defCollect = 0;
                                // Adds column 0 of every balance row to the total and shows each
                                // row under a label made of two columns joined by resource 11890,
                                // then adds the total row.
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.ItemBalances(c);
                                try
                                {
                                    while (r.Read())
                                    {
                                        defCollect += Functions.CNumber(r[0]);
                                        string name = string.Concat(Functions.CString(r[Strings.GetString2(190856)]), Strings.GetString2(11890), Functions.CString(r[Strings.GetString2(190878)]));
                                        InsertElementSW(name, Functions.CNumber(r[0]).ToString(DatabaseProperties.QuantityFormat));
                                    }
                                }
                                finally
                                {
                                    if (r != null) r.Dispose();
                                }
                                AddElementSW(Strings.GetString2(33276), defCollect.ToString(DatabaseProperties.QuantityFormat));
                                break;
                            }
                        case 9:
                            // Runs only when the item's column 180686 holds a number above 0, and
                            // asks ItemBalances for argument 2. The total label embeds column
                            // 180614 and is added untranslated (false).
                            if(Functions.CNumber(dtbl.Rows[0][Strings.GetString2(180686)])>0){                                            
                            double num = 0;
                            Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.ItemBalances(c, 2);
                            try
                            {
                                while (r.Read())
                                {
                                    num += Functions.CNumber(r[0]);
                                    string name = string.Concat(Functions.CString(r[Strings.GetString2(190856)]), Strings.GetString2(11890), Functions.CString(r[Strings.GetString2(190878)]));
                                    InsertElementSW(name, Functions.CNumber(r[0]).ToString(DatabaseProperties.QuantityFormat));
                                }
                            }
                            finally
                            {
                                if (r != null) r.Dispose();
                            }
                            row = AddElementSW(string.Concat(Term(Strings.GetString2(33276)), Strings.GetString2(15652), Functions.CString(dtbl.Rows[0][Strings.GetString2(180614)]), Strings.GetString2(15662)),
                                 num.ToString(DatabaseProperties.QuantityFormat), false);
                            }
                            break;
                        case 10:
                            // Same pattern, using column 180900 and argument 3. Here the built
                            // label passes through Translator.Term again, because the default
                            // overload is used.
                            if (Functions.CNumber(dtbl.Rows[0][Strings.GetString2(180900)]) > 0)
                            {
                                double sum = 0;
                                Dalratra.Classes.TBReader r = Dalratra.Classes.DatabaseValues.ItemBalances(c, 3);
                                try
                                {
                                    while (r.Read())
                                    {
                                        sum += Functions.CNumber(r[0]);
                                        string name = string.Concat(Functions.CString(r[Strings.GetString2(190856)]), Strings.GetString2(11890), Functions.CString(r[Strings.GetString2(190878)]));
                                        InsertElementSW(name, Functions.CNumber(r[0]).ToString(DatabaseProperties.QuantityFormat));
                                    }
                                }
                                finally
                                {
                                    if (r != null) r.Dispose();
                                }
                                row = AddElementSW(string.Concat(Term(Strings.GetString2(33276)), Strings.GetString2(15652), Functions.CString(dtbl.Rows[0][Strings.GetString2(180828)]), Strings.GetString2(15662)),
                             sum.ToString(DatabaseProperties.QuantityFormat));
                            }
                            break;
                        case 11:
                            AddElementSW(Strings.GetString2(90058),
                                 Functions.GetString(string.Concat(Strings.GetString2(191612), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 12:
                            // Cases 12 to 14 show the last purchase price for arguments 1, 2 and 3
                            // under the same label 191826, so selecting all three keys produces
                            // three rows with identical labels.
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.LastPurchasePrice) > 0)
                            {
                                AddElementSW(Strings.GetString2(191826),
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, 1, PriceType.LastPurchasePrice).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                        case 13:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.LastPurchasePrice) > 0)
                            {
                                AddElementSW(Strings.GetString2(191826),
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, 2, PriceType.LastPurchasePrice).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                        case 14:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.LastPurchasePrice) > 0)
                            {
                                AddElementSW(Strings.GetString2(191826),
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, 3, PriceType.LastPurchasePrice).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                        case 15:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.LastSalePrice) > 0)
                            {
                                AddElementSW(Strings.GetString2(191868),
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, 1, PriceType.LastSalePrice).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                        case 16:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.AgentPrice) > 0)
                            {
                                // Same agent lookup as case 0. If no control is found, the agent
                                // from an earlier case in this refresh is used, or an empty one.
                                if (Launcher.ProgramEntry.MainForm.LastActiveForm is Dalratra.Controls.Forms.XtrForm)
                                {
                                    System.Windows.Forms.Control mb = Functions.FindControlBySaveInField(Strings.GetString2(29764), Launcher.ProgramEntry.MainForm.LastActiveForm);
                                    if (mb != null) agent = Functions.CrValue(mb, "", true);
                                }
                                AddElementSW(Strings.GetString2(191576),
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, agent, 1, PriceType.AgentPrice, "", 0).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                        case 17:
                            // Cases 17 to 26 each run one lookup, with the id followed by resource
                            // 2094, and show the returned text.
                            AddElementSW(Strings.GetString2(61816),
                                Functions.GetString(string.Concat(Strings.GetString2(191902), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 18:
                            AddElementSW(Strings.GetString2(173422),
                                  Functions.GetString(string.Concat(Strings.GetString2(191948), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 19:
                            AddElementSW(Strings.GetString2(181910),
                                 Functions.GetString(string.Concat(Strings.GetString2(191994), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 20:
                            AddElementSW(Strings.GetString2(181936),
                                 Functions.GetString(string.Concat(Strings.GetString2(192040), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 21:
                            AddElementSW(Strings.GetString2(181966),
                                 Functions.GetString(string.Concat(Strings.GetString2(192086), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 22:
                            AddElementSW(Strings.GetString2(181996),
                                 Functions.GetString(string.Concat(Strings.GetString2(192132), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 23:
                            AddElementSW(Strings.GetString2(182026),
                                 Functions.GetString(string.Concat(Strings.GetString2(192178), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 24:
                            AddElementSW(Strings.GetString2(146286),
                                 Functions.GetString(string.Concat(Strings.GetString2(192226), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 25:
                            AddElementSW(Strings.GetString2(180664),
                                 Functions.GetString(string.Concat(Strings.GetString2(192274), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 26:
                            AddElementSW(Strings.GetString2(180878),
                                 Functions.GetString(string.Concat(Strings.GetString2(192322), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct));
                            break;
                        case 27:
                            // Cases 27 to 32 show numbers from single-value lookups, each gated by
                            // the security level of its own price type.
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.AgentPrice) > 0)
                                AddElementSW(Strings.GetString2(61878),
                                     Functions.GetNumber(string.Concat(Strings.GetString2(192370), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 28:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.WholePrice) > 0)
                                AddElementSW(Strings.GetString2(181414),
                                     Functions.GetNumber(string.Concat(Strings.GetString2(192418), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 29:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.EndUserPrice) > 0)
                                AddElementSW(Strings.GetString2(192466),
                                     Functions.GetNumber(string.Concat(Strings.GetString2(192496), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 30:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.Price5) > 0)
                                AddElementSW(Strings.GetString2(181532),
                                     Functions.GetNumber(string.Concat(Strings.GetString2(192544), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 31:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.Price6) > 0)
                                AddElementSW(Strings.GetString2(181572),
                                     Functions.GetNumber(string.Concat(Strings.GetString2(192592), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 32:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.StanderCost) > 0)
                                AddElementSW(Strings.GetString2(181088),
                                     Functions.GetNumber(string.Concat(Strings.GetString2(192640), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 33:
                            // Cases 33 to 38 repeat those price types with the suffix in resource
                            // 90050, and cases 39 to 44 with the suffix in resource 139896. The
                            // label is translated before the suffix is appended and is added
                            // through InsertElementSW, so the combined text is not translated
                            // again.
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.AgentPrice) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(61878)), Strings.GetString2(90050)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(192688), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 34:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.WholePrice) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(181414)), Strings.GetString2(90050)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(192736), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 35:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.EndUserPrice) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(192466)), Strings.GetString2(90050)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(192784), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 36:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.Price5) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(181532)), Strings.GetString2(90050)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(192832), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 37:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.Price6) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(181572)), Strings.GetString2(90050)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(192880), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 38:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.StanderCost) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(181088)), Strings.GetString2(90050)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(192928), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 39:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.AgentPrice) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(61878)), Strings.GetString2(139896)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(192976), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 40:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.WholePrice) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(181414)), Strings.GetString2(139896)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(193024), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 41:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.EndUserPrice) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(192466)), Strings.GetString2(139896)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(193072), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 42:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.Price5) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(181532)), Strings.GetString2(139896)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(193120), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 43:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.Price6) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(181572)), Strings.GetString2(139896)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(193168), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 44:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.StanderCost) > 0)
                                InsertElementSW(string.Concat(Translator.Term(Strings.GetString2(181088)), Strings.GetString2(139896)),
                                 Functions.GetNumber(string.Concat(Strings.GetString2(193216), c, Strings.GetString2(2094)), Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 45:
                            // Case 45 adds a centred, bold-italic group row followed by one row
                            // per reader row, but only when the reader holds rows.
                            Dalratra.Classes.TBReader cus = Functions.GetTBReader(
                                string.Concat(Strings.GetString2(193264), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct);
                            if (cus.Rows.Count > 0)
                            {
                                row = MainInfoBox.Rows.Add();
                                row.Type = iGRowType.ManualGroupRow;
                                // The group row's caption is chosen by a second lookup that
                                // returns 0 to 3; any other value leaves the caption unset.
                                switch ((int)Functions.GetNumber(string.Concat(Strings.GetString2(193580), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct))
                                {
                                    case 0:
                                        row.RowTextCell.Value = Translator.Term(Strings.GetString2(193680));
                                        break;
                                    case 1:
                                        row.RowTextCell.Value = Translator.Term(Strings.GetString2(193706));
                                        break;
                                    case 2:
                                        row.RowTextCell.Value = Translator.Term(Strings.GetString2(193744));
                                        break;
                                    case 3:
                                        row.RowTextCell.Value = Translator.Term(Strings.GetString2(49642));
                                        break;
                                }
                                row.RowTextCell.TextAlign = iGContentAlignment.MiddleCenter;
                                // Uses size 9 in the form's font family, bold and italic.
                                row.Font = new System.Drawing.Font(this.Font.FontFamily, 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);

                                double quan;
                                string Name;
                                while (cus.Read())
                                {
                                    Name = (cus.GetString(Strings.GetString2(193782)));
                                    quan = cus.GetDouble(Strings.GetString2(22378));
                                    // Quantities come from the reader's 22378 column, and names
                                    // are shown untranslated.
                                    InsertElementSW(Name, quan.ToString(DatabaseProperties.QuantityFormat));
                                }
                            }
                            break;
                        case 46:
                            // Cases 46 to 48 show the average cost for arguments 1, 2 and 3. The
                            // last two append the suffixes in resources 193828 and 193844 to the
                            // translated label.
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.CostAverage) > 0)
                            {
                                AddElementSW(Strings.GetString2(193800),
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, 1, PriceType.CostAverage).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                        case 47:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.CostAverage) > 0)
                            {
                                AddElementSW(string.Concat(Term(Strings.GetString2(193800)), Strings.GetString2(193828)),
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, 2, PriceType.CostAverage).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                        case 48:
                            if (DatabaseValues.SecurityLevelForPrice(PriceType.CostAverage) > 0)
                            {
                                AddElementSW(string.Concat(Term(Strings.GetString2(193800)), Strings.GetString2(193844)),
                                     Dalratra.Classes.DatabaseValues.ItemPrice(c, 3, PriceType.CostAverage).ToString(DatabaseProperties.ValuesFormat));
                            }
                            break;
                    }
                }
            }

            return;
        }
        /// <summary>
        /// Reads the group row and adds rows for four keys in GroupsInfo order. The 112104 key
        /// reads column 45230, and keys matching none of the four are skipped. Stores, projects,
        /// branches and cost centres below follow the same pattern with their own query and column.
        /// </summary>
        void RefreshGroupsInfo(string c)
        {
            DataTable ct = Functions.GetTable(
            string.Concat(Strings.GetString2(193860), c, Strings.GetString2(1378)), Dalratra.Classes.DataAccessingType.Direct);
            if (ct.Rows.Count > 0)
            {
                for (int I = 0; I < GroupsInfo.Count; I++)
                {
                    string InfoCase = GroupsInfo[I];
                    if (InfoCase is null) continue;
                    if (InfoCase == Strings.GetString2(49420))
                        AddElementSW(Strings.GetString2(85392), Functions.CString(ct.Rows[0][Strings.GetString2(49420)]));
                    else if (InfoCase == Strings.GetString2(112104))
                        AddElementSW(Strings.GetString2(112104), Functions.CString(ct.Rows[0][Strings.GetString2(45230)]));
                    else if (InfoCase == Strings.GetString2(13206))
                        AddElementSW(Strings.GetString2(13206), Functions.CString(ct.Rows[0][Strings.GetString2(13206)]));
                    else if (InfoCase == Strings.GetString2(150364))
                        ShowImageSW(Functions.CImage(ct.Rows[0][Strings.GetString2(7304)]));

                }
            }
        }
        /// <summary>
        /// Reads the agent row and adds rows in AgentsInfo order. Payment, balance, code and the
        /// two numeric lookups use the agent's account from DatabaseValues.AgentAccount, while the
        /// ViewBalance check in case 8 uses the agent id itself. Case 2 (key 49420) adds nothing
        /// for agents, and case 8 returns from the method on a denial.
        /// </summary>
        void RefreshAgentsInfo(string c)
        {

            string Agentacc = "";
            DataTable agent = Functions.GetTable(
            string.Concat(Strings.GetString2(193940), c, Strings.GetString2(1378)), Dalratra.Classes.DataAccessingType.Direct);
            if (agent.Rows.Count > 0)
            {
                mostRecentPayment = null;
                for (int I = 0; I < AgentsInfo.Count; I++)
                {
                    string InfoCase = AgentsInfo[I];
                    if (InfoCase is null) continue;
                    switch (IndexOfInfoCase(InfoCase, 189714, 189748, 49420, 19160, 112104, 13206, 90058, 150364, 33276, 12572, 189784, 189814))
                    {
                        case 0:
                            // Uses the same shared cache as RefreshAccountsInfo, filled for the
                            // agent's account.
                            if (!mostRecentPayment.HasValue) mostRecentPayment = Dalratra.Classes.DatabaseValues.GetAccountLastPayment(Dalratra.Classes.DatabaseValues.AgentAccount(c));
                            if (mostRecentPayment.Value.Date.ToOADate() > 5)
                                AddElementSW(Strings.GetString2(189846), mostRecentPayment.Value.Date.ToString(DatabaseProperties.ShortDateFormat));
                            else
                                AddElementSW(Strings.GetString2(189846), "");
                            break;
                        case 1:
                            if (!mostRecentPayment.HasValue) mostRecentPayment = Dalratra.Classes.DatabaseValues.GetAccountLastPayment(Dalratra.Classes.DatabaseValues.AgentAccount(c));
                            if (mostRecentPayment.Value.Date.ToOADate() > 5)
                                AddElementSW(Strings.GetString2(189884), mostRecentPayment.Value.Double.ToString(DatabaseProperties.ValuesFormat));
                            else
                                AddElementSW(Strings.GetString2(189884), "");
                            break;
                        case 2:
                            break;
                        case 3:
                            AddElementSW(Strings.GetString2(19184),
                                Functions.CString(agent.Rows[0][Strings.GetString2(19160)]));
                            break;
                        case 4:
                            AddElementSW(Strings.GetString2(112104),
                                      Functions.CString(agent.Rows[0][Strings.GetString2(145942)]));
                            break;
                        case 5:
                            AddElementSW(Strings.GetString2(146392),
                                      Functions.CString(agent.Rows[0][Strings.GetString2(146368)]));
                            break;
                        case 6:
                            // The lookup runs only when column 145844 has text, and it uses that
                            // value rather than the agent id.
                            if(!Functions.NoText(agent.Rows[0][Strings.GetString2(145844)]))
                            AddElementSW(Strings.GetString2(90058), Functions.GetString(string.Concat(Strings.GetString2(194020), Functions.CString(agent.Rows[0][Strings.GetString2(145844)]), Strings.GetString2(1378)), Classes.DataAccessingType.Direct));
                            break;
                        case 7:
                            ShowImageSW(Functions.CImage(agent.Rows[0][Strings.GetString2(7304)]));
                            break;
                        case 8:
                            if (!Dalratra.Classes.DatabaseValues.AllowAction(PermissionsCommand.ViewBalance, c, LastCardType)) return;

                            // AllowShowCardBalance is asked with NormalAccounts and the agent id,
                            // while the balance itself is taken for the agent's account.
                            if (Dalratra.Classes.DatabaseValues.AllowShowCardBalance(ICardType.NormalAccounts, c))
                                AddElementSW(Strings.GetString2(33276),
                                    Dalratra.Classes.DatabaseValues.AccountBalance(Dalratra.Classes.DatabaseValues.AgentAccount(c), DatabaseProperties.DefaultCurrency, 1, 0, 0).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 9:
                            // Cases 9 to 11 each fetch the agent's account again and show their
                            // value only if BrowsePosted is allowed on that account as
                            // AllAccounts. A denial skips only that key.
                            Agentacc = Dalratra.Classes.DatabaseValues.AgentAccount(c);
                            if (Dalratra.Classes.DatabaseValues.AllowAction(PermissionsCommand.BrowsePosted, Agentacc, ICardType.AllAccounts))
                                AddElementSW(Strings.GetString2(12572), Dalratra.Classes.DatabaseValues.AccountCode(Agentacc));
                            break;
                        case 10:
                            Agentacc = Dalratra.Classes.DatabaseValues.AgentAccount(c);
                            if (Dalratra.Classes.DatabaseValues.AllowAction(PermissionsCommand.BrowsePosted, Agentacc, ICardType.AllAccounts))
                                AddElementSW(Strings.GetString2(190146), Functions.GetNumber(string.Concat(Strings.GetString2(190180), Agentacc, Strings.GetString2(1378)), Dalratra.Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                        case 11:
                            Agentacc = Dalratra.Classes.DatabaseValues.AgentAccount(c);
                            if (Dalratra.Classes.DatabaseValues.AllowAction(PermissionsCommand.BrowsePosted, Agentacc, ICardType.AllAccounts))
                                AddElementSW(Strings.GetString2(190274), Functions.GetNumber(string.Concat(Strings.GetString2(190310), Agentacc, Strings.GetString2(1378)), Dalratra.Classes.DataAccessingType.Direct).ToString(DatabaseProperties.ValuesFormat));
                            break;
                    }

                }
            }
        }
        /// <summary>
        /// Same four-key pattern as groups; the 112104 key reads column 183240.
        /// </summary>
        void RefreshStoresInfo(string c)
        {
            DataTable stor = Functions.GetTable(
                string.Concat(Strings.GetString2(194116), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct);
            if (stor.Rows.Count > 0)
            {
                for (int I = 0; I < StoresInfo.Count; I++)
                {
                    string InfoCase = StoresInfo[I];
                    if (InfoCase is null) continue;
                    if (InfoCase == Strings.GetString2(49420))
                        AddElementSW(Strings.GetString2(85392), Functions.CString(stor.Rows[0][Strings.GetString2(49420)]));
                    else if (InfoCase == Strings.GetString2(112104))
                        AddElementSW(Strings.GetString2(112104), Functions.CString(stor.Rows[0][Strings.GetString2(183240)]));
                    else if (InfoCase == Strings.GetString2(13206))
                        AddElementSW(Strings.GetString2(13206), Functions.CString(stor.Rows[0][Strings.GetString2(13206)]));
                    else if (InfoCase == Strings.GetString2(150364))
                        ShowImageSW(Functions.CImage(stor.Rows[0][Strings.GetString2(7304)]));
                }
            }
        }
        /// <summary>
        /// Same four-key pattern as groups; the 112104 key reads column 182958.
        /// </summary>
        void RefreshProjectsInfo(string c)
        {
            DataTable proj = Functions.GetTable(
                string.Concat(Strings.GetString2(194196), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct);
            if (proj.Rows.Count > 0)
            {
                for (int I = 0; I < ProjectsInfo.Count; I++)
                {
                    string InfoCase = ProjectsInfo[I];
                    if (InfoCase is null) continue;
                    if (InfoCase == Strings.GetString2(49420))
                        AddElementSW(Strings.GetString2(85392), Functions.CString(proj.Rows[0][Strings.GetString2(49420)]));
                    else if (InfoCase == Strings.GetString2(112104))
                        AddElementSW(Strings.GetString2(112104), Functions.CString(proj.Rows[0][Strings.GetString2(182958)]));
                    else if (InfoCase == Strings.GetString2(13206))
                        AddElementSW(Strings.GetString2(13206), Functions.CString(proj.Rows[0][Strings.GetString2(13206)]));
                    else if (InfoCase == Strings.GetString2(150364))
                        ShowImageSW(Functions.CImage(proj.Rows[0][Strings.GetString2(7304)]));
                }
            }
        }
        /// <summary>
        /// Same pattern as groups plus a fifth key, 19232, shown under label 19254; the 112104 key
        /// reads column 183100.
        /// </summary>
        void RefreshBranchesInfo(string c)
        {
            DataTable bran = Functions.GetTable(
                string.Concat(Strings.GetString2(194276), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct);
            if (bran.Rows.Count > 0)
            {
                for (int I = 0; I < BranchesInfo.Count; I++)
                {
                    string InfoCase = BranchesInfo[I];
                    if (InfoCase is null) continue;
                    if (InfoCase == Strings.GetString2(49420))
                        AddElementSW(Strings.GetString2(85392), Functions.CString(bran.Rows[0][Strings.GetString2(49420)]));
                    else if (InfoCase == Strings.GetString2(112104))
                        AddElementSW(Strings.GetString2(112104), Functions.CString(bran.Rows[0][Strings.GetString2(183100)]));
                    else if (InfoCase == Strings.GetString2(19232))
                        AddElementSW(Strings.GetString2(19254), Functions.CString(bran.Rows[0][Strings.GetString2(19232)]));
                    else if (InfoCase == Strings.GetString2(13206))
                        AddElementSW(Strings.GetString2(13206), Functions.CString(bran.Rows[0][Strings.GetString2(13206)]));
                    else if (InfoCase == Strings.GetString2(150364))
                        ShowImageSW(Functions.CImage(bran.Rows[0][Strings.GetString2(7304)]));
                }
            }
        }
        /// <summary>
        /// Same four-key pattern as groups; the 112104 key reads column 30210.
        /// </summary>
        void RefreshCostCentersInfo(string c)
        {
            DataTable costcent = Functions.GetTable(
            string.Concat(Strings.GetString2(194356), c, Strings.GetString2(1378)), Classes.DataAccessingType.Direct);
            if (costcent.Rows.Count > 0)
            {
                for (int I = 0; I < CostCentersInfo.Count; I++)
                {
                    string InfoCase = CostCentersInfo[I];
                    if (InfoCase is null) continue;
                    if (InfoCase == Strings.GetString2(49420))
                        AddElementSW(Strings.GetString2(85392), Functions.CString(costcent.Rows[0][Strings.GetString2(49420)]));
                    else if (InfoCase == Strings.GetString2(112104))
                        AddElementSW(Strings.GetString2(112104), Functions.CString(costcent.Rows[0][Strings.GetString2(30210)]));
                    else if (InfoCase == Strings.GetString2(13206))
                        AddElementSW(Strings.GetString2(13206), Functions.CString(costcent.Rows[0][Strings.GetString2(13206)]));
                    else if (InfoCase == Strings.GetString2(150364))
                        ShowImageSW(Functions.CImage(costcent.Rows[0][Strings.GetString2(7304)]));
                }
            }
        }
        #region ---------------------------- Showing and Inserting Rows Ways -----------------------------
        /// <summary>
        /// Expands the picture panel only when there is an image, and collapses it for null. Each
        /// display starts with the panel collapsed and the image cleared, so a previous card's
        /// picture is never left showing.
        /// </summary>
        void ShowImageSW(System.Drawing.Image I)
        {
            if (I != null)
            {
                MainSplit.Panel2Collapsed = false;
                ImageCardMaster.Image = I;
            }
            else
            {
                MainSplit.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Adds a row whose label passes through Translator.Term.
        /// </summary>
        iGRow AddElementSW(string W, string A)                             
        {
            return AddElementSW(W, A, true);
        }

        /// <summary>
        /// dd1 decides whether the label passes through Translator.Term. Passing false keeps stored
        /// or already composed labels unchanged.
        /// </summary>
        iGRow AddElementSW(string W, string A, bool dd1)
        {
            if (dd1)
                W = Translator.Term(W);
            return this.InsertElementSW(W, A);
        }
        /// <summary>
        /// Appends a row and writes the label and value into the columns keyed 194436 and 194452,
        /// which PrepareThis creates. The row is returned so callers can style it further.
        /// </summary>
        iGRow InsertElementSW(string W, string A)
        {
            iGRow Ip = MainInfoBox.Rows.Add();
            Ip.Cells[Strings.GetString2(194436)].Value = W;
            Ip.Cells[Strings.GetString2(194452)].Value = A;
            return Ip;
        }
        #endregion ---------------------------- Showing and Inserting Rows Ways -----------------------------

        /// <summary>
        /// Designer layout: a horizontal split with the grid on top and the picture below, the
        /// lower panel starting collapsed. The form is TopMost at 0.9 opacity, and the grid is
        /// read-only with its header hidden. Load and Shown are wired here; Load fires first, so
        /// PrepareThis has run when ShowMeAutoLoadCr asks for a card.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainSplit = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.MainInfoBox = new Dalratra.Controls.ForProgram.EGrid();
            this.MainInfoBoxDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.MainInfoBoxDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.MainInfoBoxRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ImageCardMaster = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainInfoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageCardMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // MainSplit
            // 
            this.MainSplit.BackColor = System.Drawing.Color.White;
            this.MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplit.Location = new System.Drawing.Point(0, 0);
            this.MainSplit.Name = Strings.GetString2(194910);
            this.MainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplit.Panel1
            // 
            this.MainSplit.Panel1.Controls.Add(this.MainInfoBox);
            this.MainSplit.Panel1Word = "";
            // 
            // MainSplit.Panel2
            // 
            this.MainSplit.Panel2.Controls.Add(this.ImageCardMaster);
            this.MainSplit.Panel2Collapsed = true;
            this.MainSplit.Panel2Word = "";
            this.MainSplit.Size = new System.Drawing.Size(225, 174);
            this.MainSplit.SplitterDistance = 100;
            this.MainSplit.TabIndex = 0;
            // 
            // MainInfoBox
            // 
            this.MainInfoBox.AutoFillColumnSize = false;
            this.MainInfoBox.BackColor = System.Drawing.Color.White;
            this.MainInfoBox.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.None;
            this.MainInfoBox.DefaultCol.CellStyle = this.MainInfoBoxDefaultCellStyle;
            this.MainInfoBox.DefaultCol.ColHdrStyle = this.MainInfoBoxDefaultColHdrStyle;
            this.MainInfoBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainInfoBox.FieldsToFill = "";
            this.MainInfoBox.Font = new System.Drawing.Font(Strings.GetString2(1246), 8.5F);
            this.MainInfoBox.ForeColor = System.Drawing.Color.Black;
            this.MainInfoBox.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;
            this.MainInfoBox.Header.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.MainInfoBox.Header.AutoHeightEvents = TenTec.Windows.iGridLib.iGHdrAutoHeightFlags.None;
            this.MainInfoBox.Header.BackColor = System.Drawing.Color.White;
            this.MainInfoBox.Header.Visible = false;
            this.MainInfoBox.Location = new System.Drawing.Point(0, 0);
            this.MainInfoBox.Name = Strings.GetString2(3506);
            this.MainInfoBox.ReadOnly = true;
            this.MainInfoBox.RecalcCol1 = false;
            this.MainInfoBox.RowHeader.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.MainInfoBox.RowHeader.BackColor = System.Drawing.Color.White;
            this.MainInfoBox.RowHeader.DrawSystem = false;
            this.MainInfoBox.RowHeader.Visible = true;
            this.MainInfoBox.RowHieght = 16;
            this.MainInfoBox.RowTextCol.CellStyle = this.MainInfoBoxRowTextColCellStyle;
            this.MainInfoBox.ScrollBarSettings.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.MainInfoBox.ScrollBarSettings.Opacity = 0.8D;
            this.MainInfoBox.ScrollBarSettings.ThumbTrack = false;
            this.MainInfoBox.Size = new System.Drawing.Size(225, 174);
            this.MainInfoBox.StayInEditMode = true;
            this.MainInfoBox.TabIndex = 1;
            this.MainInfoBox.TreeCol = null;
            this.MainInfoBox.TreeLines.Color = System.Drawing.Color.Black;
            this.MainInfoBox.UseProgramStyle = false;
            this.MainInfoBox.UseUltraColors = true;
            this.MainInfoBox.UseWaitCursor = false;
            this.MainInfoBox.Word = "";
            // 
            // ImageCardMaster
            // 
            this.ImageCardMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImageCardMaster.Location = new System.Drawing.Point(0, 0);
            this.ImageCardMaster.Name = Strings.GetString2(89128);
            this.ImageCardMaster.Size = new System.Drawing.Size(150, 46);
            this.ImageCardMaster.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImageCardMaster.TabIndex = 0;
            this.ImageCardMaster.TabStop = false;
            // 
            // InformationsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainSplit);
            this.Font = new System.Drawing.Font(Strings.GetString2(3868), 8.5F);
            this.Name = Strings.GetString2(21694);
            this.Opacity = 0.9D;
            this.Text = Strings.GetString2(194918);
            this.TopMost = true;
            this.UseMyContextMenu = true;
            this.Word = Strings.GetString2(194918);
            this.Load += new System.EventHandler(this.InfoForm_Load);
            this.Shown += new System.EventHandler(this.ShowMeAutoLoadCr);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainInfoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageCardMaster)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore 0162
