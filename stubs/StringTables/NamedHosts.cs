// Stand-in for the hidden-string hosts that 010 calls under other names: LastWords.Key(id), MainLinksInfo.SqlString(id),
// ML.fSt1[id], XtraMasterTest.LangCode.wordNNN and r.sNNN. Like GetString2 (HiddenStrings.cs), each takes an id and gives text
// that has no source or data in the tree; nothing is decoded and no text is held: an id gives back its digits.
// ML's TrD00/TrA00 take the program's own words, not ids, and give them back unchanged.

namespace StringTables
{
    /// <summary>An id-indexed string array (ML.fSt1): an id stands for itself.</summary>
    public sealed class HiddenStringArray
    {
        public string this[int id] { get { return HiddenString.Key(id); } }
    }
}

public static class LastWords
{
    public static string Key(int id) { return StringTables.HiddenString.Key(id); }
}

public static class MainLinksInfo
{
    public static string SqlString(int id) { return StringTables.HiddenString.Key(id); }
}

public static class ML
{
    public static readonly StringTables.HiddenStringArray fSt1 = new StringTables.HiddenStringArray();
    public static string TrD00(string word) { return word; }
    public static string TrA00(string word) { return word; }
}

/// <summary>Host of ExternalMissions' strings: the id is in each member's name (word285 is id 285).</summary>
public static class XtraMasterTest
{
    public static class LangCode
    {
        public static readonly string word221 = StringTables.HiddenString.Key(221);
        public static readonly string word283 = StringTables.HiddenString.Key(283);
        public static readonly string word285 = StringTables.HiddenString.Key(285);
        public static readonly string word341 = StringTables.HiddenString.Key(341);
        public static readonly string word940 = StringTables.HiddenString.Key(940);
        public static readonly string word970 = StringTables.HiddenString.Key(970);
        public static readonly string word994 = StringTables.HiddenString.Key(994);
    }
}

/// <summary>Host of TotalsGeneralLedger's strings (r.sNNN): the id is in each member's name (s158 is id 158).</summary>
public static class r
{
    public static readonly string s5 = StringTables.HiddenString.Key(5);
    public static readonly string s8 = StringTables.HiddenString.Key(8);
    public static readonly string s9 = StringTables.HiddenString.Key(9);
    public static readonly string s11 = StringTables.HiddenString.Key(11);
    public static readonly string s12 = StringTables.HiddenString.Key(12);
    public static readonly string s17 = StringTables.HiddenString.Key(17);
    public static readonly string s24 = StringTables.HiddenString.Key(24);
    public static readonly string s63 = StringTables.HiddenString.Key(63);
    public static readonly string s101 = StringTables.HiddenString.Key(101);
    public static readonly string s102 = StringTables.HiddenString.Key(102);
    public static readonly string s103 = StringTables.HiddenString.Key(103);
    public static readonly string s110 = StringTables.HiddenString.Key(110);
    public static readonly string s155 = StringTables.HiddenString.Key(155);
    public static readonly string s156 = StringTables.HiddenString.Key(156);
    public static readonly string s158 = StringTables.HiddenString.Key(158);
    public static readonly string s159 = StringTables.HiddenString.Key(159);
    public static readonly string s160 = StringTables.HiddenString.Key(160);
    public static readonly string s161 = StringTables.HiddenString.Key(161);
    public static readonly string s162 = StringTables.HiddenString.Key(162);
    public static readonly string s163 = StringTables.HiddenString.Key(163);
    public static readonly string s164 = StringTables.HiddenString.Key(164);
    public static readonly string s165 = StringTables.HiddenString.Key(165);
    public static readonly string s168 = StringTables.HiddenString.Key(168);
    public static readonly string s169 = StringTables.HiddenString.Key(169);
    public static readonly string s170 = StringTables.HiddenString.Key(170);
    public static readonly string s835 = StringTables.HiddenString.Key(835);
    public static readonly string s836 = StringTables.HiddenString.Key(836);
    public static readonly string s841 = StringTables.HiddenString.Key(841);
    public static readonly string s842 = StringTables.HiddenString.Key(842);
    public static readonly string s843 = StringTables.HiddenString.Key(843);
    public static readonly string s844 = StringTables.HiddenString.Key(844);
    public static readonly string s1003 = StringTables.HiddenString.Key(1003);
    public static readonly string s1004 = StringTables.HiddenString.Key(1004);
    public static readonly string s1005 = StringTables.HiddenString.Key(1005);
    public static readonly string s1006 = StringTables.HiddenString.Key(1006);
    public static readonly string s1509 = StringTables.HiddenString.Key(1509);
    public static readonly string s1510 = StringTables.HiddenString.Key(1510);
    public static readonly string s1625 = StringTables.HiddenString.Key(1625);
    public static readonly string s1687 = StringTables.HiddenString.Key(1687);
    public static readonly string s1688 = StringTables.HiddenString.Key(1688);
    public static readonly string s1743 = StringTables.HiddenString.Key(1743);
    public static readonly string s1797 = StringTables.HiddenString.Key(1797);
    public static readonly string s1857 = StringTables.HiddenString.Key(1857);
    public static readonly string s1866 = StringTables.HiddenString.Key(1866);
    public static readonly string s1958 = StringTables.HiddenString.Key(1958);
    public static readonly string s2115 = StringTables.HiddenString.Key(2115);
    public static readonly string s2332 = StringTables.HiddenString.Key(2332);
    public static readonly string s2333 = StringTables.HiddenString.Key(2333);
    public static readonly string s2335 = StringTables.HiddenString.Key(2335);
    public static readonly string s2344 = StringTables.HiddenString.Key(2344);
    public static readonly string s2345 = StringTables.HiddenString.Key(2345);
    public static readonly string s2346 = StringTables.HiddenString.Key(2346);
}

