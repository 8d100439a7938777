/*
 * Maps each CardType to the names FindInfo needs: the table or query to search, its key column,
 * the columns to search, return and show, and a sort order. Types not listed fall through to an
 * empty string, except for the key column ("CardGuide") and the order (["ID"]). SearchRandomFields
 * turns free text into a SQL Like filter over a given field list.
 */
namespace DataShareLibrary;

public static class FindTools
{
  /// <summary>
  /// Uses N-prefixed literals, the SQL Server form for Unicode strings.
  /// </summary>
  public static string SearchRandomFields(string Tx, string[] Flds)
  {
    return SearchRandomFields(Tx, Flds, WithN:true);
  }
  /// <summary>
  /// Each space-separated word must match at least one field: fields are joined with Or inside
  /// parentheses, and the word groups are joined with And. For example, "ab cd" over A,B gives "(A
  /// Like N'%ab%' Or B Like N'%ab%') And (A Like N'%cd%' Or B Like N'%cd%')". Repeated spaces yield
  /// empty tokens, which are skipped.
  /// </summary>
  public static string SearchRandomFields(string Tx, string[] Flds, bool WithN)
  {
    var Srch = "";
    var TrimText = Tx.Trim() ;
    foreach (var St in TrimText.Split(' '))
    {
      if(St.Trim().Length <= 0) continue ;
      if(Srch.Length > 0)Srch += " And (" ;
      else Srch += "(" ;
      foreach (var Fld in Flds)
      {
        // The check on the trimmed text keeps " Or " out of the first field of each group, which
        // comes right after "(".
        if (!Srch.Trim().EndsWith("Or") && !Srch.Trim().EndsWith("("))
          Srch += " Or ";
        Srch += Fld + " Like " + (WithN?"N":"")+ "'%"+ St.Replace("'","''") +"%'";
      }
      Srch += ")";
    }

    return Srch;
  }
  /// <summary>
  /// Returns a table or query name. FindInfo.SerchThis places it directly after From.
  /// </summary>
  public static string DefaultSearchSource(CardType CrdTp)
  {
    return (CrdTp) switch
    {
      CardType.Currency => "TBL001",
      CardType.ClosingAccount => "TBL002",
      CardType.CostCenter => "TBL005",
      CardType.Branch => "TBL050",
      CardType.Project => "TBL049",
      CardType.AgentsGroup => "TBL015",
      CardType.ItemsGroup => "TBL006",
      CardType.Store => "TBL008",
      CardType.Agent => "Qry132",
      CardType.Account => "Qry174",
      CardType.Item => "Qry089",
      CardType.Users => "TBL013",
      CardType.MainAccount => "Qry030",
      CardType.NormalAccount => "Qry011",
      CardType.Category => "TBL081",
      CardType.CategoryType => "Qry138",
      _ => "",
    };
  }

  /// <summary>
  /// Users are keyed by "UsGuide"; every other type uses "CardGuide".
  /// </summary>
  public static string SearchIDField(CardType Tp)
  {
    return (Tp) switch
    {
      CardType.Users => "UsGuide",
      _ => "CardGuide",
    };
  }

  /// <summary>
  /// Returns a comma-separated list that FindInfo splits into ReturnFieldsList.
  /// </summary>
  public static string SearchReturnFields(CardType Tp)
  {
    return (Tp) switch
    {
      CardType.Currency => "CurrencyName",
      CardType.ClosingAccount => "CardCode,ClosingAccountName",
      CardType.CostCenter => "CardCode,CostCenter",
      CardType.Branch => "CardCode,BronchName",
      CardType.Project => "CardCode,ProjectName",
      CardType.AgentsGroup => "GroupName",
      CardType.ItemsGroup => "CardCode,GroupName",
      CardType.Store => "CardCode,WarehouseName",
      CardType.Agent => "AgentName",
      CardType.Account => "CardCode,AccountName",
      CardType.NormalAccount => "CardCode,AccountName",
      CardType.MainAccount => "CardCode,AccountName",
      CardType.Item => "CardCode,ProductName",
      CardType.Users => "UserName",
      CardType.Category => "CardName",
      CardType.CategoryType => "CardName",
      _ => "",
    };
  }

  /// <summary>
  /// Returns a comma-separated list that FindInfo splits into SearchInFieldsList and also shows as
  /// grid columns.
  /// </summary>
  public static string DefaultSearchFields(CardType CrdTp)
  {
    return (CrdTp) switch
    {
      CardType.Currency => "CurrencyName,LatinName,CurrencyShortcut",
      CardType.ClosingAccount => "CardCode,ClosingAccountName,ClosingAccountLatinName",
      CardType.CostCenter => "CardCode,CostCenter,CostCenterNotes2",
      CardType.Branch => "CardCode,BronchName",
      CardType.Project => "CardCode,ProjectName,Notes,ProjectNotes2,ProjectNotes3,ProjectNotes4,ProjectNotes5,ProjectNotes6",
      CardType.AgentsGroup => "GroupName",
      CardType.ItemsGroup => "CardCode,GroupName",
      CardType.Store => "CardCode,WarehouseName",
      CardType.Agent => "AgentName,GroupName,LatinName,Number,Barcode,Phone,Phone2,Mobile,EMail,IDNumber,FullAdress",
      CardType.Account => "CardCode,AccountName,LatinName,MainAccountCode,MainAccountName",
      CardType.NormalAccount => "CardCode,AccountName,LatinName,MainAccountCode,MainAccountName",
      CardType.MainAccount => "CardCode,AccountName,LatinName,MainAccountCode,MainAccountName",
      CardType.Item => "CardCode,ProductName,LatinName,Barcode,Barcode2,Barcode3,Source,GroupName,GroupLatinName,StatementName,Custom,Custom2,Custom3,Custom4,Custom5",
      CardType.Users => "UserName",
      CardType.Category => "CardName,LatinName,Notes",
      CardType.CategoryType => "CardName,Notes",
      _ => "",
    };
  }

  /// <summary>
  /// Returns column names; Agent sorts by two columns.
  /// </summary>
  public static string[] DefaultSearchOrder(CardType Crd)
  {
    return (Crd) switch
    {
      CardType.Agent => ["CardNumber" , "AgentName"],
      CardType.Account => ["CardCode"],
      CardType.CostCenter => ["CardCode"],
      CardType.Item => ["CardCode"],
      CardType.Store => ["CardCode"],
      CardType.Branch => ["CardCode"],
      CardType.Project => ["CardCode"],
      CardType.NormalAccount => ["CardCode"],
      CardType.MainAccount => ["CardCode"],
      _ => ["ID"],
    };
  }

  /// <summary>
  /// Returns columns shown before the search fields: price and quantity columns for items, Balance
  /// for the account types.
  /// </summary>
  public static string SearchExtraCols(CardType CrdTp)
  {
    return CrdTp switch
           {
             CardType.Item => "EndUserPrice,AgentPrice,WholePrice,Price5Item,Price6Item,StanderCost,Quantity",
             CardType.Account => "Balance",
             CardType.NormalAccount => "Balance",
             CardType.MainAccount => "Balance",
             _ => "",
           };
  }
}
