/*
 * Builds an inventory check-list report form. The constructor wires the report grid's menus,
 * footer, double-click and save-settings handlers, and sizes an editable entry grid of items with
 * a price type and a quantity value. Saving replaces the stored entries, and LoadBillRows refills
 * the grid from the server and adds one ribbon button per record. Clicking a button opens a bill.
 * When that bill raises DataRecordNew, its item grid is filled from the report's detail rows,
 * priced by the stored price type. The other handlers pass the current detail row's key to a
 * command.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Elegant.Ui;
using System.Drawing;
using TenTec.Windows.iGridLib;
using System.Data.SqlClient;
using Dalratra.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.Inherits;
using System.Data.SqlTypes;
using Dalratra.Forms.InheritsXtra;
using FastColoredTextBoxNS;
using System.Xml.Serialization;
using Dalratra;
using Dalratra.Properties;
using System.Data.Sql;
using MEYER.SupremaBiomini;
using Dalratra.Forms.DataEntry.Warehouses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.Reports
{
	public partial class InventoryCheckListXtra : FinalReport
	{
		public InventoryCheckListXtra()
		{
			components = null;
			isInitialized = false;
			isDataLoaded = false;
			HasFilterValue = false;
			HasSecondFilter = false;
			currentPriceType = PriceType.None;
			selectedIndex = 0;
			isCheckingStock = false;
			ForceValuation = false;
			isSaved = false;
			isCancelled = false;
			isLocked = false;
			isEditable = false;
			isFiltered = false;
			Condition = "";
			hasSelection = false;
			isEnabled = true;
			searchText = "";
			isRefreshing = false;
			currentBill = null;
			progressDialog = null;

			InitializeLayout();

			pendingCodes = new List<string>();

			// The ItemCard entry runs ViewSelectedItem and the ReleaseSelectedBills entry runs
			// EditSelectedItem; both do nothing when no detail row is current.
			ReportGrid.AddMenu("ItemCard", "ShowItemCard").Click += new EventHandler(ViewSelectedItem);
			ReportGrid.AddMenu("ReleaseSelectedBills", "ReleaseSelectedBills").Click += new EventHandler(EditSelectedItem);

			ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
			ReportGrid.Footer.GridLines.Mode = iGGridLinesMode.Both;
			ReportGrid.Footer.GridLines.ModeForGroupRows = iGGridLinesMode.Both;
			ReportGrid.Footer.GridLines.Horizontal.Color = SystemColors.ControlDark;
			ReportGrid.Footer.GridLines.Vertical.Color = SystemColors.ControlDark;

			AddMenuItems();
			// Ten blank rows by default; LoadBillRows grows the grid only when the server returns
			// more than nine records.
			entryGrid.Rows.Count = 10;

			SaveSettings += new System.EventHandler(SaveGridValues);
			PrintView.RecordGuideType = ICardType.Items;
			// A double-click has the same effect as the ReleaseSelectedBills menu entry.
			ReportGrid.Details.CellDoubleClick += new iGCellDoubleClickEventHandler(OnDetailsDoubleClick);

			ReportsTools.PrepareReportWithGroupRules(this, ItemCodeSearch, LocationSearch, ZoneSearch);
		}

		private void OnDetailsDoubleClick(object sender, iGCellDoubleClickEventArgs e)
		{
			EditSelectedItem(sender, null);
		}

		/// <summary>
		/// Runs on the SaveSettings event; saved rows come back through LoadBillRows.
		/// </summary>
		private void SaveGridValues(object sender, EventArgs e)
		{
			// The stored set is cleared first, so each save replaces the previous entries instead
			// of appending duplicates.
			Functions.ExcuteThis("delete from TableInventoryCheckLists2 where PC=@PC");

			for (int i = 0; i < entryGrid.Rows.Count; i++)
			{
				// Rows missing either the item name text or the item code value are skipped.
				if (!Functions.NoText(entryGrid.Cells[i, "ItemNm"].Text) && !Functions.NoText(entryGrid.Cells[i, "ItemCd"].Value))
				{
					int iCall = 53;
					string ProgInformation = "qty1,qty2,qty3,qty4,LogQty,Redefining,CheckQty";
					// The values argument is one string joined by string.Concat; price type and
					// the "no" column are converted through Functions.CInt before joining.
					string[] InsValueStrs = new string[]
					{
						"@PC,@ItemName,@ItemCode,@PriceType,@x",
						entryGrid.GetString(i, "ItemNm"),
						",",
						entryGrid.GetString(i, "ItemCd"),
						",",
						Functions.CInt(entryGrid["PriceType", i]).ToString(),
						",",
						Functions.CInt(entryGrid["no", i]).ToString(),
					};

					Functions.InsertValues(iCall, ProgInformation, string.Concat(InsValueStrs), true);
				}
			}
		}

		private List<TowStringsValue> BuildSummaryItems()
		{
			List<TowStringsValue> Pitems = new List<TowStringsValue>();
			Pitems.Add(new TowStringsValue("FieldsGroups", "AllPocess"));
			Pitems.Add(new TowStringsValue("Date1", FromDate2.DateValue.ToString()));
			Pitems.Add(new TowStringsValue("Date2", ClosingDate.DateValue.ToString()));
			Pitems.Add(new TowStringsValue("Actions", "PrintPurchaseBill"));
			return Pitems;
		}

		private void LoadBillRows()
		{
			TBReader TBRdr = Functions.GetTBReader("TableWarehouseInventoryCheckList", DataAccessingType.Server);

			// For example, 12 records set the grid to 13 rows, leaving one blank row at the end.
			if (TBRdr.Rows.Count > 9)
			{
				entryGrid.Rows.Count = TBRdr.Count + 1;
				entryGrid.SetRowsNumbers();
			}

			string Term = ProgramLanguage.Term("ItemNm");

			while (TBRdr.Read())
			{
				entryGrid["ItemNm", TBRdr.CurrentRowIndex] = TBRdr["ItemNm"];
				entryGrid["ItemCd", TBRdr.CurrentRowIndex] = TBRdr["ItemCd"];
				entryGrid["PriceType", TBRdr.CurrentRowIndex] = TBRdr["PriceType"];
				entryGrid["no", TBRdr.CurrentRowIndex] = TBRdr["LogQty"];

				Elegant.Ui.Button MyLink = new Elegant.Ui.Button();
				MyLink.LargeImage = Resources.Bills;
				MyLink.SmallImage = Resources.SmallBill;
				// The tag carries name, code, the LogQty flag and the price type. OpenBill and
				// OnBillRecordNew read them back as Value1, Value2, BoolValue and Number.
				MyLink.Tag = new TowStringsIntBoolean(TBRdr.GetString("ItemNm"), TBRdr.GetString("ItemCd"), TBRdr.GetBoolean("LogQty"), TBRdr.GetInt("PriceType"));
				MyLink.Text = Functions.CString(entryGrid.Cells[TBRdr.CurrentRowIndex, "ItemNm"].Value);
				MyLink.ScreenTip.Caption = MyLink.Text;
				MyLink.ScreenTip.Text = Term;
				MyLink.Click += new EventHandler(OpenBill);

				obdavoRibbonGroup3.Controls.Add(MyLink);
			}
		}

		/// <summary>
		/// Only the item name (Value1) goes to the command. The full tag is attached to the
		/// returned bill so that OnBillRecordNew can read it later.
		/// </summary>
		private void OpenBill(object sender, EventArgs e)
		{
			TowStringsIntBoolean vals = (TowStringsIntBoolean)((System.Windows.Forms.Control)sender).Tag;
			FrmBill CurrentBill = (FrmBill)DatabaseVoids.RunCommand("InventoryCheckBill", 0, vals.Value1, "", null, false, this);
			if (CurrentBill != null)
			{
				CurrentBill.Tag = vals;
				CurrentBill.DataRecordNew += new System.EventHandler(OnBillRecordNew);
			}
		}

		private void OnBillRecordNew(object sender, EventArgs e)
		{
			FrmBill CurrentBill = (FrmBill)sender;
			TowStringsIntBoolean strsTag = (TowStringsIntBoolean)CurrentBill.Tag;
			if (CurrentBill != null)
			{
				string CCode = "";
				// Removing and re-adding the handler leaves a single subscription in place when
				// exactly one existed, so later new records are filled again.
				CurrentBill.DataRecordNew -= new System.EventHandler(OnBillRecordNew);
				CurrentBill.DataRecordNew += new System.EventHandler(OnBillRecordNew);
				// The bill grid is grown to one more row than the report has detail rows, so every
				// detail row has a target row.
				if (CurrentBill.GridItems.Rows.Count < ReportGrid.Details.Rows.Count)
				{
					CurrentBill.GridItems.Rows.Count = ReportGrid.Details.Rows.Count + 1;
					CurrentBill.GridItems.SetRowsNumbers();
				}

				for (int i = 0; i < ReportGrid.Details.Rows.Count; i++)
				{
					CCode = Functions.CString(ReportGrid.Details.Rows[i].Key);
					// Each detail row's key is treated as the item code; it fills the Checkbox
					// column and drives the price and quantity lookups.
					CurrentBill.GridItems["Checkbox", i] = CCode;
					CurrentBill.GridItems["ItemCd", i] = GetNumber(strsTag.Value2, i);
					CurrentBill.GridItems["StoreQty", i] = 1;
					CurrentBill.GridItems["ItemPrice", i] = DatabaseValues.ItemPrice(CCode, 1, (PriceType)strsTag.Number);

					// Only when the LogQty flag is set. The total is qty1 + qty2*60 + qty3*3600 +
					// qty4*86400; for example, qty1=5, qty2=2, qty3=1, qty4=0 gives
					// 5+120+3600=3725.
					if (strsTag.BoolValue)
						CurrentBill.GridItems["no", i] = Functions.GetString("SELECT qty1+qty2*60+qty3*60*60+qty4*60*60*24 FROM TableItemDetails WHERE ItmCode='" + EscapeSqlText(CCode) + "' and Version=1", DataAccessingType.Local);
					// Recalculates the row after all its cells are set, using the column
					// information stored in the ItemCd column's Tag.
					XtrGridTools.RecalcRow(i, (XtrColInformations)CurrentBill.GridItems.Cols["ItemCd"].Tag, CurrentBill.GridItems);
				}
			}
		}

		/// <summary>
		/// Doubles single quotes so the code can sit inside a quoted SQL literal, for example a'b
		/// becomes a''b; null passes through unchanged.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		private void EditSelectedItem(object sender, EventArgs e)
		{
			if (ReportGrid.Details.CurrentRow != null)
			{
				DatabaseVoids.RunCommand("IMC", 0, Functions.CString(ReportGrid.Details.Rows[ReportGrid.Details.CurrentRow.Index].Key), "");
			}
		}

		private void ViewSelectedItem(object sender, EventArgs e)
		{
			if (ReportGrid.Details.CurrentRow != null)
			{
				DatabaseVoids.RunCommand("SP", 0, Functions.CString(ReportGrid.Details.Rows[ReportGrid.Details.CurrentRow.Index].Key), "");
			}
		}

		/// <summary>
		/// Reports whether the Selected column is visible, not whether any row is selected.
		/// </summary>
		private bool HasSelectedDetail()
		{
			return ReportGrid.Details.Cols["Selected"].Visible;
		}

		private bool ShowPreviousBalance
		{
			get
			{
				// True only when the start date's value exceeds 10 and the PreviousBalance column
				// is visible.
				return FromDate2.DateValue > 10d && ReportGrid.Details.Cols["PreviousBalance"].Visible;
			}
		}
	}
}
