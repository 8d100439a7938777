/*
 * Translates interface strings by looking up a term ID in an in-memory DataTable with one text
 * column per supported language, and keeps the current language for the whole application. AddTerm
 * builds the table and Term reads it on every call. SetLanguege switches the language and runs the
 * main form's preparation again, so visible text is translated again.
 */
using System;

namespace Help.Classes
{
    public static class Translator
    {
        /// <summary>
        /// Created by the first AddTerm call; until then it is null, which Term treats as nothing
        /// to translate.
        /// </summary>
        static System.Data.DataTable  Terms;
        public static SpLanguage CurrentLanguage = SpLanguage.English;

        public static void SetLanguege(SpLanguage Lng)
        {
            CurrentLanguage  = Lng ;
            // Before Program.Main assigns FrmMain, only the field changes; after that the main
            // form and its MDI children are prepared again.
            if (Program.FrmMain != null)
                Program.FrmMain.PrepareMe();
        }

        public static string CurrentLanguageShortcut
        {
            get
            {
                // FrmIndex uses this to build page addresses; only Arabic gets its own folder, so
                // Turkish or French still give en.
                switch (CurrentLanguage)
                {
                    case SpLanguage.Arabic:
                        return "ar";
                    default:
                        return "en";
                }
            }
        }

        public static void AddTerm(string TrmID, string EnTrm, string ArTrm, string TrTrm, string ChTrm, string FrTrm)
        {
            if (Terms == null)
            {
                Terms = new System.Data.DataTable();
                Terms.Columns.Add("TrmID", typeof(string));
                Terms.Columns.Add("EnTrm", typeof(string));
                Terms.Columns.Add("ArTrm", typeof(string));
                Terms.Columns.Add("TrTrm", typeof(string));
                Terms.Columns.Add("ChTrm", typeof(string));
                Terms.Columns.Add("FrTrm", typeof(string));
            }

            // Rows are appended without checking for an existing ID.
            Terms.Rows.Add(TrmID, EnTrm, ArTrm, TrTrm, ChTrm, FrTrm);
        }

        public static string Term(string wrd)
        {
            if (Terms == null) return wrd; 
            System.Data.DataView TrmView = new System.Data.DataView(Terms);
            // Single quotes are doubled so the ID forms a valid filter literal, e.g. Don't becomes
            // TrmID='Don''t'; a null word is searched as empty, but it is still returned as null
            // when nothing matches.
            TrmView.RowFilter = "TrmID='" + (wrd ?? "").Replace("'", "''") + "'";
            System.Data.DataTable Trm = TrmView.ToTable();
            // With no match, wrd is returned as passed in, so an untranslated ID shows as its own
            // text.
            if (Trm.Rows.Count > 0)
            {
                switch (CurrentLanguage)
                {
                    case SpLanguage.Arabic:
                        wrd = Functions.CString(Functions.IsNull(Trm.Rows[0]["ArTrm"], Trm.Rows[0]["EnTrm"], Trm.Rows[0]["TrmID"]));
                        break;
                    case SpLanguage.China:
                        wrd = Functions.CString(Functions.IsNull(Trm.Rows[0]["ChTrm"], Trm.Rows[0]["EnTrm"], Trm.Rows[0]["TrmID"]));
                        break;
                    case SpLanguage.Frensh:
                        wrd = Functions.CString(Functions.IsNull(Trm.Rows[0]["FrTrm"], Trm.Rows[0]["EnTrm"], Trm.Rows[0]["TrmID"]));
                        break;
                    case SpLanguage.Turky:
                        wrd = Functions.CString(Functions.IsNull(Trm.Rows[0]["TrTrm"], Trm.Rows[0]["EnTrm"], Trm.Rows[0]["TrmID"]));
                        break;
                    // English, and any language without its own case, reads the English column,
                    // with the ID after it.
                    default:
                        wrd = Functions.CString(Functions.IsNull(Trm.Rows[0]["EnTrm"], Trm.Rows[0]["TrmID"]));
                        break;
                }
            }
            return wrd;
        }
    }
}
