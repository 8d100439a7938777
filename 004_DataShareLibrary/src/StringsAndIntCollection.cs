/*
 * Holds small value-type pairs and triples, plus a list that is looked up by number. Being
 * structs, these are copied on assignment, so changing a returned item does not change the stored
 * one.
 */
using System.Collections.Generic;

namespace DataShareLibrary;

public class StringsAndIntCollection
{
  public List<StringsAndInt> Items = new ();
  public void AddItem(int Nmb, string Tx1, string Tx2)
  {
    Items.Add(new StringsAndInt(Tx1, Tx2, Nmb));
  }
  /// <summary>
  /// Returns the first item whose Number matches. If none matches, it returns an empty item with
  /// Number 0 and adds nothing to the list.
  /// </summary>
  public StringsAndInt this[int Nmb]
  {
    get
    {
      foreach (var Str in Items)
        if (Str.Number == Nmb) return Str;
      return new StringsAndInt("", "",0);
    }
  }
  public int Count => Items.Count;
}
public struct IntAndString
{
  public string TextValue;
  public int IntValue;
  public IntAndString(string Txt, int NVl)
  {
    TextValue = Txt;
    IntValue = NVl;
  }
}
public struct TowStrings
{
  public string Value1 ;
  public string Value2;
  public TowStrings(string V1, string V2)
  {
    Value1 = V1;
    Value2 = V2;
  }
}
public struct StringsAndInt
{
  public int Number;
  public string Value1;
  public string Value2;
  public StringsAndInt(string V1, string V2, int Nmb)
  {
    Number = Nmb;
    Value1 = V1;
    Value2 = V2;
  }
}
public struct ThreeStrings
{
  public string Value1;
  public string Value2;
  public string Value3;
  public ThreeStrings(string V1, string V2, string V3)
  {
    Value1 = V1;
    Value2 = V2;
    Value3 = V3;
  }
}
public struct StringAndObject
{
  public string Name;
  public object Value;
  public StringAndObject(string Vl1, object Vl2)
  {
    Name = Vl1;
    Value = Vl2;
  }
}
/// <summary>
/// Pairs a command with the level CardPermission cached for it.
/// </summary>
public struct PermissionItem
{
  public CardCommands Command ;
  public int Level;
  public PermissionItem(CardCommands Crd, int Lvl)
  {
    Command = Crd;
    Level = Lvl;
  }
}
