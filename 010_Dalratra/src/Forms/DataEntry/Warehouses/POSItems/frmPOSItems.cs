/*
 * Lets the user split the item lines of one bill between two grids and writes the split back to
 * the bill tables. MoveTo is the entry point: it fills both section combos, loads one row per item
 * into both grids in the same order, totals them and shows the form as a dialog. Column 1 of each
 * grid holds a per-row count; the move and copy buttons shift it one unit at a time,
 * MoveTransBill_Click shifts whole columns, and every change reruns Calculations. On acceptance
 * the counts become item inserts, updates and deletes, and bill headers are rechecked or deleted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.POSItems
{
	public partial class FrmPOSItems : Controls.Forms.FormOKCancel
	{// التصميم المبدئي للشاشة
        public FrmPOSItems()
		{
            InitializeComponent();
			// Places the accept button between the grids: 7 + 237 + 3 = 247 across and 155 + 65 +
			// 50 = 270 down, with cancel 10 pixels below at 310.
			acceptButton.Location = new Point(dgvItemsFrom.Left + dgvItemsFrom.Width + 3,
				btnMoveTrans.Top + btnMoveTrans.Height + 50);

            acceptButton.Size = cancelButton.Size = new Size(116, 30);
			cancelButton.Location = new Point(acceptButton.Left,
				acceptButton.Top + acceptButton.Height + 10);

			// Under right-to-left the handlers are swapped, so btnMove runs the From-to-To handler
			// and btnCopy the To-to-From one.
			if (ProgramProperties.RightToLeft == RightToLeft.Yes)
			{
				btnMove.Click += btnCopy_Click;
				btnCopy.Click += btnMove_Click;
			}
			else
			{
				btnMove.Click += btnMove_Click;
				btnCopy.Click += btnCopy_Click;
			}
		}

		private static string SqlText(string value)
		{
			// Doubles each single quote so the value fits inside an N'...' literal, so a'b becomes
			// a''b; null becomes an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}

		private void ColorGridRows(Controls.XtraControls.XtrGrid.xGrid dr)
		{
			// Index 0 is CheckTools, 1 is ItemCode and 2 is OldTOT; cells are read both by these
			// indices and by name, so the order must stay. Column 1 holds a count, not a code.
			TenTec.Windows.iGridLib.iGCol CT = dr.Cols.Add("CheckTools", ProgramLanguage.Term("?"), 125);

			CT = dr.Cols.Add("ItemCode", ProgramLanguage.Term("ItemCode"), 75);

			dr.ReadOnly = true;

			dr.Click += ColorHeaderColClick;

			dr.Cols.Add("OldTOT", ProgramLanguage.Term("OldTOT"), 75);
		}

		private void ColorHeaderColClick(object sender, EventArgs e)
		{
			// Blocks re-entry while both grids are being resynced; both exits reset it.
			if (isWorking) return;

			isWorking = true;

			Controls.XtraControls.XtrGrid.xGrid dr = (Controls.XtraControls.XtrGrid.xGrid)sender;
			if (dr.CurRow == null)
			{
				isWorking = false;
				return;
			}

			// Both grids hold the same rows in the same order, so one index names the same item in
			// each.
			int rowIndex = dr.CurRow.Index;
			ColorGridColumns(dgvItemsFrom, rowIndex);
			ColorGridColumns(dgvItemsTo, rowIndex);

			isWorking = false;
		}

		/// <summary>
		/// Unselects the first selected row until none remain, since each unselect drops it from
		/// SelectedRows, then selects and focuses row dtStart.
		/// </summary>
		private void ColorGridColumns(Controls.XtraControls.XtrGrid.xGrid dr, int dtStart)
		{
			while (dr.SelectedRows.Count > 0) dr.SelectedRows[0].Selected = false;
			dr.Rows[dtStart].Selected = true;
			dr.CurRow = dr.Rows[dtStart];
		}

		private void SetSectionPrperites()
		{
			Controls.EnterDataDalratra.XtrDataCombo dtr = FromSection;
			ToSection.TabStop = false;
			dtr.TabStop = false;

			// Sections are read for FrmMGD, so MoveTo must set FrmMGD first; each value goes into
			// both combos in ToKoTa order.
			TBReader sectionsReader = Functions.GetTBReader(
			"SELECT PropertyValue" +
			" FROM propertytable" +
			" WHERE(MGD = N'" + SqlText(FrmMGD) + "')" +
			" AND(PropertyName = N'Section')" +
			" ORDER BY ToKoTa", DataAccessingType.SettingsDatabase);

			while (sectionsReader.Read())
			{
				FromSection.AddItem(sectionsReader.GetString("PropertyValue"));
				ToSection.AddItem(sectionsReader.GetString("PropertyValue"));
			}
		}

		/// <summary>
		/// OldBN is the source bill, OldTonbola the destination passed for the To grid on
		/// acceptance, and ToTbl the section shown in ToSection.
		/// </summary>
		public void MoveTo(string T1, string T2, string ToTbl, string MGD)
		{
			FrmMGD = MGD;
			SetSectionPrperites();

			OldBN = T1;
            OldTonbola = T2;
			NewTonbola = ToTbl;

			FromSection.SetValue(Functions.GetString(
			"SELECT PropertyValue" +
			" FROM propertytable" +
			" WHERE(ToKoTa = N'" + SqlText(OldBN) + "')" +
			" AND(PropertyName = N'Section')", DataAccessingType.MainDatabase));

			ToSection.SetValue(NewTonbola);

			TBReader reader = Functions.GetTBReader(
			"SELECT ItemCode" +
			" FROM propertytable" +
			" WHERE(ToKoTa = N'" + SqlText(T1) + "')" +
			" AND(PropertyName = N'BillCountColor')", DataAccessingType.MainDatabase);

            // Columns must exist before the cells below are filled.
            ColorGridRows(dgvItemsFrom);
			ColorGridRows(dgvItemsTo);

			TenTec.Windows.iGridLib.iGRowCollection rows = dgvItemsFrom.Rows;
			// Both grids get reader.Count rows up front so CurrentRowIndex addresses the same row
			// in each.
			dgvItemsTo.Rows.Count = reader.Count;
			rows.Count = reader.Count;
			while (reader.Read())
			{
				// Only From rows get a key; MoveItemsToBill uses the key to choose between update
				// and insert.
				rows[reader.CurrentRowIndex].Key = reader.GetString("ItemCode");

				var c = dgvItemsFrom.Cells[reader.CurrentRowIndex, 0];
				c.Value = dgvItemsTo.Cells[reader.CurrentRowIndex, 0].Value = reader["اسم الصنف"];

				c = dgvItemsFrom.Cells[reader.CurrentRowIndex, 0];
				c.AuxValue = dgvItemsTo.Cells[reader.CurrentRowIndex, 0].AuxValue = reader["CheckTools"];

				// The To grid's count starts from the reader's ItemCode value while the From count
				// starts empty, so every unit begins on the To side.
				dgvItemsTo.Cells[reader.CurrentRowIndex, 1].Value = reader["ItemCode"];

				var fIfTs = dgvItemsTo.Cells[reader.CurrentRowIndex, 2];
				fIfTs.Value = dgvItemsFrom.Cells[reader.CurrentRowIndex, 2].Value = reader["OldTOT"];
			}

			// Preselecting row 0 gives the move buttons a row before the user clicks one.
			if (rows.Count > 0)
            {
				TenTec.Windows.iGridLib.iGRow FirstRow = dgvItemsFrom.Rows[0];
				dgvItemsTo.Rows[0].Selected = true;
				FirstRow.Selected = true;
			}

			Calculations();
			ShowMeAsDialog();
		}

		/// <summary>
		/// Takes one unit from the selected To row and adds it to the same From row. Example: To 2,
		/// From empty gives From 1, To 1; a second click gives From 2, To null. Nothing happens
		/// when no row is selected or the To count is zero.
		/// </summary>
		private void btnMove_Click(object sender, EventArgs e)
		{
			int CurRow = -1;
			if (dgvItemsTo.SelectedRows.Count > 0) CurRow = dgvItemsTo.SelectedRows[0].Index;
			else if (dgvItemsTo.SelectedCells.Count > 0) CurRow = dgvItemsTo.SelectedCells[0].RowIndex;
			if (CurRow < 0) return;

			if (Functions.CNumber(dgvItemsTo.Cells[CurRow, 1].Value) > 0d)
            {
                dgvItemsFrom.Cells[CurRow, 1].Value = Functions.CNumber(dgvItemsFrom.Cells[CurRow, 1].Value) + 1;
				double dblTo = Functions.CNumber(dgvItemsTo.Cells[CurRow, 1].Value) - 1;
				if (dblTo > 0) dgvItemsTo.Cells[CurRow, 1].Value = dblTo;
				else dgvItemsTo.Cells[CurRow, 1].Value = null;
            }

			Calculations();
		}

		/// <summary>
		/// Mirror of btnMove_Click, shifting one unit from From to To.
		/// </summary>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			int CurRow = -1;
			if (dgvItemsFrom.SelectedRows.Count > 0) CurRow = dgvItemsFrom.SelectedRows[0].Index;
			else if (dgvItemsFrom.SelectedCells.Count > 0) CurRow = dgvItemsFrom.SelectedCells[0].RowIndex;
			if (CurRow < 0) return;

			if (Functions.CNumber(dgvItemsFrom.Cells[CurRow, 1].Value) > 0d)
            {
				dgvItemsTo.Cells[CurRow, 1].Value = Functions.CNumber(dgvItemsTo.Cells[CurRow, 1].Value) + 1;
				double dblFrom = Functions.CNumber(dgvItemsFrom.Cells[CurRow, 1].Value) - 1;
				if (dblFrom > 0) dgvItemsFrom.Cells[CurRow, 1].Value = dblFrom;
				else dgvItemsFrom.Cells[CurRow, 1].Value = null;
			}

			Calculations();
		}

		/// <summary>
		/// The To grid is written first so TemporaryBill holds the bill it returns before the
		/// header update below uses it.
		/// </summary>
		private void FrmPOSItems_Accepted(object sender, CancelEventArgs e)
		{
			itrFr = IsOriginInSelectedItems(dgvItemsFrom);
			itrTo = IsOriginInSelectedItems(dgvItemsTo);

			// Only OldBN comes from the bill; the other filters are ProgramLanguage terms. The
			// single value returned is stored in every inserted item line.
			string[] StatementParts = {
			"SELECT PropertyValue FROM propertytable WHERE(FROM_PK = N'",
			ProgramLanguage.Term("FROM_PK"),
			"') AND(ToKoTa = N'",
			ProgramLanguage.Term("ToKoTa"),
			"') AND(PropertyName = N'",
			ProgramLanguage.Term("ShiftValuesCS"),
			"') AND(MGD = N'",
			SqlText(OldBN),
			"')"};

            string SqlStatement = Functions.GetString(string.Concat(StatementParts), DataAccessingType.MainDatabase);

			if (itrTo) TemporaryBill = MoveItemsToBill(dgvItemsTo, OldTonbola, false, SqlStatement);

			// With IsDestinationDeleted true, unkeyed rows take their keys from the To grid.
			if (itrFr) MoveItemsToBill(dgvItemsFrom, OldBN, true, SqlStatement);

            // If no From row has a positive count, OldBN's header is deleted; otherwise it is
            // rechecked.
            if (!itrFr)
            {
				Functions.ExcuteThis(
			"DELETE FROM BillHeader" +
			" WHERE (SerialNumber = N'" + SqlText(OldBN) + "')");
            }
			else
			{
                bool d4A = DatabaseValues.BillUsePointsSystem("", OldBN);
                DatabaseValues.CheckBill(OldBN, d4A, false, 0d);
			}

			// The header with SerialNumber 0 gets the target section and TemporaryBill in Settings
			// before TemporaryBill is checked; without To counts, OldTonbola's header is deleted.
			if (itrTo)
            {
                string[] sl = new string[5]
                {
                    "UPDATE BillHeader SET Section = N'",
                    SqlText(ToSection.Text),
                    "', Settings = N'",
                    SqlText(TemporaryBill),
                    "' WHERE (SerialNumber = 0)"
                };

                Functions.ExcuteThis(string.Concat(sl));

				bool d4A = DatabaseValues.BillUsePointsSystem("", OldBN);
				DatabaseValues.CheckBill(TemporaryBill, d4A, true, 0d);
            }
			else
			{
				Functions.ExcuteThis(
			"DELETE FROM BillHeader" +
			" WHERE (SerialNumber = N'" + SqlText(OldTonbola) + "')");
			}
        }

		/// <summary>
		/// Any DestTonbola not 36 characters long is replaced by CopyBillHeader(OldBN), and that id
		/// is returned. Per row: positive count with a NoText key inserts, with a key updates, and
		/// a keyed row without a positive count deletes.
		/// </summary>
		private string MoveItemsToBill(Controls.XtraControls.XtrGrid.xGrid DGV, string DestTonbola, bool IsDestinationDeleted, string SqlStatement)
		{
			if (DestTonbola.Length != 36) DestTonbola = DatabaseValues.CopyBillHeader(OldBN);
			foreach (TenTec.Windows.iGridLib.iGRow Row in DGV.Rows)
			{
				if (Functions.CNumber(Row.Cells[1].Value) > 0d)
				{
					if (Functions.NoText(Row.Key))
					{
						string ItemKey;
						// An unkeyed row borrows the key at the same index in the other grid,
						// which is why the grids must stay aligned.
						if (IsDestinationDeleted) ItemKey = dgvItemsTo.Rows[Row.Index].Key;
						else ItemKey = dgvItemsFrom.Rows[Row.Index].Key;

						// Example: count 3 and column-2 price 2.5 give "3" and "7.5"; ToString
						// runs without a format provider.
						double DblAmount = Functions.CNumber(Row.Cells[1].Value);
						string RealTotal = DblAmount.ToString();
						double TotPrice = Functions.CNumber(Row.Cells[1].Value) * Functions.CNumber(Row.Cells[2].Value);
						string SalePrice = TotPrice.ToString();

						// Values bind by position: ItemCode gets the count, RealAmount the total,
						// MainPrice the lookup text, ItemStatement the key; UnitEquivalen, Kmia,
						// BillType and TONBOLATYPE get 1, 1, 2 and 3.
						string[] Statements = {
						"INSERT INTO BillItems(Tonbola,ItemCode,RealAmount,UnitEquivalen,MainPrice,Kmia,BillType,ItemStatement,TONBOLATYPE) VALUES (N'",
						SqlText(DestTonbola),
						"',N'",
						RealTotal,
						"',",
						SalePrice,
						",1,N'",
						SqlText(SqlStatement),
						"',1,2,N'",
						SqlText(ItemKey),
						"',3)"};
	                    Functions.ExcuteThis(string.Concat(Statements));
	                }
					else
					{
	                    // Matches lines by key with Settings = 2, adds the count to RealAmount,
	                    // sets Kmia to count times price and BillType to 1.
	                    string[] Statements = {
	                    "UPDATE BillItems SET RealAmount = (RealAmount + ",
	                    Functions.CNumber(Row.Cells[1].Value).ToString(),
	                    "), Kmia = N'",
	                    (Functions.CNumber(Row.Cells[1].Value) * Functions.CNumber(Row.Cells[2].Value)).ToString(),
	                    "', BillType = 1 WHERE (Settings = 2) AND(ITEMSTATEMENT = N'",
	                    SqlText(Row.Key),
	                    "')"};
	                    Functions.ExcuteThis(string.Concat(Statements));
	                }
				}
				else if (!Functions.NoText(Row.Key))
				{
					Functions.ExcuteThis(
					"DELETE FROM BillItems" +
					" WHERE (ITEMSTATEMENT = N'" + SqlText(Row.Key) + "')");
				}
			}

			return DestTonbola;
		}

		/// <summary>
		/// Returns true at the first row whose count exceeds zero; an empty grid gives false.
		/// </summary>
		private bool IsOriginInSelectedItems(Controls.XtraControls.XtrGrid.xGrid DGV)
		{
			foreach (TenTec.Windows.iGridLib.iGRow Row in DGV.Rows)
			{
				if (Functions.CNumber(Row.Cells[1].Value) > 0d) return true;
			}
			return false;
		}

		/// <summary>
		/// The first From row alone picks the direction. Example: From 2,0 and To 1,3 give To 3,3
		/// and an empty From.
		/// </summary>
		private void MoveTransBill_Click(object sender, EventArgs e)
		{
			if (dgvItemsFrom.Rows.Count < 1) return;

			if (Functions.CNumber(dgvItemsFrom.Cells[0, "ItemCode"].Value) > 0)
			{
				for (int i = 0; i < dgvItemsFrom.Rows.Count; i++)
				{
					dgvItemsTo.Cells[i, "ItemCode"].Value = Functions.CNumber(dgvItemsFrom.Cells[i, "ItemCode"].Value) + Functions.CNumber(dgvItemsTo.Cells[i, "ItemCode"].Value);
					dgvItemsFrom.Cells[i, "ItemCode"].Value = null;
				}
			}
			else
			{
				for (int i = 0; i < dgvItemsFrom.Rows.Count; i++)
				{
					dgvItemsFrom.Cells[i, "ItemCode"].Value = Functions.CNumber(dgvItemsFrom.Cells[i, "ItemCode"].Value) + Functions.CNumber(dgvItemsTo.Cells[i, "ItemCode"].Value);
					dgvItemsTo.Cells[i, "ItemCode"].Value = null;
				}
			}

			Calculations();
		}

        /// <summary>
        /// Sums count times OldTOT per row, From into TotalAmount and To into TotalNet; From counts
        /// 2 at 5 and 1 at 4 give 14. With no rows the old totals stay.
        /// </summary>
        private void Calculations()
		{
			double TotalPrice = 0d, netTot = 0d;
			if (dgvItemsFrom.Rows.Count < 1) return;
			for (int i = 0; i < dgvItemsFrom.Rows.Count; i++)
			{
				TotalPrice += Functions.CNumber(dgvItemsFrom.Cells[i, "ItemCode"].Value) * Functions.CNumber(dgvItemsFrom.Cells[i, "OldTOT"].Value);
				netTot += Functions.CNumber(dgvItemsTo.Cells[i, "ItemCode"].Value) * Functions.CNumber(dgvItemsTo.Cells[i, "OldTOT"].Value);
			}
			TotalAmount.Value = TotalPrice;
			TotalNet.Value = netTot;
		}

        private void TotalNet_ValueChanged(object sender, EventArgs e)
        {
            // OK stays disabled until the To side's total is positive.
            acceptButton.Enabled = TotalNet.Value > 0;
        }

        private void TotalAmount_ValueChanged(object sender, EventArgs e)
		{
		}
		#region Dispose
		/// <summary>
		/// Releases designer components before the base form's cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
