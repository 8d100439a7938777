/*
 * Opens the application's data-entry, bill, POS and administrative forms, checks whether an item's
 * stock allows an outgoing quantity, and runs a few maintenance SQL statements. The bill openers
 * use a bill guid when one is given. When only a record guid is given, they look the bill guid up
 * from the record first. They then dispatch on DatabaseValues.BillType, so some bill types open
 * other forms through RunCommand. Every query is built by string concatenation, with text values
 * passed through SqlValue. The CheckItmQuantity overloads chain into the longest one, which holds
 * all of the logic.
 */
using System;
using System.Windows.Forms;

using Dalratra.Controls.Forms;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Assets;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.Tools;

namespace Dalratra.Classes
{
	public static partial class DatabaseVoids
	{
		/// <summary>
		/// Prefixing "" turns a null value into an empty string, and each single quote is doubled
		/// so the text can sit inside a quoted SQL literal. For example, O'Neil becomes O''Neil.
		/// </summary>
		private static string SqlValue(string value)
		{
			return ("" + value).Replace("'", "''");
		}
		private static Form OpenBillForm(string  cmd, string guid, DateTime? inDate)
		{
			// With neither a bill guid nor a record guid there is nothing to open, so the caller
			// gets null.
			if (cmd.Length == 0 && guid.Length == 0) return null;
			if (guid.Length > 0 && cmd.Length == 0) cmd = Functions.GetString("Select BillGuide From vwRecords Where RecordGuide = '" + SqlValue(guid) + "'", DataAccessingType.NormalExecuteScalar);
			// Bill types 10, 8, 9 and 2 are sent to other forms through RunCommand. Any other type
			// falls through to the generic FrmBill below.
			switch(DatabaseValues.BillType(cmd))
			{
				case 10:
					return (Form)RunCommand("frmSalesPoint", 0, cmd, guid);
				case 8:
					// The form is given the bill guid returned by fn_BillAttachment for this bill,
					// not cmd itself.
					return (Form)RunCommand("frmInvoiceRes", 0, Functions.GetString("Select Isnull(BillGuide,'') From fn_BillAttachment('" + SqlValue(cmd) + "')", DataAccessingType.Normal), guid);
				case 9:
					// Besides the attached bill, the record guid is replaced by the bill guid that
					// fn_BillLocated returns for it.
					return (Form)RunCommand("frmInvoiceRes", 0, Functions.GetString("Select Isnull(BillGuide,'') From fn_BillAttachment('" + SqlValue(cmd) + "')", DataAccessingType.Normal), Functions.GetString("Select Isnull(BillGuide,'') From fn_BillLocated('" + SqlValue(guid) + "')", DataAccessingType.NormalExecuteScalar));
				case 2:
					return (Form)RunCommand("frmManufacture", 0, guid, "");
			}
			// Reached when the bill type matched no case. A bill guid that is still empty, for
			// example because the record lookup found nothing, yields null instead of an unbound
			// form.
			if (Functions.NoText(cmd)) return null;
			FrmBill f = new FrmBill();
			// The code is stored both in KeysToSave and in Tag before ShowMe, so the form has its
			// bill guid before it loads the record.
			f.KeysToSave["Code"] = cmd;
			f.Tag = cmd;
			// The default date is overridden only when a date is supplied. Otherwise the form
			// keeps its own default.
			if (inDate.HasValue) f.InDate.DefaultValue = inDate.Value;
			f.ShowMe(guid);
			return f;
		}
		private static Form OpenAssetsBillForm(string cmd, Form mnfrm, string guid)
		{
			FrmAssetsBill f = new FrmAssetsBill();
			f.KeysToSave["Code"] = cmd;
			f.Tag = cmd;
			f.ShowMe(guid);
			return f;
		}
		private static Form OpenInvoice(string BGuide, Form MnFrm, string OnKey, bool UseDefaults, DateTime OnDate)
		{
			// The same record-to-bill lookup as in OpenBillForm is used here, but an empty result
			// is not checked. It is passed on as an empty bill guid.
			if (BGuide.Length == 0 && OnKey.Length> 0) BGuide = Functions.GetString("Select BillGuide From vwRecords Where RecordGuide = '" + SqlValue(OnKey) + "'", DataAccessingType.NormalExecuteScalar);
			switch (DatabaseValues.BillType(BGuide))
			{
				case 2:
					return (Form)RunCommand("frmManufacture", 0, OnKey, "");
			}
			FrmBillOLD f = new FrmBillOLD();
			Voids.PrepareForLanguage(f);
			// The form's data source is filtered to rows of this bill guid.
			f.MyDataSourceCondition = "BillGuide='" + SqlValue(BGuide) + "'";
			f.Tag = BGuide;
			f.CurrentGuide = OnKey;
			f.InDate.UseDefaultDate = UseDefaults;
			f.InDate.DefaultDate = OnDate;
			f.DefaultCurrncy = DatabaseValues.BillDefaultCurrency(BGuide);
			
			f.Text = DatabaseValues.BillName(BGuide);
			f.Show(MnFrm);
			return f;
		}
		private static Form OpenBorrowBillForm(string cmd, Form MnFrm, string OnKey, bool UseDefaults, DateTime? OnDate)
		{
			FrmBorrowBillXtr f = new FrmBorrowBillXtr();
			// The lookup runs after the form has been constructed. For bill type 2 that instance
			// is dropped in favour of the manufacture form.
			if (OnKey.Length > 0 && cmd.Length == 0) cmd = Functions.GetString("Select BillGuide From vwRecords Where RecordGuide = '" + SqlValue(OnKey) + "'", DataAccessingType.NormalExecuteScalar);
			if(DatabaseValues.BillType(cmd) == 2) return (Form)RunCommand("frmManufacture", 0, OnKey, "");
			f.KeysToSave["Code"] = cmd;
			f.Tag = cmd;
			if (OnDate.HasValue) f.InDate.DefaultValue = OnDate.Value;
			f.ShowMe(OnKey);
			return f;
		}

