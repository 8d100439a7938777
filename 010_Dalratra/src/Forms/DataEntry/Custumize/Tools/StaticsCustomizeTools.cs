/*
 * Supplies static lookups for an event-script editor: the field a table's records are saved under
 * for an event, a fixed list of script terms, and the parameter pairs each event exposes. It also
 * has a factory that wraps a RichTextBox and these settings in a ScriptingControlSet. None of the
 * methods keep state, so they can be called in any order. GetParameters and GetTerms build new
 * collections on every call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Forms.DataEntry.Custumize;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class StaticsCustomizeTools
    {
        /// <summary>
        /// Maps a table name to the field used when saving for an event. Only the "wsCreate" event
        /// overrides it. For example, ("PERSONAL", "wsCreate") gives "EMPNO", while ("PERSONAL",
        /// "OnAfterSave") or an unlisted table returns the table name itself. Both switches match
        /// case-sensitively.
        /// </summary>
        public static string GetSaveInField(string TBL, string EvntID)
        {
            switch (EvntID)
            {
                case "wsCreate":
                    switch (TBL)
                    {
                        case "PERSONAL":
                            return "EMPNO";
                        case "EMP_POSITION":
                            return "EMP";
                    }
                    // An unlisted table under wsCreate leaves the inner switch here and reaches
                    // the fallback return.
                    break;
            }
            return TBL;
        }

        /// <summary>
        /// Passes the arguments unchanged to a new ScriptingControlSet, so each call creates a
        /// separate instance tied to the given editor.
        /// </summary>
        public static ScriptingControlSet SetEditorTerms(RichTextBox Rc, string EvntID, string TBL, List<TowStringsValue> Paramts)
        {
            return new ScriptingControlSet(Rc, EvntID, TBL, Paramts);
        }

        /// <summary>
        /// Returns a fresh array each time, so a caller may change it without affecting later
        /// calls. It mixes keywords, event names, and single-character operators and brackets.
        /// </summary>
        public static string[] GetTerms()
        {
            return new string[] { "Open", "fi", "Table", "like", "as", "And", "Or", "String", "New", "=", "Lenght", "<", ">", 
                "Add", "Delete", "Update", "Get", ".", "OnDataChange", "OnFindValue", "OnNewRegister", "OnBeforeSave", "OnAfterSave", 
                "BeforeEdite", "AfterEdit", "(", ")" };
        }
        /// <summary>
        /// Builds the name/label pairs for an event, where each label is Translator.Term applied to
        /// a key. OnFindValue and OnNewRegister share one case through fall-through.
        /// </summary>
        public static List<TowStringsValue> GetParameters(string EventID)
        {
            List<TowStringsValue> Paramtes = new List<TowStringsValue>();
            switch (EventID)
            {
                // OnDataChange and any event not listed yield an empty list, never null.
                case "OnDataChange":
                    break;
                case "OnFindValue":
                case "OnNewRegister":
                    Paramtes.Add(new TowStringsValue("FindString", Translator.Term("FindString")));
                    break;
                case "OnBeforeSave":
                    Paramtes.Add(new TowStringsValue("FindString", Translator.Term("FindString")));
                    break;
                case "OnAfterSave":
                    Paramtes.Add(new TowStringsValue("FindString", Translator.Term("FindString")));
                    break;
                case "BeforeEdite":
                    Paramtes.Add(new TowStringsValue("FindString", Translator.Term("FindString")));
                    break;
                case "AfterEdit":
                    Paramtes.Add(new TowStringsValue("FindString", Translator.Term("FindString")));
                    // AfterEdit adds a second pair whose name "WSID" differs from the key "WSNO"
                    // used for its label.
                    Paramtes.Add(new TowStringsValue("WSID", Translator.Term("WSNO")));
                    break;
                case "StartDistance":
                    Paramtes.Add(new TowStringsValue("FindString", Translator.Term("FindString")));
                    break;
                // wsCreate and BreakOut share the same twelve pairs. Their names and label keys
                // come from the localization string table rather than literals.
                case "wsCreate":
                case "BreakOut":
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(927940), Translator.Term(Localization.StringTable.GetString2(65976))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(927958), Translator.Term(Localization.StringTable.GetString2(12554))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(927972), Translator.Term(Localization.StringTable.GetString2(927992))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928018), Translator.Term(Localization.StringTable.GetString2(928036))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928060), Translator.Term(Localization.StringTable.GetString2(12478))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928074), Translator.Term(Localization.StringTable.GetString2(12514))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928088), Translator.Term(Localization.StringTable.GetString2(176228))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928104), Translator.Term(Localization.StringTable.GetString2(176284))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928120), Translator.Term(Localization.StringTable.GetString2(32698))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928134), Translator.Term(Localization.StringTable.GetString2(30860))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928148), Translator.Term(Localization.StringTable.GetString2(36596))));
                    Paramtes.Add(new TowStringsValue(Localization.StringTable.GetString2(928162), Translator.Term(Localization.StringTable.GetString2(36484))));
                    break;
            }
            return Paramtes;
        }
    }
}
