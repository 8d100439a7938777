/*
 * Describes a lookup over one kind of card. Setting SearchAutoType fills the source names, field
 * lists and grid columns from FindTools. SerchThis then combines the conditions added through
 * AddCondition with a text search, loads rows into a copy of SearchGrid and returns its script
 * text. GetKey and GetID convert between a numeric ID and the IDField value in ValueSource, so
 * both depend on ValueSource being set first.
 */
using System.Collections.Generic;
using DataShareLibrary.Components;
using DataShareLibrary.Data.General;
using DataShareLibrary.Public;

namespace DataShareLibrary;

public class FindInfo
{
  public string SearchSource = "";
  public string ValueSource = "";
  public string SearchInFields = "";
  public string ReturnFields = "";
  public string ExtraViewFields = "";
  /// <summary>
  /// SearchAutoType leaves this unchanged, even for types whose key column in
  /// FindTools.SearchIDField differs.
  /// </summary>
  public string IDField = "CardGuide";
  public string SecurityField = "";
  public bool ViewFieldIsTerm = false;
  public SpValueType IdFieldType = SpValueType.Text;
  public string[] ShowFields = [];
  public string[] ReturnFieldsList = [];
  public string[] SearchInFieldsList = [];
  public Grid  SearchGrid = new ();
  SearchConditionBuilder ExtraConditions = new ();

  public FindInfo()
  {
    SearchGrid.Name = "xGrdSearch";
    SearchGrid.Top = 5 ;
    SearchGrid.Left = 5;
    SearchGrid.Width = 590;
    SearchGrid.Height = 350;
  }

  /// <summary>
  /// Returns the key wrapped in single quotes for a SQL statement. It returns the literal Null when
  /// the ID is not positive or the key comes back blank.
  /// </summary>
  public string GetSaveKey(int vID)
  {
    string Ky = GetKey(vID);
    if (Functions.NoValue(Ky)) return "Null";
    return $"'{Ky}'";
  }
  public string GetKey(int vID)
  {
    if (vID <= 0) return "";
    return Statics.GetString($"Select {IDField} From {ValueSource} Where ID={vID}");
  }
  /// <summary>
  /// Blank input returns 0 without a query; single quotes in Vlu are doubled before it goes into
  /// the statement.
  /// </summary>
  public int GetID(string Vlu)
  {
    if (Vlu.Trim().Length <= 0) return 0;
    return Statics.GetInt($"Select ID From {ValueSource} Where {IDField}='{Vlu.Replace("'", "''")}'");
  }

  /// <summary>
  /// Fills a clone of SearchGrid with at most 50 rows. For example, conditions "((Active=1))" and
  /// the text "x" over fields F1,F2 give " Where ((Active=1)) And ((F1 Like N'%x%' Or F2 Like
  /// N'%x%'))".
  /// </summary>
  public string SerchThis(string Txt)
  {
    string Rt = "";
    var Grd = SearchGrid.Clone();
    string Cnd = GeneralConditions;
    if(Txt.Length > 0)
    {
      string Srch = FindTools.SearchRandomFields(Txt, SearchInFieldsList);
      if (Srch.Length > 0)
      {
        if (Cnd.Length > 0) Cnd += " And ";
        Cnd += "(" + Srch + ")";
      }
    }
    if (Cnd.Length > 0) Cnd = $" Where {Cnd}";
    // ID is always the first column, followed by ShowFields in order.
    string Flds = "ID" ;
    foreach (var F in ShowFields)
    {
      Flds += ",";
      Flds += F;
    }
    GridTools.FillData(Grd, $"Select Top 50 {Flds} From {SearchSource}{Cnd}");

    Rt += Grd.IntializeJS("Frm").AddToString();
    return Rt;
  }
  public string GeneralConditions => ExtraConditions.ToString();
  public void AddCondition(string CndID, string Cndt)
  {
    ExtraConditions.AddCondition(CndID, Cndt);
  }
  CardType _ctP = CardType.None;
  public CardType SearchAutoType
  {
    get
    {
      return _ctP;
    }
    set
    {
      _ctP = value;
      if(_ctP == CardType.None)return;
      // The enum's number, padded to three digits, names the value table, so a value of 8 gives
      // "TBL008". Both account kinds are then redirected to "TBL004".
      ValueSource = $"TBL{(int)_ctP:000}" ;
      switch (_ctP)
      {
        case CardType.NormalAccount:
          ValueSource = "TBL004";
          break ;
        case CardType.MainAccount:
          ValueSource = "TBL004";
          break ;
      }
      SearchGrid.Controls?.Clear();
      ExtraViewFields = FindTools.SearchExtraCols(_ctP);
      SearchSource = FindTools.DefaultSearchSource(_ctP);
      SearchInFields = FindTools.DefaultSearchFields(_ctP);
      ReturnFields = FindTools.SearchReturnFields(_ctP);

      ReturnFieldsList = ReturnFields.Split(',');
      SearchInFieldsList = SearchInFields.Split(',');
      var SwFields = new List<string>();
      // ShowFields is the extra view columns followed by the search fields, with empty names
      // dropped. Each one gets a grid text column captioned through Translator.ReplaceWrongTerm.
      foreach (var S in ExtraViewFields.Split(','))
        if (S.Length > 0) SwFields.Add(S);
      foreach (var S in SearchInFieldsList)
        if (S.Length > 0) SwFields.Add(S);
      ShowFields = SwFields.ToArray();
      foreach (var S in ShowFields)
        SearchGrid.AddTextField(S, Translator.ReplaceWrongTerm(S));
    }
  }
}
