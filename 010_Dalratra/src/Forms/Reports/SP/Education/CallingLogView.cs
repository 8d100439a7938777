/*
 * Shows a date-filtered log as rows in the report's detail grid, and can load child rows under a
 * parent row when asked. When the form is ready, SetupGrid defines the columns, a details check
 * box and the grid's row-state and double-click handlers. When the report loads, the load handler
 * runs the query from ReportSQL, whose only condition is the date range from SqlValue, and writes
 * one grid row per record. The details choice is copied into withDetails at that point, and the
 * row-state handler uses it to decide whether to fetch child records for a parent row and place
 * them beneath it. Double-clicking a row opens FrmNotesNollows for a value read from that row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Classes;
namespace Dalratra.Forms.Reports.SP.Education
{
     /// <summary>
     /// Report form built on FinalReport; the date controls, CheckBoxes, ReportGrid, AddField,
     /// WrapWithWildcards and the load events used below are inherited, since this class declares
     /// none of them.
     /// </summary>
     public class CallingLogView : Dalratra.Forms.Inherits.FinalReport
     {
         /// <summary>
         /// Copy of the details check box, taken at the start of each load and false until the
         /// first one. iGridBeforeRowStateChanged does nothing while it is false, so changing the
         /// box takes effect only on the next load.
         /// </summary>
         private bool withDetails;
         /// <summary>
         /// Set to null in the constructor and not assigned again here; Dispose only touches it
         /// when it is non-null.
         /// </summary>
         private System.ComponentModel.IContainer components;
         public CallingLogView()
         {
             // String and module setup run before InitializeComponent because that method already
             // reads text from StringTable.
             StringTable.StringTable.InitializeStrings();
             RuntimeBootstrap.ModuleBootstrap.Initialize();
             withDetails = false;
             components = null;
             InitializeComponent();
         }
         protected override void Dispose(bool disposing)
         {
             if (disposing && components != null)
             {
                 ComponentActions.Apply(components, ComponentActions.DisposeAction);
             }
             base.Dispose(disposing);
         }

         /// <summary>
         /// Full report query: fixed text 300912, then the conditions from ReportSQLTerms, then
         /// fixed text 13112. It is rebuilt on every read, so it reflects the date controls at load
         /// time.
         /// </summary>
         private String ReportSQL
         {
             get
             {
                 string txt = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(300912), ReportSQLTerms, StringTable.StringTable.GetString2(13112), InstanceHolder26.Concat);
                 return txt;
             }
         }

         private String ReportSQLTerms
         {
             get
             {
                 string s = "";
                 // The only condition is the date range on the column named by string 13190, the
                 // same column that fills both date cells of each row.
                 SetSQLTerms(SqlValue(StringTable.StringTable.GetString2(13190)), ref s);
                 return s;
             }
         }

         // The report's date range on a field, built as FinalReport.DateCondition builds it on rptdates.RptDate.
         private string SqlValue(string field)
         {
             string x = "";
             // An unset date (DateValue 0 or less) adds no bound. With both dates set the result
             // is "F >= from AND F <= closing+1 day"; with only the closing date it is just "F <=
             // closing+1 day"; with neither it is an empty string.
             if (FromDate2.DateValue > 0)
                 x = field + " >= " + Dalratra.Classes.Functions.GetDateValue(FromDate2.Value.Date);
             if (ClosingDate.DateValue > 0)
             {
                 if (x.Length > 0) x = x + " AND ";
                 // The upper bound is midnight after the closing date, so records at any time on
                 // the closing day still qualify.
                 x = x + field + " <= " + Dalratra.Classes.Functions.GetDateValue(ClosingDate.Value.Date.AddDays(1));
             }
             return x;
         }

         // Adds a term to the report's conditions: " WHERE term" first, " AND term" after (FinalReport.WrapWithWildcards).
         private void SetSQLTerms(string term, ref string terms)
         {
             WrapWithWildcards(ref terms, term);
         }

         private void CallingLogView_ReportWillBeLoadInThread(object sender, System.EventArgs e)
         {
             Dalratra.Classes.TBReader reader = Dalratra.Classes.Functions.GetTBReader(ReportSQL, DataAccessingType.ReadOnly);
             // withDetails is read before any row is added, so every parent row in this load is
             // set up the same way.
             withDetails = WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(300958)], WorkbookHolder.Checked);
             while (reader.Read())
             {
                 TenTec.Windows.iGridLib.iGRow row = RowFactory.GetGridRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), RowFactory.Add);
                 // The row key comes from the reader column named by string 6330.
                 CommandHolder.Apply(row, reader.GetString(StringTable.StringTable.GetString2(6330)), CommandHolder.Key);
                 // Rows whose integer column 300988 is positive are coloured as parent rows; only
                 // these can get the tree-button setup below.
                 if (reader.GetInt(StringTable.StringTable.GetString2(300988)) > 0)
                 {
                     SlotHolderAC.AddControl(row, ColorResolver.LookupSetting(ColorResolver.ParentRowColorKey), SlotHolderAC.Slot03);

                     if (withDetails)
                     {
                         // With details on, such a row gets tree-button state 3 and its Visible
                         // flag set to false; a state change on it raises
                         // iGridBeforeRowStateChanged, which loads its children.
                         BannerSlot.SetTreeButton(row, (TenTec.Windows.iGridLib.iGTreeButtonState)3, BannerSlot.TreeButton);

                         InstanceHolder67.SetFlag(row, false, InstanceHolder67.Visible);
                     }
                 }

                 // Each cell is found by the column key AddField gave it in SetupGrid, so every
                 // key used here must match one added there. Some cells take their value from a
                 // reader column with a different name, such as this one from 50882.
                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(18236), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(50882)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(145942), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(145942)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301016), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301016)], CellValueSetter.Value);

                 // Both date cells read reader column 13190; SetupGrid shows this one in the short
                 // date format and the next one with format string 301280.
                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(31618), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(13190)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(179844), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(13190)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301042), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301042)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(21882), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(21882)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301070), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301070)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(11760), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301098)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301130), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301130)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301146), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301146)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301162), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301162)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(30010), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301178)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(row, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301210), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301238)], CellValueSetter.Value);
             }
         }

         private void CallingLogView_FormReady(object sender, System.EventArgs e)
         {
             SetupGrid();
         }

         private void SetupGrid()
         {
             // Clears any existing columns first, so the fourteen AddField calls below define the
             // whole layout.
             ControlInitializer.Apply(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), ControlInitializer.ResetAction);

             AddField(StringTable.StringTable.GetString2(18236), StringTable.StringTable.GetString2(18236), true);

             AddField(StringTable.StringTable.GetString2(31618), StringTable.StringTable.GetString2(31606), true, DatabaseProperties.ShortDateFormat);

             AddField(StringTable.StringTable.GetString2(179844), StringTable.StringTable.GetString2(301268), true, StringTable.StringTable.GetString2(301280));

             AddField(StringTable.StringTable.GetString2(301042), StringTable.StringTable.GetString2(301300), true);

             AddField(StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(145964), true);

             // This is the only column added with false as the third argument.
             AddField(StringTable.StringTable.GetString2(301016), StringTable.StringTable.GetString2(301316), false);

             AddField(StringTable.StringTable.GetString2(21882), StringTable.StringTable.GetString2(146304), true);

             AddField(StringTable.StringTable.GetString2(301070), StringTable.StringTable.GetString2(301344), true);

             AddField(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(301386), true);

             AddField(StringTable.StringTable.GetString2(301130), StringTable.StringTable.GetString2(301410), true);

             AddField(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(301456), true);

             AddField(StringTable.StringTable.GetString2(301210), StringTable.StringTable.GetString2(32698), true);

             AddField(StringTable.StringTable.GetString2(301146), StringTable.StringTable.GetString2(301478), true);

             AddField(StringTable.StringTable.GetString2(301162), StringTable.StringTable.GetString2(301524), true);

             // Registers the details check box, unchecked by default, that the load handler reads
             // into withDetails.
             CheckBoxes.AddChoice(StringTable.StringTable.GetString2(300958), StringTable.StringTable.GetString2(301570), false);

             InstanceHolder67.SetFlag(ValidatorHolder.Get(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);

             // The row-state handler fetches child rows; the double-click handler opens the notes
             // form.
             SocketWrapper.Attach(ReportGrid.Details, new TenTec.Windows.iGridLib.iGBeforeRowStateChangedEventHandler(iGridBeforeRowStateChanged), SocketWrapper.BeforeRowStateChanged);

             VideoEncoder.Attach(ReportGrid.Details, new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(iGridCellDoubleClick), VideoEncoder.CellDoubleClick);
         }

         private void iGridCellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
         {
             // Reads a value from the clicked row as upper-case text and converts it to a string.
             string myGuid = Dalratra.Classes.Functions.CString((object)CellValueReader.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), e.RowIndex, StateHolder72.Item), CellValueReader.ValueGetter));

             // Rows whose value does not give a ProductCategories.Compare result above 5 are
             // ignored.
             if (ProductCategories.Compare(myGuid, ProductCategories.Length) > 5)
             {
                 Dalratra.Forms.DataEntry.SP.Marketing.FrmNotesNollows _pFrmNotesNollows = new Dalratra.Forms.DataEntry.SP.Marketing.FrmNotesNollows();

                 _pFrmNotesNollows.CurrentGuide = myGuid;

                 _pFrmNotesNollows.ShowMe();
             }
         }

         private void iGridBeforeRowStateChanged(object sender, TenTec.Windows.iGridLib.iGBeforeRowStateChangedEventArgs e)
         {
             // Without details at load time no parent row received the tree-button setup, so
             // nothing is fetched.
             if (!withDetails) return;

             string myGuid = Dalratra.Classes.Functions.CString((object)CellValueReader.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), e.RowIndex, StateHolder72.Item), CellValueReader.ValueGetter));

             // _nextrow is the position just below the changed row. _isLast is true when the
             // changed row is the grid's last: with 10 rows and the row at position 9, _nextrow is
             // 10, which is greater than 9.
             int _nextrow = LambdaTwoStateHolder.GetInt(StateHolder72.GetPath(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), e.RowIndex, StateHolder72.Item), LambdaTwoStateHolder.ColumnName) + 1;

             bool _isLast = _nextrow > LambdaTwoStateHolder.GetInt(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty) - 1;

             // If the row below already has a positive Instance11 value, the handler treats the
             // children as present and returns without querying.
             if (!_isLast && LambdaTwoStateHolder.GetInt(StateHolder72.GetPath(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), _nextrow, StateHolder72.Item), LambdaTwoStateHolder.Instance11) > 0) return;

             TenTec.Windows.iGridLib.iGRow r;

             // Doubles single quotes so the value stays one SQL string literal, e.g. ab'c becomes
             // ab''c; a null value becomes an empty string.
             string safeGuid = (myGuid ?? "").Replace("'", "''");

             // Child query: text 301602, then the escaped value, then text 301682.
             Dalratra.Classes.TBReader reader = Dalratra.Classes.Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(301602), safeGuid, StringTable.StringTable.GetString2(301682), InstanceHolder26.Concat), DataAccessingType.ReadOnly);
             while (reader.Read())
             {
                 // When the parent is the last row each child is appended at the end; otherwise
                 // the row is obtained at _nextrow, directly under the parent.
                 if (_isLast) r = RowFactory.GetGridRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), RowFactory.Add);

                 else r = StateHolder72.GetPath(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), _nextrow, StateHolder72.Value03);

                 // Each child takes the parent's value as key, gets the child-row colour, and gets
                 // 1 through Slot07.
                 CommandHolder.Apply(r, myGuid, CommandHolder.Key);

                 SlotHolderAC.AddControl(r, ColorResolver.LookupSetting(ColorResolver.ChildRowColorKey), SlotHolderAC.Slot03);

                 SlotHolderBB.Apply(r, 1, SlotHolderBB.Slot07);

                 // Only nine columns are filled for child rows; the other five stay empty.
                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(18236), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(50882)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(31618), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(13190)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(179844), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(13190)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301042), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301042)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(21882), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(21882)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301070), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301070)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301130), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301130)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301146), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301146)], CellValueSetter.Value);

                 CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(r, InstanceHolder10.Cells), StringTable.StringTable.GetString2(301162), StateHolder67.ItemKey), reader[StringTable.StringTable.GetString2(301162)], CellValueSetter.Value);

             }
         }

         /// <summary>
         /// Wired in InitializeComponent to the form's LoadEvent2, not to a button. It hides the
         /// amount field, the CurrencySearch2 field and its search button; flag is false for all
         /// three.
         /// </summary>
         private void OnBtSelectFieldsClick(object sender, System.EventArgs e)
         {
             Elegant.Ui.Button button = CurrencySearch2.searchButton;

             Dalratra.Controls.EnterDataXtra.XtrSearchData field = CurrencySearch2;

             bool flag;

             SlotHolderV.Apply(AmountField, flag = false, SlotHolderV.Visible);

             SlotHolderV.Apply(field, flag = flag, SlotHolderV.Visible);

             SlotHolderV.Apply(button, flag, SlotHolderV.Visible);
         }

         /// <summary>
         /// Required method for Designer support - do not modify
         /// the contents of this method with the code editor.
         /// </summary>
         private void InitializeComponent()
         {
             ComponentActions.Apply(TbReport, ComponentActions.BeginInit);

             ComponentActions.Apply(this, ComponentActions.SuspendLayout);

             TbConsts.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.Control);

             TbConsts.CustomColors.BorderColor = SearchBox.FromRgb(184, 184, 184, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;

             TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;

             TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;

             TbConsts.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbConsts.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbConsts.CustomColors.CaptionGradientBegin = SearchBox.FromRgb(252, 252, 252, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.CaptionEndColorKey);

             TbConsts.CustomColors.CaptionGradientMiddle = SearchBox.FromRgb(248, 248, 248, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionPressedGradientBegin = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionPressedGradientEnd = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionPressedGradientMiddle = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionSelectedGradientBegin = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionSelectedGradientEnd = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionSelectedGradientMiddle = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbConsts.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbConsts.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbConsts.CustomColors.FlatCaptionGradientBegin = SearchBox.FromRgb(248, 248, 248, SearchBox.FromArgb);

             TbConsts.CustomColors.FlatCaptionGradientEnd = SearchBox.FromRgb(252, 252, 252, SearchBox.FromArgb);

             TbConsts.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColorKey);

             TbConsts.Expand = true;

             TbConsts.IsExpand = true;

             TbConsts.Size = new System.Drawing.Size(286, 406);

             TemplateEngine.SetSize(PrintView, new System.Drawing.Size(868, 539), TemplateEngine.SizeMode);

             TemplateEngine.SetSize(TbReport, new System.Drawing.Size(868, 101), TemplateEngine.SizeMode);

             TbMoreOptions.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.Control);

             TbMoreOptions.CustomColors.BorderColor = SearchBox.FromRgb(184, 184, 184, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;

             TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;

             TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;

             TbMoreOptions.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbMoreOptions.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbMoreOptions.CustomColors.CaptionGradientBegin = SearchBox.FromRgb(252, 252, 252, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.CaptionEndColorKey);

             TbMoreOptions.CustomColors.CaptionGradientMiddle = SearchBox.FromRgb(248, 248, 248, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionPressedGradientBegin = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionPressedGradientEnd = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbMoreOptions.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbMoreOptions.CustomColors.FlatCaptionGradientBegin = SearchBox.FromRgb(248, 248, 248, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.FlatCaptionGradientEnd = SearchBox.FromRgb(252, 252, 252, SearchBox.FromArgb);

             TbMoreOptions.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColorKey);

             TauThreeStateHolder.SetLocation(OptionsGroup, new System.Drawing.Point(0, 151), TauThreeStateHolder.LocationMode);

             TemplateEngine.SetSize(OptionsGroup, new System.Drawing.Size(868, 629), TemplateEngine.SizeMode);

             TbConditions.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.Control);

             TbConditions.CustomColors.BorderColor = SearchBox.FromRgb(184, 184, 184, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;

             TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;

             TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;

             TbConditions.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbConditions.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbConditions.CustomColors.CaptionGradientBegin = SearchBox.FromRgb(252, 252, 252, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.CaptionEndColorKey);

             TbConditions.CustomColors.CaptionGradientMiddle = SearchBox.FromRgb(248, 248, 248, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionPressedGradientBegin = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionPressedGradientEnd = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionPressedGradientMiddle = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionSelectedGradientBegin = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionSelectedGradientEnd = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionSelectedGradientMiddle = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             TbConditions.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbConditions.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ControlText);

             TbConditions.CustomColors.FlatCaptionGradientBegin = SearchBox.FromRgb(248, 248, 248, SearchBox.FromArgb);

             TbConditions.CustomColors.FlatCaptionGradientEnd = SearchBox.FromRgb(252, 252, 252, SearchBox.FromArgb);

             TbConditions.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColorKey);

             TbConditions.Size = new System.Drawing.Size(286, 385);

             GrOthers.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.Control);

             GrOthers.CustomColors.BorderColor = SearchBox.FromRgb(184, 184, 184, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;

             GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;

             GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;

             GrOthers.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);

             GrOthers.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);

             GrOthers.CustomColors.CaptionGradientBegin = SearchBox.FromRgb(252, 252, 252, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.CaptionEndColorKey);

             GrOthers.CustomColors.CaptionGradientMiddle = SearchBox.FromRgb(248, 248, 248, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionPressedGradientBegin = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionPressedGradientEnd = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionPressedGradientMiddle = SearchBox.FromRgb(153, 204, 255, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionSelectedGradientBegin = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionSelectedGradientEnd = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionSelectedGradientMiddle = SearchBox.FromRgb(194, 224, 255, SearchBox.FromArgb);

             GrOthers.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ControlText);

             GrOthers.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ControlText);

             GrOthers.CustomColors.FlatCaptionGradientBegin = SearchBox.FromRgb(248, 248, 248, SearchBox.FromArgb);

             GrOthers.CustomColors.FlatCaptionGradientEnd = SearchBox.FromRgb(252, 252, 252, SearchBox.FromArgb);

             GrOthers.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColorKey);

             GrOthers.Expand = false;

             GrOthers.IsExpand = false;

             TemplateEngine.SetSize(GrpCustomize, new System.Drawing.Size(804, 479), TemplateEngine.SizeMode);

             TauThreeStateHolder.SetLocation(Preview, new System.Drawing.Point(4, 159), TauThreeStateHolder.LocationMode);

             TemplateEngine.SetSize(Preview, new System.Drawing.Size(860, 619), TemplateEngine.SizeMode);

             TemplateEngine.SetSize(GrExlExport, new System.Drawing.Size(848, 560), TemplateEngine.SizeMode);

             StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensionsProperty);

             TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleModeProperty);

             // CallingLogView

             TemplateEngine.SetSize(this, new System.Drawing.Size(868, 780), TemplateEngine.ClientSizeMode);

             LoadBills = false;

             LoadEnteries = false;

             CommandHolder.Apply(this, StringTable.StringTable.GetString2(301720), CommandHolder.ResourceTextProperty);

             CommandHolder.Apply(this, StringTable.StringTable.GetString2(301720), CommandHolder.TextProperty);
             ViewConstsTab = true;
             ViewFieldsTab = true;
             ViewMainConstsTab = true;
             ViewOptionsTab = true;

             ViewRefreshButton = true;

             ReportWillBeLoadInThread += new System.EventHandler(CallingLogView_ReportWillBeLoadInThread);

             FormReady += new System.EventHandler(CallingLogView_FormReady);

             SlotHolderAM.AttachHandler(this, new System.EventHandler(OnBtSelectFieldsClick), SlotHolderAM.LoadEvent2);

             ProductReview.AddOrdered(this.Controls, Preview, 0, ProductReview.SetChildIndex);

             ProductReview.AddOrdered(this.Controls, GrExlExport, 0, ProductReview.SetChildIndex);

             ProductReview.AddOrdered(this.Controls, OptionsGroup, 0, ProductReview.SetChildIndex);

             ProductReview.AddOrdered(this.Controls, GrpCustomize, 0, ProductReview.SetChildIndex);

             ComponentActions.Apply(TbReport, ComponentActions.EndInit);

             SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
         }
    }
}
