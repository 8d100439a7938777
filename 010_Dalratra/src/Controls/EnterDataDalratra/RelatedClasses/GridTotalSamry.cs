/*
 * Keeps a label showing the sum and count of the grid's selected cells, or, when no label control
 * is given, moves the current cell to the first selected cell. The constructor stores the grid and
 * the target control and attaches Grid_SelectionChanged to the grid, so all recalculation happens
 * in that handler. PutSumIn is public and may be replaced or set to null later; the handler checks
 * it on every call.
 */
namespace Dalratra.Controls.EnterDataDalratra.RelatedClasses {
	public class GridTotalSamry {
		private Dalratra.Controls.XtraControls.XtrGrid.xGrid grid;
		public System.Windows.Forms.Control PutSumIn;
		public GridTotalSamry(Dalratra.Controls.XtraControls.XtrGrid.xGrid etv, System.Windows.Forms.Control Lp) {
			StringTable.StringTable.InitializeStrings();RuntimeBootstrap.ModuleBootstrap.Initialize();
			grid = etv;
			PutSumIn = Lp;
			StateHolder57.AddHandler(grid, new System.EventHandler(Grid_SelectionChanged), StateHolder57.SelectionChanged);
		}
		private void Grid_SelectionChanged(object sender, System.EventArgs e) {
			// When PutSumIn is null no sum is built, and the else branch makes the first selected
			// cell the grid's current cell instead.
			if (PutSumIn != null) {
				// The totals are rebuilt from zero on each call. Only cells whose row passes both
				// row checks contribute, and count includes only cells with non-empty text, so
				// selected texts "5", "" and "2.5" give a count of 2.
				if (ProductCategories.Compare(BillingPlan.Get(grid, BillingPlan.SelectedCells), ProductCategories.Count) > 0) {
					int count = 0;
					double total = 0d;
					TenTec.Windows.iGridLib.iGCell cell;
					System.Collections.IEnumerator enumerator = SlotHolderAD.GetEnumerator2(BillingPlan.Get(grid, BillingPlan.SelectedCells), SlotHolderAD.GetEnumerator);
					try {
						while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextMethod)) {
							cell = (TenTec.Windows.iGridLib.iGCell)SlotHolderA.ReadCurrent(enumerator, SlotHolderA.CurrentProperty);
							if (ItemRegistry.Check(RowFactory.GetGridRow(cell, RowFactory.Row), ItemRegistry.Slot18) && WorkbookHolder.MoveNext(RowFactory.GetGridRow(cell, RowFactory.Row), WorkbookHolder.Zeta)) {
								total += Dalratra.Classes.EnCoding.Val(SlotHolderA.ReadCurrent(cell, SlotHolderA.Text2));
								if (!Dalratra.Classes.Functions.NoText(SlotHolderA.ReadCurrent(cell, SlotHolderA.Text2))) count++;
							}
						}
					}finally {
						// This disposes the enumerator whether the loop finishes or throws, as
						// foreach would.
						System.IDisposable disposable = enumerator as System.IDisposable;
						if (disposable != null) ActionInvoker.Apply(disposable, ActionInvoker.DisposeAction);
					}
					// The label reads: translated label, separator, total in the database
					// ValuesFormat, a joining piece, a second translated label, separator, count.
					CommandHolder.Apply(PutSumIn, PrinterSetup.Join(new string[] {
						Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(12068)), StringTable.StringTable.GetString2(12032), NumberFormatter2.Format(ref total, DatabaseProperties.ValuesFormat, NumberFormatter2.Formatter), StringTable.StringTable.GetString2(939792), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(12018)), StringTable.StringTable.GetString2(12032), FileScanner.Reference(ref count, FileScanner.ToStringCall)
					}, PrinterSetup.Concat), CommandHolder.TextProperty);
				}
			} else if (ProductCategories.Compare(BillingPlan.Get(grid, BillingPlan.SelectedCells), ProductCategories.Count) > 0) OrderStates.Apply(grid, StateHolder78.Get(BillingPlan.Get(grid, BillingPlan.SelectedCells), 0, StateHolder78.Item), OrderStates.CurCell);
		}
	}
}
