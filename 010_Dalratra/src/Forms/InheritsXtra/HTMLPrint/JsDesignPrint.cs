/*
 * Renders a form's saved print design into an HTML page in an embedded browser by running script
 * commands, one control at a time, on pages driven by the HTMLCardPrinter base class. Before
 * printing, JsDesignPrint_NPBeforeDoPrint loads the design for PrintID: extra script lines, page
 * properties and the ordered control rows. For each page, BasicPrint_NPTableCell prints the
 * remembered header rows, then controls from controlIndex onward through PrintControl. It then
 * prints footer rows and runs the extra scripts. Grid and details-list controls print row by row
 * and measure the rendered elements; when one does not fit, false comes back, controlIndex stays
 * put and the next page resumes. When the preview's source is a grid, the whole design repeats
 * once per grid record via recordIndex.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Forms.Tools.HTMLPrint;
using Dalratra.Classes.Methods;
using Dalratra.Controls.SpControls;
using System.Collections.Generic;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes.Barcode.BarcodeLib;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms.InheritsDalratra.HTMLPrint;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
	/// <summary>
	/// Gets its data from the host form (Frm), the preview's grid and the database, and writes
	/// everything into the preview browser through script calls, so the browser page must exist
	/// before any print method runs.
	/// </summary>
	public class JsDesignPrint : HTMLCardPrinter
	{
		//
		// +++++++++++++++ Virables +++++++++
		//
		private int detailRowIndex = 0;
		/// <summary>
		/// Position in tmpTable of the next design control; advanced only when a control finishes
		/// on the current page, and reset to 0 per record when the source is a grid.
		/// </summary>
		private int controlIndex = 0;
		/// <summary>
		/// Starts as the preview's grid but is replaced in PrepareGridSection by the grid control
		/// named in the design, or by the temporary filtered grid.
		/// </summary>
		private iGrid SourceGrid = null;
		/// <summary>
		/// Row of Br.SourceGrid whose values fill the design when printing one card per grid
		/// record.
		/// </summary>
		private int recordIndex = 0;
		/// <summary>
		/// Page margins parsed from the "Margins" property; used for page-height checks and for
		/// moving content to the top of continued pages.
		/// </summary>
		private SpMargins FMargins = new SpMargins(0);
		private bool GridSectionFlag = false;
		private bool NotTableBeforeRow = false;
		/// <summary>
		/// Working copy of the current grid section's properties, with Name set to the grid
		/// control's name and RelatedItems holding only columns of positive width; null until a
		/// grid section is prepared or when the named control is not a grid.
		/// </summary>
		private StringAndObjectCollection DataField = null;
		/// <summary>
		/// Row filter passed on to ControlsLibraries.GridRowsToPrint together with
		/// CurGridCondition.
		/// </summary>
		public Strings5AndInt GridCondition = new Strings5AndInt("", "", "", "", "", "", 0);
		/// <summary>
		/// Filled by reference in GetRowsToPrint with the indexes of grid rows selected for
		/// printing.
		/// </summary>
		private List<int> RowsToPrint = null;
		public string PrintID = "";
		public string CurGridCondition = "";
		/// <summary>
		/// Grid field names used for row conditions; built on the first GetRowsToPrint call and
		/// reused for every later grid.
		/// </summary>
		private List<string> ConditionFields = null;
		private HTMLPreview Br;
		/// <summary>
		/// Design rows placed above the top margin, collected while page 1 prints and reprinted at
		/// the start of every page.
		/// </summary>
		private List<DataRow> HeaderRows;
		/// <summary>
		/// Design rows placed below the bottom edge, collected on page 1 and printed at the end of
		/// every page.
		/// </summary>
		private List<DataRow> FooterRows;
		/// <summary>
		/// Property reader for the design's controls; ControlsLibraries.GetPtoperties reads each
		/// control's settings from it.
		/// </summary>
		private TBReader PT;
		/// <summary>
		/// Ordered control rows of the design; each row carries a ControlType and a key into PT.
		/// </summary>
		private DataTable tmpTable;
		/// <summary>
		/// Page-level settings keyed by the "Command" column of the design's property table, such
		/// as Width, Height, Margins, Duplex and PaperType.
		/// </summary>
		private StringAndObjectCollection Inf = new StringAndObjectCollection();
		/// <summary>
		/// Extra script lines from the design, run after each page's content.
		/// </summary>
		private List<string> jsLines;
		/// <summary>
		/// Field list used by GridFields when the source grid is not an xGrid.
		/// </summary>
		private List<ValueCol> DefinedFields = new List<ValueCol>();
		/// <summary>
		/// True from the start of each page handler until the first control on that page prints
		/// completely; IsContinuedPage and the FirstOnPage argument depend on it.
		/// </summary>
		private bool NewPage = false;
		/// <summary>
		/// Design Y of the most recently started grid section or of a control printed on a
		/// continued page.
		/// </summary>
		private int LastYStart = 0;
		private DataListDetailsView DetailsList = null;
		private XtrEnterDataGrid TempGrid = null;
		private bool UseTempGrid = false;
		/// <summary>
		/// Set by CrValue when an evaluated statement yields a non-numeric result, forcing text
		/// output; cleared at the start of every PrintControl.
		/// </summary>
		private bool ValueIsText = false;

		/// <summary>
		/// Needs a preview whose SourceGrid and browser pages are set up; registers the page
		/// handler and the before-print check with the base printer.
		/// </summary>
		public JsDesignPrint(System.Windows.Forms.Form ForForm, HTMLPreview Brp)
			: base(ForForm)
		{
			// The string table must be initialised before any GetString2 lookup made by the
			// handlers.
			StringTable.StringTable.InitializeStrings();
			SourceGrid = Brp.SourceGrid;
			Br = Brp;
			AddElementPrinting(new HTMLPrintEventHandler(BasicPrint_NPTableCell));
			AddBeforePrint(new CancelEventHandler(JsDesignPrint_NPBeforeDoPrint));
			HeaderRows = new List<DataRow>();
			FooterRows = new List<DataRow>();
		}
		//
		//  - - - - - - - - - Properites - - - - - 
		//
		public SpWebBrowser Browser
		{
			get { return Br.CurrentPage; }
		}

		/// <summary>
		/// Caption and type lookups for computed columns read from this list: the grid's extra
		/// columns for an xGrid, otherwise DefinedFields.
		/// </summary>
		private List<ValueCol> GridFields
		{
			get
			{
				if (SourceGrid is xGrid) return ((xGrid)SourceGrid).ExstraCols;
				else return DefinedFields;
			}
		}

		/// <summary>
		/// Printable height between the margins, e.g. page height 1100 with top 40 and bottom 60
		/// gives 1000.
		/// </summary>
		private int AllPageHeight
		{
			get { return PageSize.Height - (FMargins.Bottom + FMargins.Top); }
		}

		/// <summary>
		/// The first page is never continued; on later pages it is true only while the page's first
		/// control is being printed.
		/// </summary>
		private bool IsContinuedPage
		{
			get
			{
				if (CurrentPageIndex < 2) return false;
				else return NewPage;
			}
		}
		//
		// --------------- Functions -------------
		//
		private void wb_ScriptExecute(string Comm)
		{
			Browser.ExecuteScript(Comm);
		}

		/// <summary>
		/// Doubles single quotes before a value is embedded in a query, e.g. O'Neil becomes
		/// O''Neil; null is returned unchanged.
		/// </summary>
		private static string SqlText(string Value)
		{
			if (Value == null) return Value;
			return Value.Replace("'", "''");
		}

		/// <summary>
		/// Cancels printing when there is no PrintID or when the design has no control rows;
		/// otherwise reloads the design and selects the configured printer.
		/// </summary>
		void JsDesignPrint_NPBeforeDoPrint(object S, CancelEventArgs e)
		{
			if (Functions.NoText(PrintID)) { e.Cancel = true; return; }
			InitVirables();
			string ThePrinter = DatabaseProperties.GetPrinterNameForType(PrintID);
			// Printer selection happens only when a printer name is stored for this print type,
			// using the Duplex and PaperType settings just loaded into Inf.
			if (!Functions.NoText(ThePrinter)) HTMLPrintTools.StaticTools.SetWindowsPrinter(ThePrinter, Inf.GetBoolean("Duplex"), Inf.GetInt("PaperType"));
			if (tmpTable.Rows.Count < 1) e.Cancel = true;
		}
		//
		private void FieldsInformations(DataTable FtTable)
		{
			foreach (DataRow Ro in FtTable.Rows) Inf[Functions.CString(Ro["Command"])] = Ro["PropertyValue"];
			PageSize = new Size(Inf.GetInt("Width"), Inf.GetInt("Height"));
			ReportLanguage = Inf.GetInt("ProgramLanguage");
			string[] M = Inf.GetString("Margins").Split(new char[] { ';' });
			// Four or more parts give top/left/bottom/right-style individual margins, e.g.
			// "10;20;30;40"; fewer parts use only the first value for every side.
			if (M.Length > 3) FMargins = new SpMargins((int)EnCoding.Val(M[0]), (int)EnCoding.Val(M[1]), (int)EnCoding.Val(M[2]), (int)EnCoding.Val(M[3]));
			else FMargins = new SpMargins((int)EnCoding.Val(M[0]));
			NotTableBeforeRow = Inf.GetBoolean("NotTableBeforeRow");
		}

		/// <summary>
		/// Loads everything the page handler needs, in order: the extra script lines, the property
		/// reader PT, the control table, then page settings from PT. It also resets the print
		/// position so a new print starts from the first control and record.
		/// </summary>
		private void InitVirables()
		{
			jsLines = new List<string>();
			TBReader FtTable = Functions.GetTBReader(string.Concat(StringTable.StringTable.GetString2(824286), SqlText(PrintID), StringTable.StringTable.GetString2(1378)), DataAccessingType.Server);
			while (FtTable.Read())
			{
				// Rows whose first column is empty are skipped, so jsLines holds only non-empty
				// scripts.
				if (!Functions.NoText(FtTable[0])) jsLines.Add(FtTable.GetString(0));
			}
			DataField = null;
			HeaderRows.Clear();
			FooterRows.Clear();
			PT = Functions.GetTBReader(string.Concat(StringTable.StringTable.GetString2(342378), SqlText(PrintID), StringTable.StringTable.GetString2(824382)), DataAccessingType.Server);
			tmpTable = Functions.GetTable(string.Concat(StringTable.StringTable.GetString2(824420), SqlText(PrintID), StringTable.StringTable.GetString2(13414)), DataAccessingType.Server);
			// Must follow the PT query because the page settings are read from a table inside PT.
			FieldsInformations(PT.GetTable(StringTable.StringTable.GetString2(824538)));
			controlIndex = 0;
			detailRowIndex = 0;
			recordIndex = 0;
		}

		/// <summary>
		/// Emits an image into element BeginIn. M1 and M2 tell the script which dimension to fit:
		/// Functions.Ratio of the image's width and height is compared with that of the field's
		/// Width and Height, and exactly one flag becomes 1 (M1 when the image ratio is larger).
		/// The last argument is not read.
		/// </summary>
		private string PrintCard_AString(string BeginIn, string Add, string Datas, Image Img, StringAndObjectCollection Fld, Boolean NotTableBeforeRow)
		{
			int M1 = 0;
			int M2 = 0;
			double asp = Functions.Ratio((double)Img.Width, (double)Img.Height);
			double asp2 = Functions.Ratio(Fld.GetDouble("Width"), Fld.GetDouble("Height"));
			if (asp > asp2) M1 = 1; else M2 = 1;
			wb_ScriptExecute(string.Concat(new string[] { StringTable.StringTable.GetString2(824568), BeginIn, StringTable.StringTable.GetString2(5020), Add, StringTable.StringTable.GetString2(3056), Datas,
				StringTable.StringTable.GetString2(4984), M1.ToString(), StringTable.StringTable.GetString2(5004), M2.ToString(), StringTable.StringTable.GetString2(731452) }));
			return StringTable.StringTable.GetString2(317380);
		}

		/// <summary>
		/// Emits a text value into element BeginIn, passing five field properties along with it;
		/// the colour goes through Colortohtml so unset or out-of-range colours get the fallback.
		/// </summary>
		private string PrintCard_(string BeginIn, string Add, string Datas, StringAndObjectCollection Fld)
		{
			wb_ScriptExecute(string.Concat(new string[] {
				StringTable.StringTable.GetString2(824614), BeginIn, StringTable.StringTable.GetString2(5020), Add, StringTable.StringTable.GetString2(3056), Datas, StringTable.StringTable.GetString2(4984),
				Fld.GetInt(StringTable.StringTable.GetString2(202002)).ToString(), StringTable.StringTable.GetString2(5004),
				Fld.GetInt(StringTable.StringTable.GetString2(201940)).ToString(), StringTable.StringTable.GetString2(5020),
				Fld.GetString(StringTable.StringTable.GetString2(201962)), StringTable.StringTable.GetString2(4984),
				Fld.GetDouble(StringTable.StringTable.GetString2(201982)).ToString(), StringTable.StringTable.GetString2(5004),
				Colortohtml(Fld.GetInt(StringTable.StringTable.GetString2(201918))), StringTable.StringTable.GetString2(731452) }));
			return StringTable.StringTable.GetString2(317380);
		}

		/// <summary>
		/// Writes a style script for element Name from five numeric properties and a colour; the
		/// returned fixed id is what PrintControl passes on as the element to fill.
		/// </summary>
		private string SetFieldStyle(string Name, StringAndObjectCollection Fld)
		{
			wb_ScriptExecute(string.Concat(new string[] {
				StringTable.StringTable.GetString2(824658), Name, StringTable.StringTable.GetString2(824692),
				Fld.GetInt(StringTable.StringTable.GetString2(511052)).ToString(), StringTable.StringTable.GetString2(5004),
				Fld.GetInt(StringTable.StringTable.GetString2(824708)).ToString(), StringTable.StringTable.GetString2(5004),
				Fld.GetInt(StringTable.StringTable.GetString2(12394)).ToString(), StringTable.StringTable.GetString2(5004),
				Fld.GetInt(StringTable.StringTable.GetString2(510964)).ToString(), StringTable.StringTable.GetString2(5004),
				Fld.GetInt(StringTable.StringTable.GetString2(824718)).ToString(), StringTable.StringTable.GetString2(5004),
				Colortohtml(Fld.GetInt(StringTable.StringTable.GetString2(201896))), StringTable.StringTable.GetString2(731452) }));
			return StringTable.StringTable.GetString2(824736);
		}

		private string BeginTable(string Id, string Name, StringAndObjectCollection Fld)
		{
			return BeginTable(Id, Name, Fld, "", "");
		}

		/// <summary>
		/// Style and CellId are optional: an empty Style is produced by SetFieldStyle for Id, and
		/// an empty CellId uses a fixed default. The scripts run in a fixed order because later
		/// ones refer to elements created by earlier ones. The returned CellId is the cell that
		/// following rows are written into.
		/// </summary>
		private string BeginTable(string Id, string Name, StringAndObjectCollection Fld, string Style, string CellId)
		{
			if (Functions.NoText(Style)) Style = SetFieldStyle(Id, Fld);
			if (Functions.NoText(CellId)) CellId = StringTable.StringTable.GetString2(824744);
			wb_ScriptExecute(StringTable.StringTable.GetString2(824752));
			wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(824834), Name, StringTable.StringTable.GetString2(824852)));
			wb_ScriptExecute(StringTable.StringTable.GetString2(824860));
			wb_ScriptExecute(StringTable.StringTable.GetString2(824934));
			wb_ScriptExecute(StringTable.StringTable.GetString2(824982));
			wb_ScriptExecute(Style + StringTable.StringTable.GetString2(825036));
			wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825074), CellId, StringTable.StringTable.GetString2(825086)));
			wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825156), CellId, StringTable.StringTable.GetString2(731452)));
			return CellId;
		}

		/// <summary>
		/// Opens the table for the current grid section and, unless the section is Stand_Alone,
		/// writes one caption row with a cell per related item. Captions come from the grid
		/// column's text or from the GridFields entry, translated when the report language differs
		/// from the running language.
		/// </summary>
		private string JoinAllDetailsToCard(StringAndObjectCollection Fld)
		{
			// When called from PrepareGridSection, Fld is DataField itself, so this moves the
			// section to the top margin for the rest of the print.
			if (IsContinuedPage) Fld[StringTable.StringTable.GetString2(177976)] = FMargins.Top;
			// A clone is styled with one property zeroed, leaving DataField's own value unchanged
			// for later rows.
			StringAndObjectCollection Ff = DataField.NormalClone();
			Ff[StringTable.StringTable.GetString2(202092)] = 0;
			BeginTable(DataField.Name, Fld.Name, Ff);
			if (!Fld.GetBoolean("Stand_Alone"))
			{
				wb_ScriptExecute(StringTable.StringTable.GetString2(825190));
				wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825266), DataField.Name, StringTable.StringTable.GetString2(825284)));
				NewBasicRow(StringTable.StringTable.GetString2(825306), DataField.GetInt(StringTable.StringTable.GetString2(202252)), DataField.GetString(StringTable.StringTable.GetString2(202294)),
					DataField.GetDouble(StringTable.StringTable.GetString2(202334)), DataField.GetInt(StringTable.StringTable.GetString2(202408)));
				wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825314), Colortohtml(Fld.GetInt(StringTable.StringTable.GetString2(202374))), StringTable.StringTable.GetString2(201850)));
				wb_ScriptExecute(StringTable.StringTable.GetString2(825358));
				foreach (StringAndObjectCollection Er in Fld.RelatedItems)
				{
					wb_ScriptExecute(StringTable.StringTable.GetString2(825400));
					string fldObj = "";
					// This flag is 1 when PrepareGridSection found a column with this name in the
					// source grid; otherwise the caption comes from a computed field.
					if (Er.GetBoolean(StringTable.StringTable.GetString2(825476)))
					{
						iGCol GrCol = SourceGrid.Cols[Er.Name];
						if (GrCol.Tag is XtrColInformations && ReportLanguage != ProgramLanguage.CurrentLanguageID)
							fldObj = ProgramLanguage.Term(((XtrColInformations)GrCol.Tag).Term, ReportLanguage);
						else fldObj = Functions.CString(GrCol.Text);
					}
					else
					{
						ValueCol FtGridObje = XtrGridTools.GetByName(GridFields, Er.Name);
						if (ReportLanguage != ProgramLanguage.CurrentLanguageID)
							fldObj = ProgramLanguage.Term(FtGridObje.Term, ReportLanguage); else fldObj = FtGridObje.ColText;
					}
					SetBorder(StringTable.StringTable.GetString2(825494), BorderEdge.All, 1d, BorderStyle.Bsolid, DataField.GetInt(StringTable.StringTable.GetString2(202466)));
					wb_ScriptExecute(string.Concat(new string[] { StringTable.StringTable.GetString2(825502), DataField.Name, StringTable.StringTable.GetString2(8192), Er.Name, StringTable.StringTable.GetString2(824852) }));
					wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825520), Er.GetString("Width"), StringTable.StringTable.GetString2(825556)));
					wb_ScriptExecute(StringTable.StringTable.GetString2(825568));
					wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825628), fldObj, StringTable.StringTable.GetString2(824852)));
					wb_ScriptExecute(StringTable.StringTable.GetString2(825660));
				}
			}
			return StringTable.StringTable.GetString2(824744);
		}

		/// <summary>
		/// Type 0 gives the user name, 4 the page index, and 5 the number of controls in the
		/// preview; any other type gives the current time formatted with TFormat.
		/// </summary>
		public string GetInformation(int Tp, string TFormat)
		{
			switch (Tp)
			{
				case 0:
					return DatabaseProperties.CurrentUserName;
				case 4:
					return CurrentPageIndex.ToString();
				case 5:
					return Br.Controls.Count.ToString();
			}
			return DateTime.Now.ToString(TFormat);
		}

		/// <summary>
		/// Rebuilds DataField only when the design names a different grid than the current one; on
		/// a repeat call, such as the same grid continuing on a new page, the cached section is
		/// reused and only the table and caption row are redrawn. It returns false and clears
		/// DataField when the named control is not an iGrid, so PrintGrid skips it.
		/// </summary>
		private bool PrepareGridSection(StringAndObjectCollection Fld)
		{
			if (DataField == null) DataField = new StringAndObjectCollection();
			if (DataField.Name != Fld.GetString(StringTable.StringTable.GetString2(202172)))
			{
				LastYStart = Fld.GetInt(StringTable.StringTable.GetString2(177976));
				detailRowIndex = 0;
				DataField = Fld.NormalClone();
				DataField.Name = Fld.GetString(StringTable.StringTable.GetString2(202172));
				UseTempGrid = false;
				GridSectionFlag = Fld.GetBoolean(StringTable.StringTable.GetString2(202196));
				System.Windows.Forms.Control GridControl = Functions.FindControl(DataField.Name, (System.Windows.Forms.Control)Frm);
				if (GridControl is iGrid)
				{
					SourceGrid = (iGrid)GridControl;
					// A non-empty condition loads a filtered temporary copy, which only happens
					// for XtrEnterDataGrid grids; UseTempGrid then switches SourceGrid to it.
					if (!Functions.NoText(Fld.GetString(StringTable.StringTable.GetString2(202562)))) LoadTempGrid(SourceGrid, Fld.GetString(StringTable.StringTable.GetString2(202562)));
					if (UseTempGrid) SourceGrid = TempGrid;
				}
				else
				{
					DataField = null;
					return false;
				}
				DataField.RelatedItems = new List<StringAndObjectCollection>();
				foreach (StringAndObjectCollection Er in Fld.RelatedItems)
				{
					// Columns with zero or negative width are left out of the section entirely.
					if (Er.GetDouble("Width") > 0d)
					{
						StringAndObjectCollection Item = Er.CompleteClone();
						// Stores 1 or 0 for whether the grid has this column, which later decides
						// between a cell read and a computed value.
						Item[StringTable.StringTable.GetString2(825476)] = Functions.CInt((object)SourceGrid.Cols.KeyExists(Er.Name));
						// One specific column name is always given ValueType 2.
						if (Item.Name.ToUpper() == StringTable.StringTable.GetString2(825702)) Item["ValueType"] = 2;
						if (!Item.GetBoolean(StringTable.StringTable.GetString2(825476)))
						{
							// Columns missing from the grid take their value type from the
							// matching GridFields entry.
							ValueCol Vc = XtrGridTools.GetByName(GridFields, Item.Name);
							Item["ValueType"] = Vc.MyType;
						}
						DataField.RelatedItems.Add(Item);
					}
				}
			}
			// Sets this property to 15 on every call for sections that show a caption row.
			if (!DataField.GetBoolean("Stand_Alone")) DataField[StringTable.StringTable.GetString2(824718)] = 15;
			JoinAllDetailsToCard(DataField);
			return true;
		}

		/// <summary>
		/// Checks run in order: the null text when set and the cell is not a number; then the
		/// format when set and the cell is not null, e.g. "0.00" turns 3.456 into 3.46; then the
		/// cell's display text wrapped with MinusText for negatives; otherwise the display text.
		/// </summary>
		private string NumberCellText(iGRow Row, StringAndObjectCollection Er)
		{
			object CellValue = Row.Cells[Er.Name].Value;
			if (Er.GetString(StringTable.StringTable.GetString2(202656)).Length > 0 && Functions.NoNumber(CellValue)) return Er.GetString(StringTable.StringTable.GetString2(202656));
			if (Er.GetString(StringTable.StringTable.GetString2(134762)).Length > 0 && CellValue != null)
			{
				double Num = Functions.CNumber(CellValue);
				return Num.ToString(Er.GetString(StringTable.StringTable.GetString2(134762)));
			}
			if (Functions.CNumber(CellValue) < 0d && MinusText.Length > 0)
				return string.Concat(Functions.CString((object)Row.Cells[Er.Name].Text), StringTable.StringTable.GetString2(1402), MinusText, StringTable.StringTable.GetString2(8254));
			return Functions.CString((object)Row.Cells[Er.Name].Text);
		}

		/// <summary>
		/// Writes one grid row as a table row with id DataField.Name, separator and RowNumber, and
		/// returns that id so CheckPages can measure it. Rows that are not normal (group rows) get
		/// a single indented cell holding the row text; normal rows get one cell per related item.
		/// A negative RowIndex writes nothing and returns "".
		/// </summary>
		private string PrintGridRow(int RowIndex, string RowNumber, StringAndObjectCollection Fld)
		{
			if (RowIndex < 0) return "";
			iGRow Row = SourceGrid.Rows[RowIndex];
			bool IsGroupRow = Row.Type != iGRowType.Normal;
			wb_ScriptExecute(StringTable.StringTable.GetString2(825190));
			string RowId = string.Concat(DataField.Name, StringTable.StringTable.GetString2(8192), RowNumber);
			wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825266), RowId, StringTable.StringTable.GetString2(824852)));
			NewBasicRow(StringTable.StringTable.GetString2(825306), DataField.GetInt(StringTable.StringTable.GetString2(201940)), DataField.GetString(StringTable.StringTable.GetString2(201962)),
				DataField.GetDouble(StringTable.StringTable.GetString2(201982)), DataField.GetInt(StringTable.StringTable.GetString2(201918)));
			int Indent = 0;
			if (IsGroupRow)
			{
				// Group rows are indented 5 more than the section's configured indent.
				Indent = DataField.GetInt(StringTable.StringTable.GetString2(202442)) + 5;
				wb_ScriptExecute(StringTable.StringTable.GetString2(825724));
				wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825778), Indent.ToString(), StringTable.StringTable.GetString2(825556)));
			}
			else wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825778), DataField.GetString(StringTable.StringTable.GetString2(202442)), StringTable.StringTable.GetString2(825556)));
			wb_ScriptExecute(StringTable.StringTable.GetString2(825358));
			if (IsGroupRow)
			{
				wb_ScriptExecute(StringTable.StringTable.GetString2(825400));
				wb_ScriptExecute(string.Concat(new string[] { StringTable.StringTable.GetString2(825502), DataField.Name, StringTable.StringTable.GetString2(825816), RowNumber, StringTable.StringTable.GetString2(824852) }));
				wb_ScriptExecute(StringTable.StringTable.GetString2(825568));
				wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825628), Row.RowTextCell.Text, StringTable.StringTable.GetString2(824852)));
				wb_ScriptExecute(StringTable.StringTable.GetString2(825840));
				wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825894), Indent.ToString(), StringTable.StringTable.GetString2(825556)));
				wb_ScriptExecute(StringTable.StringTable.GetString2(825932));
				wb_ScriptExecute(StringTable.StringTable.GetString2(825980));
				wb_ScriptExecute(StringTable.StringTable.GetString2(825660));
			}
			else
			{
				for (int n = 0; n < DataField.RelatedItems.Count; n++)
				{
					StringAndObjectCollection Er = DataField.RelatedItems[n];
					wb_ScriptExecute(StringTable.StringTable.GetString2(825400));
					string Text = "";
					Image Img = null;
					ValueColType Vt = (ValueColType)Er.GetInt("ValueType");
					object KeyValue;
					// Values for columns not present in the grid are computed: equations, numbers,
					// an image looked up by a key cell, an image file located by the row key, or
					// by default a text lookup by a key cell whose failure leaves the text empty.
					if (!Er.GetBoolean(StringTable.StringTable.GetString2(825476)))
					{
						switch (Vt)
						{
							case ValueColType.Equation:
							case ValueColType.EquationByParameter:
								// Equation columns need the source to be an XtrEnterDataGrid
								// because of this cast.
								Text = GetEquationValue(Vt, Er, RowIndex, (XtrEnterDataGrid)SourceGrid);
								break;
							case ValueColType.Number:
								Text = NumberCellText(Row, Er);
								break;
							case ValueColType.Image:
								KeyValue = Row.Cells[Er.GetString(StringTable.StringTable.GetString2(202638))].Value;
								if (!Functions.NoText(KeyValue))
								{
									Img = Functions.GetImage(string.Concat(new string[] { StringTable.StringTable.GetString2(826042), Er.GetString(StringTable.StringTable.GetString2(202610)),
										StringTable.StringTable.GetString2(150032), SqlText(KeyValue.ToString()), StringTable.StringTable.GetString2(1378) }));
								}
								break;
							case ValueColType.ImageLocation:
								if (!Functions.NoText(Row.Key))
								{
									Img = Functions.GetImageFromLocation(string.Concat(Er.GetString(StringTable.StringTable.GetString2(202610)), Functions.CString((object)Row.Key), StringTable.StringTable.GetString2(804992)));
								}
								break;
							default:
								try
								{
									KeyValue = Row.Cells[Er.GetString(StringTable.StringTable.GetString2(202638))].Value;
									if (!Functions.NoText(KeyValue))
									{
										Text = Functions.GetString(string.Concat(new string[] { StringTable.StringTable.GetString2(663858), Er.GetString(StringTable.StringTable.GetString2(202610)),
											StringTable.StringTable.GetString2(663884), SqlText(KeyValue.ToString()), StringTable.StringTable.GetString2(2094) }), DataAccessingType.Local);
									}
								}
								catch
								{
								}
								break;
						}
					}
					else if (Er.Name == StringTable.StringTable.GetString2(62152))
					{
						Text = GetRowTagText(Row);
					}
					else
					{
						switch (Vt)
						{
							case ValueColType.CheckBox:
								Text = Functions.CNumber(Row.Cells[Er.Name].Value) > 0d ? Translator.Term(StringTable.StringTable.GetString2(248898)) : Translator.Term(StringTable.StringTable.GetString2(249018));
								break;
							case ValueColType.Number:
								Text = NumberCellText(Row, Er);
								break;
							default:
								Text = Functions.CString((object)Row.Cells[Er.Name].Text);
								break;
						}
					}
					SetBorder(StringTable.StringTable.GetString2(825494), BorderEdge.All, 1d, BorderStyle.Bsolid, DataField.GetInt(StringTable.StringTable.GetString2(202466)));
					SetPadding(StringTable.StringTable.GetString2(825494), BorderEdge.Left | BorderEdge.Right, 4);
					wb_ScriptExecute(string.Concat(new string[] { StringTable.StringTable.GetString2(825502), DataField.Name, StringTable.StringTable.GetString2(8192), Er.Name,
						StringTable.StringTable.GetString2(8192), RowNumber, StringTable.StringTable.GetString2(824852) }));
					// Align 2 and 1 select two specific alignment scripts; every other value uses
					// the default one.
					switch (Er.GetInt("Align"))
					{
						case 2:
							wb_ScriptExecute(StringTable.StringTable.GetString2(826090));
							break;
						case 1:
							wb_ScriptExecute(StringTable.StringTable.GetString2(826146));
							break;
						default:
							wb_ScriptExecute(StringTable.StringTable.GetString2(825568));
							break;
					}
					// Carriage returns become spaces, then one more replacement runs before the
					// text is embedded in the script.
					Text = Text.Replace('\r', ' ').Replace(StringTable.StringTable.GetString2(260584), StringTable.StringTable.GetString2(826204));
					wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825628), Text, StringTable.StringTable.GetString2(824852)));
					// When a row produced an image, it is added to the same cell after the text.
					if (!Functions.NoText(Img))
					{
						PrintCard_AString(StringTable.StringTable.GetString2(825494), "", ImageToCard(Img), Img, Fld, false);
					}
					wb_ScriptExecute(StringTable.StringTable.GetString2(825660));
				}
			}
			return RowId;
		}

		/// <summary>
		/// Reads the rendered height of an element by id, or 0 when no such element exists yet.
		/// </summary>
		private int GetCellHeight(string ValueOf)
		{
			System.Windows.Forms.HtmlElement Hl = Browser.Document.GetElementById(ValueOf);
			if (Hl == null) return 0;
			return (int)(Functions.CNumber(Hl.GetAttribute("offsetHeight")));
		}

		/// <summary>
		/// Bottom edge of a rendered element: offsetTop plus offsetHeight, e.g. top 700 and height
		/// 40 give 740; 0 when it is missing.
		/// </summary>
		private int GetCellHeights(string ValueOf)
		{
			System.Windows.Forms.HtmlElement Hl = Browser.Document.GetElementById(ValueOf);
			if (Hl == null) return 0;
			int Nm = (int)(Functions.CNumber(Hl.GetAttribute("offsetHeight")) + Functions.CNumber(Hl.GetAttribute("offsetTop")));
			return Nm;
		}

		/// <summary>
		/// Looks up the element whose id is ValueOf plus a fixed suffix and returns its offsetTop,
		/// or 0 when missing.
		/// </summary>
		private int GetCellTops(string ValueOf)
		{
			System.Windows.Forms.HtmlElement Hl = Browser.Document.GetElementById(ValueOf + StringTable.StringTable.GetString2(826262));
			if (Hl == null) return 0;
			return (int)Functions.CNumber(Hl.GetAttribute("offsetTop"));
		}

		/// <summary>
		/// Joins the strings of a List&lt;string&gt; tag with a separator; any other tag gives "".
		/// </summary>
		private string GetRowTagText(iGRow Row)
		{
			string Text = "";
			if (Row.Tag is List<string>)
			{
				foreach (string Item in (List<string>)Row.Tag)
				{
					if (Text.Length > 0) Text = Text + StringTable.StringTable.GetString2(92828);
					Text = Text + Item;
				}
			}
			return Text;
		}

		/// <summary>
		/// Builds the text of a computed column for one grid row. EquationByParameter either
		/// composes a call from Field plus quoted row values, or substitutes the Field cell into
		/// Equation. Equation combines the column's related parameter value and/or the Field cell
		/// number with Equation and evaluates it locally. The result is then formatted by the
		/// column's MyType2.
		/// </summary>
		private string GetEquationValue(ValueColType Type, StringAndObjectCollection Fld, int RowIndex, XtrEnterDataGrid Grid)
		{
			string Result = "";
			string Value = "";
			double Num = 0d;
			ValueCol Col = XtrGridTools.GetByName(GridFields, Fld.Name);
			string Field = Fld.GetString(StringTable.StringTable.GetString2(202610));
			string Equation = Fld.GetString(StringTable.StringTable.GetString2(202638));
			string Format = Fld.GetString(StringTable.StringTable.GetString2(134762));
			string NullText = Fld.GetString(StringTable.StringTable.GetString2(202656));
			switch (Type)
			{
				case ValueColType.EquationByParameter:
					// The call form is used only when Field has a certain prefix, Equation is
					// non-empty and Equation lacks the substitution token; Equation is then a
					// comma-separated list of column names, e.g. "A,B" reads columns A and B of
					// the row, escapes each and wraps it in quote tokens.
					if (Field.StartsWith(StringTable.StringTable.GetString2(826274)) && !Functions.NoText(Equation) && Equation.IndexOf(StringTable.StringTable.GetString2(45772)) < 0)
					{
						Value = string.Concat(StringTable.StringTable.GetString2(663858), Field, StringTable.StringTable.GetString2(1402));
						string[] Params = Equation.Split(new char[] { ',' });
						for (int p = 0; p < Params.Length; p++)
						{
							Value = string.Concat(Value, StringTable.StringTable.GetString2(1378), SqlText(Functions.CString(Grid[Params[p], RowIndex])), StringTable.StringTable.GetString2(1378));
						}
						Value = Value + StringTable.StringTable.GetString2(8254);
					}
					else
					{
						// Otherwise an empty Field cell leaves Value empty; a non-empty one is
						// escaped and substituted into Equation.
						Value = Functions.CString(Grid[Field, RowIndex]);
						if (Value.Length > 0)
						{
							Value = Equation.Replace(StringTable.StringTable.GetString2(8178), StringTable.StringTable.GetString2(1378)).Replace(StringTable.StringTable.GetString2(45772), SqlText(Value));
						}
					}
					break;
				case ValueColType.Equation:
					if (Col.RelatedParamter != null) Value = Functions.GetValue(Col.RelatedParamter).Value1;
					if (Equation.Length > 1)
					{
						if (Col.RelatedParamter != null)
						{
							// A second token in Equation selects the variant where the row's Field
							// number and the parameter value are substituted and the expression is
							// evaluated as a number.
							if (Equation.IndexOf(StringTable.StringTable.GetString2(12116)) > 0)
							{
								Num = Grid.GetNumber(RowIndex, Field);
								Value = Equation.Replace(StringTable.StringTable.GetString2(12116), Num.ToString()).Replace(StringTable.StringTable.GetString2(1378), "").Replace(StringTable.StringTable.GetString2(45772), Value);
								Num = Functions.GetNumber(Value, DataAccessingType.Local);
							}
							else
							{
								// Without that token, Equation evaluates to a column name pattern;
								// the Field template then names the grid column whose number is
								// read.
								Value = Functions.CString(Functions.GetObject(Equation.Replace(StringTable.StringTable.GetString2(45772), Value).Replace(StringTable.StringTable.GetString2(8178), StringTable.StringTable.GetString2(1378)), DataAccessingType.Local));
								Value = Field.Replace(StringTable.StringTable.GetString2(45772), Value);
								Num = Grid.GetNumber(RowIndex, Value);
							}
						}
						else
						{
							Num = Grid.GetNumber(RowIndex, Field);
							Num = Functions.CNumber(Functions.GetObject(Equation.Replace(StringTable.StringTable.GetString2(45772), Num.ToString()).Replace(StringTable.StringTable.GetString2(8178), StringTable.StringTable.GetString2(1378)), DataAccessingType.Local));
						}
					}
					break;
				default:
					return "";
			}
			// Number columns re-evaluate Value as a number: NullText wins for a non-number, Format
			// applies only to non-zero values, so 0 prints unformatted. Other columns run Value as
			// a local query when it is longer than one character.
			if (Col.MyType2 == ValueColType.Number)
			{
				Num = Functions.GetNumber(Value, DataAccessingType.Local);
				if (NullText.Length > 0 && Functions.NoNumber((object)Num)) Result = NullText;
				else if (Format.Length > 0 && Num != 0d) Result = Num.ToString(Format);
				else Result = Functions.CString((object)Num);
			}
			else if (Value.Length > 1) Result = Functions.GetString(Value, DataAccessingType.Local);
			return Result;
		}

		/// <summary>
		/// A row fits when its bottom edge is below AllPageHeight minus YStt, e.g. page space 1000,
		/// offset 50 and bottom 960 fail because 960 is not under 950. On overflow, a script built
		/// around YSt (or ValueOf when YSt is empty) runs before false is returned.
		/// </summary>
		private bool CheckPages(string ValueOf, string YSt, int YStt)
		{
			int GC = GetCellHeights(ValueOf);
			bool YTrue = GC < AllPageHeight - YStt;
			if (!YTrue)
			{
				if (YSt.Length < 1) YSt = ValueOf;
				wb_ScriptExecute(string.Concat(YSt, StringTable.StringTable.GetString2(826284), YSt, StringTable.StringTable.GetString2(731452)));
			}
			return YTrue;
		}

		/// <summary>
		/// Finds and opens the details-list table only when the list named in Fld differs from the
		/// current one; if no control has that name, DetailsList stays null. The property zeroed
		/// here is set on the caller's Fld.
		/// </summary>
		private void PrepareDetailsList(StringAndObjectCollection Fld)
		{
			if (DetailsList == null || DetailsList.Name != Fld.GetString(StringTable.StringTable.GetString2(202172)))
			{
				detailRowIndex = 0;
				DetailsList = (DataListDetailsView)Functions.FindControl(Fld.GetString(StringTable.StringTable.GetString2(202172)), (System.Windows.Forms.Control)Frm);
				if (DetailsList == null) return;
				Fld[StringTable.StringTable.GetString2(202092)] = 0;
				BeginTable(DetailsList.Name, DetailsList.Name, Fld);
			}
		}

		/// <summary>
		/// A missing list counts as printed. Items print from detailRowIndex onward and the method
		/// stops with false at the first item that does not fit. When the growth flag is set, the
		/// difference between rendered and designed size is applied, e.g. height 300 vs design 200
		/// with top 120 vs design Y 100 gives 120. The first preview control is also grown by that
		/// amount.
		/// </summary>
		private bool PrintDetailsList(StringAndObjectCollection Fld)
		{
			PrepareDetailsList(Fld);
			if (DetailsList == null) return true;
			// On a continued page, the offset is 0 because content starts at the top margin;
			// otherwise it is the list's distance below the top margin.
			int TopOffset = IsContinuedPage ? 0 : GetCellTops(DetailsList.Name) - FMargins.Top;
			for (int f = detailRowIndex; f < DetailsList.Controls.Count; f++)
			{
				if (!PrintDetailsItem((SpDetailsView)DetailsList.Controls[f], Fld, f, TopOffset)) return false;
			}
			int Top = GetCellTops(DetailsList.Name);
			int Height = GetCellHeight(DetailsList.Name);
			int YStart = Fld.GetInt(StringTable.StringTable.GetString2(177976));
			int DesignHeight = Fld.GetInt("Height");
			int Growth = Height - DesignHeight + (Top - YStart);
			if (Fld.GetBoolean(StringTable.StringTable.GetString2(826336)))
			{
				wb_ScriptExecute(StringTable.StringTable.GetString2(826368) + Growth.ToString());
				System.Windows.Forms.Control Page = Br.Controls[0];
				Page.Height = Page.Height + Growth;
			}
			return true;
		}

		/// <summary>
		/// Prints one details item as a row holding a nested table per related item that yields
		/// non-empty view text. Invisible items are skipped as printed. The row wrapper is written
		/// once, before the first nested table, and Column numbers the nested tables. Returns false
		/// only when the page check fails.
		/// </summary>
		private bool PrintDetailsItem(SpDetailsView Item, StringAndObjectCollection Fld, int Index, int TopOffset)
		{
			if (!Item.Visible) return true;
			bool Started = false;
			string ItemId = string.Concat(DetailsList.Name, StringTable.StringTable.GetString2(8192), Index.ToString());
			string Condition = "";
			string ViewName = "";
			int ColorValue = 0;
			int Column = 0;
			Font ItemFont = null;
			foreach (StringAndObjectCollection Er in Fld.RelatedItems)
			{
				// With a condition, the first view is used when it holds for the item's record;
				// otherwise a second condition chooses between two other views. Without a
				// condition, the first view is always used.
				Condition = Er.GetString(StringTable.StringTable.GetString2(158142));
				if (!Functions.NoText(Condition))
				{
					Condition = DataListDetailsViewTools.GetCalcStatement(Condition, DetailsList.Cols.DataCols, Item.Record);
					if (SpMath.CheckCondition(Condition)) ViewName = Er.GetString(StringTable.StringTable.GetString2(202686));
					else
					{
						Condition = Er.GetString(StringTable.StringTable.GetString2(202922));
						if (SpMath.CheckCondition(Condition)) ViewName = Er.GetString(StringTable.StringTable.GetString2(202874));
						else ViewName = Er.GetString(StringTable.StringTable.GetString2(199450));
					}
				}
				else ViewName = Er.GetString(StringTable.StringTable.GetString2(202686));
				ColorValue = Er.GetInt(StringTable.StringTable.GetString2(52264));
				// The previous ItemFont is passed in so the helper can build the next font from
				// it.
				ItemFont = Functions.GetSpGetFont(ItemFont, Frm.Font, Er.GetString(StringTable.StringTable.GetString2(201962)), (float)Er.GetDouble(StringTable.StringTable.GetString2(201982)),
					Er.GetBoolean(StringTable.StringTable.GetString2(826396)), Er.GetBoolean(StringTable.StringTable.GetString2(826416)), Er.GetBoolean(StringTable.StringTable.GetString2(826440)));
				if (!Functions.NoText(ViewName))
				{
					// Condition is reused here to hold the view text for this item.
					Condition = Item.GetView(ViewName);
					if (!Functions.NoText(Condition))
					{
						if (!Started)
						{
							wb_ScriptExecute(StringTable.StringTable.GetString2(825190));
							wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825266), ItemId, StringTable.StringTable.GetString2(824852)));
							wb_ScriptExecute(StringTable.StringTable.GetString2(825358));
							wb_ScriptExecute(StringTable.StringTable.GetString2(825400));
							SetBorder(StringTable.StringTable.GetString2(825494), BorderEdge.All, 1d, BorderStyle.Bsolid, 0);
							wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(825502), ItemId, StringTable.StringTable.GetString2(826470)));
							wb_ScriptExecute(StringTable.StringTable.GetString2(825660));
							Started = true;
						}
						string CellId = BeginTable(ItemId + StringTable.StringTable.GetString2(826484), ItemId + StringTable.StringTable.GetString2(826484), Er,
							StringTable.StringTable.GetString2(825494), StringTable.StringTable.GetString2(826502));
						wb_ScriptExecute(StringTable.StringTable.GetString2(826514));
						wb_ScriptExecute(string.Concat(new string[] { StringTable.StringTable.GetString2(826592), ItemId, StringTable.StringTable.GetString2(8192), Column.ToString(), StringTable.StringTable.GetString2(824852) }));
						// Convert.ToInt32 of the Bold flag passes 1 or 0 as the row style.
						NewBasicRow(StringTable.StringTable.GetString2(826612), Convert.ToInt32(ItemFont.Bold), ItemFont.Name, ItemFont.Size, ColorValue);
						wb_ScriptExecute(CellId + StringTable.StringTable.GetString2(826622));
						wb_ScriptExecute(StringTable.StringTable.GetString2(826662));
						wb_ScriptExecute(string.Concat(new string[] { StringTable.StringTable.GetString2(826740), ItemId, StringTable.StringTable.GetString2(826760), Column.ToString(), StringTable.StringTable.GetString2(824852) }));
						SetPadding(StringTable.StringTable.GetString2(826772), BorderEdge.Left | BorderEdge.Right, 4);
						wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(826782), Condition, StringTable.StringTable.GetString2(824852)));
						wb_ScriptExecute(StringTable.StringTable.GetString2(826816));
						Column++;
					}
				}
			}
			if (Started)
			{
				// With the growth flag set, page checks are skipped so the list can grow instead
				// of breaking across pages.
				if (!Fld.GetBoolean(StringTable.StringTable.GetString2(826336)) && !CheckPages(ItemId, StringTable.StringTable.GetString2(825306), TopOffset))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Only XtrEnterDataGrid grids support the filtered temporary copy; for others, UseTempGrid
		/// stays false.
		/// </summary>
		private void LoadTempGrid(iGrid Grid, string Condition)
		{
			if (Grid is XtrEnterDataGrid)
			{
				TempGrid = XtrGridTools.LoadTmpGrd((XtrEnterDataGrid)Grid, Condition, Frm);
				UseTempGrid = true;
			}
		}

		/// <summary>
		/// Prints the grid section and returns false when a row overflows the page. A positive
		/// count from GetRowsToPrint iterates the selected indexes; zero walks visible rows from
		/// detailRowIndex; a negative count prints no rows. Rows with no values are skipped without
		/// taking a row number, and RowNumber restarts at 1 on each call.
		/// </summary>
		private bool PrintGrid(StringAndObjectCollection Fld, bool FirstOnPage)
		{
			string RowId = "";
			if (!PrepareGridSection(Fld)) return true;
			bool Finished = true;
			int TopOffset = IsContinuedPage ? 0 : GetCellTops(DataField.Name) - FMargins.Top;
			int RowNumber = 1;
			CurGridCondition = Fld.GetString(StringTable.StringTable.GetString2(202526));
			int Count = GetRowsToPrint(SourceGrid, Inf.GetBoolean(StringTable.StringTable.GetString2(201764)));
			if (Count > 0)
			{
				foreach (int m in RowsToPrint)
				{
					detailRowIndex = m;
					if (RowHasValues(SourceGrid.Rows[detailRowIndex], SourceGrid.Cols.Count))
					{
						RowId = PrintGridRow(detailRowIndex, RowNumber.ToString(), Fld);
						if (!CheckPages(RowId, StringTable.StringTable.GetString2(825306), TopOffset))
						{
							Finished = false;
							break;
						}
						RowNumber++;
					}
				}
			}
			else if (Count > -1)
			{
				while (detailRowIndex < SourceGrid.Rows.Count)
				{
					iGRow Row = SourceGrid.Rows[detailRowIndex];
					if (Row.Visible && RowHasValues(Row, SourceGrid.Cols.Count))
					{
						RowId = PrintGridRow(detailRowIndex, RowNumber.ToString(), Fld);
						if (!CheckPages(RowId, StringTable.StringTable.GetString2(825306), TopOffset))
						{
							Finished = false;
							break;
						}
						RowNumber++;
					}
					detailRowIndex++;
				}
			}
			int Top = GetCellTops(DataField.Name);
			int Height = GetCellHeight(DataField.Name);
			int YStart = Fld.GetInt(StringTable.StringTable.GetString2(177976));
			int DesignHeight = Fld.GetInt("Height");
			// On the first control of a page, the top margin stands in for the measured top when
			// computing growth.
			int Growth = Height - DesignHeight + ((FirstOnPage ? FMargins.Top : Top) - YStart);
			if (Fld.GetBoolean(StringTable.StringTable.GetString2(826336))) wb_ScriptExecute(StringTable.StringTable.GetString2(826368) + Growth.ToString());
			return Finished;
		}

		/// <summary>
		/// Column 0 is never examined; a row counts as having values when any later cell is
		/// non-empty.
		/// </summary>
		private bool RowHasValues(iGRow Row, int ColCount)
		{
			for (int f = 1; f < ColCount; f++)
			{
				if (!Functions.NoText(Row.Cells[f].Value)) return true;
			}
			return false;
		}

		/// <summary>
		/// Searches by control name first, then by the field a control saves into.
		/// </summary>
		private System.Windows.Forms.Control FindFormControl(string Name)
		{
			System.Windows.Forms.Control Found = Functions.FindControl(Name, (System.Windows.Forms.Control)Frm);
			if (Found == null) Found = Functions.FindControlBySaveInField(Name, Frm);
			return Found;
		}

		/// <summary>
		/// A name containing a certain token is treated as a statement: it is expanded against the
		/// form and its image is fetched. Otherwise the image comes from an EnterImageData control
		/// of that name; anything else gives null.
		/// </summary>
		private Image GetControlImage(string Name)
		{
			if (Functions.NoText(Name)) return null;
			if (Name.ToUpper().IndexOf(StringTable.StringTable.GetString2(10288)) > -1)
			{
				Name = StatementsTools.GetCommand(Name, (System.Windows.Forms.Control)Frm);
				return Functions.GetImage(Name);
			}
			System.Windows.Forms.Control Found = FindFormControl(Name);
			if (Found is EnterImageData) return ((EnterImageData)Found).Image;
			return null;
		}

		/// <summary>
		/// Serialises the image for embedding in the script, or returns "" when there is none.
		/// </summary>
		private string ImageToCard(Image Img)
		{
			if (!Functions.NoText(Img)) return Functions.BytesToString(Functions.ImageToBytes(Img, false));
			else return "";
		}

		/// <summary>
		/// Prints one design row and returns false only when a grid or details list overflows the
		/// page. Type 10 is a grid, 19 a details list; all other types are single fields whose
		/// value is gathered, optionally converted to words or a barcode, and emitted as text,
		/// number, date or image. When it is the page's first control, the element is shifted up by
		/// its design Y minus the top margin.
		/// </summary>
		private bool PrintControl(DataRow Ro, bool FirstOnPage)
		{
			bool Result = true;
			int OldY = 0;
			int TopY = 0;
			ValueIsText = false;
			int ControlType = Functions.CInt(Ro["ControlType"]);
			StringAndObjectCollection Fld = ControlsLibraries.GetPtoperties(Functions.CInt(Ro[StringTable.StringTable.GetString2(5704)]), ControlType, PT);
			// On page 1, controls designed above the top margin are remembered so every later page
			// repeats them.
			if (CurrentPageIndex < 2 && Fld.GetInt(StringTable.StringTable.GetString2(177976)) < FMargins.Top) HeaderRows.Add(Ro);
			if (FirstOnPage)
			{
				OldY = Fld.GetInt(StringTable.StringTable.GetString2(177976));
				TopY = FMargins.Top;
			}
			if (ControlType == 10)
			{
				Result = PrintGrid(Fld, FirstOnPage);
			}
			else if (ControlType == 19)
			{
				Result = PrintDetailsList(Fld);
			}
			else
			{
				// On continued pages, fields whose Y lies between the top margin value and the
				// bottom margin value are moved to the top margin.
				if (IsContinuedPage)
				{
					LastYStart = Fld.GetInt(StringTable.StringTable.GetString2(177976));
					if (Fld.GetInt(StringTable.StringTable.GetString2(177976)) > FMargins.Top && Fld.GetInt(StringTable.StringTable.GetString2(177976)) < FMargins.Bottom)
						Fld[StringTable.StringTable.GetString2(177976)] = FMargins.Top;
				}
				string Format = Fld.GetString(StringTable.StringTable.GetString2(134762));
				string Value = null;
				string Source = "";
				Image Img = null;
				ValueType Vt = ValueType.Text;
				if (Format.Length > 0)
				{
					// A format containing a certain token means a number format; any other
					// non-empty format is treated as a date format.
					if (Format.IndexOf(StringTable.StringTable.GetString2(10162)) > -1) Vt = ValueType.Number; else Vt = ValueType.Date;
				}
				switch (ControlType)
				{
					// Data fields read their source from the current grid record when the preview
					// prints per grid record, otherwise from the form through CrValue.
					case 0:
					case 1:
					case 2:
					case 5:
					case 18:
						Source = Fld.GetString(StringTable.StringTable.GetString2(202066));
						if (SourceIsGrid) Value = GridValueText(Source); else Value = CrValue(Source, !StatementsTools.IsSelectStatement(Source));
						// Only CrValue sets ValueIsText, so grid-sourced values keep the type
						// implied by the format.
						if (ValueIsText) Vt = ValueType.Text;
						break;
					case 4:
						Value = Fld.GetString(StringTable.StringTable.GetString2(195810));
						break;
					case 6:
						Vt = ValueType.Image;
						Img = Functions.CImage(Ro[StringTable.StringTable.GetString2(7304)]);
						if (Img != null) Value = ImageToCard(Img);
						break;
					case 7:
						Vt = ValueType.Text;
						Value = GetInformation(Fld.GetInt("InformationType"), Fld.GetString(StringTable.StringTable.GetString2(134762)));
						break;
					// Image fields read the record's cell when printing per grid record, otherwise
					// the named form control, falling back to a fixed name when the source is
					// empty.
					case 9:
						Vt = ValueType.Image;
						if (SourceIsGrid)
						{
							object GridObj = GridValue(Fld.GetString(StringTable.StringTable.GetString2(202066)));
							if (GridObj is Image) Img = (Image)GridObj;
						}
						else Img = GetControlImage(Functions.IsEmpty(Fld.GetString(StringTable.StringTable.GetString2(202066)), StringTable.StringTable.GetString2(7304)));
						if (Img != null) Value = ImageToCard(Img);
						break;
				}
				int NumberWords = Fld.GetInt(StringTable.StringTable.GetString2(202032));
				// NumberWords 1 or 2 spells the value out in the report language with currency
				// wording; 2 sets the extra flag. The form's card currency is used when present,
				// else the default currency, and lookup errors are ignored.
				if (NumberWords > 0)
				{
					string Currency = "";
					try
					{
						if (Frm is FormDataEntryDalratra)
						{
							if (((FormDataEntryDalratra)Frm).CardCurrency != null) Currency = ((FormDataEntryDalratra)Frm).CardCurrency.Value;
						}
					}
					catch
					{
					}
					if (Functions.NoText(Currency)) Currency = DatabaseProperties.DefaultCurrency;
					Value = string.Concat(DatabaseProperties.GeneralProperties.GetTextAsStart(StringTable.StringTable.GetString2(348422)),
						NumberToString.GetNumberStringForCurrency(EnCoding.Val(Value), Currency, Fld.GetString(StringTable.StringTable.GetString2(134762)), NumberWords == 2, ReportLanguage),
						DatabaseProperties.GeneralProperties.GetTextAsEnd(StringTable.StringTable.GetString2(348458)));
					Vt = ValueType.Text;
				}
				string FieldName = Fld.GetString(StringTable.StringTable.GetString2(202066));
				// A source that is empty or contains a certain token cannot serve as an element
				// name, so a column of the design row is used instead.
				if (Functions.NoText(FieldName) || FieldName.IndexOf(StringTable.StringTable.GetString2(8186)) > -1) FieldName = Functions.CString(Ro[StringTable.StringTable.GetString2(7278)]);
				string ElementId = SetFieldStyle(FieldName, Fld);
				Value = Functions.CString((object)Value).Replace(StringTable.StringTable.GetString2(488166), StringTable.StringTable.GetString2(826204));
				if (!Functions.NoText(Value))
				{
					int BarcodeType = Fld.GetInt(StringTable.StringTable.GetString2(61014));
					// A positive barcode type replaces the text with a barcode image of it; if
					// encoding yields nothing, the text prints as before.
					if (BarcodeType > 0)
					{
						Img = Dalratra.Classes.Barcode.BarcodeLib.Barcode.DoEncode(Functions.BarcodeType(BarcodeType), Value, true);
						if (Img != null)
						{
							Vt = ValueType.Image;
							Value = ImageToCard(Img);
						}
					}
					switch (Vt)
					{
						case ValueType.Image:
							PrintCard_AString(ElementId, FieldName, Value, Img, Fld, false);
							break;
						case ValueType.Number:
							{
								double Num = EnCoding.Val(Value);
								PrintCard_(ElementId, FieldName, Num.ToString(Format), Fld);
							}
							break;
						case ValueType.Date:
							{
								// Date values are stored as numbers and converted with
								// Functions.CDate before formatting.
								DateTime Dt = Functions.CDate(EnCoding.Val(Value));
								PrintCard_(ElementId, FieldName, Dt.ToString(Format), Fld);
							}
							break;
						default:
							PrintCard_(ElementId, FieldName, Value, Fld);
							break;
					}
				}
			}
			if (FirstOnPage)
			{
				// Moves the first element of a continued page up by the difference, e.g. design Y
				// 300 and top margin 40 shift it 260.
				if (OldY > TopY)
				{
					int Shift = OldY - TopY;
					wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(826862), Shift.ToString(), StringTable.StringTable.GetString2(201850)));
				}
			}
			return Result;
		}

		/// <summary>
		/// A leading marker character is dropped. Names containing a certain token are expanded
		/// against the form into a statement; select statements run locally, and a non-numeric
		/// result marks the value as text. Other names are read as plain form values.
		/// </summary>
		public string CrValue(string CrName, bool NullIsEmpty)
		{
			if (CrName.StartsWith(StringTable.StringTable.GetString2(8420))) CrName = CrName.Substring(1);
			if (CrName.IndexOf(StringTable.StringTable.GetString2(208586)) > -1)
			{
				string Statement = StatementsTools.GetCommand(CrName, (System.Windows.Forms.Control)Frm, NullIsEmpty);
				if (StatementsTools.IsSelectStatement(Statement)) Statement = Functions.GetString(Statement, DataAccessingType.Local);
				ValueIsText = !Functions.IsNumber(Statement);
				return Statement;
			}
			else return Functions.CString(StatementsTools.GetCrValue(CrName, Frm, 0));
		}

		private string GridValueText(string Name)
		{
			return Functions.CString(GridValue(Name));
		}

		/// <summary>
		/// Reads a value from the preview's own grid at recordIndex, not from the SourceGrid field
		/// that grid sections may have replaced. A statement name gets the row key and the
		/// per-column placeholders substituted as escaped quoted values, then runs locally.
		/// Otherwise the column whose key matches the upper-cased name supplies a string, or an
		/// image for byte arrays; with no match, "" is returned.
		/// </summary>
		private object GridValue(string Name)
		{
			iGrid SourceGrid = Br.SourceGrid;
			Name = Name.ToUpper();
			string Result = "";
			if (Name.IndexOf(StringTable.StringTable.GetString2(10288)) > -1)
			{
				if (Name.StartsWith(StringTable.StringTable.GetString2(8420))) Name = Name.Substring(1);
				string Statement = Name.Replace(StringTable.StringTable.GetString2(10168), string.Concat(StringTable.StringTable.GetString2(1378),
					SqlText(Functions.CString((object)SourceGrid.Rows[recordIndex].Key)), StringTable.StringTable.GetString2(1378)));
				int g = 0;
				// Stops as soon as no placeholder token remains, or after every column has been
				// tried.
				while (Statement.IndexOf(StringTable.StringTable.GetString2(208586)) > -1 && g < SourceGrid.Cols.Count)
				{
					Statement = Statement.Replace(string.Concat(StringTable.StringTable.GetString2(208586), Functions.CString((object)SourceGrid.Cols[g].Key).ToUpper(), StringTable.StringTable.GetString2(485798)),
						string.Concat(StringTable.StringTable.GetString2(1378), SqlText(Functions.CString(SourceGrid.Cells[recordIndex, g].Value)), StringTable.StringTable.GetString2(1378)));
					g++;
				}
				// Placeholders can also name columns of a DataTable tag, but only when its row
				// count equals the grid's, so recordIndex addresses the same record in both.
				if (SourceGrid.Tag is DataTable)
				{
					DataTable Table = (DataTable)SourceGrid.Tag;
					if (SourceGrid.Rows.Count == Table.Rows.Count)
					{
						foreach (DataColumn Col in Table.Columns)
						{
							Statement = Statement.Replace(string.Concat(StringTable.StringTable.GetString2(208586), Col.ColumnName.ToUpper(), StringTable.StringTable.GetString2(485798)),
								string.Concat(StringTable.StringTable.GetString2(1378), SqlText(Functions.CString(Table.Rows[recordIndex][Col.ColumnName])), StringTable.StringTable.GetString2(1378)));
						}
					}
				}
				return Functions.GetString(Statement, DataAccessingType.Local);
			}
			for (int l = 0; l < SourceGrid.Cols.Count; l++)
			{
				if (Functions.CString((object)SourceGrid.Cols[l].Key).ToUpper() == Name)
				{
					if (SourceGrid.Cells[recordIndex, l].Value is byte[]) return Functions.CImage(SourceGrid.Cells[recordIndex, l].Value);
					return Functions.CString(SourceGrid.Cells[recordIndex, l].Value);
				}
			}
			return Result;
		}

		/// <summary>
		/// Called for each page. Page 1 prepares the browser and writes the margin positions. Every
		/// page sets the page height, then prints the header rows and as many controls as fit. When
		/// a control overflows, e.Value is set to true and the loop stops with controlIndex
		/// unchanged, so the next page retries that control. Footer rows and the extra scripts
		/// follow.
		/// </summary>
		private void BasicPrint_NPTableCell(SpHtmlElement Element, BooleanEventArgs e)
		{
			OverOnTop = 0;
			NewPage = true;
			int n;
			if (!(CurrentPageIndex > 1))
			{
				Browser.RightStart = RightStart;
				Browser.PrepareForJs();
				Browser.Index = CurrentPageIndex;
				wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(826890), FMargins.Top, StringTable.StringTable.GetString2(201850)));
				n = Browser.Height - FMargins.Bottom;
				wb_ScriptExecute(string.Concat(StringTable.StringTable.GetString2(826914), n.ToString(), StringTable.StringTable.GetString2(201850)));
			}
			n = PageSize.Height;
			Browser.ExecuteScript(string.Concat(StringTable.StringTable.GetString2(826944), n.ToString(), StringTable.StringTable.GetString2(731452)));
			// HeaderRows is empty while page 1 prints, since it is cleared at load time and filled
			// during the control loop below.
			foreach (DataRow Ro in HeaderRows) PrintControl(Ro, false);
			while (controlIndex < tmpTable.Rows.Count)
			{
				if (PrintControl(tmpTable.Rows[controlIndex], NewPage))
				{
					controlIndex++;
				}
				else
				{
					e.Value = true;
					break;
				}
				// Reached only after a control prints completely, so later controls on this page
				// are no longer the first on the page.
				NewPage = false;
			}
			// Footer detection runs only on page 1 and looks at the controls after the current
			// one, keeping those whose Y lies below the browser height minus the bottom margin.
			int g = controlIndex + 1;
			while (CurrentPageIndex < 2 && g < tmpTable.Rows.Count)
			{
				int ControlType = Functions.CInt(tmpTable.Rows[g]["ControlType"]);
				StringAndObjectCollection Fld = ControlsLibraries.GetPtoperties(Functions.CInt(tmpTable.Rows[g][StringTable.StringTable.GetString2(5704)]), ControlType, PT);
				if (Fld.GetInt(StringTable.StringTable.GetString2(177976)) > Browser.Height - FMargins.Bottom) FooterRows.Add(tmpTable.Rows[g]);
				g++;
			}
			foreach (DataRow Ro in FooterRows) PrintControl(Ro, false);
			foreach (string l in jsLines) Browser.ExecuteScript(l);
			// Per-record printing moves to the next grid record and restarts the design; e.Value
			// is then set from whether records remain, replacing the overflow result set above.
			if (SourceIsGrid)
			{
				recordIndex++;
				controlIndex = 0;
				e.Value = recordIndex < Br.SourceGrid.Rows.Count;
			}
		}

		/// <summary>
		/// Writes a row style script with font weight flag, name, size and a colour from
		/// HTMLPrintTools.GetColor.
		/// </summary>
		private void NewBasicRow(string Id, int Style, string FontName, double FontSize, int FontColor)
		{
			wb_ScriptExecute(string.Concat(new string[] { StringTable.StringTable.GetString2(826964), Id, StringTable.StringTable.GetString2(5004), Style.ToString(),
				StringTable.StringTable.GetString2(5020), FontName, StringTable.StringTable.GetString2(4984), FontSize.ToString(), StringTable.StringTable.GetString2(5004),
				HTMLPrintTools.GetColor(FontColor), StringTable.StringTable.GetString2(8254) }));
		}

		private void SetBorder(string Id, BorderEdge Edge, double Width, BorderStyle Style, int BorderColor)
		{
			Browser.SetBorder(Id, Edge, Width, Style, BorderColor);
		}

		private void SetPadding(string Id, BorderEdge Edge, int Padding)
		{
			Browser.SetPadding(Id, Edge, Padding);
		}

		/// <summary>
		/// Non-zero values strictly between -16777216 and 16777215 are formatted by
		/// Functions.HexBGR and quoted. Zero and out-of-range values, including opaque black
		/// -16777216 (0xFF000000), give a fixed fallback string. For example 255 becomes
		/// Color.FromArgb(255), whose only non-zero channel is blue.
		/// </summary>
		private string Colortohtml(int ColorValue)
		{
			if (ColorValue != 0 && ColorValue < 16777215 && ColorValue > -16777216)
				return string.Concat(StringTable.StringTable.GetString2(826984), Functions.HexBGR(Color.FromArgb(ColorValue)), StringTable.StringTable.GetString2(1378));
			else return StringTable.StringTable.GetString2(10162);
		}

		/// <summary>
		/// XtrEnterDataGrid grids supply their own field list; other grids pair each column key
		/// with its header text.
		/// </summary>
		public List<TowStringsValue> FieldsNames(iGrid Gx)
		{
			if (Gx is XtrEnterDataGrid) return ((XtrEnterDataGrid)Gx).FieldsNames;
			List<TowStringsValue> Names = new List<TowStringsValue>();
			foreach (iGCol Col in Gx.Cols) Names.Add(new TowStringsValue(Col.Key, Functions.CString(Col.Text)));
			return Names;
		}

		/// <summary>
		/// Builds the condition field list once, leaving out one reserved name. The return value is
		/// used by PrintGrid: positive means RowsToPrint holds the chosen indexes, zero means print
		/// visible rows in order, negative means print none.
		/// </summary>
		private int GetRowsToPrint(iGrid Grid, bool Option)
		{
			if (ConditionFields == null)
			{
				List<string> Fields = new List<string>();
				foreach (TowStringsValue Fv in FieldsNames(Grid))
				{
					if (Fv.Value1.ToUpper() == StringTable.StringTable.GetString2(178634)) continue;
					Fields.Add(Fv.Value1);
				}
				ConditionFields = Fields;
			}
			return ControlsLibraries.GridRowsToPrint(Grid, ref RowsToPrint, GridCondition, CurGridCondition, ConditionFields, Option, false);
		}
	}
}
