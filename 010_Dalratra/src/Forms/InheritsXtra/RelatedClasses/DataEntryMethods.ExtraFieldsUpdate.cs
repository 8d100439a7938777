/*
 * Builds two parallel, separator-delimited strings for saving a record's extra fields. One string
 * holds field names, taken from each control's SaveInField, and the other holds the matching
 * values. Each Save method takes both strings by ref and appends one name/value pair when its
 * control qualifies, so a caller can chain calls over many controls and the strings grow in step.
 * SaveGridButtonValue works differently: it re-saves a grid's table to its own data source, keyed
 * by a linking value.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses {
    /// <summary>
    /// Data entry methods to use on UserControls, Forms, and Dialogs
    /// </summary>
    public static partial class DataEntryMethods {
        /// <summary>
        /// Appends the numeric control's value whenever SaveInField is non-blank, so a value of
        /// zero is still written. For example, starting from empty strings with SaveInField "Qty"
        /// and Value 5, the result is "Qty" and "5". A second call for "Price" with 2.5 then gives
        /// "Qty", separator, "Price" and "5", separator, "2.5".
        /// </summary>
        private static void SaveNumericData(ref string OtherFieldFirst, ref string OtherFieldData, XtrDataNumeric MainControl) {
            if (MainControl.SaveInField.Trim().Length > 0) {
                // A separator goes in only between items: never at the start of an empty string,
                // and never twice when the string already ends with one. Both strings are checked
                // separately so the Nth name still matches the Nth value.
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                // The name and the value are appended together inside the same branch, which keeps
                // the two lists the same length.
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + MainControl.Value.ToString();
            }
        }
        /// <summary>
        /// A date is written only when DateValue is above zero, so a selector with no date adds
        /// neither a name nor a value.
        /// </summary>
        private static void SaveDateSelectorData(ref string OtherFieldFirst, ref string OtherFieldData, DataDateSelector MainControl) {
            if (MainControl.SaveInField.Trim().Length > 0 && MainControl.DateValue > 0) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + MainControl.DateValue.ToString();
            }
        }
        /// <summary>
        /// Writes ColorValue's ToString text under SaveInField, with no check on the colour itself.
        /// </summary>
        private static void SaveColorData(ref string OtherFieldFirst, ref string OtherFieldData, XtrDataColor MainControl) {
            if (MainControl.SaveInField.Trim().Length > 0) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + MainControl.ColorValue.ToString();
            }
        }
        private static void SaveTimeData(ref string OtherFieldFirst, ref string OtherFieldData, XtrDataTime MainControl) {
            // Works on a local copy made non-negative; this copy, not the control's own value, is
            // what gets written.
            double DateValue = MainControl.DateValue;
            if (DateValue < 0d) DateValue = DateValue * -1;
            // The threshold test reads the control's DateValue directly and requires it to be
            // above 0.00001, so values at or near zero write nothing. The double is turned into
            // text by ToString, which uses the current culture's number format.
            if (MainControl.SaveInField.Trim().Length > 0 && MainControl.DateValue > 0.00001d) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + DateValue.ToString();
            }
        }
        /// <summary>
        /// Radio buttons write only the one that is checked, so a group sharing one SaveInField
        /// adds a single pair, with the checked button's CheckedValue.
        /// </summary>
        private static void SaveRadioData(ref string OtherFieldFirst, ref string OtherFieldData, XtrDataRadio MainControl) {
            // When AutoSaveFromRecord is false, the strings are returned unchanged, whatever the
            // checked state is.
            if (MainControl.AutoSaveFromRecord == false) return;
            if (MainControl.SaveInField.Trim().Length > 0 && MainControl.Checked) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + MainControl.CheckedValue.ToString();
            }
        }
        /// <summary>
        /// A checkbox is written in both states, because the only condition is a non-blank
        /// SaveInField, so an unchecked box still adds its Value text.
        /// </summary>
        private static void SaveCheckBoxData(ref string OtherFieldFirst, ref string OtherFieldData, EnterCheckBoxData MainControl) {
            if (MainControl.SaveInField.Trim().Length > 0) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + MainControl.Value.ToString();
            }
        }
        /// <summary>
        /// Same pattern as SaveNumericData, but for XtrDataNumber; Value is written even when it is
        /// zero.
        /// </summary>
        private static void DataNumberExtraFieldsUpdate(ref string OtherFieldFirst, ref string OtherFieldData, XtrDataNumber MainControl) {
            if (MainControl.SaveInField.Trim().Length > 0) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + MainControl.Value.ToString();
            }
        }
        private static void SaveButtonData(ref string OtherFieldFirst, ref string OtherFieldData, XtrDataButton MainControl) {
            // Empty text values are skipped, so a blank button value adds no name and no value.
            if (MainControl.SaveInField.Trim().Length > 0 && MainControl.Value.Length > 0) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                // Text values go through FormatOtherFieldData with the TextBox control-type code
                // before they are appended, unlike the numeric methods, which append the raw
                // ToString result.
                OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.FormatOtherFieldData(MainControl.Value, (int)ControlType.TextBox));
            }
        }

        /// <summary>
        /// Writes nothing to the two strings. Instead it re-saves the grid's table to the control's
        /// DataSource. LinkingKeyValue is attached under MainField so the saved rows carry the
        /// parent record's key.
        /// </summary>
        private static void SaveGridButtonValue(SpDataButton MainControl, string LinkingKeyValue) {
            // Nothing is saved when DataSource is blank, and nothing is saved either when the
            // value is not a Grid.
            if (MainControl.DataSource.Trim().Length > 0) { //Make sure link to data source is set
                if (MainControl.ValueType == ControlType.Grid) {
                    ((yDataTable)MainControl.Value).SaveTools.ExtraValuesToSave.Clear();
                    // The link value is added as a Number-typed extra column, and only when
                    // MainField is set. With no MainField, the table is re-saved with no extra
                    // values.
                    if (MainControl.MainField.Length > 0) ((yDataTable)MainControl.Value).SaveTools.ExtraValuesToSave.Items.Add(new StringAndObject(MainControl.MainField, LinkingKeyValue, XtrColType.Number));
                    ((yDataTable)MainControl.Value).SaveTools.ReSave(MainControl.DataSource);
                    return;
                }
            }
        }
        /// <summary>
        /// Same rule as the button and search methods: a blank SaveInField or an empty Value writes
        /// nothing, and the text is formatted with the TextBox code.
        /// </summary>
        private static void SaveSpSearchData(ref string OtherFieldFirst, ref string OtherFieldData, SpSearchData MainControl) {
            if (MainControl.SaveInField.Trim().Length > 0 && MainControl.Value.Length > 0) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.FormatOtherFieldData(MainControl.Value, (int)ControlType.TextBox));
            }
        }

        /// <summary>
        /// Same as SaveSpSearchData, but for the XtrSearchData control type.
        /// </summary>
        private static void SaveSearchData(ref string OtherFieldFirst, ref string OtherFieldData, XtrSearchData MainControl) {
            if (MainControl.SaveInField.Trim().Length > 0 && MainControl.Value.Length > 0) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.FormatOtherFieldData(MainControl.Value, (int)ControlType.TextBox));
            }
        }
        /// <summary>
        /// Combo values are formatted with the ComboControl code instead of TextBox. They still
        /// require a non-blank SaveInField and a non-empty Value.
        /// </summary>
        private static void SaveComboData(ref string OtherFieldFirst, ref string OtherFieldData, XtrDataCombo MainControl) {
            if (MainControl.SaveInField.Trim().Length > 0 && MainControl.Value.Length > 0) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.FormatOtherFieldData(MainControl.Value, (int)ControlType.ComboControl));
            }
        }
        /// <summary>
        /// The only condition is Checked. Unlike the other methods, SaveInField is not tested, so
        /// the name appended is whatever SaveInField holds.
        /// </summary>
        private static void XtrDataToggleButtonExtraFieldsUpdate(ref string OtherFieldFirst, ref string OtherFieldData, XtrDataToggleButton MainControl) {
            if (MainControl.Checked) {
                if (OtherFieldFirst.Length > 0 && !OtherFieldFirst.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldFirst = OtherFieldFirst + (EnterDataOtherFieldData.OtherFieldSeperator);
                if (OtherFieldData.Length > 0 && !OtherFieldData.EndsWith((EnterDataOtherFieldData.OtherFieldSeperator))) OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.OtherFieldSeperator);
                OtherFieldFirst = OtherFieldFirst + MainControl.SaveInField;
                // The toggle's Value is formatted with the TextBox code, so an unchecked toggle
                // adds neither a name nor a value.
                OtherFieldData = OtherFieldData + (EnterDataOtherFieldData.FormatOtherFieldData(MainControl.Value, (int)ControlType.TextBox));
            }
        }
    }
}
