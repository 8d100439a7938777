/*
 * Prints a stored design layout through the HTML card printer base. Before printing,
 * Printer_PrintPage loads the ReportData table for PrintID, cancels when it is empty, applies page
 * properties and keeps rows with a ControlParent as the controls to print. Printer_CreateBlock
 * walks that list from intProperty, adding one element per row, and repeats it per row of a grid
 * source. Only these two handlers assign dtFormat, ddvFormat and intProperty, so block creation
 * relies on the before-print step having run.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing.Printing;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra.HTMLPrint;

namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    public class SpDesignPrint : HTMLCardPrinter
    {
       private DataView ddvFormat;
       public SpDesignPrint(System.Windows.Forms.Form ForForm) : base(ForForm) 
        {
            PrintID = "";
            intProperty = 0;
            blnIsA4SizeFlag_1 = false;
            AddElementPrinting(new HTMLPrintEventHandler(this.Printer_CreateBlock));
            AddBeforePrint(new System.ComponentModel.CancelEventHandler(this.Printer_PrintPage));
        }
        public string PrintID;
        /// <summary>
        /// Index of the next layout row Printer_CreateBlock turns into an element; reset to 0
        /// before each print and after each grid row.
        /// </summary>
        int intProperty;
        DataTable dtFormat;
        bool blnIsA4SizeFlag_1;

        private void Printer_PrintPage(object sender, CancelEventArgs e)
        {
            if (PrintID.CompareTo(Dalratra.Classes.InitCompany.EmptyStr) < 0)
                return;
            
            ddvFormat = new DataView(Dalratra.Classes.Functions.GetTable("ReportData" + PrintID + "ReportTable", DataAccessingType.DataReader)); ;
            ddvFormat.RowFilter = "ControlName='TEMPLATE'";
            // DataView.Table is the underlying table rather than the filtered view, so the row
            // check and FormatPageSize see every row loaded for this PrintID.
            dtFormat = ((DataTable)(ddvFormat.Table)); 

            if (dtFormat.Rows.Count < 1)
            {
                this.Pages.Clear();
                e.Cancel = true;
                return;
            }

            FormatPageSize(-1, dtFormat);

            ddvFormat.RowFilter = "ControlParent<>''";
            // Only rows whose ControlParent is not empty, reduced to name, type and parent, make
            // up the element list.
            dtFormat = Dalratra.Classes.DataFunctions.DataViewToDataTable(ddvFormat, true, new string[] { "ControlName", "ControlType", "ControlParent" });


            intProperty = 0;
        }
        
        void Printer_CreateBlock(Dalratra.Classes.SpHtmlElement CurrElement, BooleanEventArgs e)
        {
            OverOnTop = 0;

          while (intProperty<dtFormat.Rows.Count)
            {
                // The view is refiltered to the current control's name before GetControl receives
                // ddvFormat.Table together with that row's control type.
                ddvFormat.RowFilter = "ControlName = '" + Dalratra.Classes.Functions.CString(((DataTable)(dtFormat)).Rows[intProperty]["ControlName"]) + "'";
                if (AddEachChildren(HTMLPrintTools.GetControl(Frm, Dalratra.Classes.Functions.CInt(((DataTable)(dtFormat)).Rows[intProperty]["ControlType"]), ((DataTable)(ddvFormat.Table)), this), CurrElement))
                    intProperty = intProperty + 1;
                else e.Value = true;
            }
          if (SourceIsGrid) 
          {
              // For grid sources each call prints one grid row: SourceRow advances and the list
              // restarts. With 3 grid rows, e.Value stays true after rows 0 and 1 (SourceRow 1, 2)
              // and turns false after row 2.
              SourceRow++; intProperty = 0;
              e.Value = SourceRow < GridSource.Rows.Count;
          }
        }
       /// <summary>
       /// PropertyName is matched case-insensitively through ToUpper. RIGHTTOLEFT sets
       /// ReportLanguage, while PAGETYPE and DEFAULTPAGETYPE change PageSize only when intkind is
       /// -1, the only value passed here, with A4 or Custom as Set's paper kind argument.
       /// </summary>
       void FormatPageSize(int intkind, DataTable Procedure_dt)
       {
           foreach (DataRow dr_Row in Procedure_dt.Rows)
           {
               switch (Dalratra.Classes.Functions.CString(dr_Row["PropertyName"]).ToUpper())
               {
                   case "RIGHTTOLEFT":
                       ReportLanguage = (int)Dalratra.Classes.EnCoding.Val(dr_Row["PropertyValue"]);
                       break;
                   case "PAGETYPE":
                       if (intkind == -1) Dalratra.Classes.Functions.Set(ref PageSize, (int)Dalratra.Classes.EnCoding.Val(dr_Row["PropertyValue"]), System.Drawing.Printing.PaperKind.A4); /// إستخدام هذه الطباعة الخاصة وإعادة حجم الورقه بناء عليها  
                       break;
                   case "DEFAULTPAGETYPE":
                       if (intkind == -1) Dalratra.Classes.Functions.Set(ref PageSize, (int)Dalratra.Classes.EnCoding.Val(dr_Row["PropertyValue"]), System.Drawing.Printing.PaperKind.Custom);
                       break;
               }
           }
       }

       bool AddEachChildren(Dalratra.Classes.SpHtmlElement Source, Dalratra.Classes.SpHtmlElement PrtRow)
       {
           if (ExportedNotPrinted(Source) == false) return false;
           PrtRow.Body.Childs.Add(Source);
           return true ;
       }


       bool ExportedNotPrinted(Dalratra.Classes.SpHtmlElement Source)
       {
           if (blnIsA4SizeFlag_1) return true;
           return true;
       }
    }
}
