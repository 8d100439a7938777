/*
 * Copies saved designer settings onto form controls, where each settings row pairs a PropertyName
 * with a PropertyValue. Each control kind has its own method that switches on the cleaned name and
 * converts the value to the type that property needs. SetCustom keeps one value per integer ID in
 * a list attached to a control. Small holder types carry an index with a control, a group box, or
 * a form and row pair whose method matches an event handler signature.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Sets, replaces or removes the entry for iID in the control's list. For example, with
        /// entries (A,1) and (B,2), a call with ID 2 and value C replaces (B,2) with (C,2), and a
        /// call with ID 2 and an empty value removes it. When no entry has the ID, the value is
        /// appended.
        /// </summary>
        private static void SetCustom(Control sender, int iID, object oValue)
        {
            // The "as" cast yields null both when nothing is stored and when the stored object is
            // not a List<ObjectAndInt>; either way a new empty list is attached below.
            var Customs = sender.Custom() as List<ObjectAndInt>;
            if (Customs == null)
            {
                sender.SetCustom(new List<ObjectAndInt>());
            }
            // The list is read back from the control after the possible reset, so the direct cast
            // here always finds a list.
            var L = (List<ObjectAndInt>)sender.Custom();
            bool found = false;
            for (int i = 0; i <= L.Count - 1; i++)
            {
                if (L[i].Int == iID)
                {
                    if (oValue.NoText())
                        L.RemoveAt(i);
                    else
                        L[i] = new ObjectAndInt(oValue, iID);
                    found = true;
                    // Only the first entry with the ID is changed. Because this method adds only
                    // when no match exists, IDs stay unique as long as entries are added only
                    // through it.
                    break;
                }
            }
            if (!found)
                L.Add(new ObjectAndInt(oValue, iID));
            // The list is stored back on the control even when it was changed in place.
            sender.SetCustom(L);
        }

        /// <summary>
        /// Names not listed in the switch are ignored, so unknown or newer settings leave the
        /// control unchanged.
        /// </summary>
        private static void ApplyImageBoxProperties(DesignImageBox c, DataRow dr2)
        {
            switch (dr2.CText("PropertyName").CleanSymbols())
            {
                case "StartLoc":
                    c.DefaultLocation = dr2.CString("PropertyValue");
                    break;
                case "PicLoc":
                    // The text value is parsed into a Point before it is assigned.
                    c.AssignPoint(dr2.CText("PropertyValue").CPoint());
                    break;
                case "SaveMethod":
                    // The integer is narrowed to a byte.
                    c.SaveMethod = (byte)dr2.CInt("PropertyValue");
                    break;
                case "AllowDuplicate":
                    c.AllowDuplicate = dr2.CBoolean("PropertyValue");
                    break;
                case "SQLField":
                    c.SaveInField = dr2.CString("PropertyValue");
                    break;
                case "AttPic":
                    c.AttPic = dr2.CString("PropertyValue");
                    break;
                case "GetFromScanner":
                    c.GetFromScanner = dr2.CBoolean("PropertyValue");
                    break;
                case "UserFunction":
                    c.MyFunction = dr2.CString("PropertyValue");
                    break;
                case "FileType":
                    c.FileType = dr2.CInt("PropertyValue");
                    break;
            }
        }

        /// <summary>
        /// Some names map to properties with other names. For a text box, PicLoc sets the label
        /// width, while for an image box it sets a point.
        /// </summary>
        private static void ApplyTextBoxProperties(DesignTextBox c, DataRow dr2)
        {
            switch (dr2.CText("PropertyName").CleanSymbols())
            {
                case "EnabLanguage":
                    c.LanguageExceptions = dr2.CBoolean("PropertyValue");
                    break;
                case "String01":
                    c.KeyValue01 = dr2.CString("PropertyValue");
                    break;
                case "AutoComplateStatement":
                    c.AutoComplateStatement = dr2.CString("PropertyValue");
                    break;
                case "AllowUpdateData":
                    c.AllowUpdateData = dr2.CBoolean("PropertyValue");
                    break;
                case "ClearOnNew":
                    c.ClearOnNew = dr2.CBoolean("PropertyValue");
                    break;
                case "AutoFind":
                    c.AutoFind = dr2.CBoolean("PropertyValue");
                    break;
                case "SizeLoc":
                    // The text value is parsed into a Size, the same way PicLoc is parsed into a
                    // Point for image boxes.
                    c.AssignSize(dr2.CText("PropertyValue").CSize());
                    break;
                case "HeaderStyle":
                    c.EnCaption = dr2.CString("PropertyValue");
                    break;
                case "SQLField":
                    c.SaveInField = dr2.CString("PropertyValue");
                    break;
                case "Equation":
                    c.ValueEquation = dr2.CString("PropertyValue");
                    break;
                case "AutoValue":
                    c.AutoValue = dr2.CString("PropertyValue");
                    break;
                case "Default":
                    c.DefaultValue = dr2.CString("PropertyValue");
                    break;
                case "NewRec":
                    c.Needed = dr2.CBoolean("PropertyValue");
                    break;
                case "IsDuplicated":
                    c.DuplicateAllowed = dr2.CBoolean("PropertyValue");
                    break;
                case "NotEditable":
                    c.NotEditable = dr2.CBoolean("PropertyValue");
                    break;
                case "IsDrawn":
                    c.IsVisible = dr2.CBoolean("PropertyValue");
                    break;
                case "PicLoc":
                    c.LabelWidth = dr2.CInt("PropertyValue");
                    break;
                case "AllowMinus":
                    c.AllowMinus = dr2.CBoolean("PropertyValue");
                    break;
                case "Format":
                    c.Format = dr2.CString("PropertyValue");
                    break;
                case "OnePage":
                    c.MultiLine = dr2.CBoolean("PropertyValue");
                    break;
                case "Len":
                    c.TextLength = dr2.CInt("PropertyValue");
                    break;
                // "On" is named but sets nothing. Any name missing from the switch is also
                // ignored.
                case "On":
                    break;
                case "DialogScript":
                    c.DialogScript = dr2.CString("PropertyValue");
                    break;
            }
        }

        /// <summary>
        /// Uses the same name to value pattern as the other two apply methods, with
        /// checkbox-specific keys.
        /// </summary>
        private static void ApplyCheckBoxProperties(DesignCheckBox c, DataRow dr2)
        {
            switch (dr2.CText("PropertyName").CleanSymbols())
            {
                case "StartLoc":
                    c.DefaultLocation = dr2.CString("PropertyValue");
                    break;
                case "Equation":
                    c.ValueEquation = dr2.CString("PropertyValue");
                    break;
                case "HeaderStyle":
                    c.LatinCaption = dr2.CString("PropertyValue");
                    break;
                case "SQLField":
                    c.SaveInField = dr2.CString("PropertyValue");
                    break;
                case "DefValue":
                    c.DefValue = dr2.CBoolean("PropertyValue");
                    break;
                case "PositiveValue":
                    // The stored flag is inverted: a stored true gives ValueBoolean false.
                    c.ValueBoolean = !dr2.CBoolean("PropertyValue");
                    break;
                case "AddParts":
                    // The value is kept as a string; it is not turned into control references
                    // here.
                    c.ShowControlOnCheck = dr2.CString("PropertyValue");
                    break;
                case "RemParts":
                    c.HideControlOnCheck = dr2.CString("PropertyValue");
                    break;
            }
        }

        #region "IndexedControl"
        /// <summary>
        /// Pairs a control with an integer position.
        /// </summary>
        private struct IndexedControl
        {
            public int Index;
            public Control TargetControl;

            public IndexedControl(int c, Control e)
            {
                Index = c;
                TargetControl = e;
            }
        }

        #endregion

        /// <summary>
        /// Holds the group box that later steps use, set through SetGroupBox.
        /// </summary>
        private sealed class GroupAddContext
        {
            public ObdavoGroupBox GroupBox;

            public void SetGroupBox(ObdavoGroupBox sender)
            {
                GroupBox = sender;
            }
        }

        /// <summary>
        /// Both Form and Row must be assigned before FindStartControl runs, because it reads both
        /// without checking for null.
        /// </summary>
        private sealed class AutoSaveContext
        {
            public FormDataEntryDalratra Form;
            public DataRow Row;

            /// <summary>
            /// Has the (object, EventArgs) signature, so it can be attached as an event handler.
            /// </summary>
            public void FindStartControl(object sender, EventArgs e)
            {
                // Finds the control named by the row's PropertyValue within Form and makes it the
                // form's starting control.
                Form.StartOnControl = Functions.FindControl(Row.CString("PropertyValue"), Form);
            }
        }
    }
}
