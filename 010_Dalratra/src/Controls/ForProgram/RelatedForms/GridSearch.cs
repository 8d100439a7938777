/*
 * Provides a find-and-filter dialog for an EGrid. LoadMe binds the grid, collects its qualifying
 * columns into a checkable field list, and shows the form owned by the grid's form. Find Next and
 * Find Previous read the chosen match mode, then walk the rows. Within each row they test the
 * listed fields in list order and make the first matching cell the grid's current cell. The shared
 * reachedEnd flag records that the last search ran past the last row or row 0, so the next click
 * restarts from the far end; the grid event wired to Grid_Changed clears it. Filter instead tests
 * every row from its first field, writes each row's result to the row, then calls SetDataFiltered.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;

namespace Dalratra.Controls.ForProgram.RelatedForms
{
	public class GridSearch : ObdavoRibbonForm
	{
		/// <summary>
		/// The grid being searched, set by LoadMe. LoadMe must run before any search or filter,
		/// because every search method reads this field.
		/// </summary>
		private EGrid grid;

		/// <summary>
		/// The number of entries in lstFields, captured at the end of LoadFields. NotFoundInRow
		/// uses it as the exclusive upper bound of field indices.
		/// </summary>
		private int fieldCount;

		/// <summary>
		/// The match mode copied from cmbMode by ReadSearchMode: 0 means contains, 1 starts with, 2
		/// ends with. Any other value makes Matches return false.
		/// </summary>
		private byte searchMode;

		/// <summary>
		/// True when the previous search found nothing before passing the last row (forward) or row
		/// 0 (backward). The next Find click then restarts from the far end.
		/// </summary>
		private bool reachedEnd;

		private bool showFields;

		private System.ComponentModel.IContainer components;

		private EnterTextData txtSearch;

		private EnterComboData cmbMode;

		private ObdavoButton btnClose;

		private ObdavoButton btnFindNext;

		private ObdavoButton btnFindPrevious;

		private ObdavoListView lstFields;

		private ObdavoButton btnFields;

		private ObdavoButton btnFilter;

		public GridSearch()
		{
			// The string table is initialised before InitializeComponent because the layout code
			// reads its ids and captions from it.
			StringTable.StringTable.InitializeStrings();
			RuntimeBootstrap.ModuleBootstrap.Touch();
			fieldCount = 0;
			searchMode = 0;
			reachedEnd = false;
			showFields = false;
			components = null;
			InitializeComponent();
		}

		/// <summary>
		/// Adds the three mode terms in the order of Matches' case numbers and selects the first
		/// (contains). It then adds one checked entry per grid column whose key is non-empty and
		/// passes the StringMatcher test. List position, not grid position, is the field index used
		/// by the searches. Each call appends entries and attaches another Grid_Changed handler.
		/// </summary>
		private void LoadFields()
		{
			SlotHolderM.Invoke(ComboBoxHelper.GetItems(cmbMode, ComboBoxHelper.ItemsProperty), Translator.Term(StringTable.StringTable.GetString2(485804)), SlotHolderM.Add);
			SlotHolderM.Invoke(ComboBoxHelper.GetItems(cmbMode, ComboBoxHelper.ItemsProperty), Translator.Term(StringTable.StringTable.GetString2(358128)), SlotHolderM.Add);
			SlotHolderM.Invoke(ComboBoxHelper.GetItems(cmbMode, ComboBoxHelper.ItemsProperty), Translator.Term(StringTable.StringTable.GetString2(358152)), SlotHolderM.Add);
			GammaFourStateHolder.Apply(cmbMode, 0, GammaFourStateHolder.SelectedIndex);
			System.Collections.IEnumerator enumerator = SlotHolderAD.GetEnumerator2(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), SlotHolderAD.GetEnumerator);
			try
			{
				while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextCall))
				{
					TenTec.Windows.iGridLib.iGCol column = (TenTec.Windows.iGridLib.iGCol) SlotHolderA.ReadCurrent(enumerator, SlotHolderA.Current);
					if (!Functions.NoText(TextHolder.ToUpperText(column, TextHolder.Key)))
					{
						if (StringMatcher.MatchesText(TextHolder.ToUpperText(column, TextHolder.Key), StringTable.StringTable.GetString2(5704), StringMatcher.MatchSlot))
							lstFields.Add(TextHolder.ToUpperText(TextHolder.ToUpperText(column, TextHolder.Key), TextHolder.ToStringCall), TextHolder.ToUpperText(SlotHolderA.ReadCurrent(column, SlotHolderA.Text), TextHolder.ToStringCall), true);
					}
				}
			}
			finally
			{
				// Disposes the enumerator when it is disposable, as a foreach loop would.
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null) ActionHolder.Apply(disposable, ActionHolder.Dispose);
			}
			fieldCount = LambdaTwoStateHolder.Invoke(lstFields.Items, LambdaTwoStateHolder.CountProperty);
			SlotHolderAM.AttachHandler(grid, new System.EventHandler(Grid_Changed), SlotHolderAM.Slot18);
		}

		/// <summary>
		/// Clearing the flag after a grid change makes the next find resume from the current cell
		/// rather than from the far end.
		/// </summary>
		private void Grid_Changed(System.Object sender, System.EventArgs e)
		{
			reachedEnd = false;
		}

		/// <summary>
		/// The grid must be assigned before LoadFields reads its columns. ShowFields is set to
		/// false so the collapsed layout is in place before the form appears.
		/// </summary>
		public void LoadMe(EGrid Grd)
		{
			grid = Grd;
			LoadFields();
			ShowFields = false;
			Voids.ShowNormalForm(this, false, SlotHolder01.Invoke(Grd, SlotHolder01.FindForm));
		}

		/// <summary>
		/// Returns true for "no match". When select is true, a row failing the row-level check read
		/// through WorkbookHolder counts as not found without its cells being read; filtering
		/// passes select false to bypass that check. Cells are looked up by the column key held in
		/// list entry i. On the first match it returns false and, only if select is true, makes
		/// that cell current. Example: startField 2 with fieldCount 5 tests entries 2, 3 and 4.
		/// </summary>
		private bool NotFoundInRow(string text, int row, int startField, bool select)
		{
			if (!(WorkbookHolder.MoveNext(StateHolder72.GetPath(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), row, StateHolder72.Item), WorkbookHolder.Zeta)
				|| !select))
				return true;
			for (int i = startField; i < fieldCount; i++)
			{
				if (Matches(TextHolder.ToUpperText(text, TextHolder.Slot16), TextHolder.ToUpperText(Functions.CString(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, TextHolder.ToUpperText(StateHolder93.Invoke(lstFields.Items, i, StateHolder93.Value02), TextHolder.Slot06), PropertyHolder.ItemProperty), SlotHolderA.Value)), TextHolder.Slot16)))
				{
					if (select) OrderStates.Invoke(grid, PropertyHolder.ReadCell(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, TextHolder.ToUpperText(StateHolder93.Invoke(lstFields.Items, i, StateHolder93.Value02), TextHolder.Slot06), PropertyHolder.ItemProperty), OrderStates.CurCell);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns false early when the value's Length reading is below the text's. Example: text
		/// "AB" and value "XABY": mode 0 is true because IndexOf gives 1, while modes 1 and 2 are
		/// false.
		/// </summary>
		private bool Matches(string text, string value)
		{
			if (!(ProductCategories.Compare(value, ProductCategories.Length) < ProductCategories.Compare(text, ProductCategories.Length)))
				switch (searchMode)
				{
					case 0:
						return ClaimHolder.Invoke(value, text, 0, ClaimHolder.IndexOf) > -1;
					case 1:
						return ShapeLibrary.HasFlag(value, text, ShapeLibrary.StartsWith);
					case 2:
						return ShapeLibrary.HasFlag(value, text, ShapeLibrary.EndsWith);
				}
			return false;
		}

		/// <summary>
		/// startField applies only to the first row; each later row is scanned from field 0.
		/// Example: with 5 rows, starting at row 3 and no match, rows 3 and 4 are tried, row ends
		/// at 5 and reachedEnd becomes true. A match stops the loop with reachedEnd false.
		/// </summary>
		private void SearchForward(string text, int startField, int row)
		{
			int count = LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty);
			while (row < count && NotFoundInRow(text, row, startField, true))
			{
				row++;
				startField = 0;
			}
			reachedEnd = row >= count;
		}

		/// <summary>
		/// Rows are visited downward, but within each row the fields still run in ascending order,
		/// from startField on the first row and from 0 after that.
		/// </summary>
		private void SearchBackward(string text, int startField, int row)
		{
			while (row > -1 && NotFoundInRow(text, row, startField, true)){
				row--;
				startField = 0;
			}
			// Set only when no match was found down to and including row 0.
			reachedEnd = row < 0;
		}

		/// <summary>
		/// After a search that ran off the end, it restarts at row 0, field 0, then clears
		/// reachedEnd whatever the outcome, so a later click continues from the current cell.
		/// Otherwise it resumes just after the current cell. Example: a current cell on row 7, in
		/// the column stored at list index 2, starts the search at entry 3 of row 7. With no
		/// current cell it starts at the top.
		/// </summary>
		private void btnFindNext_Click(System.Object sender, System.EventArgs e)
		{
			ReadSearchMode();
			if (reachedEnd)
			{
				SearchForward(TextHolder.ToUpperText(txtSearch, TextHolder.Text), 0, 0);
				reachedEnd = false;
			}
			else
			{
				if (StateHolder28.Get(grid, StateHolder28.CurCell) != null)
					SearchForward(TextHolder.ToUpperText(txtSearch, TextHolder.Text), GatewayHolder.Invoke(ItemsAccessor.Invoke(lstFields.Items, Functions.CString(TextHolder.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), LambdaTwoStateHolder.Invoke(StateHolder28.Get(grid, StateHolder28.CurCell), LambdaTwoStateHolder.ColIndex), CalendarView.ItemProperty), TextHolder.Key)), ItemsAccessor.Item), GatewayHolder.Index) + 1, ProductCategories.Compare(StateHolder28.Get(grid, StateHolder28.CurCell), ProductCategories.RowIndex));
				else SearchForward(TextHolder.ToUpperText(txtSearch, TextHolder.Text), 0, 0);
			}
		}

		/// <summary>
		/// Each Find click calls this first, so a change in cmbMode applies to the next search.
		/// </summary>
		private void ReadSearchMode()
		{
			searchMode = (byte)ProductCategories.Compare(cmbMode, ProductCategories.SelectedIndex);
		}

		/// <summary>
		/// Works like btnFindNext_Click but restarts from the last row, which is the row count
		/// minus one. When resuming from the current cell it passes the same next-field index, so
		/// the rest of the current row is checked before moving upward.
		/// </summary>
		private void btnFindPrevious_Click(System.Object sender, System.EventArgs e)
		{
			ReadSearchMode();
			if (reachedEnd)
			{
				SearchBackward(TextHolder.ToUpperText(txtSearch, TextHolder.Text), 0, LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty) - 1);
				reachedEnd = false;
			}
			else
			{
				if (StateHolder28.Get(grid, StateHolder28.CurCell) != null)
					SearchBackward(TextHolder.ToUpperText(txtSearch, TextHolder.Text), GatewayHolder.Invoke(ItemsAccessor.Invoke(lstFields.Items, Functions.CString(TextHolder.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Cols), LambdaTwoStateHolder.Invoke(StateHolder28.Get(grid, StateHolder28.CurCell), LambdaTwoStateHolder.ColIndex), CalendarView.ItemProperty), TextHolder.Key)), ItemsAccessor.Item), GatewayHolder.Index) + 1, ProductCategories.Compare(StateHolder28.Get(grid, StateHolder28.CurCell), ProductCategories.RowIndex));
				else SearchBackward(TextHolder.ToUpperText(txtSearch, TextHolder.Text), 0, LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty) - 1);
			}
		}

		/// <summary>
		/// Setting it shows or hides lstFields. It also switches the form between a sizable border
		/// with a dimension of 250 when the list is shown and a fixed single border with 140 when
		/// hidden. The flag is stored last.
		/// </summary>
		public bool ShowFields
		{
			get
			{
				return showFields;
			}
			set
			{
				SlotHolderV.Apply(lstFields, value, SlotHolderV.Visible);
				if (value)
				{
					GammaFourStateHolder.Apply(this, 250, GammaFourStateHolder.Instance02);
					TokenBucket.Invoke(this, System.Windows.Forms.FormBorderStyle.Sizable, TokenBucket.FormBorderStyle);
				}
				else
				{
					TokenBucket.Invoke(this, System.Windows.Forms.FormBorderStyle.FixedSingle, TokenBucket.FormBorderStyle);
					GammaFourStateHolder.Apply(this, 140, GammaFourStateHolder.Instance02);
				}
				showFields = value;
			}
		}

		private void btnFields_Click(System.Object sender, System.EventArgs e)
		{
			ShowFields = !ShowFields;
		}

		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			ActionHolder.Apply(this, ActionHolder.ClosePrice);
		}

		/// <summary>
		/// Return in the search box runs the same path as Find Next.
		/// </summary>
		private void txtSearch_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (KeyEventReader.GetKeyCode(e, KeyEventReader.KeyCodeKey) == System.Windows.Forms.Keys.Return) btnFindNext_Click(sender, e);
		}

		/// <summary>
		/// Passes select false, so the row-level check is skipped and the current cell never moves.
		/// Each row's match result, scanned from field 0, is written through ProductFields. The row
		/// count is re-read on every iteration.
		/// </summary>
		private void FilterRows(string text)
		{
			for (int row = 0; row < LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty); row++)
			{
				ProductFields.Apply(StateHolder72.GetPath(InstanceHolder59.GetRows(grid, InstanceHolder59.Rows), row, StateHolder72.Item), !NotFoundInRow(text, row, 0, false), ProductFields.Ean);
			}
		}

		/// <summary>
		/// Every row is marked first, and only then does the grid apply its filtered state.
		/// </summary>
		private void btnFilter_Click(System.Object sender, System.EventArgs e)
		{
			FilterRows(TextHolder.ToUpperText(txtSearch, TextHolder.Text));
			grid.SetDataFiltered();
		}

		/// <summary>
		/// Disposes the designer container only when disposing, then forwards the disposing flag
		/// through SlotHolderV.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				ActionHolder.Apply(components, ActionHolder.Dispose);
			}
			SlotHolderV.Apply(this, disposing, SlotHolderV.Slot10);
		}

		/// <summary>
		/// Creates the controls, adds them to obdavoPanel1, sets their positions, captions and tab
		/// order, and wires the click and key handlers. Layout is suspended at the start and
		/// resumed at the end, so the settings are applied together.
		/// </summary>
		private void InitializeComponent()
		{
			txtSearch = new EnterTextData();
			cmbMode = new EnterComboData();
			lstFields = new ObdavoListView();
			btnFindPrevious = new ObdavoButton();
			btnClose = new ObdavoButton();
			btnFindNext = new ObdavoButton();
			btnFields = new ObdavoButton();
			btnFilter = new ObdavoButton();
			ActionHolder.Apply(obdavoPanel1, ActionHolder.SuspendLayout);
			ActionHolder.Apply(Errp, ActionHolder.BeginInit);
			ActionHolder.Apply(this, ActionHolder.SuspendLayout);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnFilter, TransformHolder.Add);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnFields, TransformHolder.Add);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnClose, TransformHolder.Add);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnFindNext, TransformHolder.Add);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnFindPrevious, TransformHolder.Add);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, lstFields, TransformHolder.Add);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, cmbMode, TransformHolder.Add);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, txtSearch, TransformHolder.Add);
			TemplateEngine.SetSize(obdavoPanel1, new System.Drawing.Size(514, 200), TemplateEngine.Size);
			txtSearch.CaptionLenght = 18;
			txtSearch.CaptionWidth = 125;
			CommandHolder.Apply(txtSearch, StringTable.StringTable.GetString2(663302), CommandHolder.Id);
			txtSearch.IsNeeded = false;
			txtSearch.IsUnique = false;
			CommandHolder.Apply(txtSearch, StringTable.StringTable.GetString2(89344), CommandHolder.KeyTip);
			TauThreeStateHolder.SetLocation(txtSearch, new System.Drawing.Point(10, 44), TauThreeStateHolder.Location);
			TemplateEngine.SetSize(txtSearch, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
			CommandHolder.Apply(txtSearch, StringTable.StringTable.GetString2(486146), CommandHolder.Name);
			txtSearch.PassChar = '\0';
			txtSearch.SaveInField = "";
			TemplateEngine.SetSize(txtSearch, new System.Drawing.Size(281, 21), TemplateEngine.Size);
			GammaFourStateHolder.Apply(txtSearch, 0, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Apply(txtSearch, 194, GammaFourStateHolder.TextEditorWidth);
			txtSearch.Value = "";
			txtSearch.Word = StringTable.StringTable.GetString2(486122);
			MetricHolder.Bind(txtSearch, new System.Windows.Forms.KeyEventHandler(txtSearch_KeyDown), MetricHolder.KeyDown);
			SlotHolder63.Invoke(cmbMode, System.Windows.Forms.DrawMode.Normal, SlotHolder63.DrawMode);
			ProductFields.Apply(cmbMode, false, ProductFields.DroppedDown);
			ProductFields.Apply(cmbMode, false, ProductFields.Editable);
			PrinterHolder.Invoke(cmbMode, null, PrinterHolder.FormatInfo);
			CommandHolder.Apply(cmbMode, "", CommandHolder.FormatString);
			ProductFields.Apply(cmbMode, false, ProductFields.FormattingEnabled);
			CommandHolder.Apply(cmbMode, StringTable.StringTable.GetString2(663378), CommandHolder.Id);
			cmbMode.IsNeeded = false;
			CommandHolder.Apply(cmbMode, StringTable.StringTable.GetString2(89344), CommandHolder.KeyTip);
			cmbMode.LoadFromTable = "";
			TauThreeStateHolder.SetLocation(cmbMode, new System.Drawing.Point(10, 11), TauThreeStateHolder.Location);
			TemplateEngine.SetSize(cmbMode, new System.Drawing.Size(150, 21), TemplateEngine.MinimumSize);
			CommandHolder.Apply(cmbMode, StringTable.StringTable.GetString2(302056), CommandHolder.Name);
			cmbMode.SaveInField = "";
			TemplateEngine.SetSize(cmbMode, new System.Drawing.Size(281, 21), TemplateEngine.Size);
			ProductFields.Apply(cmbMode, false, ProductFields.Sorted);
			GammaFourStateHolder.Apply(cmbMode, 1, GammaFourStateHolder.TabIndex);
			cmbMode.TermValueMember = "";
			GammaFourStateHolder.Apply(cmbMode, 181, GammaFourStateHolder.TextEditorWidth);
			cmbMode.ValueText = "";
			cmbMode.ValueType = ComboValueType.Text;
			cmbMode.Word = StringTable.StringTable.GetString2(358180);
			AnchorSetter.SetAnchor(lstFields, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			SlotHolderV.Apply(lstFields, true, SlotHolderV.CheckBoxes);
			TauThreeStateHolder.SetLocation(lstFields, new System.Drawing.Point(10, 103), TauThreeStateHolder.Location);
			CommandHolder.Apply(lstFields, StringTable.StringTable.GetString2(486562), CommandHolder.Name);
			SlotHolderV.Apply(lstFields, true, SlotHolderV.RightToLeftLayout);
			TemplateEngine.SetSize(lstFields, new System.Drawing.Size(495, 87), TemplateEngine.Size);
			GammaFourStateHolder.Apply(lstFields, 2, GammaFourStateHolder.TabIndex);
			SlotHolderV.Apply(lstFields, false, SlotHolderV.UseCompatibleStateImageBehavior);
			SlotHolder54.Invoke(lstFields, System.Windows.Forms.View.List, SlotHolder54.View);
			AnchorSetter.SetAnchor(btnFindPrevious, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			btnFindPrevious.CommandType = CommandType.None;
			CommandHolder.Apply(btnFindPrevious, StringTable.StringTable.GetString2(663454), CommandHolder.Id);
			TauThreeStateHolder.SetLocation(btnFindPrevious, new System.Drawing.Point(319, 43), TauThreeStateHolder.Location);
			btnFindPrevious.MyCommand = "";
			CommandHolder.Apply(btnFindPrevious, StringTable.StringTable.GetString2(486232), CommandHolder.Name);
			TemplateEngine.SetSize(btnFindPrevious, new System.Drawing.Size(186, 23), TemplateEngine.Size);
			btnFindPrevious.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnFindPrevious, 4, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(btnFindPrevious, StringTable.StringTable.GetString2(123606), CommandHolder.Text);
			btnFindPrevious.Word = StringTable.StringTable.GetString2(486246);
			SlotHolderAM.AttachHandler(btnFindPrevious, new System.EventHandler(btnFindPrevious_Click), SlotHolderAM.Click);
			AnchorSetter.SetAnchor(btnClose, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			btnClose.CommandType = CommandType.None;
			XiStateHolder.Invoke(btnClose, System.Windows.Forms.DialogResult.Cancel, XiStateHolder.DialogResult);
			CommandHolder.Apply(btnClose, StringTable.StringTable.GetString2(663530), CommandHolder.Id);
			TauThreeStateHolder.SetLocation(btnClose, new System.Drawing.Point(319, 73), TauThreeStateHolder.Location);
			btnClose.MyCommand = "";
			CommandHolder.Apply(btnClose, StringTable.StringTable.GetString2(19022), CommandHolder.Name);
			TemplateEngine.SetSize(btnClose, new System.Drawing.Size(186, 23), TemplateEngine.Size);
			btnClose.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnClose, 4, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(btnClose, StringTable.StringTable.GetString2(123606), CommandHolder.Text);
			btnClose.Word = StringTable.StringTable.GetString2(1214);
			SlotHolderAM.AttachHandler(btnClose, new System.EventHandler(btnClose_Click), SlotHolderAM.Click);
			AnchorSetter.SetAnchor(btnFindNext, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			btnFindNext.CommandType = CommandType.None;
			CommandHolder.Apply(btnFindNext, StringTable.StringTable.GetString2(663606), CommandHolder.Id);
			TauThreeStateHolder.SetLocation(btnFindNext, new System.Drawing.Point(319, 9), TauThreeStateHolder.Location);
			btnFindNext.MyCommand = "";
			CommandHolder.Apply(btnFindNext, StringTable.StringTable.GetString2(486524), CommandHolder.Name);
			TemplateEngine.SetSize(btnFindNext, new System.Drawing.Size(186, 23), TemplateEngine.Size);
			btnFindNext.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnFindNext, 4, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(btnFindNext, StringTable.StringTable.GetString2(123606), CommandHolder.Text);
			btnFindNext.Word = StringTable.StringTable.GetString2(486540);
			SlotHolderAM.AttachHandler(btnFindNext, new System.EventHandler(btnFindNext_Click), SlotHolderAM.Click);
			AnchorSetter.SetAnchor(btnFields, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			btnFields.CommandType = CommandType.None;
			XiStateHolder.Invoke(btnFields, System.Windows.Forms.DialogResult.Cancel, XiStateHolder.DialogResult);
			CommandHolder.Apply(btnFields, StringTable.StringTable.GetString2(663682), CommandHolder.Id);
			TauThreeStateHolder.SetLocation(btnFields, new System.Drawing.Point(90, 73), TauThreeStateHolder.Location);
			btnFields.MyCommand = "";
			CommandHolder.Apply(btnFields, StringTable.StringTable.GetString2(485990), CommandHolder.Name);
			TemplateEngine.SetSize(btnFields, new System.Drawing.Size(201, 23), TemplateEngine.Size);
			btnFields.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnFields, 4, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(btnFields, StringTable.StringTable.GetString2(123606), CommandHolder.Text);
			btnFields.Word = StringTable.StringTable.GetString2(486010);
			SlotHolderAM.AttachHandler(btnFields, new System.EventHandler(btnFields_Click), SlotHolderAM.Click);
			btnFilter.CommandType = CommandType.None;
			CommandHolder.Apply(btnFilter, StringTable.StringTable.GetString2(663758), CommandHolder.Id);
			TauThreeStateHolder.SetLocation(btnFilter, new System.Drawing.Point(10, 73), TauThreeStateHolder.Location);
			btnFilter.MyCommand = "";
			CommandHolder.Apply(btnFilter, StringTable.StringTable.GetString2(486352), CommandHolder.Name);
			TemplateEngine.SetSize(btnFilter, new System.Drawing.Size(75, 23), TemplateEngine.Size);
			btnFilter.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnFilter, 5, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(btnFilter, StringTable.StringTable.GetString2(123606), CommandHolder.Text);
			btnFilter.Word = StringTable.StringTable.GetString2(72154);
			SlotHolderAM.AttachHandler(btnFilter, new System.EventHandler(btnFilter_Click), SlotHolderAM.Click);
			StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensions);
			TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleMode);
			HandleHolder.Invoke(this, btnClose, HandleHolder.CancelButton);
			TemplateEngine.SetSize(this, new System.Drawing.Size(514, 200), TemplateEngine.ClientSize);
			SlotHolderV.Apply(this, false, SlotHolderV.MaximizeBox);
			ProductFields.Apply(this, false, ProductFields.MinimizeBox);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(663834), CommandHolder.Name);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(663834), CommandHolder.Text);
			SlotHolderV.Apply(obdavoPanel1, false, SlotHolderV.ResumeLayout);
			ControlInitializer.Invoke(obdavoPanel1, ControlInitializer.PerformLayout);
			ActionHolder.Apply(Errp, ActionHolder.EndInit);
			SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
		}
	}
}
