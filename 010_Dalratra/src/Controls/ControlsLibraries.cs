/*
 * Shared static helpers for WinForms controls. They build a control's context menu on first use
 * and add translated items to it, copy layout between controls, classify a control, and turn rows
 * of the crprop table into a keyed property collection. GetPtoperties reads the rows in the order
 * the query returns them. It carries one flag from row to row, so whether grid rows are kept
 * depends on a RELATEDCOLUMNACTUAL row coming earlier. AddGeneralTools builds on AddMenuItem, and
 * GetPtoperties passes grid rows to AddGridRelatedItem.
 */
#region Namespace Importing...

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;

using Dalratra.Controls.EnterDataXtra;

using Dalratra.Forms.InheritsXtra;

using XPExplorerBar;
using Dalratra.Forms.InheritsDalratra;

#endregion

namespace Dalratra.Controls
{
    public static partial class ControlsLibraries
    {
        // Names of the form-design tables that CardPrenter reads (ControlsLibraries.Tables.X); the values are not in the tree,
        // each holds its own name.
        public static class Tables
        {
            public const string Sys_Form_DT = "Sys_Form_DT";
            public const string Sys_Form_Parameter_DT = "Sys_Form_Parameter_DT";
        }

        #region ControlProperties

        #region Temp8

        public static DataForm TempOpenForm;
        
        #endregion

        #region Temp9

        private static bool breakValuesEvents = false;
        private static FormDataEntryDalratra activeEntryForm;
        
        
        #endregion


        #region ListSorter

        
        public static bool InChange;
        private static Cursor cachedDragCursor = null;
        
        #endregion

      
        #endregion


        public static XtrSearchData CurrentSrhCr;
        
        private static ListViewItemSelectionChangedEventHandler listViewSelectionHandler;


        /// <summary>
        /// Gives the active control of whichever form the main form recorded as last active, or
        /// null when no form is recorded, so callers must handle null.
        /// </summary>
        public static Control LastActiveControl
        {
            get
            {
                Form FF = Launcher.ProgramEntry.MainForm.LastActiveForm;
                if (FF != null) return FF.ActiveControl;
                return null;
            }
        }

        public static ControlType TypeOfControl(Control Cr)
        {
            // Only number boxes and data grids are recognised; any other control, including null,
            // falls through to ControlType.None.
            if (Cr is XtrDataNumber) return ControlType.NumberBox;
            else if (Cr is XtrEnterDataGrid) return ControlType.Grid;
            else return ControlType.None;
        }


        /// <summary>
        /// Copies layout only (position, size and anchoring); docking, text and every other
        /// property on ToCr stay as they are.
        /// </summary>
        public static void CopyControlProperties(Control FromCr, Control ToCr)
        {
            ToCr.Location = FromCr.Location;
            ToCr.Size = FromCr.Size;
            ToCr.Anchor = FromCr.Anchor;
        }
        
        #region ControlDataTaggingProperties


        public static void AddGeneralTools(ListView Lv)
        {
            // The selector keeps a reference to the list view, and the two menu items below hold
            // delegates to its handlers, which keeps it alive as long as those items exist.
            ListViewSelector Selector = new ListViewSelector();
            Selector.listView = Lv;

            AddMenuItem(Selector.listView, ProgramLanguage.Space_Key, null).Click += new EventHandler(Selector.SelectAll);

            AddMenuItem(Selector.listView, ProgramLanguage.CtrlC_Key, null).Click += new EventHandler(Selector.DeselectAll);

        }
        
        #endregion




        public static ToolStripMenuItem AddMenuItem(Control Cr, string Trm, Image icn)
        {
            // The menu is created only when the control has none, so repeated calls add to the
            // same strip; a strip that already exists keeps its own RightToLeft setting.
            if (Cr.ContextMenuStrip == null)
            {
                ContextMenuStrip MyStripper = new ContextMenuStrip();
                MyStripper.RightToLeft = ProgramProperties.RightToLeft;
                Cr.ContextMenuStrip = MyStripper;
            }

            ToolStripMenuItem DD = new ToolStripMenuItem();
            // Trm is a language key that is translated through ProgramLanguage.Term, not text that
            // is shown as given.
            DD.Text = ProgramLanguage.Term(Trm);
            DD.RightToLeft = ProgramProperties.RightToLeft;
            DD.Image = icn;
            Cr.ContextMenuStrip.Items.Add(DD);
            return DD;
        }

