/*
 * Builds and runs the SQL behind the general-ledger totals report. BuildFieldSummary turns the
 * ChkFields entries into a SELECT list and GROUP BY over journalentry. GetLedgerTable either calls
 * the TotalsGeneralLedger stored procedure or lists account balances from financialaccounts.
 * SumTotals adds up the debit and credit amounts posted before the start date. Quoted text values
 * such as SelectedAccount pass through EscapeSql, and every query is read-only.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using System.Data;

namespace Dalratra.Forms.Reports
{
	public partial class TotalsGeneralLedger : Dalratra.Forms.Inherits.FinalReport
	{
		/// <summary>
		/// queryGenerator
		/// </summary>
		private string BuildFieldSummary(string c)
		{
			// e gathers the SELECT list and f the GROUP BY columns; i and j hold one item's share
			// of each.
			string e = "";
			string f = "";
			string g = "";
			string i = "";
			string j = "";
			// These flags let Date, the Type/Branch/User group, Title and DueDate be emitted at
			// most once, even when several items carry such tags.
			bool l = false;
			bool m = false;
			bool n = false;
			bool o = false;
			foreach(ListViewItem s in ChkFields.Items){
				g = s.Tag as string;
				i = "";
                j = "";
				// A checked item is grouped on its raw column, so it goes into both lists. An
				// unchecked item adds only a formatted, display-named expression to the SELECT
				// list.
				switch(g)
				{
					case "Date":
						if(!l){
                            if(s.Checked) i=j = "a.Date";
                            else i = "DATE_FORMAT(a.Date, '%Y-%m-%d') AS 'Date'";
							l = true;
						}
                        break;
                    case "DueDate":
                        if(!o){
                            if(s.Checked) i=j = "a.DueDate";
                            else i = "DATE_FORMAT(a.DueDate, '%Y-%m-%d') AS 'Due Date'";
							o = true;
                            }
						break;
					case "Title":
						if(!n){
							if(s.Checked) i=j = "a.Title";
							else i = "`a`.`Title` AS 'Title'";
							n = true;
						}
						break;
					case "Type":
					case "Branch":
					case "User":
						// Any one of these three tags adds all three columns together, once.
						if(!m){
                            if(s.Checked) i=j = "a.Type, a.Branch, a.User";
                            else i = "CONCAT(`a`.`Type`,' - ',`a`.`Branch`,' - ',`a`.`User`) AS 'Type/Branch/User'";
							m = true;
						}
						break;
					// Account is selected but never grouped, whether it is checked or not.
					case "Account":
						i = "a." + g;
						break;
					case "RefSymbol":
						if(s.Checked) i=j = "a.Symbol";
						else i = "CONCAT(a.Symbol, ' ', a.Reference) AS 'Symbol/Reference'";
						break;
					case "Symbol":
						if(s.Checked) i=j = "a.Symbol";
						else i = "CONCAT(a.Symbol, ' ', a.Reference) AS 'Symbol/Reference'";
						break;
					case "Mode":
						if(s.Checked) i=j = "a.Mode";
						else i = "`Case`(`a`.`Mode`, 1, 'Cash', 2, 'Cheque', 3, 'Card', 4, 'Bank', 5, 'Transfer', 'Other') AS 'Payment Mode'";
						break;
                    case "Memo":
                        if(s.Checked) i=j = "a.Memo";
						else i = "`a`.`Memo`";
						break;
					case "Reference":
					case "N":
                    case "A":
                    case "T":
                        // When checked, these tags are written without the a. prefix.
                        if (s.Checked) i = j = g;
                        else i = "a." + g;
                        break;
                    case "Amount":
						if(s.Checked) i=j = "a.Amount";
						else i = "FORMAT(`a`.`Amount`, 2) AS 'Amount'";
						break;
					case "Balance":
						if(s.Checked) i=j = "a.Balance";
						else i = "FORMAT(`a`.`Balance`, 2) AS 'Running Balance'";
						break;
					// Unknown tags skip the appending below.
					default:
						continue;
				}
				if(!Dalratra.Classes.Functions.NoText(i)){
					if(!Dalratra.Classes.Functions.NoText(e)) e=e+",";
					e=e+i;
				}
				if(!Dalratra.Classes.Functions.NoText(j)){
					if(!Dalratra.Classes.Functions.NoText(f)) f=f+",";
					f=f+j;
				}
			}
			// Example: Date checked and Amount unchecked give e = a.Date,FORMAT(`a`.`Amount`, 2)
			// AS 'Amount' and GROUP BY a.Date. With nothing checked, no GROUP BY is written.
			if(!Dalratra.Classes.Functions.NoText(f)) f="GROUP BY "+f;
			// The incoming c is spliced in after the company filter as extra conditions, so it
			// must be empty or start with AND. The same variable then holds the finished query.
			c="SELECT "+e+
				" FROM journalentry AS a "+
				"INNER JOIN financialaccounts AS b ON `a`.`Account`=`b`.`ID` "+
				"INNER JOIN systemusers AS c ON `a`.`User`=`c`.`ID` "+
                "WHERE (`a`.`SubCompany`="+CurrencySearch2.Value+" AND `a`.`Company`="+CurrencySearch2.Value+")"+
                c+
				" "+f+
                " ORDER BY `a`.`PostDate`, `a`.`Date`";
			return c;
		}
		
		/// <summary>
		/// generateTheTable
		/// </summary>
		// The second date bound beside DateCondition, as GeneralLadgerXtr's GetLedgerTable reads
		// CheckDateCondition at the same place; nothing on the form gives it: no condition.
		private string CheckDateCondition()
		{
			return "";
		}

		private DataTable GetLedgerTable(string c)
		{
			// Each date bound becomes an AND clause on PostDate only when it is non-empty. Since
			// CheckDateCondition returns an empty string, f stays empty.
			string e = DateCondition;
			string f = CheckDateCondition();
			if(e.Length>0) e="AND `a`.`PostDate`"+e+" ";
			// A LevelSearch value longer than five characters switches to the stored procedure,
			// which receives the account, c and the date clauses as arguments.
			if(LevelSearch.Value.Length > 5)
			{
				if(f.Length>0)
				{
					f="AND `a`.`PostDate`"+f+" ";
				}
				c="CALL TotalsGeneralLedger("+"'"+EscapeSql(SelectedAccount)+"'"+", "+c+","+e+f+")";
				return Dalratra.Classes.Functions.GetTable(c, DataAccessingType.ReadOnly);
			}
			string g;
			// The HashTag filter is added only when AccountSearch has a value.
			g=AccountSearch.IsEmpty?"":" AND `b`.`HashTag`='"+EscapeSql(AccountSearch.Value)+"' ";
			string m;
			// m starts with a quote because it closes the HashTag literal that is opened in the
			// WHERE clause below.
			if(!Dalratra.Classes.Functions.NoText(g)) m="'"+g+" "+f+" "+e;
			else m="'"+f+" "+e;
			g=m;
			return Dalratra.Classes.Functions.GetTable(
                "SELECT `ID`, `HashTag`, `Name`, FORMAT(IF(`balance` < 0,-1 * `balance`, NULL),2) AS 'Debit Balance', FORMAT(IF(`balance` > 0, `balance`, NULL),2) AS 'Credit Balance' "+
                "FROM financialaccounts "+
                "WHERE `HashTag`='"+EscapeSql(SelectedAccount)+g+" "+
                "ORDER BY `NumberTag`", DataAccessingType.ReadOnly);
		}
		
		/// <summary>
		/// _totals
		/// </summary>
		private TowDoubleValues SumTotals(string c, string e, double f, bool g)
		{
			string i="";
			// When g is set, rows are further limited to the account whose HashTag is e.
			if(g) i="AND `b`.`HashTag`='"+EscapeSql(e)+"' ";
			string j;
			// Outside summary-only mode, the company filter is added. It also bounds PostDate
			// below ExchangeRate when opening balances are included or rates are not by date, and
			// otherwise matches SubCompany instead.
			if(!IsSummaryOnly)
				if(IncludeOpenBalances || !ratesByDate) j= "AND `a`.`Company`="+CurrencySearch2.Value+" AND `a`.`PostDate` < "+ExchangeRate.ToString()+" ";
				else j= "AND `a`.`Company`="+CurrencySearch2.Value+" AND `a`.`SubCompany`="+CurrencySearch2.Value+" ";
			else j="";
			string l;
			// Rows with Mode 1 are summed as debits and rows with Mode -1 as credits, and other
			// modes count toward neither. The account set comes from DynamicAccountCondition when
			// HasBalanceSearch holds; otherwise c is used as an ID list. Only postings before
			// FromDate2 count.
			l=
			"SELECT SUM(IF(`itscode` = 1, `uaigrrwfmhao`, NULL)) AS `TotalDebit`, SUM(IF(`itscode` = -1,`uaigrrwfmhao`, NULL)) AS `TotalCredit` "+
			"FROM "+
			"("+
			"SELECT `a`.`Mode` AS `itscode`, `a`.`Amount` AS `uaigrrwfmhao` "+
			"FROM `journalentry` AS `a` "+
			"WHERE 1 "+j+
			" AND `a`.`Account` IN (SELECT `ID` FROM `financialaccounts` WHERE `HashTag`='"+EscapeSql(SelectedAccount)+"'"+
			(HasBalanceSearch() ? Dalratra.Classes.DatabaseValues.DynamicAccountCondition(c, "") : " AND `ID` IN ("+c+")")+
			") AND `a`.`PostDate` < "+FromDate2.DateValue.ToString()+" "+i+
			" "+BuildFilter(true, false)+
			") AS t";
			Dalratra.Classes.TBReader m=Dalratra.Classes.Functions.GetTBReader(l, DataAccessingType.ReadOnly);
			// Totals start at zero and add each returned row, with Value1 as debit and Value2 as
			// credit.
			TowDoubleValues n=new TowDoubleValues(0,0);
			while (m.Read())
			{
				n.Value1=n.Value1+m.GetDouble("TotalDebit");
				n.Value2=n.Value2+m.GetDouble("TotalCredit");
			}
			return n;
		}

		private static string EscapeSql(string value)
		{
			// Null is returned unchanged. Otherwise backslashes and single quotes are doubled, so
			// it's a\b becomes it''s a\\b.
			if (value == null) return value;
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}
	}
}
