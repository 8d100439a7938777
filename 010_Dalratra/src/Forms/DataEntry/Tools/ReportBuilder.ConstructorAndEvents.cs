/*
 * A data-entry form for designed reports, keyed on the "gDesignedReports" table, built on the
 * FormDataEntryDalratra base. The constructor resets state, builds the layout and grid styles, and
 * binds each child grid to a save key and a show statement. It also hooks the base form's load,
 * save, insert, update and record-loaded events. When the form loads, OnFormWillBeLoad adds the
 * columns of the report grid and the detail, summary, secondary and links grids. Saving runs
 * through OnBeforeDataSave, which validates, and then through SaveData after a successful insert
 * or update. Expanding a table row in ReportGrid leads to LoadChildNodes, unless that row's
 * children are already there.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Tools
{
	public partial class ReportBuilder : FormDataEntryDalratra
	{
		public ReportBuilder() : base()
		{
			// Fields are reset before any setup runs. ConfigureGridStyles and all the grid calls
			// below read controls such as ReportGrid, so they come after InitializeLayout.
			components = null;
			dragDropManager = new iGDragDropManager();
			lastRecordNumber = 0;
			isLoading = false;
			reportNames = null;
			DataReader = null;
			InitializeLayout();
			ConfigureGridStyles();
			// Turned off so the grid does not fetch group details by itself; the form reacts to
			// row expansion through OnRowStateChanged instead.
			ReportGrid.AutoLoadGroupDetails = false;
			SecurityType = SecurityType.ByAllow;

			// The form's key column "id" is saved to gDesignedReports, and the extra field
			// gReportID goes to the same table.
			KeysToSave["id"] = "gDesignedReports";
			ExtraToSave["gReportID"] = "gDesignedReports";

			// These handlers tie the form's lifecycle to this class: load builds columns, saving
			// validates, a successful insert or update runs SaveData, a loaded record runs Reload,
			// and closing calls DatabaseOperations.LoadDesignedReports.
			FormWillBeLoad += OnFormWillBeLoad;
			this.ReportGrid.AfterRowStateChanged += new iGAfterRowStateChangedEventHandler(OnRowStateChanged);
			BeforeDataSave += OnBeforeDataSave;
			DataUpdateSuccessfully += OnDataUpdatedSuccessfully;
			DataInsertedSuccessfully += OnDataInsertedSuccessfully;
			DataRecordLoaded += OnDataRecordLoaded;
			this.FormClosed += OnFormClosed;
			// Each child grid gets an "id" key to save under its own string-table key, together
			// with the statement it runs when shown, always in pairs.
			DetailDataGrid.KeysToSave.Add(new TowStringsValue("id", StringTable.StringTable.GetString2(31510)));
			DetailDataGrid.ExtraOnShowStatement = StringTable.StringTable.GetString2(1126416);
			ComboGrid.KeysToSave.Add(new TowStringsValue("id", "gDesignedReports"));
			ComboGrid.ExtraOnShowStatement = StringTable.StringTable.GetString2(1126436);
			DetailGrid.KeysToSave.Add(new TowStringsValue("id", StringTable.StringTable.GetString2(74550)));
			DetailGrid.ExtraOnShowStatement = StringTable.StringTable.GetString2(1126456);
			summaryGrid.KeysToSave.Add(new TowStringsValue("id", StringTable.StringTable.GetString2(74440)));
			summaryGrid.ExtraOnShowStatement = StringTable.StringTable.GetString2(1126476);
			sourceGrid.KeysToSave.Add(new TowStringsValue("id", StringTable.StringTable.GetString2(3156)));
			sourceGrid.ExtraOnShowStatement = StringTable.StringTable.GetString2(1126496);
			SecondaryDataGrid.KeysToSave.Add(new TowStringsValue("id", StringTable.StringTable.GetString2(671730)));
			SecondaryDataGrid.ExtraOnShowStatement = StringTable.StringTable.GetString2(1126518);
			linksGrid.KeysToSave.Add(new TowStringsValue("id", StringTable.StringTable.GetString2(564722)));
			linksGrid.ExtraOnShowStatement = StringTable.StringTable.GetString2(1126540);
			AfterDataPast += OnAfterDataPasted;
			// The commands loader works on sourceGrid through its "Style" column and four
			// string-table keys.
			commandsLoader = new CommandsGridloader(this, sourceGrid, "Style", StringTable.StringTable.GetString2(8452), StringTable.StringTable.GetString2(8678), StringTable.StringTable.GetString2(322360), StringTable.StringTable.GetString2(322416));
			// Interval 1000 ms is one tick per second; a WinForms Timer starts disabled, so it
			// does not tick until something enables it.
			refreshTimer = new Timer();
			refreshTimer.Interval = 1000;
			refreshTimer.Tick += new EventHandler(OnRefreshTimerTick);
			sourceGrid.CurRowChanged += new EventHandler(OnSourceGridChanged);
			// Rows can be dragged to new places inside DetailGrid itself.
			dragDropManager.AllowMoveWithinOneGrid = true;
			dragDropManager.Manage(DetailGrid, true, true);
		}
		private void OnSourceGridChanged(object sender, EventArgs e)
		{
		}
		private void OnAfterDataPasted(object sender, EventArgs e)
		{
			// The editor's keywords are rebuilt after a paste so that pasted entries can be
			// offered.
			ScriptEditor.SetKeyWords(BuildKeyWords());
		}
		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			DatabaseOperations.LoadDesignedReports();
		}
		private void OnDataRecordLoaded(object sender, EventArgs e)
		{
			Reload();
		}
		private void OnExportXml(object sender, EventArgs e)
		{
			// Export reads the stored record through CurrentGuide, so edits not yet saved would be
			// missing; the user is told to save first.
			if (GetPendingChange())
			{
				Functions.MsgBox("You need to update the data first");
			}
			else
			{
				// With no current record there is nothing to export, so it returns without a
				// message.
				if (Functions.NoText(CurrentGuide))
					return;
				Functions.ExportThisToXML(DatabaseValues.GetAdministrationData(CurrentGuide), "gDesignedReports", "id", "", true);
			}
		}
		private void OnInsertAdministration(object sender, EventArgs e)
		{
			// An empty result means nothing was inserted, so the form stays where it is; otherwise
			// it moves to the new record.
			string guid = DatabaseValues.InsertAdministrationData(CurrentGuide, "");
			if (Functions.NoText(guid)) return;
			DataEntryMethods.GotoRecord(guid, this, true);
		}
		private void OnDataInsertedSuccessfully(object sender, EventArgs e)
		{
			// Insert and update both end in SaveData, so the same follow-up save runs for new and
			// existing records.
			SaveData();
		}
		private void OnDataUpdatedSuccessfully(object sender, EventArgs e)
		{
			SaveData();
		}
		private void OnBeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The save is cancelled when IsValid returns false, but the editor's keywords are
			// rebuilt either way.
			e.Cancel = !IsValid();
			ScriptEditor.SetKeyWords(BuildKeyWords());
		}
		private void ConfigureGridStyles()
		{
			// Both mode draws horizontal and vertical lines.
			ReportGrid.GridLines.Mode = iGGridLinesMode.Both;
			iGPenStyle _horizontalPenStyle = ReportGrid.GridLines.Horizontal;
			iGPenStyle _verticalPenStyle = ReportGrid.GridLines.Vertical;
			iGPenStyle _horizontalLastRowPenStyle = ReportGrid.GridLines.HorizontalLastRow;
			iGPenStyle _verticalLastColPenStyle = ReportGrid.GridLines.VerticalLastCol;
			iGPenStyle _horizontalExtendedPenStyle = ReportGrid.GridLines.HorizontalExtended;
			iGPenStyle _verticalExtendedPenStyle = ReportGrid.GridLines.VerticalExtended;
			// The chained assignments copy Dot down the chain. The vertical-extended style is set
			// first, and each next style takes the one before, so all six styles end up dotted.
			_verticalExtendedPenStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			_horizontalExtendedPenStyle.DashStyle = _verticalExtendedPenStyle.DashStyle;
			_verticalLastColPenStyle.DashStyle = _horizontalExtendedPenStyle.DashStyle;
			_horizontalLastRowPenStyle.DashStyle = _verticalLastColPenStyle.DashStyle;
			_verticalPenStyle.DashStyle = _horizontalLastRowPenStyle.DashStyle;
			_horizontalPenStyle.DashStyle = _verticalPenStyle.DashStyle;
		}
		private void OnRowStateChanged(object sender, iGAfterRowStateChangedEventArgs e)
		{
			HandleRowSelection(e.RowIndex);
		}
		private void HandleRowSelection(int RowNo)
		{
			// Only expanded rows that IsTable accepts are handled; collapsing a row or changing
			// any other row does nothing.
			if (IsTable(RowNo) && ReportGrid.Rows[RowNo].Expanded)
			{
				// The last row has no next row, so the check is skipped and loading goes ahead.
				if (RowNo < ReportGrid.Rows.Count - 1)
				{
					// A deeper next row means the children are already loaded, so returning stops
					// them from being added twice. For example, if row 3 is at level 0 and row 4
					// at level 1, it returns; if row 4 is at level 0, it loads.
					if (ReportGrid.Rows[RowNo + 1].Level > ReportGrid.Rows[RowNo].Level) return;
				}
				LoadChildNodes(RowNo);
			}
		}
		private void OnFormWillBeLoad(object sender, EventArgs e)
		{
			// The "Style" combo takes its items from GetStyleList.
			XtrGridTools.AddComo((iGrid)ReportGrid, "Style", ProgramLanguage.Term("mStyle"), 200, GetStyleList(), false);
			ReportGrid.AfterCommitEdit += new iGAfterCommitEditEventHandler(OnAfterCommitEdit);
			XtrGridTools.AddBooleanCol((xGrid)ReportGrid, "Default Table", "Default Table");
			// KeyWords is given to the script column while still empty and is filled below; the
			// same instance then becomes the item list of the combo that follows.
			List<TowStringsValue> KeyWords = new List<TowStringsValue>();
			XtrGridTools.AddScriptCol((iGrid)ReportGrid, StringTable.StringTable.GetString2(8678), StringTable.StringTable.GetString2(119482), "", 150, false, KeyWords);
			XtrGridTools.AddBooleanCol((xGrid)ReportGrid, "Search", StringTable.StringTable.GetString2(1126704));
			KeyWords.Add(new TowStringsValue(StringTable.StringTable.GetString2(31510), StringTable.StringTable.GetString2(1126738)));
			KeyWords.Add(new TowStringsValue("gDesignedReports", StringTable.StringTable.GetString2(12134)));
			KeyWords.Add(new TowStringsValue(StringTable.StringTable.GetString2(74550), StringTable.StringTable.GetString2(12098)));
			KeyWords.Add(new TowStringsValue(StringTable.StringTable.GetString2(74440), StringTable.StringTable.GetString2(939716)));
			KeyWords.Add(new TowStringsValue(StringTable.StringTable.GetString2(74330), StringTable.StringTable.GetString2(867014)));
			KeyWords.Add(new TowStringsValue(StringTable.StringTable.GetString2(61292), StringTable.StringTable.GetString2(12018)));
			// DropDownStyle is set to false on the combo that this call returns.
			XtrGridTools.AddComo((iGrid)ReportGrid, StringTable.StringTable.GetString2(8452), StringTable.StringTable.GetString2(1126758), 100, KeyWords, true).DropDownStyle = false;
			ReportGrid.Cols.Add(StringTable.StringTable.GetString2(8426), ProgramLanguage.Term(StringTable.StringTable.GetString2(550340)), 125);
			ReportGrid.Cols.Add(StringTable.StringTable.GetString2(8500), ProgramLanguage.Term(StringTable.StringTable.GetString2(1126778)), 125);
			ReportGrid.Cols.Add(StringTable.StringTable.GetString2(8618), ProgramLanguage.Term(StringTable.StringTable.GetString2(134762)), 125);
			this.ReportGrid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(OnEllipsisButtonClick);
			DetailDataGrid.AddTextColumn(StringTable.StringTable.GetString2(8426), StringTable.StringTable.GetString2(550340), 150, true);
			XtrGridTools.AddScriptCol((iGrid)DetailDataGrid, StringTable.StringTable.GetString2(8678), StringTable.StringTable.GetString2(11838), "", 200, true, new List<TowStringsValue>());
			DetailDataGrid.BeforeCellValueChange += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(CollectRowTexts);
			summaryGrid.AddTextColumn(StringTable.StringTable.GetString2(8426), StringTable.StringTable.GetString2(13148), 150, true);
			// A new list keeps the summary grid's two keywords apart from the report grid's list.
			KeyWords = new List<TowStringsValue>();
			KeyWords.Add(new TowStringsValue(StringTable.StringTable.GetString2(549758), StringTable.StringTable.GetString2(117932)));
			KeyWords.Add(new TowStringsValue(StringTable.StringTable.GetString2(549774), StringTable.StringTable.GetString2(118146)));
			XtrGridTools.AddScriptCol((iGrid)summaryGrid, StringTable.StringTable.GetString2(8678), StringTable.StringTable.GetString2(11838), "", 200, true, KeyWords);
			summaryGrid.AddTextColumn(StringTable.StringTable.GetString2(8618), StringTable.StringTable.GetString2(134762), 100, false);
			// The rest of the grid setup runs here, after the report, detail and summary columns
			// have been added.
			BuildGridColumns();
			InitializeEmptyGrid();
			ConfigureSummaryColumns();
		}
		private void ConfigureSummaryColumns()
		{
			SecondaryDataGrid.AddTextColumn("Style", StringTable.StringTable.GetString2(1126778), 150, true);
			SecondaryDataGrid.AddTextColumn(StringTable.StringTable.GetString2(8426), StringTable.StringTable.GetString2(13148), 125, true);
			// Holds the same "Default Table" flag that the report grid shows as a boolean column.
			SecondaryDataGrid.AddBoolean("Default Table", StringTable.StringTable.GetString2(917988));
			linksGrid.AddTextColumn("Style", StringTable.StringTable.GetString2(112104), 150, false);
			// The links grid's script column gets a null keyword list, not an empty one.
			XtrGridTools.AddScriptCol((iGrid)linksGrid, StringTable.StringTable.GetString2(8678), StringTable.StringTable.GetString2(1126808), "", 125, true, (List<TowStringsValue>)null);
		}
		private void InitializeEmptyGrid()
		{
		}
		private bool OnRefresh;
		/// <summary>
		/// Sets up a row of the report tree: its Tag holds the source row's fields by column name (IsTable,
		/// BuildTree and FindMatchingRow read them there). A blank row gets an empty collection.
		/// </summary>
		private void ConfigureRowCells(iGRow row, System.Data.DataRow source, string parentId, string parentTitle)
		{
			// For example, a source row with columns id and Title gives a Tag where info["id"] and
			// info["Title"] hold that row's values.
			StringAndObjectCollection info = new StringAndObjectCollection();
			if (source != null)
			{
				foreach (System.Data.DataColumn column in source.Table.Columns) info[column.ColumnName] = source[column];
			}
			row.Tag = info;
		}
		// Does nothing: the source of a table row's child rows is not in the tree.
		private void LoadChildNodes(int RowNo)
		{
		}
		/// <summary>An edit of the first (name) column sets up that row's child rows.</summary>
		private void OnFirstColumnEdited(int RowIndex, int ColIndex)
		{
			// Edits in any other column leave the row's child rows as they are.
			if (ColIndex == ReportGrid.Cols[StringTable.StringTable.GetString2(8320)].Index) LoadChildNodes(RowIndex);
		}
		private void OnAfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
		{
			// Passes only the row and column of each committed edit on to OnFirstColumnEdited.
			OnFirstColumnEdited(e.RowIndex, e.ColIndex);
		}
		/// <summary>The ellipsis of the script column opens the row's script in the editor.</summary>
		private void OnEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
		{
			// The column is matched by its key, so other columns' ellipsis buttons do nothing;
			// EditRowScript gets the clicked row's index.
			if (ReportGrid.Cols[e.ColIndex].Key == StringTable.StringTable.GetString2(8678)) EditRowScript(e.RowIndex);
		}
		// Gives an empty list: the styles of the report grid's "Style" column are not in the tree.
		private List<TowStringsValue> GetStyleList()
		{
			return new List<TowStringsValue>();
		}
		// Does nothing: nothing shows what it collects from the detail grid's row before a cell changes.
		private void CollectRowTexts(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
		{
		}
	}
}
