/*
 * Checks data-entry controls before a record is saved, and turns each control's value into a
 * "[field]=value" SQL fragment for the save statement. The Validate methods return false after
 * calling ShowError or ShowTip on the form. The Build methods return an empty string when the
 * control has no target field, and some also do so when saving is switched off for the control.
 * Text values are wrapped in single quotes with embedded quotes doubled, and empty values are
 * written as "=Null". Only the numeric validator reads the database: it counts duplicates and
 * reads the current maximum through Functions.GetNumber against MsAccess.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Management;

using System.Windows.Forms;
using Elegant.Ui;

using Dalratra.Classes;
using Dalratra;
using Dalratra.Forms;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع عددی
        /// </summary>
        private static bool ValidateNumberField(XtrDataNumber c, DataForm e)
        {
            // A control with no target field is never saved, so it passes validation whatever it
            // holds.
            if (c.SaveInField.Trim().Length == 0) return true;
            else
            {
                if (c.IsNeeded)
                {
                    // For a required number, zero counts as missing, so a required field can never
                    // be saved as 0.
                    if (c.Value == 0)
                    {
                        e.ShowError(c);
                        return false;
                    }
                    else
                    {
                        if (c.IsUnique)
                        {
                            // When the form's extra condition mentions is_no or is_dongle, IsNo is
                            // set and the condition is kept out of the maximum lookup below.
                            string TermCondition = FormDataCondition(e, false);
                            string TabCond = TermCondition.ToLower().Trim();
                            bool IsNo = (TabCond.Contains("is_no") || TabCond.Contains("is_dongle"));

                            string Condition = TermCondition;
                            // Condition is kept separately as "[cond] AND " so it can prefix the
                            // Is Not Null test in the maximum query.
                            if (Condition.Length > 0 && !IsNo) Condition = "[" + Condition + "] AND ";

                            if (TermCondition.Length > 0 && !IsNo) TermCondition = "بدون [" + TermCondition + "] و ";
                            bool PartNo = true;
                            // The record being edited is left out of the duplicate count, by its
                            // guide value if the form has a guide field and otherwise by its ID.
                            // For example, with field Code=12, table T, guide field G and
                            // CurrentGuide "a'b", the query starts "Select count(*) from T where
                            // Code=12 AND G<>'a''b' ". PartNo is true only when the count is below
                            // 1.
                            if (e.GuideField.Length > 0)
                            {
                                PartNo = Functions.GetNumber(
                                    "Select count(*) from " + e.SaveInTable + " where " + c.SaveInField +
                                    "=" + c.Value.ToString(CultureInfo.InvariantCulture) +
                                    " AND " + e.GuideField + "<>'" + (e.CurrentGuide ?? "").Replace("'", "''") + "' " +
                                    TermCondition, Dalratra.Classes.DataAccessingType.MsAccess) < 1;
                            }
                            else
                            {
                                PartNo = Functions.GetNumber(
                                    "Select count(*) from " + e.SaveInTable + " where " + c.SaveInField +
                                    "=" + c.Value.ToString(CultureInfo.InvariantCulture) +
                                    " AND " + e.IDField + "<>'" + (Convert.ToString(e.CurrentID) ?? "").Replace("'", "''") + "' " +
                                    TermCondition, Dalratra.Classes.DataAccessingType.MsAccess) < 1;

                            }

                            if (!PartNo)
                            {
                                // For an auto-number field, a duplicate is replaced with the
                                // largest stored value plus one. For example, a stored maximum of
                                // 40 gives 41. The method then returns true without checking the
                                // new value again.
                                if (c.AutoNumber)
                                {
                                    c.Value = Functions.GetNumber("Select Max([" + c.SaveInField + "]) as NumberX from [" + e.SaveInTable +
                                        "] where " + (IsNo ? "" : Condition) + "[" + c.SaveInField + "] Is Not Null", Dalratra.Classes.DataAccessingType.MsAccess) + 1;
                                    return true;
                                }
                                // Without auto-numbering, a duplicate blocks the save and shows a
                                // translated tip built from the control's GetTip text.
                                e.ShowTip(c, Translator.Term("Duplicate value in") +
                                 " [" + c.GetTip());
                                
                                return false;
                            }

                        }
                        
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع جستجو
        /// </summary>
        private static bool ValidateSearchField(XtrSearchData c, DataForm e)
        {
            if (c.SaveInField.Trim().Length == 0) return true;
            else
            {
                if (c.IsNeeded)
                {
                    // A required search value shorter than three characters counts as missing, so
                    // "ab" fails and "abc" passes.
                    if (c.Value.Length < 3)
                    {
                        e.ShowError(c);
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع لیست
        /// </summary>
        private static bool ValidateComboField(XtrDataCombo c, DataForm e)
        {
            if (c.SaveInField.Trim().Length == 0) return true;
            else
            {
                if (c.IsNeeded)
                {
                    // A required combo fails only when its value is an empty string.
                    if (c.Value.Length < 1)
                    {
                        e.ShowError(c);
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع متنی قابل تنظیم
        /// </summary>
        private static string BuildScriptingTextCondition(DataScriptingText c, DataForm e)
        {
            // Writes the control's Value as a quoted text literal. An empty value clears the
            // column to Null.
            if (c.SaveInField.Length > 0)
            {
                if (c.Value.Length > 0)
                    return "[" + c.SaveInField + "]" + "='" + c.Value.Replace
                       ("'", "''") + "'";
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            else
                return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع متنی
        /// </summary>
        private static string BuildTextCondition(XtrDataText c, DataForm e)
        {
            // The text is written only when AllowSaveData is set as well as a field. Otherwise the
            // control adds nothing to the statement.
            if (c.AllowSaveData && c.SaveInField.Length > 0)
            {
                if (c.Text.Length > 0)
                    return "[" + c.SaveInField + "]" + "='" + c.Text.Replace
                        ("'", "''") + "'";
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            else
                return "";
        }
        /// <summary>
        /// تابع ذخیره سازی فراخوانی - نوع جستجو
        /// </summary>
        private static string BuildSplitSearchCondition(SpSplitSearshButton c, DataForm e)
        {
            string s = "";
            string ValueComparer = c.SaveValue;

            // Nothing is produced unless a type field is set. The saved value is only appended to
            // that type fragment, never written on its own.
            if (c.SaveTypeField.Length > 0)
            {
                // The current state is written as its integer value, for example "[Kind]=2".
                s = "[" + c.SaveTypeField + "]" + "=" +
                    ((int)c.CurrentState).ToString();
                // When a value field is set and Functions.NoText returns false for SaveValue, it
                // is joined with " or ". For example, state 2 and value "15" give "[Kind]=2 or
                // [Ref]=15".
                if (c.SaveInField.Length > 0 && !Functions.NoText(ValueComparer))
                { s = s + " or [" + c.SaveInField + "]=" + ToNumericSqlValue(ValueComparer); }
            }
            return s;
        }
        /// <summary>
        /// Returns a numeric value as is, any other value as a quoted SQL string literal
        /// </summary>
        private static string ToNumericSqlValue(string value)
        {
            decimal number;
            // The value is parsed with the invariant culture and the Float style, which allows a
            // sign, a decimal point, an exponent and surrounding spaces but no thousands
            // separators. " 1.5e3 " therefore comes back as 1.5e3, while "12,5" fails to parse and
            // is quoted as '12,5'.
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value.Trim();
            return "'" + value.Replace("'", "''") + "'";
        }
        /// <summary>
        /// تعیین ذخیره در بسته دیداری
        /// </summary>
        private static string BuildViewFunctionCondition(SpViewFunction c, DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // Emptiness is judged from Text, but the value written is Value.
                if (c.Text.Length > 0)
                    return "[" + c.SaveInField + "]" + "='" + c.Value.Replace
                        ("'", "''") + "'";
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            else
                return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع رادیویی
        /// </summary>
        private static string BuildRadioCondition(XtrRadioButton.XtrDataRadio c, DataForm e)
        {
            // A radio group that does not save from the record adds nothing, whatever its field.
            if (!c.AutoSaveFromRecord) return "";

            // A disabled radio group adds nothing to the statement either.
            if (c.SaveInField.Length > 0 && c.Enabled)
            {
                return "[" + c.SaveInField + "]" + "=" +
                    c.CheckedValue.ToString();
            }
            return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع چکباکسی
        /// </summary>
        private static string BuildCheckBoxCondition(Dalratra.Controls.EnterData.EnterCheckBoxData c,
             DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // The check state is cast to byte and written as a bare number.
                return "[" + c.SaveInField + "]" + "=" +
                    ((byte)c.Value).ToString();
            }
            return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع تاریخی
        /// </summary>
        private static string BuildDateCondition(XtrDataDate c,
             DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // A date value of zero or below means no date and is stored as Null. Any positive
                // value is written as a double.
                if (c.DateValue > 0)
                    return "[" + c.SaveInField + "]" + "=" +
                        ((double)c.DateValue).ToString();
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع عددی
        /// </summary>
        private static string BuildNumericCondition(XtrDataNumeric c,
             DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // The value is cast to decimal and always written, so zero is stored as 0 rather
                // than Null.
                return "[" + c.SaveInField + "]" + "=" +
                    ((decimal)c.Value).ToString();
            }
            return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع تاریخی
        /// </summary>
        private static string BuildDateSelectorCondition(Dalratra.Controls.VSControls.DataDateSelector c,
             DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // Same rule as BuildDateCondition: a date value above zero is written as a double,
                // and zero or below becomes Null.
                if (c.DateValue > 0)
                    return "[" + c.SaveInField + "]" + "=" +
                        ((double)c.DateValue).ToString();
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع منتخب
        /// </summary>
        private static string BuildColorCondition(XtrDataColor c,
             DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // The color is stored as its integer value and is never Null.
                return "[" + c.SaveInField + "]" + "=" +
                    ((int)c.ColorValue).ToString();
            }
            return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع زمانی
        /// </summary>
        private static string BuildTimeCondition(XtrDataTime c,
             DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // A time at or below 0.00001 is treated as empty and stored as Null, so values
                // that are only a tiny fraction above zero are not saved as times.
                if (c.DateValue > 0.00001)
                    return "[" + c.SaveInField + "]" + "=" +
                        ((double)c.DateValue).ToString();
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع لیست
        /// </summary>
        private static string BuildComboCondition(XtrDataCombo c, DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                if (c.Value.Length > 0)
                {
                    // Only the Number member type may be written without quotes, and even then
                    // ToNumericSqlValue quotes text that does not parse as a number. Every other
                    // member type is always quoted.
                    switch (c.ValueMemberType)
                    {
                        case XtrValueMemberType.Number:
                            return "[" + c.SaveInField + "]" + "=" + ToNumericSqlValue(c.Value);
                        default:
                            return "[" + c.SaveInField + "]" + "='" + c.Value.Replace("'", "''") + "'";
                    }
                }
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            else
                return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع جستجو
        /// </summary>
        private static string BuildSearchDataCondition(XtrSearchData c, DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // A search value is always saved as quoted text. An empty value clears the column
                // to Null.
                if (c.Value.Length > 0)
                    return "[" + c.SaveInField + "]" + "='" + c.Value.Replace("'", "''") + "'";
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            else
                return "";
        }
        /// <summary>
        /// تابعی برای ساخت متن کدهای ذخیره سازی  - نوع جستجوی پیشرفته تک جداولی
        /// </summary>
        private static string BuildSpSearchCondition(SpSearchData c, DataForm e)
        {
            if (c.SaveInField.Length > 0)
            {
                // Same rule as BuildSearchDataCondition: the value is saved as quoted text with
                // quotes doubled, and an empty value becomes Null.
                if (c.Value.Length > 0)
                    return "[" + c.SaveInField + "]" + "='" + c.Value.Replace("'", "''") + "'";
                else
                    return "[" + c.SaveInField + "]" + "=Null";
            }
            else
                return "";
        }
    }
}
