/*
 * Applies design rows, each a PropertyName/PropertyValue pair, to the data-entry combo and text
 * controls, and loads combo data from the database. Each call of the two setting methods handles
 * one row, and property names missing from their switch have no effect. For a combo, a
 * SearchSource row fills SourceStatement and the value and display fields. A later SourceStatement
 * row reads that source to choose a display format and then calls SetComboSource. SetComboSource
 * builds a SELECT from the control's fields, source, condition and order, binds the result and
 * switches the control to fixed column names.
 */
using System;
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Applies one design row to a combo and does not read the third argument. A SearchSource
        /// row has to be applied before the SourceStatement row, because the SourceStatement case
        /// switches on the source that SearchSource sets.
        /// </summary>
        private static void SetXtrDataComboSetting(Controls.EnterDataDalratra.XtrDataCombo c, DataRow r, bool _)
        {
            // Set only for illness types. SetComboSource uses it as a second-language display
            // field only when it is non-empty.
            var userCode = "";
            switch (Functions.CString(r["PropertyName"]))
            {
                // The Enabled row controls visibility, not the Enabled state.
                case "Enabled":
                    c.IsVisible = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "IsNeeded":
                    c.IsNeeded = Functions.CBoolean(r["PropertyValue"]);
                    break;
                // Accepted, but it has no effect on a combo.
                case "SaveInDatabase":
                    break;
                case "SaveInField":
                    c.SaveInField = Functions.CString(r["PropertyValue"]);
                    break;
                case "RToL":
                    // Compares the string with "True", so right alignment results only when the
                    // converted value equals that text; any other value gives left alignment.
                    c.XtrHorizontalAlignment = Functions.CString(r["PropertyValue"]) == "True"
                        ? System.Windows.Forms.HorizontalAlignment.Right
                        : System.Windows.Forms.HorizontalAlignment.Left;
                    break;
                case "SearchSource":
                    c.SourceStatement = DatabaseValues.DefaultSearchSource(
                        (ICardType)Functions.CInt(r["PropertyValue"]));
                    c.ValueType =
                        Controls.EnterDataDalratra.XtrComboValueType.ValueMember;

                    // The search information supplies the display field in Value1 and the value
                    // field in Value2 for the card type read from the row.
                    var ts = Functions.GetSearchInformation((ICardType)Functions.CInt(r["PropertyValue"]));

                    c.MyValueField = ts.Value2;
                    var tm = Statics.GetTypeFields((ICardType)Functions.CInt(r["PropertyValue"]));
                    c.MyDisplayField = ts.Value1;
                    // The type's own field list, when it is non-empty, replaces the search display
                    // field assigned just above.
                    c.MyDisplayField = tm.Length > 0 ? tm : ts.Value1;
                    break;
                case "DefaultValue":
                    c.DefaultValue = Functions.CString(r["PropertyValue"]);
                    break;
                case "FormatingString":
                    SetXtrDataComboFormat(c, Functions.CString(r["PropertyValue"]));
                    break;
                case "SourceStatement":
                    // The control's current source, not this row's value, selects the case. The
                    // row's value only becomes the first entry of the display list. For example, a
                    // value "Name" on a sale source gives "(Name,…)" followed by the three sale
                    // field constants.
                    var LatinDisplay = c.SourceStatement;


                    switch (LatinDisplay)
                    {
                        case Constants.DataSourceSearchSale:
                            // An empty value keeps the display fields that SearchSource set.
                            if (!Functions.NoText(r["PropertyValue"]))
                                SetXtrDataComboFormat(c,
                                    string.Format("({0},{1},{2},{3})", Functions.CString(r["PropertyValue"]),
                                        Constants.SaleCode, Constants.SaleCrime, Constants.SaleDescription),
                                    Constants.SaleCrime,
                                    Constants.CommaSp);
                            break;
                        case Constants.DataSourceSearchCrime:
                            if (!Functions.NoText(r["PropertyValue"]))
                                SetXtrDataComboFormat(c,
                                    string.Format("({0},{1},{2},{3})", Functions.CString(r["PropertyValue"]),
                                        Constants.CrimeCode,
                                        Constants.CrimeCrime, Constants.CrimeDescription), Constants.CrimeCrime,
                                    Constants.CommaSp);
                            break;
                        case Constants.DataSourceSearchCase:
                            if (!Functions.NoText(r["PropertyValue"]))
                                SetXtrDataComboFormat(c,
                                    string.Format("({0},{1},{2},{3})", Functions.CString(r["PropertyValue"]),
                                        Constants.CaseCode,
                                        Constants.CaseVariety, Constants.CaseSubject), Constants.CaseVariety,
                                    Constants.CommaSp);
                            break;
                        case Constants.DataSourceIllnessTypes:
                            userCode = "IllnessTypes";
                            if (!Functions.NoText(r["PropertyValue"]))
                                SetXtrDataComboFormat(c,
                                    string.Format("({0},{1},{2})", Functions.CString(r["PropertyValue"]),
                                        Constants.CaseVariety,
                                        Constants.CaseSubject), Constants.CaseVariety, Constants.CommaSp);
                            // SetComboSource appends OrderField verbatim at the end of its query.
                            c.OrderField = Constants.IllnessTypesTable;
                            break;
                    }
                    // Runs for every SourceStatement row, whether or not a case matched, so the
                    // combo is reloaded immediately.
                    SetComboSource(c, userCode);
                    break;
                case "MustValid":
                    // Stores the opposite of the row's boolean value.
                    c.AllowValidValuesOnly = !Functions.CBoolean(r["PropertyValue"]);
                    break;
            }
        }

        /// <summary>The combo's display fields as the design row gives them ("(a,b,c)" or one field).</summary>
        private static void SetXtrDataComboFormat(Controls.EnterDataDalratra.XtrDataCombo c, string Format)
        {
            c.MyDisplayField = Format;
        }

        /// <summary>
        /// The display fields of a search source (SourceStatement rows); the field shown first and the separator are
        /// not read (nothing shows what for: SetComboSource joins the fields itself).
        /// </summary>
        private static void SetXtrDataComboFormat(Controls.EnterDataDalratra.XtrDataCombo c, string Format, string MainField, string Separator)
        {
            SetXtrDataComboFormat(c, Format);
        }

        /// <summary>
        /// Loads without a second-language display field, because the empty string skips that
        /// branch.
        /// </summary>
        public static void SetComboSource(Controls.EnterDataDalratra.XtrDataCombo Cr)
        {
            SetComboSource(Cr, "");
        }

        public static void SetComboSource(Controls.EnterDataDalratra.XtrDataCombo Cr, string LatinDisplay)
        {
            string _displayField = "";
            // Value1 is the display list, given to Functions.IsEmpty with the value field as its
            // second argument. Value2 is the value field, which is selected first.
            var _fieldsName = new TowStringsValue(Functions.IsEmpty(Cr.MyDisplayField, Cr.MyValueField),
                Cr.MyValueField);
            // With LatinDisplay "IllnessTypes", a second language and display "(a,b)", the select
            // list becomes "value,(IllnessTypes,(a,b))". Without a second language, each comma in
            // "(a,b)" is replaced by Constants.DisplayValue instead.
            if (LatinDisplay.Length > 0 && ProgramLanguage.IsSecondLang)
                _displayField = @"(" + LatinDisplay + @"," + _fieldsName.Value1 + @")";
            else _displayField = _fieldsName.Value1.Replace(@",", Constants.DisplayValue);
            var _SourceStatement = "SELECT " + _fieldsName.Value2 + @",";
            _SourceStatement += _displayField + @" FROM " + Cr.SourceStatement;
            if (Cr.SearchCondition.Length > 0) _SourceStatement += @" WHERE " + Cr.SearchCondition;
            // Appended as-is after a space; no ORDER BY keyword is added here.
            _SourceStatement += @" " + Cr.OrderField;
            var _dt = Functions.GetTable(_SourceStatement);
            Cr.SetDataSource(_dt);
            // After binding, the field names become Constants.Display and Constants.DisplayValue,
            // and the first-row lookup below reads the Display column from the result. A second
            // call would build its query from these names.
            Cr.MyValueField = Constants.Display;
            Cr.MyDisplayField = Constants.DisplayValue;
            Cr.AutoLoadParameters = false;
            // An empty result leaves the current value untouched.
            if (_dt.Rows.Count > 0) Cr.SetValue(_dt.Rows[0][Cr.MyValueField]);
        }

        /// <summary>
        /// Stores the condition on the control, so later SetComboSource calls filter by it as well.
        /// This method selects all columns, orders them by Constants.Display, binds them and then
        /// clears the control.
        /// </summary>
        public static void SetXtrDataComboData(Controls.EnterDataDalratra.XtrDataCombo Cr, string Cndt)
        {
            Cr.SearchCondition = Cndt;
            var str = @"Select * From " + Cr.SourceStatement;
            if (Cr.SearchCondition.Length > 0) str += @" Where " + Cr.SearchCondition;
            str += @" Order By " + Constants.Display;

            var _dt = Functions.GetTable(str);
            Cr.SetDataSource(_dt);

            Cr.Clear(false);
        }

        /// <summary>
        /// Applies one design row to a text control. The third argument is not read.
        /// </summary>
        private static void SetXtrDataTextSetting(Controls.EnterDataDalratra.XtrDataText c, DataRow r, bool _)
        {
            string inputMethodTypeName;
            var ccc = Functions.CString(r["PropertyName"]);
            switch (ccc)
            {
                case "KeyboardLanguage":
                    inputMethodTypeName = Functions.CString(r["PropertyValue"]);
                    Controls.ControlsLibraries.SetAutoComplate(c, inputMethodTypeName);
                    break;
                case "AllowSaveData":
                    c.AllowSaveData = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "RToL":
                    // Only a true value changes the direction, and it sets it to No; false leaves
                    // the current setting in place.
                    if (Functions.CBoolean(r["PropertyValue"]))
                        c.RightToLeft = System.Windows.Forms.RightToLeft.No;
                    break;
                case "ClearOnNew":
                    c.ClearOnNew = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "AutoFind":
                    c.AutoFind = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "IsReadOnly":
                    c.XtrControlSetReadOnly = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "MyEnterBehavior":
                    c.AllowSendTechCode = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "IsUnique":
                    c.IsUnique = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "IsNeeded":
                    c.IsNeeded = Functions.CBoolean(r["PropertyValue"]);
                    break;
                // Accepted, but it has no effect on a text control.
                case "Enabled":
                    break;
                case "DefaultValue":
                    c.DefaultText = Functions.CString(r["PropertyValue"]);
                    break;
                case "SaveInField":
                    c.SaveInField = Functions.CString(r["PropertyValue"]);
                    break;
                case "ValueEquation":
                    c.ValueEquation = Functions.CString(r["PropertyValue"]);
                    break;
                case "Multiline":
                    // Multiline, SaveInDatabase and MustValid compare the string with "True"
                    // instead of converting it with CBoolean.
                    c.XtrMultiline = Functions.CString(r["PropertyValue"]) == "True";
                    break;
                case "SaveInDatabase":
                    c.MustSaveInDatabase = Functions.CString(r["PropertyValue"]) == "True";
                    break;
                case "MustValid":
                    // Stored as given, whereas the combo stores the opposite.
                    c.AllowValidValuesOnly = Functions.CString(r["PropertyValue"]) == "True";
                    break;
                case "CanTechCode":
                    c.CanTechCode = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "CharsCount":
                    // Converted with CInt before it is stored as the character count.
                    c.CharsCount = Functions.CInt(r["PropertyValue"]);
                    break;
            }
        }
    }
}
