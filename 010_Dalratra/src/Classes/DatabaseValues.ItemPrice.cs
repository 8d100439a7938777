/*
 * Works out one price for an item from the database, for a chosen price type, unit, currency and
 * exchange rate. The single static method first escapes its text inputs and may return 0 under a
 * pricing rule. An agent's own price list can replace the requested price type, and the currency
 * falls back to the item's currency and then to the default currency. A switch then either returns
 * a finished value at once or leaves it in num1. Values left in num1 are divided by Rte at the end
 * when both are positive.
 */
using System;
using System.Data;
using Dalratra.Properties;

namespace Dalratra.Classes
{
  public static partial class DatabaseValues
  {
    /// <summary>
    /// Returns 0 when Itm is empty, when a pricing rule blocks the price, or when a price-card row
    /// is missing. Cases that return from inside the switch skip the final division by Rte; cases
    /// that break pass through it.
    /// </summary>
    public static double ItemPrice(string Itm, string AgentID, int Unt, PriceType Ptp, string ForCr, double Rte, double ToDate, string CostCenter, string Project, string Branch, string StoreID, bool CheckRules)
    {
      // Holds the price of every case that breaks out of the switch. It stays 0 for a price type
      // that no case matches.
      double num1 = 0.0;
      // Suffix for the per-unit columns: unit 2 reads Cost2 or UnitFactor2, while unit 1 or less
      // reads the plain Cost or UnitFactor column.
      string str1 = "";
      if (Itm.Length == 0)
        return 0.0;
      // Single quotes are doubled because every value here is spliced inside quoted SQL literals.
      // The same is done for AgentID, ForCr and the four dimension values.
      Itm = Itm.Replace("'", "''");
      // A null AgentID becomes empty so the later Length checks can run.
      if (AgentID != null)
        AgentID = AgentID.Replace("'", "''");
      else
        AgentID = "";
      if (Unt > 1)
        str1 = Unt.ToString();
      // When this general property is set, an empty ForCr takes the item's own currency. This runs
      // before the default-currency fallback below, so the item's currency wins over the default.
      if (DatabaseProperties.GeneralProperties.GetBoolean("InfoCategories"))
      {
        if (Functions.NoText(ForCr))
          ForCr = Functions.GetString("SELECT Currency FROM Items WHERE ItemID='" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
      }
      // Applies only when CheckRules is true and the user is outside the admin group. A negative
      // Quantity for the current group, price type and item yields 0. The lookup reads the
      // Permissions data source, not the main database.
      if (CheckRules && !Statics.IsAdminGroup && Functions.GetNumber("SELECT Quantity FROM PricingRules WHERE GroupID = '" + Statics.CurrentGroup + "' AND PriceType = " + ((byte) Ptp).ToString() + " AND ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Permissions) < 0.0)
        return 0.0;
      // For an AgentID longer than five characters, the agent's UnitPriceList overrides a None or
      // CustomerPrice request. An out-of-range value is reset to None, and None keeps the caller's
      // Ptp.
      if (AgentID.Length > 5 && (Ptp == PriceType.None || Ptp == PriceType.CustomerPrice))
      {
        PriceType priceType = (PriceType) (byte) Functions.GetNumber("SELECT UnitPriceList FROM Agents WHERE AgentID = '" + AgentID + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
        if (priceType < PriceType.None || (byte) priceType > 100)
          priceType = PriceType.None;
        Ptp = priceType != PriceType.None ? priceType : Ptp;
      }
      // Reached with an empty ForCr when the property above is off or the item has no currency.
      if (Functions.NoText(ForCr))
        ForCr = DatabaseProperties.DefaultCurrency;
      ForCr = ForCr.Replace("'", "''");
      // Each dimension becomes either a quoted literal or the PleaseSelect resource text. The
      // result is spliced unquoted into the CostbyDate calls below.
      CostCenter = Functions.NoText(CostCenter) ? Resources.PleaseSelect : "'" + CostCenter.Replace("'", "''") + "'";
      Project = Functions.NoText(Project) ? Resources.PleaseSelect : "'" + Project.Replace("'", "''") + "'";
      Branch = Functions.NoText(Branch) ? Resources.PleaseSelect : "'" + Branch.Replace("'", "''") + "'";
      StoreID = Functions.NoText(StoreID) ? Resources.PleaseSelect : "'" + StoreID.Replace("'", "''") + "'";
      switch (Ptp)
      {
        // Reads the agent's own card rows, where PriceID equals AgentID. The query unions the
        // requested unit's non-zero cost with the row for the item's default sale unit and uses
        // the first row read. The row's currency is converted to ForCr through the two rates. For
        // example, 50 at a row rate of 3 with a ForCr rate of 1.5 gives 100. The result is
        // returned without the final Rte division.
        case PriceType.CustomerPriceWithoutTax:
          if (AgentID.Length > 0)
          {
            TBReader tbReader2 = Functions.GetTBReader("SELECT   Cost" + Unt.ToString() + " AS UnitCost, Currency, UnitID" + Unt.ToString() + " AS UnitID  FROM         ItemCardSub WHERE     (Cost <> 0) AND (PriceID = '" + AgentID + "') AND (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI UNION  SELECT    Cost, Currency, UnitID FROM         ItemCardSub AS ItemCardSub_1 WHERE     (PriceID = '" + AgentID + "') AND (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND (UnitID = (SELECT DefaultSaleUnitID FROM Items WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI))", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              if (string.Equals(tbReader2.GetString("Currency"), ForCr, StringComparison.Ordinal))
                return tbReader2.GetDouble("UnitCost");
              double num2 = tbReader2.GetDouble("UnitCost") * CurrencyRate(tbReader2.GetString("Currency")) / CurrencyRate(ForCr);
              return num2;
            }
            return 0.0;
          }
          return 0.0;
        // ForCr is empty here only when the default currency is empty, so the else branch is the
        // only path that skips currency handling.
        case PriceType.AgentPrice:
          if (ForCr.Length > 0)
          {
            // Column 0 of the reader is the unit's cost column, which is why tbReader2[0] is read
            // below.
            TBReader tbReader2 = Functions.GetTBReader("SELECT Cost" + str1 + ", Currency, UnitID" + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 1)", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              // A row with no currency keeps its raw cost. A row already in ForCr is multiplied by
              // Rte, so the final division returns the stored cost unchanged. Any other currency
              // is multiplied by that currency's rate before dividing by Rte: a cost of 10 at rate
              // 4 with Rte 2 ends at 20.
              if (Functions.NoText(tbReader2["Currency"]))
                num1 = Functions.CNumber(tbReader2[0]);
              else if (string.Equals(Functions.CString(tbReader2["Currency"]).Trim(), ForCr.Trim(), StringComparison.Ordinal))
                num1 = Functions.CNumber(tbReader2[0]) * Rte;
              else
                num1 = Functions.CNumber(tbReader2[0]) * CurrencyRate(Functions.CString(tbReader2["Currency"]));
            }
            else
              return 0.0;
          }
          else
            num1 = Functions.GetNumber("SELECT Cost" + str1 + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 1)", DataAccessingType.Database);
          break;
        // Same steps as the agent price, reading card rows with PriceID 2.
        case PriceType.EndUserPrice:
          if (ForCr.Length > 0)
          {
            TBReader tbReader2 = Functions.GetTBReader("SELECT Cost" + str1 + ", Currency, UnitID" + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 2)", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              if (Functions.NoText(tbReader2["Currency"]))
                num1 = Functions.CNumber(tbReader2[0]);
              else if (string.Equals(Functions.CString(tbReader2["Currency"]).Trim(), ForCr.Trim(), StringComparison.Ordinal))
                num1 = Functions.CNumber(tbReader2[0]) * Rte;
              else
                num1 = Functions.CNumber(tbReader2[0]) * CurrencyRate(Functions.CString(tbReader2["Currency"]));
            }
            else
              return 0.0;
          }
          else
            num1 = Functions.GetNumber("SELECT Cost" + str1 + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 2)", DataAccessingType.Database);
          break;
        // Same steps as the agent price, reading card rows with PriceID 3.
        case PriceType.WholePrice:
          if (ForCr.Length > 0)
          {
            TBReader tbReader2 = Functions.GetTBReader("SELECT Cost" + str1 + ", Currency, UnitID" + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 3)", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              if (Functions.NoText(tbReader2["Currency"]))
                num1 = Functions.CNumber(tbReader2[0]);
              else if (string.Equals(Functions.CString(tbReader2["Currency"]).Trim(), ForCr.Trim(), StringComparison.Ordinal))
                num1 = Functions.CNumber(tbReader2[0]) * Rte;
              else
                num1 = Functions.CNumber(tbReader2[0]) * CurrencyRate(Functions.CString(tbReader2["Currency"]));
            }
            else
              return 0.0;
          }
          else
            num1 = Functions.GetNumber("SELECT Cost" + str1 + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 3)", DataAccessingType.Database);
          break;
        // Same steps as the agent price, reading card rows with PriceID 4.
        case PriceType.StanderCost:
          if (ForCr.Length > 0)
          {
            TBReader tbReader2 = Functions.GetTBReader("SELECT Cost" + str1 + ", Currency, UnitID" + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 4)", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              if (Functions.NoText(tbReader2["Currency"]))
                num1 = Functions.CNumber(tbReader2[0]);
              else if (string.Equals(Functions.CString(tbReader2["Currency"]).Trim(), ForCr.Trim(), StringComparison.Ordinal))
                num1 = Functions.CNumber(tbReader2[0]) * Rte;
              else
                num1 = Functions.CNumber(tbReader2[0]) * CurrencyRate(Functions.CString(tbReader2["Currency"]));
            }
            else
              return 0.0;
          }
          else
            num1 = Functions.GetNumber("SELECT Cost" + str1 + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 4)", DataAccessingType.Database);
          break;
        // The three cost cases pass the same arguments to the CostbyDate SQL function and differ
        // only in its last argument. ToDate is sent as its ToString text in quotes. A blank
        // currency is sent as NULL. The results are returned without the Rte division.
        case PriceType.CostAverage:
          return Functions.GetNumber("SELECT CostbyDate(" + Unt.ToString() + ", '" + Itm + "', '" + ToDate.ToString() + "', " + (ForCr.Length > 0 ? "'" + ForCr + "'" : "NULL") + ", " + CostCenter + ", " + Project + ", " + Branch + ", " + StoreID + ", 6)", DataAccessingType.Database);
        case PriceType.CostByDate:
          return Functions.GetNumber("SELECT CostbyDate(" + Unt.ToString() + ", '" + Itm + "', '" + ToDate.ToString() + "', " + (ForCr.Length > 0 ? "'" + ForCr + "'" : "NULL") + ", " + CostCenter + ", " + Project + ", " + Branch + ", " + StoreID + ", 0)", DataAccessingType.Database);
        case PriceType.FIFO:
          return Functions.GetNumber("SELECT CostbyDate(" + Unt.ToString() + ", '" + Itm + "', '" + ToDate.ToString() + "', " + (ForCr.Length > 0 ? "'" + ForCr + "'" : "NULL") + ", " + CostCenter + ", " + Project + ", " + Branch + ", " + StoreID + ", 2)", DataAccessingType.Database);
        case PriceType.MaxPurchasePrice:
          // Unit prices are stored per base unit, so other units scale by their factor. For
          // example, 10 with UnitFactor2 = 12 gives 120 for unit 2, which is then divided by Rte
          // if Rte is positive.
          if (Unt > 1)
          {
            double number = Functions.GetNumber("SELECT MaxPurchasePrice FROM ItemsPriceList WHERE PriceList = 6 AND ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
            num1 = number * Functions.GetNumber("SELECT UnitFactor" + str1 + " FROM Items WHERE ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
            break;
          }
          num1 = Functions.GetNumber("SELECT MaxPurchasePrice FROM ItemsPriceList WHERE PriceList = 6 AND ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
          break;
        case PriceType.MinPurchasePrice:
          // Same scaling as the maximum purchase price, using the MinPurchasePrice column.
          if (Unt > 1)
          {
            double number = Functions.GetNumber("SELECT MinPurchasePrice FROM ItemsPriceList WHERE PriceList = 6 AND ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
            num1 = number * Functions.GetNumber("SELECT UnitFactor" + str1 + " FROM Items WHERE ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
            break;
          }
          num1 = Functions.GetNumber("SELECT MinPurchasePrice FROM ItemsPriceList WHERE PriceList = 6 AND ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
          break;
        case PriceType.LastPurchasePrice:
          // With either info setting on, the cost comes from CostbyDate and returns unscaled by
          // Rte.
          if (DatabaseProperties.GeneralProperties.GetBoolean("InfoCategories") || DatabaseProperties.DetailPriceByInfo)
            return Functions.GetNumber("SELECT CostbyDate(" + Unt.ToString() + ", '" + Itm + "', '" + ToDate.ToString() + "', " + (ForCr.Length > 0 ? "'" + ForCr + "'" : "NULL") + ", " + CostCenter + ", " + Project + ", " + Branch + ", " + StoreID + ", 1)", DataAccessingType.Database);
          // Before reading the price, this writes to the database. It sets the item's
          // LastPurchaseInvoice to the purchase invoice with the latest InvoiceDate.
          Functions.ExcuteThis("UPDATE ItemsPriceList SET LastPurchaseInvoice = (SELECT     TOP (1) dbo.PurInvoicesSub.PurInvoiceID FROM dbo.PurInvoicesSub INNER JOIN dbo.PurInvoicesMain ON dbo.PurInvoicesSub.PurInvoiceID = dbo.PurInvoicesMain.PurInvoiceID WHERE (dbo.PurInvoicesSub.ItemID = ItemsPriceList.ItemID) ORDER BY dbo.PurInvoicesMain.InvoiceDate DESC) WHERE ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", 600);
          // Same per-unit scaling as the maximum purchase price, applied to LastPurchasePrice.
          if (Unt > 1)
          {
            double number = Functions.GetNumber("SELECT LastPurchasePrice FROM ItemsPriceList WHERE PriceList = 6 AND ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
            num1 = number * Functions.GetNumber("SELECT UnitFactor" + str1 + " FROM Items WHERE ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
            break;
          }
          num1 = Functions.GetNumber("SELECT LastPurchasePrice FROM ItemsPriceList WHERE PriceList = 6 AND ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
          break;
        case PriceType.LastSalePrice:
          // Multiplies LastUnitPrice by the item's plain UnitFactor column, so Unt has no effect
          // here.
          double number1 = Functions.GetNumber("SELECT (SELECT UnitFactor FROM Items WHERE ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI) * LastUnitPrice FROM ItemsPriceList WHERE PriceList = 1 AND ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
          num1 = number1;
          break;
        case PriceType.CustomerPrice:
          if (AgentID.Length > 0)
          {
            // Turns a NULL UnitCost into 0 for this customer and item before reading, so a row
            // with no cost reads as 0.
            Functions.ExcuteThis("UPDATE    CustomersPriceList SET  UnitCost = 0 WHERE    (CustomerID = '" + AgentID + "') COLLATE Arabic_100_CI_AI AND (ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI) AND (UnitCost IS NULL)");
            // Only a row already in ForCr is found. No currency conversion happens, and the result
            // is returned without the Rte division.
            TBReader tbReader2 = Functions.GetTBReader("SELECT CurrencyID, UnitID, UnitCost FROM CustomersPriceList AS CustomersPriceList_1 WHERE CurrencyID = '" + ForCr + "' AND (ItemID = '" + Itm + "') AND CustomerID = '" + AgentID + "'", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              // A row stored for another unit is brought to the base unit and then to Unt. For
              // example, 120 stored for unit 2 with UnitFactor2 = 12 gives 10, and with
              // UnitFactor3 = 6 unit 3 gets 60.
              if (tbReader2.GetInt("UnitID") == Unt)
                return tbReader2.GetDouble("UnitCost");
              double num2 = tbReader2.GetDouble("UnitCost");
              if (tbReader2.GetInt("UnitID") > 1)
                num2 /= Functions.GetNumber("SELECT UnitFactor" + tbReader2.GetInt("UnitID").ToString() + " FROM Items WHERE ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
              if (Unt > 1)
                num2 *= Functions.GetNumber("SELECT UnitFactor" + Unt.ToString() + " FROM Items WHERE ItemID = '" + Itm + "' COLLATE Arabic_100_CI_AI;", DataAccessingType.Database);
              return num2;
            }
            return 0.0;
          }
          return 0.0;
        case PriceType.Price5:
          // Same steps as the agent price, reading card rows with PriceID 5.
          if (ForCr.Length > 0)
          {
            TBReader tbReader2 = Functions.GetTBReader("SELECT Cost" + str1 + ", Currency, UnitID" + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 5)", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              if (Functions.NoText(tbReader2["Currency"]))
                num1 = Functions.CNumber(tbReader2[0]);
              else if (string.Equals(Functions.CString(tbReader2["Currency"]).Trim(), ForCr.Trim(), StringComparison.Ordinal))
                num1 = Functions.CNumber(tbReader2[0]) * Rte;
              else
                num1 = Functions.CNumber(tbReader2[0]) * CurrencyRate(Functions.CString(tbReader2["Currency"]));
            }
            else
              return 0.0;
          }
          else
            num1 = Functions.GetNumber("SELECT Cost" + str1 + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 5)", DataAccessingType.Database);
          break;
        case PriceType.Price6:
          // Same steps as the agent price, reading card rows with PriceID 6.
          if (ForCr.Length > 0)
          {
            TBReader tbReader2 = Functions.GetTBReader("SELECT Cost" + str1 + ", Currency, UnitID" + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 6)", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              if (Functions.NoText(tbReader2["Currency"]))
                num1 = Functions.CNumber(tbReader2[0]);
              else if (string.Equals(Functions.CString(tbReader2["Currency"]).Trim(), ForCr.Trim(), StringComparison.Ordinal))
                num1 = Functions.CNumber(tbReader2[0]) * Rte;
              else
                num1 = Functions.CNumber(tbReader2[0]) * CurrencyRate(Functions.CString(tbReader2["Currency"]));
            }
            else
              return 0.0;
          }
          else
            num1 = Functions.GetNumber("SELECT Cost" + str1 + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 6)", DataAccessingType.Database);
          break;
        case PriceType.Price7:
          // Same steps as the agent price, reading card rows with PriceID 7.
          if (ForCr.Length > 0)
          {
            TBReader tbReader2 = Functions.GetTBReader("SELECT Cost" + str1 + ", Currency, UnitID" + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 7)", DataAccessingType.Database);
            if (tbReader2.Read())
            {
              if (Functions.NoText(tbReader2["Currency"]))
                num1 = Functions.CNumber(tbReader2[0]);
              else if (string.Equals(Functions.CString(tbReader2["Currency"]).Trim(), ForCr.Trim(), StringComparison.Ordinal))
                num1 = Functions.CNumber(tbReader2[0]) * Rte;
              else
                num1 = Functions.CNumber(tbReader2[0]) * CurrencyRate(Functions.CString(tbReader2["Currency"]));
            }
            else
              return 0.0;
          }
          else
            num1 = Functions.GetNumber("SELECT Cost" + str1 + " FROM ItemCardSub WHERE (ItemID = '" + Itm + "') COLLATE Arabic_100_CI_AI AND " + "(PriceID = 7)", DataAccessingType.Database);
          break;
      }
      // A zero or negative Rte leaves the price unchanged. This also protects against dividing by
      // zero.
      if (num1 > 0.0 && Rte > 0.0)
      {
        num1 /= Rte;
      }
      return num1;
    }
  }
}