		/// <summary>
		/// To Open custumize data entry form
		/// </summary>
		public static DataFormDesignLoader OpenDesignedForm(string Cmd, string OnKey)
		{
			// CardType is cast to ICardType and tells the loader which kind of card design to
			// build for this bill guid.
			int TP = (int)Functions.GetNumber("Select CardType From vwBillsFormsSort Where BillGuide = '" + SqlValue(Cmd) + "'", DataAccessingType.CachedExecuteScalar);
			DataFormDesignLoader f = new DataFormDesignLoader();
			f.QuickAccess((ICardType)TP, Cmd, OnKey);
			return f;
		}
		
		public static POS OpenPOS(string POSGuide, string OnKey, bool Shp, Form TrlFrm)
		{
			// With no POSDesigner row for the guid, no form is created and the method returns
			// null.
			TBReader x = Functions.GetTBReader("Select * From POSDesigner Where POSGuide = '" + SqlValue(POSGuide) + "'", DataAccessingType.Normal);
			if (!x.Read()) return null;
			POS f;
			// PosScreenType 2 to 9 picks the matching FrmPOS subclass. Any other value, including
			// 0, gives the base POS layout.
			switch (x.GetInt("PosScreenType"))
			{
				case 2:
					f = new FrmPOS2();
					break;
				case 3:
					f = new FrmPOS3();
					break;
				case 4:
					f = new FrmPOS4();
					break;
				case 5:
					f = new FrmPOS5();
					break;
				case 6:
					f = new FrmPOS6();
					break;
				case 7:
					f = new FrmPOS7();
					break;
				case 8:
					f = new FrmPOS8();
					break;
				case 9:
					f = new FrmPOS9();
					break;
				default:
					f = new POS();
					break;
			}
			// A positive WindowViews hosts the POS as a borderless MDI child at the top-left of a
			// tabbed window. TrlFrm is reused as that window when it is given, so it must be a
			// WindowWithTabs or the cast throws. Otherwise a new tabbed window tagged with the POS
			// guid is shown.
			if (x.GetInt("WindowViews") > 0)
			{
				WindowWithTabs w;
				if (TrlFrm != null) w = (WindowWithTabs)TrlFrm;
				else
				{
					w = new WindowWithTabs();
					w.Tag = POSGuide;
					w.ShowMe();
				}
				f.MdiParent = w;
				f.Location = new System.Drawing.Point(0, 0);
				f.FormBorderStyle = FormBorderStyle.None;
				f.AutoSetMinSize = false;
				if (x.GetBoolean("MaximizeForm")) w.WindowState = FormWindowState.Maximized;
			}
			f.CurrentGuide = OnKey;
			// Tag and the POSGuide save key both get the POS guid in one chained assignment.
			f.Tag = f.KeysToSave["POSGuide"] = POSGuide;
			if (Shp) f.ShowMe(OnKey);
			else
			{
				f.EnsurePrepared();
				f.DataForm_Shown(null, null);
			}
			return f;
		}

