/*
 * Runs one web mission over a list of agents and drives the embedded browser through it. ShowMe
 * reads the mission record and its steps grid of URL templates, and the agents grid is filled from
 * the agent-ID and agents-group filters. A start/stop button or F5 checks that both grids have
 * rows, then a 2-second refresh timer takes one agent per tick. On each such tick it writes the
 * agent's key into the mission row, expands a step's URL template, navigates the browser to it and
 * ticks the agent's Done cell. A 1-second step timer walks the steps grid, but it does nothing
 * while the refresh timer runs, the browser is busy or a step is flagged running. When the agents
 * run out, the refresh timer stops and the form closes if "Close after done" is checked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalratra.Classes;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Chating
{
    /// <summary>
    /// Form whose private fields carry the run state between the two timer handlers. ShowMe sets
    /// missionKey and missionRow before the parameterless ShowMe call, so they are in place when
    /// the designer-wired load events run.
    /// </summary>
    public class WebChatMission : Dalratra.Controls.Forms.XtrForm
    {
        #region Variables

            /// <summary>
            /// Created on the first start and reused afterwards; while it is null, IsRunning reads
            /// false.
            /// </summary>
            private Timer stepTimer = null;
            /// <summary>
            /// Steps-grid row selected for every agent in ProcessNextRow; no code here changes it
            /// from 0.
            /// </summary>
            private int currentStepIndex = 0;
            /// <summary>
            /// Key passed to ShowMe; it is used both to read the mission record and to load the
            /// steps grid.
            /// </summary>
            private string missionKey = "";
            public Strings4AndInt2 Steps;
            public Dalratra.Classes.TBReader Db = null;
            /// <summary>
            /// Mission record read in ShowMe; ProcessNextRow writes the current agent's key into it
            /// before expanding URL templates against it. It stays null if the lookup returned no
            /// row.
            /// </summary>
            private DataRow missionRow = null;
            /// <summary>
            /// Set only when ShowMe receives a GUID; OnFormLoad uses it to prefill the agent ID
            /// search.
            /// </summary>
            private string onKey = "";
            private Control clickedControl = null;
            /// <summary>
            /// Its parity picks the branch in ProcessNextRow, and the step timer also uses it as
            /// the steps-grid index. It is reset to 0 on each start.
            /// </summary>
            private int stepCounter = 0;
            /// <summary>
            /// Agents-grid row being processed; it is -1 before the first row, so the first
            /// increment reaches row 0.
            /// </summary>
            private int currentRowIndex = -1;
            private bool isStepRunning = false;
            /// <summary>
            /// True while the refresh timer runs; step ticks return at once while it is set.
            /// </summary>
            private bool isRefreshing = false;
            ThreeStringsValues searchOptions;
            private string[] columnKeys = null;

            /// <summary>
            /// Created on the first agents load and ticking every 2000 ms; it drives the per-agent
            /// navigation.
            /// </summary>
            private Timer refreshTimer = null;
        #endregion


        public WebChatMission()
        {
            InitializeComponent();

            // OnFormClosed removes this handler again, so the two calls must stay paired for a
            // closed form to stop reacting to F5.
            Elegant.Ui.InputSpy.AddKeyDownEventHandler(OnInputSpyKeyDown);
        }

        private void OnInputSpyKeyDown(object sender, Elegant.Ui.InputSpyKeyEventArgs e)
        {
            Keys pressedKey = e.KeyCode;
            // Only F5 is handled, and it can only start a run; pausing needs one of the start/stop
            // buttons.
            if (pressedKey != Keys.F5) return;

            if (!IsRunning) IsRunning = true;
        }

        private static string EscapeSqlText(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. it's
            // becomes it''s; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region ShowMe

            /// <summary>
            /// Stores the keys, locks the two search controls through the library helper, reads the
            /// mission record, then shows the form. OnKey is ignored unless it is a GUID.
            /// </summary>
            public void ShowMe(string BTp, string OnKey)
            {
                if (Functions.IsGuid(OnKey)) onKey = OnKey;

                missionKey = BTp;
                Dalratra.Controls.ControlsLibraries.AddControlsNeededLocker(null, agentIdSearch, agentsGroupSearch);

                // The query is built from SmallTalkTxt fragments with the escaped mission key in
                // quotes; only the first returned row is kept.
                TBReader reader = Functions.GetTBReader(SmallTalkTxt.ReadTab + SmallTalkTxt.WebChatMissions
                    + SmallTalkTxt.anyC + EscapeSqlText(missionKey) + SmallTalkTxt.SingleQuotation, DataAccessingType.System);

                if (reader.Read()) missionRow = reader.CurrentRow;

                // OnFormWillBeLoad and OnFormLoaded are wired by the designer (InitializeComponent).

                ShowMe();
            }

            private void OnFormWillBeLoad(object sender, EventArgs e)
            {
                PrepareForm();
                AddGridColumns();
            }

            private void OnFormLoaded(object sender, EventArgs e)
            {
                XtrGridTools.ShowGridData(stepsGrid, missionKey);
                // Both grids end up read-only after loading; the designer already makes the steps
                // grid read-only.
                agentsGrid.ReadOnly = stepsGrid.ReadOnly = true;
            }

            private void PrepareForm()
            {
                treePanel.IsExpand = false;
                treePanel.Visible = false;
                ribbon.CurrentTabPage = ribbon.TabPages[0];
                // FormClosed is subscribed here, once per FormWillBeLoad.
                FormClosed += new FormClosedEventHandler(OnFormClosed);
                // Going through IsRunning resets the button images; because the step timer is
                // still null, StopSteps returns before it changes the captions.
                IsRunning = false;
            }

            private void OnFormClosed(object sender, FormClosedEventArgs e)
            {
                Elegant.Ui.InputSpy.RemoveKeyDownEventHandler(OnInputSpyKeyDown);
                if (stepTimer != null) stepTimer.Stop();
                if (refreshTimer != null) refreshTimer.Stop();
            }

            /// <summary>
            /// The steps grid gets a key column plus two script columns that share the same six
            /// script kinds. The agents grid's columns are keyed to match the agent query's
            /// columns, so LoadAgents can copy values by key.
            /// </summary>
            private void AddGridColumns()
            {
                stepsGrid.AddTextColumn(SmallTalkTxt.wubc_Key, SmallTalkTxt.wubc_Text, 125, true);

                List<TowStringsValue> scriptTypes = new List<TowStringsValue>();
                scriptTypes.Add(new TowStringsValue(SmallTalkTxt.wubc_Script, ProgramLanguage.Term(SmallTalkTxt.Script)));
                scriptTypes.Add(new TowStringsValue(SmallTalkTxt.wubc_SaveinField, ProgramLanguage.Term(SmallTalkTxt.SaveInField)));
                scriptTypes.Add(new TowStringsValue(SmallTalkTxt.wubc_SaveinTable, ProgramLanguage.Term(SmallTalkTxt.SaveinTable)));
                scriptTypes.Add(new TowStringsValue(SmallTalkTxt.wubc_SaveWhere, ProgramLanguage.Term(SmallTalkTxt.SaveWhere)));
                scriptTypes.Add(new TowStringsValue(SmallTalkTxt.wubc_Accounts, ProgramLanguage.Term(SmallTalkTxt.Accounts)));
                scriptTypes.Add(new TowStringsValue(SmallTalkTxt.wubc_Cards, ProgramLanguage.Term(SmallTalkTxt.Cards)));
                XtrGridTools.AddScriptCol(stepsGrid, SmallTalkTxt.wubc_Value, SmallTalkTxt.SaveInField, "", 200, false, scriptTypes);
                XtrGridTools.AddScriptCol(stepsGrid, SmallTalkTxt.wubc_SaveWhere, SmallTalkTxt.wubc_Accounts, "", 200, false, scriptTypes, true);

            agentsGrid.AddBoolean(SmallTalkTxt.wcmrc_Done, SmallTalkTxt.wcmrc_Done);
            agentsGrid.AddNumber(SmallTalkTxt.wcmrc_Sorted, SmallTalkTxt.wcmrc_OrdnotNumber, false, "", "", "0");
            agentsGrid.AddTextColumn(SmallTalkTxt.wcmrc_GetValue, SmallTalkTxt.wcmc_GetValue, 125, false);
            agentsGrid.AddTextColumn(SmallTalkTxt.wcmrc_GetSource, SmallTalkTxt.wcmrc_GetSource, 125, false);
            agentsGrid.AddTextColumn(SmallTalkTxt.wcmc_GetWhere, SmallTalkTxt.wcmc_GetWhere, 125, false);
            agentsGrid.AddTextColumn(SmallTalkTxt.wcmc_GetWord, SmallTalkTxt.wcmc_GetWord, 125, false);
            }

            /// <summary>
            /// Reflects only the step timer, so the refresh timer's agent walk can still be going
            /// after this reads false.
            /// </summary>
            private bool IsRunning
            {
                get
                {
                    if (stepTimer == null) return false;
                    return stepTimer.Enabled;
                }
                set
                {
                    if (value) StartSteps();
                    else StopSteps();
                }
            }

            /// <summary>
            /// Shows a tip and fails when the steps grid is empty. Otherwise it loads the agents,
            /// which also starts the refresh timer even when none are found, and succeeds only if
            /// at least one agent row came back.
            /// </summary>
            private bool PrepareToStart()
            {
                if (stepsGrid.Rows.Count < 1)
                {
                    ShowTip(ribbon, ProgramLanguage.Term(SmallTalkTxt.ThereIsNoRowData));
                    return false;
                }

                LoadAgents();

                return agentsGrid.Rows.Count > 0;
            }
            #region ClickedControl

            private Control ClickedControl
            {
                get { return clickedControl; }
            }

            /// <summary>
            /// scanButton, textSearchButton and startStopButton all use this handler, so all three
            /// toggle the same run.
            /// </summary>
            private void OnStartStopClick(object sender, EventArgs e)
            {
                clickedControl = (Control)sender;
                IsRunning = !IsRunning;
            }
            #endregion

            /// <summary>
            /// The images are reset even before a timer exists; the captions change only once a
            /// timer has been stopped.
            /// </summary>
            private void StopSteps()
            {
                startStopButton.Image = textSearchButton.Image = scanButton.Image = Dalratra.Properties.Resources.Pic035;

                if (stepTimer == null) return;

                stepTimer.Stop();

                startStopButton.Text = textSearchButton.Text = scanButton.Text = ProgramLanguage.Term(SmallTalkTxt.mWMC_Start);
            }

            /// <summary>
            /// The counters are reset after PrepareToStart has already started the refresh timer,
            /// so step ticks stay blocked until the agent walk ends.
            /// </summary>
            private void StartSteps()
            {
                if (!PrepareToStart()) return;

                if (stepTimer == null)
                {
                    stepTimer = new Timer();
                    stepTimer.Interval = 1000;
                    stepTimer.Tick += new EventHandler(OnStepTimerTick);
                }
                stepCounter = 0;
                currentRowIndex = -1;

                stepTimer.Start();

                startStopButton.Image = textSearchButton.Image = scanButton.Image = Dalratra.Properties.Resources.Pic033;
                startStopButton.Text = textSearchButton.Text = scanButton.Text = ProgramLanguage.Term(SmallTalkTxt.mWMC_Pause);
            }

            private bool IsBrowserBusy
            {
                get { return browser.IsBusy; }
            }

            /// <summary>
            /// Each allowed tick advances stepCounter first and then selects that steps-grid row,
            /// so row 0 is never selected here. With 3 steps, if the counter is still 0 when step
            /// ticks resume, ticks select rows 1 and 2 and the next tick (index 3) stops the run.
            /// </summary>
            private void OnStepTimerTick(object sender, EventArgs e)
            {
                if (isStepRunning || isRefreshing || IsBrowserBusy) return;
                stepCounter++;

                if (SelectRowIfExists(stepCounter, stepsGrid))
                {
                    isStepRunning = true;
                    isStepRunning = false;
                }
                else IsRunning = false;
            }

            /// <summary>
            /// Only the upper bound is checked; the callers' indexes start at 0 or above.
            /// </summary>
            private bool SelectRowIfExists(int index, Dalratra.Controls.XtraControls.XtrGrid.xGrid grid)
            {
                if (index < grid.Rows.Count)
                {
                    HighlightRow(index, grid);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// The loops rely on deselecting removing the entry from the selected collection, which
            /// lets them end when it is empty.
            /// </summary>
            private void HighlightRow(int index, Dalratra.Controls.XtraControls.XtrGrid.xGrid grid)
            {
                #region Clear The Row Before

                while (grid.SelectedRows.Count > 0)
                    grid.SelectedRows[0].Selected = false;

                while (grid.SelectedCells.Count > 0)
                    grid.SelectedCells[0].Selected = false;
                #endregion

                grid.CurRow = grid.Rows[index];
                grid.Rows[index].Selected = true;
            }

            /// <summary>
            /// Joins with the and fragment when where already has text, then appends the lIdC and
            /// equal fragments and the condition wrapped in single quotes.
            /// </summary>
            private string AddWhere(string where, string condition)
            {
                #region AddWhere

                if (!where.NoText()) where += SmallTalkTxt.and;

                return where + SmallTalkTxt.lIdC + SmallTalkTxt.equal
                    + SmallTalkTxt.SingleQuotation + condition + SmallTalkTxt.SingleQuotation;
                #endregion
            }

            /// <summary>
            /// Shows the refresh page, builds the filter from whichever search controls hold a
            /// value, fills the agents grid and starts the refresh timer.
            /// </summary>
            private void LoadAgents()
            {
                refreshTabPage.Visible = true;
                ribbon.CurrentTabPage = refreshTabPage;

                currentRowIndex = -1;
                string where = "";
                if (!agentIdSearch.IsEmpty)
                    where = AddWhere(where, SmallTalkTxt.AgentsIDName + SmallTalkTxt.equalC + SmallTalkTxt.SingleQuotation
                        + EscapeSqlText(agentIdSearch.Value) + SmallTalkTxt.SingleQuotation);

                if (!agentsGroupSearch.IsEmpty)
                    where = AddWhere(where, Dalratra.Classes.DatabaseValues.AgentsGroupCondition(agentsGroupSearch.Value, SmallTalkTxt.GroupIDName));

                // Statement 16 is the base agent query; ordering by the ordinal fragment fixes the
                // order in which the refresh timer walks the agents.
                string select = Functions.GetSelectStatement(16);
                if (!where.NoText()) select += SmallTalkTxt.WhereC + where;
                TBReader reader = Functions.GetTBReader(select + SmallTalkTxt.anyC + SmallTalkTxt.Ordinal, DataAccessingType.System);

                // Rows are sized from the reader count first so that CurrentRowIndex can address
                // them directly.
                XtrGridTools.SetRowsCount(reader.Count, agentsGrid);
                while (reader.Read())
                {
                    agentsGrid.Rows[reader.CurrentRowIndex].Key = reader.GetString(SmallTalkTxt.wcmrc_ControlName);

                    foreach (TenTec.Windows.iGridLib.iGCol column in agentsGrid.Cols)
                    {
                        // Only the column key is upper-cased, so the control-name constant must be
                        // upper-case to match. That column becomes the row key, which
                        // ProcessNextRow writes into the mission row, and every other column is
                        // copied from the reader column with the same key.
                        string key = column.Key.ToUpper();
                        if (key == null || (key != SmallTalkTxt.wcmrc_ControlName)) agentsGrid[column.Key, reader.CurrentRowIndex] = reader[column.Key];
                    }
                }
                
                StartRefreshTimer();
            }

            private void StartRefreshTimer()
            {
                if (refreshTimer == null)
                {
                    refreshTimer = new Timer();
                    refreshTimer.Interval = 2000;
                    refreshTimer.Tick += new EventHandler(OnRefreshTimerTick);
                }

                refreshTimer.Start();
                isRefreshing = true;
            }
            #region StopRefreshTimer()

            /// <summary>
            /// Stopping the agent walk also closes the form when the checkbox is checked, which is
            /// its designer default.
            /// </summary>
            private void StopRefreshTimer()
            {
                refreshTimer.Stop();
                isRefreshing = false;

                if (closeAfterDoneCheckBox.Checked) Close();
            }
            #endregion

            /// <summary>
            /// True marks the current agent Done. False means the walk went past the last agent,
            /// and the decrement moves currentRowIndex back to the last real row.
            /// </summary>
            private void OnRefreshTimerTick(object sender, EventArgs e)
            {
                if (ProcessNextRow()) agentsGrid[SmallTalkTxt.wcmrc_Done, currentRowIndex] = true;
                else currentRowIndex--;
            }

            /// <summary>
            /// An even stepCounter processes the next agent and an odd one only flips the parity.
            /// Every path except the end of the grids returns true.
            /// </summary>
            private bool ProcessNextRow()
            {
                switch (stepCounter % 2)
                {
                    case 0:
                        currentRowIndex++;

                        // Passing the end of either grid ends the agent walk.
                        if (!SelectRowIfExists(currentRowIndex, agentsGrid) || !SelectRowIfExists(currentStepIndex, stepsGrid))
                        {
                            #region Stop Web Process And Close XtrTabPanel

                            StopRefreshTimer();
                            return false;
                            #endregion
                        }
                        #region Action

                        // The step's NM cell holds the URL template.
                        string url = Functions.CString(stepsGrid[SmallTalkTxt.NM, currentStepIndex]);
                        missionRow[SmallTalkTxt.wcmrc_ControlName] = agentsGrid.Rows[currentRowIndex].Key;

                        #region GetScript

                        // A template that starts with the OnlyInAccounts marker (after trimming
                        // and upper-casing) is expanded and then run as a statement whose string
                        // result becomes the URL. Any other template is only expanded with
                        // ReplaceParams' false option.
                        if (url.Trim().ToUpper().StartsWith(SmallTalkTxt.wubc_OnlyInAccounts))
                            url = Functions.GetString(Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.ReplaceParams(url, missionRow), DataAccessingType.System);
                        else url = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.ReplaceParams(url, missionRow, false);

                        url = SpHTMLTools.GetUtfLocFromString(url, false);

                        #endregion

                        // Navigating returns without touching stepCounter, so the parity stays
                        // even and the next tick moves to the next agent: from 0, ticks navigate
                        // for agents 0, 1 and 2 in turn.
                        if (!url.NoText())
                        {
                            browser.Navigate(url.Trim());
                            #region Go For Next
                            return true;
                            #endregion
                        }
                        #endregion
                        break;

                    case 1:
                        break;
                }

                // Reached on an empty URL or an odd counter. If agent 1's URL is empty, the
                // counter turns odd and row 1 is marked Done. The next tick only flips the counter
                // back and marks row 1 Done again, and the tick after that moves to agent 2.
                stepCounter++;
                if (browser.Url != null) urlText.Text = Functions.CString(browser.Url.AbsolutePath);

                return true;
            }

            /// <summary>
            /// Maps a card type to the columns searched for it; Items and unlisted types give an
            /// empty array.
            /// </summary>
            private string[] GetSearchColumns(ICardType cardType)
            {
                List<string> columns = new List<string>();

                switch (cardType)
                {
                    case ICardType.AgentsCards:
                        columns.Add(SmallTalkTxt.wcmrc_GetValue);
                        columns.Add(SmallTalkTxt.wcmc_GetWord);
                        break;

                    case ICardType.MainAccounts:
                    case ICardType.NormalAccounts:
                    case ICardType.AllAccounts:
                        columns.Add(SmallTalkTxt.AccountName);
                        columns.Add(SmallTalkTxt.AccountID);
                        break;

                    case ICardType.Items:
                        break;
                }

                return columns.ToArray();
            }

            /// <summary>
            /// During Navigating, browser.Url still holds the previous page, so the path shown is
            /// the old one until OnBrowserNavigated updates it.
            /// </summary>
            private void OnBrowserNavigating(object sender, WebBrowserNavigatingEventArgs e)
            {
                if (browser.Url != null) urlText.Text = browser.Url.AbsolutePath;
            }

            private void OnBrowserNavigated(object sender, WebBrowserNavigatedEventArgs e)
            {
                if (browser.Url != null) urlText.Text = browser.Url.AbsolutePath;
            }
            #endregion

            /// <summary>
            /// Runs only when ShowMe stored a GUID key; a positive count from the lookup query
            /// prefills the agent ID search with it.
            /// </summary>
            private void OnFormLoad(object sender, EventArgs e)
            {
                if (!onKey.NoText())
                {
                    if (Functions.GetNumber(SmallTalkTxt.SelectC + SmallTalkTxt.AgentIDField + SmallTalkTxt.equalC
                        + SmallTalkTxt.SingleQuotation + onKey + SmallTalkTxt.SingleQuotation, DataAccessingType.System) > 0d)
                        agentIdSearch.Value = onKey;
                    else if (Functions.GetNumber(SmallTalkTxt.SelectC + SmallTalkTxt.AgentIDField + SmallTalkTxt.equalC
                        + SmallTalkTxt.SingleQuotation + onKey + SmallTalkTxt.SingleQuotation, DataAccessingType.System) > 0d)
                        agentsGroupSearch.Value = onKey;
                }
            }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Lays out three ribbon pages, each showing its own panel: main with the steps grid,
            /// browser, and refresh with the agents grid. It also wires the three start/stop
            /// buttons, the browser navigation events and the form's load events.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebChatMission));
                this.ribbon = new Dalratra.Controls.Ribbon.ObdavoRibbon();
                this.applicationMenu = new Dalratra.Controls.Ribbon.ObdavoApplicationMenu();
                this.mainTabPage = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
                this.obdavoRibbonGroup2 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
                this.scanButton = new Dalratra.Controls.Ribbon.ObdavoButton();
                this.obdavoRibbonGroup3 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
                this.searchPanel = new Dalratra.Controls.Ribbon.ObdavoTranparentPanel();
                this.agentsGroupSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
                this.agentIdSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
                this.obdavoRibbonGroup4 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
                this.optionsPanel = new Dalratra.Controls.Ribbon.ObdavoTranparentPanel();
                this.closeAfterDoneCheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
                this.mainPanel = new Dalratra.Controls.Ribbon.ObdavoPanel();
                this.stepsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
                this.stepsGridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
                this.stepsGridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
                this.stepsGridRowTextCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
                this.browserTabPage = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
                this.obdavoRibbonGroup1 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
                this.textSearchButton = new Dalratra.Controls.Ribbon.ObdavoButton();
                this.urlText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
                this.browserPanel = new Dalratra.Controls.Ribbon.ObdavoPanel();
                this.browser = new exBrowser();
                this.refreshTabPage = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
                this.RgRefresh = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
                this.refreshButton = new Dalratra.Controls.Ribbon.ObdavoButton();
                this.startStopButton = new Dalratra.Controls.Ribbon.ObdavoButton();
                this.refreshPanel = new Dalratra.Controls.Ribbon.ObdavoPanel();
                this.agentsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
                this.agentsGridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
                this.agentsGridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
                this.agentsGridRowTextCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
                this.treePanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
                this.panelList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
                this.TbTree = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
                this.TbMoreOptions = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
                this.optionsCheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
                this.formFrameSkinner = new Elegant.Ui.FormFrameSkinner();
                ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.mainTabPage)).BeginInit();
                this.mainTabPage.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup2)).BeginInit();
                this.obdavoRibbonGroup2.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup3)).BeginInit();
                this.obdavoRibbonGroup3.SuspendLayout();
                this.searchPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup4)).BeginInit();
                this.obdavoRibbonGroup4.SuspendLayout();
                this.optionsPanel.SuspendLayout();
                this.mainPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.stepsGrid)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.browserTabPage)).BeginInit();
                this.browserTabPage.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup1)).BeginInit();
                this.obdavoRibbonGroup1.SuspendLayout();
                this.browserPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.refreshTabPage)).BeginInit();
                this.refreshTabPage.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.RgRefresh)).BeginInit();
                this.RgRefresh.SuspendLayout();
                this.refreshPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.agentsGrid)).BeginInit();
                this.treePanel.SuspendLayout();
                this.panelList.SuspendLayout();
                this.TbMoreOptions.SuspendLayout();
                this.SuspendLayout();
                // 
                // ribbon
                // 
                this.ribbon.ActiveCommandsPreview = false;
                this.ribbon.ApplicationMenu = this.applicationMenu;
                this.ribbon.ApplicationPopupContextMenu = null;
                this.ribbon.ApplicationText = null;
                this.ribbon.ButtonCaption = "Application";
                this.ribbon.Caption = null;
                this.ribbon.CurrentTabPage = this.browserTabPage;
                this.ribbon.Dock = System.Windows.Forms.DockStyle.Top;
                this.ribbon.Location = new System.Drawing.Point(0, 0);
                this.ribbon.MenuStrip = null;
                this.ribbon.Name = "ribbon";
                this.ribbon.PopupContextMenu = null;
                this.ribbon.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.BelowRibbon;
                this.ribbon.QuickAccessToolbarPopupContextMenu = null;
                this.ribbon.Size = new System.Drawing.Size(737, 144);
                this.ribbon.TabIndex = 7;
                this.ribbon.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
            this.mainTabPage,
            this.browserTabPage,
            this.refreshTabPage});
                this.ribbon.Text = "";
                // 
                // applicationMenu
                // 
                this.applicationMenu.PopupPlacementMode = Elegant.Ui.PopupPlacementMode.Left;
                // 
                // mainTabPage
                // 
                this.mainTabPage.Controls.Add(this.obdavoRibbonGroup2);
                this.mainTabPage.Controls.Add(this.obdavoRibbonGroup3);
                this.mainTabPage.Controls.Add(this.obdavoRibbonGroup4);
                this.mainTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
                this.mainTabPage.ForDatabase = false;
                this.mainTabPage.IsPublic = true;
                this.mainTabPage.Location = new System.Drawing.Point(0, 0);
                this.mainTabPage.MyPanel = this.mainPanel;
                this.mainTabPage.Name = "mainTabPage";
                this.mainTabPage.Size = new System.Drawing.Size(737, 95);
                this.mainTabPage.TabIndex = 0;
                this.mainTabPage.Text = "Main";
                this.mainTabPage.Word = "Main";
                // 
                // obdavoRibbonGroup2
                // 
                this.obdavoRibbonGroup2.Controls.Add(this.scanButton);
                this.obdavoRibbonGroup2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                this.obdavoRibbonGroup2.Location = new System.Drawing.Point(4, 3);
                this.obdavoRibbonGroup2.Name = "obdavoRibbonGroup2";
                this.obdavoRibbonGroup2.Size = new System.Drawing.Size(51, 88);
                this.obdavoRibbonGroup2.TabIndex = 3;
                this.obdavoRibbonGroup2.Word = "";
                // 
                // scanButton
                // 
                this.scanButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
                this.scanButton.LargeImages.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("24", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic035)))});
                this.scanButton.Location = new System.Drawing.Point(4, 2);
                this.scanButton.MyCommand = "";
                this.scanButton.Name = "scanButton";
                this.scanButton.Size = new System.Drawing.Size(42, 66);
                this.scanButton.StartLocation = new System.Drawing.Point(0, 0);
                this.scanButton.TabIndex = 8;
                this.scanButton.Text = "Applay";
                this.scanButton.Word = "Applay";
                this.scanButton.Click += new System.EventHandler(this.OnStartStopClick);
                // 
                // obdavoRibbonGroup3
                // 
                this.obdavoRibbonGroup3.Controls.Add(this.searchPanel);
                this.obdavoRibbonGroup3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                this.obdavoRibbonGroup3.Location = new System.Drawing.Point(57, 3);
                this.obdavoRibbonGroup3.Name = "obdavoRibbonGroup3";
                this.obdavoRibbonGroup3.Size = new System.Drawing.Size(353, 88);
                this.obdavoRibbonGroup3.TabIndex = 4;
                this.obdavoRibbonGroup3.Word = "";
                // 
                // searchPanel
                // 
                this.searchPanel.BackColor = System.Drawing.SystemColors.Control;
                this.searchPanel.Controls.Add(this.agentsGroupSearch);
                this.searchPanel.Controls.Add(this.agentIdSearch);
                this.searchPanel.Location = new System.Drawing.Point(3, 2);
                this.searchPanel.Name = "searchPanel";
                this.searchPanel.Size = new System.Drawing.Size(346, 66);
                this.searchPanel.TabIndex = 4;
                this.searchPanel.Text = "searchPanel";
                this.searchPanel.TabStop = false;
                // 
                // agentsGroupSearch
                // 
                this.agentsGroupSearch.ClearOnNew = true;
                this.agentsGroupSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
                this.agentsGroupSearch.DefaultValue = "";
                this.agentsGroupSearch.IsNeeded = false;
                this.agentsGroupSearch.IsUnique = false;
                this.agentsGroupSearch.Location = new System.Drawing.Point(1, 8);
                this.agentsGroupSearch.Margin = new System.Windows.Forms.Padding(1, 8, 1, 0);
                this.agentsGroupSearch.MaxLength = 256;
                this.agentsGroupSearch.Name = "agentsGroupSearch";
                this.agentsGroupSearch.RelatedLabel = null;
                this.agentsGroupSearch.SaveInField = "";
                this.agentsGroupSearch.SearchAutoType = ICardType.AgentsGroups;
                this.agentsGroupSearch.SearchCondition = "";
                this.agentsGroupSearch.Size = new System.Drawing.Size(274, 21);
                this.agentsGroupSearch.TabIndex = 2;
                this.agentsGroupSearch.LabelText = "Agents Group";
                this.agentsGroupSearch.TextEditorWidth = 199;
                this.agentsGroupSearch.Value = "";
                this.agentsGroupSearch.ValueEquation = "";
                this.agentsGroupSearch.Word = "Agents Group";
                // 
                // agentIdSearch
                // 
                this.agentIdSearch.ClearOnNew = true;
                this.agentIdSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
                this.agentIdSearch.DefaultValue = "";
                this.agentIdSearch.IsNeeded = false;
                this.agentIdSearch.IsUnique = false;
                this.agentIdSearch.Location = new System.Drawing.Point(1, 37);
                this.agentIdSearch.Margin = new System.Windows.Forms.Padding(1, 8, 1, 0);
                this.agentIdSearch.MaxLength = 256;
                this.agentIdSearch.Name = "agentIdSearch";
                this.agentIdSearch.RelatedLabel = null;
                this.agentIdSearch.SaveInField = "";
                this.agentIdSearch.SearchAutoType = ICardType.AgentsCards;
                this.agentIdSearch.SearchCondition = "";
                this.agentIdSearch.Size = new System.Drawing.Size(274, 21);
                this.agentIdSearch.TabIndex = 3;
                this.agentIdSearch.LabelText = "Agent ID";
                this.agentIdSearch.TextEditorWidth = 199;
                this.agentIdSearch.Value = "";
                this.agentIdSearch.ValueEquation = "";
                this.agentIdSearch.Word = "Agent ID";
                // 
                // obdavoRibbonGroup4
                // 
                this.obdavoRibbonGroup4.Controls.Add(this.optionsPanel);
                this.obdavoRibbonGroup4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                this.obdavoRibbonGroup4.Location = new System.Drawing.Point(412, 3);
                this.obdavoRibbonGroup4.Name = "obdavoRibbonGroup4";
                this.obdavoRibbonGroup4.Size = new System.Drawing.Size(170, 88);
                this.obdavoRibbonGroup4.TabIndex = 5;
                this.obdavoRibbonGroup4.Word = "";
                // 
                // optionsPanel
                // 
                this.optionsPanel.BackColor = System.Drawing.SystemColors.Control;
                this.optionsPanel.Controls.Add(this.closeAfterDoneCheckBox);
                this.optionsPanel.Location = new System.Drawing.Point(3, 2);
                this.optionsPanel.Name = "optionsPanel";
                this.optionsPanel.Size = new System.Drawing.Size(163, 66);
                this.optionsPanel.TabIndex = 4;
                this.optionsPanel.Text = "optionsPanel";
                this.optionsPanel.TabStop = false;
                // 
                // closeAfterDoneCheckBox
                // 
                this.closeAfterDoneCheckBox.Checked = true;
                this.closeAfterDoneCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                this.closeAfterDoneCheckBox.Location = new System.Drawing.Point(18, 18);
                this.closeAfterDoneCheckBox.Name = "closeAfterDoneCheckBox";
                this.closeAfterDoneCheckBox.Size = new System.Drawing.Size(128, 23);
                this.closeAfterDoneCheckBox.TabIndex = 0;
                this.closeAfterDoneCheckBox.Text = "Close after done";
                this.closeAfterDoneCheckBox.Word = "Close after done";
                // 
                // mainPanel
                // 
                this.mainPanel.Controls.Add(this.stepsGrid);
                this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.mainPanel.Location = new System.Drawing.Point(0, 144);
                this.mainPanel.Name = "mainPanel";
                this.mainPanel.Size = new System.Drawing.Size(737, 305);
                this.mainPanel.TabIndex = 11;
                // 
                // stepsGrid
                // 
                this.stepsGrid.AfectRowSaveEvent = false;
                this.stepsGrid.AllowAddRows = false;
                this.stepsGrid.AllowDeleteRows = false;
                this.stepsGrid.AllowUserToSortData = true;
                this.stepsGrid.AutoLoadData = true;
                this.stepsGrid.AutoSaveData = true;
                this.stepsGrid.BackColor = System.Drawing.Color.White;
                this.stepsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Solid;
                this.stepsGrid.ClearOnNew = true;
                this.stepsGrid.CurrencyField = "";
                this.stepsGrid.DefaultCol.CellStyle = this.stepsGridCellStyle;
                this.stepsGrid.DefaultCol.ColHdrStyle = this.stepsGridColHdrStyle;
                this.stepsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
                this.stepsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
                this.stepsGrid.Header.Height = 20;
                this.stepsGrid.IsNeeded = true;
                this.stepsGrid.Location = new System.Drawing.Point(0, 0);
                this.stepsGrid.MainField = "";
                this.stepsGrid.MinRowsCount = 0;
                this.stepsGrid.Name = "stepsGrid";
                this.stepsGrid.NeedToSetChange = true;
                this.stepsGrid.ProtectOnFailSaving = false;
                this.stepsGrid.RaiseChangeForAllColumnsData = false;
                this.stepsGrid.ReadOnly = true;
                this.stepsGrid.RecordGuideField = "";
                this.stepsGrid.RowTextCol.CellStyle = this.stepsGridRowTextCellStyle;
                this.stepsGrid.SaveinTable = "WebUpdatesNexts";
                this.stepsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
                this.stepsGrid.ShowAutoFilterRow = false;
                this.stepsGrid.ShowNumbers = true;
                this.stepsGrid.Size = new System.Drawing.Size(737, 305);
                this.stepsGrid.TabIndex = 0;
                this.stepsGrid.TreeCol = null;
                this.stepsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
                this.stepsGrid.UseProgramStyle = true;
                this.stepsGrid.WindowKey = "";
                this.stepsGrid.Word = "";
                // 
                // browserTabPage
                // 
                this.browserTabPage.Controls.Add(this.obdavoRibbonGroup1);
                this.browserTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
                this.browserTabPage.ForDatabase = false;
                this.browserTabPage.IsPublic = true;
                this.browserTabPage.Location = new System.Drawing.Point(0, 0);
                this.browserTabPage.MyPanel = this.browserPanel;
                this.browserTabPage.Name = "browserTabPage";
                this.browserTabPage.Size = new System.Drawing.Size(737, 95);
                this.browserTabPage.TabIndex = 0;
                this.browserTabPage.Text = "Browser";
                this.browserTabPage.Word = "Browser";
                // 
                // obdavoRibbonGroup1
                // 
                this.obdavoRibbonGroup1.Controls.Add(this.textSearchButton);
                this.obdavoRibbonGroup1.Controls.Add(this.urlText);
                this.obdavoRibbonGroup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                this.obdavoRibbonGroup1.Location = new System.Drawing.Point(4, 3);
                this.obdavoRibbonGroup1.Name = "obdavoRibbonGroup1";
                this.obdavoRibbonGroup1.Size = new System.Drawing.Size(387, 88);
                this.obdavoRibbonGroup1.TabIndex = 2;
                this.obdavoRibbonGroup1.Word = "";
                // 
                // textSearchButton
                // 
                this.textSearchButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
                this.textSearchButton.LargeImages.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("24", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic035)))});
                this.textSearchButton.Location = new System.Drawing.Point(4, 2);
                this.textSearchButton.MyCommand = "";
                this.textSearchButton.Name = "textSearchButton";
                this.textSearchButton.Size = new System.Drawing.Size(42, 66);
                this.textSearchButton.StartLocation = new System.Drawing.Point(0, 0);
                this.textSearchButton.TabIndex = 8;
                this.textSearchButton.Text = "Applay";
                this.textSearchButton.Word = "Applay";
                this.textSearchButton.Click += new System.EventHandler(this.OnStartStopClick);
                // 
                // urlText
                // 
                this.urlText.CharsList = "";
                this.urlText.ClearOnNew = true;
                this.urlText.IsNeeded = false;
                this.urlText.IsUnique = false;
                this.urlText.Location = new System.Drawing.Point(48, 22);
                this.urlText.Margin = new System.Windows.Forms.Padding(1, 20, 1, 0);
                this.urlText.MaxLength = 256;
                this.urlText.Name = "urlText";
                this.urlText.ReadOnly = true;
                this.urlText.RelatedLabel = null;
                this.urlText.ReserveWord = "";
                this.urlText.SaveInField = "";
                this.urlText.Size = new System.Drawing.Size(334, 22);
                this.urlText.TabIndex = 1;
                this.urlText.LabelText = "URL";
                this.urlText.TextEditorWidth = 229;
                this.urlText.ValueEquation = "";
                this.urlText.Word = "URL";
                // 
                // browserPanel
                // 
                this.browserPanel.Controls.Add(this.browser);
                this.browserPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.browserPanel.Location = new System.Drawing.Point(0, 144);
                this.browserPanel.Name = "browserPanel";
                this.browserPanel.Size = new System.Drawing.Size(737, 305);
                this.browserPanel.TabIndex = 10;
                this.browserPanel.Text = "browserPanel";
                this.browserPanel.Visible = false;
                // 
                // browser
                // 
                this.browser.AffectLinks = true;
                this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
                this.browser.Location = new System.Drawing.Point(0, 0);
                this.browser.MinimumSize = new System.Drawing.Size(20, 20);
                this.browser.Name = "browser";
                this.browser.Size = new System.Drawing.Size(737, 305);
                this.browser.TabIndex = 0;
                this.browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.OnBrowserNavigating);
                this.browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.OnBrowserNavigated);
                // 
                // refreshTabPage
                // 
                this.refreshTabPage.Controls.Add(this.RgRefresh);
                this.refreshTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
                this.refreshTabPage.ForDatabase = false;
                this.refreshTabPage.IsPublic = true;
                this.refreshTabPage.Location = new System.Drawing.Point(0, 0);
                this.refreshTabPage.MyPanel = this.refreshPanel;
                this.refreshTabPage.Name = "refreshTabPage";
                this.refreshTabPage.Size = new System.Drawing.Size(737, 95);
                this.refreshTabPage.TabIndex = 0;
                this.refreshTabPage.Text = "Refresh";
                this.refreshTabPage.Word = "Refresh";
                // 
                // RgRefresh
                // 
                this.RgRefresh.Controls.Add(this.refreshButton);
                this.RgRefresh.Controls.Add(this.startStopButton);
                this.RgRefresh.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                this.RgRefresh.Location = new System.Drawing.Point(4, 3);
                this.RgRefresh.Name = "RgRefresh";
                this.RgRefresh.Size = new System.Drawing.Size(95, 0);
                this.RgRefresh.TabIndex = 1;
                this.RgRefresh.Word = "";
                // 
                // refreshButton
                // 
                this.refreshButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
                this.refreshButton.LargeImages.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("24", ((System.Drawing.Image)(resources.GetObject("P86DPuNgHrj.Images"))))});
                this.refreshButton.Location = new System.Drawing.Point(14, 2);
                this.refreshButton.MyCommand = "";
                this.refreshButton.Name = "refreshButton";
                this.refreshButton.Size = new System.Drawing.Size(32, 0);
                this.refreshButton.StartLocation = new System.Drawing.Point(0, 0);
                this.refreshButton.TabIndex = 7;
                this.refreshButton.Text = "Refresh";
                this.refreshButton.Visible = false;
                this.refreshButton.Word = "Refresh";
                // 
                // startStopButton
                // 
                this.startStopButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
                this.startStopButton.LargeImages.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("24", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic035)))});
                this.startStopButton.Location = new System.Drawing.Point(48, 2);
                this.startStopButton.MyCommand = "";
                this.startStopButton.Name = "startStopButton";
                this.startStopButton.Size = new System.Drawing.Size(31, 0);
                this.startStopButton.StartLocation = new System.Drawing.Point(0, 0);
                this.startStopButton.TabIndex = 8;
                this.startStopButton.Text = "Applay";
                this.startStopButton.Word = "Applay";
                this.startStopButton.Click += new System.EventHandler(this.OnStartStopClick);
                // 
                // refreshPanel
                // 
                this.refreshPanel.Controls.Add(this.agentsGrid);
                this.refreshPanel.Controls.Add(this.treePanel);
                this.refreshPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.refreshPanel.Location = new System.Drawing.Point(0, 144);
                this.refreshPanel.Name = "refreshPanel";
                this.refreshPanel.Size = new System.Drawing.Size(737, 305);
                this.refreshPanel.TabIndex = 9;
                this.refreshPanel.Visible = false;
                // 
                // agentsGrid
                // 
                this.agentsGrid.AfectRowSaveEvent = false;
                this.agentsGrid.AllowAddRows = false;
                this.agentsGrid.AllowDeleteRows = true;
                this.agentsGrid.AllowUserToSortData = true;
                this.agentsGrid.AutoLoadData = true;
                this.agentsGrid.AutoSaveData = true;
                this.agentsGrid.BackColor = System.Drawing.Color.White;
                this.agentsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Solid;
                this.agentsGrid.ClearOnNew = true;
                this.agentsGrid.CurrencyField = "";
                this.agentsGrid.DefaultCol.CellStyle = this.agentsGridCellStyle;
                this.agentsGrid.DefaultCol.ColHdrStyle = this.agentsGridColHdrStyle;
                this.agentsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
                this.agentsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
                this.agentsGrid.Header.Height = 20;
                this.agentsGrid.IsNeeded = true;
                this.agentsGrid.Location = new System.Drawing.Point(0, 0);
                this.agentsGrid.MainField = "";
                this.agentsGrid.MinRowsCount = 0;
                this.agentsGrid.Name = "agentsGrid";
                this.agentsGrid.NeedToSetChange = true;
                this.agentsGrid.ProtectOnFailSaving = false;
                this.agentsGrid.RaiseChangeForAllColumnsData = false;
                this.agentsGrid.RecordGuideField = "";
                this.agentsGrid.RowTextCol.CellStyle = this.agentsGridRowTextCellStyle;
                this.agentsGrid.SaveinTable = "";
                this.agentsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
                this.agentsGrid.ShowAutoFilterRow = false;
                this.agentsGrid.ShowNumbers = true;
                this.agentsGrid.Size = new System.Drawing.Size(451, 305);
                this.agentsGrid.TabIndex = 10;
                this.agentsGrid.TreeCol = null;
                this.agentsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
                this.agentsGrid.UseProgramStyle = true;
                this.agentsGrid.WindowKey = "";
                this.agentsGrid.Word = "";
                // 
                // treePanel
                // 
                this.treePanel.AllowMinimize = true;
                this.treePanel.AssociatedSplitter = null;
                this.treePanel.AutoSetDock = true;
                this.treePanel.BackColor = System.Drawing.SystemColors.Control;
                this.treePanel.CaptionFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.treePanel.CaptionHeight = 27;
                this.treePanel.ChangeOnIconClick = false;
                this.treePanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
                this.treePanel.Controls.Add(this.panelList);
                this.treePanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
                this.treePanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
                this.treePanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
                this.treePanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
                this.treePanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
                this.treePanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
                this.treePanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
                this.treePanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
                this.treePanel.CustomColors.CaptionText = System.Drawing.Color.Black;
                this.treePanel.CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
                this.treePanel.CustomColors.ContentGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
                this.treePanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
                this.treePanel.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
                this.treePanel.Dock = System.Windows.Forms.DockStyle.Right;
                this.treePanel.ForeColor = System.Drawing.Color.Black;
                this.treePanel.Image = ((System.Drawing.Image)(resources.GetObject("GqZDPLLs5R5.Image")));
                this.treePanel.IsExpand = true;
                this.treePanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                this.treePanel.Location = new System.Drawing.Point(451, 0);
                this.treePanel.MinimumSize = new System.Drawing.Size(27, 27);
                this.treePanel.Name = "treePanel";
                this.treePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
                this.treePanel.ShowExpandIcon = true;
                this.treePanel.ShowXPanderPanelProfessionalStyle = true;
                this.treePanel.Size = new System.Drawing.Size(286, 305);
                this.treePanel.TabIndex = 9;
                this.treePanel.ToolTipTextCloseIcon = null;
                this.treePanel.ToolTipTextExpandIconPanelCollapsed = null;
                this.treePanel.ToolTipTextExpandIconPanelExpanded = null;
                this.treePanel.Word = null;
                // 
                // panelList
                // 
                this.panelList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
                this.panelList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
                this.panelList.Controls.Add(this.TbTree);
                this.panelList.Controls.Add(this.TbMoreOptions);
                this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelList.GradientBackground = System.Drawing.Color.Empty;
                this.panelList.Location = new System.Drawing.Point(0, 28);
                this.panelList.Name = "panelList";
                this.panelList.PanelColors = null;
                this.panelList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
                this.panelList.ShowExpandIcon = true;
                this.panelList.Size = new System.Drawing.Size(286, 276);
                this.panelList.TabIndex = 0;
                // 
                // TbTree
                // 
                this.TbTree.AllowMinimize = true;
                this.TbTree.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                this.TbTree.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
                this.TbTree.CustomColors.BackColor = System.Drawing.Color.White;
                this.TbTree.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
                this.TbTree.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
                this.TbTree.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
                this.TbTree.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
                this.TbTree.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
                this.TbTree.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
                this.TbTree.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
                this.TbTree.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
                this.TbTree.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
                this.TbTree.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
                this.TbTree.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
                this.TbTree.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
                this.TbTree.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
                this.TbTree.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
                this.TbTree.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
                this.TbTree.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
                this.TbTree.CustomColors.CaptionText = System.Drawing.Color.Black;
                this.TbTree.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
                this.TbTree.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
                this.TbTree.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
                this.TbTree.Expand = true;
                this.TbTree.ForeColor = System.Drawing.Color.Black;
                this.TbTree.Image = null;
                this.TbTree.IsExpand = true;
                this.TbTree.Name = "TbTree";
                this.TbTree.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
                this.TbTree.Size = new System.Drawing.Size(286, 250);
                this.TbTree.TabIndex = 0;
                this.TbTree.ToolTipTextCloseIcon = null;
                this.TbTree.ToolTipTextExpandIconPanelCollapsed = null;
                this.TbTree.ToolTipTextExpandIconPanelExpanded = null;
                this.TbTree.Word = null;
                // 
                // TbMoreOptions
                // 
                this.TbMoreOptions.AllowMinimize = true;
                this.TbMoreOptions.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.TbMoreOptions.CaptionHeight = 26;
                this.TbMoreOptions.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
                this.TbMoreOptions.Controls.Add(this.optionsCheckBoxes);
                this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.White;
                this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
                this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
                this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
                this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
                this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
                this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
                this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
                this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
                this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
                this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
                this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
                this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
                this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
                this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
                this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
                this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
                this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
                this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
                this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
                this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
                this.TbMoreOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.TbMoreOptions.ForeColor = System.Drawing.Color.Black;
                this.TbMoreOptions.Image = ((System.Drawing.Image)(resources.GetObject("TbMoreOptions.Image")));
                this.TbMoreOptions.IsExpand = false;
                this.TbMoreOptions.Name = "TbMoreOptions";
                this.TbMoreOptions.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
                this.TbMoreOptions.Size = new System.Drawing.Size(286, 26);
                this.TbMoreOptions.TabIndex = 4;
                this.TbMoreOptions.ToolTipTextCloseIcon = null;
                this.TbMoreOptions.ToolTipTextExpandIconPanelCollapsed = null;
                this.TbMoreOptions.ToolTipTextExpandIconPanelExpanded = null;
                this.TbMoreOptions.Visible = false;
                this.TbMoreOptions.Word = null;
                // 
                // optionsCheckBoxes
                // 
                this.optionsCheckBoxes.ChangeOnMouseDown = true;
                this.optionsCheckBoxes.DefaultValue = new string[0];
                this.optionsCheckBoxes.Dock = System.Windows.Forms.DockStyle.Fill;
                this.optionsCheckBoxes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
                this.optionsCheckBoxes.LineAfter = -1;
                this.optionsCheckBoxes.LineBefore = -1;
                this.optionsCheckBoxes.Location = new System.Drawing.Point(1, 26);
                this.optionsCheckBoxes.Name = "optionsCheckBoxes";
                this.optionsCheckBoxes.SaveInField = "";
                this.optionsCheckBoxes.ShowItemToolTips = true;
                this.optionsCheckBoxes.Size = new System.Drawing.Size(284, 224);
                this.optionsCheckBoxes.TabIndex = 2;
                this.optionsCheckBoxes.UseCompatibleStateImageBehavior = false;
                this.optionsCheckBoxes.Value = "";
                this.optionsCheckBoxes.ValueType = Dalratra.Controls.Explorer.IValueType.String;
                this.optionsCheckBoxes.View = System.Windows.Forms.View.Details;
                // 
                // formFrameSkinner
                // 
                this.formFrameSkinner.Form = this;
                // 
                // WebChatMission
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(737, 449);
                this.Controls.Add(this.mainPanel);
                this.Controls.Add(this.browserPanel);
                this.Controls.Add(this.refreshPanel);
                this.Controls.Add(this.ribbon);
                this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
                this.Name = "WebChatMission";
                this.Text = "Web Updates Automatically ";
                this.FormWillBeLoad += new System.EventHandler(this.OnFormWillBeLoad);
                this.Load += new System.EventHandler(this.OnFormLoad);
                this.FormLoaded += new System.EventHandler(this.OnFormLoaded);
                ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.mainTabPage)).EndInit();
                this.mainTabPage.ResumeLayout(false);
                this.mainTabPage.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup2)).EndInit();
                this.obdavoRibbonGroup2.ResumeLayout(false);
                this.obdavoRibbonGroup2.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup3)).EndInit();
                this.obdavoRibbonGroup3.ResumeLayout(false);
                this.searchPanel.ResumeLayout(false);
                this.searchPanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup4)).EndInit();
                this.obdavoRibbonGroup4.ResumeLayout(false);
                this.optionsPanel.ResumeLayout(false);
                this.mainPanel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.stepsGrid)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.browserTabPage)).EndInit();
                this.browserTabPage.ResumeLayout(false);
                this.browserTabPage.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup1)).EndInit();
                this.obdavoRibbonGroup1.ResumeLayout(false);
                this.obdavoRibbonGroup1.PerformLayout();
                this.browserPanel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.refreshTabPage)).EndInit();
                this.refreshTabPage.ResumeLayout(false);
                this.refreshTabPage.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.RgRefresh)).EndInit();
                this.RgRefresh.ResumeLayout(false);
                this.RgRefresh.PerformLayout();
                this.refreshPanel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.agentsGrid)).EndInit();
                this.treePanel.ResumeLayout(false);
                this.panelList.ResumeLayout(false);
                this.TbMoreOptions.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            #endregion

            private System.ComponentModel.IContainer components = null;
            private Dalratra.Controls.Ribbon.ObdavoRibbon ribbon;
            private Elegant.Ui.FormFrameSkinner formFrameSkinner;
            private Dalratra.Controls.Ribbon.ObdavoRibbonTabPage refreshTabPage;
            private Dalratra.Controls.Ribbon.ObdavoRibbonTabPage browserTabPage;
            public Dalratra.Controls.Ribbon.ObdavoRibbonGroup RgRefresh;
            private Dalratra.Controls.Ribbon.ObdavoButton refreshButton;
            internal Dalratra.Controls.Ribbon.ObdavoButton startStopButton;
            public Dalratra.Controls.Ribbon.ObdavoRibbonGroup obdavoRibbonGroup1;
            internal Dalratra.Controls.Ribbon.ObdavoButton textSearchButton;
            private Dalratra.Controls.Ribbon.ObdavoApplicationMenu applicationMenu;
            private Dalratra.Controls.Ribbon.ObdavoPanel refreshPanel;
            internal Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel treePanel;
            private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList panelList;
            public Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl TbTree;
            public Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl TbMoreOptions;
            internal Dalratra.Controls.Explorer.StyledCheckBoxes optionsCheckBoxes;
            private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid agentsGrid;
            private TenTec.Windows.iGridLib.iGCellStyle agentsGridCellStyle;
            private TenTec.Windows.iGridLib.iGColHdrStyle agentsGridColHdrStyle;
            private TenTec.Windows.iGridLib.iGCellStyle agentsGridRowTextCellStyle;
            private Dalratra.Controls.Ribbon.ObdavoPanel browserPanel;
            /// <summary>
            /// Its IsBusy flag is what holds back the step timer while a page loads.
            /// </summary>
            private exBrowser browser;
            private Dalratra.Controls.Ribbon.ObdavoRibbonTabPage mainTabPage;
            public Dalratra.Controls.Ribbon.ObdavoRibbonGroup obdavoRibbonGroup2;
            internal Dalratra.Controls.Ribbon.ObdavoButton scanButton;
            private Dalratra.Controls.Ribbon.ObdavoPanel mainPanel;
            private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid stepsGrid;
            private TenTec.Windows.iGridLib.iGCellStyle stepsGridCellStyle;
            private TenTec.Windows.iGridLib.iGColHdrStyle stepsGridColHdrStyle;
            private TenTec.Windows.iGridLib.iGCellStyle stepsGridRowTextCellStyle;
            private Dalratra.Controls.EnterDataDalratra.XtrDataText urlText;
            public Dalratra.Controls.Ribbon.ObdavoRibbonGroup obdavoRibbonGroup3;
            private Dalratra.Controls.EnterDataXtra.XtrSearchData agentsGroupSearch;
            private Dalratra.Controls.EnterDataXtra.XtrSearchData agentIdSearch;
            private Dalratra.Controls.Ribbon.ObdavoTranparentPanel searchPanel;
            public Dalratra.Controls.Ribbon.ObdavoRibbonGroup obdavoRibbonGroup4;
            private Dalratra.Controls.Ribbon.ObdavoTranparentPanel optionsPanel;
            private Dalratra.Controls.Ribbon.XtrCheckBox closeAfterDoneCheckBox;
        }
        }