        /// <summary>
        /// Reads the stored properties of a control from the database
        /// </summary>
        /// <param name="CrID"></param>
        /// <param name="CrTp"></param>
        /// <param name="CDv"></param>
        /// <returns></returns>
        public static StringAndObjectCollection GetPtoperties(int CrID, int CrTp, TBReader CDv)
        {
            // Set once a RELATEDCOLUMNACTUAL row has been read and never cleared, so grid rows
            // read before that point are dropped. The query has no ORDER BY, so the result follows
            // the row order the database returns.
            bool cond = false;
            StringAndObjectCollection ret = new StringAndObjectCollection();
            foreach (DataRow Dr in CDv.GetTable(@"SELECT * FROM crprop WHERE cntrlmid = " + CrID).Rows)            
            {
                switch (Functions.CString(Dr["PropertyName"]).ToUpper())
                {                                       
                    case "LISTINDEX":                                                
                        {
                            if(Functions.IsNumber(Dr["PropertyValue"])) ret[Functions.CString(Dr["PropertyName"])] = Dr["PropertyValue"]; 
                            break;
                        }                                       
                    // These values, like LISTINDEX above, are kept only when the stored value
                    // passes Functions.IsNumber; a non-numeric value is skipped without any
                    // warning.
                    case "GRIDHEADERHEIGHT":
                    case "RIGHTTOLEFT":
                    case "BTNHEIGHT":
                    case "GRIDFLAGS":
                        {
                            if (Functions.IsNumber(Dr["PropertyValue"])) ret[Functions.CString(Dr["PropertyName"])] = Dr["PropertyValue"];
                            break;
                        }
                    case "AUDITORTABIND":
                    case "BUTTONCOLOR":
                    case "DATA":
                    case "NUMDAYVALIDITY":
                    case "TABNUMCHANGE":
                    case "TABINDEXWORKFLOW":
                    case "TABPARENTAUDIT":
                    case "TABTHEMEBASEDIND":
                    case "TICK":
                    case "TICKWIDTH":                           
                        {
                            ret[Functions.CString(Dr["PropertyName"])] = Dr["PropertyValue"];                           
                            break;
                        }
                    // For non-grid controls the value is stored directly. For grids it goes into a
                    // related group keyed by fontColor, and only after a RELATEDCOLUMNACTUAL row
                    // has been read.
                    case "CLOSEBUTTONS":
                        {
                            if (CrTp != (int)ControlType.Grid)
                            ret[Functions.CString(Dr["PropertyName"])] = Dr["PropertyValue"];                           
                            else if (cond) AddGridRelatedItem(ret, Dr);
                            break;
                        }
                    case "RELATEDCOLUMNACTUAL":
                        {
                            cond = true;
                            ret[Functions.CString(Dr["PropertyName"])] = Dr["PropertyValue"];
                        }
                        break;
                    default:
                        // For list boxes each unlisted property is stored, and its value is also
                        // added to a related collection named after the property, with
                        // Functions.IsNull of bgColor and fontColor as the entry. Several rows
                        // with the same name therefore build up one lookup. Controls that are
                        // neither list boxes nor grids show a warning with the upper-cased
                        // property name.
                        if (CrTp == (int)ControlType.ListBox)
                         {
                             ret[Functions.CString(Dr["PropertyName"])] = Dr["PropertyValue"];                             
                             StringAndObjectCollection R = ret.GetRelatedItem(Functions.CString(Dr["PropertyName"]));
                             if (R == null) R = new StringAndObjectCollection();
                             R[Functions.CString(Dr["PropertyValue"])] = Functions.IsNull(Dr["bgColor"], Dr["fontColor"]);
                             ret.SetRelatedItem(R, Functions.CString(Dr["PropertyName"]));
                         }                         
                         else if (CrTp == (int)ControlType.Grid)
                         {
                             if (cond) AddGridRelatedItem(ret, Dr);
                         }
                         else ProgramContainer.MyClass.AskUser(Functions.CString(Dr["PropertyName"]).ToUpper(), MessageIconTypes.Warning);
                         break;
                }                
            }
            return ret;
        }

        private static void AddGridRelatedItem(StringAndObjectCollection ret, DataRow Dr)
        {
            // Groups grid rows by the integer in fontColor. For example, a row with fontColor 3,
            // PropertyName Width and value 80 becomes the entry Width=80 in the related collection
            // under key "3", reusing that collection if an earlier row created it.
            int ID  = Functions.CInt(Dr["fontColor"]);
            string Key = ID.ToString();
            StringAndObjectCollection R = ret.GetRelatedItem(Key);
            if (R == null) R = new StringAndObjectCollection();                                 
            R[Functions.CString(Dr["PropertyName"])] = Dr["PropertyValue"];
            // Stored back after the edit, because a collection created just above is not yet
            // attached to ret.
            ret.SetRelatedItem(R, Key);
        }

    }


}
