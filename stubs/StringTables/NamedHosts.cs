// Stand-in for the hidden-string hosts that 010 calls under other names: LastWords.Key(id), MainLinksInfo.SqlString(id),
// ML.fSt1[id] and XtraMasterTest.LangCode.wordNNN. Like GetString2 (HiddenStrings.cs), each takes an id and gives text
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