// Dalratra.Lang.eTables.BackLocalizedText.Instance.Get(id) (FrmReportsTemplates' font): a hidden-string host like the others;
// an id gives back its digits.
namespace Dalratra.Lang.eTables
{
    public sealed class BackLocalizedText
    {
        public static readonly BackLocalizedText Instance = new BackLocalizedText();
        public string Get(int id) { return StringTables.HiddenString.Key(id); }
    }
}

/// <summary>Host of GridCustomValueBuilder's strings (it wrote Dalratra.Strings.R961.SS4_Spc...; a namespace Dalratra.Strings
/// would hide the `using Strings = StringTable.StringTable;` alias of 29 files, so the file names this class). Like the other
/// hosts it holds no text: each member, whose table and id are in its name only, gives back its own name.</summary>
public static class DalratraStrings
{
    public static class R1
    {
        public static readonly string SS263_fppt = "SS263_fppt";
        public static readonly string SS264_FgpsAwsPvs = "SS264_FgpsAwsPvs";
        public static readonly string SS407_FlangQuatEq = "SS407_FlangQuatEq";
    }
    public static class R961
    {
        public static readonly string SS4_Spc = "SS4_Spc";
        public static readonly string SS133_Skipped = "SS133_Skipped";
        public static readonly string SS138_Fld = "SS138_Fld";
    }
    public static class R1177
    {
        public static readonly string SS9_Comma = "SS9_Comma";
    }
    public static class MyStrings
    {
        public static readonly string R843 = "R843";
        public static readonly string R845 = "R845";
    }
    public static class UiRrr
    {
        public static readonly string SS2_DatabasCollAt = "SS2_DatabasCollAt";
        public static readonly string SS4_DbTblNvr = "SS4_DbTblNvr";
    }
    public static class ElmeLinExtensions
    {
        public static class R1177
        {
            public static readonly string SS1_SE_ActiveFieldFormula = "SS1_SE_ActiveFieldFormula";
            public static readonly string SS3_SE_BuildEvnt = "SS3_SE_BuildEvnt";
            public static readonly string SS4_SE_eGvCustomFields = "SS4_SE_eGvCustomFields";
            public static readonly string SS5_SE_FieldSrc = "SS5_SE_FieldSrc";
            public static readonly string SS6_MessagesEqElmeLin = "SS6_MessagesEqElmeLin";
            public static readonly string SS6_SE_FieldType = "SS6_SE_FieldType";
            public static readonly string SS7_SE_TekstChmodei = "SS7_SE_TekstChmodei";
            public static readonly string SS8_SE_NecuStatement = "SS8_SE_NecuStatement";
            public static readonly string SS9_SE_ShowMessages = "SS9_SE_ShowMessages";
            public static readonly string SS9_SE_msgStop = "SS9_SE_msgStop";
            public static readonly string SSxx_SE_BuetEvnt = "SSxx_SE_BuetEvnt";
            public static readonly string SSxxx_SE_IndicateEnder = "SSxxx_SE_IndicateEnder";
        }
    }
}

// Dalratra.Classes.XtraVoids.O(id) (FrmCardDesign's tree node names): a hidden-string host like the others; an id gives
// back its digits.
namespace Dalratra.Classes
{
    public static class XtraVoids
    {
        public static string O(int id) { return StringTables.HiddenString.Key(id); }
    }
}

/// <summary>A hidden-string host (XtrGridColumnsHider's caption term): a member gives back its own name.</summary>
public static class MiniExtras
{
    public const string Member23 = "Member23";
}
