/*
 * Maps option keys and card types to form captions and storage tables, reads values from controls,
 * and applies stored property rows to controls. OptionCaption builds a translated caption from a
 * key. SetLoaderForm sets the table a design-loader form saves into, loads its design, and for
 * entry bills links the form to a date control found by field name. ApplyRowToControl reads one
 * property row, sets the matching property on a control, and records the value in a list kept in
 * the control's Tag. The static fields hold state shared by every caller of this class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using System.Data.SqlClient;

using FastColoredTextBoxNS;
using System.ComponentModel;
using System.ComponentModel.Design;

using Dalratra.Classes;
using Elegant.Ui;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;
using System.IO.Ports;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{ 
    public static partial class CustomizeTools
    {

       
        public static event EventHandler TabControlAdded;

        /// <summary>
        /// Four keys map to a fixed term name that is translated at the end. CostCenters and
        /// Projects return a caption built straight from ProgramLanguage terms and string-table
        /// pieces. Any other key falls back to a generic caption that ends with QTxt.
        /// </summary>
        public static string OptionCaption(string OptionKey, string QTxt)
        {

            // TermStr starts empty, so a key that matches no case keeps length zero and takes the
            // fallback branch.
            string TermStr = "";
            switch (OptionKey)
            {
                case "MainAccounts":

                    TermStr = "Frm_MainAccounts_Main";

                    break;
                case "SubAccounts":

                    TermStr = "Frm_SubAccounts_Main";

                    break;
                case "Stores":

                    TermStr = "Frm_Stores_Main";

                    break;

                case "Branches":

                    TermStr = "Frm_Branches_Main";

                    break;
                case "CostCenters":

                    // This returns at once and never reaches the Translator call below; each part
                    // is looked up through ProgramLanguage.Term instead.
                    return ProgramLanguage.Term("frm_") + StringTable.StringTable.GetString2(8186)
                        + ProgramLanguage.Term(StringTable.StringTable.GetString2(917988)) + StringTable.StringTable.GetString2(1402)
                        + ProgramLanguage.Term(StringTable.StringTable.GetString2(918018)) + StringTable.StringTable.GetString2(8254);

                case "Projects":

                    return ProgramLanguage.Term("frm_") + StringTable.StringTable.GetString2(8186)
                        + ProgramLanguage.Term(StringTable.StringTable.GetString2(918096)) + StringTable.StringTable.GetString2(8222)
                        + ProgramLanguage.Term(StringTable.StringTable.GetString2(918128)) + StringTable.StringTable.GetString2(8254);

            }


            // For example, "Stores" gives "Frm_Stores_Main", which goes to Translator.Term. A key
            // such as "Items" matches no case, so the caption is the translated "frm_" term plus a
            // string-table piece plus QTxt.
            if (TermStr.CLen() > 0)
                return Translator.Term(TermStr);
            else
                return Translator.Term("frm_") + StringTable.StringTable.GetString2(8186) + QTxt;

        }

        /// <summary>
        /// Return Control Value
        /// </summary>
        public static object ControlValue(Control Cr)
        {
            // A null control yields null. Otherwise the work goes to the ControlValue extension on
            // the control.
            object retObj = null;
           if(Cr != null )
           {
                retObj = Cr.ControlValue();
           }
                   
           return retObj ;
           
        }

        /// <summary>
        /// Static fields, so one value is shared by all callers.
        /// </summary>
        public static DataFormDesignLoader _tmpFrmToLoad = null;
      
           public static bool EventsPrepared =false ;

           static EventHandler controlPreparedHandler;
           static ImageList fieldsImages = null;

           /// <summary>
           /// Dialog loader forms skip the table mapping and go straight to LoadDialogProperties.
           /// </summary>
           public static void SetLoaderForm(FrmDialogLoader Frm)
           {
               LoadDialogProperties(Frm);
           }

           /// <summary>
           /// SaveInTable is set before LoadFormDesign is called. Card types with no case here
           /// leave SaveInTable as it was.
           /// </summary>
           public static void SetLoaderForm(DataFormDesignLoader Frm)
            {
                switch(Frm.CardType )
                {
                    
                    // Users are the only card type here that also sets GuideField.
                    case ICardType.Users:
                        Frm.SaveInTable = "rts_Users";
                        Frm.GuideField = "BRANCHSTORE";
                        break;

                    case ICardType.NormalAccounts:
                        Frm.SaveInTable = "rts_NormalAcc";
                        break;
                    case ICardType.Category :
                        Frm.SaveInTable = "rt_Category";
                        break;
                    case ICardType.ArchiveCards:
                        Frm.SaveInTable = "ArchiveCards";
                        break;
                    case ICardType.AgentsCards :
                        Frm.SaveInTable = "rm_Agents";
                        break;
                    case ICardType.CostCenters :
                        Frm.SaveInTable = "rma_CostCenters";
                        break;
                    case ICardType.Branches :
                        Frm.SaveInTable = "rma_Branches";
                        break;
                    case ICardType.Projects  :
                        Frm.SaveInTable = "rma_Projects";
                        break;
                    case ICardType.Items :
                        Frm.SaveInTable = "rm_Items";
                        break;
                    case ICardType.ItemsGroups :
                        Frm.SaveInTable = "rm_ItemsGroups";
                        break;
                    case ICardType.Stores :
                        Frm.SaveInTable = "rma_Stores";
                        break;
                    case ICardType.EntryBonds :
                        Frm.SaveInTable = "rs_EntryBonds";
                        break;
                    case ICardType.CreditCards :
                        Frm.SaveInTable = "rs_CreditCardEntry";
                        break;


                    // Entry bills and stock transfers share one table.
                    case ICardType.EntryBills  :
                    case ICardType.StockTransfer  :
                        Frm.SaveInTable = "rs_EntryBill";
                        break;
                }

                LoadFormDesign(Frm);

                Control sCtr = null ;

               // Only entry bills look up a control, by its save-in field "CURRTYPE". For every
               // other card type sCtr stays null.
               switch (Frm.CardType)
               {
                   case ICardType.EntryBills :
                       sCtr = Functions.FindControlBySaveInField("CURRTYPE", Frm);
                       break;

               }

               // DataDateControl is set only when the found control is an XtrDataDate. A null or
               // different control leaves it unchanged.
               if (sCtr is XtrDataDate) Frm.DataDateControl = (XtrDataDate )sCtr;
              

           }

           /// <summary>
           /// The property type read from the row picks the case. Types 0 to 3 each add one entry
           /// to the Tag list, so values from repeated calls build up in order. Any other type
           /// changes nothing on the control and adds no entry.
           /// </summary>
           private static void ApplyRowToControl(Control Ctr, DataRow Row)
           {
               int PropType = (int)EnCoding.Val(Row[StringTable.StringTable.GetString2(7472)]);

               // A control whose Tag has no text gets a new list. Otherwise the existing Tag is
               // used as the list and appended to.
               if (Functions.NoText(Ctr.Tag)) Ctr.Tag = new List<ObjectAndInt>();
               List<ObjectAndInt> PropList = (List<ObjectAndInt>)Ctr.Tag;

               switch (PropType)
               {
                   // Type 0 sets the control text and the button Word to the same string and
                   // records the raw PropertyValue.
                   case 0:
                       Ctr.Text = Functions.CString(Row["PropertyValue"]);
                       ((XtrButton)Ctr).Word = Ctr.Text;
                       PropList.Add(new ObjectAndInt(Row["PropertyValue"], PropType));
                       break;

                   // Type 1 records an integer for any control, but applies it as MyCommand only
                   // when the control is an XtrButton.
                   case 1:
                       PropList.Add(new ObjectAndInt(Functions.CInt(Row[StringTable.StringTable.GetString2(7504)]), PropType));
                       if (Ctr is XtrButton)
                           ((XtrButton)Ctr).MyCommand = (FormCommand)Functions.CInt(Row[StringTable.StringTable.GetString2(7504)]);
                       break;

                   // Type 2 is only recorded; no control property changes.
                   case 2:
                       PropList.Add(new ObjectAndInt(Row["PropertyValue"], PropType));
                       break;

                   // Type 3 sets the check state from a boolean and records that boolean.
                   case 3:
                       ((Dalratra.Controls.Ribbon.XtrCheckBox)Ctr).Checked = Functions.CBoolean(Row[StringTable.StringTable.GetString2(7504)]);
                       PropList.Add(new ObjectAndInt(Functions.CBoolean(Row[StringTable.StringTable.GetString2(7504)]), PropType));
                       break;
               }

               Ctr.Tag = PropList;
           }
    }

  
}
