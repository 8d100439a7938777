/*
 * Keeps one card's permission level for each command under a user role. Each level is fetched from
 * DataValues.CommandLevel the first time it is asked for, then held in Items.
 */
using System.Collections.Generic;
using DataShareLibrary.Data.General;
using DataShareLibrary.Public;

namespace DataShareLibrary;

public class CardPermission (int       cID,
                             string    CrdID,
                             UserRoles mUsr)
{
  public int ID = cID;
  public string Name = CrdID;
  private UserRoles Usr = mUsr;
  List<PermissionItem> Items = new();

  PermissionItem AddItem(CardCommands Cmd)
  {
    var pmd = new PermissionItem(Cmd,
                                 DataValues.CommandLevel(Usr, ID, Name, Cmd));

    Items.Add(pmd) ;
    return pmd;
  }
  /// <summary>
  /// Returns the cached level for the command if one exists; otherwise AddItem queries it and
  /// appends it. Through this indexer each command is fetched at most once per instance.
  /// </summary>
  public int this[CardCommands Cmd]
  {
    get
    {
      foreach (var I in Items) if (I.Command == Cmd) return I.Level;
      return AddItem(Cmd).Level;
    }
  }
}