		private static void UpdateDatabase()
		{
			DatabaseFactory d = new DatabaseFactory();
			d.UpdateDatabase();
		}
		#region New Data Settings ...
		private static void BuildNewFinanceCycle()
		{
			DatabaseFactory d = new DatabaseFactory();
			d.BuildNewFinanceCycle();
		}
		#endregion
		#region Opennings ...
		/// <summary>
		/// By Function OpenForm From Owner Parently Form
		/// </summary>
		public static void OpenRestriktedForm(ObdavoRibbonForm NFrm)
		{
			Voids.PrepareForLanguage(NFrm);
			// The form becomes a maximised MDI child of the main window.
			NFrm.MdiParent = Launcher.ProgramEntry.MainForm;
			NFrm.WindowState = FormWindowState.Maximized;
			NFrm.Show();
		}
		public static void OpenRestriktedForm(Dalratra.Controls.Forms.XtrForm NFrm)
		{
			Voids.PrepareForLanguage(NFrm);
			NFrm.MdiParent = Launcher.ProgramEntry.MainForm;
			NFrm.Show();
		}
		public static void OpenRibbonForm(ObdavoRibbonForm NFrm, int iD, string Key1, bool AsModal)
		{
			Voids.PrepareForLanguage(NFrm);
			NFrm.LoadCurrenId = iD;
			NFrm.LoadCurrentGuide = Key1;
			// Modal forms are shown with ShowDialog and modeless ones with Show. Either way the
			// main form is the owner.
			if (Launcher.ProgramEntry.MainForm.CmbWindowsType.SelectedIndex > 0)
			{
				if (NFrm.HasChildren)
				{
					if (AsModal) NFrm.ShowDialog(Launcher.ProgramEntry.MainForm);
					else NFrm.Show(Launcher.ProgramEntry.MainForm);
					return;
				}
			}
			if (AsModal) NFrm.ShowDialog(Launcher.ProgramEntry.MainForm);
			else NFrm.Show(Launcher.ProgramEntry.MainForm);
		}
		public static void OpenRibbonForm(ObdavoRibbonForm NFrm)
		{
			OpenRibbonForm(NFrm, 0, "", false);
		}
		public static void OpenRibbonForm(ObdavoRibbonForm NFrm, bool AsModal)
		{
			OpenRibbonForm(NFrm, 0, "", AsModal);
		}
		/// <summary>
		/// The record guid is set before Show, so the form can load that record when it opens.
		/// </summary>
		public static object OpenNormalEnterData(Dalratra.Forms.Inherits.FormDataEntry NFrm, string OnKey)
		{
			NFrm.CurrentGuide = OnKey;
			Voids.PrepareForLanguage(NFrm);
			NFrm.Show(Launcher.ProgramEntry.MainForm);
			return NFrm;
		}
		public static object OpenNormalEnterData(Dalratra.Forms.Inherits.FormDataEntry NFrm)
		{
			OpenNormalEnterData(NFrm, "");
			return NFrm;
		}
		#endregion
		public static bool CheckItmQuantity(int InvSide, string Itm, double Qty, bool CkeckBalance, bool CheckLimit, string Store, int Unt)
		{
			string QMsg = "";
			// This is the short form. It uses no invoice, categories or cost center, shows no
			// message, and discards the message key.
			return CheckItmQuantity(InvSide, Itm, Qty, CkeckBalance, CheckLimit, Store, Unt, "", false, false, 0, false, "", "", "", "", "", "", out QMsg);
		}
		public static bool CheckItmQuantity(int InvSide, string Itm, double Qty, bool CkeckBalance, bool CheckLimit, string Store, int Unt, string InvID, bool _checkInnerStores, bool _checkReservedGoods, double _billDateValue, bool _showMsg, string CostID, string CatID1, string CatID2, string CatID3, string CatID4, string CatID5, out string QMsg )
		{
			return CheckItmQuantity(InvSide, Itm, Qty, CkeckBalance, CheckLimit, Store, Unt, InvID, _checkInnerStores, _checkReservedGoods, _billDateValue, _showMsg, CostID, CatID1, CatID2, CatID3, CatID4, CatID5, out QMsg, true, 0);
		}
		public static bool CheckItmQuantity(int InvSide, string Itm, double Qty, bool CkeckBalance, bool CheckLimit, string Store, int Unt, string InvID, bool _checkInnerStores, bool _checkReservedGoods, double _billDateValue, bool _showMsg, string CostID, string CatID1, string CatID2, string CatID3, string CatID4, string CatID5, out string QMsg, bool UpdateData, int ToDate)
		{
			QMsg = "";
			// Item guids shorter than five characters are rejected outright.
			if (Itm.Length < 5) return false;
			// Admin-group users skip the check unless the CheckQuantInContinu setting's Bool1 is
			// on.
			if (Statics.IsAdminGroup && !DatabaseProperties.ProgramMessages["CheckQuantInContinu"].Bool1)  return true;
			double ItmFactor = DatabaseValues.GetItemFactor(Itm, Unt, 0);
			TBReader x = Functions.GetTBReader("SELECT * FROM vwItems WHERE ItemGuide = '" + SqlValue(Itm) + "'", DataAccessingType.NormalExecuteScalar);
			if (!x.Read()) return false;
			// Only outgoing movements (negative InvSide) of items with a positive ItemType are
			// checked. Everything else passes.
			if (InvSide < 0 && x.GetInt("ItemType") > 0)
			{
				if (Itm.Length > 0)
				{
					double QtyInStore = 0;
					// When a store guid is given, each cost center or category filter is cleared
					// unless both the implement flag and the item's own flag are set. The balance
					// is then narrowed to the remaining filters for that store and invoice.
					// Without a store, the item's overall balance is used.
					if (Store.Length > 5)
					{
						if (!x.GetBoolean("ImplementCostCenter") || !x.GetBoolean("ItemCostCenter")) CostID = "";
						if (!x.GetBoolean("ImplementItemCategory1") || !x.GetBoolean("ItemCategory1")) CatID1 = "";
						if (!x.GetBoolean("ImplementItemCategory2") || !x.GetBoolean("ItemCategory2")) CatID2 = "";
						if (!x.GetBoolean("ImplementItemCategory3") || !x.GetBoolean("ItemCategory3")) CatID3 = "";
						if (!x.GetBoolean("ImplementItemCategory4") || !x.GetBoolean("ItemCategory4")) CatID4 = "";
						if (!x.GetBoolean("ImplementItemCategory5") || !x.GetBoolean("ItemCategory5")) CatID5 = "";
						QtyInStore = DatabaseValues.ItemBalancesByInvoice(Itm, Store, InvID, Unt, _checkInnerStores, _checkReservedGoods, _billDateValue, CostID, CatID1, CatID2, CatID3, CatID4, CatID5, true, ToDate);
					}
					else QtyInStore = DatabaseValues.ItemBalance(Itm);
					if (InvSide > 0) QtyInStore = QtyInStore + Qty.Val(); else QtyInStore = QtyInStore - Qty.Val();
					// Example: a balance of 3 and a Qty of 5 leave -2, which is below the
					// tolerance. The result is then !CkeckBalance, so the movement is blocked only
					// when the balance check is on.
					if (QtyInStore < -0.0001)
					{
						if (_showMsg) "CheckQuantInContinu".MsgBox();
						QMsg = "CheckQuantInContinu";
						return !CkeckBalance;
					}
					// Example: a MinLimit of 10 with 4 left after the movement gives 6 > 0.0001,
					// so the CheckLimits key is reported and the movement is blocked only when
					// CheckLimit is true.
					if (DatabaseProperties.DataItemsLimits.GetItem(Itm, Store).MinLimit - QtyInStore > 0.0001)
					{
						if (_showMsg) "CheckLimits".MsgBox();
						QMsg = "CheckLimits";
						return !CheckLimit;
					}
				}
			}
			return true;
		}
		public static void UpdateEntries()
		{
			string update = "UPDATE InvoiceItemMemo Set " + "\r\n" +
							"Description = "+Translator.Term("Details") + ", " + "\r\n" +
							"GuaranteeType = " + Translator.Term("GuaranteeType") + ", " + "\r\n" +
							"LastSellingDate = LastSellingDate";
			// A failure of the memo update shows NotPossiple. A failure of the limits update below
			// is ignored.
			try { Functions.ExcuteThis(update, 3600); }
			catch (Exception) { "NotPossiple".MsgBox(); }
			try
			{
				// Each limit column is set to itself plus zero. Values stay the same, but every
				// row goes through an update.
				Functions.ExcuteThis("UPDATE ItemStoreXtr SET ReOrderLimit = ReOrderLimit + 0,MinLimit = MinLimit + 0 ,MaxLimit = MaxLimit + 0");
			}
			catch
			{
			}
		}
		public static void UpdateGruop(string USBd, string GroupGuide, string UserGuide)
		{
			// Deleting the user's existing memberships first leaves only the single group row
			// inserted next.
			Functions.ExcuteThis("DELETE FROM GroupUsers WHERE UserGuide = '" + SqlValue(UserGuide) + "'");
			Functions.ExcuteThis("INSERT INTO GroupUsers SELECT '" + SqlValue(GroupGuide) + "', '" + SqlValue(UserGuide) + "', '" + SqlValue(EnCoding.GroupCoding(GroupGuide, UserGuide, USBd)) + "',1");
		}
		public static void BuildManufactureQry(string BGuide)
		{
			int fd = (int)Functions.GetNumber("Select FormD From vwBillsFormsSort Where BillGuide = '" + SqlValue(BGuide) + "'", DataAccessingType.Normal);
			// The custom format writes the number followed by the literal "_WQuan". For example,
			// FormD 5 gives the trigger name T215_WQuan.
			string ff = "T21" + fd.ToString("0_WQuan");
			// An existing trigger with that name is dropped first, so the CREATE below does not
			// fail on a duplicate name.
			if (Functions.GetNumber("Select COUNT(*) From sys.triggers Where name = '" + ff + "'", DataAccessingType.SystemExecuteScalar) > 0) Functions.ExcuteThis("Drop Trigger [" + ff + "]");
			string SqlQFormTrg = " ON [dbo].[tbFrm] FOR INSERT ,UPDATE ,DELETE" + "\r\n" +
					"AS" + "\r\n" +
					"SET NOCOUNT ON" + "\r\n" +
					"UPDATE MatToManufc Set ManQty = Qty From DBO.tb PSRY INNER JOIN MatToManufc ON PSRY.ItmStatus = MatToManufc.PartGuide WHERE BillGuide = '" + SqlValue(BGuide) + "'";
			Functions.ExcuteThis("CREATE trigger [" + ff + "]" + SqlQFormTrg);
		}
	}
}
