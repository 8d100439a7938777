/*
 * Holds process-wide settings and session state as static members: the program edition, session
 * user and database details, date ranges, shortcut collections, and caches of field text and
 * language messages. The edition-dependent members IsMiniVersion, IsNotGarlaTro, ProgramTitle and
 * GetAboutForm each switch on ProgramType, so changing that field changes all of them at once.
 * GetTypeFields loads per-card-type field text from the _Control table the first time it is asked
 * for and keeps it in RtFields or RtLatinFields. ProgramsMessages is likewise built once from
 * ProgramLanguage.Items[1]. SetInfoWillShow and SetLanguageChanged raise the static events
 * InfoWillShow and LanguageLoaded, passing a null sender and null event arguments.
 */
namespace Dalratra.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Dalratra.Controls;
    using Dalratra.Controls.Forms;
    using Dalratra.Forms.Tools;

    public static partial class Statics
    {
        public const string DesignCardDescription = "Form Design";
        public const string SupportInfo = "fsl hggi hgvpdl";
        /// <summary>The product name and version that InitializingTools keys its registry folder with; no file shows them, so each holds its own name.</summary>
        public const string ProductName = "ProductName";
        public const string ProductVersion = "ProductVersion";
        /// <summary>Hidden-string stand-in: decodes nothing and hands the key back unchanged.</summary>
        public static string CryEncKey3Times(string key) { return key; }
        /// <summary>
        /// The SpBoolean fields start as NotSet rather than as a true or false value.
        /// </summary>
        public static SpBoolean isSpecialVersion = SpBoolean.NotSet;
        /// <summary>
        /// SetInfoWillShow clears this key before it raises InfoWillShow.
        /// </summary>
        public static string TempKeyForInformations = string.Empty;
        /// <summary>
        /// Starts null, and GetTypeFields returns an empty string until it is assigned; cache
        /// misses are appended here by GetTypeFields.
        /// </summary>
        public static List<StringBooleanCardType> RtFields;
        /// <summary>
        /// The Latin counterpart of RtFields, used by GetTypeFields when ForLatin is true.
        /// </summary>
        public static List<StringBooleanCardType> RtLatinFields;
        public static SpBoolean LocCardsByAuthentications = SpBoolean.NotSet;
        public static XtrForm[] StaticsForms;
        public static System.Windows.Forms.Form LastSearchInForm;
        /// <summary>
        /// Backing store for TempSpCardType; the getter resets it to Normal on every read.
        /// </summary>
        private static SpCardType tempSpCardType = SpCardType.Normal;
        public static SpBoolean _notautosearchOnOpen = SpBoolean.NotSet;
        public static SpBoolean _viewHeaderOnFirstPageOnly = SpBoolean.NotSet;
        public static bool CatchError = true;
        /// <summary>
        /// Drives IsMiniVersion, IsNotGarlaTro, ProgramTitle and GetAboutForm.
        /// </summary>
        public static TypeProgram ProgramType = TypeProgram.GarlaTro;
        public static DateTime? TodayValue = null;
        public static bool ForceLatinName = false;
        public static SpBoolean CollectRealValues = SpBoolean.NotSet;
        public static byte DateType = 0;
        public static DateTime? DateStart = null;
        public static DateTime? DateEnd = null;
        public static DateTime? DateLock = null;
        public static int LockByDaysCount = 0;
        public static bool InDesignMode = false;
        public static string CustomerInterfacePort = string.Empty;
        public static IDateType DatabaseDateType = IDateType.Miladi;
        public static List<object> PublicClasses = null;
        public static StringsAndControlCollection PublicTools = new StringsAndControlCollection();
        public static bool ChangeFormStyle = true;
        public static string DynamicSearchText = string.Empty;
        public static int ArLangIndex = 0, EnLangIndex = 0;
        public static string LastOpendDatabase = string.Empty, LastOpendUser = string.Empty;
        public static bool DongleExist = false;
        /// <summary>
        /// Created with the parameterless SqlConnection constructor, so it has no connection string
        /// until one is assigned.
        /// </summary>
        public static SqlConnection DataConnection = new SqlConnection();
        public static string DBInfoTableName = "_BDInfo";
        public static string RegConnectionKey = "Connection";
        public static string RegRecentLoc = "RecentLoc_v4";
        public static string DefaultDBName = "Public";
        public static string CurrentUser = string.Empty, CurrentGroup = string.Empty;
        public static bool IsPOSUser = false;
        public static string UserPOS = string.Empty;
        public static int CurrentSPID = 0;
        public static string SupportName = "63773CE0ECBB2514";
        public static bool IsAdminGroup = false, SeparateGroup = false;
        public static string TmpGuid = string.Empty;
        public static TowIntAndStringCollection ShortCuts = new TowIntAndStringCollection();
        public static ThreeIntAndStringCollection DataShortCuts = new ThreeIntAndStringCollection();

        /// <summary>
        /// True for the Mini_Xtra, GarlaTro_Mini and Quadaren editions; Xtra, GarlaTro and any other
        /// edition count as full.
        /// </summary>
        public static bool IsMiniVersion
        {
            get
            {
                switch (ProgramType)
                {
                    case TypeProgram.Mini_Xtra:
                    case TypeProgram.GarlaTro_Mini:
                    case TypeProgram.Qawi:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for Xtra and Mini_Xtra, so Quadaren is treated with the GarlaTro editions here.
        /// </summary>
        public static bool IsNotGarlaTro
        {
            get
            {
                switch (ProgramType)
                {
                    case TypeProgram.Xtra:
                    case TypeProgram.Mini_Xtra:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Raised only through SetInfoWillShow, with null sender and null args, so handlers must
        /// not depend on either.
        /// </summary>
        public static event EventHandler InfoWillShow;

        public static void SetInfoWillShow()
        {
            // The key is cleared before the event fires, so handlers already see it empty.
            TempKeyForInformations = "";
            InfoWillShow?.Invoke(null, null);
        }

        /// <summary>
        /// Chooses the Latin list whenever ProgramLanguage.IsSecondLang is true.
        /// </summary>
        public static string GetTypeFields(ICardType Tp)
        {
            return GetTypeFields(Tp, ProgramLanguage.IsSecondLang);
        }

        /// <summary>
        /// Looks the card type up in the cached list first; on a miss it queries the database once
        /// and caches the result, so later calls for that type skip the query.
        /// </summary>
        public static string GetTypeFields(ICardType Tp, bool ForLatin)
        {
            // While RtFields is null this returns empty for both languages and caches nothing.
            if (RtFields == null) return "";
            // MainAccounts, NormalAccounts and AllAccounts collapse to AllAccounts, so all three
            // share one cache entry and one database row; AllAgents is read as AgentsCards.
            switch (Tp)
            {
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    Tp = ICardType.AllAccounts;
                    break;
                case ICardType.AllAgents:
                    Tp = ICardType.AgentsCards;
                    break;
            }
            // WFields is the static list itself, so the Add below grows the shared cache.
            var WFields = ForLatin ? RtLatinFields : RtFields;
            foreach (StringBooleanCardType St in WFields)
            {
                // The first entry with a matching CardType wins.
                if (Tp == St.CardType)
                    return St.Value;
            }
            string R = string.Empty;
            // Selects the UsersDtLatin column for Latin and UsersDt otherwise.
            string Mn = ForLatin ? "UsersDtLatin" : "UsersDt";
            string Str = "GoToFullName";
            // Filters on the literal text GoToFullName and on the enum's integer value. For
            // example, MainAccounts becomes AllAccounts and is sent as that member's number.
            R = Functions.GetString($"SELECT {Mn} FROM _Control WHERE GoToFullName='{Str}' AND Item={(int) Tp}", DataAccessingType.MainConnection);
            // Whatever the query returned is stored, so the same type is never fetched again in
            // this process.
            WFields.Add(new StringBooleanCardType(Tp, R, false));
            return R;
        }

        /// <summary>
        /// A read-once value: each get returns the stored type and resets it to Normal. After a
        /// set, the first read returns the set value and a second read returns Normal.
        /// </summary>
        public static SpCardType TempSpCardType
        {
            get
            {
                SpCardType Ct = tempSpCardType;
                tempSpCardType = SpCardType.Normal;
                return Ct;
            }
            set => tempSpCardType = value;
        }

        /// <summary>
        /// Raised by SetLanguageChanged, with null sender and args.
        /// </summary>
        public static event EventHandler LanguageLoaded;

        /// <summary>
        /// GarlaTro and any edition not listed fall through to the default title.
        /// </summary>
        public static string ProgramTitle
        {
            get
            {
                switch (ProgramType)
                {
                    case TypeProgram.Qawi:
                        return "quadaren egaei";
                    case TypeProgram.Xtra:
                        return "gjk`dak";
                    case TypeProgram.Mini_Xtra:
                        return "ml-gjk`dak";
                    case TypeProgram.GarlaTro_Mini:
                        return "ml-`;yseer";
                }
                return "`;yseer";
            }
        }

        public static void SetMustHided()
        {
        }

        /// <summary>
        /// Every edition other than Xtra and Mini_Xtra, Quadaren included, gets the GarlaTro about
        /// form.
        /// </summary>
        public static EmptyForm GetAboutForm()
        {
            switch (ProgramType)
            {
                case TypeProgram.Xtra:
                case TypeProgram.Mini_Xtra:
                    return new FromDalratraAbout();
                default:
                    return new FormGarlaTroAbout();
            }
        }

        /// <summary>
        /// Clears both IsPublic and ForDatabase on the given ribbon tab page.
        /// </summary>
        private static void PreventJusForGusset(Controls.Ribbon.ObdavoRibbonTabPage c)
        {
            c.IsPublic = false;
            c.ForDatabase = false;
        }

        /// <summary>
        /// The list order does not follow the values: "Add / Edit" comes first with value 6.
        /// Callers should therefore select by Value, not by position.
        /// </summary>
        public static List<ChoiceValue> InformationTypes()
        {
            var Ls = new List<ChoiceValue>();
            AddIt(ref Ls, 6, Translator.Term("Add / Edit"));
            AddIt(ref Ls, 0, Translator.Term("Properties"));
            AddIt(ref Ls, 1, Translator.Term("Data Statistic"));
            AddIt(ref Ls, 2, Translator.Term("Card Coding"));
            AddIt(ref Ls, 3, Translator.Term("hff jlthd"));
            AddIt(ref Ls, 4, Translator.Term("B\\r\">1<190h5135?g6?8g:3{2"));
            AddIt(ref Ls, 5, Translator.Term("History"));
            return Ls;
        }

        /// <summary>
        /// Only the "Nothing" entry goes through Translator.Term; the rest are added as literal
        /// text. Values run from 0 to 24 and then 31 to 34, with 25 to 30 absent.
        /// </summary>
        public static List<ChoiceValue> BarcodeTypes()
        {
            var Ls = new List<ChoiceValue>();
            AddIt(ref Ls, 0, Translator.Term("Nothing"));
            AddIt(ref Ls, 1, "hffm`h`dl HdhdSbFg");
            AddIt(ref Ls, 2, "hffm`h`dl HdhdSb9gd");
            AddIt(ref Ls, 3, "hffm`h`dl HdhdSbFg rbae EF KFKLK");
            AddIt(ref Ls, 4, "hffm`h`dl HdhdSb9gd rbae jlth§ K9KLK");
            AddIt(ref Ls, 5, "hffm`h`dl ,land");
            AddIt(ref Ls, 6, "hffm`h`dl ,land rbae dl§b");
            AddIt(ref Ls, 7, "hffm`h`dl ,land rbae .ml KEMKHKDKFKBKHKAKBK");
            AddIt(ref Ls, 8, "hffm`h`dl ,land rbae rb`sa KDME");
            AddIt(ref Ls, 9, "hffm`h`dl ,land rbae ^sa space KJKBKE KKKDUCM");
            AddIt(ref Ls, 10, "hffm`h`dl ,land rbae kllsh KAKBME jlth§ K9KLK");
            AddIt(ref Ls, 11, "hffm`h`dl ,land rbae kllsh KAKBME jlth§ K9KLK .ml rbae m`dl F");
            AddIt(ref Ls, 12, "hffm`h`dl QQ3");
            AddIt(ref Ls, 13, "hffm`h`dl QQ3 rbae EF KFKLK");
            AddIt(ref Ls, 14, "hffm`h`dl QQ3 rbae jlth§ K9KLK");
            AddIt(ref Ls, 15, "hffm`h`dl QSG J3");
            AddIt(ref Ls, 16, "hffm`h`dl QSG J3 rbae CAl");
            AddIt(ref Ls, 17, "hffm`h`dl QSG J3 rbae rls f`dh GjlH");
            AddIt(ref Ls, 18, "hffm`h`dl QSG J3 rbae rls f`dh Ll,SjlH/KllI/?pa");
            AddIt(ref Ls, 19, "hffm`h`dl QSG J3 rbae jlth§ K9KLK");
            AddIt(ref Ls, 20, "hffm`h`dl mdgt³ KDME3 ?pa C@8");
            AddIt(ref Ls, 21, "hffm`h`dl mdgt³ KDME3 ?pa C@8 rbae kllsh KAKBME jlth§ K9KLK dl§bk ,BP.3/-- g-81/3-");
            AddIt(ref Ls, 22, "hffm`h`dl mdgt³ KDME3 ?pa kllsh KAKB");
            AddIt(ref Ls, 23, "hffm`h`dl mdgt³ KDME3 ?pa kllsh KAKB rbae jlth§ K9KLK .ml rbae m`dl F");
            AddIt(ref Ls, 24, "hffm`h`dl mdgt³ KDME3 ?pa kllsh KAKB rbae jlth§ K9KLK BP.6 g-81/6-");
            AddIt(ref Ls, 31, "hffm`h`dl BST1");
            AddIt(ref Ls, 32, "hffm`h`dl MS2");
            AddIt(ref Ls, 33, "hffm`h`dl MS3");
            AddIt(ref Ls, 34, "hffm`h`dl MS4");
            return Ls;
        }

        /// <summary>
        /// Starts from default(ChoiceValue), sets Value to e and Text to f, and appends the result
        /// to the list.
        /// </summary>
        private static void AddIt(ref List<ChoiceValue> c, int e, string f)
        {
            ChoiceValue g = default(ChoiceValue);
            g.Value = e;
            g.Text = f;
            c.Add(g);
        }

        /// <summary>
        /// Maps codes 1 to 5 to their terms. Any other code, including 0 and negative numbers,
        /// yields "Number".
        /// </summary>
        public static string CalcType(int Tp)
        {
            switch (Tp)
            {
                case 1:
                    return Translator.Term("Cash");
                case 2:
                    return Translator.Term("Check");
                case 3:
                    return Translator.Term("Date");
                case 4:
                    return Translator.Term("Text");
                case 5:
                    return Translator.Term("Pictures");
            }
            return Translator.Term("Number");
        }

        /// <summary>
        /// Lazily filled cache behind ProgramsMessages; it is null until the first read.
        /// </summary>
        private static List<string> programsMessages;

        public static List<string> ProgramsMessages
        {
            get
            {
                // Built once and never rebuilt, so a later language change does not refresh it.
                if (programsMessages == null)
                {
                    // F stays -1 when no type matches. Because the loop does not break, the last
                    // matching index wins.
                    int F = -1;
                    for (int A = 0; A < ProgramLanguage.Items[1].MyTypes.Count; A++)
                    {
                        // The comparison ignores case, so "Programs Messages" matches.
                        if (ProgramLanguage.Items[1].MyTypes[A].StringValue.ToLower() == "programs messages")
                            F = A;
                    }
                    List<string> Fs = new List<string>();
                    // Gathers Value1 from each item in the group found above, in item order. For
                    // example, if the matching type sits at MyTypes[3], every item whose Number is
                    // 3 is added.
                    foreach (ThreeStringsAndInt ThSt in ProgramLanguage.Items[1].Items)
                    {
                        if (ThSt.Number == F)
                            Fs.Add(ThSt.Value1);
                    }
                    programsMessages = Fs;
                }
                return programsMessages;
            }
        }

        /// <summary>
        /// Only raises LanguageLoaded; it does not clear the ProgramsMessages cache.
        /// </summary>
        public static void SetLanguageChanged()
        {
            LanguageLoaded?.Invoke(null, null);
        }
    }
}
