/*
 * Binds an XtrButton on a data-entry form to a related record in QueryViewPagingByCountSequence.
 * Each constructor subscribes to the form's record-loaded, new-record and update-success events
 * and to the button's click, so the button's text, checked state and CommandState are refreshed
 * whenever the form's record changes. A click in Case1 looks up the related record's Guide and
 * passes it to RunCommand. Any other state first saves the form, builds a bill or bond entry, then
 * switches the button to Case1 showing the entry's sequence. Every lookup is keyed by
 * CurrentGuide.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;

using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls
{
	// เพิ่มกรณีที่จะสร้างสำหรับ Sequence การ Program

	public class XtrEntryButtonRelate
	{
		bool						isBill = false;
		FormDataEntryDalratra			frmMain;
		XtrRelatedWindow			relatedWindowForm;
		bool						HasRealtedWindow = false;
		XtrButton					btn;
		/// <summary>
		/// Becomes "billReceiptNid" when isBill is set; it is only selected next to Guide or
		/// sequence, never filtered on.
		/// </summary>
		string						keyColumn = "correlative";
		/// <summary>
		/// One-based position among the related rows ordered by sequence; any value above 1 sends
		/// both handlers into the positional branch, ahead of the entryTypeID check.
		/// </summary>
		int							OnRecord=1;
		/// <summary>
		/// Stays 0 unless the entry-type constructor sets it; a positive value filters the related
		/// rows by EntryTypeID, and that constructor leaves OnRecord at 1.
		/// </summary>
		int							entryTypeID=0;

		public XtrEntryButtonRelate(XtrButton Btn, FormDataEntryDalratra Frm,bool IsBill)
		{
			frmMain = Frm;
			btn = Btn;
			isBill = IsBill;
			if (isBill) keyColumn = "billReceiptNid";
			frmMain.DataRecordLoaded+=new System.EventHandler(DataRecordLoaded);
			frmMain.DataRecordNew += new System.EventHandler(DataRecordNew);
			btn.Click +=new System.EventHandler(EntryButtonClick); 
			// A successful save reuses the load handler, so the button is re-read from the
			// database after each update.
			frmMain.DataUpdateSuccessfully +=new System.EventHandler(DataRecordLoaded);
		}

		public XtrEntryButtonRelate(XtrButton Btn,FormDataEntryDalratra Frm, bool IsBill, int OnRecord)
		{
			frmMain = Frm;
			btn = Btn;
			this.OnRecord = OnRecord;
			isBill = IsBill;
			if (isBill) keyColumn = "billReceiptNid";
			frmMain.DataRecordLoaded+=new System.EventHandler(DataRecordLoaded);
			frmMain.DataRecordNew += new System.EventHandler(DataRecordNew);
			btn.Click +=new System.EventHandler(EntryButtonClick); 
			frmMain.DataUpdateSuccessfully +=new System.EventHandler(DataRecordLoaded);
		}
		public XtrEntryButtonRelate(XtrButton Btn,FormDataEntryDalratra Frm, bool IsBill, XtrRelatedWindow Rtl, int _entryTypeID)
		{
			entryTypeID = _entryTypeID;
			frmMain = Frm;
			btn = Btn;
			isBill = IsBill;
			relatedWindowForm = Rtl;
			// Decides where CurrentGuide comes from; a null Rtl falls back to the form.
			HasRealtedWindow = relatedWindowForm != null ? true : false;
			if (isBill) keyColumn = "billReceiptNid";
			frmMain.DataRecordLoaded+=new System.EventHandler(DataRecordLoaded);
			frmMain.DataRecordNew += new System.EventHandler(DataRecordNew);
			btn.Click +=new System.EventHandler(EntryButtonClick); 
			frmMain.DataUpdateSuccessfully +=new System.EventHandler(DataRecordLoaded);
			btn.DoubleClick +=new System.EventHandler(btn_DoubleClick);
		}
		
		public XtrEntryButtonRelate(XtrButton Btn, FormDataEntryDalratra Frm, bool IsBill, int OnRecord, XtrRelatedWindow Rtl)
		{
			frmMain = Frm;
			btn = Btn;
			this.OnRecord = OnRecord;
			isBill = IsBill;
			relatedWindowForm = Rtl;
			HasRealtedWindow = relatedWindowForm != null ? true : false;
			if (isBill) keyColumn = "billReceiptNid";
			frmMain.DataRecordLoaded+=new System.EventHandler(DataRecordLoaded);
			frmMain.DataRecordNew += new System.EventHandler(DataRecordNew);
			btn.Click +=new System.EventHandler(EntryButtonClick); 
			frmMain.DataUpdateSuccessfully +=new System.EventHandler(DataRecordLoaded);
			btn.DoubleClick +=new System.EventHandler(btn_DoubleClick);
		}

		private void btn_DoubleClick(object sender, EventArgs e)
		{
			
		}

		string CurrentGuide
		{
			// The guide of the related window when one was supplied, otherwise the form's current
			// guide.
			get { return HasRealtedWindow ? relatedWindowForm.CurrentGuide : frmMain.CurrentGuide; }
		}

		private static string Quote(string value)
		{
			// Doubles single quotes so the value can sit inside a '...' SQL literal; null becomes
			// an empty string.
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		private void EntryButtonClick(object sender, EventArgs e)
		{
			string sql = "";
			DataTable tDataTable;
			switch (btn.CommandState)
			{
					// run the related record command
				case CommandState.Case1:
					if (OnRecord > 1)
					{
						// With OnRecord 3, up to three rows are fetched and column 0 (Guide) of
						// the third is run; with only two rows sql stays empty and the button is
						// unchecked.
						tDataTable = Functions.GetTable(string.Concat(new object[] { "select top ", OnRecord, " Guide, ", keyColumn, " from QueryViewPagingByCountSequence where RelatedGuide = '", Quote(CurrentGuide), "' order by sequence" }), DataAccessingType.Sql);
						if (tDataTable.Rows.Count >= OnRecord) sql = tDataTable.Rows[OnRecord - 1][0].ToString();
						if (sql.Length > 0) DatabaseVoids.RunCommand("CMD_SYNCTRANC_RTRUN_GUIDE", 0, sql, ""); else btn.Checked = false;
					}
					else if (entryTypeID > 0)
					{
						tDataTable = Functions.GetTable(string.Concat(new object[] { "select Guide, ", keyColumn, " from QueryViewPagingByCountSequence where RelatedGuide = '", Quote(CurrentGuide), "' and EntryTypeID = ", entryTypeID, " order by sequence" }), DataAccessingType.Sql);
						// OnRecord is 1 in this branch, so this picks the first row with the given
						// EntryTypeID.
						if (tDataTable.Rows.Count >= OnRecord) sql = tDataTable.Rows[OnRecord - 1][0].ToString();
						if (sql.Length > 0) DatabaseVoids.RunCommand("CMD_SYNCTRANC_RTRUN_GUIDE", 0, sql, ""); else btn.Checked = false;
					}
					else
					{
						sql = Functions.GetString("select Guide, " + keyColumn + " from QueryViewPagingByCountSequence where RelatedGuide = '" + Quote(CurrentGuide) + "' order by sequence", DataAccessingType.Sql);
						// Only a non-empty result is run; an empty one leaves the button as it is.
						if (sql.Length > 0) DatabaseVoids.RunCommand("CMD_SYNCTRANC_RTRUN_GUIDE", 0, sql, "");
					}
					break;

					// save data record
				default:
					// Nothing below runs unless the form's record is saved first, since the entry
					// is built from CurrentGuide.
					if (DataEntryMethods.DataRecordUpdate(frmMain, true))
					{
						if (isBill) {
							sql = DatabaseValues.BuildBillEntry(CurrentGuide, true);
						} else {
							sql = DatabaseValues.BuildBondEntry(CurrentGuide, true);
						}

						if (sql.Length > 0)
						{
							// The string returned by the build call is used as a Guide to find the
							// new entry's sequence.
							double number = Functions.GetNumber("select sequence from QueryViewPagingByCountSequence where Guide = '" + Quote(sql) + "'", DataAccessingType.Sql);
							// The "0" format drops decimals, so a sequence of 12 shows as
							// "correlativeNumber : 12" after translation.
							btn.Text = Translator.Term("correlativeNumber") + " : " + number.ToString("0");
							btn.CommandState = CommandState.Case1;
						}
					}
					break;
			}
		}

		private void DataRecordNew(object sender, EventArgs e)
		{
			btn.Checked = false;
		}

		private void DataRecordLoaded(object sender, EventArgs e)
		{
			string tSql;
			DataTable tDataTable;
			if (OnRecord > 1)
			{
				// หา Record ปัจจุบัน
				tSql = ("select top " + OnRecord.ToString() + " sequence, " + keyColumn + " from QueryViewPagingByCountSequence where RelatedGuide = '" + Quote(CurrentGuide) + "' order by sequence");
				tDataTable = Functions.GetTable(tSql, DataAccessingType.Sql);
				// Starts in the new-record state and moves to Case1 only when at least OnRecord
				// rows exist.
				btn.Checked = false;
				btn.Text = Translator.Term("recordNew");
				btn.CommandState = CommandState.Case2;
				if (tDataTable.Rows.Count >= OnRecord)
				{
					btn.Checked = true;
					// With OnRecord 2 and sequences 5 and 9 returned, the text ends in "9".
					btn.Text = Translator.Term("correlativeNumber") + " : " + Functions.CString(tDataTable.Rows[OnRecord - 1]["sequence"]);
					btn.CommandState = CommandState.Case1;
				}
			}
			else if (entryTypeID > 0)
			{
				tSql = ("select sequence, " + keyColumn + " from QueryViewPagingByCountSequence where RelatedGuide = '" + Quote(CurrentGuide) + "' and EntryTypeID = " + entryTypeID + " order by sequence");
				tDataTable = Functions.GetTable(tSql, DataAccessingType.Sql);
				btn.Checked = false;
				if (tDataTable.Rows.Count >= 1)
				{
					btn.Checked = true;
					btn.Text = Translator.Term("correlativeNumber") + " : " + Functions.CString(tDataTable.Rows[0]["sequence"]);
				}
				else
				{
					// With no row of this entry type, the text is blank rather than the new-record
					// term.
					btn.Text = "";
					btn.Checked = false;
					btn.CommandState = CommandState.Case2;
				}
			}
			else
			{
				// An empty guide skips the query and falls through to the new-record state below.
				if (!Functions.NoText(CurrentGuide))
				{
					tSql = ("select top 1 sequence, " + keyColumn + " from QueryViewPagingByCountSequence where RelatedGuide = '" + Quote(CurrentGuide) + "'");
					TBReader tReader = Functions.GetTBReader(tSql,DataAccessingType.Sql);
					btn.Checked = true;
					if (tReader.Read()) {
						btn.Text = Translator.Term("correlativeNumber") + " : " + Functions.CString(tReader["sequence"]);
						btn.CommandState = CommandState.Case1;
						// Returning here keeps the recordNew text and Case2 below from overwriting
						// the found sequence.
						return;
					}
				}
				btn.Text = Translator.Term("recordNew");
				btn.CommandState = CommandState.Case2;
			}
		}
	}
}
