/*
 * Saves the design-time settings of three kinds of customizable controls by writing one row per
 * setting through Functions.InsertValues, always with 35 as the first argument and true as the
 * last. Each row's text starts with the parent form name in upper case, then a key fetched from
 * StringTable, then the setting's value. Numbers and flags go to the section named by string
 * 206454 through InstanceHolder26.Concatenate. Free text goes to the section named by string
 * 137362 through SlotHolderD.Concatenate, which also appends string 1378 after the value. Many
 * text settings are skipped when empty, and the grid box saver hands each child control back to
 * CustomizeControl.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Writes the grid box's flags, text fields, filter settings, key list and default value,
        /// then customizes each control in its Items collection. The read-only, needed,
        /// save-in-table, main-field, filter-field, filter-type and filter-index rows are written
        /// on every call, whatever their values.
        /// </summary>
        private static void SaveGridBoxSettings(string ParentForm, string Controller, DesignGridBox A)
        {
            // The first argument stays 35 for every row in this file; the local only carries it
            // into the call.
            int n = 35;
            string section = StringTable.StringTable.GetString2(206454);
            string formKey = TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper);
            string readOnlyKey = StringTable.StringTable.GetString2(922058);
            // Each boolean becomes a byte through AlphaThreeStateHolder.ToByte and then text
            // through PhiTwoStateHolder.ByteToText. ByteToText takes its byte by ref, so the value
            // must first sit in a variable. The same flag variable is reused for the needed and
            // rules rows, and it is overwritten before each use.
            byte flag = AlphaThreeStateHolder.ToByte(A.IsReadOnly, AlphaThreeStateHolder.ToByteOperation);
            Dalratra.Classes.Functions.InsertValues(n, section, InstanceHolder26.Concatenate(formKey, readOnlyKey, PhiTwoStateHolder.ByteToText(ref flag, PhiTwoStateHolder.ToStringCall), InstanceHolder26.Concat), true);
            n = 35;
            string neededSection = StringTable.StringTable.GetString2(206454);
            string neededFormKey = TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper);
            string neededKey = StringTable.StringTable.GetString2(922086);
            flag = AlphaThreeStateHolder.ToByte(A.IsNeeded, AlphaThreeStateHolder.ToByteOperation);
            Dalratra.Classes.Functions.InsertValues(n, neededSection, InstanceHolder26.Concatenate(neededFormKey, neededKey, PhiTwoStateHolder.ByteToText(ref flag, PhiTwoStateHolder.ToStringCall), InstanceHolder26.Concat), true);
            // These three text rows use the free-text section and SlotHolderD, so string 1378
            // follows each value. SaveInTable, MainField and FilterField are written as they are,
            // with no ReplaceText step, and are written even when empty.
            Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(922990), A.SaveInTable, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
            Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923028), A.MainField, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
            Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923062), A.FilterField, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            // FilterType and FilterIndex are passed straight to the converters by ref. C# only
            // allows this when they are fields, so turning them into properties would stop this
            // line compiling unless the value is copied to a local first.
            Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), InstanceHolder26.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923100), PhiTwoStateHolder.ByteToText(ref A.FilterType, PhiTwoStateHolder.ToStringCall), InstanceHolder26.Concat), true);
            Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), InstanceHolder26.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923132), FileScanner.IntToText(ref A.FilterIndex, FileScanner.ToStringCall), InstanceHolder26.Concat), true);
            // Each entry in KeysToSave becomes its own row in the section named by string 7872.
            // Entries whose Value2 has no text are skipped, so an empty list or a list of blank
            // entries writes no key rows.
            foreach (TowStringsAndInt s in A.KeysToSave)
                if (!Dalratra.Classes.Functions.NoText(s.Value2))
                {
                    int n2 = 35;
                    string keysSection = StringTable.StringTable.GetString2(7872);
                    // The seven parts are the form name, a key string, Value1, a separator string,
                    // Value2, another separator string and Number as text, in that order.
                    // PrinterSetup.Join combines them into one row. For example, an entry with
                    // Value1 "X", Value2 "Y" and Number 3 yields form, key, "X", separator, "Y",
                    // separator, "3".
                    string[] parts = new string[7];
                    parts[0] = TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper);
                    parts[1] = StringTable.StringTable.GetString2(923166);
                    parts[2] = s.Value1;
                    parts[3] = StringTable.StringTable.GetString2(3056);
                    parts[4] = s.Value2;
                    parts[5] = StringTable.StringTable.GetString2(4984);
                    // Number is copied to a local because IntToText needs a variable it can pass
                    // by ref.
                    int number = s.Number;
                    parts[6] = FileScanner.IntToText(ref number, FileScanner.ToStringCall);
                    Dalratra.Classes.Functions.InsertValues(n2, keysSection, PrinterSetup.Join(parts, PrinterSetup.Concat), true);
                }

            // A row for DirectlyCheckRules is written only when it is true. A false value writes
            // nothing, unlike the read-only and needed flags, which always get a row.
            if (A.DirectlyCheckRules)
            {
                flag = AlphaThreeStateHolder.ToByte(A.DirectlyCheckRules, AlphaThreeStateHolder.ToByteOperation);
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), InstanceHolder26.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923200), PhiTwoStateHolder.ByteToText(ref flag, PhiTwoStateHolder.ToStringCall), InstanceHolder26.Concat), true);
            }

            // Each child control is passed to CustomizeControl with the same Controller and
            // ParentForm and both trailing options false, so nested controls are saved under the
            // same form.
            foreach (Control Item in A.Items)
                CustomizeControl(Item, Controller, ParentForm, false, false);

            // The default value is written only when it has text. Before it is wrapped,
            // PublisherHolder.ReplaceText swaps every occurrence of string 1378 inside it for
            // string 8178, so the value itself does not contain the piece that SlotHolderD appends
            // after it.
            if (!Dalratra.Classes.Functions.NoText(A.DefaultValue))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923248), PublisherHolder.ReplaceText(A.DefaultValue, StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178), PublisherHolder.Replacer), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
        }

        /// <summary>
        /// Writes the tool's type on every call, then one row for each of the ten image targets
        /// that holds text. Each target has its own key string, from 923308 up to 923632. Empty
        /// targets leave no row, so a tool with only SaveImageTo3 set writes two rows in total.
        /// </summary>
        private static void SaveDynamicToolSettings(string ParentForm, string Controller, SpDinamicTool A)
        {
            // The MyType enum is cast to int and stored in a local, because IntToText takes its
            // argument by ref and a cast result cannot be passed that way.
            int myType = (int)A.MyType;
            Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), InstanceHolder26.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923288), FileScanner.IntToText(ref myType, FileScanner.ToStringCall), InstanceHolder26.Concat), true);

            // Image target paths are written to the free-text section as they are, with no
            // ReplaceText step.
            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo1))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923308), A.SaveImageTo1, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo2))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923344), A.SaveImageTo2, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo3))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923380), A.SaveImageTo3, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo4))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923416), A.SaveImageTo4, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo5))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923452), A.SaveImageTo5, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo6))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923488), A.SaveImageTo6, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo7))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923524), A.SaveImageTo7, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo8))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923560), A.SaveImageTo8, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo9))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923596), A.SaveImageTo9, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.SaveImageTo10))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923632), A.SaveImageTo10, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
        }

        /// <summary>
        /// Saves a find box, starting with its text box settings, then the search mode, the control
        /// type, the default value, up to three main IDs, and three free-text expressions.
        /// </summary>
        private static void SaveFindBoxSettings(string ParentForm, DesignFindBox A)
        {
            // AddTextBoxSettings runs first, so the text box rows for this control are written
            // before its find-specific rows.
            AddTextBoxSettings(ParentForm, A);

            // SearchFor is an enum copied to an int local so that IntToText can take it by ref.
            // ControlType, on the next row, is passed by ref directly, which requires it to be a
            // field.
            int searchFor = (int)A.SearchFor;
            Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), InstanceHolder26.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923670), FileScanner.IntToText(ref searchFor, FileScanner.ToStringCall), InstanceHolder26.Concat), true);

            Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), InstanceHolder26.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923700), PhiTwoStateHolder.ByteToText(ref A.ControlType, PhiTwoStateHolder.ToStringCall), InstanceHolder26.Concat), true);

            // The find box default value has a stricter rule than the grid box default.
            // ProductCategories.Compare with ProductCategories.Length must return more than 5, so
            // a result of 5 or less writes nothing. The value is also written without the
            // ReplaceText step used below.
            if (ProductCategories.Compare(A.DefaultValue, ProductCategories.Length) > 5)
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(922114), A.DefaultValue, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            // Each of MainID, MainID2 and MainID3 is written only when it has text, each under its
            // own key, and without replacement.
            if (!Dalratra.Classes.Functions.NoText(A.MainID))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923734), A.MainID, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.MainID2))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923760), A.MainID2, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.MainID3))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923788), A.MainID3, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            // Condition, DblCaption and ValueEquation go through the same ReplaceText swap of
            // string 1378 for string 8178 as the grid box default, before SlotHolderD appends
            // string 1378 after them.
            if (!Dalratra.Classes.Functions.NoText(A.Condition))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923816), PublisherHolder.ReplaceText(A.Condition, StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178), PublisherHolder.Replacer), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            if (!Dalratra.Classes.Functions.NoText(A.DblCaption))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923848), PublisherHolder.ReplaceText(A.DblCaption, StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178), PublisherHolder.Replacer), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);

            // ValueEquation is the last row written. An empty equation leaves no row, so a find
            // box with no main IDs and no expressions writes only its text box rows, the
            // search-mode row and the control-type row, plus the default value when it passes the
            // check above.
            if (!Dalratra.Classes.Functions.NoText(A.ValueEquation))
                Dalratra.Classes.Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(TextCaseHelper.ToUpperText(ParentForm, TextCaseHelper.ToUpper), StringTable.StringTable.GetString2(923898), PublisherHolder.ReplaceText(A.ValueEquation, StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178), PublisherHolder.Replacer), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
        }
    }
}
