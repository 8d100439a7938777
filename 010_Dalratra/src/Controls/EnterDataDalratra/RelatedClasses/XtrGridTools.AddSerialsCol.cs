/*
 * Attaches a "Serials" column to a data-entry grid and keeps each row's list of serial details in
 * step with the database. AddSerialsCol must be called first: it adds the column and wires the
 * grid events, and every other handler here hangs off those events. LoadRowSerials fills a row's
 * Tag with a List of SerialDetails when the row loads, and SaveRowSerials writes that list back
 * when the row saves. The ellipsis button, F3 and the pending-row state open the serials editor
 * for one row. CollectWarehouseCodes builds a parent-chain string from recursive reader queries.
 */
using System;
using System.Collections.Generic;

using Elegant.Ui;
using TenTec.Windows.iGridLib;

using XPExplorerBar;
using ComponentFactory.Krypton.Toolkit;

using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses {
	public static partial class XtrGridTools {
		/// <summary>
		/// Appends one entry for the current reader row, but only after recursing into its parent,
		/// so ancestors come before descendants in Codes. Visited compares codes in upper case,
		/// which stops the recursion when a code repeats in a parent cycle. A row with no parent
		/// gets ENTRY_END instead of a parent code. An empty reader adds nothing.
		/// </summary>
		private static void CollectWarehouseCodes(ref string Codes, Dalratra.Classes.TBReader DataValues, List<string> Visited) {
			if (DataValues.Read()) {
				if (Visited.IndexOf(Functions.CString(DataValues["CODE_FIELD"]).ToUpper()) < 0) {
					Visited.Add(Functions.CString(DataValues["CODE_FIELD"]).ToUpper());
					if (!Functions.NoText(DataValues["PARENT_FIELD"])) {
						CollectWarehouseCodes(ref Codes, Functions.GetTBReader("PARENT_QUERY" + Functions.CString(DataValues["PARENT_FIELD"]).Replace("'", "''") + "'", DataAccessingType.ReadOnly), Visited);
						Codes = Codes + "ENTRY_START" + Functions.CString(DataValues["CODE_FIELD"]) + "ENTRY_SEPARATOR" + Functions.CString(DataValues["FIELD_2"])
							+ "ENTRY_SEPARATOR" + Functions.CString(DataValues["FIELD_3"]) + "ENTRY_SEPARATOR" + Functions.CString(DataValues["PARENT_FIELD"]);
					}
					else {
						Codes = Codes + "ENTRY_START" + Functions.CString(DataValues["CODE_FIELD"]) + "ENTRY_SEPARATOR" + Functions.CString(DataValues["FIELD_2"])
							+ "ENTRY_SEPARATOR" + Functions.CString(DataValues["FIELD_3"]) + "ENTRY_END";
					}
				}
			}
		}

		public static void AddSerialsCol(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid EGDetails, int BillSide, bool AlwaysShow, string SerialsSource) {
			//serials col
			iGCol igSerialsCol = EGDetails.Cols.Add("Serials", Translator.Term("Serials"), 50);
			// Every new row starts with BillSide as the value of its Serials cell.
			igSerialsCol.DefaultCellValue = BillSide;
			igSerialsCol.CellStyle.TypeFlags = iGCellTypeFlags.HasEllipsisButton;
			EGDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleF3KeyDown);
			EGDetails.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(HandleSerialEllipsisClick);
			// Editing through value changes and row moves is wired only when AlwaysShow is set.
			// The ellipsis button and F3 always work.
			if (AlwaysShow) {
				EGDetails.CellValueChanged += new CellEventHandler(HandleCellValueChanged);
				EGDetails.CurCellChanged += new System.EventHandler(HandleTempRowRefresh);
			}
			EGDetails.RowSaved += new RowEventHandler(SaveRowSerials);
			EGDetails.AfectRowSaveEvent = true;
			EGDetails.RecordGuideField = "MiniIdentity";
			//load saved serials
			EGDetails.RowLoaded += new RowEventHandler(LoadRowSerials);
			//serial properties
			PropertiesCollection igSerialsPropCollection = new PropertiesCollection();
			if (!Functions.NoText(SerialsSource)) igSerialsPropCollection["Source"] = SerialsSource;
			// The Tag holds an optional "Source" entry. When present, it replaces the
			// table-derived category in both LoadRowSerials and SaveRowSerials.
			igSerialsCol.Tag = igSerialsPropCollection;
		}

		private static void HandleCellValueChanged(XtrEnterDataGrid XtrGridDetails, CellEventArgs e) {
			//if -->we changed col Serial
			if (XtrGridDetails.Cols[e.ColIndex].Key == "Serials") {
				// TempForRowValueChanged above -1 marks a row waiting for its serials. The first
				// change opens the editor and sets CancelTempChange. The next change in this
				// column clears both flags, so the two calls alternate.
				if (XtrGridDetails.TempForRowValueChanged > -1 && !XtrGridDetails.CancelTempChange) {
					ShowSerialsForRow(e.RowIndex, XtrGridDetails);
					XtrGridDetails.CancelTempChange = true;
				}
				else {
					XtrGridDetails.TempForRowValueChanged = -1;
					XtrGridDetails.CancelTempChange = false;
				}
			}
		}

		private static void HandleTempRowRefresh(object sender, System.EventArgs e) {
			XtrEnterDataGrid XtrGridDetails = (XtrEnterDataGrid)sender;
			//if -->the tempForRowValueChanged not eq to -1 && row index not eq to TempForRowValueChanged
			if (XtrGridDetails.TempForRowValueChanged > -1 && XtrGridDetails.CurCell != null && XtrGridDetails.CurCell.RowIndex != XtrGridDetails.TempForRowValueChanged && !XtrGridDetails.CancelTempChange) {
				ShowSerialsForRow(XtrGridDetails.TempForRowValueChanged, XtrGridDetails);
			}
		}
		
		private static void LoadRowSerials(XtrEnterDataGrid XtrGridDetails, RowEventArgs e) {
			// The category is chosen in this order: RelatedAccounts by default, RelatedCustomers
			// for the Sales, ServiceProvines and Stayings tables, and then the column's Source
			// property overrides both.
			string Category = "RelatedAccounts";
			if (XtrGridDetails.SaveinTable != null && (XtrGridDetails.SaveinTable.IsEqual("Sales") || XtrGridDetails.SaveinTable.IsEqual("ServiceProvines") || XtrGridDetails.SaveinTable.IsEqual("Stayings"))) Category = "RelatedCustomers";
			if (XtrGridDetails.Cols["Serials"].Tag is PropertiesCollection) Category = Functions.CString(Functions.IsNull(((PropertiesCollection)XtrGridDetails.Cols["Serials"].Tag)["Source"], Category));
			//detailed serials
			Dalratra.Classes.TBReader DataValues = Functions.GetTBReader("Select * From " + Category + "_INFO Where MiniIdentity=" + e.RowKey + " Order By DetailRowIndex ASC", DataAccessingType.ReadOnly);

			// The list goes into the row Tag even when empty, which SaveRowSerials later reads. If
			// there is one serial, the cell shows its text. If there are three, the cell shows 3.
			// If there are none, the cell keeps its current value.
			List<SerialDetails> Serials = new List<SerialDetails>();
			while (DataValues.Read()) Serials.Add(new SerialDetails(DataValues["Serial"], DataValues["ExpiryDate"], DataValues["EstablishDate"], DataValues["Notes"]));
			XtrGridDetails.Rows[e.RowIndex].Tag = Serials;
			//if serials has one object
			if (Serials.Count == 1) XtrGridDetails.Cells[e.RowIndex, "Serials"].Value = Serials[0].Serial;
			//if serial has more than one object
			else if (Serials.Count > 0) XtrGridDetails.Cells[e.RowIndex, "Serials"].Value = Serials.Count;
		}

		private static void SaveRowSerials(XtrEnterDataGrid XtrGridDetails, RowEventArgs e) {
			// Nothing is written while DataEntryMethods.ExteralWorkingMethods is set.
			if (DataEntryMethods.ExteralWorkingMethods) return;
			if (!Functions.NoText(XtrGridDetails.Rows[e.RowIndex].Tag)
				&& XtrGridDetails.Rows[e.RowIndex].Tag is List<SerialDetails>) {
				//Save-------------------------------------------------------------
				string Category = "RelatedAccounts";
				if (XtrGridDetails.SaveinTable != null && (XtrGridDetails.SaveinTable.IsEqual("Sales") || XtrGridDetails.SaveinTable.IsEqual("ServiceProvines") || XtrGridDetails.SaveinTable.IsEqual("Stayings"))) Category = "RelatedCustomers";
				if (XtrGridDetails.Cols["Serials"].Tag is PropertiesCollection) Category = Functions.CString(Functions.IsNull(((PropertiesCollection)XtrGridDetails.Cols["Serials"].Tag)["Source"], Category));
				// Each serial's insert is written to the category table itself, while
				// LoadRowSerials reads from the matching _INFO name.
				string Fds = "", Vls = "";
				List<SerialDetails> GetSerials = (List<SerialDetails>)XtrGridDetails.Rows[e.RowIndex].Tag;
				foreach (SerialDetails Serial in GetSerials) {
					// Fds and Vls are reset for each serial, so every serial gets a separate
					// insert.
					Fds = "MiniIdentity,Serial";
					// Single quotes are doubled, so a serial AB'1 becomes 'AB''1'.
					Vls = "'" + e.RowKey + "','" + Functions.CString(Serial.Serial).Replace("'", "''") + "'";
					// Dates and notes are added to the insert only when present, so absent values
					// are left out of the statement.
					if (Serial.ExpiryDate != null) {
						Fds += ",ExpiryDate";
						Vls += "," + Functions.GetDateValue(Serial.ExpiryDate.Value);
					}
					if (Serial.EstablishDate != null) {
						Fds += ",EstablishDate";
						Vls += "," + Functions.GetDateValue(Serial.EstablishDate.Value);
					}
					if (!Functions.NoText(Serial.Notes)) {
						Fds += ",Notes";
						Vls += ",'" + Functions.CString(Serial.Notes).Replace("'", "''") + "'";
					}
					Functions.InsertValues(Category, Fds, Vls);
				}
			}
		}

		private static void HandleSerialEllipsisClick(object sender, iGEllipsisButtonClickEventArgs e) {
			XtrEnterDataGrid XtrGridDetails = (XtrEnterDataGrid)sender;
			// Only an ellipsis click in the Serials column opens the editor.
			if (Functions.CString(XtrGridDetails.Cols[e.ColIndex].Key) == "Serials") ShowSerialsForRow(e.RowIndex, XtrGridDetails);
		}

		private static void HandleF3KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			XtrEnterDataGrid XtrGridDetails = (XtrEnterDataGrid)sender;
			// F3 opens the editor only when the current cell exists and is in the Serials column.
			if (e.KeyCode == System.Windows.Forms.Keys.F3 && XtrGridDetails.CurCell != null && string.Equals(XtrGridDetails.CurCell.ColKey, "Serials"))
				ShowSerialsForRow(XtrGridDetails.CurCell.RowIndex, XtrGridDetails);
		}
	}
}
