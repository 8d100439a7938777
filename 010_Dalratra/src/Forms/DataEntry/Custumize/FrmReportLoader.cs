/*
 * Builds a report form whose grid columns, condition controls, checkbox choices, footer totals and
 * ribbon commands all come from stored definitions keyed by the V2078 value of the row passed to
 * ShowMe. ShowMe stores that row, picks standard or customized mode from its V34 value and builds
 * the loader and condition controls. The handlers for Load, FormReady and ReportWillBeLoad then
 * strip unused inherited controls and load the commands, add the grid columns, and run the
 * statement. Statement text is filled by replacing placeholders with dates, control values and
 * checkbox states. Footer definitions are read once, but each footer query runs again on every
 * load.
 */
using Dalratra.Controls.EnterDataXtra;
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry.Custumize
{
   using Dalratra.Classes;
   using Dalratra.Forms.Reports;
   using Dalratra.Forms.Inherits;
   using Dalratra.Controls.EnterDataDalratra;
   using Dalratra.Forms.DataEntry.Custumize.Tools;
   using TenTec.Windows.iGridLib;

   using System;
   using System.Drawing;
   using System.Data;
   using System.Windows.Forms;
   using System.Collections.Generic;
   using System.ComponentModel;

   /// <summary>
   /// Load the report form another
   /// </summary>
   public class FrmReportLoader : FinalReport
   {
      /// <summary>
      /// V34 value that sends initializeStatementSettings and GetReportStatement down the
      /// customized path, where the whole statement comes from the row and its placeholders are
      /// filled by control name.
      /// </summary>
      private const int CustomizedReportType = 10;
      /// <summary>
      /// This code and the two below are matched against V1341 in SetStatementFields: 2 makes an
      /// input control, 3 only adds a grid column, and 12 adds a checkbox choice.
      /// </summary>
      private const int FilterableTextField = 2;
      private const int ExplicitConditionField = 3;
      private const int MultipleCheckField = 12;

      /// <summary>
      /// Footer definitions, left null until the first LoadCounter call; null means not yet read,
      /// while an empty list means the report has no footer.
      /// </summary>
      List<ThreeStringsValues> dtFooters;

      /// <summary>
      /// Definition row given to ShowMe; nearly every later step reads V2078, V34 or V130 from it,
      /// so ShowMe has to set it first.
      /// </summary>
      private TBReader tb;
      /// <summary>
      /// Holds the statement text, the column list, the extra fields and the extra conditions used
      /// to build controls and the final statement.
      /// </summary>
      private ReportStatementLoader loader;

      /// <summary>
      /// Grid column keys, main columns first and then the "_n" extra fields; LoadStatement copies
      /// only these fields from each result row.
      /// </summary>
      private string[] GridsFlds;
      private bool custumizeMode;
      /// <summary>
      /// Accumulates "/expression::_n" pairs for the extra fields, which GetReportStatement puts
      /// after "select ".
      /// </summary>
      private string filterString;
      /// <summary>
      /// Copy of V2078, used to build the name of the command table.
      /// </summary>
      private string filterString2;
      /// <summary>
      /// Top coordinate for the next condition control in TbConsts; it starts at 40 and grows by
      /// each control's height plus 10.
      /// </summary>
      private int ypos;
      private RibbonButtonsLoader customReportCommands;
      /// <summary>
      /// Set together with dtFooters on the first LoadCounter call and checked on every later call.
      /// </summary>
      private bool hasFooter;

      /// <summary>
      /// Initializes a new instance of the <see cref="FrmReportLoader"/> class.
      /// </summary>
      public FrmReportLoader()
      {
         this.dtFooters = null;
         this.tb = null;
         this.GridsFlds = new string[0];
         this.custumizeMode = false;
         this.filterString = "";
         this.filterString2 = "";
         this.ypos = 40;
         this.hasFooter = false;
         this.components = null;

         // Layout is applied before the handlers and the command loader are attached.
         this.InitializeComponent();

         this.FormReady += new EventHandler(this.FrmReportLoader_FormReady);
         this.Load += new EventHandler(this.FrmReportLoader_Load);
         this.ReportWillBeLoad += new CancelEventHandler(this.FrmReportLoader_ReportWillBeLoad);

         // Bound to the refresh button and the detail grid; its commands are filled later by
         // LoadCustomCommands.
         this.customReportCommands = new RibbonButtonsLoader(this.RgRefresh, this.ReportGrid.Details);
      }

      private void FrmReportLoader_ReportWillBeLoad(object c, CancelEventArgs e)
      {
         // Runs the query each time the base form signals a report load; the cancel flag is never
         // set here.
         this.LoadStatement();
      }

      private void FrmReportLoader_Load(object c, EventArgs e)
      {
         this.IfFormControlsStillHave();
         this.LoadCustomCommands();
      }

      private void FrmReportLoader_FormReady(object c, EventArgs e)
      {
         this.LoadConditionsAndColumns();
      }


      /// <summary>
      /// Shows the me.
      /// </summary>
      /// <param name="Rd">The rd.</param>
      public void ShowMe(TBReader Rd)
      {
         this.tb = Rd;

         // Only a V34 value of exactly 10 turns on customized mode; every other value uses the
         // loader's own statement.
         this.custumizeMode = this.tb.GetInt("V34") == CustomizedReportType;

         // The statement settings and condition controls are built before the base ShowMe overload
         // is called with an empty string.
         this.initializeStatementSettings();
         this.ShowMe("");
      }

      /// <summary>
      /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
      /// O'Neil becomes O''Neil; null is returned unchanged.
      /// </summary>
      private static string SqlText(string value)
      {
         return value == null ? value : value.Replace("'", "''");
      }

      private void LoadConditionsAndColumns()
      {
         List<string> gfields = new List<string>();

         try
         {
            // columns to view
            foreach (Strings5AndInt field in this.loader.FldsNames)
            {
               // Columns missing either a name or a caption are skipped and never become grid
               // keys.
               if (!Functions.NoText(field.Value1) && !Functions.NoText(field.Value2))
               {
                  this.AddField(field.Value1, field.Value2, true, false, field.Value3);
                  gfields.Add(field.Value1);
               }
            }

            // extra fields
            int i = 0;
            if (this.loader.ExtraFields != null)
            {
               for (int j = 0; j < this.loader.ExtraFields.Count; j++)
               {
                  ThreeStringsValues field = this.loader.ExtraFields[j];
                  // Extra fields get names from their position: two fields with expressions A and
                  // B give the grid columns _0 and _1 and a filterString of "/A::_0/B::_1".
                  field.Value3 = "_" + i.ToString();
                  this.AddField(field.Value3, field.Value1, true, false);
                  gfields.Add(field.Value3);
                  this.filterString = this.filterString + "/" + field.Value2 + "::" + field.Value3;
                  i++;
               }
            }

            // The key order matches the order in which the columns were added.
            this.GridsFlds = gfields.ToArray();

            this.ReportGrid.Header.Visible = false;
            this.ReportGrid.Enabled = true;
            this.ReportGrid.Details.Header.Visible = true;

            // The caption comes from V130, and the form name is replaced by V2078.
            this.Text = this.tb.GetString("V130");
            this.Name = this.tb.GetString("V2078");

            this.LoadComboData();
         }
         catch (Exception Exception)
         {
            // Any failure is shown, and the remaining steps, including LoadComboData, are skipped.
            DatabaseVoids.ShowError(Exception, "");
         }
      }

      private void initializeStatementSettings()
      {
         this.filterString2 = this.tb.GetString("V2078");

         // Values 0 to 3 use the stored navigation tree and 10 uses the row's own statement; any
         // other value leaves the loader unset.
         switch (this.tb.GetInt("V34"))
         {
            case 0:
            case 1:
            case 2:
            case 3:
               this.loader = ReportsTools.GetStatementFromListObjectsTree(
                  Functions.GetObjectsTree("_rCo" + SqlText(this.tb.GetString("V2078")) + "navrep", "V184", "V1650", true));

               // Each row of the fields table becomes an extra field, with V115 as the caption
               // passed to AddField and V214 as the expression placed in filterString.
               TBReader dtFilds = Functions.GetTBReader("_rCo" + SqlText(this.tb.GetString("V2078")) + "filds", DataAccessingType.LocalMemory);
               // A new list is always assigned, so ExtraFields is never null on this path even
               // when the table is empty.
               this.loader.ExtraFields = new List<ThreeStringsValues>();

               if (dtFilds.Count > 0)
               {
                  while (dtFilds.Read())
                     this.loader.ExtraFields.Add(new ThreeStringsValues(dtFilds.GetString("V115"), dtFilds.GetString("V214"), ""));
               }

               // Condition controls are created only after the loader holds its ExConditions.
               this.LoadsReportConditions();
               break;

            case CustomizedReportType:

               this.loader = default(ReportStatementLoader);
               // The whole statement text comes from V214; its placeholders are filled later in
               // BringUserStatement.
               this.loader.RpStatement = this.tb.GetString("V214");
               this.SetStatementFields();
               break;
         }
      }

      private void SetStatementFields()
      {
         // Allows only one jump of the layout past the date fields.
         bool extdNoLimit = true;
         TBReader dtFilds = Functions.GetTBReader("_rCo" + SqlText(this.tb.GetString("V2078")) + "'", DataAccessingType.LocalMemory);

         while (dtFilds.Read())
         {
            switch (dtFilds.GetInt("V1341"))
            {
               case FilterableTextField: // filter
                  string sqlComand = dtFilds.GetString("V115");

                  // A command longer than 10 characters with V286 equal to 0 is prefixed with the
                  // grid statement of its V1331 card type and the "[LTable]" marker, but only when
                  // that statement is not empty.
                  if (sqlComand.Length > 10 && dtFilds.GetInt("V286") == 0)
                  {
                     ThreeStringsValues dt = Functions.GetFormToGrid((ICardType)dtFilds.GetInt("V1331"));

                     if (!Functions.NoText(dt.Value2))
                        sqlComand = dt.Value2 + "[LTable]" + sqlComand + "'";
                  }

                  Control cnrT = this.CnControlWith(
                     (global::ValueType)dtFilds.GetInt("V34"),
                     dtFilds.GetString("V199"),
                     (ICardType)dtFilds.GetInt("V1331"),
                     sqlComand);

                  if (cnrT != null) // make visualize conditin control
                  {
                     // The V1528 name is the placeholder "[name]" that BringUserStatement and
                     // LoadCounter replace with this control's value.
                     cnrT.Name = dtFilds.GetString("V1528");
                     cnrT.Size = new Size(this.TbConsts.Width - 50, 21);
                     cnrT.Location = new Point(10, this.ypos);
                     this.ypos += cnrT.Height + 10;

                     // If FromDate2.Top is 120, the first control that pushes ypos to 110 or more
                     // sends the next control to 10 pixels below ClosingDate.
                     if (extdNoLimit && this.ypos >= this.FromDate2.Top - 10) // start below the date fields
                     {
                        this.ypos = this.ClosingDate.Top + this.ClosingDate.Height + 10;
                        extdNoLimit = false;
                     }
                  }
                  break;

               case ExplicitConditionField: // no control with it
                  // Only rows with V1356 set and a non-empty V115 become grid columns, with V1528
                  // as the name, V115 as the second value and V199 as the third.
                  if (dtFilds.GetBoolean("V1356") && !Functions.NoText(dtFilds["V115"]))
                  {
                     if (this.loader.FldsNames == null)
                        this.loader.FldsNames = new List<Strings5AndInt>();

                     this.loader.FldsNames.Add(new Strings5AndInt(
                        dtFilds.GetString("V1528"), dtFilds.GetString("V115"), dtFilds.GetString("V199"), "", "", "", 0));
                  }
                  break;

               case MultipleCheckField: // flds times
                  // The choice name becomes a "[name]" placeholder, which the statement builders
                  // replace with 1 when it is checked and 0 when it is not.
                  this.CheckBoxes.AddChoice( dtFilds.GetString("V1528"), dtFilds.GetBoolean("V1356"), dtFilds.GetString("V115"));
                  break;
            }
         }
      }

      private void LoadsReportConditions()
      {
         // Controls are named "EC" plus Number1 so that GetExtraConditions can find them again by
         // name.
         foreach (Strings6Int3 extraCondition in this.loader.ExConditions)
         {
            Control ccnr = this.LoadControl(extraCondition);

            if (ccnr != null)
            {
               ccnr.Name = "EC" + extraCondition.Number1.ToString();
               ccnr.Size = new Size(this.TbConsts.Width - 50, 21);
               ccnr.Location = new Point(10, this.ypos);
               this.ypos += ccnr.Height + 10;
            }
         }
      }

      private Control LoadControl(Strings6Int3 line)
      {
         global::ValueType valueType = global::ValueType.Text;

         // A positive count from this lookup makes the condition a Search; otherwise it stays
         // Text, which falls through to null and gets no control.
         if (Functions.GetNumber(string.Concat(new string[] { "[", SqlText(line.Value1), "]+[", SqlText(line.Value2), "]+[", SqlText(line.Value2), "'" }), DataAccessingType.EnteryDBFast) > 0)
            valueType = global::ValueType.Search;

         switch (valueType)
         {
            case global::ValueType.Search: // part of this cartone 
               return this.LoadSearchControl(line);
         }

         return null;
      }

      /// <summary>
      /// Creates an input control by value type, adds it to TbConsts before PrepareMe, and marks it
      /// with the ":" accessible name; a Search without a card type and any other type return null.
      /// </summary>
      private Control CnControlWith(
          global::ValueType valueType, string butText, ICardType cardType, string fldCondtion)
      {
         switch (valueType)
         {
            case global::ValueType.Search:

               if (cardType != ICardType.None)
               {
                  XtrSearchData esa = new XtrSearchData();
                  esa.Text = butText;
                  esa.AccessibleName = ":";

                  esa.SearchAutoType = cardType;
                  esa.SearchCondition = fldCondtion;

                  this.TbConsts.Controls.Add(esa);
                  esa.PrepareMe();

                  return esa;
               }
               break;

            case global::ValueType.Number:
               XtrDataNumber enteryDataDbl = new XtrDataNumber();
               enteryDataDbl.Text = butText;
               enteryDataDbl.AccessibleName = ":";

               this.TbConsts.Controls.Add(enteryDataDbl);

               // The "0" format limits the number field to integers.
               enteryDataDbl.FormatCostom = "0"; // integer only
               enteryDataDbl.PrepareMe();

               return enteryDataDbl;

            case global::ValueType.Text:
               XtrDataText draStr = new XtrDataText();
               draStr.Text = butText;
               draStr.AccessibleName = ":";

               this.TbConsts.Controls.Add(draStr);
               draStr.PrepareMe();

               return draStr;

            case global::ValueType.Date:
               XtrDataDate ddra = new XtrDataDate();
               ddra.Text = butText;
               ddra.AccessibleName = ":";
               ddra.AllowNullValues = true;

               this.TbConsts.Controls.Add(ddra);

               ddra.PrepareMe();

               return ddra;
         }

         return null;
      }

      private XtrSearchData LoadSearchControl(Strings6Int3 line)
      {
         ICardType cardType = ICardType.None;

         // Only the first row is used; when its V214 contains Value1, ignoring case, V1528 gives
         // the source name instead, and a None card type yields no control.
         TBReader tbr = Functions.GetTBReader(string.Concat(new string[] { "select distinct V214,V1528 from foos2 where v1296 = N'[", SqlText(line.Value1), "]+[", SqlText(line.Value2), "]+[", SqlText(line.Value2), "'" }), DataAccessingType.Formless);
         if (tbr.Read())
         {
            string fext = tbr.GetString("V214");

            if (fext.ToUpper().Contains(line.Value1.ToUpper()))
               fext = tbr.GetString("V1528");

            cardType = DatabaseValues.GetSourceType(fext.Trim());

            if (cardType != ICardType.None)
            {
               XtrSearchData esa = new XtrSearchData();
               // The caption comes from Value4, and no search condition is set, unlike the
               // controls made by CnControlWith.
               esa.Text = line.Value4;
               esa.AccessibleName = ":";

               esa.SearchAutoType = cardType;

               this.TbConsts.Controls.Add(esa);
               esa.PrepareMe();

               return esa;
            }
         }

         return null;
      }

      private void LoadStatement()
      {
         // A null reader leaves the grid and footer untouched.
         TBReader tb = Functions.ThreadGetTbReader(this.GetReportStatement(), this.Term("V214"));

         if (tb == null)
            return;

         // The row count is set up front, so each reader row writes its GridsFlds cells at
         // CurrentRowIndex and keeps the whole row in Tag.
         this.ReportGrid.Details.Rows.Count = tb.Count;

         while (tb.Read())
         {
            foreach (string fld in this.GridsFlds)
               this.ReportGrid.Details.Cells[tb.CurrentRowIndex, fld].Value = tb[fld];

            this.ReportGrid.Details.Rows[tb.CurrentRowIndex].Tag = tb.CurrentRow;
         }

         this.LoadCounter();
      }

      private string GetReportStatement()
      {
         if (this.custumizeMode)
            return this.BringUserStatement();

         string fi = this.loader.RpStatement;
         // The user and group placeholders become quoted literals.
         fi = StatementsTools.Replace(fi, "/* user_fi */", "'" + SqlText(Statics.CurrentUser) + "'");
         fi = StatementsTools.Replace(fi, "/* group_fi */", "'" + SqlText(Statics.CurrentGroup) + "'");

         fi = fi.Replace("[*start_*]", this.FromDate2.DateValue.ToString());
         // A closing date below 3, for example 0, is replaced by 2958460 before it fills
         // "[*end_*]"; BringUserStatement and LoadCounter apply the same rule.
         int toDate = (int)this.ClosingDate.DateValue;

         if (toDate < 3)
            toDate = 2958460;

         fi = fi.Replace("[*end_*]", toDate.ToString());
         // An empty condition string simply removes the placeholder.
         fi = fi.Replace("/* where_ */", this.GetExtraConditions());

         if (this.loader.ExtraFields != null && this.loader.ExtraFields.Count > 0)
            fi = string.Concat(new string[] { "select ", this.filterString, "/*last_c*/ ", fi, " " });

         // Convert.ToByte turns a checked item into 1 and an unchecked item into 0.
         foreach (ListViewItem item in this.CheckBoxes.Items)
         {
            string key = "[" + item.Name + "]";
            byte val = Convert.ToByte(item.Checked);

            fi = StatementsTools.Replace(fi, key, val.ToString());
         }

         return fi;
      }

      private string GetExtraConditions()
      {
         string retVal = "";

         foreach (Strings6Int3 item in this.loader.ExConditions)
         {
            string ctrName = "EC" + item.Number1.ToString();
            Control ctr = Functions.FindControl(ctrName, this.TbConsts);

            if (ctr != null)
            {
               string val = Functions.CrValue(ctr, "", true);

               if (!Functions.NoText(val))
               {
                  if (retVal.Length > 0)
                     retVal = retVal + "@@@";

                  retVal = string.Concat(new string[] { retVal, "E", item.Value3, "F", item.Value2, "[LTable]", SqlText(val), "'" });
               }
            }
         }

         if (!Functions.NoText(retVal))
         {
            retVal = "/F" + retVal + "/";

            // The marker depends on whether the statement contains "[objstmnt](1):", ignoring
            // case.
            if (this.loader.RpStatement.ToLower().IndexOf("[objstmnt](1):") > -1)
               retVal = "/*star*/" + retVal;
            else
               retVal = "/*where_*/" + retVal;
         }

         return retVal;
      }

      private void LoadCustomCommands()
      {
         // Commands come from "_rCmd" plus the V2078 value plus "cmnds", read through the named
         // columns.
         this.customReportCommands.LoadReportCustomCommands(
            Functions.GetTable("_rCmd" + SqlText(this.filterString2) + "cmnds", DataAccessingType.EnteryDB),
            "V1528", "V214", "V2930", "V2931", "V34");
      }

      private void IfFormControlsStillHave()
      {
         // The four inherited controls are removed from TbConsts when present, so the loops over
         // TbConsts.Controls no longer substitute their values.
         if (this.TbConsts.Controls.IndexOf(this.CurrencySearch2.searchButton) > -1)
            this.TbConsts.Controls.Remove(this.CurrencySearch2.searchButton);

         if (this.TbConsts.Controls.IndexOf(this.CurrencySearch2) > -1)
            this.TbConsts.Controls.Remove(this.CurrencySearch2);

         if (this.TbConsts.Controls.IndexOf(this.AmountField) > -1)
            this.TbConsts.Controls.Remove(this.AmountField);

         if (this.TbConsts.Controls.IndexOf(this.SortCombo) > -1)
            this.TbConsts.Controls.Remove(this.SortCombo);
      }

      private string BringUserStatement()
      {
         string result = this.loader.RpStatement;

         result = result.Replace("[*start_*]", this.FromDate2.DateValue.ToString());
         int toDate = (int)this.ClosingDate.DateValue;

         if (toDate < 3)
            toDate = 2958460;

         result = result.Replace("[*end_*]", toDate.ToString());

         // Dates and numbers go in raw, text is always quoted (an empty text gives ''), and any
         // other control is quoted when it has a value or becomes null when empty.
         foreach (Control ctr in this.TbConsts.Controls)
         {
            string ctrVl = Functions.CrValue(ctr, "", true);

            if (ctr is XtrDataDate || ctr is XtrDataNumber)
            {
            }
            else if (ctr is XtrDataText)
               ctrVl = "'" + SqlText(ctrVl) + "'";
            else if (ctrVl.Length > 0)
               ctrVl = "'" + SqlText(ctrVl) + "'";
            else
               ctrVl = "null";


            // Replacement repeats while an upper-cased search still finds the placeholder, so
            // every occurrence is filled whatever its case.
            while (result.ToUpper().IndexOf("[" + ctr.Name.ToUpper() + "]") > -1)
               result = StatementsTools.Replace(result, "[" + ctr.Name + "]", ctrVl);
         }

         foreach (ListViewItem item in this.CheckBoxes.Items)
         {
            string ky = "[" + item.Name + "]";
            byte vl = Convert.ToByte(item.Checked);

            while (result.ToUpper().IndexOf("[" + item.Name.ToUpper() + "]") > -1)
               result = StatementsTools.Replace(result, ky, vl.ToString());
         }

         return result;
      }

      private void LoadCounter()
      {
         TBReader footersReader;

         // On the first call only, the footer definitions are read and the footer is shown with
         // grid lines, a height of 75 and a caption row above each value row.
         if (this.dtFooters == null)
         {
            this.dtFooters = new List<ThreeStringsValues>();
            footersReader = Functions.GetTBReader("_rCo" + SqlText(this.tb.GetString("V2078")) + "foots", DataAccessingType.LocalMemory);

            while (footersReader.Read())
               this.dtFooters.Add(new ThreeStringsValues(footersReader.GetString("V115"), footersReader.GetString("V214"), footersReader.GetString("V216")));

            this.hasFooter = this.dtFooters.Count > 0;

            if (this.hasFooter)
            {
               this.ReportGrid.FooterVisible = true;
               this.ReportGrid.Footer.GridLines.Mode = iGGridLinesMode.Both;
               this.ReportGrid.Footer.Height = 75;
               this.ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
            }
         }

         if (!this.hasFooter)
            return;

         // After the footer reaches 5 columns, two rows are added whenever the column index is
         // unset or on the last column, and both row pointers move down by 2.
         int maxerys = 5;
         this.ReportGrid.CurFtr0 = 0; // the first foot column
         this.ReportGrid.CurFtr1 = 1; // the first foot field
         // The pointers are reset on each call, so values are placed again from the first band.
         this.ReportGrid.CurFwIx = -1;

         int toDate = (int)this.ClosingDate.DateValue;

         if (toDate < 3)
            toDate = 2958460;

         foreach (ThreeStringsValues line in this.dtFooters)
         {
            if (this.ReportGrid.Footer.Cols.Count >= maxerys && (this.ReportGrid.CurFwIx < 0 || this.ReportGrid.CurFwIx >= (this.ReportGrid.Footer.Cols.Count - 1)))
            {
               this.ReportGrid.Footer.Rows.Add();
               this.ReportGrid.Footer.Rows.Add();

               this.ReportGrid.CurFtr0 += 2;
               this.ReportGrid.CurFtr1 += 2;
               this.ReportGrid.CurFwIx = -1;
            }

            // The column index advances only from the second band on, because CurFtr0 is 0 in the
            // first band.
            if (this.ReportGrid.CurFtr0 > 0)
               this.ReportGrid.CurFwIx++;

            string fi = line.Value2.Replace("[*start_*]", this.FromDate2.DateValue.ToString()).Replace("[*end_*]", toDate.ToString());

            // Unlike BringUserStatement, every control here, dates included, is quoted when it has
            // a value and becomes null when empty; both the "[name]" and @"name" forms are
            // replaced.
            foreach (Control val in this.TbConsts.Controls)
            {
               string br = Functions.CrValue(val, "", true);

               if (br.Length > 0)
                  br = "'" + SqlText(br) + "'";
               else
                  br = "null";

               fi = fi.Replace("[" + val.Name + "]", br);
               fi = fi.Replace("@\"" + val.Name + "\"", br);
            }

            foreach (ListViewItem item in this.CheckBoxes.Items)
            {
               byte vl = Convert.ToByte(item.Checked);

               fi = StatementsTools.Replace(fi, "[" + item.Name + "]", vl.ToString());
            }

            object v = Functions.GetObject(fi, 120, DataAccessingType.Statement);
            XtrColType tps = Functions.GetValueType(v);

            // A numeric result with a Value3 uses the numeric overload; any other result is shown
            // as text and also added to the preview at the returned cell.
            if (Functions.NoText(line.Value3) == false && tps == XtrColType.Number)
               this.ReportGrid.AddFooterValue(Functions.CNumber(v), line.Value1, line.Value3);
            else
            {
               iGCell cl = this.ReportGrid.AddFooterValue(line.Value1, Functions.CString(v));

               this.AddPreviewFooterValue(line.Value1, v, cl.ColIndex, cl.RowIndex);
            }
         }
      }


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Only components owned by this form are released here; the rest is left to the base
         // Dispose.
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

     #region Visual Component definition

      /// <summary>
      /// The constructor sets this to null and InitializeComponent never creates it, so Dispose
      /// only reaches the base call.
      /// </summary>
      private IContainer components;

      /// <code>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </code>
      private void InitializeComponent()
      {
         ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
         this.SuspendLayout();
         this.TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Control;
         this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
         this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
         this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
         this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
         this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
         this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
         this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
         this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
         this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
         this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.Black;
         this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
         this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.White;
         this.TbConsts.Size = new System.Drawing.Size(286, 306);
         this.PrintView.Size = new System.Drawing.Size(868, 507);
         this.TbReport.Size = new System.Drawing.Size(868, 101);
         this.TbMoreOptions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
         this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
         this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
         this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
         this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
         this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
         this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
         this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
         this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
         this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
         this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
         this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
         this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
         this.OptionsGroup.Location = new System.Drawing.Point(0, 154);
         this.OptionsGroup.Size = new System.Drawing.Size(868, 626);
         this.TbConditions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
         this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
         this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
         this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
         this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
         this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
         this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
         this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
         this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
         this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
         this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.Black;
         this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
         this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
         this.TbConditions.Size = new System.Drawing.Size(286, 295);
         this.GrOthers.CustomColors.BackColor = System.Drawing.SystemColors.Control;
         this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
         this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
         this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
         this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
         this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
         this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
         this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
         this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
         this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
         this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
         this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
         this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.Black;
         this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
         this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.White;
         this.GrOthers.Size = new System.Drawing.Size(286, 348);
         this.GrpCustomize.Size = new System.Drawing.Size(848, 512);
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(868, 780);

         this.LoadBills = false;
         this.LoadEnteries = false;

         this.Name = "FrmReportLoader";
         this.Text = "FrmReportLoader";

         this.ViewConstsTab = true;
         this.ViewFieldsTab = true;
         this.ViewMainConstsTab = true;
         this.ViewOptionsTab = true;
         this.ViewRefreshButton = true;
         this.Controls.SetChildIndex(this.GrpCustomize, 0);
         this.Controls.SetChildIndex(this.OptionsGroup, 0);
         ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
