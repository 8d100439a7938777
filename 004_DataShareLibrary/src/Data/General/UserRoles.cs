/*
 * Tracks logged-in users by a generated session key, each with a user ID, the group ID derived
 * from it and a language. UserRoles answers access questions for its group, caching the admin
 * check, and forwards commands after converting their loosely typed arguments; Users stores
 * entries in a list and looks them up by key.
 */
using System;
using System.Collections.Generic;
using DataShareLibrary.Tools;
using DataShareLibrary.Data.General;

namespace DataShareLibrary.Data.General
{
  public class UserRoles
  {
    private string UserID = "";
    private string GroupID = "";
    public int LanguegeID = 0;

    public string MyUser { get { return UserID; } }
    public string MyGroup { get { return GroupID; } }

    public bool DenyAll
    {
      get
      {
        // A group ID shorter than five characters, including the empty one left when no user ID is
        // given, denies all.
        return (GroupID.Length < 5);
      }
    }

    private SpBoolean _isAdmin = SpBoolean.NotSet;
    public bool IsAdminGroup
    {
      get
      {
        if (_isAdmin == SpBoolean.NotSet)
        {
          if ((!DenyAll))
          {
            // The group counts as admin when its TBL042 ID equals the lowest ID in that table; the
            // result is computed once and cached.
            if (Statics.GetInt("Select Min(ID)From TBL042") == Statics.GetInt("Select ID From TBL042 Where CardGuide='" + GroupID.Replace("'", "''") + "'")) _isAdmin = SpBoolean.True;
            else _isAdmin = SpBoolean.False;
          }
          else
          {
            _isAdmin = SpBoolean.False;
          }
        }
        return _isAdmin == SpBoolean.True;
      }
    }

    public UserRoles(string UsID, int Lng)
    {
      LanguegeID = Lng;
      UserID = UsID;
      if (UserID.Length > 0)
      {
        GroupID = Functions.GroupIDFromCoding(UserID);
      }
    }

    public string Test()
    {
      if (UserID.Length > 5) return Statics.GetString("Select ID From TBL042 Where CardGuide='" + (GroupID ?? "").Replace("'", "''") + "'");
      else return "Not Loged In For : " + UserID;
    }

    public TbReader GetUserOpenningCommands()
    {
      return Public.DataValues.GetUserOpenningCommands(GroupID);
    }

    public string RunCommand(object Cmd, object CID, object COnID, object nFrm, object RtStatement)
    {
      int CommannID = Functions.CInt(Cmd);
      int FrmID = Functions.CInt(nFrm);
      // Single quotes are removed from the card ID rather than escaped.
      string FID = Functions.CString(CID).Replace("'", "");
      int FCnID = Functions.CInt(COnID);
      string DefValue = Functions.CString(RtStatement);
      return Public.DataVoids.RunCommand(this, CommannID, FID, FCnID, FrmID, DefValue);
    }
  }

  public struct UserClassItem
  {
    public string IP;
    public UserRoles Class;

    public UserClassItem(string _ip, string UsrID, int Lng)
    {
      IP = _ip;
      Class = new UserRoles(UsrID, Lng);
    }
  }

  public class Users
  {
    public List<UserClassItem> Items;

    public Users()
    {
      Items = new List<UserClassItem>();
    }

    public int Count { get { return Items.Count; } }

    public string AddUser(string UsID, int Lng)
    {
      // A new GUID is the session key, stored in the IP field and returned to the caller.
      string nIP = Guid.NewGuid().ToString();
      Items.Add(new UserClassItem(nIP, UsID, Lng));
      return nIP;
    }

    public UserClassItem this[string usID]
    {
      get
      {
        foreach (UserClassItem UsGp in Items)
        {
          if (UsGp.IP == usID) return UsGp;
        }
        // An unknown key yields a blank entry whose empty group denies all, instead of null.
        return new UserClassItem("", "", 0);
      }
    }
  }
}
