/*
 * Wraps a ListView with its own context menu, helpers that add keyed columns, items and menu
 * entries, and an optional main column. A handler wired in the constructor resizes column 0
 * whenever it fires, but only while that main column is turned on. The menu created here is passed
 * to the setup call and is the one AddMenuItem adds entries into.
 */
namespace Dalratra.Forms.DataEntry.Chating
{
	using StringTable;
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	public class ListGrid : ListView
	{
		private bool mainColumnShown;

		/// <summary>
		/// Holds keys only, in call order; the main column is never recorded here, so when it is
		/// shown these positions are one behind Columns.
		/// </summary>
		public List<string> Cols = new List<string>();

		private ContextMenuStrip menu = new ContextMenuStrip();

		public ListGrid()
		{
			ContextMenuSetter.
			Invoke(this, menu, ContextMenuSetter.ContextMenuStrip);

			SlotHolder54.
			Invoke(this, View.Details, SlotHolder54.View);

			SlotHolder52.
			Apply(this, true, SlotHolder52.Slot14);

			GNfOC3RIisuNHLRSado.
			Invoke(this, true,
			GNfOC3RIisuNHLRSado.Slot15);

			SlotHolderAM.
			AttachHandler(this, new EventHandler(AdjustMainColumn), SlotHolderAM.Slot06);
		}

		public void AddColumn(string CKy, string CTxt)
		{
			Cols.Add(CKy);

			// Every column added this way gets a fixed width of 125.
			StateHolder42.
 Invoke(Columns, CKy, CTxt,
			125, StateHolder42.
 Add);
		}

		public ListViewItem AddItem(string Nm, string Txt)
		{
			ListViewItem Li = new ListViewItem();

			RhoThreeStateHolder.Invoke(Li, Nm, RhoThreeStateHolder.Name);
			RhoThreeStateHolder.Invoke(Li, Txt, RhoThreeStateHolder.Text);

			ItemAdder.
			Invoke(Items, Li,
			ItemAdder.Add);

			// Returned so the caller can keep working with the item just added.
			return Li;
		}

		public ToolStripMenuItem AddMenuItem(string Nm, string Txt)
		{
			ToolStripMenuItem Mi = new ToolStripMenuItem();

			CommandHolder.Apply(Mi, Nm, CommandHolder.Name);
			CommandHolder.Apply(Mi, Txt, CommandHolder.Text);

			TauTwoStateHolder.Invoke(SharedStateBh.Invoke(menu,
 SharedStateBh.Items),
Mi,
			TauTwoStateHolder.Add);

			return Mi;
		}

		private void AdjustMainColumn(object Sr, EventArgs E)
		{
			// Column 0 gets the value read from this list minus 20, so 300 gives 280. It is the
			// main column only if AddMainCol was set before any AddColumn call.
			if (mainColumnShown)
			{
				StateHolder92.
				Invoke(DrawerOptions.
 GetColumn(Columns,
				0, DrawerOptions.Item), ProductCategories.
 Compare(this,
				ProductCategories.Width) - 20, StateHolder92.Width);
			}
		}

		public bool AddMainCol
		{
			get
			{
				return mainColumnShown;
			}
			set
			{
				mainColumnShown = value;

				// Each set to true adds another column; setting false leaves an existing one in
				// place.
				if (mainColumnShown)
				{
					ColumnTitleSetter.
 Invoke(Columns, StringTable.GetString2(5704), ColumnTitleSetter.
 AddColumn);
				}
			}
		}
	}
}
