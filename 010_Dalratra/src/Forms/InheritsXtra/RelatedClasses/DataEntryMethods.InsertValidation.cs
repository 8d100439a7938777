/*
 * Validates a data-entry form's controls before a new record is inserted, checks whether the user
 * may insert, and appends image fields to column and value lists. ValidateForm walks the control
 * tree through ValidateControlTree, which picks a per-control validator by the control's exact
 * runtime type name and stops at the first failure. Validators report problems through the form's
 * ShowError or ShowTip, and the unique checks run count queries against the form's SaveInTable.
 * ValidateNumberData can also renumber an auto-number field or add an entry to the shared static
 * pendingEntries. DataRecordInsert sets the form's RunningCommand for the duration of SaveForm.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        /// <summary>
        /// Appends one image column to the column list c and its value to the value list e, adding
        /// a comma separator to either list first if it is non-empty and does not already end in
        /// one. Nothing is added unless AutoSaveData is set, SaveInField is non-empty and an image
        /// is loaded, so both lists stay the same length.
        /// </summary>
        private static void BuildImageSaveValues(ref string c, ref string e, EnterImageData f)
        {
            if (!f.AutoSaveData)
            {
                return;
            }
            if ((f.SaveInField ?? "").Length > 0 && f.Image != null)
            {
                if (c.Length > 0 && !c.EndsWith(","))
                {
                    c += ",";
                }
                if (e.Length > 0 && !e.EndsWith(","))
                {
                    e += ",";
                }
                c += f.SaveInField;
                e += Functions.GetPicutreBoxValue(f, true);
            }
        }

        /// <summary>
        /// Returns true at once when the control saves to no field. Checks run in this order:
        /// required but empty, wrong fixed length, then duplicate in the table. The first failure
        /// shows a message and returns false.
        /// </summary>
        private static bool ValidateTextData(XtrDataText c, DataForm e)
        {
            checked
            {
                bool result;
                if ((c.SaveInField ?? "").Length == 0)
                {
                    result = true;
                }
                else
                {
                    if (c.IsNeeded && (c.Text ?? "").Length == 0)
                    {
                        e.ShowError(c);
                        result = false;
                    }
                    else
                    {
                        // A fixed length applies only when text was typed, so an optional empty
                        // field passes. For example, CharsCount 10 and text "12345" fails because
                        // 5 does not equal 10.
                        if (c.CharsCount > 0 && (c.Text ?? "").Length > 0)
                        {
                            if (c.Text.Length != c.CharsCount)
                            {
                                e.ShowError(c);
                                return false;
                            }
                        }
                        // Counts rows in SaveInTable whose column already equals the typed text,
                        // limited by the form's own condition in parentheses. Any apostrophe in
                        // the text is replaced with ’ before it goes into the literal.
                        if (c.IsUnique && (c.Text ?? "").Length > 0)
                        {
                            string text = DataEntryMethods.FormDataCondition(e);
                            if ((text ?? "").Length > 0)
                            {
                                text = (" and (" + text + ")");
                            }
                            double number = Functions.GetNumber("Select count(*) from [" + e.SaveInTable + "] where [" + c.SaveInField + "]='" + c.Text.Replace("'", "’") + "'" + text, DataAccessingType.Database);
                            if (number > 0.0)
                            {
                                e.ShowTip(c, Translator.Term("العنصر الذي تدخل قيمته غير مكرر،") + (char)9 + c.AccessibleName);
                                result = false;
                                return result;
                            }
                        }
                        result = true;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Unlike the other validators, this one has no early return for an empty SaveInField. A
        /// required search control needs a Value at least two characters long.
        /// </summary>
        private static bool ValidateSearchData(XtrSearchData c, DataForm e)
        {
            checked
            {
                bool result;
                if (c.IsNeeded && c.Value.Length < 2)
                {
                    e.ShowError(c);
                    result = false;
                }
                else
                {
                    // The duplicate query is built from Value, with quotes doubled, even though
                    // the test above looks at Text. The form condition is appended after "and"
                    // without parentheses.
                    if (c.IsUnique && (c.Text ?? "").Length > 0)
                    {
                        string text = DataEntryMethods.FormDataCondition(e);
                        if ((text ?? "").Length > 0)
                        {
                            text = (" and " + text);
                        }
                        double number = Functions.GetNumber("Select count(*) from [" + e.SaveInTable + "] where [" + c.SaveInField + "]='" + (c.Value ?? "").Replace("'", "''") + "'" + text, DataAccessingType.Database);
                        if (number > 0.0)
                        {
                            // A duplicate can still be accepted when DblCaption is set. The
                            // statement built from StatementIntervalTableView and DblCaption is
                            // wrapped in a Select Count(*) unless it already begins with "0", and
                            // a true result from GetBoolean lets the value through.
                            if (!Functions.NoText(c.DblCaption))
                            {
                                string queryFromStatement = Functions.GetQueryFromStatement(c.StatementIntervalTableView, c.DblCaption);
                                if (!(queryFromStatement ?? "").Trim().StartsWith("0"))
                                {
                                    queryFromStatement = "Select Count(*) from (" + queryFromStatement + ")";
                                }
                                if (Functions.GetBoolean(queryFromStatement, DataAccessingType.Database))
                                {
                                    result = true;
                                    return result;
                                }
                            }
                            e.ShowTip(c, Translator.Term("العنصر الذي تدخل قيمته غير مكرر،") + (char)9 + c.AccessibleName);
                            result = false;
                            return result;
                        }
                    }
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// The unique check runs only for positive values, so a zero passes whenever the field is
        /// not required.
        /// </summary>
        private static bool ValidateNumberData(XtrDataNumber c, DataForm e)
        {
            if ((c.SaveInField ?? "").Length == 0)
            {
                return true;
            }
            if (c.IsNeeded && c.Value == 0.0)
            {
                e.ShowError(c);
                return false;
            }
            if (c.Value > 0.0 && c.IsUnique)
            {
                // The entry records the field name (Value1), the equality clause with its
                // condition (Value2) and the raw form condition (Value3). It is added to
                // pendingEntries only when no duplicate is found.
                ThreeStringsValues entry = default(ThreeStringsValues);
                string value = DataEntryMethods.FormDataCondition(e, false);
                entry.Value1 = c.SaveInField;
                entry.Value3 = value;
                string trimmed = (value ?? "").Trim();
                // The condition may already start with a joining "and " or "or ", and it is then
                // used as-is instead of being wrapped in " and (...)".
                bool startsWithJoin = trimmed.StartsWith("and ") || trimmed.StartsWith("or ");
                string maxCondition = value;
                if ((maxCondition ?? "").Length > 0)
                {
                    // maxCondition becomes the tail of the Max query. A plain condition x gives "]
                    // where (x)". For "and Branch]=2", the keyword is cut off and a bracket is
                    // opened, giving "] where [Branch]=2".
                    if (!startsWithJoin)
                    {
                        maxCondition = "] where (" + maxCondition + ")";
                    }
                    else
                    {
                        maxCondition = maxCondition ?? "";
                        if (trimmed.StartsWith("and "))
                        {
                            maxCondition = "] where [" + maxCondition.Substring(4);
                        }
                        else if (trimmed.StartsWith("or "))
                        {
                            maxCondition = "] where [" + maxCondition.Substring(3);
                        }
                    }
                }
                if ((value ?? "").Length > 0 && !startsWithJoin)
                {
                    value = " and (" + value + ")";
                }
                // A tab is put in front of the condition. In the SQL it only acts as whitespace
                // after the number, and it is also kept inside Value2.
                value = (char)9 + value;
                // The round-trip format with invariant culture always writes a dot as the decimal
                // separator, so 12.5 stays "12.5" even under a culture that uses a comma.
                string numberText = c.Value.ToString("R", CultureInfo.InvariantCulture);
                entry.Value2 = c.SaveInField + "]=" + numberText + value;
                bool pendingChange;
                string[] array = new string[7];
                array[0] = "Select count(*) from [";
                array[1] = e.SaveInTable;
                array[2] = "] where [";
                array[3] = c.SaveInField;
                array[4] = "]=";
                array[5] = numberText;
                array[6] = value;
                if (Functions.GetNumber(string.Concat(array), DataAccessingType.Database) > 0.0)
                {
                    // An auto-number field that collides is given a new value instead of failing:
                    // Max of the column (under the same condition) plus one, e.g. 41 becomes 42.
                    // The form's pending-change flag is read before this assignment and written
                    // back after it, so the flag keeps its earlier value. No pendingEntries item
                    // is added on this path.
                    if (c.AutoNumber)
                    {
                        pendingChange = e.GetPendingChange();
                        array = new string[5];
                        array[0] = "Select Max(";
                        array[1] = c.SaveInField;
                        array[2] = ") from [";
                        array[3] = e.SaveInTable;
                        array[4] = (maxCondition ?? "").Length > 0 ? maxCondition : "]";
                        c.Value = Functions.GetNumber(string.Concat(array), DataAccessingType.Database) + 1.0;
                        e.SetPendingChange(pendingChange);
                        return true;
                    }
                    e.ShowTip(c, Translator.Term("العنصر الذي تدخل قيمته غير مكرر،") + (char)9 + c.AccessibleName);
                    return false;
                }
                pendingEntries.Add(entry);
            }
            return true;
        }

        /// <summary>
        /// The grid decides for itself whether its rows can be saved. If it refuses, a tip explains
        /// that an empty grid field blocks saving.
        /// </summary>
        private static bool ValidateGridData(XtrEnterDataGrid c, DataForm e)
        {
            if (XtrGridTools.AllowToSaveGrid(c))
            {
                return true;
            }
            e.ShowTip(c, Translator.Term("أحد حقول الجدول فارغ لذلك لن يتم حفظ بيانات مسار العمل أو مجموعة الحقول."));
            return false;
        }

        /// <summary>
        /// Fails only when the time control is required and its text is empty.
        /// </summary>
        private static bool ValidateTimeData(XtrDataTime c, DataForm e)
        {
            if (!c.IsNeeded || !Functions.NoText(c.Text))
            {
                return true;
            }
            e.ShowError(c);
            return false;
        }

        /// <summary>
        /// Returns true at once when the combo saves to no field. Otherwise only a required combo
        /// with an empty Value fails.
        /// </summary>
        private static bool ValidateComboData(XtrDataCombo c, DataForm e)
        {
            if ((c.SaveInField ?? "").Length == 0)
            {
                return true;
            }
            if (c.IsNeeded && (c.Value ?? "").Length == 0)
            {
                e.ShowError(c);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Matches the full type name exactly, so a subclass of a listed control is not matched and
        /// falls through to the generic child walk. Each matched input control returns its own
        /// result without visiting its children.
        /// </summary>
        private static bool ValidateControlTree(System.Windows.Forms.Control c, DataForm e)
        {
            checked
            {
                string text = c.GetType().ToString();
                switch (text)
                {
                    case "Dalratra.Controls.EnterDataDalratra.XtrDataTime":
                        return ValidateTimeData(c as XtrDataTime, e);
                    case "Dalratra.Controls.SpControls.DataListDetailsView":
                        // A required details view with no child controls fails without showing any
                        // message.
                        if (((DataListDetailsView)c).IsNedded && c.Controls.Count == 0)
                        {
                            return false;
                        }
                        return true;
                    case "Dalratra.Controls.EnterDataDalratra.XtrDataText":
                    case "Xtra.Controls.EnterDataXtra.XtrDataTextMultiLines":
                        return DataEntryMethods.ValidateTextData(c as XtrDataText, e);
                    case "Dalratra.Controls.EnterDataXtra.XtrDataNumber":
                        return DataEntryMethods.ValidateNumberData(c as XtrDataNumber, e);
                    case "Dalratra.Controls.EnterDataXtra.XtrSearchData":
                        return DataEntryMethods.ValidateSearchData(c as XtrSearchData, e);
                    case "Dalratra.Controls.EnterDataDalratra.XtrDataCombo":
                        return DataEntryMethods.ValidateComboData(c as XtrDataCombo, e);
                    case "Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid":
                        return DataEntryMethods.ValidateGridData(c as XtrEnterDataGrid, e);
                    case "Dalratra.Controls.EnterDataXtra.XtrRelatedWindow":
                        // A related window is checked only when AutoSave is set, and then each of
                        // its children is validated in turn. Otherwise the window and everything
                        // inside it pass.
                        if (((XtrRelatedWindow)c).AutoSave)
                        {
                            int num = 0;
                            while (true)
                            {
                                int num2 = num;
                                int num3 = c.Controls.Count - 1;
                                if (num2 > num3)
                                {
                                    break;
                                }
                                if (!DataEntryMethods.ValidateControlTree(c.Controls[num], e))
                                {
                                    return false;
                                }
                                num++;
                            }
                        }
                        return true;
                }
                // Any unlisted control, the form included, is a plain container. Its children are
                // validated depth-first in index order, and the first false stops the walk so only
                // one message appears.
                int num4 = 0;
                while (true)
                {
                    int num2 = num4;
                    int num3 = c.Controls.Count - 1;
                    if (num2 > num3)
                    {
                        break;
                    }
                    if (!DataEntryMethods.ValidateControlTree(c.Controls[num4], e))
                    {
                        return false;
                    }
                    num4++;
                }
                return true;
            }
        }

        /// <summary>
        /// The form is passed both as the root of the walk and as the form that shows messages and
        /// supplies table and condition data.
        /// </summary>
        private static bool ValidateForm(DataForm c)
        {
            return DataEntryMethods.ValidateControlTree(c, c);
        }

        /// <summary>
        /// Returns true for any SecurityType other than ByLevel and ByAllow. A message is shown
        /// only when the result is false.
        /// </summary>
        private static bool CheckInsertSecurity(DataForm c)
        {
            bool result = true;
            switch (c.SecurityType)
            {
                case SecurityType.ByLevel:
                    // When the form has no PostedField, the Inserting level is compared with
                    // CurrentSecurity. Otherwise a posted record uses Inserting and an unposted
                    // one uses InsertingUnPosted. For example, Inserting 3 against CurrentSecurity
                    // 5 fails.
                    result = ((!(c.PostedField.Length > 0)) ? (c.AccessLevel.Inserting >= c.CurrentSecurity) : ((!c.IsPosted) ? (c.AccessLevel.InsertingUnPosted >= c.CurrentSecurity) : (c.AccessLevel.Inserting >= c.CurrentSecurity)));
                    if (!result)
                    {
                        // One message is shown when the user has some insert level (the two levels
                        // sum above zero), and another when both are zero.
                        if (c.AccessLevel.Inserting + c.AccessLevel.InsertingUnPosted > 0)
                        {
                            Functions.MsgBox("عذراً،" + (char)9 + "صلاحياتك الحالية لا تسمح لك بإدخال سجلات جديدة");
                        }
                        else
                        {
                            Functions.MsgBox("عذراً،" + (char)9 + "لا تملك الصلاحيات الكافية للقيام بهذا العمل");
                        }
                    }
                    break;
                case SecurityType.ByAllow:
                    // Under ByAllow any positive Inserting value is enough, and CurrentSecurity is
                    // ignored.
                    result = (c.AccessLevel.Inserting > 0);
                    if (!result)
                    {
                        Functions.MsgBox("عذراً،" + (char)9 + "لا تملك الصلاحيات الكافية للقيام بهذا العمل");
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Resets the shared static Adjustment and OfficeData to null.
        /// </summary>
        public static void ClearStatics()
        {
            DataEntryMethods.Adjustment = null;
            OfficeData = null;
        }

        /// <summary>
        /// RunningCommand is set to RecordInsert only while SaveForm runs, then set back to None
        /// rather than to the value it held before.
        /// </summary>
        public static bool DataRecordInsert(DataForm Frm, bool WithMsg)
        {
            Frm.RunningCommand = FormCommand.RecordInsert;
            bool result = SaveForm(Frm, WithMsg);
            Frm.RunningCommand = FormCommand.None;
            return result;
        }

        /// <summary>
        /// Exposes the static isOfflineSaving flag as a read-only value.
        /// </summary>
        public static bool ExteralWorkingMethods
        {
            get
            {
                return isOfflineSaving;
            }
        }
    }
}
