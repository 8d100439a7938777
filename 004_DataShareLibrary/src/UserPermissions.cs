/*
 * Looks up a card's permissions by ID in Items; it returns null when there is none and never
 * creates entries.
 */
using System.Collections.Generic;
using DataShareLibrary.Data.General;
using DataShareLibrary.Public;

namespace DataShareLibrary;

public class UserPermissions(UserRoles mUsr)
{
  private UserRoles Usr = mUsr;
  public List<CardPermission> Items = new();

  public CardPermission this[int cID]
  {
    get
    {
      foreach (var Pms in Items)
        if (Pms.ID == cID) return Pms;
      return null;
    }
  }
}
