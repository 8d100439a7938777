/*
 * Turns a few known field names, matched case-insensitively, into spaced captions; any other name
 * is returned as given.
 */
namespace DataShareLibrary.Public;

public static class Translator
{
  public static string ReplaceWrongTerm(string Trm)
  {
    switch (Trm.ToLowerInvariant())
    {
      case "cardname":
        return "Card Name";
      case "latinname":
        return "Latin Name";
      case "groupname":
        return "Group Name";
      case "accountname":
        return "Account Name";
      case "cardcode":
        return "Card Code";
    }
    return Trm;
  }
}
