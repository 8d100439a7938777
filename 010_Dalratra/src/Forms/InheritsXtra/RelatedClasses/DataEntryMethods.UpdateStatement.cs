/*
 * Turns the controls of a DataForm into one save statement string. BuildFormSaveStatement collects
 * optional security and posted-flag clauses, then asks BuildControlSaveClause to walk the control
 * tree. That walker compares each control's exact runtime type name with string-table entries and
 * sends it either to a per-type builder that returns one field/value clause, or to the control's
 * own save method, which writes at once and returns an empty string. Controls matching no type are
 * treated as containers, and their children's non-empty clauses are joined with the entry-5004
 * separator. Related windows run their own statements against their own table during the same
 * walk, before the form statement is returned.
 */
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.InheritsXtra.RelatedClasses {
    public static partial class DataEntryMethods {
        /// <summary>
        /// Returns an empty string when auto-save is off, the control downloads on click, or no
        /// target field is named. With a picture box the clause carries the value from
        /// GetPicutreBoxValue(c, true); without one the field is written with the fixed 210222
        /// suffix and no value.
        /// </summary>
        private static string ReadEnterImageData(Dalratra.Controls.EnterData.EnterImageData c, DataForm e) {
            if (!c.AutoSaveData || c.OnClickDownload) return "";
            if (c.SaveInField.Length > 0) {
                if (c.GetPicutreBox() != null) return string.Concat(StringTable.StringTable.GetString2(208586), c.SaveInField, StringTable.StringTable.GetString2(210238), Dalratra.Classes.Functions.GetPicutreBoxValue(c, true));
                else return string.Concat(StringTable.StringTable.GetString2(208586), c.SaveInField, StringTable.StringTable.GetString2(210222));
            } else return "";
        }

        /// <summary>
        /// A clause is built only when both AllowSaveData and AllowEmptySave are set. Value goes
        /// between the 210270 and 1378 pieces as it is, with no quote doubling, unlike
        /// BuildButtonSaveClause.
        /// </summary>
        private static string BuildToggleButtonSaveClause(Dalratra.Controls.EnterDataDalratra.XtrDataToggleButton c, DataForm e) {
            if (c.AllowSaveData && c.AllowEmptySave) return string.Concat(new string[]{ 
StringTable.StringTable.GetString2(208586),                 c.SaveInField,                 StringTable.StringTable.GetString2(210270),                 c.Value,                 StringTable.StringTable.GetString2(1378)}); else return "";
        }

        private static string BuildNumberSaveClause(Dalratra.Controls.EnterDataXtra.XtrDataNumber c, DataForm e) {
            if (c.AllowSaveData && c.SaveInField.Length > 0) {
                string prefix = StringTable.StringTable.GetString2(208586);
                string field = c.SaveInField;
                string equals = StringTable.StringTable.GetString2(210238);
                double value = c.Value;
                // Invariant culture keeps the decimal point fixed, so 1234.5 is written as 1234.5
                // even where the user's culture would print 1234,5. The number is inserted without
                // the wrapping pieces used for text values.
                return string.Concat(prefix, field, equals, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            } else
                return "";
        }

        /// <summary>
        /// An empty SaveInField gives no clause. A non-empty Value has each double quote doubled
        /// before wrapping, so a"b becomes a""b. An empty Value uses the same 210222 suffix as an
        /// image with no picture box.
        /// </summary>
        private static string BuildButtonSaveClause(Dalratra.Controls.EnterDataXtra.XtrDataButton c, DataForm e) {
            if (c.SaveInField.Length > 0) {
                if (c.Value.Length > 0) return string.Concat(new string[]{ 
StringTable.StringTable.GetString2(208586),                     c.SaveInField,                     StringTable.StringTable.GetString2(210270),                     c.Value.Replace("\"", "\"\""),                     StringTable.StringTable.GetString2(1378)}); else return string.Concat(StringTable.StringTable.GetString2(208586), c.SaveInField, StringTable.StringTable.GetString2(210222));} else return "";}

        /// <summary>
        /// Saves a related window's own controls and key lists to its SaveInTable, matching rows
        /// whose DataMainGuideField equals the form's CurrentGuide.
        /// </summary>
        private static void SaveRelatedWindowData(Dalratra.Controls.EnterDataXtra.XtrRelatedWindow c, DataForm e) {
            // A statement built from entry 18768 with the same table, guide field and guide runs
            // first, before the numeric check below reads that table and guide.
            Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[]{ StringTable.StringTable.GetString2(18768), c.SaveInTable,                 StringTable.StringTable.GetString2(18716),                 c.DataMainGuideField, StringTable.StringTable.GetString2(18708), e.CurrentGuide,                 StringTable.StringTable.GetString2(1378)}));
            // Only a result above zero takes the clause-building path. Zero or less hands the
            // guide to the SaveRelatedWindowData overload that takes a string.
            if (Dalratra.Classes.Functions.GetNumber(string.Concat(new string[]{ StringTable.StringTable.GetString2(21730), c.SaveInTable,                 StringTable.StringTable.GetString2(18716),                 c.DataMainGuideField,                 StringTable.StringTable.GetString2(18708), e.CurrentGuide, StringTable.StringTable.GetString2(1378)}), Dalratra.Classes.DataAccessingType.Auto) > 0) {
                string str = "";
                string part;
                for (int i = 0; i < c.Controls.Count; i++) {
                    // Direct children are walked with f false, so an XtrEnterDataGrid sitting
                    // directly in the window is not saved here. Deeper descendants are reached
                    // through the container recursion, which passes true.
                    part = BuildControlSaveClause(c.Controls[i], e, false);
                    if (part.Length > 0) {
                        // The separator is added only between parts and never doubled, so empty
                        // parts leave no gaps in the list.
                        if (str.Length > 0 && !str.EndsWith(StringTable.StringTable.GetString2(5004))) str += StringTable.StringTable.GetString2(5004);
                        str += part;
                    }
                }
                // Fixed key pairs are appended as wrapped text clauses. Pairs whose field name in
                // Value1 is empty are skipped.
                foreach (TowStringsValue g in c.KeysToSave.Items) {
                    if (g.Value1.Length > 0) {
                        if (str.Length > 0 && !str.EndsWith(StringTable.StringTable.GetString2(5004))) str += StringTable.StringTable.GetString2(5004);
                        str += string.Concat(new string[]{ StringTable.StringTable.GetString2(208586),                             g.Value1,
                            StringTable.StringTable.GetString2(210270),                             g.Value2, StringTable.StringTable.GetString2(1378)});
                    }
                }
                foreach (StringAndDouble g in c.NumbersToSave.Items) {
                    if (g.Txt.Length > 0) {
                        if (str.Length > 0 && !str.EndsWith(StringTable.StringTable.GetString2(5004))) str += StringTable.StringTable.GetString2(5004);
                        // Concatenating as objects turns the double g.Value into text with the
                        // current culture's default formatting, and wraps it in the same pieces as
                        // text values.
                        str = string.Concat(new object[]{ str, StringTable.StringTable.GetString2(208586),                             g.Txt,
StringTable.StringTable.GetString2(210270),                             g.Value,                             StringTable.StringTable.GetString2(1378)});
                    }
                }
                // If every part was empty, str stays empty and the statement is still run with an
                // empty clause list.
                Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[]{
StringTable.StringTable.GetString2(210280),c.SaveInTable, StringTable.StringTable.GetString2(210298), str, StringTable.StringTable.GetString2(18716), c.DataMainGuideField,
                    StringTable.StringTable.GetString2(18708), e.CurrentGuide, StringTable.StringTable.GetString2(1378)}));
                // Reached only after the statement has been passed to ExcuteThis.
                c.SetDataSaved();
            } else {
                SaveRelatedWindowData(c, e.CurrentGuide);
            }
            // Runs on both branches, with the window's own CurrentGuide rather than the form's.
            SaveRelatedWindowExtraControls(c, c.CurrentGuide);
        }

        /// <summary>
        /// Returns the joined save clauses for control c. When c matches none of the known type
        /// names, the clauses come from its descendants instead. The check uses GetType().FullName
        /// exactly, so a subclass of a listed control does not match and is walked as a container.
        /// The flag f matters only for XtrEnterDataGrid, where false suppresses its save.
        /// </summary>
        private static string BuildControlSaveClause(System.Windows.Forms.Control c, DataForm e, bool f) {
            string groupString = "";
            string part = "";
			int i;
            string typeName = c.GetType().FullName;
            if (typeName != null) {
                // Controls that persist themselves return an empty string, so they add nothing to
                // the caller's clause list. Their write happens right away, during clause
                // building.
                if (typeName == StringTable.StringTable.GetString2(19484)) { ((Dalratra.Controls.SpControls.DataListDetailsView)c).SaveData(e.CurrentGuide); return ""; }
                if (typeName == StringTable.StringTable.GetString2(208742)) return BuildSpSearchCondition((Dalratra.Controls.SpControls.SpSearchData)c, e);
                if (typeName == StringTable.StringTable.GetString2(208770)) return BuildSplitSearchCondition((Dalratra.Controls.SpControls.SpSplitSearshButton)c, e);
                if (typeName == StringTable.StringTable.GetString2(19448)) return ((Dalratra.Controls.Explorer.StyledCheckBoxes)c).UpdateString(e.CurrentGuide);
                // Related windows save immediately only when AutoSave is set. Either way they add
                // no clause, and their children are not walked here.
                if (typeName == StringTable.StringTable.GetString2(19718)) { if (((Dalratra.Controls.EnterDataXtra.XtrRelatedWindow)c).AutoSave) SaveRelatedWindowData((Dalratra.Controls.EnterDataXtra.XtrRelatedWindow)c, e); return ""; }
                if (typeName == StringTable.StringTable.GetString2(159152)) return BuildNumericCondition((Dalratra.Controls.EnterDataXtra.XtrDataNumeric)c, e);
                if (typeName == StringTable.StringTable.GetString2(208864)) return BuildDateSelectorCondition((Dalratra.Controls.VSControls.DataDateSelector)c, e);
                if (typeName == StringTable.StringTable.GetString2(19662)) return BuildDateCondition((Dalratra.Controls.EnterDataXtra.XtrDataDate)c, e);
                if (typeName == StringTable.StringTable.GetString2(208926)) return BuildRadioCondition((Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio)c, e);
                if (typeName == StringTable.StringTable.GetString2(208954))
                    return BuildScriptingTextCondition((Dalratra.Controls.EnterDataXtra.DataScriptingText)c, e);
                if (typeName == StringTable.StringTable.GetString2(19636)) return BuildTextCondition((Dalratra.Controls.EnterDataDalratra.XtrDataText)c, e);
                if (typeName == StringTable.StringTable.GetString2(208992)) return BuildViewFunctionCondition((Dalratra.Controls.EnterDataXtra.SpViewFunction)c, e);
                if (typeName == StringTable.StringTable.GetString2(159218)) 
return BuildCheckBoxCondition((Dalratra.Controls.EnterData.EnterCheckBoxData)c, e);
                if (typeName == StringTable.StringTable.GetString2(1736)) return BuildComboCondition((Dalratra.Controls.EnterDataDalratra.XtrDataCombo)c, e);
                if (typeName == StringTable.StringTable.GetString2(19688)) return BuildNumberSaveClause((Dalratra.Controls.EnterDataXtra.XtrDataNumber)c, e);
                if (typeName == StringTable.StringTable.GetString2(209024)) return BuildToggleButtonSaveClause((Dalratra.Controls.EnterDataDalratra.XtrDataToggleButton)c, e);
                if (typeName == StringTable.StringTable.GetString2(2318)) return BuildSearchDataCondition((Dalratra.Controls.EnterDataXtra.XtrSearchData)c, e);
                if (typeName == StringTable.StringTable.GetString2(1764)) return ReadEnterImageData((Dalratra.Controls.EnterData.EnterImageData)c, e);
                // This type adds nothing, and its children are not visited.
                if (typeName == StringTable.StringTable.GetString2(209096)) return "";
                if (typeName == StringTable.StringTable.GetString2(208714)) { SaveGridButtonValue((Dalratra.Controls.EnterDataDalratra.SpDataButton)c, e.CurrentGuide); return ""; }
                if (typeName == StringTable.StringTable.GetString2(209066)) return BuildButtonSaveClause((Dalratra.Controls.EnterDataXtra.XtrDataButton)c, e);
                if (typeName == StringTable.StringTable.GetString2(2378)) {
                    if (((Dalratra.Controls.EnterData.EnterDataGrid)c).AutoSaveWithForm) ((Dalratra.Controls.EnterData.EnterDataGrid)c).SaveData(e.CurrentGuide); return ""; }
                if (typeName == StringTable.StringTable.GetString2(19568)) {
                    ((Dalratra.Controls.SpControls.SpDataControls.SpDataTreeView)c).SaveData(e.CurrentGuide); return ""; }
                if (typeName == StringTable.StringTable.GetString2(19600)) {
                    // The grid saves only when f is true and AutoSaveData is set. When its direct
                    // parent is a related window, that window's CurrentGuide is passed instead of
                    // the form's.
                    if(f) if(((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).AutoSaveData)
                    {if(((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).Parent is Dalratra.Controls.EnterDataXtra.XtrRelatedWindow)((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).Save(((Dalratra.Controls.EnterDataXtra.XtrRelatedWindow)((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).Parent).CurrentGuide);else ((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c).Save(e.CurrentGuide);}return ""; }
                if (typeName == StringTable.StringTable.GetString2(19526)) { SaveCategorySelectorItems((Dalratra.Controls.EnterDataDalratra.XtrCategorySelector)c, e.CurrentGuide); return ""; }
                if (typeName == StringTable.StringTable.GetString2(208812)) return ((Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls)c).UpdateString();
                if (typeName == StringTable.StringTable.GetString2(208900)) return BuildTimeCondition((Dalratra.Controls.EnterDataDalratra.XtrDataTime)c, e);
                if (typeName == StringTable.StringTable.GetString2(206212)) return BuildColorCondition((Dalratra.Controls.EnterDataDalratra.XtrDataColor)c, e);
            }

			// Fallback for unmatched types: each child is walked with f true, and non-empty parts
			// are joined with the 5004 separator. A leaf with no children yields an empty string.
			for(i = 0; i < c.Controls.Count; i++){part = BuildControlSaveClause(c.Controls[i], e, true); if(part.Length > 0){if(groupString.Length > 0 && !groupString.EndsWith(StringTable.StringTable.GetString2(5004)))groupString += StringTable.StringTable.GetString2(5004);groupString += part;}}
            return groupString;
        }

        /// <summary>
        /// Builds the full statement for form c. Passing c as both the root control and the
        /// DataForm makes every nested builder read the form's CurrentGuide.
        /// </summary>
        private static string BuildFormSaveStatement(DataForm c) {
            string text = "";
            string fields;
			SecurityType securityType = c.SecurityType;
// Only ByLevel adds security text: the security field set to CurrentSecurity, plus the posted
// field set to 1 or 0 from IsPosted when PostedField is named. Every other SecurityType leaves
// text empty.
switch(securityType){ case SecurityType.ByLevel :
text = string.Concat(StringTable.StringTable.GetString2(208586), c.SecurityField, StringTable.StringTable.GetString2(210238), c.CurrentSecurity.ToString());if(c.PostedField.Length > 0){text = string.Concat(new string[]{text, StringTable.StringTable.GetString2(210246), c.PostedField, StringTable.StringTable.GetString2(210238),System.Convert.ToByte(c.IsPosted).ToString()});}
break;}
			// Extra pairs are appended after the control clauses, each preceded by the separator.
			// Pairs whose Value2 NoText reports as empty are skipped.
			fields = BuildControlSaveClause(c, c, true);if(c.ExtraToSave != null && c.ExtraToSave.Items != null){foreach(TowStringsValue o in c.ExtraToSave.Items){if(!Dalratra.Classes.Functions.NoText(o.Value2)){fields = string.Concat(new string[]{fields, StringTable.StringTable.GetString2(5004), o.Value1, StringTable.StringTable.GetString2(18708), o.Value2,StringTable.StringTable.GetString2(1378)});}}}
			// When text is empty, fields alone form the clause list. A named GuideField keys the
			// statement on CurrentGuide. Without one, the tail compares IDField with itself
			// through entry 8420 and carries no guide value.
			if(text.Length > 0 && !text.EndsWith(StringTable.StringTable.GetString2(5004)))text = string.Concat(text, StringTable.StringTable.GetString2(5004), fields);else text = fields;return c.GuideField.Length > 0 ? string.Concat(new string[]{
StringTable.StringTable.GetString2(210280), c.SaveInTable,
                StringTable.StringTable.GetString2(210298), text, StringTable.StringTable.GetString2(18716),
                c.GuideField, StringTable.StringTable.GetString2(18708), c.CurrentGuide, StringTable.StringTable.GetString2(1378)}) : string.Concat(new string[]{StringTable.StringTable.GetString2(210280), c.SaveInTable, StringTable.StringTable.GetString2(210298), text,StringTable.StringTable.GetString2(18716), c.IDField, StringTable.StringTable.GetString2(8420), c.IDField});
        }
    }
}
