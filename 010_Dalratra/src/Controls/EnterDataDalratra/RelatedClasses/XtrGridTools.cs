/*
 * Static grid helpers for xGrid controls. They write a grid's font, colours, sort and column
 * layout to style tables with SQL built as text, open a column searcher, and build the grid's
 * popup menu. PreparexGridContext creates that menu, and PreparexGridTegContext and
 * PrepareGridContextItem then work on it or its items.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrPopup;
using Elegant.Ui;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrPopup;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
   public static partial class XtrGridTools
   {
      /// <summary>
      /// Where the value goes depends on RestrictDataTransfer: it is either kept in PendingText or
      /// passed to General.ExecuteWO.
      /// </summary>
      private static void StoreTransferValue(string param)
      {
         try
         {
            if (DatabaseProperties.RestrictDataTransfer) PendingText=param;
            else  General.ExecuteWO(param);
         }
         catch
         {
            // Any exception is swallowed and reported only through a message box, so callers never
            // see the failure.
            Functions.MsgBox("لم يتم تسجيل التعديل في قاعدة البيانات"); 
         }
      }

      private static string LoadTransferValue()
      {
         // Reads back from the same place StoreTransferValue writes to under the same flag, so
         // both must see the same flag value.
         if (DatabaseProperties.RestrictDataTransfer) return PendingText;
         return General.GetString(); 
      }

      private static string SqlText(string value)
      {
         // Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
         // becomes O''Neil; null is returned unchanged.
         return value == null ? value : value.Replace("'", "''");
      }

      public static void SearchinGrid(xGrid Grd)
      {
         xGridSearcher Sr= new xGridSearcher(Grd);
         // PrepareMe runs before the column list is filled.
         Sr.PrepareMe();
         foreach (iGCol C in Grd.Cols)
         {
            // The "*" column is left out of the list; every other column is added checked, by key
            // and caption.
            if (C.Key == "*") continue;
            Sr.TvCols.Items.Add(Functions.CString(C.Key), Functions.CString(C.Text), 0).Checked = true;
         }
         Sr.Show(Grd.Parent);
      }
     

      public static void SaveStyle(xGrid Cr, string ForUser, bool CustomsAreSame)
      {
         // The style key is WindowKey, falling back to the parent control's name when WindowKey is
         // empty.
         string fz=SqlText(Cr.WindowKey.Length > 0 ? Cr.WindowKey : Cr.Parent.Name);
         if (Functions.GetNumber("Select Count(*) from "+eUser.tStyles+" Where _key='"+fz+"'", DataAccessingType.Scalar)==0 )
            Functions.ExcuteThis("Insert Into "+eUser.tStyles+" (_key) Values ('" + fz + "')"); 
         // Clears earlier rows for this key and grid. When CustomsAreSame is true the user filter
         // is dropped, so rows for every user are removed and the new rows carry no ForUserID.
         Functions.ExcuteThis("Delete From PropertySave Where _key='" + fz + "' and StyleDesign='" + SqlText(Cr.Name) + "'" + (CustomsAreSame ? "" : " and ForUserID='" + SqlText(ForUser) + "'"));
         Functions.InsertValues(52, "_key,StyleDesign,Column3" + (CustomsAreSame ? "" : ",ForUserID") + ",Column4", "'" + fz + "','" + SqlText(Cr.Name) + "','GridFontSize'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + Cr.Font.Size + "'", true);
         // Colours are stored as ARGB integers in text form.
         Functions.InsertValues(52, "_key,StyleDesign,Column3" + (CustomsAreSame ? "" : ",ForUserID") + ",Column4", "'" + fz + "','" + SqlText(Cr.Name) + "','GridBackColor'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + Cr.BackColor.ToArgb().ToString() + "'", true);
         Functions.InsertValues(52, "_key,StyleDesign,Column3" + (CustomsAreSame ? "" : ",ForUserID") + ",Column4", "'" + fz + "','" + SqlText(Cr.Name) + "','GridForeColor'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + Cr.ForeColor.ToArgb().ToString() + "'", true);
         if (Cr.EditableMode)
         {
            string[] Srt=((XtrEditableGrid) Cr).ColumnsSort;
            // Sort is saved only when the first sort entry has text.
            if (Srt.Length>0 && !Functions.NoText (Srt[0]))
            {
               string ss="";
               // Empty entries are skipped and the rest joined with "|", e.g. {"Name","","Date"}
               // gives "Name|Date".
               for (int i=0; i< Srt.Length;i++)
               {
                  if (!Functions.NoText(Srt[i]))
                  {
                     if (ss.Length>0) ss+= "|";
                     ss+= Srt[i];
                  }
               }
               // Joined text of a single character is not written.
               if (ss.Length>1)
               {
                  Functions.InsertValues(52, "_key,StyleDesign,Column3" + (CustomsAreSame ? "" : ",ForUserID") + ",Column4", "'" + fz + "','" + SqlText(Cr.Name) + "','Sort'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + SqlText(ss) + "'", true); 
               }
            }
         }
         bool Jkl=false;
         foreach (iGCol C in Cr.Cols)
         {
            Functions.InsertValues(52, "_key,StyleDesign,Column3" + (CustomsAreSame ? "" : ",ForUserID") + ",Column2,Column4", "'" + fz + "','" + SqlText(Cr.Name) + "','ColWidth'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + SqlText(C.Key) + "','" + C.Width.ToString() + "'", true); 
            // Visibility is stored as 1 or 0.
            Functions.InsertValues(52, "_key,StyleDesign,Column3" + (CustomsAreSame ? "" : ",ForUserID") + ",Column2,Column4", "'" + fz + "','" + SqlText(Cr.Name) + "','ColVisible'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + SqlText(C.Key) + "','" + Convert.ToByte(C.Visible).ToString() + "'", true); 
            // Jkl latches at the first column whose display Order differs from its Index, and
            // every later column also writes ColOrder. With orders 0,1,3,2, only the columns at
            // indexes 2 and 3 are written.
            if (C.Index!=C.Order || Jkl)
            {
               Jkl=true; 
               Functions.InsertValues(52, "_key,StyleDesign,Column3" + (CustomsAreSame ? "" : ",ForUserID") + ",Column2,Column4", "'" + fz + "','" + SqlText(Cr.Name) + "','ColOrder'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + SqlText(C.Key) + "','" + C.Order.ToString() + "'", true);

            }

         }

      }
      public static void PreparexGridContext(xGrid Grd)
      {
         // Any previous Ctnx is replaced with a new menu.
         Grd.Ctnx = new XtrPopupMenu();
         Grd.Ctnx.AddItem(AddToolBox(Grd), false);
         Grd.Ctnx.AddItem(new XtrGridColumnsHider(Grd), false);
         if (Grd.EditableMode)
         {
            B1xGrid Cx = new B1xGrid();
            Cx.PrepareMe(Grd, true);
            Grd.Ctnx.AddItem(Cx, true);
         }
         for (int i = 0; i < Grd.MenuItems.Items.Count; i++)
         {
            Grd.Ctnx.AddItem(Grd.MenuItems.Items[i], true);
         }
         // PrepareMe runs only after all items have been added.
         Grd.Ctnx.PrepareMe();

      }

      public static void PreparexGridTegContext(xGrid Grd)
      {
         // Appends to the existing Ctnx without creating one, so Ctnx must already be assigned.
         // Only items whose Tag has text are added.
         for (int i = 0; i < Grd.MenuItems.Items.Count; i++)
         {
            if (!Functions.NoText(Grd.MenuItems.Items[i].Tag)) Grd.Ctnx.AddItem(Grd.MenuItems.Items[i],true);
         }
         Grd.Ctnx.PrepareMe();
      }
      public static void PrepareGridContextItem(ToolStripControlHost Itm)
      {
         string Gh = Itm.Control.Tag as string;
         // A tag that is not a string, or one that is neither the toolbox nor the column-hider ID,
         // leaves the item unchanged.
         if (Gh != null)
         {
            if (Gh == eTagIDs.ToolBox)
            {
               ((xGridToolBox) Itm.Control).PrepareMe(); 
               return;
            }
            if (Gh != eTagIDs.ColumnHider) return;
            // The column hider is kept in the menu with a height of zero.
            Itm.Control.Height = 0; 
         }
      }
   }
}
