/*
 * Builds a side form from a stored guide: LoadGuide reads the guide's rule rows and, by control
 * type, builds a SELECT script over the card source, adds ribbon action buttons, quick filters and
 * value-grid rows, or passes rows on through the PropertyLoad and DataPropertyLoad events.
 * Clicking an action button runs its stored actions in order, asking ValueCalled for a value to
 * put in place of each COMMAND/ mark. Conditions from responsible users, user rules, the
 * quick-filter combo and the checked choices are joined into CurrentFilter, with SavedFilter
 * holding the base so each reapply starts from it. Reloading is left to DataReload subscribers,
 * raised by a 25-second timer, by the refresh button and after command actions. The constructor
 * subscribes the form's own handlers to its events because several are raised without null checks.
 */
using Elegant.Ui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class MenuActionsFormLoader : XtrForm
	{
		/// <summary>
		/// Cleared by a COMMAND/Open row with positive PropertyType; while false no timer is
		/// created and Load, ForceRefresh and closing leave the timer alone.
		/// </summary>
		private bool useRefreshTimer;
		/// <summary>
		/// Created by LoadGuide only when a script was built and useRefreshTimer is set, so it can
		/// stay null.
		/// </summary>
		private System.Windows.Forms.Timer refreshTimer;
		internal string CustomizeScript;
		/// <summary>
		/// Ribbon groups keyed by the index as a string; see GetRibbonGroup.
		/// </summary>
		private StringAndObjectCollection ribbonGroups;
		/// <summary>
		/// Quick-filter conditions by id; id 0 is the &lt;None&gt; entry with an empty condition.
		/// </summary>
		private IntAndStringCollection quickFilters;
		internal string CardName;
		internal ICardType CardType;
		internal int CardRowCount;
		/// <summary>
		/// PreviewType conditions keyed by button Name, read by CanRunAction.
		/// </summary>
		private TowStringsAndIntCollection buttonConditions;
		/// <summary>
		/// While true, ApplyFilter does nothing and combo changes do not refilter; LoadGuide clears
		/// it once a script exists.
		/// </summary>
		internal bool immediateRefresh;
		public string CardID;
		/// <summary>
		/// Guards RefreshTimer_Tick against a second reload starting while one is running.
		/// </summary>
		private bool isRefreshing;
		/// <summary>
		/// Set by ActionButton_Click so a reload runs even while isPaused.
		/// </summary>
		internal bool isForcedRefresh;
		internal bool isPaused;
		/// <summary>
		/// Base filter captured before quick filters are added; ApplyFilter resets CurrentFilter to
		/// it each time.
		/// </summary>
		internal string SavedFilter;
		internal string CurrentFilter;
		private IContainer components;
		private XtrAnderControlList PanelList;
		private FormFrameSkinner FrameSkinner;
		private ObdavoLabel ElementsLabel;
		internal ObdavoRibbonGroup ActionsGroup;
		internal ObdavoButton ActionButton;
		internal ObdavoRibbon MainRibbon;
		internal XtrDataCombo FormCombo;
		internal StyledCheckBoxes OptionsList;
		private XtrCheckBox OptionsCheck;
		public XtrTabPanel TabMain;
		internal XtrAnderControl ChoicePanel;
		public XtrAnderControl TbOptions;
		public ObdavoRibbonTabPage TbTools;
		internal ObdavoRibbonGroup TextGroup;
		internal XtrDataText ValueInput;
		public XtrAnderControl TbValues;
		private xGrid ValuesGrid;
		private iGCellStyle gridDefaultCellStyle;
		private iGColHdrStyle gridDefaultColHdrStyle;
		private iGCellStyle gridRowTextColCellStyle;

		/// <summary>
		/// Defaults are set before InitializeComponent; afterwards the form subscribes its own
		/// handlers to PropertyLoad, DataReload, ParamsCalled, DataPropertyLoad and
		/// NeedToClearCustomize, which RaiseDataReload, ApplyFormCommand, LoadGuide,
		/// MenuButton_Click and the filter handlers invoke without a null check, so without these
		/// subscriptions those calls would throw NullReferenceException.
		/// </summary>
		public MenuActionsFormLoader()
		{
			useRefreshTimer = true;
			CustomizeScript = "";
			ribbonGroups = null;
			quickFilters = null;
			CardName = "";
			CardType = ICardType.None;
			CardRowCount = 0;
			buttonConditions = null;
			immediateRefresh = true;
			CardID = "";
			isRefreshing = false;
			isForcedRefresh = false;
			isPaused = false;
			SavedFilter = "";
			CurrentFilter = "";
			components = null;
			InitializeComponent();
			PropertyLoad += OnPropertyLoad;
			ParamsCalled += OnParamsCalled;
			DataReload += OnDataReload;
			DataPropertyLoad += OnDataPropertyLoad;
			FormClosed += new FormClosedEventHandler(OnFormClosed);
			FormWillBeLoad += new EventHandler(OnFormWillBeLoad);
			TabMain.IsExpand = true;
			// Replaces the designer's 27 by 27 minimum, so the side panel cannot shrink below 286
			// by 338.
			TabMain.MinimumSize = new Size(286, 338);
			NeedToClearCustomize += new EventHandler(OnNeedToClearCustomize);
		}

        /// <summary>
        /// Empty, like OnDataReload and OnParamsCalled; its subscription only keeps
        /// NeedToClearCustomize non-null.
        /// </summary>
        private void OnNeedToClearCustomize(object sender, EventArgs e)
        {
        }

        public event EventHandler PropertyLoad;

		public event EventHandler NeedToClearCustomize;

		public event EventHandler DataPropertyLoad;

		public event StringAndBoolEventHandler ParamsCalled;

		/// <summary>
		/// Has no subscriber in this class; callers use ?.Invoke, so with no handler the value
		/// stays empty and COMMAND/ marks stay unresolved.
		/// </summary>
		public event StringAndBoolEventHandler ValueCalled;

		public event EventHandler DataReload;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal: O'Neil becomes
        /// O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces each COMMAND/ mark, choosing the form by context. Quotes before the mark are
        /// counted: an odd count means the mark is inside a literal, so the value is only escaped.
        /// Outside a literal a plain decimal (optional sign and point, invariant culture) goes in
        /// bare and anything else is quoted. With value 12, Id = COMMAND/ gives Id = 12; with ab it
        /// gives Id = 'ab'; with O'Neil, Name = 'COMMAND/' gives Name = 'O''Neil'.
        /// </summary>
        private static string InsertCommandValue(string statement, string value)
        {
            const string mark = "COMMAND/";
            StringBuilder builder = new StringBuilder();
            bool inLiteral = false;
            int start = 0;
            int position;
            while ((position = statement.IndexOf(mark, start, StringComparison.Ordinal)) > -1)
            {
                for (int i = start; i < position; i++)
                {
                    // Scans only the original text between marks, so quotes inside inserted values
                    // never flip the literal state.
                    if (statement[i] == '\'') inLiteral = !inLiteral;
                }
                builder.Append(statement, start, position - start);
                decimal number;
                // Thousands separators, exponents and surrounding spaces fail the parse, so 1,000
                // is inserted as '1,000'.
                if (inLiteral) builder.Append(EscapeSql(value));
                else if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number)) builder.Append(value);
                else builder.Append("'").Append(EscapeSql(value)).Append("'");
                // Continues after the mark; the text after the last mark is copied once the loop
                // ends.
                start = position + mark.Length;
            }
            builder.Append(statement, start, statement.Length - start);
            return builder.ToString();
        }

        /// <summary>
        /// Creates the group for an index the first time it is asked for, titles it with the Term
        /// of Main and adds it to TbTools; later calls return the same instance. Only index 0 is
        /// requested here.
        /// </summary>
        private ObdavoRibbonGroup GetRibbonGroup(int index)
		{
			if (ribbonGroups == null)
			{
				ribbonGroups = new StringAndObjectCollection();
			}
            if (ribbonGroups[index.ToString()].NoText())
			{
				ribbonGroups[index.ToString()] = new ObdavoRibbonGroup();
				ObdavoRibbonGroup group = (ObdavoRibbonGroup)ribbonGroups[index.ToString()];
				group.Text = "Main".Term();
				TbTools.Controls.Add(group);
			}
			return (ObdavoRibbonGroup)ribbonGroups[index.ToString()];
		}

        /// <summary>
        /// Rows with the same CommandText share one button: FindActionButton matches trimmed text
        /// case-insensitively, and each row adds one action to the list in the button's Tag, so a
        /// click runs them in row order. A new button is named from IsUnique, or No plus the row ID
        /// when IsUnique is empty; that Name is the key for its PreviewType condition.
        /// </summary>
        private XtrButton AddActionButton(TBReader reader)
		{
			XtrButton button = FindActionButton(reader.GetString("CommandText"));
			if (button == null)
			{
				button = new XtrButton();
				button.Image = SpResource.BtMethods;
				button.Click += new EventHandler(MenuButton_Click);
				button.Text = reader.GetString("CommandText");
				button.Name = (reader["IsUnique"].NoText() ? "No" + reader.GetString("ID") : reader.GetString("IsUnique"));
				GetRibbonGroup(0).Controls.Add(button);
			}
			if (reader.Columns.IndexOf("PreviewType") > -1)
			{
				if (buttonConditions == null) buttonConditions = new TowStringsAndIntCollection();
                if (!reader["PreviewType"].NoText())
				{
					buttonConditions.Items.Add(new TowStringsAndInt(button.Name, reader["PreviewType"].CString(), 1));
				}
			}
			List<ThreeStringsAndInt> actions;
			if (button.Tag is List<ThreeStringsAndInt>) actions = (List<ThreeStringsAndInt>)button.Tag; else actions = new List<ThreeStringsAndInt>();
            // Value1 is PropertyValue, Value2 Data2, Value3 Data3, and Number is PropertyType,
            // which MenuButton_Click switches on.
            actions.Add(new ThreeStringsAndInt(reader.GetString("PropertyValue"), reader.GetString("Data2"), reader.GetString("Data3"), reader.GetInt("PropertyType")));
			button.Tag = actions;
			return button;
		}

        /// <summary>
        /// Searches only group 0 and returns null when no control's trimmed upper-case text
        /// matches.
        /// </summary>
        private XtrButton FindActionButton(string text)
		{
			text = text.Trim().ToUpper();
			foreach (System.Windows.Forms.Control control in GetRibbonGroup(0).Controls)
			{
                if (control.Text.Trim().ToUpper() == text) return (XtrButton)control;
			}
			return null;
		}

        /// <summary>
        /// Names the form after the current guide and expands the options panel before the base
        /// ShowMe runs.
        /// </summary>
        public void ShowMe()
		{
			Name = CurrentGuide;
			TbOptions.IsExpand = true;
			base.ShowMe();
		}

        private void LoadCurrentGuide()
		{
			if (!CurrentGuide.NoText())
			{
				LoadGuide(CurrentGuide);
			}
		}

        /// <summary>
        /// Also loads block rules for this form when the database uses block cards.
        /// </summary>
        private void OnFormLoaded(object sender, EventArgs e)
		{
			ChoicePanel.IsExpand = true;
			if (ProgramProperties.RightToLeft == System.Windows.Forms.RightToLeft.Yes) TabMain.Dock = DockStyle.Right;
			TabMain.IsExpand = true;
			TabMain.Width = 286;
            if (DatabaseProperties.IsUsingBlockCards) Dalratra.Classes.FormOperations.StaticForms.LoadBlockRules(this);
		}

        private void RaiseDataReload()
		{
			// Null sender and args; the constructor's OnDataReload subscription keeps the event
			// non-null.
			DataReload(null, null);
		}

        /// <summary>
        /// Resolves the button's PreviewType statement; any non-empty result is shown as a message
        /// and blocks the click. A statement with the embedded mark is evaluated on the server, so
        /// its returned text becomes the message; an unresolved COMMAND/ gives an empty result and
        /// lets the click through. With no conditions recorded every button runs.
        /// </summary>
        private bool CanRunAction(string buttonName)
		{
			if (buttonConditions == null) return true;
			TowStringsAndInt condition = buttonConditions[buttonName];
			if (!condition.Value2.NoText())
			{
				StringAndBool value = new StringAndBool("", true);
                string message = ResolveStatement(condition.Value2, ref value);
				if (!message.NoText())
				{
					message.MsgBox(MyMessageBoxStyle.OKOnly);
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Checks the button's condition, records this form as last active, then runs each action
        /// in the Tag list in order, each with a fresh value; numbers other than 1, 2, 4 and 5 do
        /// nothing.
        /// </summary>
        private void MenuButton_Click(object sender, EventArgs e)
		{
            if (!CanRunAction(((System.Windows.Forms.Control)sender).Name)) return;
            string keyValue = "";
            string extraValue = "";
			Launcher.ProgramEntry.MainForm.SetLastActiveForm(this);
            List<ThreeStringsAndInt> actions = (List<ThreeStringsAndInt>)((System.Windows.Forms.Control)sender).Tag;
            foreach (ThreeStringsAndInt action in actions)
			{
				StringAndBool value = new StringAndBool("", true);
				switch (action.Number)
				{
				// Runs Value1 as a command: the value is requested only when the text holds
				// COMMAND/, placed by InsertCommandValue, offered to ParamsCalled, executed with
				// ExcuteThis(120), then DataReload is raised.
				case 1:
					if (action.Value1.Trim().IndexOf("COMMAND/") > -1)
					{
						ValueCalled?.Invoke(ref value);
					}
                    // With no value the statement is used unchanged.
                    value = new StringAndBool(value.StringValue.NoText() ? action.Value1 : InsertCommandValue(action.Value1, value.StringValue), true);
					ParamsCalled(ref value);
                    value.StringValue.ExcuteThis(120);
					RaiseDataReload();
					break;
				case 2:
					// Value1 holds the card type as a number and Value2 the statement.
					DatabaseVoids.RunCommand((ICardType)(int)action.Value1.Val(), ResolveStatement(action.Value2, ref value));
					break;
				case 4:
                    keyValue = ResolveStatement(action.Value2, ref value);
                    // The extra value always gets the quoted form.
                    extraValue = ResolveStatement(action.Value3, ref value, true);
                    DatabaseVoids.RunCommand(Dalratra.Controls.Ribbon.CommandType.FormBuilder, action.Value1, DatabaseValues.DesignedFormType(action.Value1), keyValue, extraValue);
					break;
				case 5:
                    // ResolveStatement gives an empty key when COMMAND/ stays unresolved, so
                    // printing is skipped; the opened form is closed after QuickPrint.
                    keyValue = ResolveStatement(action.Value3, ref value);
					if (!keyValue.NoText() && !action.Value2.NoText())
					{
						DataForm designedForm = DatabaseVoids.OpenDesignedForm(action.Value1, keyValue);
						DataEntryMethods.QuickPrint(designedForm, action.Value2, "");
						designedForm.Close();
					}
					break;
				}
			}
		}

        private string ResolveStatement(string statement, ref StringAndBool value)
		{
			return ResolveStatement(statement, ref value, false);
		}

        /// <summary>
        /// Trims, swaps $BARNO$ for $CBARCOD$ and requests a value through ValueCalled. With
        /// quoteValue or an embedded mark, every COMMAND/ becomes the escaped value in quotes;
        /// otherwise InsertCommandValue picks the form. An empty string is returned while any
        /// COMMAND/ remains, which callers treat as unresolved. Statements with the embedded mark
        /// are evaluated on the server and their text result returned.
        /// </summary>
        private string ResolveStatement(string statement, ref StringAndBool value, bool quoteValue)
		{
            string result = statement.Trim();
			result = StatementsTools.Replace(result, "$BARNO$", "$CBARCOD$");
			ValueCalled?.Invoke(ref value);
			if (!value.StringValue.NoText())
			{
				if (quoteValue || result.IndexOf(StatementsTools.EmmbededMark) > -1) result = StatementsTools.Replace(result, "COMMAND/", "'" + EscapeSql(value.StringValue) + "'"); else result = InsertCommandValue(result, value.StringValue);
			}
			if (result.IndexOf("COMMAND/") > -1) return "";
            else
			{
				if (result.IndexOf(StatementsTools.EmmbededMark) > -1) result = result.GetString(DataAccessingType.Server);
				return result;
			}
		}

        /// <summary>
        /// Three form-level commands read PropertyType, positive meaning on: RefreshForElement
        /// shows TabMain, Hide shows TextGroup, Open turns off the refresh timer. Because this runs
        /// inside LoadGuide's rule loop, before the timer is created at its end, Open keeps the
        /// timer from being created. Other rows go to PropertyLoad with the reader as sender.
        /// </summary>
        private void ApplyFormCommand(TBReader reader)
		{
            string commandText = reader.GetString("CommandText").Trim();
            if (commandText == "COMMAND/RefreshForElement")
            {
                TabMain.Visible = (reader.GetInt("PropertyType") > 0);
                return;
            }

            if (commandText == "COMMAND/Hide")
            {
                TextGroup.Visible = (reader.GetInt("PropertyType") > 0);
                return;
            }

            if (commandText == "COMMAND/Open")
            {
                if (reader.GetInt("PropertyType") > 0) useRefreshTimer = false;
                return;
            }
            PropertyLoad(reader, null);
        }

        /// <summary>
        /// LoadGuide and LoadValues address these columns by key, so this must run before the guide
        /// is loaded, as InternalLoad does.
        /// </summary>
        private void PrepareValuesGrid()
		{
			ValuesGrid.Cols.Add("Name", "Name".Term(), 150);
			ValuesGrid.Cols.Add("Value", "Value".Term(), 120);
			ValuesGrid.PrepareMe();
		}

        private void OnFormWillBeLoad(object sender, EventArgs e)
		{
            InternalLoad();
        }

        public void InternalLoad()
        {
            PrepareValuesGrid();
            LoadCurrentGuide();
		}

        /// <summary>
        /// The timer exists only when LoadGuide built a script with the timer allowed, so Stop can
        /// throw on null; the empty catch ignores that.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				if (useRefreshTimer) refreshTimer.Stop();
			}
			catch
			{
			}
		}

        /// <summary>
        /// Receives rule rows of unhandled control types from LoadGuide; a COMMAND/Submit row's ID
        /// becomes CardID.
        /// </summary>
        private void OnDataPropertyLoad(object sender, EventArgs e)
		{
            if (sender is TBReader)
			{
                TBReader reader = (TBReader)sender;
                if (reader.ColumnExsits("CommandText"))
				{
                    string commandText = reader.GetString("CommandText").Trim();
                    if (commandText == "COMMAND/Submit")
					{
						CardID = reader.GetString("ID");
					}
				}
			}
		}

        private void OnDataReload(object sender, EventArgs e)
		{
		}

        private void OnParamsCalled(ref StringAndBool value)
		{
		}

        /// <summary>
        /// Same CardID capture for command rows forwarded by ApplyFormCommand.
        /// </summary>
        private void OnPropertyLoad(object sender, EventArgs e)
		{
            if (sender is TBReader)
			{
                TBReader reader = (TBReader)sender;
                string commandText = reader.GetString("CommandText").Trim();
                if (commandText == "COMMAND/Submit")
				{
					CardID = reader.GetString("ID");
				}
			}
		}

        /// <summary>
        /// Collapses the side panel and, when a script exists, enables the timer and reloads once
        /// before the choice list's ItemChecked handler is attached.
        /// </summary>
        private void MenuActionsFormLoader_Load(object sender, EventArgs e)
		{
			TabMain.IsExpand = false;
			if (!CustomizeScript.NoText())
			{
                if (useRefreshTimer) refreshTimer.Enabled = true;
				RaiseDataReload();
			}
			OptionsList.ItemChecked += new ItemCheckedEventHandler(OptionsList_ItemChecked);
		}

        /// <summary>
        /// Loads one guide in order: the responsible-user and user-rule conditions are appended to
        /// CurrentFilter, then the guide's form row sets the caption and its DataFormState rows are
        /// dispatched by ControlType. After the loop, a script longer than 10 characters enables
        /// filter-driven refresh and, unless COMMAND/Open disabled it, creates a 25-second timer
        /// that Load enables.
        /// </summary>
        private void LoadGuide(string guide)
		{
			foreach (DataRow row in ("SELECT 'Current_User_Responsible' AS [CommandText], ',' + ResponsibleUsers + ',' AS [PropertyValue], '' AS [PropertyName], 8 AS [PropertyType] FROM DataForm.Object WHERE Code = '" + EscapeSql(CardID.IsEmpty(guide)) + "'").GetTable(DataAccessingType.Local).Rows)
			{
                if (row["CommandText"].CString().Trim() != "Current_User_Responsible") continue;
				AppendFilter(row["PropertyValue"].CString(), "AND");
			}
			foreach (DataRow row in ("SELECT '', PropertyValue, '', 0 AS [Type] FROM @DS.UserRules WHERE UserID = (SELECT ID FROM @DS.Users WHERE Name = '@DS') AND ID = '" + EscapeSql(CardID.IsEmpty(guide)) + "'").GetTable(DataAccessingType.Local).Rows)
			{
				AppendFilter(row[1].CString(), "AND");
			}
			TBReader form = ("SELECT Name, IsUnique FROM Common.DataForm WHERE ID = '" + EscapeSql(guide) + "'").GetTBReader(DataAccessingType.Local);
			if (form.Read())
			{
				Text = form.GetString("SourceStatement");
                TBReader rules = ("SELECT RuleType, ControlType, PropertyName, PropertyValue, Data2, RuleValue, ID, [Status] FROM Tools.DataFormState WHERE DataFormID = '" + EscapeSql(guide) + "'").GetTBReader(DataAccessingType.Local);
                while (rules.Read())
				{
                    switch (rules.GetInt("ControlType"))
					{
					// Each element adds a NameNN and a TypeNN column, either PropertyValue plus a
					// quoted suffix or NULL. With two elements where only the first has Data2, the
					// script is SELECT v + 'x' AS Name00, NULL AS Type00, NULL AS Name01, NULL AS
					// Type01 FROM the source table, followed by WHERE (condition) when the card
					// has one.
					case -1:
                        CardName = rules.GetString("ID");
                        CardType = (ICardType)(int)("SELECT CardType FROM Common.CardSource WHERE ID = '" + EscapeSql(CardName) + "'").GetNumber(DataAccessingType.Local);
						string sourceTable = DatabaseValues.GetCardSourceTable(CardType);
						TBReader elements = ("SELECT Name, SourceStatement, DefaultValue, CommandType, ApperCheck, CheckPercentage, [Type] FROM Tools.MenuActionLoader WHERE ParentID = " + rules.GetString("ID")).GetTBReader(DataAccessingType.Local);
                        int index = 0;
						CardRowCount = elements.Count;
						while (elements.Read())
						{
                            if (!elements["Data2"].NoText())
							{
								CustomizeScript = string.Concat(new string[] { CustomizeScript, ", ", elements.GetString("PropertyValue"), " + '", elements.GetString("Data2").Replace("'", "''"), "' AS Name", index.ToString("00") });
							}
                            else CustomizeScript = CustomizeScript + ", NULL AS Name" + index.ToString("00");
                            if (!elements["PropertyType"].NoNumber())
							{
								CustomizeScript = string.Concat(new string[] { CustomizeScript, ", ", elements.GetString("PropertyValue"), " + '", elements.GetString("PropertyType").Replace("'", "''"), "' AS Type", index.ToString("00") });
							}
                            else CustomizeScript = CustomizeScript + ", NULL AS Type" + index.ToString("00");
							// Formatted with 00: index 3 gives 03 and 100 gives 100.
							index++;
						}
						// Drops the leading comma of the first column.
						CustomizeScript = "SELECT " + (CustomizeScript.StartsWith(", ") ? CustomizeScript.Substring(2) : CustomizeScript) + " FROM " + sourceTable;
						string cardCondition = StatementsTools.GetCardCondition(CardName);
                        if (!cardCondition.NoText()) CustomizeScript = CustomizeScript + " WHERE (" + cardCondition + ")";
						break;
					// Form-level commands; see ApplyFormCommand.
					case 0:
                        TBReader commands = ("SELECT Name, SourceStatement, DefaultValue, CommandType, ApperCheck, CheckPercentage, [Type] FROM Tools.MenuActionLoader WHERE ParentID = " + rules.GetString("ID")).GetTBReader(DataAccessingType.Local);
                        while (commands.Read()) ApplyFormCommand(commands);
						break;
                    case 1:
                        TBReader buttons = ("SELECT Name, SourceStatement, DefaultValue, CommandType, ApperCheck, CheckPercentage, [Type] FROM Common.CardContent WHERE ParentID = " + rules.GetString("ID")).GetTBReader(DataAccessingType.Local);
                        while (buttons.Read()) AddActionButton(buttons);
						break;
                    // A <None> entry with id 0 and an empty condition comes first, so selecting it
                    // adds nothing; the combo is left on it and disabled.
                    case 2:
                        TBReader filters = ("SELECT Name, SourceStatement, DefaultValue, CommandType, ApperCheck, CheckPercentage, [Type] FROM Tools.MenuActionLoader WHERE ParentID = " + rules.GetString("ID")).GetTBReader(DataAccessingType.Local);
						AddQuickFilter(0, "", "<None>");
                        while (filters.Read()) AddQuickFilter(filters.GetInt("ID"), filters.GetString("PropertyValue"), filters.GetString("CommandText"));
                        FormCombo.SelectedIndex = 0;
                        FormCombo.Enabled = false;
						break;
                    // Each row keeps its statement and caption in the Tag; LoadValues fills the
                    // Value cells later.
                    case 3:
                        if (!TbValues.Visible) TbValues.Visible = true;
                        TBReader values = ("SELECT Name, SourceStatement, DefaultValue, CommandType, ApperCheck, CheckPercentage, [Type] FROM Tools.MenuActionLoader WHERE ParentID = " + rules.GetString("ID")).GetTBReader(DataAccessingType.Local);
                        while (values.Read())
						{
							iGRow gridRow = ValuesGrid.Rows.Add();
							gridRow.Cells["Name"].Value = values.GetString("CommandText");
							gridRow.Tag = new TowStringsValue(values.GetString("PropertyValue"), values.GetString("CommandText"));
						}
						break;
                    default:
                        DataPropertyLoad(rules, null);
                        break;
					}
				}
			}
			if (CustomizeScript.Length > 10)
			{
                immediateRefresh = false;
                if (useRefreshTimer)
				{
					refreshTimer = new System.Windows.Forms.Timer();
					refreshTimer.Tick += new EventHandler(RefreshTimer_Tick);
					refreshTimer.Interval = 25000;
				}
			}
		}

        /// <summary>
        /// Fills each value row by running its statement on the server with {GuidID} replaced by
        /// the quoted, escaped argument. Statements of 5 characters or fewer are skipped, and text
        /// IsSelectStatement rejects is prefixed: COUNT(*) FROM T WHERE G = {GuidID} with abc runs
        /// as SELECT COUNT(*) FROM T WHERE G = 'abc'.
        /// </summary>
        public void LoadValues(string formatString)
		{
			foreach (iGRow gridRow in ValuesGrid.Rows)
			{
				if (gridRow.Tag is TowStringsValue)
				{
					TowStringsValue values = (TowStringsValue)gridRow.Tag;
                    string statement = values.Value1.Replace("{GuidID}", "'" + EscapeSql(formatString) + "'");
					if (statement.Length > 5)
					{
						if (!StatementsTools.IsSelectStatement(statement)) statement = "SELECT " + statement;
						gridRow.Cells["Value"].Value = statement.GetObject(DataAccessingType.Server);
					}
				}
			}
		}

        /// <summary>
        /// Only positive ids also become checkable choices named Quick#id, which ApplyFilter splits
        /// back into the id; every id goes into the combo and its condition into quickFilters.
        /// </summary>
        private void AddQuickFilter(int id, string filter, string text)
		{
			if (quickFilters == null) quickFilters = new IntAndStringCollection();
			if (id > 0)
			{
				FormCombo.AddItem(id, text, (Image)null);
                OptionsList.AddChoice("Quick#" + id.ToString(), false, text);
			}
            else FormCombo.AddItem(id, text);
			quickFilters[id] = filter;
		}

        /// <summary>
        /// Skips while a reload is already running, and while paused unless a forced refresh is in
        /// progress.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
		{
            if (isRefreshing || (!isForcedRefresh && isPaused)) return;
            isRefreshing = true;
			RaiseDataReload();
            isRefreshing = false;
		}

        /// <summary>
        /// Sets isForcedRefresh around the call so a paused form still reloads.
        /// </summary>
        private void ActionButton_Click(object sender, EventArgs e)
		{
			isForcedRefresh = true;
			ForceRefresh();
			isForcedRefresh = false;
		}

        private void FormCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			NeedToClearCustomize(null, null);
			if (!immediateRefresh)
			{
				RefreshFilter();
			}
		}

        private void RefreshFilter()
		{
			ApplyFilter(true);
		}

        /// <summary>
        /// First call stores CurrentFilter as SavedFilter; later calls reset CurrentFilter to it,
        /// so conditions do not pile up. Checked choices are ORed, e.g. Quick#3 and Quick#5 with
        /// conditions X and Y give ((X) OR (Y)), and the combo's condition is ANDed after. A
        /// negative id or empty condition for a checked choice returns without refreshing; refresh
        /// false only rebuilds the filter.
        /// </summary>
        internal void ApplyFilter(bool refresh)
		{
            if (immediateRefresh) return;
            int id = 0;
			string filter = "";
			string quickFilter = "";
            if (SavedFilter.NoText()) SavedFilter = CurrentFilter; else CurrentFilter = SavedFilter;
            if (OptionsCheck.Checked)
			{
                foreach (ListViewItem item in OptionsList.CheckedItems)
				{
					quickFilter = "";
                    string[] parts = item.Name.Split(new char[] { '#' });
					if (parts.Length > 1)
					{
						id = parts[1].CInt();
						if (id < 0) return;
						quickFilter = quickFilters[id];
						if (quickFilter.NoText()) return;
						if (filter.Length > 0) filter = filter + " OR ";
						filter = filter + "(" + quickFilter + ")";
					}
				}
				if (!filter.NoText()) AppendFilter(filter, "AND");
			}
            if (!(FormCombo.Value.CInt() < 0))
			{
				id = FormCombo.Value.CInt();
				if (id < 0) return;
				filter = quickFilters[id];
				if (!filter.NoText()) AppendFilter(filter, "AND");
			}
            if (!refresh) return;
            ForceRefresh();
        }

        /// <summary>
        /// Wraps the condition in parentheses and joins with the given word, AND when blank: empty,
        /// then A=1, then B=2 gives (A=1) AND (B=2).
        /// </summary>
        internal void AppendFilter(string condition, string joiner)
		{
			if (joiner.NoText()) joiner = "AND";
            if (!CurrentFilter.NoText()) CurrentFilter = CurrentFilter + " " + joiner + " ";
			CurrentFilter = CurrentFilter + "(" + condition + ")";
		}

        /// <summary>
        /// With a timer, stops it, reloads and restarts it so the next automatic reload is a full
        /// interval later; otherwise reloads directly.
        /// </summary>
        private void ForceRefresh()
		{
			if (useRefreshTimer && refreshTimer != null)
			{
                refreshTimer.Stop();
                RefreshTimer_Tick(null, null);
                refreshTimer.Start();
                return;
            }
            RefreshTimer_Tick(refreshTimer, null);
        }

        /// <summary>
        /// Enables the choice list with the check box; refilters only when some choices are
        /// checked, since those are what the box adds or removes.
        /// </summary>
        private void OptionsCheck_CheckedChanged(object sender, EventArgs e)
		{
			NeedToClearCustomize(null, null);
			OptionsList.Enabled = OptionsCheck.Checked;
			if (OptionsList.CheckedItems.Count > 0) RefreshFilter();
		}

        /// <summary>
        /// Captures the base filter before the first choice changes it.
        /// </summary>
        private void OptionsList_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
            if (SavedFilter.NoText()) SavedFilter = CurrentFilter;
            RefreshFilter();
        }

        private void ValueInput_KeyDown(object sender, KeyEventArgs e)
		{
		}

        private void ValueInput_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Builds the layout: a top ribbon whose page holds the refresh button group and a hidden
        /// value-input group, and a right-docked side panel, hidden at first, with the filter
        /// choices, the options panel and the hidden values grid panel; it also wires the control
        /// event handlers.
        /// </summary>
        private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MenuActionsFormLoader));
			TabMain = new XtrTabPanel();
			PanelList = new XtrAnderControlList();
			ChoicePanel = new XtrAnderControl();
			OptionsCheck = new XtrCheckBox();
			OptionsList = new StyledCheckBoxes();
			ElementsLabel = new ObdavoLabel();
			FormCombo = new XtrDataCombo();
			TbOptions = new XtrAnderControl();
			TbValues = new XtrAnderControl();
			ValuesGrid = new xGrid();
			gridDefaultCellStyle = new iGCellStyle(true);
			gridDefaultColHdrStyle = new iGColHdrStyle(true);
			gridRowTextColCellStyle = new iGCellStyle(true);
			MainRibbon = new ObdavoRibbon();
			TbTools = new ObdavoRibbonTabPage();
			ActionsGroup = new ObdavoRibbonGroup();
			ActionButton = new ObdavoButton();
			TextGroup = new ObdavoRibbonGroup();
			ValueInput = new XtrDataText();
			FrameSkinner = new FormFrameSkinner();
			((ISupportInitialize)(Errp)).BeginInit();
			TabMain.SuspendLayout();
			PanelList.SuspendLayout();
			ChoicePanel.SuspendLayout();
			TbValues.SuspendLayout();
			((ISupportInitialize)(ValuesGrid)).BeginInit();
			((ISupportInitialize)(MainRibbon)).BeginInit();
			((ISupportInitialize)(TbTools)).BeginInit();
			TbTools.SuspendLayout();
			((ISupportInitialize)(ActionsGroup)).BeginInit();
			ActionsGroup.SuspendLayout();
			((ISupportInitialize)(TextGroup)).BeginInit();
			TextGroup.SuspendLayout();
			base.SuspendLayout();
			TabMain.AllowMinimize = true;
			TabMain.AssociatedSplitter = null;
			TabMain.AutoSetDock = true;
			TabMain.BackColor = SystemColors.Control;
			TabMain.CaptionFont = new Font("Sakkal Majalla", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			TabMain.CaptionHeight = 27;
			TabMain.ChangeOnIconClick = false;
			TabMain.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			TabMain.Controls.Add(PanelList);
			TabMain.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
			TabMain.CustomColors.CaptionCloseIcon = Color.FromArgb(0, 0, 0);
			TabMain.CustomColors.CaptionExpandIcon = Color.FromArgb(0, 0, 0);
			TabMain.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
			TabMain.CustomColors.CaptionGradientEnd = Color.FromArgb(234, 234, 234);
			TabMain.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
			TabMain.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
			TabMain.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
			TabMain.CustomColors.CaptionText = Color.FromArgb(0, 0, 0);
			TabMain.CustomColors.CollapsedCaptionText = Color.FromArgb(0, 0, 0);
			TabMain.CustomColors.ContentGradientBegin = Color.FromArgb(234, 234, 234);
			TabMain.CustomColors.ContentGradientEnd = Color.FromArgb(252, 252, 252);
			TabMain.CustomColors.InnerBorderColor = Color.FromArgb(204, 204, 204);
			TabMain.Dock = DockStyle.Right;
			TabMain.ForeColor = Color.FromArgb(0, 0, 0);
			TabMain.Image = (Image)resources.GetObject("TabMain.Image");
			TabMain.IsExpand = true;
			TabMain.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			TabMain.Location = new Point(372, 144);
			TabMain.MinimumSize = new Size(27, 27);
			TabMain.Name = "TabMain";
			TabMain.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			TabMain.ShowExpandIcon = true;
			TabMain.ShowXPanderPanelProfessionalStyle = true;
			TabMain.Size = new Size(286, 340);
			TabMain.TabIndex = 13;
			TabMain.Text = "valrero\nventas";
			TabMain.ToolTipTextCloseIcon = null;
			TabMain.ToolTipTextExpandIconPanelCollapsed = null;
			TabMain.ToolTipTextExpandIconPanelExpanded = null;
			TabMain.Visible = false;
			TabMain.Word = "valrero\nventas";
			PanelList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
			PanelList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			PanelList.Controls.Add(ChoicePanel);
			PanelList.Controls.Add(TbOptions);
			PanelList.Controls.Add(TbValues);
			PanelList.Dock = DockStyle.Fill;
			PanelList.GradientBackground = Color.Empty;
			PanelList.Location = new Point(0, 28);
			PanelList.Name = "Tb";
			PanelList.PanelColors = null;
			PanelList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			PanelList.ShowExpandIcon = true;
			PanelList.Size = new Size(286, 311);
			PanelList.TabIndex = 0;
			PanelList.Text = "Valrero[b]?Menu";
			ChoicePanel.AllowMinimize = true;
			ChoicePanel.CaptionFont = new Font("Sakkal Majalla", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			ChoicePanel.CaptionHeight = 26;
			ChoicePanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			ChoicePanel.Controls.Add(OptionsCheck);
			ChoicePanel.Controls.Add(OptionsList);
			ChoicePanel.Controls.Add(ElementsLabel);
			ChoicePanel.Controls.Add(FormCombo);
			ChoicePanel.CustomColors.BackColor = Color.FromArgb(234, 234, 234);
			ChoicePanel.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
			ChoicePanel.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			ChoicePanel.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			ChoicePanel.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			ChoicePanel.CustomColors.CaptionCloseIcon = Color.FromArgb(0, 0, 0);
			ChoicePanel.CustomColors.CaptionExpandIcon = Color.FromArgb(0, 0, 0);
			ChoicePanel.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
			ChoicePanel.CustomColors.CaptionGradientEnd = Color.FromArgb(234, 234, 234);
			ChoicePanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
			ChoicePanel.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
			ChoicePanel.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
			ChoicePanel.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
			ChoicePanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
			ChoicePanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
			ChoicePanel.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
			ChoicePanel.CustomColors.CaptionSelectedText = Color.FromArgb(0, 0, 0);
			ChoicePanel.CustomColors.CaptionText = Color.FromArgb(0, 0, 0);
			ChoicePanel.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
			ChoicePanel.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
			ChoicePanel.CustomColors.InnerBorderColor = Color.FromArgb(204, 204, 204);
			ChoicePanel.Font = new Font("Sakkal Majalla", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ChoicePanel.ForeColor = Color.FromArgb(0, 0, 0);
			ChoicePanel.Image = (Image)resources.GetObject("TbXtr2.Image");
			ChoicePanel.IsExpand = false;
			ChoicePanel.Name = "TbXtr2";
			ChoicePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			ChoicePanel.Size = new Size(286, 26);
			ChoicePanel.TabIndex = 0;
			ChoicePanel.Text = "Valrero[b]?Menu";
			ChoicePanel.ToolTipTextCloseIcon = null;
			ChoicePanel.ToolTipTextExpandIconPanelCollapsed = null;
			ChoicePanel.ToolTipTextExpandIconPanelExpanded = null;
			ChoicePanel.Word = "Valrero[b]?Menu";
			OptionsCheck.Id = "00000000-0000-4000-8000-000000000001";
			OptionsCheck.Location = new Point(15, 81);
			OptionsCheck.Name = "chk.MakeItDefault";
			OptionsCheck.Size = new Size(257, 23);
			OptionsCheck.TabIndex = 37;
			OptionsCheck.Text = "@40";
			OptionsCheck.Word = "@40";
			OptionsCheck.CheckedChanged += new EventHandler(OptionsCheck_CheckedChanged);
			OptionsList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			OptionsList.CheckBoxes = true;
			OptionsList.DefaultValue = new string[0];
			OptionsList.Enabled = false;
			OptionsList.HeaderStyle = ColumnHeaderStyle.None;
			OptionsList.LineAfter = -1;
			OptionsList.LineBefore = -1;
			OptionsList.Location = new Point(8, 107);
			OptionsList.Name = "chks";
			OptionsList.OwnerDraw = true;
			OptionsList.SaveInField = "";
			OptionsList.Size = new Size(270, 0);
			OptionsList.TabIndex = 36;
			OptionsList.UseCompatibleStateImageBehavior = false;
			OptionsList.Value = "";
			OptionsList.ValueType = Dalratra.Controls.Explorer.IValueType.String;
			OptionsList.View = System.Windows.Forms.View.Details;
			ElementsLabel.Id = "00000000-0000-4000-8000-000000000002";
			ElementsLabel.Location = new Point(15, 37);
			ElementsLabel.Name = "Xtr2";
			ElementsLabel.Size = new Size(48, 13);
			ElementsLabel.TabIndex = 30;
			ElementsLabel.Text = "@39";
			ElementsLabel.Word = "@39";
			FormCombo.ClearOnNew = false;
			FormCombo.DataValue = null;
			FormCombo.DefaultValue = null;
			FormCombo.DisplayMemberIsTerm = false;
			FormCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
			FormCombo.Editable = false;
			FormCombo.Enabled = false;
			FormCombo.FormatInfo = null;
			FormCombo.FormatString = "";
			FormCombo.FormattingEnabled = false;
			FormCombo.Id = "00000000-0000-4000-8000-000000000003";
			FormCombo.IsNeeded = false;
			FormCombo.KeyTip = "";
			FormCombo.Location = new Point(19, 55);
			FormCombo.Name = "cbo.Elements";
			FormCombo.OrderField = "ID";
			FormCombo.ReserveWord = "";
			FormCombo.SaveInField = "";
			FormCombo.SearchCondition = "";
			FormCombo.Size = new Size(257, 21);
			FormCombo.Sorted = false;
			FormCombo.SourceStatement = "";
			FormCombo.TabIndex = 29;
			FormCombo.TextEditorWidth = 175;
			FormCombo.ValueMemberType = XtrValueMemberType.Number;
			FormCombo.ValueType = XtrComboValueType.ValueMember;
			FormCombo.Word = "";
			FormCombo.SelectedIndexChanged += new EventHandler(FormCombo_SelectedIndexChanged);
			TbOptions.AllowMinimize = true;
			TbOptions.CaptionFont = new Font("Sakkal Majalla", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			TbOptions.CaptionHeight = 26;
			TbOptions.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			TbOptions.CustomColors.BackColor = Color.FromArgb(234, 234, 234);
			TbOptions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
			TbOptions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			TbOptions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			TbOptions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			TbOptions.CustomColors.CaptionCloseIcon = Color.FromArgb(0, 0, 0);
			TbOptions.CustomColors.CaptionExpandIcon = Color.FromArgb(0, 0, 0);
			TbOptions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
			TbOptions.CustomColors.CaptionGradientEnd = Color.FromArgb(234, 234, 234);
			TbOptions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
			TbOptions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
			TbOptions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
			TbOptions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
			TbOptions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
			TbOptions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
			TbOptions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
			TbOptions.CustomColors.CaptionSelectedText = Color.FromArgb(0, 0, 0);
			TbOptions.CustomColors.CaptionText = Color.FromArgb(0, 0, 0);
			TbOptions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
			TbOptions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
			TbOptions.CustomColors.InnerBorderColor = Color.FromArgb(204, 204, 204);
			TbOptions.Font = new Font("Sakkal Majalla", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			TbOptions.ForeColor = Color.FromArgb(0, 0, 0);
			TbOptions.Image = (Image)resources.GetObject("TbOpciones.Image");
			TbOptions.IsExpand = false;
			TbOptions.Name = "TbOpciones";
			TbOptions.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			TbOptions.Size = new Size(286, 26);
			TbOptions.TabIndex = 3;
			TbOptions.Text = "Main.Options";
			TbOptions.ToolTipTextCloseIcon = null;
			TbOptions.ToolTipTextExpandIconPanelCollapsed = null;
			TbOptions.ToolTipTextExpandIconPanelExpanded = null;
			TbOptions.Word = "Main.Options";
			TbValues.AllowMinimize = true;
			TbValues.CaptionFont = new Font("Sakkal Majalla", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			TbValues.CaptionHeight = 26;
			TbValues.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			TbValues.Controls.Add(ValuesGrid);
			TbValues.CustomColors.BackColor = Color.FromArgb(234, 234, 234);
			TbValues.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
			TbValues.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			TbValues.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			TbValues.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			TbValues.CustomColors.CaptionCloseIcon = Color.FromArgb(0, 0, 0);
			TbValues.CustomColors.CaptionExpandIcon = Color.FromArgb(0, 0, 0);
			TbValues.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
			TbValues.CustomColors.CaptionGradientEnd = Color.FromArgb(234, 234, 234);
			TbValues.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
			TbValues.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
			TbValues.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
			TbValues.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
			TbValues.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
			TbValues.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
			TbValues.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
			TbValues.CustomColors.CaptionSelectedText = Color.FromArgb(0, 0, 0);
			TbValues.CustomColors.CaptionText = Color.FromArgb(0, 0, 0);
			TbValues.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
			TbValues.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
			TbValues.CustomColors.InnerBorderColor = Color.FromArgb(204, 204, 204);
			TbValues.Expand = true;
			TbValues.Font = new Font("Sakkal Majalla", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			TbValues.ForeColor = Color.FromArgb(0, 0, 0);
			TbValues.Image = (Image)resources.GetObject("Tb.Values.Image");
			TbValues.IsExpand = true;
			TbValues.Name = "Tb.Values";
			TbValues.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			TbValues.Size = new Size(286, 259);
			TbValues.TabIndex = 4;
			TbValues.Text = "@48";
			TbValues.ToolTipTextCloseIcon = null;
			TbValues.ToolTipTextExpandIconPanelCollapsed = null;
			TbValues.ToolTipTextExpandIconPanelExpanded = null;
			TbValues.Visible = false;
			TbValues.Word = "@48";
			ValuesGrid.AllowUserToSortData = true;
			ValuesGrid.BackColor = Color.White;
			ValuesGrid.BorderStyle = (iGBorderStyle)2;
			ValuesGrid.DefaultCol.CellStyle = gridDefaultCellStyle;
			ValuesGrid.DefaultCol.ColHdrStyle = gridDefaultColHdrStyle;
			ValuesGrid.Dock = DockStyle.Fill;
			ValuesGrid.ForeColor = SystemColors.WindowText;
			ValuesGrid.DefaultRow.Height = 21;
			ValuesGrid.Location = new Point(1, 26);
			ValuesGrid.Name = "CdcdDetail";
			ValuesGrid.RowTextCol.CellStyle = gridRowTextColCellStyle;
			ValuesGrid.Size = new Size(284, 233);
			ValuesGrid.TabIndex = 0;
			ValuesGrid.TreeCol = null;
			ValuesGrid.TreeLines.Color = SystemColors.WindowText;
			ValuesGrid.UseProgramStyle = true;
			ValuesGrid.WindowKey = "";
			ValuesGrid.Word = "";
			MainRibbon.CurrentTabPage = TbTools;
			MainRibbon.Dock = DockStyle.Top;
			MainRibbon.Id = "00000000-0000-4000-8000-000000000004";
			MainRibbon.Location = new Point(0, 0);
			MainRibbon.Name = "Ribbon";
			MainRibbon.QuickAccessToolbarPlacementMode = (QuickAccessToolbarPlacementMode)1;
			MainRibbon.Size = new Size(658, 144);
			MainRibbon.TabIndex = 12;
			MainRibbon.TabPages.AddRange(new RibbonTabPage[] { TbTools });
			MainRibbon.Text = "@25";
			TbTools.Controls.Add(ActionsGroup);
			TbTools.Controls.Add(TextGroup);
			TbTools.Dock = DockStyle.Fill;
			TbTools.ForDatabase = false;
			TbTools.Id = "00000000-0000-4000-8000-000000000005";
			TbTools.IsPublic = true;
			TbTools.KeyTip = null;
			TbTools.Location = new Point(0, 0);
			TbTools.MyPanel = null;
			TbTools.Name = "TbTools";
			TbTools.Size = new Size(658, 95);
			TbTools.TabIndex = 0;
			TbTools.Text = "Main";
			TbTools.Word = "Main";
			ActionsGroup.Controls.Add(ActionButton);
			ActionsGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			ActionsGroup.Id = "00000000-0000-4000-8000-000000000006";
			ActionsGroup.Location = new Point(4, 3);
			ActionsGroup.Name = "ribGrpPrincipal";
			ActionsGroup.Size = new Size(51, 88);
			ActionsGroup.TabIndex = 2;
			ActionsGroup.Word = "Main";
			ActionButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			ActionButton.Id = "00000000-0000-4000-8000-000000000007";
			ActionButton.LargeImages.Images.AddRange(new ControlImage[] { new ControlImage("valrero\nlimpiar", (Image)resources.GetObject("btn.Clean.Image")) });
			ActionButton.Location = new Point(4, 2);
			ActionButton.MyCommand = "";
			ActionButton.Name = "btn.Clean";
			ActionButton.Size = new Size(42, 66);
			ActionButton.StartLocation = new Point(0, 0);
			ActionButton.TabIndex = 8;
			ActionButton.Text = "@27";
			ActionButton.Word = "@27";
			ActionButton.Click += new EventHandler(ActionButton_Click);
			TextGroup.Controls.Add(ValueInput);
			TextGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			TextGroup.Id = "00000000-0000-4000-8000-000000000008";
			TextGroup.Location = new Point(57, 3);
			TextGroup.Name = "ribGrpValues";
			TextGroup.Size = new Size(255, 88);
			TextGroup.TabIndex = 3;
			TextGroup.Visible = false;
			TextGroup.Word = "Main";
			ValueInput.CharsList = "";
			ValueInput.ClearOnNew = true;
			ValueInput.Id = "00000000-0000-4000-8000-000000000009";
			ValueInput.IsNeeded = false;
			ValueInput.IsUnique = false;
			ValueInput.LabelText = "Values";
			ValueInput.Location = new Point(4, 22);
			ValueInput.Margin = new System.Windows.Forms.Padding(1, 20, 1, 0);
			ValueInput.MaxLength = 256;
			ValueInput.Name = "txt.Values";
			ValueInput.RelatedLabel = null;
			ValueInput.ReserveWord = "";
			ValueInput.SaveInField = "";
			ValueInput.Size = new Size(246, 22);
			ValueInput.TabIndex = 0;
			ValueInput.TextEditorWidth = 195;
			ValueInput.ValueEquation = "";
			ValueInput.Word = "Values";
			ValueInput.KeyPress += new KeyPressEventHandler(ValueInput_KeyPress);
			ValueInput.KeyDown += new KeyEventHandler(ValueInput_KeyDown);
			FrameSkinner.Form = this;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(658, 484);
			Controls.Add(TabMain);
			Controls.Add(MainRibbon);
			Font = new Font("Sakkal Majalla", 8.5f);
			Name = "@26";
			Text = "@26";
			Load += new EventHandler(MenuActionsFormLoader_Load);
			FormLoaded += new EventHandler(OnFormLoaded);
			((ISupportInitialize)(Errp)).EndInit();
			TabMain.ResumeLayout(false);
			PanelList.ResumeLayout(false);
			ChoicePanel.ResumeLayout(false);
			ChoicePanel.PerformLayout();
			TbValues.ResumeLayout(false);
			((ISupportInitialize)(ValuesGrid)).EndInit();
			((ISupportInitialize)(MainRibbon)).EndInit();
			((ISupportInitialize)(TbTools)).EndInit();
			TbTools.ResumeLayout(false);
			TbTools.PerformLayout();
			((ISupportInitialize)(ActionsGroup)).EndInit();
			ActionsGroup.ResumeLayout(false);
			ActionsGroup.PerformLayout();
			((ISupportInitialize)(TextGroup)).EndInit();
			TextGroup.ResumeLayout(false);
			TextGroup.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
