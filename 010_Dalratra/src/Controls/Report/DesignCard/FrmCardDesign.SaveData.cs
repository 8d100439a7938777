/*
 * Saves the card being designed: after a title check, it either renames the existing RepCardMain
 * row named by printerName or inserts a new row and reads its ReportID back. It then rebuilds the
 * RepCardDetail rows from the canvas controls and stores cardScript. printerName holds the current
 * ReportID and is shared by every step, so it must be set before RefreshControls runs.
 */
using System;
using System.Data;
using System.Web;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Data.OleDb;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dalratra.Controls.Report.DesignCard
{
	public partial class FrmCardDesign:XtrForm
	{
		private string ResolveCardType() {
			// A cached value shorter than two characters counts as unresolved, so it is looked up
			// again from the owner form on each call.
			if ((cardTypeCache.Length < 2)) {
				if (IsOldForm) {
					cardTypeCache = ((ObdavoRibbonForm)ownerForm).MyType;
				}
				else if ((ownerForm is XtrForm)) {
					cardTypeCache = ((XtrForm)ownerForm).CardTypeName;
				}
			}
			return cardTypeCache;
		}
		/// <summary>
		/// Returns the owner's related form name if there is one, else the card type, else the
		/// owner's name. With no owner form it returns DefaultCode.
		/// </summary>
		private string ResolveCardKey() {
			string c = "";
			if ((ownerForm != null)) {
				if (((ownerForm is XtrForm) 
							&& (((XtrForm)ownerForm).RelatedForm != null))) {
					c = ((XtrForm)ownerForm).RelatedForm.Name;
				}
				else {
					c = ResolveCardType();
					if ((c.Length == 0)) {
						c = ownerForm.Name;
					}
				}
			}
			else {
				c = DefaultCode;
			}
			return c;
		}
		/// <summary>
		/// Uses column 18 of the row as the image. The exact type comparison means a subclass of
		/// ImageBox is left unchanged.
		/// </summary>
		private void ApplyRowImage(
					int c,
					ref Control e,
					DataRow f) {
			if ((e.GetType() == typeof(ImageBox))) {
				if ((f[18] != DBNull.Value)) {
					((ImageBox)(e)).Image = ((System.Drawing.Image)(f[18]));
				}
				else {
					((ImageBox)(e)).Image = null;
				}
			}
		}
		private void SaveData() {
			if ((!(ValidateTitle()))) {
				return;
			}
			// A non-empty printerName that matches an existing row takes the update path, which
			// keeps the current title when the box is empty.
			if (((printerName.Length > 0) 
						&& (Functions.GetNumber(string.Concat("Select ReportID From RepCardMain Where ReportID=\'", QuoteText(printerName), "\'"), DataAccessingType.SQL) > 0))) {
				if ((TitleTextBox.Text.Length > 0)) {
					Functions.ExcuteThis(string.Concat("Update RepCardMain Set ReportName=\'", TitleTextBox.Text.Replace("\'", "\'\'"), "\' Where ReportID=\'", QuoteText(printerName), "\'"));
				}
				RefreshControls();
			}
			else {
				string c = ResolveCardKey();
				// An empty key stops the save before any row is inserted.
				if ((c.Length == 0)) {
					return;
				}
				Functions.ExcuteThis(string.Concat("Insert Into RepCardMain(ReportName,DateTimeRegistered) Values(\'", TitleTextBox.Text.Replace("\'", "\'\'"), "\',getdate())"));
				// The newest row by registration time is taken as the one just inserted.
				printerName = Functions.GetString("Select Top 1 ReportID From RepCardMain Order By DateTimeRegistered Desc", DataAccessingType.OLEDB);
				RefreshControls();
			}
			Functions.ExcuteThis(string.Concat("Update RepCardMain Set DataSource=\'", QuoteText(printerName), "\' Where ReportID=\'", QuoteText(printerName), "\'"));
			if ((!(Functions.NoText(cardScript)))) {
				string q = QuoteText(printerName);
				Functions.InsertValues(94, "RepCardDetail", string.Concat("\'", q, "\',\'", q, "\',\'", q, "\',\'", cardScript.Replace("\'", "\'\'"), "\'"));
			}
		}
		/// <summary>
		/// Doubles single quotes for SQL literals; null becomes an empty string.
		/// </summary>
		private static string QuoteText(string value) {
			return (value ?? "").Replace("\'", "\'\'");
		}
		/// <summary>
		/// Deletes the saved details, saves the canvas itself with code -1, then saves one row per
		/// control.
		/// </summary>
		private void RefreshControls() {
			Functions.ExcuteThis(string.Concat("Delete From RepCardDetail Where ReportID=\'", QuoteText(printerName), "\'"));
			SavePrinterSettings("RepCardDetail", cardCanvas, -1);
			List<int> c = new List<int>();
			for (int e = 0; (e < cardCanvas.Controls.Count); e++) {
				c.Add(e);
			}
			// Sorts the control indices by Left, ascending. For Left values 50, 10, 30 the saved
			// order becomes 10, 30, 50.
			if ((cardCanvas.Controls.Count > 1)) {
				for (int f = 0; (f < c.Count); f++) {
					for (int g = (f + 1); (g < c.Count); g++) {
						if ((cardCanvas.Controls[c[f]].Left > cardCanvas.Controls[c[g]].Left)) {
							int i = c[f];
							c[f] = c[g];
							c[g] = i;
						}
					}
				}
			}
			for (int j = 0; (j < c.Count); j++) {
				Control l = cardCanvas.Controls[c[j]];
				// Any control type not listed below keeps the code -1.
				int m = (-1);
				string o = l.GetType().Name;
				if ((o == "Label")) {
					m = 4;
				}
				else if ((o == "XtraTextBox")) {
					// Text boxes store their own DataType as the code instead of a fixed number.
					m = ((int)(((DataControl)(l)).DataType));
				}
				else if ((o == "XtraComboBox")) {
					m = 5;
				}
				else if ((o == "XtraCheckBox")) {
					m = 6;
				}
				else if ((o == "XtraDateTimePicker")) {
					m = 7;
				}
				else if ((o == "XtratbxLookUp")) {
					m = 9;
				}
				else if ((o == "XtraSubList")) {
					m = 10;
				}
				else if ((o == "XtraCardCode")) {
					m = 17;
				}
				else if ((o == "XtraImageBox")) {
					m = 18;
				}
				else if ((o == "XtraBarCode")) {
					m = 19;
				}
				SavePrinterSettings(l.Name, l, m);
			}
		}
		private bool ValidateTitle() {
			if ((TitleTextBox.Text.Length == 0)) {
				ShowTip(ToolBar, Translator.Term("Please enter title !"));
				return false;
			}
			return true;
		}
		private void OnSaveClick(
					object c,
					EventArgs e) {
			SaveData();
		}
	}
}
