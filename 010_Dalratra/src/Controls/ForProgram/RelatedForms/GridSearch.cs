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
		private EGrid grid;

		private int fieldCount;

		private byte searchMode;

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
			StringTable.StringTable.InitializeStrings();
			RuntimeBootstrap.ModuleBootstrap.Touch();
			fieldCount = 0;
			searchMode = 0;
			reachedEnd = false;
			showFields = false;
			components = null;
			InitializeComponent();
		}

		private void LoadFields()
		{
			SlotHolderM.Invoke(ComboBoxHelper.GetItems(cmbMode, ComboBoxHelper.ItemsProperty), Translator.Term(StringTable.StringTable.GetString2(485804)), SlotHolderM.Slot01);
			SlotHolderM.Invoke(ComboBoxHelper.GetItems(cmbMode, ComboBoxHelper.ItemsProperty), Translator.Term(StringTable.StringTable.GetString2(358128)), SlotHolderM.Slot01);
			SlotHolderM.Invoke(ComboBoxHelper.GetItems(cmbMode, ComboBoxHelper.ItemsProperty), Translator.Term(StringTable.StringTable.GetString2(358152)), SlotHolderM.Slot01);
			GammaFourStateHolder.Apply(cmbMode, 0, GammaFourStateHolder.Instance17);
			System.Collections.IEnumerator enumerator = SlotHolderAD.GetEnumerator2(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Instance01), SlotHolderAD.Slot09);
			try
			{
				while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.Beta))
				{
					TenTec.Windows.iGridLib.iGCol column = (TenTec.Windows.iGridLib.iGCol) SlotHolderA.ReadCurrent(enumerator, SlotHolderA.Slot01);
					if (!Functions.NoText(TextHolder.ToUpperText(column, TextHolder.Slot13)))
					{
						if (StringMatcher.MatchesText(TextHolder.ToUpperText(column, TextHolder.Slot13), StringTable.StringTable.GetString2(5704), StringMatcher.MatchSlot))
							lstFields.Add(TextHolder.ToUpperText(TextHolder.ToUpperText(column, TextHolder.Slot13), TextHolder.Slot05), TextHolder.ToUpperText(SlotHolderA.ReadCurrent(column, SlotHolderA.Slot09), TextHolder.Slot05), true);
					}
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null) ActionHolder.Apply(disposable, ActionHolder.OpenPrice);
			}
			// Cached after the list is filled. Fields added later are not searched.
			fieldCount = LambdaTwoStateHolder.Invoke(lstFields.Items, LambdaTwoStateHolder.Instance17);
			// Each call appends the mode items and fields again and attaches another handler.
			SlotHolderAM.AttachHandler(grid, new System.EventHandler(Grid_Changed), SlotHolderAM.Slot18);
		}

		private void Grid_Changed(System.Object sender, System.EventArgs e)
		{
			// Any grid change drops the end-of-search state, so the next click continues from the
			// current cell instead of wrapping.
			reachedEnd = false;
		}

		public void LoadMe(EGrid Grd)
		{
			grid = Grd;
			LoadFields();
			ShowFields = false;
			Voids.ShowNormalForm(this, false, SlotHolder01.Invoke(Grd, SlotHolder01.Slot2));
		}

		private bool NotFoundInRow(string text, int row, int startField, bool select)
		{
			// With select true, a row that fails this check counts as not found without testing
			// any field. With select false, as in filtering, every row is tested.
			if (!(WorkbookHolder.MoveNext(StateHolder72.GetPath(InstanceHolder59.GetRows(grid, InstanceHolder59.Slot01), row, StateHolder72.Value01), WorkbookHolder.Zeta)
				|| !select))
				return true;
			// fieldCount is the number of list entries cached in LoadFields. If startField is at
			// or past it, no field is tested and the row counts as not found.
			for (int i = startField; i < fieldCount; i++)
			{
				if (Matches(TextHolder.ToUpperText(text, TextHolder.Slot16), TextHolder.ToUpperText(Functions.CString(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, TextHolder.ToUpperText(StateHolder93.Invoke(lstFields.Items, i, StateHolder93.Value02), TextHolder.Slot06), PropertyHolder.Default), SlotHolderA.Slot06)), TextHolder.Slot16)))
				{
					if (select) OrderStates.Invoke(grid, PropertyHolder.ReadCell(GridAccess.GetGridCells(grid, GridAccess.CellsKey), row, TextHolder.ToUpperText(StateHolder93.Invoke(lstFields.Items, i, StateHolder93.Value02), TextHolder.Slot06), PropertyHolder.Default), OrderStates.Open);
					return false;
				}
			}
			return true;
		}

		private bool Matches(string text, string value)
		{
			// When this check fails, false is returned before the mode is consulted. A searchMode
			// above 2 never matches.
			if (!(ProductCategories.Compare(value, ProductCategories.Produce) < ProductCategories.Compare(text, ProductCategories.Produce)))
				switch (searchMode)
				{
					case 0:
						return ClaimHolder.Invoke(value, text, 0, ClaimHolder.Default) > -1;
					case 1:
						return ShapeLibrary.HasFlag(value, text, ShapeLibrary.Circle);
					case 2:
						return ShapeLibrary.HasFlag(value, text, ShapeLibrary.Square);
				}
			return false;
		}

		private void SearchForward(string text, int startField, int row)
		{
			int count = LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(grid, InstanceHolder59.Slot01), LambdaTwoStateHolder.Instance01);
			// startField applies only to the starting row. Every later row is scanned from field
			// 0, so a search resumes just after the current cell and then covers whole rows.
			while (row < count && NotFoundInRow(text, row, startField, true))
			{
				row++;
				startField = 0;
			}
			// Set only when no match was found through the last row. The next Find Next click then
			// wraps around and starts again from row 0, field 0.
			reachedEnd = row >= count;
		}

		private void SearchBackward(string text, int startField, int row)
		{
			// As when searching forward, startField applies only to the first row tried. Each row
			// is still scanned from left to right through the field list.
			while (row > -1 && NotFoundInRow(text, row, startField, true)){
				row--;
				startField = 0;
			}
			// Set only when no match was found down to and including row 0.
			reachedEnd = row < 0;
		}

		private void btnFindNext_Click(System.Object sender, System.EventArgs e)
		{
			ReadSearchMode();
			if (reachedEnd)
			{
				SearchForward(TextHolder.ToUpperText(txtSearch, TextHolder.Slot07), 0, 0);
				// Cleared after the wrap-around pass, whatever that pass found, so the following
				// click searches on from the selected cell.
				reachedEnd = false;
			}
			else
			{
				// Resumes at the list position of the current cell's column plus one, in the
				// current cell's row, so the cell already found is not matched again.
				if (StateHolder28.Get(grid, StateHolder28.Value01) != null)
					SearchForward(TextHolder.ToUpperText(txtSearch, TextHolder.Slot07), GatewayHolder.Invoke(ItemsAccessor.Invoke(lstFields.Items, Functions.CString(TextHolder.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Instance01), LambdaTwoStateHolder.Invoke(StateHolder28.Get(grid, StateHolder28.Value01), LambdaTwoStateHolder.Instance19), CalendarView.Month), TextHolder.Slot13)), ItemsAccessor.IndexSlot), GatewayHolder.Upsilon) + 1, ProductCategories.Compare(StateHolder28.Get(grid, StateHolder28.Value01), ProductCategories.Jewelry));
				else SearchForward(TextHolder.ToUpperText(txtSearch, TextHolder.Slot07), 0, 0);
			}
		}

		private void ReadSearchMode()
		{
			// Read on every click, so a mode change in the combo applies to the next search
			// without reloading.
			searchMode = (byte)ProductCategories.Compare(cmbMode, ProductCategories.Pharmacy);
		}

		private void btnFindPrevious_Click(System.Object sender, System.EventArgs e)
		{
			ReadSearchMode();
			if (reachedEnd)
			{
				// The backward wrap-around starts at the last row, which is the row count minus 1.
				SearchBackward(TextHolder.ToUpperText(txtSearch, TextHolder.Slot07), 0, LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(grid, InstanceHolder59.Slot01), LambdaTwoStateHolder.Instance01) - 1);
				reachedEnd = false;
			}
			else
			{
				if (StateHolder28.Get(grid, StateHolder28.Value01) != null)
					SearchBackward(TextHolder.ToUpperText(txtSearch, TextHolder.Slot07), GatewayHolder.Invoke(ItemsAccessor.Invoke(lstFields.Items, Functions.CString(TextHolder.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(grid, UpsilonStateHolder.Instance01), LambdaTwoStateHolder.Invoke(StateHolder28.Get(grid, StateHolder28.Value01), LambdaTwoStateHolder.Instance19), CalendarView.Month), TextHolder.Slot13)), ItemsAccessor.IndexSlot), GatewayHolder.Upsilon) + 1, ProductCategories.Compare(StateHolder28.Get(grid, StateHolder28.Value01), ProductCategories.Jewelry));
				else SearchBackward(TextHolder.ToUpperText(txtSearch, TextHolder.Slot07), 0, LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(grid, InstanceHolder59.Slot01), LambdaTwoStateHolder.Instance01) - 1);
			}
		}

		public bool ShowFields
		{
			get
			{
				return showFields;
			}
			set
			{
				// Showing the field list makes the form 250 tall and sizable. Hiding it makes the
				// form fixed and 140 tall.
				SlotHolderV.Apply(lstFields, value, SlotHolderV.Slot18);
				if (value)
				{
					GammaFourStateHolder.Apply(this, 250, GammaFourStateHolder.Instance02);
					TokenBucket.Invoke(this, System.Windows.Forms.FormBorderStyle.Sizable, TokenBucket.Primary);
				}
				else
				{
					TokenBucket.Invoke(this, System.Windows.Forms.FormBorderStyle.FixedSingle, TokenBucket.Primary);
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

		private void txtSearch_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the search box acts like Find Next.
			if (KeyEventReader.GetKeyCode(e, KeyEventReader.KeyCodeKey) == System.Windows.Forms.Keys.Return) btnFindNext_Click(sender, e);
		}

		private void FilterRows(string text)
		{
			for (int row = 0; row < LambdaTwoStateHolder.Invoke(InstanceHolder59.GetRows(grid, InstanceHolder59.Slot01), LambdaTwoStateHolder.Instance01); row++)
			{
				// select is false here, so no cell gets selected. Each row's state is set to
				// whether any listed field matches.
				ProductFields.Apply(StateHolder72.GetPath(InstanceHolder59.GetRows(grid, InstanceHolder59.Slot01), row, StateHolder72.Value01), !NotFoundInRow(text, row, 0, false), ProductFields.Ean);
			}
		}

		private void btnFilter_Click(System.Object sender, System.EventArgs e)
		{
			FilterRows(TextHolder.ToUpperText(txtSearch, TextHolder.Slot07));
			grid.SetDataFiltered();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				ActionHolder.Apply(components, ActionHolder.OpenPrice);
			}
			SlotHolderV.Apply(this, disposing, SlotHolderV.Slot10);
		}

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
			ActionHolder.Apply(obdavoPanel1, ActionHolder.AskPrice);
			ActionHolder.Apply(Errp, ActionHolder.BidPrice);
			ActionHolder.Apply(this, ActionHolder.BidSize);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnFilter, TransformHolder.Primary);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnFields, TransformHolder.Primary);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnClose, TransformHolder.Primary);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnFindNext, TransformHolder.Primary);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, btnFindPrevious, TransformHolder.Primary);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, lstFields, TransformHolder.Primary);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, cmbMode, TransformHolder.Primary);
			TransformHolder.AddChild(((System.Windows.Forms.Control)obdavoPanel1).Controls, txtSearch, TransformHolder.Primary);
			TemplateEngine.SetSize(obdavoPanel1, new System.Drawing.Size(514, 200), TemplateEngine.Slot1);
			txtSearch.CaptionLenght = 18;
			txtSearch.CaptionWidth = 125;
			CommandHolder.Apply(txtSearch, StringTable.StringTable.GetString2(663302), CommandHolder.Theta);
			txtSearch.IsNeeded = false;
			txtSearch.IsUnique = false;
			CommandHolder.Apply(txtSearch, StringTable.StringTable.GetString2(89344), CommandHolder.Sigma);
			TauThreeStateHolder.SetLocation(txtSearch, new System.Drawing.Point(10, 44), TauThreeStateHolder.Instance01);
			TemplateEngine.SetSize(txtSearch, new System.Drawing.Size(100, 21), TemplateEngine.Slot4);
			CommandHolder.Apply(txtSearch, StringTable.StringTable.GetString2(486146), CommandHolder.Alpha);
			txtSearch.PassChar = '\0';
			txtSearch.SaveInField = "";
			TemplateEngine.SetSize(txtSearch, new System.Drawing.Size(281, 21), TemplateEngine.Slot1);
			GammaFourStateHolder.Apply(txtSearch, 0, GammaFourStateHolder.Instance05);
			GammaFourStateHolder.Apply(txtSearch, 194, GammaFourStateHolder.Instance15);
			txtSearch.Value = "";
			txtSearch.Word = StringTable.StringTable.GetString2(486122);
			MetricHolder.Bind(txtSearch, new System.Windows.Forms.KeyEventHandler(txtSearch_KeyDown), MetricHolder.Primary);
			SlotHolder63.Invoke(cmbMode, System.Windows.Forms.DrawMode.Normal, SlotHolder63.Slot1);
			ProductFields.Apply(cmbMode, false, ProductFields.Brand);
			ProductFields.Apply(cmbMode, false, ProductFields.Weight);
			PrinterHolder.Invoke(cmbMode, null, PrinterHolder.Primary);
			CommandHolder.Apply(cmbMode, "", CommandHolder.Lambda);
			ProductFields.Apply(cmbMode, false, ProductFields.Color);
			CommandHolder.Apply(cmbMode, StringTable.StringTable.GetString2(663378), CommandHolder.Theta);
			cmbMode.IsNeeded = false;
			CommandHolder.Apply(cmbMode, StringTable.StringTable.GetString2(89344), CommandHolder.Sigma);
			cmbMode.LoadFromTable = "";
			TauThreeStateHolder.SetLocation(cmbMode, new System.Drawing.Point(10, 11), TauThreeStateHolder.Instance01);
			TemplateEngine.SetSize(cmbMode, new System.Drawing.Size(150, 21), TemplateEngine.Slot4);
			CommandHolder.Apply(cmbMode, StringTable.StringTable.GetString2(302056), CommandHolder.Alpha);
			cmbMode.SaveInField = "";
			TemplateEngine.SetSize(cmbMode, new System.Drawing.Size(281, 21), TemplateEngine.Slot1);
			ProductFields.Apply(cmbMode, false, ProductFields.Size);
			GammaFourStateHolder.Apply(cmbMode, 1, GammaFourStateHolder.Instance05);
			cmbMode.TermValueMember = "";
			GammaFourStateHolder.Apply(cmbMode, 181, GammaFourStateHolder.Instance15);
			cmbMode.ValueText = "";
			cmbMode.ValueType = ComboValueType.Text;
			cmbMode.Word = StringTable.StringTable.GetString2(358180);
			AnchorSetter.SetAnchor(lstFields, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			SlotHolderV.Apply(lstFields, true, SlotHolderV.Slot11);
			TauThreeStateHolder.SetLocation(lstFields, new System.Drawing.Point(10, 103), TauThreeStateHolder.Instance01);
			CommandHolder.Apply(lstFields, StringTable.StringTable.GetString2(486562), CommandHolder.Alpha);
			SlotHolderV.Apply(lstFields, true, SlotHolderV.Slot12);
			TemplateEngine.SetSize(lstFields, new System.Drawing.Size(495, 87), TemplateEngine.Slot1);
			GammaFourStateHolder.Apply(lstFields, 2, GammaFourStateHolder.Instance05);
			SlotHolderV.Apply(lstFields, false, SlotHolderV.Slot13);
			SlotHolder54.Invoke(lstFields, System.Windows.Forms.View.List, SlotHolder54.Slot1);
			AnchorSetter.SetAnchor(btnFindPrevious, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			btnFindPrevious.CommandType = CommandType.None;
			CommandHolder.Apply(btnFindPrevious, StringTable.StringTable.GetString2(663454), CommandHolder.Theta);
			TauThreeStateHolder.SetLocation(btnFindPrevious, new System.Drawing.Point(319, 43), TauThreeStateHolder.Instance01);
			btnFindPrevious.MyCommand = "";
			CommandHolder.Apply(btnFindPrevious, StringTable.StringTable.GetString2(486232), CommandHolder.Alpha);
			TemplateEngine.SetSize(btnFindPrevious, new System.Drawing.Size(186, 23), TemplateEngine.Slot1);
			btnFindPrevious.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnFindPrevious, 4, GammaFourStateHolder.Instance05);
			CommandHolder.Apply(btnFindPrevious, StringTable.StringTable.GetString2(123606), CommandHolder.Epsilon);
			btnFindPrevious.Word = StringTable.StringTable.GetString2(486246);
			SlotHolderAM.AttachHandler(btnFindPrevious, new System.EventHandler(btnFindPrevious_Click), SlotHolderAM.Slot05);
			AnchorSetter.SetAnchor(btnClose, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			btnClose.CommandType = CommandType.None;
			XiStateHolder.Invoke(btnClose, System.Windows.Forms.DialogResult.Cancel, XiStateHolder.Instance01);
			CommandHolder.Apply(btnClose, StringTable.StringTable.GetString2(663530), CommandHolder.Theta);
			TauThreeStateHolder.SetLocation(btnClose, new System.Drawing.Point(319, 73), TauThreeStateHolder.Instance01);
			btnClose.MyCommand = "";
			CommandHolder.Apply(btnClose, StringTable.StringTable.GetString2(19022), CommandHolder.Alpha);
			TemplateEngine.SetSize(btnClose, new System.Drawing.Size(186, 23), TemplateEngine.Slot1);
			btnClose.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnClose, 4, GammaFourStateHolder.Instance05);
			CommandHolder.Apply(btnClose, StringTable.StringTable.GetString2(123606), CommandHolder.Epsilon);
			btnClose.Word = StringTable.StringTable.GetString2(1214);
			SlotHolderAM.AttachHandler(btnClose, new System.EventHandler(btnClose_Click), SlotHolderAM.Slot05);
			AnchorSetter.SetAnchor(btnFindNext, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			btnFindNext.CommandType = CommandType.None;
			CommandHolder.Apply(btnFindNext, StringTable.StringTable.GetString2(663606), CommandHolder.Theta);
			TauThreeStateHolder.SetLocation(btnFindNext, new System.Drawing.Point(319, 9), TauThreeStateHolder.Instance01);
			btnFindNext.MyCommand = "";
			CommandHolder.Apply(btnFindNext, StringTable.StringTable.GetString2(486524), CommandHolder.Alpha);
			TemplateEngine.SetSize(btnFindNext, new System.Drawing.Size(186, 23), TemplateEngine.Slot1);
			btnFindNext.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnFindNext, 4, GammaFourStateHolder.Instance05);
			CommandHolder.Apply(btnFindNext, StringTable.StringTable.GetString2(123606), CommandHolder.Epsilon);
			btnFindNext.Word = StringTable.StringTable.GetString2(486540);
			SlotHolderAM.AttachHandler(btnFindNext, new System.EventHandler(btnFindNext_Click), SlotHolderAM.Slot05);
			AnchorSetter.SetAnchor(btnFields, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorSlot);
			btnFields.CommandType = CommandType.None;
			XiStateHolder.Invoke(btnFields, System.Windows.Forms.DialogResult.Cancel, XiStateHolder.Instance01);
			CommandHolder.Apply(btnFields, StringTable.StringTable.GetString2(663682), CommandHolder.Theta);
			TauThreeStateHolder.SetLocation(btnFields, new System.Drawing.Point(90, 73), TauThreeStateHolder.Instance01);
			btnFields.MyCommand = "";
			CommandHolder.Apply(btnFields, StringTable.StringTable.GetString2(485990), CommandHolder.Alpha);
			TemplateEngine.SetSize(btnFields, new System.Drawing.Size(201, 23), TemplateEngine.Slot1);
			btnFields.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnFields, 4, GammaFourStateHolder.Instance05);
			CommandHolder.Apply(btnFields, StringTable.StringTable.GetString2(123606), CommandHolder.Epsilon);
			btnFields.Word = StringTable.StringTable.GetString2(486010);
			SlotHolderAM.AttachHandler(btnFields, new System.EventHandler(btnFields_Click), SlotHolderAM.Slot05);
			btnFilter.CommandType = CommandType.None;
			CommandHolder.Apply(btnFilter, StringTable.StringTable.GetString2(663758), CommandHolder.Theta);
			TauThreeStateHolder.SetLocation(btnFilter, new System.Drawing.Point(10, 73), TauThreeStateHolder.Instance01);
			btnFilter.MyCommand = "";
			CommandHolder.Apply(btnFilter, StringTable.StringTable.GetString2(486352), CommandHolder.Alpha);
			TemplateEngine.SetSize(btnFilter, new System.Drawing.Size(75, 23), TemplateEngine.Slot1);
			btnFilter.StartLocation = new System.Drawing.Point(0, 0);
			GammaFourStateHolder.Apply(btnFilter, 5, GammaFourStateHolder.Instance05);
			CommandHolder.Apply(btnFilter, StringTable.StringTable.GetString2(123606), CommandHolder.Epsilon);
			btnFilter.Word = StringTable.StringTable.GetString2(72154);
			SlotHolderAM.AttachHandler(btnFilter, new System.EventHandler(btnFilter_Click), SlotHolderAM.Slot05);
			StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.Value01);
			TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.ScaleModeSlot);
			HandleHolder.Invoke(this, btnClose, HandleHolder.Primary);
			TemplateEngine.SetSize(this, new System.Drawing.Size(514, 200), TemplateEngine.FormSizeSlot);
			SlotHolderV.Apply(this, false, SlotHolderV.FormFlagSlot);
			ProductFields.Apply(this, false, ProductFields.FormOptionSlot);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(663834), CommandHolder.Delta);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(663834), CommandHolder.Epsilon);
			SlotHolderV.Apply(obdavoPanel1, false, SlotHolderV.Slot05);
			ControlInitializer.Invoke(obdavoPanel1, ControlInitializer.LayoutSlot);
			ActionHolder.Apply(Errp, ActionHolder.AskSize);
			SlotHolderV.Apply(this, false, SlotHolderV.Slot06);
		}
	}
}
