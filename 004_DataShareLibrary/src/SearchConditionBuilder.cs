/*
 * Groups SQL conditions by a case-insensitive ID. Conditions under one ID are joined with Or, and
 * the groups are joined with And. For example, adding ("a","x=1"), ("A","y=2") and ("b","z=3")
 * gives "((x=1 Or y=2) And (z=3))".
 */
using System.Collections.Generic;

namespace DataShareLibrary;

public class SearchConditionBuilder
{
  public List<TowStrings> Items = new ();

  public void AddCondition(string CndID, string Cndt)
  {
    var I = GetItemID(CndID);
    Items[I] = new TowStrings(CndID, GetCondt(Items[I].Value2, Cndt));
  }
  string GetCondt(string OLDCndt, string Cnd)
  {
    if (Functions.NoValue(Cnd)) return OLDCndt;
    if (!Functions.NoValue(OLDCndt)) OLDCndt += " Or ";
    return OLDCndt + Cnd;
  }
  /// <summary>
  /// On a miss, appends a new entry with an empty condition and returns its index.
  /// </summary>
  int GetItemID(string ImID)
  {
    string sID = ImID.ToLowerInvariant();
    for (int i = 0; i < Items.Count; i++)
    {
      if (Items[i].Value1.ToLowerInvariant() == sID)return i ;
    }
    Items.Add(new TowStrings(ImID, ""));
    return Items.Count - 1;
  }
  public override string ToString()
  {
    string Rt = "";
    foreach (var Itm in Items)
    {
      if (Rt.Length > 0) Rt += " And ";
      Rt += "(" + Itm.Value2 + ")" ;
    }
    if (Rt.Length > 0) Rt = "("+ Rt +")";
    return Rt;
  }
}
