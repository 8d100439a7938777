/*
 * Saves the current setting of each input control on a form as database rows so the settings can
 * be restored later. SaveDataControlsValues writes a header row keyed by a fresh GUID, then
 * SaveControlOption walks the control tree and dispatches on each control's Tag to a per-type
 * saver. Each saver inserts a DataEntryDataOption row for the control under that GUID, reads back
 * the newest DataOptionID, and attaches DataEntryDataOptionDetail rows holding the value. The
 * ControlsAdjustment and OfflineTools helpers are created lazily and shared through this static
 * class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Report.ForFastReport;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses {
    public static partial class DataEntryMethods {

        private static ControlsAdjustment Adjustment;
        /// <summary>
        /// Created on the first read and then reused by every later caller; no lock guards the
        /// creation, so concurrent first reads could each build an instance.
        /// </summary>
        public static ControlsAdjustment ControlsAdjustment {
            get {
                if ( Adjustment == null )
                    Adjustment = new ControlsAdjustment( );
                return DataEntryMethods.Adjustment;
            }

        }

        private static OffliceDataMethods OfficeData;
        /// <summary>
        /// Same lazy pattern as ControlsAdjustment: built once on first access, then returned
        /// unchanged.
        /// </summary>
        public static OffliceDataMethods OfflineTools {
            get {
                if (OfficeData == null) 
                    OfficeData = new OffliceDataMethods();
                return OfficeData;
            }

        }

        private static int Counter;
        private static List<string> PendingNames;
        private static FastPreview Preview;
        static yFastCardViewLoader cardViewLoader;
        static DataForm dataEntryForm;
        static bool dataLoaded;
        public static string NewCardTempText = "";
        public  static bool InShowData;
        static bool isOfflineSaving;
        private static List<ThreeStringsValues> pendingEntries;
        static string LastGuide, LastSource;
        static EventHandler dataSavedHandler;

        /// <summary>
        /// Entry point for saving a form's settings: one header row, then one option record per
        /// tagged control found under the form.
        /// </summary>
        public static void SaveDataControlsValues(XtrForm Frm ,string AsName) {
            // The GUID is the only link between the header row and every option row written by
            // SaveControlOption, so the same value must be passed down.
            var HeadID = Guid.NewGuid().ToString();
            var FormName = Frm.Name;
            // Runs the statement built from the QR text and the form name before the new header is
            // inserted.
            Functions.ExcuteThis(QR.UnSavedFilesForAutoSave + FormName + "");
            // Apostrophes in AsName are doubled so the name can sit inside a SQL string literal,
            // and a null name is stored as an empty one.
            Functions.InsertValues(33, SQL.TransDetail, string.Concat(new[] {
                    "", HeadID, "", FormName, "", (AsName ?? "").Replace("'", "''"), ""
                }));
            // The walk starts at the form itself, whose own Tag is checked like any other
            // control's.
            SaveControlOption(Frm, HeadID);
            
        }

        /// <summary>
        /// A control whose Tag matches a case is saved and the method returns without visiting its
        /// children, so nested controls inside a matched control are never saved on their own. Any
        /// other Tag falls through to the loop at the end, which recurses into the children; a
        /// plain panel holding a "ComboMask" control therefore reaches SaveComboOption through that
        /// loop.
        /// </summary>
        public static void SaveControlOption(Control Cr ,string OpID) {
            var tag = Cr.Tag.ToStr();
            switch ( tag ) {
                case "PossitiveNumber":
                case "NegativeNumber":
                    SaveNumericOption((XtrNumeric) Cr ,OpID);
                    return;
                case "NewDDItem":
                    InsertDropDownRecord((SpDropDown) Cr ,OpID);
                    return;

                case "ActiveMask":
                case "InActiveMask":
                    InsertControlRecord(Cr ,OpID);
                    return;

                case "ObdavoLocateText":
                    InsertSearchDataRecord((XtrSearchData) Cr ,OpID);
                    return;

                case "InActiveCheck":
                    InsertCheckBoxRecords((StyledCheckBoxes) Cr ,OpID);
                    return;

                case "ComboMask":
                    SaveComboOption((EnterComboData) Cr ,OpID);
                    return;

                case "StyledDataGrid":
                    ExportGridRows((ObdavoReportGrid) Cr ,OpID);
                    return;

                case "ComboDataLocate":
                    SaveDataComboOption((XtrDataCombo) Cr ,OpID);
                    return;

                case "InActiveCheckBox":
                    SaveCheckBoxOption((XtrCheckBox) Cr ,OpID);
                    return;

                // LogicCheckBox controls are neither saved nor searched for children.
                case "LogicCheckBox":
                    return;
                case "Color":
                    SaveColorOption((XtrDataColor)Cr,OpID);
                    return;
                
            }
            // Reached only for tags no case handled.
            foreach ( Control item in Cr.Controls )
                SaveControlOption(item ,OpID);
        }

        /// <summary>
        /// Writes one option header for the grid. Each column then gets three detail rows in a
        /// fixed order: visibility as 0 or 1, width, and display order. One more row is added for
        /// each grouped column.
        /// </summary>
        static void ExportGridRows(ObdavoReportGrid c, string e) {
            

            Functions.InsertValues(34, "DataEntryDataOption", string.Concat(new[] {
                "", e, "", c.Name, ""
            }));
            // The header's id is not returned by the insert, so the highest DataOptionID is read
            // back and taken as the row just written.
            var cnt = (int)Functions.GetNumber("Select top(1) DataOptionID from DataEntryDataOption Order By DataOptionID desc", DataAccessingType.INT);
            foreach (iGCol grCol in c.Details.Cols) {
                Functions.InsertValues(35, "DataEntryDataOptionDetail", string.Concat(new string[] {
                    "", cnt.ToString(), "", Functions.CString(grCol.Key),
                    "", Convert.ToByte(grCol.Visible).ToString()
                }));
                Functions.InsertValues(35, "DataEntryDataOptionDetail", string.Concat(new string[] {
                    "", cnt.ToString(), "", Functions.CString(grCol.Key),
                    "", grCol.Width.ToString()
                }));
                Functions.InsertValues(35, "DataEntryDataOptionDetail", string.Concat(new string[] {
                    "", cnt.ToString(), "", Functions.CString(grCol.Key),
                    "", grCol.Order.ToString()
                }));
            }
            // Each group entry stores a column index, which is mapped back to that column's Key;
            // grouping by the third column gives ColIndex 2 and writes Cols[2].Key.
            for (int i = 0; i < c.Details.GroupObject.Count; i++) {
                Functions.InsertValues(35, "DataEntryDataOptionDetail", string.Concat(new string[] {
                    "", cnt.ToString(), "",
                    Functions.CString(c.Details.Cols[c.Details.GroupObject[i].ColIndex].Key),
                    ""
                }));
            }

        }

        static void SaveColorOption(XtrDataColor c,string e) {
            // PeachPuff, Empty and Transparent are treated as no colour chosen, so no option row
            // is written at all for them.
            if(c.Value.Equals(Color.PeachPuff) || c.Value.Equals(Color.Empty) || c.Value.Equals(Color.Transparent))return;
            Functions.InsertValues(34, "DataEntryDataOption", string.Concat(new[] {
                "", e, "", c.Name, ""
            }));
            var cnt = (int)Functions.GetNumber("Select top(1) DataOptionID from DataEntryDataOption Order By DataOptionID desc",DataAccessingType.INT);
            // The colour is kept as its signed ARGB integer; Color.Red is stored as -65536 because
            // 0xFFFF0000 read as an int is negative.
            Functions.InsertValues(35, "DataEntryDataOptionDetail", cnt.ToString() + "" + c.Value.ToArgb().ToString());
        }

        static void SaveDataComboOption(XtrDataCombo c, string e) {
            Functions.InsertValues(34, "DataEntryDataOption", string.Concat(new[] {
                "", e, "", c.Name, ""
            }));
            var cnt = (int)Functions.GetNumber("Select top(1) DataOptionID from DataEntryDataOption Order By DataOptionID desc",DataAccessingType.INT);
            // Only the position in the list is stored, not the item text, so restoring depends on
            // the list having the same order.
            Functions.InsertValues(35, "DataEntryDataOptionDetail", cnt.ToString() + "" + c.SelectedIndex);
        }

        static void SaveCheckBoxOption(XtrCheckBox c, string e) {
            Functions.InsertValues(34, "DataEntryDataOption", string.Concat(new[] {
                "", e, "", c.Name, ""
            }));
            var cnt = (int)Functions.GetNumber("Select top(1) DataOptionID from DataEntryDataOption Order By DataOptionID desc",DataAccessingType.INT);
            // Convert.ToByte turns the checked state into 1 or 0.
            Functions.InsertValues(35, "DataEntryDataOptionDetail", cnt.ToString() + "" + Convert.ToByte(c.Checked).ToString());
        }

        static void SaveComboOption(EnterComboData c, string e) {
            Functions.InsertValues(34, "DataEntryDataOption", string.Concat(new[] {
                "", e, "", c.Name, ""
            }));
            var cnt = (int)Functions.GetNumber("Select top(1) DataOptionID from DataEntryDataOption Order By DataOptionID desc",DataAccessingType.INT);
            // Like the data combo, the selected position is stored rather than the chosen value.
            Functions.InsertValues(35, "DataEntryDataOptionDetail", cnt.ToString() + "" + c.SelectedIndex);
        }

        static void SaveNumericOption(XtrNumeric c, string e) {
            Functions.InsertValues(34, "DataEntryDataOption", string.Concat(new[] {
                "", e, "", c.Name, ""
            }));
            var cnt = (int)Functions.GetNumber("Select top(1) DataOptionID from DataEntryDataOption Order By DataOptionID desc",DataAccessingType.INT);
            // The numeric value is stored as text from its ToString form.
            Functions.InsertValues(35 ,"DataEntryDataOptionDetail" ,cnt.ToString() + "" + c.Value.ToString());
        }
    }
}
