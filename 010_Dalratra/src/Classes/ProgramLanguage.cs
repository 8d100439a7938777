/*
 * Keeps the loaded languages and the current one, and turns term keys into text. Items and
 * ProgramIDs grow together, so ProgramIDs[i] is the ID of Items[i]. The current language is stored
 * as an index into both lists, and methods that take a language ID convert it to an index first.
 * Lookups try the current language and fall back to Items[0] on an empty result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Dalratra.Classes;

namespace Dalratra.Classes
{
    public static partial class ProgramLanguage
    {
        public static int MainLangID = 0;

        public static List<SpLanguage> Items = new List<SpLanguage>();

        private static List<int> ProgramIDs = new List<int>();

        /// <summary>
        /// Scratch field reused by every term lookup to hold the current-language result before the
        /// fallback check.
        /// </summary>
        private static string _TermOut = "";

        public static bool IsSecondLang
        {
            get
            {
                return CurrentLanguageID != MainLangID;
            }
        }


        public static bool IsRightToLeft
        {
            get { return CurrentLanguage.IsRightToLeft; }
        }

        public static bool LangIsRightToLeft(int LngID)
        {
            // An unknown ID gives index -1, and the List indexer then throws
            // ArgumentOutOfRangeException; the same holds for GetRecord and GetLanguageName.
            return Items[GetLanguageIDIndex(LngID)].IsRightToLeft;
        }

        public static string CurrentLanguageShortcut
        {
            get
            {
                string Out = CurrentLanguage.Key.ToLower();

                // Only "ar" and "us" pass through; a key such as "FR" lowers to "fr" and becomes
                // "us".
                switch (Out)
                {
                    case "ar":
                    case "us":
                        break;
                    default:
                        Out = "us";
                        break;
                }

                return Out;
            }
        }

        public static SpLanguage CurrentLanguage
        {
            get
            {
                return Items[CurrentLanguageIndex()];
            }
        }

        public static int CurrentLanguageID
        {
            get
            {
                // Reports 0 until ProgramLoaded; afterwards it reports the ID at the stored index,
                // or the first language's ID when the index is -1 because the last ID set was not
                // found.
                if (ProgramProperties.ProgramLoaded)
                {
                    if (_CurrentLanguageID < 0) return ProgramIDs[0];
                    return ProgramIDs[_CurrentLanguageID];
                }
                else return 0;
            }
            set
            {
                // Stores the position in ProgramIDs, not the ID itself; an ID not in the list
                // stores -1.
                _CurrentLanguageID = GetLanguageIDIndex(value);
            }
        }
        private static int _CurrentLanguageID = 0;

        private static int GetLanguageIDIndex(int LngID)
        {
            return ProgramIDs.IndexOf(LngID);
        }

        private static int CurrentLanguageIndex()
        {
            // Index 0, the first language added, doubles as the fallback: it is used before
            // loading and for any stored index of 0 or below.
            if (ProgramProperties.ProgramLoaded && _CurrentLanguageID > 0) return _CurrentLanguageID;
            return 0;
        }

        /// <summary>
        /// Steps run in order: the main form is relabeled, the value is saved as DefaultLanguage
        /// once loaded, then the main form's update tool, the windows-type combo and each public
        /// tool's control are prepared, the database texts reload, and SetLanguageChanged comes
        /// last.
        /// </summary>
        private static void ChangeCurrentLanguage(int c)
        {
            Voids.PrepareForLanguage((Dalratra.Controls.Forms.ObdavoForm)Launcher.ProgramEntry.MainForm);

            if (ProgramProperties.ProgramLoaded)
                ProgramProperties.DefaultLanguage = c;


            Launcher.ProgramEntry.MainForm.CTGRqUpdate.PrepareMe();

            Launcher.ProgramEntry.MainForm.UpdateWindowsTypeCombo();

            for (int I = 0; I < Statics.PublicTools.Items.Count; I++)
                PrepareControle(Statics.PublicTools.Items[I].Control);

            DatabaseOperations.ReloadLanguage();

            Statics.SetLanguageChanged();
        }

        private static void PrepareControle(System.ComponentModel.Component Cmp)
        {
            string _Nm = Cmp.GetType().Name;

            // Dispatches on the runtime type name: the ribbon context menu is a Component with its
            // own PrepareMe, and anything else is cast to Control, which throws
            // InvalidCastException for a non-control component.
            switch (_Nm)
            {
                case "ObdavoRibbonContexMenu":
                    ((Dalratra.Controls.Ribbon.ObdavoRibbonContexMenu)Cmp).PrepareMe();
                    break;
                default:
                    Voids.PrepareForLanguage((Control)Cmp);
                    break;
            }
        }

        public static string MainTerm(string Trm)
        {
            if (Trm == null) return "";

            Trm = Trm.Trim();
            if (Trm.Length == 0) return "";

            _TermOut = Items[CurrentLanguageIndex()].MainTerm(Trm);
            if (_TermOut.Length > 0) return _TermOut;

            return Items[0].MainTerm(Trm);
        }

        public static string Term(string Trm, int Lng)
        {
            // A negative language argument means the current language; otherwise it is an ID
            // converted to an index. Example: with ProgramIDs [1, 3], Lng 3 reads Items[1], and
            // Items[0] answers if that text is empty.
            if (Lng < 0) Lng = CurrentLanguageIndex();
            else Lng = GetLanguageIDIndex(Lng);

            _TermOut = Items[Lng][Trm];
            if (_TermOut.Length > 0) return _TermOut;

            return Items[0][Trm];
        }

        public static ThreeStringsAndInt GetRecord(string Trm, int Lng)
        {
            if (Lng < 0) Lng = CurrentLanguageIndex();
            else Lng = GetLanguageIDIndex(Lng);

            return Items[Lng].GetRecord(Trm);
        }

        public static string GetLanguageName(int Lng)
        {
            Lng = GetLanguageIDIndex(Lng);
            return Items[Lng].Name;
        }

        public static string Term(string Trm)
        {
            Trm = Trm.Trim();
            if (Trm.Length == 0) return "";

            _TermOut = Items[CurrentLanguageIndex()][Trm];
            if (_TermOut.Length > 0) return _TermOut;

            return Items[0][Trm];
        }

        /// <summary>A term asked for by its hidden-string id: the id's text from the string table (the stand-in gives the id's
        /// digits) is looked up like any term.</summary>
        public static string Term(int Trm)
        {
            return Term(StringTable.StringTable.GetString2(Trm));
        }

        /// <summary>Texts and keys the menus and forms take from here (select-all/deselect-all items, "all" entries, the
        /// manufacturing grids' types); the code does not show them, so each holds its own name.</summary>
        public const string Space_Key = "Space_Key", CtrlC_Key = "CtrlC_Key", ALL = "ALL";
        public const string InsertNewBillSaleOut = "InsertNewBillSaleOut", InsertNewBillBuy = "InsertNewBillBuy";

        /// <summary>A text asked for by its id (the forms pass ExtraWords values): Term(int).</summary>
        public static string GetText(int Id)
        {
            return Term(Id);
        }

        /// <summary>A term translated into the current language: Term(string).</summary>
        public static string Translate(string Trm)
        {
            return Term(Trm);
        }

        public static void ReLoad()
        {
            // Both lists are cleared together to keep them parallel; the stored current index is
            // kept, so it then points at whichever language loads into that position.
            Items.Clear();
            ProgramIDs.Clear();
            LoadLanguages();
            DatabaseOperations.ReloadLanguage();
        }
        public static void LoadLanguages()
        {

            string Txt = FileTools.GetLanguageText();

            if (!ShapeLibrary.HasFlag(Txt, "\\Language", ShapeLibrary.EndsWith))
                Txt = UploadLimiter.MergeText(Txt, "\\Language", UploadLimiter.Concat);

            Txt = UploadLimiter.MergeText(Txt, "\\", UploadLimiter.Concat);

            if (StringEqualityChecker.Check(Txt, StringEqualityChecker.Exists))
            {
                string[] v = ReportHeaders.Split(Txt, ReportHeaders.GetFiles);


                string Sps;

                for (int I = 0; I < v.Length; I++)
                {

                    Sps = v[I];

                    AddLanguage(new SpLanguage(Sps));
                }
            }

            // When the launcher signals Ready, every loaded language has its entries rebuilt by
            // ReLanguage.
            Launcher.ProgramEntry.Ready += WindowsToolsOnInitOver;
        }

        private static void WindowsToolsOnInitOver(object sender, EventArgs e)
        {
            foreach (SpLanguage L in Items)
            {
                ReLanguage(L);
            }
        }

        private static void ReLanguage(SpLanguage L)
        {
            // Replaces each entry in place with a new ThreeStringsAndInt built from its Value1,
            // Value2 and Number, keeping the order.
            for (int I = 0; I < L.Items.Count; I++)
                L.Items[I] = new ThreeStringsAndInt(L.Items[I].Value1, L.Items[I].Value2, L.Items[I].Number);
        }

        private static bool AddLanguage(SpLanguage NewLang)
        {
            // A duplicate ID or a case-insensitively equal name shows Texts.LanguageRepeated
            // through Functions.MsgBox and returns false; an ID of -1 or lower returns true but
            // adds nothing.
            if (LangIsFound(NewLang.ID, NewLang.Name))
            {
                Functions.MsgBox(Texts.LanguageRepeated);
                return false;
            }

            if (NewLang.ID > -1)
            {
                ProgramIDs.Add(NewLang.ID);
                Items.Add(NewLang);
            }

            return true;
        }

        private static bool LangIsFound(int ID, string Key)
        {
            foreach (SpLanguage L in Items)
            {
                if (L.ID == ID || L.Name.ToLower() == Key.ToLower()) return true;
            }

            return false;
        }
        public static void PrepareLangsButtons()
        {
            Elegant.Ui.Button Btn;

            foreach (SpLanguage NewLang in Items)
            {
                Btn = new Elegant.Ui.Button();

                Btn.Tag = NewLang.ID;
                Btn.Text = NewLang.Name;
                Btn.Click += new EventHandler(Btn_Click);
            }

        }

        public static void Btn_Click(object sender, EventArgs e)
        {
            // The Tag ID is first converted to the stored index, then passed unchanged to
            // ChangeCurrentLanguage, where it becomes DefaultLanguage.
            CurrentLanguageID = Functions.CInt(((Elegant.Ui.Button)sender).Tag);

            ChangeCurrentLanguage(Functions.CInt(((Elegant.Ui.Button)sender).Tag));

            // The stored procedure runs only while the database is open, after the interface has
            // switched.
            if (!DatabaseProperties.DatabaseClosed)
                DatabaseVoids.RunCommand(@"exec Proc_ProgramOpeningUpdateLanguaginInfo");
        }
    }
}
