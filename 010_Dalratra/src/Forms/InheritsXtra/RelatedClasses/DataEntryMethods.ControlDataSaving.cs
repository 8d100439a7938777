/*
 * Saves the data held by entry controls once a record's ID or guide is known. SaveControlData
 * picks a save routine from the control's runtime type name: a grid, a related window or a
 * category selector is saved here, and other controls use their own save methods.
 * SaveRelatedWindowData builds a single INSERT from the window's guide field, its key pairs and
 * numbers, and the field and value pairs that CollectInsertParameters gathers from its child
 * controls. The two ExtraControls methods run SaveControlData over a list of controls.
 * ValidateTextField checks a text field's required, length and uniqueness rules, and string values
 * are put into SQL as quoted literals with their quotes doubled by EscapeSqlValue.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.SpControls.SpDataControls;
using Dalratra.Controls.VSControls;
using Dalratra.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        /// <summary>
        /// Matching is on the exact type name, so a control whose type name is not listed is
        /// skipped and still counts as success. The only false result comes from
        /// XtrEnterDataGrid.Save; every other path returns true.
        /// </summary>
        static bool SaveControlData(Control c, string IDValue)
        {
            switch (c.GetType().Name)
            {
                case "SpDataButton":
                    ((SpDataButton) c).SaveData(IDValue);
                    break;
                case "StyledCheckBoxes":
                    ((StyledCheckBoxes) c).SaveTableData(IDValue);
                    break;
                case "DataListDetailsView":
                    ((DataListDetailsView) c).SaveData(IDValue);
                    break;
                case "EnterDataGrid":
                    ((EnterDataGrid) c).SaveData(IDValue);
                    break;
                case "SpDataTreeView":
                    ((SpDataTreeView) c).SaveData(IDValue);
                    break;
                case "XtrEnterDataGrid": //Esta es para los controles detail o grids, de EnterDataForm que esten qenlazados con RelatedWindow
                    if (((XtrEnterDataGrid)c).AutoSaveData) {
                        // A grid inside an XtrRelatedWindow is saved against that window's
                        // CurrentGuide rather than IDValue. The parent lookup is repeated for the
                        // cast.
                        if (c.GetParentControl<Control>(MyProp.All) is XtrRelatedWindow)
                            return ((XtrEnterDataGrid) c).Save(((XtrRelatedWindow)c.GetParentControl<Control>(MyProp.All)).CurrentGuide);
                        else return ((XtrEnterDataGrid)c).Save(IDValue, true);
                    }
                    break;
                case "XtrRelatedWindow":
                    // When AutoSave is off, the window is left unsaved and the result is still
                    // true.
                    if(((XtrRelatedWindow)c).AutoSave)SaveRelatedWindowData((XtrRelatedWindow) c, IDValue);
                    break;
                case "XtrCategorySelector":
                    SaveCategorySelectorItems((XtrCategorySelector)c, IDValue);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Clears every row whose category column equals IDValue, then inserts one row for each
        /// checked item. Running the delete first means unchecked items disappear and a repeated
        /// save leaves the same rows. The INSERT has no column list, so the table's column order
        /// must be id, category, item Name. With no checked items, only the delete runs.
        /// </summary>
        static void SaveCategorySelectorItems(XtrCategorySelector c, string IDValue)
        {
            var IDField = c.Category;
            var TableToSave = c.SaveInTable;
            Functions.ExcuteThis($"Delete from {TableToSave} Where {IDField}='{EscapeSqlValue(IDValue)}'");
            foreach (ListViewItem selected in c.Items)
            {
                if (selected.Checked)
                {
                    Functions.ExcuteThis($"Insert into {TableToSave} values('{EscapeSqlValue(IDValue)}','{EscapeSqlValue(IDField)}','{EscapeSqlValue(selected.Name)}')");
                }
            }
        }

        /// <summary>
        /// Builds a matching column list and value list for one INSERT. Example: guide field
        /// "Guide", IDValue "A1", key pair ("Code","X") and number ("Qty",3) give columns
        /// "Guide,Code,Qty" and values "'A1','X',3".
        /// </summary>
        static void SaveRelatedWindowData(XtrRelatedWindow c, string IDValue)
        {
            var DataMainGuideField = c.DataMainGuideField;
            
            var CurrentDataParameters = $"'{EscapeSqlValue(IDValue)}'";
            foreach (TowStringsValue required in c.KeysToSave.Items)
            {
                // A key naming the guide field (compared after trimming) is skipped so the column
                // is not listed twice, and a key with an empty name is skipped as well.
                if (required.Value1.Trim() != c.DataMainGuideField.Trim() && required.Value1.Length > 0)
                {
                    // A comma is added only when one is not already trailing, so the child
                    // controls that append later can add their own separators without doubling
                    // them.
                    if (DataMainGuideField.Length > 0 && !DataMainGuideField.EndsWith(",")) DataMainGuideField += ",";
                    if (CurrentDataParameters.Length > 0 && !CurrentDataParameters.EndsWith(",")) CurrentDataParameters += ",";
                    DataMainGuideField += required.Value1;
                    CurrentDataParameters += $"'{EscapeSqlValue(required.Value2)}'";
                }
            }

            foreach (StringAndDouble numb in c.NumbersToSave.Items)
            {
                if (numb.Txt.Length > 0)
                {
                    if (DataMainGuideField.Length > 0 && !DataMainGuideField.EndsWith(",")) DataMainGuideField += ",";
                    if (CurrentDataParameters.Length > 0 && !CurrentDataParameters.EndsWith(",")) CurrentDataParameters += ",";
                    DataMainGuideField += numb.Txt;
                    // Numbers are appended without quotes, unlike the keys above.
                    CurrentDataParameters += numb.Value;
                }
            }


            // Each child adds its own pairs to both strings; containers are searched recursively
            // by CollectInsertParameters.
            for (int i = 0; i < c.Controls.Count; i++)
            {
                CollectInsertParameters(ref DataMainGuideField,ref CurrentDataParameters, c.Controls[i]);
            }

            Functions.ExcuteThis($"Insert into {c.SaveInTable}({DataMainGuideField}) values({CurrentDataParameters})");
            // Marked as saved only after the insert call has run.
            c.SetDataSaved();
        }

        /// <summary>
        /// Every control is tried even after one fails, and false means at least one failed. An
        /// empty list returns true.
        /// </summary>
        static bool SaveDataFormExtraControls(DataForm c, string IDValue)
        {
            var toReturn = true;
            for (int i = 0; i < c.ExtraControlsForSave.Count; i++)
            {
                if (!SaveControlData(c.ExtraControlsForSave[i], IDValue)) toReturn = false;
            }
            return toReturn;
        }

        /// <summary>
        /// Same loop as for DataForm, but over the related window's extra controls.
        /// </summary>
        static bool SaveRelatedWindowExtraControls(XtrRelatedWindow c, string IDValue)
        {
            var toReturn = true;
            for (int i = 0; i < c.ExtraControlsForSave.Count; i++)
            {
                if (!SaveControlData(c.ExtraControlsForSave[i], IDValue)) toReturn = false;
            }
            return toReturn;
        }

        /// <summary>
        /// Known data controls append their own field and value text through the ref strings, so
        /// the order in which controls are visited becomes the column order of the INSERT.
        /// </summary>
        static void CollectInsertParameters(ref string fields, ref string values, Control c)
        {
            switch (c.GetType().Name)
            {
                case "SpSearchData":
                    ((SpSearchData) c).SetInsertParameters(ref fields, ref values);
                    break;
                case "StyledCheckBoxes":
                    ((StyledCheckBoxes) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "ObdavoCheckBoxesMain":
                    ((ObdavoCheckboxesTabControls) c).SetInsertParameters(ref fields, ref values);
                    break;
                case "EnterCheckBoxData":
                    ((EnterCheckBoxData) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataRadio":
                    ((XtrRadioButton.XtrDataRadio) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataText":
                    ((XtrDataText) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "SpViewFunction":
                    ((SpViewFunction) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataNumber":
                    ((XtrDataNumber) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrSearchData":
                    ((XtrSearchData) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "EnterImageData":
                    ((EnterImageData) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataCombo":
                    ((XtrDataCombo) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataToggleButton":
                    ((XtrDataToggleButton) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataButton":
                    ((XtrDataButton) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "DataDateSelector":
                    ((DataDateSelector) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "SpSplitSearshButton":
                    ((SpSplitSearshButton) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataDate":
                    ((XtrDataDate) c).SetInsertParameters(ref fields, ref values);
                    break;
                case "XtrDataNumeric":
                    ((XtrDataNumeric) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataColor":
                    ((XtrDataColor) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "XtrDataTime":
                    ((XtrDataTime) c).SetInsertParameters(ref fields,ref values);
                    break;
                case "DataScriptingText":
                    ((DataScriptingText) c).SetInsertParameters(ref fields,ref values);
                    break;
                // A nested related window adds nothing to the parent's INSERT, and its children
                // are not visited.
                case "XtrRelatedWindow":
                    break;
                // Any other type is treated as a container, and its children are searched for data
                // controls.
                default:
                    for (int i = 0; i < c.Controls.Count; i++)
                    {
                        CollectInsertParameters(ref fields, ref values, c.Controls[i]);
                    }
                    break;
            }
        }

        /// <summary>
        /// A field with no SaveInField needs no checks. Otherwise the checks run as required, then
        /// exact length, then uniqueness; the first failure is reported on the form and returns
        /// false.
        /// </summary>
        static bool ValidateTextField(XtrDataText c, DataForm fater)
        {
            if (c.SaveInField.Trim().Length == 0) return true;

            if (c.IsNeeded)
            {
                // Whitespace-only text counts as empty here.
                if (c.Text.Trim().Length == 0)
                {
                    fater.ShowError(c);
                    return false;
                }
            }

            // A CharsCount of 0 turns this check off, and empty text passes it; for example, with
            // CharsCount 5, "abcd" fails and "" passes.
            if (c.CharsCount > 0 && c.Text.Length > 0)
            {
                if (c.Text.Length != c.CharsCount)
                {
                    fater.ShowError(c);
                    return false;
                }
            }

            if (c.IsUnique)
            {
                if (c.Text.Length > 0)
                {
                    // The form's own condition is added as " and (...)" so the count covers only
                    // the rows this form works with.
                    var syntax = FormDataCondition(fater);
                    if (syntax.Length > 0) syntax = $" and ({syntax})";
                    var isUniqueValue = true;
                    // The current record is left out of the count by its guide when the form has a
                    // GuideField, and by its numeric ID otherwise, so a record being edited does
                    // not clash with itself. The value counts as unique when the count is below 1.
                    if (fater.GuideField.Length > 0)
                        isUniqueValue = Functions.GetNumber($"select isnull(count(*),0) from {fater.SaveInTable} where {c.SaveInField} = '{c.Text.Replace("'", "''")}' and {fater.GuideField} <> '{EscapeSqlValue(fater.CurrentGuide)}' {syntax}", DataAccessingType.Sql) < 1;
                    else
                        isUniqueValue = Functions.GetNumber($"select isnull(count(*),0) from {fater.SaveInTable} where {c.SaveInField} = '{c.Text.Replace("'", "''")}' and {fater.IDField} <> '{EscapeSqlValue(Convert.ToString(fater.CurrentID))}' {syntax}", DataAccessingType.Sql) < 1;
                    if (!isUniqueValue)
                    {
                        fater.ShowTip(c, $"{Translator.Term("ValueAlreadyExist")} '{c.Text}");
                        return false;
                    }
                }
            }

            return true;
        }

        static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside one SQL literal, for example
            // it's becomes it''s. A null stays null, and interpolation writes it as an empty
            // string.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
