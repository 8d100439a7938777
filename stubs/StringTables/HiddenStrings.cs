// Stand-in for the hidden-string hosts that 010 calls (StringTable.StringTable.GetString2 and its siblings). Their
// table and decoder are not in the tree and are not rebuilt: nothing is decoded and no text is held. GetString2(id)
// and SL01wrY8xuP(id) return the id's digits, so that distinct ids stay distinct keys; InitializeStrings does nothing.
using System.Globalization;

namespace StringTables
{
    /// <summary>The one rule every host follows: an id stands for itself.</summary>
    public static class HiddenString
    {
        public static string Key(int id) { return id.ToString(CultureInfo.InvariantCulture); }
    }
}

namespace StringTable
{
    public static class StringTable
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
    public static class StringResources
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
    public static class StringLookup
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace StringLookup
{
    public static class StringPool
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace Localization
{
    public static class StringTable
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static string SL01wrY8xuP(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace StringResources
{
    public static class StringTable
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace Resources2
{
    public static class ResourceLookup
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace ResourceLookup
{
    public static class ResourceStrings
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace TextResources
{
    public static class StringTable
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

/// <summary>Host of App.Alignment's strings.</summary>
public static class Localizer
{
    public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
    public static void InitializeStrings() { }
}

// Hosts that the callers name under 010's own namespaces.
namespace Dalratra.Classes.Resources2
{
    public static class ResourceLookup
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace Dalratra.Forms.Tools.StringResources
{
    public static class StringTable
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace Dalratra.Forms.DataEntry.Tools.StringLookup
{
    public static class StringPool
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
        public static void InitializeStrings() { }
    }
}

namespace Dalratra.Forms.DataEntry.Service.Components.Strings
{
    /// <summary>Host of PlanSelector's strings (Strings.Lookup); held under the caller's namespace, because
    /// "Strings" is also an alias of StringTable.StringTable in other files.</summary>
    public static class Lookup
    {
        public static string GetString2(int id) { return StringTables.HiddenString.Key(id); }
    }
}
